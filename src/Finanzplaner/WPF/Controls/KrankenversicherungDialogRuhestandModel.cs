/*
 * Backs the health-insurance dialog for one adult, showing either the active, the retirement or
 * the salary-calculator insurance data. A PKVVerlauf calculator runs over the case currently
 * loaded in the application data, not one passed in. Calculate runs it for the person's assignment
 * and then notifies the chart, the yearly private-insurance premiums and their totals. A command
 * copies the last pre-retirement premiums and the statutory rates into the retirement insurance.
 */
using System.Collections.Generic;

using System.Collections.ObjectModel;

using FinanzplanerWPF.Common.Hilfsklassen;

using Finanzplaner.ViewModel;



using Finanzplaner.Rechner;

using System.Windows.Input;

using Steuerelemente;

using Finanzplaner.Kundenverwaltung;



namespace Finanzplaner.WPF.Controls
{
	internal sealed class KrankenversicherungDialogRuhestandModel : ViewModelBaseGUI
	{
		private PKVVerlauf rechner;
		private Fall _fall;
		internal KrankenversicherungDialogRuhestandModel(Erwachsener person, bool ruhestand = false, bool gehaltsrechner = false)
		{
			Person = person;
			// The case comes from the global input data rather than from the person, so the
			// calculator always works on the currently loaded case.
			_fall = XmlDataWPF.Instance.Eingaben.Fall;
			rechner = new PKVVerlauf(_fall);

			if (!gehaltsrechner)
			{
				// When gehaltsrechner is true, the bAV insurance is used and the ruhestand flag is
				// ignored.
				Krankenversicherung = ruhestand ? person.KrankenversicherungImRuhestand : person.Krankenversicherung;
			}
			else
			{
				Krankenversicherung = person.bAVAngaben.Krankenversicherung;
			}
			CopyKV = new DelegateCommand(CopyKVAction);

			AddEventHandler(Fall);
			HilfeTexte = new HilfeTexte();
			// Run once at construction so that the chart, the premium rows and the footer have
			// results before the view first binds; rechner must already exist at this point.
			Calculate();
		}

		public KV Krankenversicherung { get; set; }
		public Fall Fall
		{ get { return _fall; } }
		public Erwachsener Person { get; set; }
		public ICommand CopyKV { get; set; }
		public HilfeTexte HilfeTexte { get; set; }

		/// <summary>
		/// Writes only into KrankenversicherungImRuhestand, whichever insurance object the dialog
		/// shows. Private premiums come from the calculated pre-retirement results, while statutory
		/// rate, additional contribution and additional percentage come from the active insurance.
		/// </summary>
		public void CopyKVAction(object parameter)
		{
			if (MessageBoxHelper.Question("Möchten Sie die letzten Beiträge vor Ruhestand jetzt übernehmen?"))
			{
				Person.KrankenversicherungImRuhestand.PKV_BeitragBasisleistungen = Person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragBasisleistungen_vor_Ruhestand;
				Person.KrankenversicherungImRuhestand.PKV_BeitragKomfortleistungen = Person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragKomfortleistungen_vor_Ruhestand;
				Person.KrankenversicherungImRuhestand.PKV_BeitragPflege = Person.KrankenversicherungImRuhestand.Ergebnisse.PKV_BeitragPflege_vor_Ruhestand;

				Person.KrankenversicherungImRuhestand.GKV_Beitragssatz = Person.Krankenversicherung.GKV_Beitragssatz;
				Person.KrankenversicherungImRuhestand.GKV_Zusatzbeitrag = Person.Krankenversicherung.GKV_Zusatzbeitrag;
				Person.KrankenversicherungImRuhestand.GKV_ZusatzbeitragProzent = Person.Krankenversicherung.GKV_ZusatzbeitragProzent;
			}
		}



		#region AG-Beitrag

		public bool SteuerfreiAGEnabled
		{
			get
			{
				// True for any group isAN accepts plus chamber-profession employees and
				// apprentices; all others get false.
				if (BerufsgruppeConverter.isAN(Person.Berufsgruppe) || Person.Berufsgruppe == eBerufsgruppe.Arbeitnehmer_Kammerberuf || Person.Berufsgruppe == eBerufsgruppe.Auszubildender)
					return true;
				else
					return false;
			}
		}
		#endregion



		#region Grafische Darstellung Vorsorgelücke

		public Steuerelemente.ColumnAreaChartModel SZFChartModel
		{
			get
			{
				Finanzplaner.WPF.Common.Chart2GUIHelperOptions options = new Finanzplaner.WPF.Common.Chart2GUIHelperOptions { BarFontSize = 12, XAchseFontSize = 11, HeaderFontSize = 13 };
				// A new chart model is built from the latest results on every read, which is why
				// Calculate only needs to raise a property change.
				return Finanzplaner.WPF.Common.Chart2GUIHelper.GetColumnAreaChartModel(rechner.Ergebnisse.Chart, options);
			}
		}

		#endregion

		#region calculate

		protected override void Calculate()
		{
			// Partners are calculated with the partner assignment; every other person type falls
			// back to the customer.
			eZuordnung zuordnung = eZuordnung.Kunde;
			if(Person.PersonenTyp == ePersonTyp.Partner)
			{ zuordnung = eZuordnung.Partner; }

			rechner.Berechnen(zuordnung);






			OnPropertyChanged("SZFChartModel");
			OnPropertyChanged("PKVBeitraege");
			OnPropertyChanged("PKVBeitraegeFooterCells");
		}

		#endregion


		#region PKV Beiträge
		/// <summary>
		/// Wraps a new collection around the current result rows on each read, so the grid sees the
		/// results of the most recent Berechnen.
		/// </summary>
		public ObservableCollection<PKVBeitragJahr> PKVBeitraege
		{
			get
			{ return new ObservableCollection<PKVBeitragJahr>(rechner.Ergebnisse.PKVBeitraege); }
		}

		public List<Steuerelemente.fpFooterCell> PKVBeitraegeFooterCells
		{
			get
			{
				// Five cells: a sum label followed by the summed basic-cover, comfort-cover, care
				// and total premiums, each formatted as euros.
				List<fpFooterCell> footerCells = new List<fpFooterCell>()
					{
						new Steuerelemente.fpFooterCell("Σ"),
						new Steuerelemente.fpFooterCell(rechner.Ergebnisse.PKVBeitraegeSumme.PKV_BeitragBasisleistungen, eStringFormat.Euro),
						new Steuerelemente.fpFooterCell(rechner.Ergebnisse.PKVBeitraegeSumme.PKV_BeitragKomfortleistungen, eStringFormat.Euro),
						new Steuerelemente.fpFooterCell(rechner.Ergebnisse.PKVBeitraegeSumme.PKV_BeitragPflege, eStringFormat.Euro),
						new Steuerelemente.fpFooterCell(rechner.Ergebnisse.PKVBeitraegeSumme.PKV_Summe, eStringFormat.Euro)
					};

				return footerCells;
			}
		}
		#endregion
	}
}
