/*
 * Holds the data for a civil-service pay-table view. BesoldungstabellenEingaben carries the chosen
 * state, table and pay scheme as change-notifying input. BesoldungstabellenErgebnisse holds the
 * filled tables, visibility flags, notes and chart as plain result containers. Changing the state
 * fetches a new list of table names from BesoldungstabellenHelper and resets the selected table to
 * the first name in that list. Rows with sixteen stage columns feed
 * BesoldungstabellenVisibilityHelper.AktualisiereSpalten, which hides the stage columns that are
 * empty in every row and splits a fixed width of 1000 among the rest. BSTEintrag holds one amount
 * keyed by scheme, group and stage.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;
using System;
using System.Collections.Generic;
using System.Text;

namespace Finanzplaner.Rechner
{
	/// <summary>
	/// One row of a stepped pay table: a group label and one amount for each of the stages 0 to 15.
	/// A stage the group lacks keeps the default 0, and AktualisiereSpalten hides a column whose
	/// amount is not above zero in any row.
	/// </summary>
	public sealed class BesoldungstabellenAEintrag
	{
		public BesoldungstabellenAEintrag() { }	

		public string Gruppe { get; set; }
		public double WertStufe0 { get; set; }
		public double WertStufe1 { get; set; }
		public double WertStufe2 { get; set; }
		public double WertStufe3 { get; set; }
		public double WertStufe4 { get; set; }
		public double WertStufe5 { get; set; }
		public double WertStufe6 { get; set; }
		public double WertStufe7 { get; set; }
		public double WertStufe8 { get; set; }
		public double WertStufe9 { get; set; }
		public double WertStufe10 { get; set; }
		public double WertStufe11 { get; set; }
		public double WertStufe12 { get; set; }
		public double WertStufe13 { get; set; }
		public double WertStufe14 { get; set; }
		public double WertStufe15 { get; set; }
	}

	/// <summary>
	/// One row of a fixed pay table, with a single amount per group instead of stage columns;
	/// BesoldungstabellenErgebnisse keeps no visibility helper for this shape.
	/// </summary>
	public sealed class BesoldungstabellenBEintrag
	{
		public BesoldungstabellenBEintrag() { }

		public string Gruppe { get; set; }
		public double WertStufe { get; set; }
	}

	/// <summary>
	/// Input side of the view; each setter raises PropertyChanged only when the value actually
	/// differs, so assigning the same value again is silent.
	/// </summary>
	public sealed class BesoldungstabellenEingaben : ViewModelBase
	{

		#region Felder
		eBundeslandBesoldungstabelle bundeslandBesoldungstabelle = eBundeslandBesoldungstabelle.Bund;
		eBesoldungstabellenAll besoldungstabelle = eBesoldungstabellenAll.Tabelle2022;
		/// <summary>
		/// Has no initializer, so it starts at the enum's default, the member whose underlying
		/// value is 0.
		/// </summary>
		eBesoldungsordnung besoldungsordnung;
		/// <summary>
		/// Initial choice list for the table selector, built for Bund and the string "2022" by a
		/// helper call that runs for every new instance, including the one DeepCopy creates.
		/// </summary>
		List<string> enumItemsBesoldungstabelle = BesoldungstabellenHelper.GetBesoldungstabelleEnumItems(eBundeslandBesoldungstabelle.Bund, "2022");
		#endregion

		#region Konstruktor
		/// <summary>
		/// Empty; all starting values come from the field initializers above.
		/// </summary>
		public BesoldungstabellenEingaben()
		{

		}
		#endregion

		#region Methoden
		/// <summary>
		/// Copies the state, the table, the scheme and the item list, writing the fields directly,
		/// so no PropertyChanged is raised and the list refresh in the state setter does not run.
		/// </summary>
		public BesoldungstabellenEingaben DeepCopy()
		{
			// Built through the normal constructor, so the field initializers, including the
			// helper call for the list, run first and are then overwritten below.
			BesoldungstabellenEingaben al = new BesoldungstabellenEingaben();
			al.bundeslandBesoldungstabelle = this.bundeslandBesoldungstabelle;
			// Copies the list into a new one so that changes to one instance's list do not appear
			// in the other; a null list stays null.
			al.enumItemsBesoldungstabelle = this.enumItemsBesoldungstabelle == null ? null : new List<string>(this.enumItemsBesoldungstabelle);
			al.besoldungstabelle = this.besoldungstabelle;
			al.besoldungsordnung = this.besoldungsordnung;
			return al;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Carries the XMLParser attribute, as Besoldungstabelle does; Besoldungsordnung and
		/// EnumItemsBesoldungstabelle carry none.
		/// </summary>
		[XMLParser(0, 1, "")]
		public eBundeslandBesoldungstabelle BundeslandBesoldungstabelle
		{
			get
			{
				return this.bundeslandBesoldungstabelle;
			}
			set
			{
				if (this.bundeslandBesoldungstabelle != value)
				{
					this.bundeslandBesoldungstabelle = value;
					this.OnPropertyChanged("BundeslandBesoldungstabelle");
					// Asks the helper for the table names that belong to the new state, passing
					// the currently selected table converted to its string form.
					List<string> tmp = BesoldungstabellenHelper.GetBesoldungstabelleEnumItems(this.BundeslandBesoldungstabelle, BesoldungstabellenAllConverter.Convert(this.Besoldungstabelle));
					// Selects the first name of the new list, converted back to the enum. It goes
					// through the property, so Besoldungstabelle raises its own notice if the
					// value differs. This step needs the helper to return at least one entry.
					// Example: whatever table was chosen before, it is replaced by tmp[0].
					this.Besoldungstabelle = BesoldungstabellenAllConverter.Convert(tmp[0]);			
					// The list is stored only after the table has been switched, so handlers of
					// the Besoldungstabelle notice still see the old EnumItemsBesoldungstabelle;
					// the list notice is raised last.
					this.enumItemsBesoldungstabelle = tmp;
					this.OnPropertyChanged("EnumItemsBesoldungstabelle");
				}
			}
		}
		[XMLParser(0, 1, "")]
		public eBesoldungstabellenAll Besoldungstabelle
		{
			get
			{
				return besoldungstabelle;
			}
			set
			{
				if (value != besoldungstabelle)
				{
					besoldungstabelle = value;					
					this.OnPropertyChanged("Besoldungstabelle");
				}
			}
		}

		/// <summary>
		/// Read-only; it changes only through the state setter or DeepCopy, and callers receive the
		/// stored list instance itself.
		/// </summary>
		public List<string> EnumItemsBesoldungstabelle
		{
			get { return this.enumItemsBesoldungstabelle; }
		}

		public eBesoldungsordnung Besoldungsordnung
		{
			get
			{
				return besoldungsordnung;
			}
			set
			{
				if (value != besoldungsordnung)
				{
					besoldungsordnung = value;
					this.OnPropertyChanged("Besoldungsordnung");
				}
			}
		}		
		#endregion
	}

	/// <summary>
	/// Result side. It raises no change notices, so new values reach a reader only when it reads
	/// the properties again.
	/// </summary>
	public sealed class BesoldungstabellenErgebnisse
	{
		#region Felder
		List<string> besoldungsordnungen;

		/// <summary>
		/// Public field rather than a property; the constructor does not set it, so it is null
		/// until assigned.
		/// </summary>
		public List<string> BesoldungstabellenVorhanden;
		#endregion

		#region Konstruktor
		/// <summary>
		/// Starts each table list empty and creates a helper for A, C, R and W, the tables built
		/// from BesoldungstabellenAEintrag rows. B gets no helper. Besoldungsordnungen, the notes,
		/// HinweisGueltig and ChartTabelle stay null until assigned.
		/// </summary>
		public BesoldungstabellenErgebnisse()
		{
			this.BesoldungstabelleA = new List<BesoldungstabellenAEintrag>();
			this.BesoldungstabelleB = new List<BesoldungstabellenBEintrag>();
			this.BesoldungstabelleC = new List<BesoldungstabellenAEintrag>();
			this.BesoldungstabelleR = new List<BesoldungstabellenAEintrag>();
			this.BesoldungstabelleW = new List<BesoldungstabellenAEintrag>();
			this.BesoldungstabelleAHelper = new BesoldungstabellenVisibilityHelper();
			this.BesoldungstabelleCHelper = new BesoldungstabellenVisibilityHelper();
			this.BesoldungstabelleRHelper = new BesoldungstabellenVisibilityHelper();
			this.BesoldungstabelleWHelper = new BesoldungstabellenVisibilityHelper();
		}
		#endregion

		#region Properties
		public List<string> Besoldungsordnungen
		{
			get
			{
				return this.besoldungsordnungen;
			}
			set
			{
				this.besoldungsordnungen = value;			
			}
		}

		private List<string> enumItemsCurrentBundesland;

		private List<string> EnumItemsCurrentBundesland
		{
			get { return enumItemsCurrentBundesland; }
			set { enumItemsCurrentBundesland = value; }
		}

		/// <summary>
		/// Defaults to 0 and is only stored; nothing in this class derives it.
		/// </summary>
		double steigerung;

		public double Steigerung
		{
			get { return steigerung; }
			set { steigerung = value; }
		}

		string hinweisGueltig;

		public string HinweisGueltig
		{
			get { return this.hinweisGueltig; }
			set { hinweisGueltig = value; }
		}
		/// <summary>
		/// Fixed explanatory text with no setter, like the other three scheme notes. By contrast,
		/// HinweisGueltig and WichtigerHinweis are assigned from outside.
		/// </summary>
		public string HinweisBesoldungsordnungA
		{
			get
			{
				return "Die Bundesbesoldungsordnung A umfasst die Besoldungsgruppen A 2 bis A 16 und gilt für Beamte soweit sie nicht als Richter, Staatsanwalt, Hochschullehrer, Soldat auf Zeit oder Berufssoldat tätig sind. Die Höhe der Besoldung wird im Bundesbesoldungsgesetz bzw. über die entsprechenden Regelungen der Länder festgelegt, sofern die betroffenen Beamten im Dienst der Länder oder eine juristischen Person nach Landesrecht stehen. Die Gehälter steigen mit dem Dienstalter in bis zu 8 Stufen an.\r\n\r\nEs gelten die folgenden Amtsbezeichnungen der Besoldungsgruppen:\r\n\r\n- A 2 bis A 6: Einfacher Dienst\r\n- A 6 bis A 9: Mittlerer Dienst\r\n- A 9 bis A 13: Gehobener Dienst\r\n- A 13 bis A 16: Höherer Dienst";
			}
		}

		public string HinweisBesoldungsordnungB
		{
			get
			{
				return "Die Besoldungsordnung B umfasst die Besoldungsgruppen B1 bis B 11 und gilt für Beamte soweit sie nicht als Richter, Staatsanwalt, Hochschullehrer, Soldat auf Zeit oder Berufssoldat tätig sind. . Es handelt sich hierbei um feste Besoldungsgruppen, die nicht mit dem Dienstalter ansteigen. Die höchste Stufe der Besoldungsgruppe A15 entspricht der Besoldungsgruppe B1, sodass Beamte der Besoldungsgruppe A 16 bei entsprechendem Dienstalter einen höheren Verdienst als Beamte der Besoldungsgruppe B 1 haben.";
			}
		}

		public string HinweisBesoldungsordnungW
		{
			get
			{
				return "Die Besoldungsordnung W gilt für Hochschullehrer (Professoren, Wissenschaftliche Assistenten und Hochschuldozenten) und umfasst die Besoldungsgruppen W 1 bis W 3. Im Rahmen der Besoldungsgruppen W 2 und W 3 können weitre Leistungsbezüge zum Grundgehalt hinzukommen.";
			}
		}

		public string HinweisBesoldungsordnungR
		{
			get
			{
				return "Die Besoldungsordnung R für Richter und Staatsanwälte und umfasst die Besoldungsgruppen R 1 bis R 10. Die Besoldungsgruppen R 1 und R 2 sind aufsteigende Besoldungsgruppen wie die Besoldungsordnung A. Bei den übrigen Besoldungsgruppen ab Gruppe R 3 handelt es sich um feste Besoldungsgruppen.";
			}
		}	

		string wichtigerHinweis;

		public string WichtigerHinweis
		{
			get { return wichtigerHinweis; }
			set { wichtigerHinweis = value; }
		}

		List<BesoldungstabellenAEintrag> besoldungstabelleA;

		public List<BesoldungstabellenAEintrag> BesoldungstabelleA
		{
			get { return besoldungstabelleA; }
			set { besoldungstabelleA = value; }
		}
		BesoldungstabellenVisibilityHelper besoldungstabelleAHelper;

		public BesoldungstabellenVisibilityHelper BesoldungstabelleAHelper
		{
			get { return besoldungstabelleAHelper; }
			set { besoldungstabelleAHelper = value; }
		}

		List<BesoldungstabellenBEintrag> besoldungstabelleB;

		public List<BesoldungstabellenBEintrag> BesoldungstabelleB
		{
			get { return besoldungstabelleB; }
			set { besoldungstabelleB = value; }
		}

		List<BesoldungstabellenAEintrag> besoldungstabelleC;

		public List<BesoldungstabellenAEintrag> BesoldungstabelleC
		{
			get { return besoldungstabelleC; }
			set { besoldungstabelleC = value; }
		}

		BesoldungstabellenVisibilityHelper besoldungstabelleCHelper;

		public BesoldungstabellenVisibilityHelper BesoldungstabelleCHelper
		{
			get { return besoldungstabelleCHelper; }
			set { besoldungstabelleCHelper = value; }
		}

		List<BesoldungstabellenAEintrag> besoldungstabelleW;

		public List<BesoldungstabellenAEintrag> BesoldungstabelleW
		{
			get { return besoldungstabelleW; }
			set { besoldungstabelleW = value; }
		}

		BesoldungstabellenVisibilityHelper besoldungstabelleWHelper;

		public BesoldungstabellenVisibilityHelper BesoldungstabelleWHelper
		{
			get { return besoldungstabelleWHelper; }
			set { besoldungstabelleWHelper = value; }
		}

		/// <summary>
		/// A separate flag for W's stage columns, apart from BesoldungstabelleWHelper; it starts at
		/// the enum's default value.
		/// </summary>
		eVisibility besoldungstabelleWZeigeStufen;

		public eVisibility BesoldungstabelleWZeigeStufen
		{
			get { return besoldungstabelleWZeigeStufen; }
			set { besoldungstabelleWZeigeStufen = value; }
		}

		List<BesoldungstabellenAEintrag> besoldungstabelleR;

		public List<BesoldungstabellenAEintrag> BesoldungstabelleR
		{
			get { return besoldungstabelleR; }
			set { besoldungstabelleR = value; }
		}

		BesoldungstabellenVisibilityHelper besoldungstabelleRHelper;

		public BesoldungstabellenVisibilityHelper BesoldungstabelleRHelper
		{
			get { return besoldungstabelleRHelper; }
			set { besoldungstabelleRHelper = value; }
		}

		/// <summary>
		/// Only C and W have a whole-table flag here; both start at the enum's default value.
		/// </summary>
		eVisibility zeigeTabelleC;

		public eVisibility ZeigeTabelleC
		{
			get { return zeigeTabelleC; }
			set { zeigeTabelleC = value; }
		}

		eVisibility zeigeTabelleW;

		public eVisibility ZeigeTabelleW
		{
			get { return zeigeTabelleW; }
			set { zeigeTabelleW = value; }
		}

		/// <summary>
		/// Chart description for the result; null until assigned.
		/// </summary>
		BarChartDescription chartTabelle;

		public BarChartDescription ChartTabelle
		{
			get { return chartTabelle; }
			set { chartTabelle = value; }
		}

		#endregion
	}

		/// <summary>
		/// Per-column visibility and width for one stepped table. ZeigeSpalteN matches WertStufeN
		/// of BesoldungstabellenAEintrag. Every value stays as last set until AktualisiereSpalten
		/// runs again.
		/// </summary>
		public class BesoldungstabellenVisibilityHelper
	{
		#region Konstruktor
		public BesoldungstabellenVisibilityHelper()
		{
		}
		#endregion

		#region Properties
		eVisibility zeigeSpalte0;

		public eVisibility ZeigeSpalte0
		{
			get { return zeigeSpalte0; }
			set { zeigeSpalte0 = value; }
		}
		eVisibility zeigeSpalte1;

		public eVisibility ZeigeSpalte1
		{
			get { return zeigeSpalte1; }
			set { zeigeSpalte1 = value; }
		}
		eVisibility zeigeSpalte2;

		public eVisibility ZeigeSpalte2
		{
			get { return zeigeSpalte2; }
			set { zeigeSpalte2 = value; }
		}
		eVisibility zeigeSpalte3;

		public eVisibility ZeigeSpalte3
		{
			get { return zeigeSpalte3; }
			set { zeigeSpalte3 = value; }
		}
		eVisibility zeigeSpalte4;

		public eVisibility ZeigeSpalte4
		{
			get { return zeigeSpalte4; }
			set { zeigeSpalte4 = value; }
		}
		eVisibility zeigeSpalte5;

		public eVisibility ZeigeSpalte5
		{
			get { return zeigeSpalte5; }
			set { zeigeSpalte5 = value; }
		}
		eVisibility zeigeSpalte6;

		public eVisibility ZeigeSpalte6
		{
			get { return zeigeSpalte6; }
			set { zeigeSpalte6 = value; }
		}
		eVisibility zeigeSpalte7;

		public eVisibility ZeigeSpalte7
		{
			get { return zeigeSpalte7; }
			set { zeigeSpalte7 = value; }
		}
		eVisibility zeigeSpalte8;

		public eVisibility ZeigeSpalte8
		{
			get { return zeigeSpalte8; }
			set { zeigeSpalte8 = value; }
		}
		eVisibility zeigeSpalte9;

		public eVisibility ZeigeSpalte9
		{
			get { return zeigeSpalte9; }
			set { zeigeSpalte9 = value; }
		}
		eVisibility zeigeSpalte10;

		public eVisibility ZeigeSpalte10
		{
			get { return zeigeSpalte10; }
			set { zeigeSpalte10 = value; }
		}
		eVisibility zeigeSpalte11;

		public eVisibility ZeigeSpalte11
		{
			get { return zeigeSpalte11; }
			set { zeigeSpalte11 = value; }
		}
		eVisibility zeigeSpalte12;

		public eVisibility ZeigeSpalte12
		{
			get { return zeigeSpalte12; }
			set { zeigeSpalte12 = value; }
		}
		eVisibility zeigeSpalte13;

		public eVisibility ZeigeSpalte13
		{
			get { return zeigeSpalte13; }
			set { zeigeSpalte13 = value; }
		}
		eVisibility zeigeSpalte14;

		public eVisibility ZeigeSpalte14
		{
			get { return zeigeSpalte14; }
			set { zeigeSpalte14 = value; }
		}
		eVisibility zeigeSpalte15;

		public eVisibility ZeigeSpalte15
		{
			get { return zeigeSpalte15; }
			set { zeigeSpalte15 = value; }
		}

		/// <summary>
		/// Width of each visible column; AktualisiereSpalten derives it by sharing a total of 1000
		/// equally among the visible columns.
		/// </summary>
		double spaltenBreite;

		public double SpaltenBreite
		{
			get { return spaltenBreite; }
			set { spaltenBreite = value; }
		}


		#endregion

		internal void AktualisiereSpalten(List<BesoldungstabellenAEintrag> besoldungstabelle)
		{
			// A null table returns at once, leaving every flag and the width exactly as before.
			if (besoldungstabelle == null)
			{
				return;
			}

			// Resets every column first, so a column shown for an earlier table does not stay
			// visible when the new table has no amounts there.
			this.ZeigeSpalte0 = eVisibility.Collapsed;
			this.ZeigeSpalte1 = eVisibility.Collapsed;
			this.ZeigeSpalte2 = eVisibility.Collapsed;
			this.ZeigeSpalte3 = eVisibility.Collapsed;
			this.ZeigeSpalte4 = eVisibility.Collapsed;
			this.ZeigeSpalte5 = eVisibility.Collapsed;
			this.ZeigeSpalte6 = eVisibility.Collapsed;
			this.ZeigeSpalte7 = eVisibility.Collapsed;
			this.ZeigeSpalte8 = eVisibility.Collapsed;
			this.ZeigeSpalte9 = eVisibility.Collapsed;
			this.ZeigeSpalte10 = eVisibility.Collapsed;
			this.ZeigeSpalte11 = eVisibility.Collapsed;
			this.ZeigeSpalte12 = eVisibility.Collapsed;
			this.ZeigeSpalte13 = eVisibility.Collapsed;
			this.ZeigeSpalte14 = eVisibility.Collapsed;
			this.ZeigeSpalte15 = eVisibility.Collapsed;			
			
			// A column becomes visible as soon as one row holds an amount above zero in it; zero
			// and negative amounts never show a column. Example: rows with amounts only in stages
			// 1 to 8 leave columns 0 and 9 to 15 collapsed.
			for (int i = 0; i < besoldungstabelle.Count; i++)
			{
				if (besoldungstabelle[i].WertStufe0 > 0)
				{
					this.ZeigeSpalte0 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe1 > 0)
				{
					this.ZeigeSpalte1 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe2 > 0)
				{
					this.ZeigeSpalte2 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe3 > 0)
				{
					this.ZeigeSpalte3 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe4 > 0)
				{
					this.ZeigeSpalte4 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe5 > 0)
				{
					this.ZeigeSpalte5 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe6 > 0)
				{
					this.ZeigeSpalte6 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe7 > 0)
				{
					this.ZeigeSpalte7 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe8 > 0)
				{
					this.ZeigeSpalte8 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe9 > 0)
				{
					this.ZeigeSpalte9 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe10 > 0)
				{
					this.ZeigeSpalte10 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe11 > 0)
				{
					this.ZeigeSpalte11 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe12 > 0)
				{
					this.ZeigeSpalte12 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe13 > 0)
				{
					this.ZeigeSpalte13 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe14 > 0)
				{
					this.ZeigeSpalte14 = eVisibility.Visible;
				}
				if (besoldungstabelle[i].WertStufe15 > 0)
				{
					this.ZeigeSpalte15 = eVisibility.Visible;
				}
			}
			// Counts the visible columns that share the total width.
			int sichtbareSpalten = 0;
			if (this.ZeigeSpalte0 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte1 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte2 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte3 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte4 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte5 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte6 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte7 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte8 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte9 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte10 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte11 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte12 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte13 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte14 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}
			if (this.ZeigeSpalte15 == eVisibility.Visible)
			{
				sichtbareSpalten++;
			}

			// Example: 8 visible columns give 1000.0 / 8 = 125. With an empty list, or with no
			// amount above zero, the count is 0 and the double division yields positive infinity
			// instead of throwing.
			this.SpaltenBreite = 1000.0 / sichtbareSpalten;
		}
	}

	/// <summary>
	/// One amount addressed by scheme name, group number and stage number, a flat alternative to
	/// the row-per-group shape. The parameterless constructor leaves Ordnung null and the numbers
	/// at zero.
	/// </summary>
	public sealed class BSTEintrag
	{
		public BSTEintrag() { }
		public BSTEintrag(string ordnung, int gruppe, int stufe, double betrag)
		{
			this.Ordnung = ordnung;
			this.Gruppe = gruppe;
			this.Stufe = stufe;
			this.Betrag = betrag;
		}	

		public string Ordnung { get; set; }
		public int Gruppe { get; set; }
		public int Stufe { get; set; }
		public double Betrag { get; set; }
	}	
}
