/*
 * Plain data holders for a retirement display chart: a model carrying the figures, names, dates
 * and flags for one rendering, plus small types for chart points, tooltips and contract positions.
 * Apart from constructors the types hold no logic, so every value is set and read by outside code.
 */
using Finanzplaner.InvestitionsRechner;
using System;
using System.Collections.Generic;
using Finanzplaner;
using Finanzplaner.Allgemein;
using System.Windows;
using Finanzplaner.Rechner;

namespace Steuerelemente {
	/// <summary>
	/// Although it derives from DependencyObject, the class declares only public fields and no
	/// dependency properties, so nothing here takes part in WPF binding or raises change
	/// notification; a value changed after it was read is not picked up automatically.
	/// </summary>
	internal sealed class FiPoRuhestandsdisplayModel : DependencyObject {
		public int StartJahr;
		public int VerrentungsendeKunde;
		public int VerrentungsendePartner;
		public int RentenbeginnKunde;
		public int RentenbeginnPartner;
		public int RentenbeginnJahr;
		public int LetztesJahr;

		public AlterErgebnis DauerRente_K;
		public AlterErgebnis DauerBisRentenbeginn_K;
		public AlterErgebnis DauerRente_P;
		public AlterErgebnis DauerBisRentenbeginn_E;
		public AlterErgebnis DauerAnsparphase;
		public AlterErgebnis DauerEntnahmephase;

		public string NachnameMitAnrede;
		public string VollerNameMitAnrede;
		public string NachnameMitAnrede_Partner;
		public string VollerNameMitAnrede_Partner;

		public double VerrentungskapitalGesamt;
		public double AblaufleistungEinmalanlage;
		public double Nettoeinkuenfte_zum_Rentenbeginn;
		public double Kapitalbedarf;
		public double Gewuenschte_Kaufkraft_im_Ruhestand;
		public double Vermoegen;
		public double Reserve;
		public string NameKunde;
		public string NamePartner;
		public eFamilienstand Familienstand;

		/// <summary>
		/// This field has no initializer, so it stays null until assigned; readers must not assume
		/// an empty list.
		/// </summary>
		public List<GuenstigerpruefungErgebnisse> Jahre;

		public int AktuellesJahr;
		public bool ToolTipJahresWerte;
		public bool ZeigeVertraege;

		public string HinweisBarwerte;
		public string HinweisKapitalBedarf;
		public string HinweisEinmalanlage;
		public string HinweisLiquidesVermoegen;
		public int WunschsparrateFazitFaktorEntnahmeBisJahr;
		public string WunschsparrateDauerToolTipText;
		public eDarstellungRuhestandsdisplay SwitchValue;
		public DateTime Prognosedatum;
		public DateTime GewuenschterRentenbeginnZeitpunkt_K;
		public DateTime GewuenschterRentenbeginnZeitpunkt_P;
		public DateTime Geburtsdatum_K;
		public DateTime Geburtsdatum_E;
		public Date Rentenbeginnzeitpunkt;
		public bool NachOptimierung;
		public Vorsorgen VorsorgenErgebnis;
		public Darlehen DarlehenErgebnis;
		public Finanzplaner.Rechner.RuhestandsdisplayChart rdChart;
		/// <summary>
		/// Schaltet die Kontextmenüpunkte Saldenliste, Jahresbetrachtung und Kapitalkonto frei.
		/// </summary>
		public bool HatVermögensaufstellung;
		/// <summary>
		/// Schaltet den Kontextmenüpunkt "Jahreswerte ein-/ausschalten" frei.
		/// </summary>
		public bool ShowDurchschnittswerte;
	}

	/// <summary>
	/// The constructor sets X, Value and Text only, so Y stays 0 until it is assigned separately.
	/// </summary>
	internal sealed class FiPoRuhestandsdisplayItem {
		public int X;
		public double Y;
		public double Value;
		public string Text;

		public FiPoRuhestandsdisplayItem(int x, double value, string text) {
			Value = value;
			X = x;
			Text = text;
		}
	}

	internal sealed class FipoRuhestandsdisplayTooltip {
		public double Jahr;
		public List<FipoRuhestandsdisplayTooltipItem> TooltipItems;

		/// <summary>
		/// The list is created here so items can be added at once without a null check, while Jahr
		/// stays 0 until set.
		/// </summary>
		public FipoRuhestandsdisplayTooltip() {
			TooltipItems = new List<FipoRuhestandsdisplayTooltipItem>();
		}
	}

	internal sealed class FipoRuhestandsdisplayTooltipItem {
		public string Text;

		public FipoRuhestandsdisplayTooltipItem(string txt) {
			Text = txt;
		}
	}

	/// <summary>
	/// Both coordinates start at 0 and are only set by outside code.
	/// </summary>
	internal sealed class RuhestandVertraegeObject {
		public double x;
		public double y;
	}
}
