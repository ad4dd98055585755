/*
 * Holds the results of a pension check for display: four RentencheckErgebnisD objects with the
 * figures for one result case each, plus chart data, error entries, headings and explanatory
 * texts. The classes compute nothing; a caller fills them by assigning properties. Some texts are
 * fixed strings from getter-only properties, while Fazit, Diagrammtitel, the labels,
 * Berechnungsgrundlagen3 and HinweisSteuern are set from outside.
 */
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.ViewModel;
using System.Collections.Generic;
namespace Finanzplaner.Rechner
{
	/// <summary>
	/// Every setter just stores the value and makes no call of its own on ViewModelBase.
	/// </summary>
	public sealed class RentencheckErgebnis : ViewModelBase
	{
		private RentencheckErgebnisD bfa0;

		private RentencheckErgebnisD bfa1;

		private RentencheckErgebnisD bfa2;

		private RentencheckErgebnisD bfaI;

		/// <summary>
		/// Sidebar error entries; the constructor starts this as an empty list, so callers can add
		/// to it without a null check unless null is later assigned through the setter.
		/// </summary>
		private List<SidebarItemFehler> fehlerListe;

		/// <summary>
		/// Stays null until a caller assigns it, unlike the detail objects and the error list.
		/// </summary>
		private BarChartDescription diagrammDaten;

		private string beschriftungRente;

		private string beschriftungNettoRente;

		private string diagrammtitel;

		private string fazit;

		private string berechnungsgrundlagen3;

		private string hinweisSteuern;

		public RentencheckErgebnisD BfA0
		{
			get
			{
				return this.bfa0;
			}
			set
			{
				this.bfa0 = value;
			}
		}

		public RentencheckErgebnisD BfA1
		{
			get
			{
				return this.bfa1;
			}
			set
			{
				this.bfa1 = value;
			}
		}

		public RentencheckErgebnisD BfA2
		{
			get
			{
				return this.bfa2;
			}
			set
			{
				this.bfa2 = value;
			}
		}

		public RentencheckErgebnisD BfAI
		{
			get
			{
				return this.bfaI;
			}
			set
			{
				this.bfaI = value;
			}
		}

		public List<SidebarItemFehler> FehlerListe
		{
			get
			{
				return this.fehlerListe;
			}
			set
			{
				this.fehlerListe = value;
			}
		}

		public BarChartDescription DiagrammDaten
		{
			get
			{
				return this.diagrammDaten;
			}
			set
			{
				this.diagrammDaten = value;
			}
		}

		public string BeschriftungRente
		{
			get
			{
				return this.beschriftungRente;
			}
			set
			{
				this.beschriftungRente = value;
			}
		}

		public string BeschriftungNettoRente
		{
			get
			{
				return this.beschriftungNettoRente;
			}
			set
			{
				this.beschriftungNettoRente = value;
			}
		}

		public string Diagrammtitel
		{
			get
			{
				return this.diagrammtitel;
			}
			set
			{
				this.diagrammtitel = value;
			}
		}

		public string Fazit
		{
			get
			{
				return this.fazit;
			}
			set
			{
				this.fazit = value;
			}
		}

		/// <summary>
		/// Fixed footnote text; the rounding it describes is not done in this class, which only
		/// stores the Rente values it is given.
		/// </summary>
		public string HinweisRundungsvorschrift
		{
			get
			{
				return "* Hochgerechnete Brutto-Rente nach DRV-Rundungsvorschrift auf volle 10 € abgerundet";
			}
		}

		/// <summary>
		/// HichtigerHinweis1 is the heading and HichtigerHinweis2 the fixed disclaimer body, whose
		/// paragraphs are split by CRLF pairs.
		/// </summary>
		public string HichtigerHinweis1
		{
			get
			{
				return "Rentensteigerung";
			}
		}

		public string HichtigerHinweis2
		{
			get
			{
				return "In der Berechnung angenommene Rentensteigerungen sind fiktive Annahmen, für die keinerlei Gewähr besteht. Aufgrund der prognostizierten Bevölkerungsentwicklung und dem sich verschlechternden Verhältnis von Erwerbstätigen zu Rentenempfängern, ist künftig mit einer Verlängerung der Lebensarbeitszeit und einem stärker sinkenden Rentenniveau zu rechnen.\r\n\r\nBei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. Die Berechnungen erfolgen ohne Gewähr.";
			}
		}

