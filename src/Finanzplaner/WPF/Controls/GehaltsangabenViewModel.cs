/*
 * Backs the salary-entry view for one adult in a case, either a given person or the customer or
 * spouse picked by the case's single-calculator assignment. It exposes the person's gross and net
 * pay lists, and commands add rows to them. It also exposes a filtered, rebuilt-on-read view of
 * the case's employer-linked pension arrangements for the current assignment. The view model
 * listens to the case's pension list so that the view re-reads that filtered list whenever an
 * entry is added or removed.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;

namespace Finanzplaner.WPF.Controls
{
	internal sealed class GehaltsangabenViewModel : ViewModelBaseGUI
	{
		/// <summary>
		/// Null when built with the case-only constructor, in which case Person falls back to the
		/// customer or spouse of the case.
		/// </summary>
		private Erwachsener _person;
		private Fall _fall;

		internal GehaltsangabenViewModel(Fall fall)
		{
			HilfeTexte = new HilfeTexte();
			// The case-only constructor never shows the new-bAV hint and never creates DCH1/DCH2,
			// so both stay null.
			ZeigeHinweisNeueBav = Visibility.Collapsed;

			_fall = fall;

			SetzeCommands();

			AddEventHandler(Fall);

			if (Registrierung.FPVersionStatic == eFPVersion.FPBasis)
				Zeige_PRO_Eingaben = Visibility.Collapsed;
			else
				Zeige_PRO_Eingaben = Visibility.Visible;
			// Captured once here, while Person re-reads EinzelrechnerZuordnung on every access, so
			// the two can disagree if that assignment changes later.
			Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
			// Raises a change notification for VorsorgenListe, because that property builds a new
			// list on each read and would otherwise never refresh.
			Fall.Vorsorgen.Liste.CollectionChanged += Liste_CollectionChanged;
		}


		internal GehaltsangabenViewModel(Erwachsener person, Fall fall, bool zeigeHinweisNeueBav = false)
		{
			HilfeTexte = new HilfeTexte();
			if (zeigeHinweisNeueBav)
				ZeigeHinweisNeueBav = Visibility.Visible;
			else
				ZeigeHinweisNeueBav = Visibility.Collapsed;

			_fall = fall;
			_person = person;
			Zuordnung = person.Zuordnung;

			SetzeCommands();	
			AddEventHandler(Fall);
			if (Registrierung.FPVersionStatic == eFPVersion.FPBasis)
				Zeige_PRO_Eingaben = Visibility.Collapsed;
			else
				Zeige_PRO_Eingaben = Visibility.Visible;

			// These local functions read Person on each call rather than capturing the current
			// person, so the helpers follow a later change to Person.
			void SetGehaltsangabenBruttoAktiv(bool bruttoAktiv) => Person.Gehaltsangaben.SetBruttoAktiv(bruttoAktiv);
			bool? GetGehaltsangabenBruttoAktivStatus() => Person.Gehaltsangaben.GetBruttoAktivStatus();
			DCH1 = new DataGrid_Checkbox_Helper(SetGehaltsangabenBruttoAktiv, GetGehaltsangabenBruttoAktivStatus);

			void SetGehaltsangabenNettoAktiv(bool bruttoAktiv) => Person.Gehaltsangaben.SetNettoAktiv(bruttoAktiv);
			bool? GetGehaltsangabenNettoAktivStatus() => Person.Gehaltsangaben.GetNettoAktivStatus();
			DCH2 = new DataGrid_Checkbox_Helper(SetGehaltsangabenNettoAktiv, GetGehaltsangabenNettoAktivStatus);

			Fall.Vorsorgen.Liste.CollectionChanged += Liste_CollectionChanged;
		}

		public Visibility Zeige_PRO_Eingaben { get; set; } 
		/// <summary>
		/// Used both to filter VorsorgenListe and as the assignment given to newly added pension
		/// entries.
		/// </summary>
		private eZuordnung Zuordnung { get; set; }
		public HilfeTexte HilfeTexte { get; set; }
		public Visibility ZeigeHinweisNeueBav { get; set; }

		#region Datagrid vorhandene BAV

		public DataGrid_Checkbox_Helper DCH1 { get; set; }
		public DataGrid_Checkbox_Helper DCH2 { get; set; }

		#endregion
		private void SetzeCommands()
		{
			AddBrutto = new DelegateCommand(x => Person.Gehaltsangaben.Bruttobezuege.Add(new Finanzplaner.Rechner.BruttoBezug()));
			AddNetto = new DelegateCommand(x => Person.Gehaltsangaben.Nettobezuege.Add(new Finanzplaner.Rechner.NettoBezug()));

			// Expects the window itself as the command parameter, since it is cast to Window
			// before Close is called.
			CloseWindowCommand = new DelegateCommand(x => (x as Window).Close());

			AddDurchfuehrungsweg = new DelegateCommand(AddDurchfuehrungswegAction);
			DeleteAllDurchfuehrungswege = new DelegateCommand(DeleteAllDurchfuehrungswegeAction);
		}



		public Erwachsener Person
		{
			get
			{
				// For example, with no explicit person and EinzelrechnerZuordnung set to Kunde
				// this returns the case's customer; any other assignment returns the spouse.
				if (_person == null)
				{
					if(Fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Kunde)
						return _fall.Kunde;
					else
						return _fall.Ehepartner;
				}
				else
					return _person;
			}
			set
			{ _person = value; }
		}

		public Fall Fall
		{ get { return _fall; } }

		/// <summary>
		/// Re-raises the properties that depend on the person, so the tax-class column width and
		/// the person bindings are read again.
		/// </summary>
		protected override void Calculate()
		{
			OnPropertyChanged("BreiteSteuerklasse");
			OnPropertyChanged("Person");
		}

		#region ICommand

		public ICommand AddBrutto { get; set; }
		public ICommand AddNetto { get; set; }
		public ICommand CloseWindowCommand { get; set; }
		#endregion

		#region "Steuerklasse"

		public double BreiteSteuerklasse
		{
			get
			{
				// Tax class 4 gets a narrower width of 53; every other class, including unset
				// values, gets 110.
				if (Person.Gehaltsangaben.Steuerklasse == 4)
					return 53;
				else
					return 110;
			}
		}

		public string TextST
		{
			get
			{
				return
					"gibt an, wie der Betrag steuerlich behandelt wird\r\n\r\nL = laufender Bezug (steuerpflichtig)" +
					"\r\nH = laufender Bezug (50%-steuerpflichtig)" +
					"\r\nS = Sonstiger Bezug (steuerpflichtig aus Einmalzahlung)" +
					"\r\nP = Pauschalversteuert (wird nicht im stpfl. Brutto berücksichtigt)" +
					"\r\nP 15 = Pauschalversteuert (AG trägt 15% Pauschalsteuer)" +
					"\r\nP 25 = Pauschalversteuert (AG trägt 25% Pauschalsteuer)" +
					"\r\nP 30 = Pauschalversteuert (AG trägt 30% Pauschalsteuer)" +
					"\r\nF = steuerfrei";
			}
		}

		public string TextSV
		{
			get
			{
				return
					"gibt an, wie der Betrag sv-rechtlich behandelt wird" +
					"\r\n\r\nL = laufender Bezug (sv-pflichtig)" +
					"\r\nE = Einmalbezug (sv-pflichtig aus Einmalzahlung)" +
					"\r\nF = sv-frei";
			}
		}

		public string TextGB
		{
			get
			{
				return
					"gibt an, ob der Betrag in das Gesamtbrutto eingerechnet wird" +
					"\r\n\r\nJ       = Betrag wird im Gesamtbrutto berücksichtigt" +
					"\r\nnein  = Betrag wird nicht berücksichtigt";
			}
		}

		public string TextAGBelastung
		{
			get
			{
				return
					"Sofern es sich um einen durch den Arbeitgeber gezahlten Lohnbestandteil, wie z. B. einen\r\n"
					+ "Telefonkostenzuschuss handelt tragen Sie hier bitte „Ja“ ein. Dies wird benötigt um eine\r\n"
					+ "korrekte Darstellung der AG-Belastung im Gehaltsrechner zu erhalten.";
			}
		}

		#endregion
		#region "Vorsorgen"
		/// <summary>
		/// Any add, remove or reset in the case's pension list triggers this.
		/// </summary>
		private void Liste_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			OnPropertyChanged("VorsorgenListe");
		}


		/// <summary>
		/// Builds a fresh list on every get from the eight listed pension kinds, keeping only
		/// entries whose Zuordnung equals this model's assignment; edits therefore go through
		/// Fall.Vorsorgen.Liste, not this copy.
		/// </summary>
		public FpList<Vorsorge> VorsorgenListe
		{
			get
			{
				//Nur Vorsorgen, die über einen AG laufen (oder Riester), der aktuellen Zuordnung
				return new FpList<Vorsorge>(
					new FpList<Vorsorge>(
						((from m in Fall.Vorsorgen.Liste where (m.Vorsorgeart == eVorsorgeart.RiesterRentePrivat || m.Vorsorgeart == eVorsorgeart.BasisRente || m.Vorsorgeart == eVorsorgeart.ZusatzversorgungOeffentlicherDienst || m.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || m.Vorsorgeart == eVorsorgeart.UKasse || m.Vorsorgeart == eVorsorgeart.Pensionsfonds || m.Vorsorgeart == eVorsorgeart.Pensionskasse || m.Vorsorgeart == eVorsorgeart.Direktzusage) select m).ToList())
						.Where(m => m.Zuordnung == Zuordnung).ToList()));
			}
		}
		#endregion

		#region Vorsorge
		public ICommand AddDurchfuehrungsweg { get; private set; }
		private void AddDurchfuehrungswegAction(object parameter)
		{
			// The count covers only the filtered list; with 2 or more entries, any version other
			// than FPExpert shows a warning and adds nothing. For example, with 1 entry a second
			// one is still allowed.
			if (VorsorgenListe.Count >= 2)
			{
				if (Registrierung.FPVersionStatic != eFPVersion.FPExpert)
				{
					MessageBoxHelper.Exclamation("Es können in dieser Version maximal 2 bestehende Durchführungswege berücksichtigt werden!");
					return;
				}
			}
			Vorsorge vorsorge = new Vorsorge(Fall, true);
			// Gives the new entry this model's assignment. It appears in VorsorgenListe only if
			// its Vorsorgeart is one of the filtered kinds.
			vorsorge.Zuordnung = this.Zuordnung;
			// Adding to the shared list fires Liste_CollectionChanged, which refreshes
			// VorsorgenListe.
			Fall.Vorsorgen.Liste.Add(vorsorge);
		}

		public ICommand DeleteAllDurchfuehrungswege { get; private set; }
		private void DeleteAllDurchfuehrungswegeAction(object parameter)
		{
			if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Einträge löschen"))
			{
			}
		}
		#endregion
	}
}
