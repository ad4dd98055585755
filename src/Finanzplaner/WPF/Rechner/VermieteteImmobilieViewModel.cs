/*
 * View model for the rented-property calculator (VermieteteImmobilie). It binds the calculator to
 * the shared case (Fall) and inputs held in XmlDataWPF.Instance, and exposes commands for loans,
 * rent, cost and depreciation lists, object-data files, Kapitalkonto transfer, Excel export,
 * printing and loan sorting. The constructor registers the inputs and their collections with the
 * base class's observers and runs Calculate once. Calculate recomputes the selected loan and then
 * the whole calculator, and raises notifications so footers, year lists and charts rebuild from
 * Rechner.Ergebnisse. The selected loan is kept in step with the embedded DarlehenViewModel, and
 * the RechnungLaeuft flag stops nested recalculation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Text;
using Finanzplaner.WPF.Common;
using Finanzplaner.Rechner;
using Finanzplaner.Finanzierungsrechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using System.Windows;
using Finanzplaner.Data;

using FinanzplanerLib = Finanzplaner.Finanzierungsrechner;
using Finanzplaner.ViewModel;
using Finanzplaner.Kundenverwaltung;
using System.Windows.Forms;
using System.Windows.Input;
using Finanzplaner.Allgemein;

namespace Finanzplaner.WPF.Rechner
{
	/// <summary>
	/// Most commands are created in the constructor, and the sort commands in InitSort. Every list,
	/// footer and chart property reads the current state of _rechner on each get instead of caching
	/// it.
	/// </summary>
	internal sealed class VermieteteImmobilieViewModel : ViewModelBaseGUIRechentool
	{
		/// <summary>
		/// Calculator instance whose Eingaben object is the shared XmlDataWPF input object, so
		/// edits here change the saved data directly.
		/// </summary>
		private VermieteteImmobilie _rechner;
		/// <summary>
		/// Re-entry guard for Calculate: set while a calculation runs so that notifications raised
		/// during it cannot start a second one.
		/// </summary>
		bool RechnungLaeuft = false;
        /// <summary>
        /// Backing field of SelectedItem. It stays null when the case has no loans, which is why
        /// Calculate and the Kapitalkonto and duplicate commands check for null.
        /// </summary>
        Finanzplaner.Finanzierungsrechner.Finanzierungsrechner _SelectedItem;
        #region Construktor
        /// <summary>
        /// Order matters here: Fall must be set before the calculator is created, and
        /// DarlehenViewModel must exist before SelectedItem is first assigned, because the
        /// SelectedItem setter forwards the value to it.
        /// </summary>
        internal VermieteteImmobilieViewModel( )
		{
            Name = "Vermietete Immobilie";
            ShowSOS = true;
            InitSidebarAndFaq();
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Immobilien.Anzeigen = true;
            Sidebar.Beteiligungen.Anzeigen = true;
            Sidebar.Darlehen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;
            ShowZuordnungEheaehnlicheGemeinschaft = true;
            ShowPrognosedatum = true;

            // Fall comes from the global input store, so Zuordnung and the sidebar checks work on
            // the same case object as the rest of the application.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new VermieteteImmobilie(Fall);
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.VermieteteImmobilie;

            // The loan sub-view model is also added to Aufraeumliste.
            DarlehenViewModel = new DarlehenViewModel(this, true);
            this.Aufraeumliste.Add(DarlehenViewModel);

            AddEventHandler(Eingaben);
            AddEventHandler(Fall);

            Drucker = new DelegateCommand(DruckerAction);
            Excel = new DelegateCommand(ExcelAction);
            Reset = new DelegateCommand(ResetAction);
            Kapitalkonto = new DelegateCommand(KapitalkontoAction);
            Sonderzahlungen = new DelegateCommand(SonderzahlungenAction);
            AddDarlehen = new DelegateCommand(AddDarlehenAction);
            DuplicateDarlehen = new DelegateCommand(DuplicateDarlehenAction);
            ShowDetails = new DelegateCommand(ShowDetailsAction);

            AddMietEinnahme = new DelegateCommand(AddMietEinnahmeAction);
            AddBewirtschaftungskosten = new DelegateCommand(AddBewirtschaftungskostenAction);
            AddAbschreibung = new DelegateCommand(AddAbschreibungAction);

            ObjektdatenLaden = new DelegateCommand(ObjektdatenLadenAction);
            ObjektdatenSpeichern = new DelegateCommand(ObjektdatenSpeichernAction);

            CopyToKapitalkonto = new DelegateCommand(CopyToKapitalkontoAction);

            Example = new DelegateCommand(ExampleAction);

            // The four observed collections are the loans, rents, management costs and extra
            // depreciation entries.
            ObserveCollection(_rechner.Eingaben.Darlehen);
            ObserveCollection(_rechner.Eingaben.MieteinnahmenListe);
            ObserveCollection(_rechner.Eingaben.BewirtschaftungskostenListe);
            ObserveCollection(_rechner.Eingaben.WeitereAbschreibungen.Liste);


            // Separate handler that keeps SelectedItem pointing at a sensible loan when loans are
            // added or removed, and recalculates afterwards.
            _rechner.Eingaben.Darlehen.CollectionChanged += new NotifyCollectionChangedEventHandler(DarlehenChanged);


            _SelectedItem = null;
            InitSort();

            // With existing loans, the first loan becomes selected, and every loan computes its
            // own schedule before the calculator's first run uses them.
            if (Eingaben.Darlehen.Count > 0)
            {

                SelectedItem = Eingaben.Darlehen[0];

                for (int i = 0; i < Eingaben.Darlehen.Count; i++)
                {
                    Eingaben.Darlehen[i].Berechnen();
                }// end for i
            }// end if


            // Initial calculation so that results, footers and charts have values before the view
            // binds to them.
            Calculate();
            OpenAbschreibungen = new DelegateCommand(OpenAbschreibungenAction);
            OpenAbschreibungenListe = new DelegateCommand(OpenAbschreibungenListeAction);
            OpenFazit = new DelegateCommand(OpenFazitAction);
            OpenRenditenView = new DelegateCommand(OpenRenditenViewAction);
        }
        #endregion

        /// <summary>
        /// True for every program version except Pro.
        /// </summary>
        public bool IsFPLight
        {
            get
            {
                if (Registrierung.FPVersionStatic == eFPVersion.Pro) return false;
                else return true;
            }
        }
        public DarlehenViewModel DarlehenViewModel { get; set; }

		#region Objektdaten
		public ICommand ObjektdatenSpeichern { get; set; }
		/// <summary>
		/// Saves the current object data as a .fpod file. The start folder is the configured
		/// template folder if it is set and exists, and otherwise UserFiles plus "\Objektdaten".
		/// The suggested file name is the converted property type plus the description when one is
		/// given, e.g. type text "Haus" with description "Nord" gives "Haus Nord.fpod". Nothing is
		/// written when the dialog returns an empty string.
		/// </summary>
		public void ObjektdatenSpeichernAction( Object parameter )
		{
			string Pfad = "";
            string pfad2 = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
			if (!string.IsNullOrEmpty(pfad2))
			{
				if (Directory.Exists(pfad2))
				{
					Pfad = pfad2;
				} else
				{
					Pfad = ( new XmlFiles(false) ).UserFiles + "\\Objektdaten";
				}
			} else
			{
                Pfad = ( new XmlFiles(false) ).UserFiles + "\\Objektdaten";
			}
			string Datei = ImmobilieObjektartConverter.Convert( Eingaben.Objektart );
			if (!string.IsNullOrEmpty(Eingaben.Beschreibung))
			{
				Datei = Datei + " " + Eingaben.Beschreibung;
			}
			var Dialog = CSVExport.SaveFileDialog( Datei + ".fpod", "FinanzPlaner Objektdaten", "FinanzPlaner Objektdaten (*.fpod)|*.fpod", Pfad );
			if (Dialog != "")
			{
                Rechner.Save(Dialog);
			}
		}


		public ICommand ObjektdatenLaden { get; set; }
		/// <summary>
		/// Loads a .fpod file into the calculator, using the same start-folder rule as saving. The
		/// file is loaded only when the dialog ends with OK and the chosen file exists. Calculate
		/// then runs so that results match the loaded inputs.
		/// </summary>
		public void ObjektdatenLadenAction( Object parameter )
		{
            OpenFileDialog dialog = new OpenFileDialog();
            string pfad = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            if (!string.IsNullOrEmpty(pfad) && Directory.Exists(pfad))
            {
                dialog.InitialDirectory = pfad;
            }
            else
            {
                XmlFiles xml = new XmlFiles(false);
                dialog.InitialDirectory = xml.UserFiles + "\\Objektdaten";
            }
            dialog.Filter = "FinanzPlaner Objektdaten (*.fpod)|*.fpod";
            DialogResult result = dialog.ShowDialog();
            string datei = string.Empty;
            if (result == DialogResult.OK)
            {
                datei = dialog.FileName;
            }
			if (datei != "")
			{
				if (File.Exists( datei ))
				{
                    Rechner.Load(datei);
					Calculate();
				}
			}
		}
		#endregion

		#region Zuordnung
		/// <summary>
		/// Reads and writes the single-calculator assignment stored on the shared Fall. Setting the
		/// value it already has does nothing, while any real change triggers a full recalculation.
		/// </summary>
		public eZuordnung Zuordnung
		{
			get
			{
				return Fall.Zuordnungen.EinzelrechnerZuordnung;
			}
			set
			{
				if (Fall.Zuordnungen.EinzelrechnerZuordnung != value)
				{
					Fall.Zuordnungen.EinzelrechnerZuordnung = value;
					Calculate();
				}
			}
		}
        #endregion


        public ICommand ShowDetails { get; set; }
        /// <summary>
        /// Opens the details view as a child window, with this view model passed in both context
        /// arguments.
        /// </summary>
        public void ShowDetailsAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.VermieteteImmobilieDetails, this,this);
        }

        public ICommand OpenFazit { get; set; }
        public void OpenFazitAction(object a)
        {
            // The Fazit, Renditen and both Abschreibungen commands all follow one pattern: create
            // the control and show it in a child window with default options and a title.
            VermieteteImmobilieFazit control = new VermieteteImmobilieFazit();
            ChildWindowContent = new ChildWindow(control, this, this, ChildWindowOptions.DefaultOptions, "Fazit");
        }

        public ICommand OpenRenditenView { get; set; }
        public void OpenRenditenViewAction(object a)
        {
            VermieteteImmobilieRenditen control = new VermieteteImmobilieRenditen();
            ChildWindowContent = new ChildWindow(control, this, this, ChildWindowOptions.DefaultOptions, "Übersicht Renditen");
        }

        public ICommand OpenAbschreibungenListe { get; set; }
        public void OpenAbschreibungenListeAction(object a)
        {
            VermieteteImmobilieAbschreibungen control = new VermieteteImmobilieAbschreibungen();
            ChildWindowContent = new ChildWindow(control, this, this, ChildWindowOptions.DefaultOptions, "Abschreibungen");
        }

        public ICommand OpenAbschreibungen { get; set; }
        public void OpenAbschreibungenAction(object a)
        {
            VermieteteImmobilieAbschreibung control = new VermieteteImmobilieAbschreibung();
            ChildWindowContent = new ChildWindow(control, this, this, ChildWindowOptions.DefaultOptions, "Abschreibungen");
        }

        public Fall Fall { get; set; }
		#region CopyToKapitalkonto
		public ICommand CopyToKapitalkonto { get; set; }
		/// <summary>
		/// After the user confirms, the calculator writes its data into the existing global
		/// Kapitalkonto inputs, and a Kapitalkonto sub-window opens. flag holds the negated answer,
		/// so the transfer runs only when Question returns true.
		/// </summary>
		void CopyToKapitalkontoAction( Object parameter )
		{
			bool flag = !MessageBoxHelper.Question( "Möchten Sie die Daten jetzt in den Kapitalkonto-Rechner übergeben?", "", null );
			if (!flag)
			{
				this._rechner.CopyToKapitalkonto(XmlDataWPF.Instance.Eingaben.Kapitalkonto);
				new SubWindow(eRechner.Kapitalkonto, SubWindowState.Normal, 0, 0);
			}
		}
		#endregion

		#region Eingabelisten
		#region Abschreibung
		public ICommand AddAbschreibung { get; set; }
		void AddAbschreibungAction( Object parameter )
		{
			// A new depreciation entry is created with the purchase year of the property as its
			// start value.
			Eingaben.WeitereAbschreibungen.Liste.Add( new Abschreibung( Eingaben.KaufDatum.Year ) );
		}
        #endregion
        #region Bewirtschaftungskosten
        public ICommand AddBewirtschaftungskosten { get; private set; }
        void AddBewirtschaftungskostenAction(Object parameter)
        {
            // Adds a blank cost row. The collection is observed, so the change can reach the base
            // class's change handling without further code here.
            Eingaben.BewirtschaftungskostenListe.Add(new VermieteteImmobilieEingabenZahlung());
        }
        #endregion
        #region Mieteinnahmen
        public ICommand AddMietEinnahme { get; private set; }
        void AddMietEinnahmeAction(Object parameter)
        {
            // Adds a blank rent row to the observed rent list.
            Eingaben.MieteinnahmenListe.Add(new VermieteteImmobilieEingabenZahlung());
        }

        #endregion
        #endregion

        #region Footerliste
        /// <summary>
        /// Footer cells are matched to grid columns by position. Here there are 11 cells, the loan
        /// sum sits at index 2 and the annuity sum at index 8, so adding a column to the loan grid
        /// means inserting a cell at the same place.
        /// </summary>
        public List<fpFooterCell> FooterTextDarlehen
        {
            get
            {
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(""),
                    new fpFooterCell(Ergebnisse.SummeDarlehen, eStringFormat.Betrag, TextAlignment.Right),
                    new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(Ergebnisse.SummeAnnuitaet, eStringFormat.Betrag, TextAlignment.Right),
					new fpFooterCell(""),
					new fpFooterCell("")
				};
			}
        }

        /// <summary>
        /// Seven cells, with the rent sum in the second column and the remaining columns blank.
        /// </summary>
        public List<fpFooterCell> FooterMiete
        {
            get
            {
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(Ergebnisse.SummeMiete.Betrag, eStringFormat.Betrag),
                    new fpFooterCell(""),
                    new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell("")
				   };
            }
        }


        /// <summary>
        /// Six cells, with the depreciation sum in the last column. The sum is read from
        /// WeitereAbschreibungen.Ergebnisse, which Calculate refreshes with BerechneSumme before it
        /// notifies this property.
        /// </summary>
        public List<fpFooterCell> FooterAbschreibungen
        {
            get
            {
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(Eingaben.WeitereAbschreibungen.Ergebnisse.Summe, eStringFormat.Betrag),
				   };
            }
        }

        public List<fpFooterCell> FooterKosten
        {
            get
            {
                return new List<fpFooterCell>
                {
                    new fpFooterCell("Σ"),
                    new fpFooterCell(Ergebnisse.SummeInstandhaltungskosten.Betrag, eStringFormat.Betrag),
                    new fpFooterCell(""),
                    new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell(""),
					new fpFooterCell("")
				   };
            }
        }

        /// <summary>
        /// Three depreciation totals (Wert1 to Wert3) after the label cell. Calculate does not name
        /// this property, so it is refreshed through the all-properties notification.
        /// </summary>
        public List<fpFooterCell> FooterAbschreibungenListe
        {
            get
            {
                List<fpFooterCell> LF = new List<fpFooterCell>();
                LF.Add(new fpFooterCell("Σ"));
                LF.Add(new fpFooterCell(Ergebnisse.SummeAbschreibungen.Wert1, eStringFormat.Betrag));
                LF.Add(new fpFooterCell(Ergebnisse.SummeAbschreibungen.Wert2, eStringFormat.Betrag));
                LF.Add(new fpFooterCell(Ergebnisse.SummeAbschreibungen.Wert3, eStringFormat.Betrag));
                return LF;
            }
        }

        /// <summary>
        /// Despite the Σ label, these cells show the averages over the years (DurchschnittJahre),
        /// formatted as percentages, not sums.
        /// </summary>
        public List<fpFooterCell> FooterRenditeliste
        {
            get
            {
                List<fpFooterCell> LF = new List<fpFooterCell>
                {
                    new fpFooterCell( "Σ" ),
                    new fpFooterCell( Ergebnisse.DurchschnittJahre.Bruttomietrendite, eStringFormat.Prozent),
                    new fpFooterCell( Ergebnisse.DurchschnittJahre.Nettomietrendite, eStringFormat.Prozent),
                    new fpFooterCell( Ergebnisse.DurchschnittJahre.ObjektRendite, eStringFormat.Prozent),
                    new fpFooterCell( Ergebnisse.DurchschnittJahre.Eigenkapitalrendite, eStringFormat.Prozent)
                };
                return LF;
            }
        }



        /// <summary>
        /// Twelve cells matching the year list's columns: blanks at index 1 and 7, and the year
        /// totals elsewhere, formatted with one decimal.
        /// </summary>
        public List<fpFooterCell> FooterJahresliste
        {
            get
            {
                List<fpFooterCell> LF = new List<fpFooterCell>();
                LF.Add( new fpFooterCell( "Σ" ) );
                LF.Add( new fpFooterCell(""));
                LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.NettoMiete, eStringFormat.Double1 ) );
				LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.BewirtschaftungskostenSA, eStringFormat.Double1 ) );
				LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.Reinertrag, eStringFormat.Double1 ) );
				LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.Abschreibung, eStringFormat.Double1 ) );
				LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.Schuldzinsen, eStringFormat.Double1 ) );
				LF.Add( new fpFooterCell( "" ) );
                LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.Steuern, eStringFormat.Double1 ) );
				LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.Annuitaet, eStringFormat.Double1 ) );
				LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.BewirtschaftungskostenNichtAbzugsfaehig, eStringFormat.Double1 ) );
				LF.Add( new fpFooterCell( Ergebnisse.SummeJahre.Netto, eStringFormat.Double1 ) );
				return LF;
            }
        }
        #endregion

        #region Liste
        /// <summary>
        /// A new collection is built from Ergebnisse.Jahre on every get. The view gets a snapshot
        /// that is replaced when Calculate raises "Jahresliste", not a live collection.
        /// </summary>
        public ObservableCollection<VermieteteImmobilieErgebnisJahr> Jahresliste
        {
            get
            {
                return new ObservableCollection<VermieteteImmobilieErgebnisJahr>( Ergebnisse.Jahre );
            }
        }
        #endregion


        #region Beispieldaten
        public ICommand Example { get; set; }
        /// <summary>
        /// After confirmation, the inputs are replaced with sample data dated 1 July of the
        /// forecast year, e.g. forecast date 2030-03-15 gives 2030-07-01. Calculate returns early
        /// while XmlDataWPF.setzeBeispielLaeuft is set.
        /// </summary>
        public void ExampleAction( Object parameter )
        {
            if (!MessageBoxHelper.SetExample())
            {
                return;
            }
            _rechner.Eingaben.SetzteBeispiel(new DateTime(Fall.Prognosedatum.Year, 7, 1));
        }
        #endregion

        #region Commands
        #region Reset
        public ICommand Reset { get; set; }
        /// <summary>
        /// After confirmation, the inputs are cleared in place (the same Eingaben object stays),
        /// and a change of Eingaben is announced.
        /// </summary>
        void ResetAction( Object parameter )
        {
            if (!MessageBoxHelper.ResetEingaben())
            {
                return;
            }
            _rechner.Eingaben.Clear();
            OnPropertyChanged("Eingaben");
        }
        #endregion


        #region Kapitalkonto
		public ICommand Kapitalkonto { get; set; }
		/// <summary>
		/// Needs a selected loan and a passing registration check for Kapitalkonto. After
		/// confirmation, the global Kapitalkonto inputs are replaced with a copy built from the
		/// selected loan only, unlike CopyToKapitalkonto, which writes the whole calculator's data
		/// into the existing object.
		/// </summary>
		void KapitalkontoAction( Object Action )
		{
			if (SelectedItem == null)
			{
				return;
			}
			bool flag = !App.MainWindow.CheckRegStatus( eRechner.Kapitalkonto );
			if (!flag)
			{
				bool flag2 = !MessageBoxHelper.Question( "Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben.", "", null );
				if (!flag2)
				{
					XmlDataWPF.Instance.Eingaben.Kapitalkonto = SelectedItem.CopyToKapitalkonto();
					new SubWindow( eRechner.Kapitalkonto, SubWindowState.Normal, 0, 0 );
				}
			}
		}
        #endregion
        #region Excel
		public ICommand Excel { get; set; }
		/// <summary>
		/// Only available in Pro. Other versions get a warning. The export helper receives a
		/// callback that lets the calculator write the chosen file, and its return value is shown
		/// as the child window.
		/// </summary>
		void ExcelAction( Object parameter )
		{
			bool flag = !(Registrierung.FPVersionStatic == eFPVersion.Pro);
			if (flag)
			{
				MessageBoxHelper.FPProWarning();
			} else
			{
                ChildWindowContent = ((new ExcelExportHelper().DoExport(true, "Vermietete Immobilie", this, new ExcelExportHelper.export_func((string filename) =>
                {
                    _rechner.ExportToExcel(filename);
                }))));
            }
		}
		#endregion


		#region printing
		public ICommand Drucker { get; set; }
		/// <summary>
		/// Only available in Pro. Print options for this calculator come from the shared XML data,
		/// with the assignment fixed to eZuordnung.Kunde.
		/// </summary>
		void DruckerAction( Object parameter )
		{
			bool flag = !(Registrierung.FPVersionStatic == eFPVersion.Pro);
			if (flag)
			{
				MessageBoxHelper.FPProWarning();
			} else
			{
				ChildWindowContent = new ChildWindow( new PrintOptions_NEU( XmlDataWPF.Instance.XmlData.GetVermieteteImmobiliePO(), eZuordnung.Kunde, true, false ), this, "Vermietete Immobilie drucken", false, true, true );
			}
		}

        #endregion



        public ICommand AddDarlehen { get; set; }
        /// <summary>
        /// Non-Pro versions may hold at most one loan. Adding to the collection already fires
        /// DarlehenChanged, which selects the new loan and recalculates. The explicit selection and
        /// Calculate below run again after DisablePropertyChanged has been reset.
        /// </summary>
        public void AddDarlehenAction(Object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                if (Eingaben.Darlehen.Count >= 1)
                {
                    MessageBoxHelper.FPProWarning();
                    return;
                }
            }
            DisablePropertyChanged = true;
            Eingaben.Darlehen.Add(new FinanzplanerLib.Finanzierungsrechner());
            SelectedItem = Eingaben.Darlehen[Eingaben.Darlehen.Count - 1];
            DisablePropertyChanged = false;
            Calculate();

        }

        public ICommand DuplicateDarlehen { get; set; }
        /// <summary>
        /// Same one-loan limit for non-Pro versions. A selected loan and user confirmation are
        /// required. The copy gets deep-copied inputs and a new GUID as FP24ID, so it does not
        /// share the original's identifier. Adding it fires DarlehenChanged, which selects the copy
        /// and recalculates.
        /// </summary>
        public void DuplicateDarlehenAction(Object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.Pro)
            {
                if (Eingaben.Darlehen.Count >= 1)
                {
                    MessageBoxHelper.FPProWarning();
                    return;
                }
            }
            if (SelectedItem == null)
            {
                return;
            }
            if (!MessageBoxHelper.Question("Möchten Sie das Darlehen (" + SelectedItem.Eingaben.Beschreibung + ") duplizieren?"))
            {
                return;
            }
            FinanzplanerLib.Finanzierungsrechner _FR = new FinanzplanerLib.Finanzierungsrechner();
            _FR.Eingaben = SelectedItem.Eingaben.DeepCopy();
            _FR.Eingaben.FP24ID = Guid.NewGuid().ToString();
            Eingaben.Darlehen.Add(_FR);
        }


        public ICommand Sonderzahlungen { get; set; }
        public void SonderzahlungenAction(Object parameter)
        {
            // Opens the special-payments view in a child window, with this view model passed in
            // both context arguments.
            ChildWindowContent = new ChildWindow(eRechner.Sonderzahlungen, this, this);
        }

        /// <summary>
        /// On Add, the first new item becomes selected. On Remove, the last remaining loan becomes
        /// selected, or a fresh loan that is not in the collection when none are left, so
        /// SelectedItem never becomes null through this path. Every other action (e.g. Reset or
        /// Move) only leads to a recalculation.
        /// </summary>
        private void DarlehenChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                SelectedItem = e.NewItems[0] as FinanzplanerLib.Finanzierungsrechner; 
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                if (Eingaben.Darlehen.Count > 0)
                {
                    SelectedItem = Eingaben.Darlehen[Eingaben.Darlehen.Count - 1];
                }
                else
                {
                    SelectedItem = new FinanzplanerLib.Finanzierungsrechner();
                }
            }
            Calculate();
        }

        #endregion

        #region Ergebnisse
        /// <summary>
        /// Results always come from the current calculator, so they are up to date only after
        /// Rechner.Berechnen has run in Calculate.
        /// </summary>
        public VermieteteImmobilieErgebnisse Ergebnisse
        {
            get
            {
                return this.Rechner.Ergebnisse;
            }
        }
        #endregion

        #region Eingaben
        public VermieteteImmobilieEingaben Eingaben
        {
            get
            {
                return this.Rechner.Eingaben;
            }
            // The setter is empty, so assigning Eingaben has no effect and the inputs stay the
            // calculator's own object.
            private set { }
        }
        #endregion

        #region Rechner
        public VermieteteImmobilie Rechner
        {
            get
            {
                return _rechner;
            }
        }
        #endregion

        #region Helper
        /// <summary>
        /// The loan input area is collapsed while the case has no loans.
        /// </summary>
        public Visibility ShowDarlehenEingaben
        {
            get
            {
                if (Eingaben.Darlehen.Count <= 0)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }
        #endregion


        #region SelectedItem
        /// <summary>
        /// The setter forwards the loan to DarlehenViewModel and registers the loan's
        /// Sondertilgungen collection with the observer. The value must not be null, because
        /// _SelectedItem.Eingaben is read right away.
        /// </summary>
        public FinanzplanerLib.Finanzierungsrechner SelectedItem
        {
            get
            {
                return _SelectedItem;
            }
            set
            {
                _SelectedItem = value;
                DarlehenViewModel.SetSelectedItem(value);
                                
                ObserveCollection(_SelectedItem.Eingaben.Sondertilgungen );
                OnPropertyChanged("SelectedItem");
            }
        }
        #endregion
        /// <summary>
        /// The sidebar is checked against Fall and notified on every call, even when the
        /// calculation is then skipped by the re-entry guard or by a running example setup. The
        /// selected loan is computed before Rechner.Berechnen.
        /// </summary>
        protected override void Calculate()
        {
            Sidebar.CheckFall(Fall);
            OnPropertyChanged("Sidebar");
            if (RechnungLaeuft)
            {
                return;
            }
            if (XmlDataWPF.setzeBeispielLaeuft)
            {
                return;
            }
            MultiStopWatch sw = new MultiStopWatch("") { IsActive = false };
            sw.Start("Rechnen");
            RechnungLaeuft = true;
            if (SelectedItem != null)
            {
                SelectedItem.Berechnen();
            }
            sw.Start("Rechnenen2");
            this.Rechner.Berechnen();

            sw.Start("Ergenisse ausgeben");
            OnPropertyChanged("SelectedItem");
            OnPropertyChanged("Ergebnis");
            // An empty property name is the WPF signal that all properties changed, so bindings
            // with no explicit notification here (e.g. ChartModelRS and FooterAbschreibungenListe)
            // refresh as well.
            OnPropertyChanged("");
            OnPropertyChanged("modelGesamt");
            OnPropertyChanged("Jahresliste");
            OnPropertyChanged("FooterText");
            OnPropertyChanged("FooterJahresliste");
            OnPropertyChanged("FooterMiete");
            OnPropertyChanged("FooterKosten");
            // The extra-depreciation sum is recomputed before the FooterAbschreibungen
            // notification, so the footer reads the new value.
            this.Eingaben.WeitereAbschreibungen.BerechneSumme();
            OnPropertyChanged("FooterAbschreibungen");
            OnPropertyChanged("ChartModel");
            OnPropertyChanged("FooterTextDarlehen");
            // The loan sub-view refreshes its list, and only then is the re-entry guard released.
            DarlehenViewModel.UpdateListe();
            RechnungLaeuft = false;
            sw.Stop();

        }
           
        /// <summary>
        /// A new chart model is built from ChartVerlauf on each get, with an X-axis font size of
        /// 11.
        /// </summary>
        public ColumnAreaChartModel ChartModel
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions()
                {
                    XAchseFontSize = 11.0
                };
                return Chart2GUIHelper.GetColumnAreaChartModel(this._rechner.Ergebnisse.ChartVerlauf, options);
            }
        }

        /// <summary>
        /// Same construction as ChartModel, but built from the remaining-debt series
        /// ChartRestschuld.
        /// </summary>
        public ColumnAreaChartModel ChartModelRS
        {
            get
            {
                Chart2GUIHelperOptions options = new Chart2GUIHelperOptions()
                {
                    XAchseFontSize = 11.0
                };
                return Chart2GUIHelper.GetColumnAreaChartModel(this._rechner.Ergebnisse.ChartRestschuld, options);
            }
        }

        #region SortierenDarlehenID
        /// <summary>
        /// Creates the seven loan-sort commands. The constructor calls this before the initial
        /// calculation.
        /// </summary>
        void InitSort()
        {
            this.SortIDCommand = new DelegateCommand(SortIDCommandAction);
            this.SortDatumCommand = new DelegateCommand(SortDatumCommandAction);
            this.SortDarlehenCommand = new DelegateCommand(SortDarlehenCommandAction);
            this.SortDarlehenBySollZins = new DelegateCommand(SortDarlehenBySollZinsAction);
            this.SortDarlehenByRate = new DelegateCommand(SortDarlehenByRateAction);
            this.SortDarlehenByAnnui = new DelegateCommand(SortDarlehenByAnnuiAction);
            this.SortDarlehenByEffektivzins = new DelegateCommand(SortDarlehenByEffektivzinsAction);
        }

        public ICommand SortIDCommand { get; set; }
        /// <summary>
        /// Each sort action expects a bool command parameter. Any other value, including null,
        /// makes the cast throw. The bool is passed unchanged to the comparer's constructor.
        /// </summary>
        public void SortIDCommandAction(object a)
        {
            bool b = (bool)a;
            if (b)
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByID(true));

            }
            else
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByID(false));
            }
        }

        public ICommand SortDatumCommand { get; set; }
        /// <summary>
        /// Same pattern, sorting the loans by date.
        /// </summary>
        public void SortDatumCommandAction(object a)
        {
            bool b = (bool)a;
            if (b)
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByDate(true));
            }
            else
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByDate(false));
            }
        }

        public ICommand SortDarlehenCommand { get; set; }
        /// <summary>
        /// Same pattern, using the SortDarlehenByDarlehen comparer.
        /// </summary>
        public void SortDarlehenCommandAction(object a)
        {
            bool b = (bool)a;
            if (b)
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByDarlehen(true));

            }
            else
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByDarlehen(false));
            }
        }

        public ICommand SortDarlehenBySollZins { get; set; }
        /// <summary>
        /// Same pattern, sorting the loans by nominal interest rate.
        /// </summary>
        public void SortDarlehenBySollZinsAction(object a)
        {
            bool b = (bool)a;
            if (b)
            {

                Eingaben.Darlehen.Sort(new SortDarlehenBySollZins(true));
            }
            else
            {
                Eingaben.Darlehen.Sort(new SortDarlehenBySollZins(false));
            }
        }
        public ICommand SortDarlehenByRate { get; set; }
        /// <summary>
        /// Same pattern, sorting the loans by rate.
        /// </summary>
        public void SortDarlehenByRateAction(object a)
        {
            bool b = (bool)a;
            if (b)
            {

                Eingaben.Darlehen.Sort(new SortDarlehenByRate(true));
            }
            else
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByRate(false));
            }
        }

        public ICommand SortDarlehenByAnnui { get; set; }
        /// <summary>
        /// Same pattern, using the SortDarlehenByAnnui comparer.
        /// </summary>
        public void SortDarlehenByAnnuiAction(object a)
        {
            bool b = (bool)a;
            if (b)
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByAnnui(true));
            }
            else
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByAnnui(false));
            }
        }

        public ICommand SortDarlehenByEffektivzins { get; set; }
        /// <summary>
        /// Same pattern, sorting the loans by effective interest rate.
        /// </summary>
        public void SortDarlehenByEffektivzinsAction(object a)
        {
            bool b = (bool)a;
            if (b)
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByEffektivzins(true));
            }
            else
            {
                Eingaben.Darlehen.Sort(new SortDarlehenByEffektivzins(false));
            }
            }
        #endregion
    }



}