		public string Berechnungsgrundlagen1
		{
			get
			{
				return "Berechnungsgrundlagen";
			}
		}

		public string Berechnungsgrundlagen2
		{
			get
			{
				return "Die Sozialversicherungsrenten werden auf Grundlage des durch das Bundesfinanzministerium zugelassenen Näherungsverfahrens berechnet. Hierbei haben verschiedene Variablen Einfluss auf die errechnete Rentenhöhe. Es wird ein lückenloser Versicherungsverlauf bis zum Rentenbeginn angenommen. Lücken im Versicherungsverlauf verringern die zu erwartende Rentenhöhe. Die Absenkung des Rentenniveaus aufgrund der Rentenreform ist berücksichtigt.\r\n\r\nKindererziehungszeiten werden in unserer Berechnung nicht berücksichtigt. Rentenanspruchsvoraussetzungen werden nicht geprüft. Für eine detaillierte Rentenberechnung ist eine Auskunft des jeweiligen Rententrägers erforderlich.";
			}
		}

		/// <summary>
		/// Completes the Berechnungsgrundlagen1/2 pair: heading and main text are fixed, while this
		/// third part is set per result and stays null until assigned.
		/// </summary>
		public string Berechnungsgrundlagen3
		{
			get
			{
				return this.berechnungsgrundlagen3;
			}
			set
			{
				this.berechnungsgrundlagen3 = value;
			}
		}

		public string HinweisSteuern
		{
			get
			{
				return this.hinweisSteuern;
			}
			set
			{
				this.hinweisSteuern = value;
			}
		}

		/// <summary>
		/// Creates the four detail objects and the error list up front so readers of BfA0 to BfAI
		/// and FehlerListe do not get null; the string properties and DiagrammDaten stay null.
		/// </summary>
		public RentencheckErgebnis()
		{
			this.BfA0 = new RentencheckErgebnisD();
			this.BfA1 = new RentencheckErgebnisD();
			this.BfA2 = new RentencheckErgebnisD();
			this.BfAI = new RentencheckErgebnisD();
			this.FehlerListe = new System.Collections.Generic.List<SidebarItemFehler>();
		}
	}
	/// <summary>
	/// Figures for one result case. With no constructor of its own, gpErgebnisse starts null and
	/// every number starts at 0.0 until a caller fills it.
	/// </summary>
	public sealed class RentencheckErgebnisD : ViewModelBase
	{
		private GuenstigerpruefungErgebnisse guenstigerpruefungErgebnisse;

		private double rente;

		private double kvdr;

		private double steuern;

		private double nettoRente;

		private string hinweisSteuernKVdR;

		private double heutigeKaufkraft;

		private double rentenluecke;

		/// <summary>
		/// Stored apart from rentenluecke; nothing in the class keeps the two in step, so each must
		/// be assigned on its own.
		/// </summary>
		private double rentenlueckeGUI;

		public GuenstigerpruefungErgebnisse gpErgebnisse
		{
			get
			{
				return this.guenstigerpruefungErgebnisse;
			}
			set
			{
				this.guenstigerpruefungErgebnisse = value;
			}
		}

		public double Rente
		{
			get
			{
				return this.rente;
			}
			set
			{
				this.rente = value;
			}
		}

		public double KVdR
		{
			get
			{
				return this.kvdr;
			}
			set
			{
				this.kvdr = value;
			}
		}

		public double Steuern
		{
			get
			{
				return this.steuern;
			}
			set
			{
				this.steuern = value;
			}
		}

		public double NettoRente
		{
			get
			{
				return this.nettoRente;
			}
			set
			{
				this.nettoRente = value;
			}
		}

		public string HinweisSteuernKVdR
		{
			get
			{
				return this.hinweisSteuernKVdR;
			}
			set
			{
				this.hinweisSteuernKVdR = value;
			}
		}

		public double HeutigeKaufkraft
		{
			get
			{
				return this.heutigeKaufkraft;
			}
			set
			{
				this.heutigeKaufkraft = value;
			}
		}

		public double Rentenluecke
		{
			get
			{
				return this.rentenluecke;
			}
			set
			{
				this.rentenluecke = value;
			}
		}

		public double RentenlueckeGUI
		{
			get
			{
				return this.rentenlueckeGUI;
			}
			set
			{
				this.rentenlueckeGUI = value;
			}
		}
	}
}
