/*
 * Backs the salary calculator screen. It holds a full salary calculator and an employer calculator
 * for the open case. Once company mode is switched on, Fall, Person, Rechner, RechnerAG, Ergebnis
 * and Eingaben read from the selected employee of a GehaltsrechnerFirmenberechnung instead. Most
 * actions either open a child or sub window bound to this view model, or change inputs through a
 * Rechner method and then call Calculate, which recomputes both calculators and raises
 * notifications for the bound results and charts. Company mode fills its employee list from .fppx
 * files, which a BackgroundWorker reads and calculates.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.Rechner.Data.Daten;
using Finanzplaner.SharedEnums;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Forms = System.Windows.Forms;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Stellt das Datenmodel zur Annzeige der Gehaltsdetails zur Verfügung.
    /// </summary>
    internal sealed class GehaltsrechnerViewModel : ViewModelBaseGUIRechentool
    {
        #region Membervariablen

        /// <summary>
        /// Re-entrancy guard for Calculate. It stays set while a recalculation raises its
        /// notifications, so a nested Calculate started by a bound change returns right after
        /// base.Calculate instead of recomputing a second time.
        /// </summary>
        private bool calculationRunning = false;

        /// <summary>
        /// Backing field of IsFirmenberechnung. It is false while the constructor runs, so every
        /// "if (!IsFirmenberechnung)" branch there executes, and only the property setter ever
        /// turns it to true.
        /// </summary>
        private bool _IsFirmenberechnung = false;
        /// <summary>
        /// Company and employee list for company mode. InitFirmenberechnung creates it before the
        /// first Calculate, which calls UpdateSummen on it even outside company mode.
        /// </summary>
        private GehaltsrechnerFirmenberechnung _GehaltsrechnerFirmenberechnung;
        /// <summary>
        /// While false, Calculate stops after base.Calculate. Commands clear it while a Rechner
        /// method changes many inputs at once, so change handlers fired in between do no work, then
        /// set it again and call Calculate a single time.
        /// </summary>
        private bool _refreshAll = true;

        /// <summary>
        /// True while the background loader reads files; BeschriftungUeberTabelleFirmenberechnung
        /// then shows the progress text instead of the company's own caption.
        /// </summary>
        private bool _ladeDateien;
        /// <summary>
        /// Created anew for each folder load; its handlers capture the file array, the counters and
        /// the temporary employee list of that load.
        /// </summary>
        private BackgroundWorker _LadeDateienBW;
        /// <summary>
        /// Progress caption, rewritten on every ProgressChanged as "Lade Datei n von m"; the "..."
        /// start value shows only until the first report arrives.
        /// </summary>
        private string _BeschriftungUeberTabelleFirmenberechnen = "...";
        /// <summary>
        /// While the multi-edit window for wage optimisations is open, Person returns the Kunde of
        /// XmlDataWPF.Instance.Eingaben.Fall instead of the selected employee.
        /// </summary>
        private bool _IsFirmenberechnungMultiEdit = false;

        /// <summary>
        /// Case taken from the global input data in the constructor; the Fall property returns it
        /// whenever company mode is off.
        /// </summary>
        private Fall _fall;
        /// <summary>
        /// Employer-side calculator for single-case mode, created only while company mode is off;
        /// RechnerAG returns it in that mode.
        /// </summary>
        private GehaltsrechnerAG _RechnerAG;
        /// <summary>
        /// Full salary calculator for single-case mode; Rechner returns it unless company mode is
        /// on, when the selected employee's calculator is used.
        /// </summary>
        private GehaltsrechnerKomplett _rechnerX;

        #endregion

        #region Initialisierung

        /// <summary>
        /// Konstruktor.
        /// </summary>
        internal GehaltsrechnerViewModel()
        {
            // Must be assigned first: Fall, which most of the following lines use, returns this
            // field while company mode is off.
            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            HilfeTexte = new HilfeTexte();
            InitSidebarAndFaq();
            // Sidebar sections this calculator needs; Calculate later passes the case to
            // Sidebar.CheckFall.
            Sidebar.Stammdaten.Anzeigen = true;
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;
            // Has to run before the Calculate call below, which reaches
            // GehaltsrechnerFirmenberechnung.UpdateSummen.
            InitFirmenberechnung();
            Name = "Gehaltsrechner";
            ShowSOS = true;
            // The calculator is built on the same Fall object that this view model exposes.
            _rechnerX = new GehaltsrechnerKomplett(Fall);
            // Hochrechnung_eliQa is switched on only when the add-on string of the options
            // contains this fixed marker; otherwise the calculator keeps its default.
            if (XmlDataWPF.Instance.Einstellungen.Optionen.AddonsString.Contains("43eÖiQ#11tU"))
            {
                _rechnerX.Hochrechnung_eliQa = true;
            }
            var basisDaten = new BasisZins();

            if (!IsFirmenberechnung)
            {
                // In single-case mode the calculator is given the Gehaltsrechner inputs of the
                // global data.
                _rechnerX.Eingabe = XmlDataWPF.Instance.Eingaben.Gehaltsrechner;
            }

            ZeigeTM = Visibility.Collapsed;

            if (!IsFirmenberechnung)
            {
                // The calculator starts with the person selection stored in the case; the
                // Zuordnung setter keeps both in step afterwards.
                _rechnerX.Zuordnung = Fall.Zuordnungen.EinzelrechnerZuordnung;
            }

            if (!IsFirmenberechnung)
            {
                // bAV details of both adults are handed to the calculator, so a later switch of
                // Zuordnung finds both present.
                _rechnerX.CopybavAngaben(Fall.Kunde);
                _rechnerX.CopybavAngaben(Fall.Ehepartner);
            }

            if (!IsFirmenberechnung)
            {
                // The employer calculator works on the case's EingabenFirmenberechnung, the same
                // object the EingabenFirmenberechnung property returns.
                _RechnerAG = new GehaltsrechnerAG(Fall)
                {
                    Eingaben = Fall.EingabenFirmenberechnung
                };
            }
            AddDurchfuehrungsweg = new DelegateCommand(AddDurchfuehrungswegAction);
            // Keeps the filtered VorsorgenListe in step with the case's list; DoClose removes this
            // handler again.
            Fall.Vorsorgen.Liste.CollectionChanged += Liste_CollectionChanged;

            if (!IsFirmenberechnung)
            {
                // Registers the inputs, the case, the employer inputs and the salary collections
                // of both adults with the base class helpers; RechnerAG here is the _RechnerAG
                // created just above, so this order matters. Employees loaded in company mode are
                // registered the same way in the folder loader.
                AddEventHandler(Eingaben);
                AddEventHandler(Fall);
                AddEventHandler(RechnerAG.Eingaben);
                ObserveCollection(Fall.Kunde.Gehaltsangaben.Nettobezuege);
                ObserveCollection(Fall.Kunde.Gehaltsangaben.Bruttobezuege);
                ObserveCollection(Fall.Kunde.LohnOptimierungen.WeitereOptimierungen);
                ObserveCollection(Fall.Partner.Gehaltsangaben.Nettobezuege);
                ObserveCollection(Fall.Partner.Gehaltsangaben.Bruttobezuege);
                ObserveCollection(Fall.Partner.LohnOptimierungen.WeitereOptimierungen);
                ObserveCollection(Fall.Vorsorgen.Liste);
                ObserveCollection(Fall.Kinder.Liste);
            }
            // Opens the FAQ entry through FAQHelper using a fixed link key.
            FAQ = new DelegateCommand(_ => FAQHelper.OpenLink("fragen-zum-gehaltsrechner-bav"));
            // With the DruckEntgeltoptimierungMV registration, the work-clothing and
            // Sachzuwendungen37b rows of the result are hidden; otherwise they are shown. This is
            // set before the first calculation.
            if (Registrierung.DruckEntgeltoptimierungMV)
            {
                Ergebnis.ZeigeArbeitsbekleidung = eVisibility.Hidden;
                Ergebnis.ZeigeSachzuwendungen37b = eVisibility.Hidden;
            }
            else
            {
                Ergebnis.ZeigeArbeitsbekleidung = eVisibility.Visible;
                Ergebnis.ZeigeSachzuwendungen37b = eVisibility.Visible;
            }
            // First calculation, run before the commands below exist; Calculate uses none of them.
            // It does the full work unless setzeBeispielLaeuft or StopLocalCalculation stop it.
            Calculate();

            AddBrutto = new DelegateCommand(AddBruttoAction);
            AddNetto = new DelegateCommand(AddNettoAction);
            DeleteAllDurchfuehrungswege = new DelegateCommand(DeleteAllDurchfuehrungswegeAction);
            Excel = new DelegateCommand(ExcelAction);
            SetLohnSteuer = new DelegateCommand(SetLohnSteuerAction);
            NettoEinkommenserhoehung = new DelegateCommand(NettoEinkommenserhoehungAction);
            NettoVerzicht = new DelegateCommand(NettoVerzichtAction);
            NettoVerzichtA = new DelegateCommand(NettoVerzichtAAction);
            NettoVerzichtB = new DelegateCommand(NettoVerzichtBAction);
            NettoVerzichtC = new DelegateCommand(NettoVerzichtCAction);
            NettoVerzicht2 = new DelegateCommand(NettoVerzicht2Action);
            NettoVerzichtZWK = new DelegateCommand(NettoVerzichtZWKAction);
            NettoVerzichtReset = new DelegateCommand(NettoVerzichtResetAction);
            NettoVerzichtResetA = new DelegateCommand(NettoVerzichtResetAAction);
            NettoVerzichtResetB = new DelegateCommand(NettoVerzichtResetBAction);
            NettoVerzichtResetC = new DelegateCommand(NettoVerzichtResetCAction);
            OptimalerAGVerzicht = new DelegateCommand(OptimalerAGVerzichtAction);
            OptimalerAGVerzichtA = new DelegateCommand(OptimalerAGVerzichtAAction);
            OptimalerAGVerzichtB = new DelegateCommand(OptimalerAGVerzichtBAction);
            OptimalerAGVerzichtC = new DelegateCommand(OptimalerAGVerzichtCAction);
            OptimalerAGVerzicht2 = new DelegateCommand(OptimalerAGVerzicht2Action);
            Gesamtoptmierung = new DelegateCommand(GesamtoptmierungAction);
            GesamtoptmierungA = new DelegateCommand(GesamtoptmierungAAction);
            GesamtoptmierungB = new DelegateCommand(GesamtoptmierungBAction);
            GesamtoptmierungC = new DelegateCommand(GesamtoptmierungCAction);
            Gesamtoptmierung2 = new DelegateCommand(Gesamtoptmierung2Action);
            ShowOptimierungen = new DelegateCommand(ShowOptimierungenAction);
            Einkommensteuerrechner = new DelegateCommand(EinkommensteuerrechnerAction);
            Zusatzangaben = new DelegateCommand(ZusatzangabenAction);
            BavsDoppelClickCommand = new DelegateCommand(BavsDoppelClickCommandAction);
            InsoUmlage = new DelegateCommand(InsoUmlageAction);
            ShowGehaltsangabenKundeCommand = new DelegateCommand(ShowGehaltsangabenKundeCommandAction);
            ShowUInfo = new DelegateCommand(ShowUInfoAction);
            CopyRente1Command = new DelegateCommand(CopyRente1CommandAction);
            CopyRente2Command = new DelegateCommand(CopyRente2CommandAction);
            CopyGRente1Command = new DelegateCommand(CopyGRente1CommandAction);
            CopyGRente2Command = new DelegateCommand(CopyGRente2CommandAction);
            ShowZVKEingaben = new DelegateCommand(ShowZVKEingabenAction);
            PKVBeiträgeErmitteln = new DelegateCommand(PKVBeiträgeErmittelnAction);
            ExtraCommand = new DelegateCommand(ExtraCommandAction);
            ShowLohnoptimierungCommand = new DelegateCommand(ShowLohnoptimierungCommandAction);
            ShowLohnoptimierungFirmenberechnungCommand = new DelegateCommand(ShowLohnoptimierungFirmenberechnungCommandAction);
            DeleteAllLohnoptimierung = new DelegateCommand(DeleteAllLohnoptimierungAction);
            AddLohnoptimierung = new DelegateCommand(AddLohnoptimierungAction);
            AGLaden = new DelegateCommand(AGLadenAction);
            AGSpeichern = new DelegateCommand(AGSpeichernAction);
            // Opens the information on supplementary health contributions for the current Person,
            // with this view model as parent.
            ShowKVKunde = new DelegateCommand(_ =>
            {
                var viewModel = new KVZusatzbeitragViewModel(this, Person.Krankenversicherung) { ChildWindowViewModel = this };
                ChildWindowContent = new ChildWindow(new KVÜbersicht(), viewModel, this, null, "Informationen zu den Zusatzbeiträgen");
            });

            // ShowSteuern is set only for the Professional version; other versions keep the base
            // class value.
            if (Registrierung.FPVersionStatic == eFPVersion.Professional)
            {
                ShowSteuern = true;
            }
            Drucker = new DelegateCommand(DruckerAction);
            NettoVorgeben = new DelegateCommand(NettoVorgebenAction);
            ShowKVCommand = new DelegateCommand(_ =>
            {
                // The person is resolved from the case's EinzelrechnerZuordnung; the two health
                // insurance commands differ only in the fourth boolean argument.
                var viewModel = new KrankenversicherungDialogModel(Fall.GetPersonFromZuordnung(Fall.Zuordnungen.EinzelrechnerZuordnung), this, false, false, true, false, false);
                ChildWindowContent = new ChildWindow(eRechner.Gehaltsrechner_Krankenversicherung, viewModel, this, null);
            });
            ShowKVNeuCommand = new DelegateCommand(_ =>
            {
                var viewModel = new KrankenversicherungDialogModel(Fall.GetPersonFromZuordnung(Fall.Zuordnungen.EinzelrechnerZuordnung), this, false, true, true, false, false);
                ChildWindowContent = new ChildWindow(eRechner.Gehaltsrechner_Krankenversicherung, viewModel, this, null);
            });
            ShowKinderCommand = new DelegateCommand(_ =>
            {
                ChildWindowContent = new ChildWindow(eRechner.Gehaltsrechner_Kinder, this, this, null);
            });
            // The three copy commands form a chain: each calls Copy on the next bAV variant (1A,
            // 1B, 1C) with the previous one (1, 1A, 1B) as argument, after the user confirms.
            CopyCalculation = new DelegateCommand(_ =>
            {
                if (MessageBoxHelper.Question("Möchten Sie die Daten jetzt übernehmen?"))
                {
                    Person.bAVAngaben.neuebAV1A.Copy(Person.bAVAngaben.neuebAV1);
                    // An empty property name tells WPF that every property may have changed, since
                    // the copy alters many bound values at once.
                    OnPropertyChanged("");
                    Calculate();
                }
            });
            CopyCalculationA = new DelegateCommand(_ =>
            {
                if (MessageBoxHelper.Question("Möchten Sie die Daten jetzt übernehmen?"))
                {
                    Person.bAVAngaben.neuebAV1B.Copy(Person.bAVAngaben.neuebAV1A);
                    OnPropertyChanged("");
                    Calculate();
                }
            });
            CopyCalculationB = new DelegateCommand(_ =>
            {
                if (MessageBoxHelper.Question("Möchten Sie die Daten jetzt übernehmen?"))
                {
                    Person.bAVAngaben.neuebAV1C.Copy(Person.bAVAngaben.neuebAV1B);
                    OnPropertyChanged("");
                    Calculate();
                }
            });
            // This employer view always takes the levy-rate data from the Person's current health
            // insurance. Its right caption names the comparison year set in the Gehaltsrechner
            // inputs.
            AG_Einkommen_Command = new DelegateCommand(_ =>
            {
                UmlageSatzEingaben = Person.Krankenversicherung;
                var view = new ArbeitgebersichtView("Ergebnis.aktuelle_Abrechnung",
                    $"Ergebnis.Abrechnung_Vorjahr",
                    "Ergebnis.ArbeitgeberRow1",
                    "HIER BINDING FAZIT",
                    "aktuelle\r\nAbrechnung",
                    $"Abrechnung\r\naus {JahrConverter.Convert(XmlDataWPF.Instance.Eingaben.Gehaltsrechner.JahrVergleichsBerechnung)}");
                ChildWindowContent = new ChildWindow(view, this, this, ChildWindowOptions.DefaultOptions, "Arbeitgeberansicht");
            });
            AG_Optimierung_Command = new DelegateCommand(_ =>
            {
                // After a change of health insurer within the bAV, the employer view takes the
                // insurance stored in bAVAngaben; otherwise it takes the Person's current one. The
                // same choice repeats in the next three commands.
                if (Person.bAVAngaben.Krankenkassenwechsel)
                    UmlageSatzEingaben = Person.bAVAngaben.Krankenversicherung;
                else
                    UmlageSatzEingaben = Person.Krankenversicherung;

                // The first four strings name Ergebnis members of this view model, and the last
                // two are column captions; "\r\n" splits a caption over two lines.
                var view = new ArbeitgebersichtView("Ergebnis.aktuelle_Abrechnung",
                     "Ergebnis.nach_Aenderung",
                     "Ergebnis.ArbeitgeberRow2",
                     "Ergebnis.Fazit_AG_Optimierung",
                     "aktuelle\r\nAbrechnung",
                     Ergebnis.BeschriftungAbrechnungVergleichbAV);

                ChildWindowContent = new ChildWindow(view, this, this, ChildWindowOptions.DefaultOptions, "Arbeitgeberansicht");
            });
            AG_Optimierung4_Command = new DelegateCommand(_ =>
            {
                var view = new Arbeitgebersicht4View();
                ChildWindowContent = new ChildWindow(view, this, this, ChildWindowOptions.DefaultOptions, "Variantenberechnung Details");
            });
            AG_nach_bav_Command = new DelegateCommand(_ =>
            {
                if (Person.bAVAngaben.Krankenkassenwechsel)
                    UmlageSatzEingaben = Person.bAVAngaben.Krankenversicherung;
                else
                    UmlageSatzEingaben = Person.Krankenversicherung;

                // The left caption follows whichever statement the new bAV is compared with, as
                // chosen in VergleichVorNeuerBav.
                var view = new ArbeitgebersichtView("Ergebnis.vor_neuer_bAV",
                    "Ergebnis.nach_neuer_bAV",
                    "Ergebnis.ArbeitgeberRow3",
                    "Ergebnis.FazitArbeitgeber",
                    GehaltsansichtConverter.Convert(Person.bAVAngaben.VergleichVorNeuerBav),
                    Ergebnis.BeschriftungAbrechnung_NachNeuerbAV);

                ChildWindowContent = new ChildWindow(view, this, this, ChildWindowOptions.DefaultOptions, "Arbeitgeberansicht");
            });
            AG_nach_bav2_Command = new DelegateCommand(_ =>
            {
                if (Person.bAVAngaben.Krankenkassenwechsel)
                    UmlageSatzEingaben = Person.bAVAngaben.Krankenversicherung;
                else
                    UmlageSatzEingaben = Person.Krankenversicherung;

                var view = new ArbeitgebersichtView("Ergebnis.nach_neuer_bAV",
                    "Ergebnis.nach_neuer_bAV_2",
                    "Ergebnis.ArbeitgeberRow4",
                    "Ergebnis.FazitArbeitgeber2",
                    Ergebnis.BeschriftungAbrechnung_NachNeuerbAV,
                    Ergebnis.BeschriftungAbrechnung_NachNeuerbAV2);
                ChildWindowContent = new ChildWindow(view, this, this, ChildWindowOptions.DefaultOptions, "Arbeitgeberansicht");
            });
            AG_nach_AZ_Command = new DelegateCommand(_ =>
            {
                if (Person.bAVAngaben.Krankenkassenwechsel)
                    UmlageSatzEingaben = Person.bAVAngaben.Krankenversicherung;
                else
                    UmlageSatzEingaben = Person.Krankenversicherung;

                // Compares the state after the second bAV with the state after the working-time
                // account, using fixed captions.
                var view = new ArbeitgebersichtView("Ergebnis.nach_neuer_bAV_2",
                    "Ergebnis.nach_Zeitwertkonto",
                    "Ergebnis.ArbeitgeberRow5",
                    "Ergebnis.FazitArbeitgeberZeitwertkonto",
                    "vor Abschluss",
                    "nach Abschluss");
                ChildWindowContent = new ChildWindow(view, this, this, ChildWindowOptions.DefaultOptions, "Arbeitgeberansicht");
            });
            // The church tax dialog opens only in the Professional version; any other version gets
            // the upgrade warning.
            ShowKircheCommand = new DelegateCommand((x) =>
            {
                if (Registrierung.FPVersionStatic == eFPVersion.Professional)
                {
                    ChildWindowContent = new ChildWindow(eRechner.Gehaltsrechner_KirchensteuerDialog, new Finanzplaner.WPF.Controls.KirchensteuerDialogModel(this.Person), this, null);
                }
                else
                    MessageBoxHelper.FPProWarning();
            });
            TarifSpeichern = new DelegateCommand(TarifSpeichernAction);
            TarifLaden = new DelegateCommand(TarifLadenAction);
            WechselPZDV = new DelegateCommand(WechselPZDVAction);
            // Toolbar features shown for this calculator; the notification for Interop follows so
            // its binding reads the current value.
            ShowZuordnung = true;
            ShowMultitool = true;
            ShowPrognosedatum = true;
            OnPropertyChanged("Interop");


            AN_Ansicht_3_Command = new DelegateCommand(AN_Ansicht_3_CommandAction);
            AN_Ansicht_3bAV_Command = new DelegateCommand(AN_Ansicht_3bAV_CommandAction);
        }


        /// <summary>
        /// Health insurance data chosen by the most recent employer-view command; it is assigned
        /// only in those commands, right before their window opens.
        /// </summary>
        public Finanzplaner.Kundenverwaltung.KV UmlageSatzEingaben { get; set; }

        #endregion

        /// <summary>
        /// One-way switch into company mode. Assigning false does nothing. Assigning true turns the
        /// current global case into the first employee and selects it, after which the routing
        /// properties read from that employee.
        /// </summary>
        internal bool IsFirmenberechnung
        {
            get { return _IsFirmenberechnung; }
            set
            {
                if (value)
                {
                    BrowseFolderFirmenberechnungCommand = new DelegateCommand(BrowseFolderFirmenberechnungAction);
                    // The case that is open globally becomes an employee as Kunde, so company mode
                    // starts with it in the list.
                    _GehaltsrechnerFirmenberechnung.AddAngestellten(XmlDataWPF.Instance.XmlData, eZuordnung.Kunde);
                    XmlDataWPF.Instance.IsFirmenberechnung = true;
                    // The field is set before selecting, because from here on Fall, Person,
                    // Rechner and RechnerAG read from the selected employee.
                    _IsFirmenberechnung = true;
                    // Index 0 is the employee added just above.
                    _GehaltsrechnerFirmenberechnung.SelectAngestellten(_GehaltsrechnerFirmenberechnung.Angestellte[0]);
                    // Points the global company data at the selected employee, in the same way the
                    // SelectedAngestellter setter does.
                    XmlDataWPF.Instance.FirmenberechnungXmlData = _GehaltsrechnerFirmenberechnung.SelectedAngestellter.Data;

                    ObserveCollection(GehaltsrechnerFirmenberechnungListe);

                    // Nearly every routed getter now returns a different object, so all bindings
                    // are refreshed at once.
                    OnPropertyChanged("");
                }
            }
        }
        /// <summary>
        /// Selecting an employee swaps the global company data to that employee, notifies
        /// SelectedAngestellter and Person, and recalculates; in company mode that also refreshes
        /// the employee's results and the company totals.
        /// </summary>
        public GehaltsrechnerFirmenberechnungAngestellter SelectedAngestellter
        {
            get { return GehaltsrechnerFirmenberechnung.SelectedAngestellter; }
            set
            {
                _GehaltsrechnerFirmenberechnung.SelectAngestellten(value);
                XmlDataWPF.Instance.FirmenberechnungXmlData = _GehaltsrechnerFirmenberechnung.SelectedAngestellter.Data;
                OnPropertyChanged("SelectedAngestellter");
                OnPropertyChanged("Person");
                Calculate();
            }
        }
        /// <summary>
        /// Builds the employer with a fixed sample name and address; only the new
        /// GehaltsrechnerFirmenberechnung keeps a reference to it.
        /// </summary>
        private void InitFirmenberechnung()
        {
            // Für Arbeitgeber
            var firma = new Finanzplaner.Kundenverwaltung.Firma();
            firma.Anschrift.Strasse = "Testweg 1";
            firma.Anschrift.PLZ = "12345";
            firma.Anschrift.Ort = "Musterhausen";
            firma.Firmenname = "Musterfirma GmbH";
            _GehaltsrechnerFirmenberechnung = new GehaltsrechnerFirmenberechnung(firma);
        }
        /// <summary>
        /// In the designer this always returns Visible; at run time it is Hidden until company mode
        /// is on.
        /// </summary>
        public eVisibility IsFirmenberechnungVisibility
        {
            get
            {
                if (App.InDesignMode)
                    return eVisibility.Visible;
                if (!IsFirmenberechnung)
                    return eVisibility.Hidden;
                return eVisibility.Visible;
            }
        }
        public GehaltsrechnerFirmenberechnung GehaltsrechnerFirmenberechnung
        {
            get { return _GehaltsrechnerFirmenberechnung; }
        }
        /// <summary>
        /// Returns the company's own employee list object, so employees the loader adds appear in
        /// it once change notifications are raised.
        /// </summary>
        public FpList<GehaltsrechnerFirmenberechnungAngestellter> GehaltsrechnerFirmenberechnungListe
        {
            get
            {
                return _GehaltsrechnerFirmenberechnung.Angestellte;
            }
        }


        /// <summary>
        /// Set to Collapsed in the constructor; nothing else in this class assigns it.
        /// </summary>
        public Visibility ZeigeTM { get; set; }
        /// <summary>
        /// Footer for a five-column table: Σ in the first cell, three blanks, and the sum of
        /// further wage optimisations right-aligned in the fifth. A new list is built on every
        /// read, and Calculate raises a notification for this name.
        /// </summary>
        public List<fpFooterCell> FooterTextOptimierungen
        {
            get
            {
                string f = FormatHelper.GetFormat(eStringFormat.Full_Euro);
                List<fpFooterCell> sumcells = new List<fpFooterCell>();
                sumcells.Add(new fpFooterCell("Σ"));
                sumcells.Add(new fpFooterCell(string.Empty));
                sumcells.Add(new fpFooterCell(string.Empty));
                sumcells.Add(new fpFooterCell(string.Empty));
                sumcells.Add(new fpFooterCell(Rechner.Ergebnisse.SummeWeitereGehaltsoptimierungen, eStringFormat.Full_Euro, TextAlignment.Right));
                return sumcells;
            }
        }
        /// <summary>
        /// Same footer for a four-column table: the sum moves into the fourth cell.
        /// </summary>
        public List<fpFooterCell> FooterTextOptimierungenC
        {
            get
            {
                string f = FormatHelper.GetFormat(eStringFormat.Full_Euro);

                List<fpFooterCell> sumcells = new List<fpFooterCell>();

                sumcells.Add(new fpFooterCell("Σ"));
                sumcells.Add(new fpFooterCell(string.Empty));
                sumcells.Add(new fpFooterCell(string.Empty));
                sumcells.Add(new fpFooterCell(Rechner.Ergebnisse.SummeWeitereGehaltsoptimierungen, eStringFormat.Full_Euro, TextAlignment.Right));
                return sumcells;
            }
        }
        /// <summary>
        /// True only for the Standard version.
        /// </summary>
        public bool IsStdLocked
        {
            get
            {
                if (Registrierung.FPVersionStatic == eFPVersion.Standard)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// bAV contracts of the person currently selected: the case's list is filtered to nine
        /// contract types, then to the EinzelrechnerZuordnung. Each read builds a new list, so
        /// adding to it leaves the case untouched; new entries have to go into
        /// Fall.Vorsorgen.Liste, as AddDurchfuehrungswegAction does.
        /// </summary>
        public FpList<Vorsorge> VorsorgenListe
        {
            get
            {
                var temp = Fall.Vorsorgen.Liste;
                return new FpList<Vorsorge>((from m in
                                                 new FpList<Vorsorge>((from m in temp
                                                                       where m.Vorsorgeart == eVorsorgeart.DirektversicherungNach363 || m.Vorsorgeart == eVorsorgeart.bAVeSA || m.Vorsorgeart == eVorsorgeart.BasisRente || m.Vorsorgeart == eVorsorgeart.BasisBasis
                                                                             || m.Vorsorgeart == eVorsorgeart.Direktzusage || m.Vorsorgeart == eVorsorgeart.UKasse
                                                                             || m.Vorsorgeart == eVorsorgeart.Pensionskasse || m.Vorsorgeart == eVorsorgeart.Pensionsfonds
                                                                             || m.Vorsorgeart == eVorsorgeart.ZusatzversorgungOeffentlicherDienst
                                                                       select m).ToList())
                                             where m.Zuordnung == Fall.Zuordnungen.EinzelrechnerZuordnung
                                             select m).ToList());
            }
        }
        public System.Windows.Input.ICommand AddDurchfuehrungsweg { get; private set; }
        /// <summary>
        /// Outside Professional, at most two contracts may be listed. With two already present, the
        /// message is shown and nothing is added. The new contract gets the current Zuordnung so
        /// that the filter in VorsorgenListe keeps it.
        /// </summary>
        private void AddDurchfuehrungswegAction(object parameter)
        {
            if (VorsorgenListe.Count >= 2 && Registrierung.FPVersionStatic != eFPVersion.Professional)
            {
                MessageBoxHelper.Exclamation("Es können in dieser Version maximal 2 bestehende Durchführungswege berücksichtigt werden!");
                return;
            }
            var Vorsorge = new Vorsorge(Fall, true) { Zuordnung = this.Fall.Zuordnungen.EinzelrechnerZuordnung };
            Fall.Vorsorgen.Liste.Add(Vorsorge);
        }
        /// <summary>
        /// Any change to the case's contract list makes the bound VorsorgenListe be read, and
        /// filtered, again.
        /// </summary>
        private void Liste_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged("VorsorgenListe");
        }
        /// <summary>
        /// Tooltip text for the total conversion input.
        /// </summary>
        public string TTTGesamtumwandlung
        {
            get
            {
                return "Tragen Sie hier den gewünschten Gesamtbeitrag zur bAV ein. Der Beitrag des Arbeitnehmers\r\nwird so ermittelt, dass unter der Berücksichtigung aller Arbeitgeberzuschüsse der gewünschte\r\nGesamtbeitrag erreicht wird.";
            }
        }
        public ICommand ShowKVKunde { get; set; }
        public ICommand AGLaden { get; set; }
        /// <summary>
        /// Recalculates only when the helper reports that employer details were loaded.
        /// </summary>
        public void AGLadenAction(object parameter)
        {
            if (AGHelper.AGLaden(Person.Zusatzangaben.Arbeitgeberangaben))
            {
                Calculate();
            }
        }
        public ICommand AGSpeichern { get; set; }
        /// <summary>
        /// Writes the Person's employer details through AGHelper; no recalculation is needed
        /// because no input changes.
        /// </summary>
        public void AGSpeichernAction(object parameter)
        {
            AGHelper.AGSpeichern(Person.Zusatzangaben.Arbeitgeberangaben);
        }
        /// <summary>
        /// The parameter is cast to string, so a command parameter of any other type throws; null
        /// and unknown strings leave ExtraPageContainer unchanged.
        /// </summary>
        internal void ExtraCommandAction(object parameter)
        {
            if ((string)parameter == "Stammdaten")
            {
                var view = new rStammdatenView() { DataContext = this };
                ExtraPageContainer = view;
            }
            else if ((string)parameter == "Einkommen")
            {
                var view = new rEinkommenView() { DataContext = this };
                ExtraPageContainer = view;
            }
        }
        /// <summary>
        /// Removes the handler added in the constructor so the case's list holds no reference back
        /// to this view model.
        /// </summary>
        public override void DoClose()
        {
            base.DoClose();
            Fall.Vorsorgen.Liste.CollectionChanged -= Liste_CollectionChanged;
        }

        public ICommand AN_Ansicht_3bAV_Command { get; set; }
        /// <summary>
        /// Both comparison views open as child windows bound to this view model, with fixed window
        /// titles.
        /// </summary>
        private void AN_Ansicht_3bAV_CommandAction(object parameter)
        {
            var view = new Gehaltsansicht3bAV();
            ChildWindowContent = new ChildWindow(view, this, this, ChildWindowOptions.DefaultOptions, "Vergleich optimierte Abrechnung, Abrechnung nach neuer bAV");
        }
        public ICommand AN_Ansicht_3_Command { get; set; }
        private void AN_Ansicht_3_CommandAction(object parameter)
        {
            var view = new Gehaltsansicht3();
            ChildWindowContent = new ChildWindow(view, this, this, ChildWindowOptions.DefaultOptions, "Vergleich optimierte Abrechnung mit alternativer Bruttolohnerhöhung");
        }
        public ICommand WechselPZDV { get; set; }
        /// <summary>
        /// Flag cleared around the switch so the many input changes do not each trigger a
        /// recalculation; one Calculate follows.
        /// </summary>
        private void WechselPZDVAction(object parameter)
        {
            _refreshAll = false;
            Rechner.WechselPZDV();
            _refreshAll = true;
            Calculate();
        }

        public ICommand PKVBeiträgeErmitteln { get; set; }
        public double LohnSteuerVorgabe { get; set; }
        /// <summary>
        /// The input box starts with the currently calculated wage tax. On save, the calculator
        /// works out the private health insurance contribution from the entered amount, passing 0
        /// as second argument, and one recalculation follows.
        /// </summary>
        public void PKVBeiträgeErmittelnAction(object parameter)
        {
            LohnSteuerVorgabe = Rechner.Ergebnisse.aktuelle_Abrechnung.Lohnsteuer;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Tragen Sie hier die Lohnsteuer laut Gehaltszettel ein! Das Programm wird versuchen den Beitrag der Basisabsicherungen zur PKV zu ermitteln.", "LohnSteuerVorgabe"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.ErmittlePKVBeitrag(LohnSteuerVorgabe, 0);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand CopyCalculation { get; set; }
        public ICommand CopyCalculationA { get; set; }
        public ICommand CopyCalculationB { get; set; }
        public ICommand AG_Optimierung4_Command { get; set; }
        public ICommand ShowKircheCommand { get; set; }
        public ICommand AG_Einkommen_Command { get; set; }
        public ICommand AG_Optimierung_Command { get; set; }
        public ICommand AG_nach_bav_Command { get; set; }
        public ICommand AG_nach_bav2_Command { get; set; }
        public ICommand AG_nach_AZ_Command { get; set; }
        public ICommand ShowZVKEingaben { get; set; }
        public ICommand TarifSpeichern { get; set; }
        /// <summary>
        /// The starting folder is the template directory from the options when it is set and
        /// exists, otherwise the "bAV-Vorgaben" folder under the user files. An empty result from
        /// the dialog counts as cancelled and nothing is written.
        /// </summary>
        public void TarifSpeichernAction(object parameter)
        {
            string path = "";
            var standardPath = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            if ((!string.IsNullOrEmpty(standardPath)) && (Directory.Exists(standardPath)))
            {
                path = standardPath;
            }
            else
            {
                Finanzplaner.Data.XmlFiles xf = new Finanzplaner.Data.XmlFiles(false);
                path = xf.UserFiles + @"\bAV-Vorgaben";
            }
            string datei = CSVExport.SaveFileDialog("Tarif.fput", "FinanzPlaner bAV-Vorgaben", "FinanzPlaner bAV-Vorgaben (*.fpbAV)|*.fpbAV", path);
            if (datei != "")
            {
                Rechner.Save(datei);
            }
        }
        public ICommand TarifLaden { get; set; }
        /// <summary>
        /// Uses the same starting folder rule as saving. The file is loaded only after OK and only
        /// if it still exists, and then the calculation is redone.
        /// </summary>
        public void TarifLadenAction(object parameter)
        {
            Forms.OpenFileDialog dialog = new Forms.OpenFileDialog();
            var standardPath = XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnisVorlagen;
            if ((!string.IsNullOrEmpty(standardPath)) && (Directory.Exists(standardPath)))
            {
                dialog.InitialDirectory = standardPath;
            }
            else
            {
                Finanzplaner.Data.XmlFiles xf = new Finanzplaner.Data.XmlFiles(false);
                dialog.InitialDirectory = xf.UserFiles + @"\bAV-Vorgaben";
            }
            dialog.Filter = "FinanzPlaner bAV-Vorgaben (*.fpbAV)|*.fpbAV";
            Forms.DialogResult result = dialog.ShowDialog();
            string datei = string.Empty;
            if (result == Forms.DialogResult.OK)
            {
                datei = dialog.FileName;
            }
            if ((datei != "") && (File.Exists(datei)))
            {
                Rechner.Load(datei);
                Calculate();
            }
        }
        public ICommand AddLohnoptimierung { get; set; }
        /// <summary>
        /// Adds to the current Person's list, which the constructor observes in single-case mode.
        /// </summary>
        private void AddLohnoptimierungAction(object parameter)
        {
            Person.LohnOptimierungen.WeitereOptimierungen.Add(new LohnOptimierung());
        }
        public ICommand DeleteAllLohnoptimierung { get; set; }
        /// <summary>
        /// Clears all further wage optimisations of the current Person after confirmation.
        /// </summary>
        private void DeleteAllLohnoptimierungAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Einträge löschen"))
            {
                Person.LohnOptimierungen.WeitereOptimierungen.Clear();
            }
        }
        public ICommand ShowLohnoptimierungCommand { get; set; }
        /// <summary>
        /// Opens the wage optimisation sub window bound to this view model, using the shared window
        /// state.
        /// </summary>
        private void ShowLohnoptimierungCommandAction(object parameter)
        {
            new SubWindow(eRechner.Gehaltsrechner_Lohnoptimierung, this, "Lohn-Optimierungen", UIHelper.SubWinState, false);
        }
        /// <summary>
        /// While files load, shows the loader's progress text; otherwise the company's own caption.
        /// </summary>
        public string BeschriftungUeberTabelleFirmenberechnung
        {
            get
            {
                if (!_ladeDateien)
                    return _GehaltsrechnerFirmenberechnung.BeschriftungUeberTabelle;
                else
                    return _BeschriftungUeberTabelleFirmenberechnen;
            }
        }
        public ICommand BrowseFolderFirmenberechnungCommand { get; set; }
        /// <summary>
        /// Replaces the employee list with the people found in the .fppx files of a chosen folder.
        /// The folder dialog starts in the standard directory when it exists, otherwise in the
        /// user's documents folder.
        /// </summary>
        private void BrowseFolderFirmenberechnungAction(object o)
        {
            Forms.FolderBrowserDialog objDialog = new Forms.FolderBrowserDialog
            {
                Description = "Neuer Suchort",
                SelectedPath = System.IO.Directory.Exists(XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis) ? XmlDataWPF.Instance.Einstellungen.Optionen.StandardVerzeichnis : Environment.GetFolderPath(Environment.SpecialFolder.Personal),
            };
            if (objDialog.ShowDialog() == Forms.DialogResult.OK)
            {
                var di = new System.IO.DirectoryInfo(objDialog.SelectedPath);
                FileInfo[] files = di.GetFiles();
                int anzahlDateienGeladen = 0;
                int anzahlDateien = 0;
                // File names are lower-cased first, so ".FPPX" counts too. The count gives the
                // total shown in the progress text.
                foreach (var file in files)
                {
                    if (file.Name.ToLower().EndsWith(".fppx"))
                    {
                        anzahlDateien++;
                    }
                }
                // A folder without matching files returns here, before the current employees are
                // touched.
                if (anzahlDateien == 0)
                    return;
                // The worker collects employees in this private list instead of the bound one;
                // they join the company list only on completion.
                var temp_list_angestellt = new List<GehaltsrechnerFirmenberechnungAngestellter>();
                _LadeDateienBW = new BackgroundWorker();
                _LadeDateienBW.DoWork += delegate (object s, DoWorkEventArgs e)
                {
                    // Each matching file is read into new XmlData and calculated as the Kunde. If
                    // its case has more than one person, the same data yields a second employee as
                    // Partner. Example: three files, two of them couples, give five employees.
                    _ladeDateien = true;
                    foreach (var file in files)
                    {
                        if (file.Name.ToLower().EndsWith(".fppx"))
                        {
                            anzahlDateienGeladen++;
                            // The percentage is ignored; the progress handler builds its text from
                            // the captured counters.
                            _LadeDateienBW.ReportProgress(0);
                            string filename = System.IO.Path.Combine(objDialog.SelectedPath, file.Name);
                            var data = new XmlData();
                            data.ReadFppxFileFromFile(null, null, filename, false);
                            var angestellter = new GehaltsrechnerFirmenberechnungAngestellter(data, eZuordnung.Kunde);
                            angestellter.Rechner.Berechnen(false);
                            temp_list_angestellt.Add(angestellter);
                            if (data.Eingaben.Fall.AnzahlPersonen > 1)
                            {
                                angestellter = new GehaltsrechnerFirmenberechnungAngestellter(data, eZuordnung.Partner);
                                angestellter.Rechner.Berechnen(false);
                                angestellter.UpdateErgebnisse();
                                temp_list_angestellt.Add(angestellter);
                            }
                        }
                    }
                    _ladeDateien = false;
                    OnPropertyChanged("");
                };
                _LadeDateienBW.ProgressChanged += delegate (object s, ProgressChangedEventArgs e)
                {
                    _BeschriftungUeberTabelleFirmenberechnen = $"Lade Datei {anzahlDateienGeladen} von {anzahlDateien}";
                    OnPropertyChanged("BeschriftungUeberTabelleFirmenberechnung");
                    OnPropertyChanged("GehaltsrechnerFirmenberechnungListe");
                };
                // If the worker threw, the error text is shown, but the employees read before the
                // failure are still added below.
                _LadeDateienBW.RunWorkerCompleted += delegate (object s, RunWorkerCompletedEventArgs e)
                {
                    _ladeDateien = false;
                    if (e.Error != null)
                    {
                        MessageBoxHelper.Error(e.Error.Message);
                    }
                    // Registers each loaded employee's inputs, case and collections in the same
                    // way the constructor does for the single case.
                    Action<GehaltsrechnerFirmenberechnungAngestellter> observe = (a) =>
                    {
                        AddEventHandler(a.Rechner.Eingabe);
                        AddEventHandler(a.Data.Eingaben.Fall);
                        AddEventHandler(a.RechnerAG.Eingaben);
                        ObserveCollection(a.Data.Eingaben.Fall.Kunde.Gehaltsangaben.Nettobezuege);
                        ObserveCollection(a.Data.Eingaben.Fall.Kunde.Gehaltsangaben.Bruttobezuege);
                        ObserveCollection(a.Data.Eingaben.Fall.Kunde.LohnOptimierungen.WeitereOptimierungen);
                        ObserveCollection(a.Data.Eingaben.Fall.Ehepartner.Gehaltsangaben.Nettobezuege);
                        ObserveCollection(a.Data.Eingaben.Fall.Ehepartner.Gehaltsangaben.Bruttobezuege);
                        ObserveCollection(a.Data.Eingaben.Fall.Ehepartner.LohnOptimierungen.WeitereOptimierungen);
                        ObserveCollection(a.Data.Eingaben.Fall.Vorsorgen.Liste);
                        ObserveCollection(a.Data.Eingaben.Fall.Kinder.Liste);
                    };
                    foreach (var angestellter in temp_list_angestellt)
                    {
                        _GehaltsrechnerFirmenberechnung.Angestellte.Add(angestellter);
                        observe(angestellter);
                    }
                    // Selecting the first employee here also swaps the global data and
                    // recalculates. The list can be empty when loading failed before any file
                    // was read completely.
                    if (_GehaltsrechnerFirmenberechnung.Angestellte.Count > 0)
                        this.SelectedAngestellter = _GehaltsrechnerFirmenberechnung.Angestellte[0];
                    // Refreshes the company totals for the new list, then every binding.
                    _GehaltsrechnerFirmenberechnung.UpdateSummen();
                    OnPropertyChanged("");
                };
                // Progress reporting must be enabled before RunWorkerAsync, or ReportProgress
                // throws.
                _LadeDateienBW.WorkerReportsProgress = true;
                _LadeDateienBW.WorkerSupportsCancellation = true;
                // The old employees' handlers are removed before the list is cleared, so the
                // removed employees no longer raise changes into this view model.
                foreach (var angestellter in _GehaltsrechnerFirmenberechnung.Angestellte)
                {
                    angestellter.RemoveEventHandlers();
                }
                _GehaltsrechnerFirmenberechnung.Angestellte.Clear();
                _LadeDateienBW.RunWorkerAsync();
            }
        }
        /// <summary>
        /// The fourteen standard wage optimisations of an adult in a fixed order. Multi-edit pairs
        /// two such lists by index, so both sides must be built here.
        /// </summary>
        private static List<LohnOptimierung> GetLohnoptimierungenListe(Erwachsener p)
        {
            var l = p.LohnOptimierungen;
            return new List<LohnOptimierung>() { l.WarenUndBezingutschein, l.Arbeitskleidung,
                l.Essensgutscheine, l.Internetpauschale, l.GaragenGeld, l.Handykostenzuschuss, l.Fehlgeldentschaedigungen,
                l.Werkzeuggeld, l.VerpflegungsmehraufwandSteuerfrei, l.VerpflegungsmehraufwandPauschalSteuer, l.Sachzuwendung37b,
                l.Erholungsbeihilfe, l.Kinderbetreuungszuschuss , l.Fahrtkostenzuschuss
            };
        }
        public ICommand ShowLohnoptimierungFirmenberechnungCommand { get; set; }
        /// <summary>
        /// Lets one set of wage optimisations be applied to every active employee. A blank XmlData
        /// is installed as company data, and Person is routed through the global input data while
        /// the sub window is open.
        /// </summary>
        private void ShowLohnoptimierungFirmenberechnungCommandAction(object parameter)
        {
            _IsFirmenberechnungMultiEdit = true;
            Data.XmlData old = XmlDataWPF.Instance.XmlData;
            Data.XmlData temp = new Data.XmlData();
            XmlDataWPF.Instance.FirmenberechnungXmlData = temp;
            var sw = new SubWindow(eRechner.Gehaltsrechner_Lohnoptimierung, this, "Lohn-Optimierungen Multiedit", UIHelper.SubWinState, false);
            sw.Closing += delegate (object s, CancelEventArgs e)
            {
                // Person selbst anpassen
                var selected = GetLohnoptimierungenListe(temp.Eingaben.Fall.Kunde);

                // Runs whenever the window closes. Inactive employees are skipped. For active
                // ones, ten fields of each of the fourteen entries are overwritten by the entry at
                // the same index from the template's Kunde.
                foreach (var item in this._GehaltsrechnerFirmenberechnung.Angestellte)
                {
                    if (item.Aktiv)
                    {
                        var angestellter = GetLohnoptimierungenListe(item.Person);
                        for (int i = 0; i < angestellter.Count; i++)
                        {
                            var a = angestellter[i];
                            var b = selected[i];
                            a.Aktiv = b.Aktiv;
                            a.AusBrutto = b.AusBrutto;
                            a.Betrag = b.Betrag;
                            a.Entfernung = b.Entfernung;
                            a.Geldkarte = b.Geldkarte;
                            a.Kosten = b.Kosten;
                            a.Menge = b.Menge;
                            a.Monat = b.Monat;
                            a.Sachbezug = b.Sachbezug;
                            a.Steuervorschrift = b.Steuervorschrift;
                        }
                    }
                }
                // Sets the company data back to the XmlData read before the window opened, and
                // clears the multi-edit flag so Person follows the selected employee again.
                XmlDataWPF.Instance.FirmenberechnungXmlData = old;
                _IsFirmenberechnungMultiEdit = false;
            };
        }
        /// <summary>
        /// Opens the inputs for the supplementary public-service pension fund as a child window.
        /// </summary>
        public void ShowZVKEingabenAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Gehaltsrechner_ZVKEingaben, this, this, null);
        }
        public ICommand CopyRente1Command { get; set; }
        /// <summary>
        /// After confirmation, the projected pension is copied into the contracts and the
        /// Durchführungswege sub window is created with the arguments 4 and 2. The G variants pass
        /// true as a second argument, and the "2" variants use the second projection.
        /// </summary>
        private void CopyRente1CommandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die berechnete Rente in die Vorsorgen übernehmen?"))
            {
                Rechner.CopyRentetoVorsorgen(Ergebnis.Hochrechnung);
                var sw = new SubWindow(eRechner.Durchführungswege, UIHelper.SubWinState, 4, 2);
            }
        }
        public ICommand CopyGRente1Command { get; set; }
        private void CopyGRente1CommandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die berechnete Rente in die Vorsorgen übernehmen?"))
            {
                Rechner.CopyRentetoVorsorgen(Ergebnis.Hochrechnung, true);
                var sw = new SubWindow(eRechner.Durchführungswege, UIHelper.SubWinState, 4, 2);
            }
        }
        public ICommand CopyRente2Command { get; set; }
        private void CopyRente2CommandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die berechnete Rente in die Vorsorgen übernehmen?"))
            {
                Rechner.CopyRentetoVorsorgen(Ergebnis.Hochrechnung2);
                var sw = new SubWindow(eRechner.Durchführungswege, UIHelper.SubWinState, 4, 2);
            }
        }
        public ICommand CopyGRente2Command { get; set; }
        private void CopyGRente2CommandAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie die berechnete Rente in die Vorsorgen übernehmen?"))
            {
                Rechner.CopyRentetoVorsorgen(Ergebnis.Hochrechnung2, true);
                var sw = new SubWindow(eRechner.Durchführungswege, UIHelper.SubWinState, 4, 2);
            }
        }
        /// <summary>
        /// True for the Megalight and Standard versions.
        /// </summary>
        public bool IsFPLight
        {
            get
            {
                return (Registrierung.FPVersionStatic == eFPVersion.Megalight || Registrierung.FPVersionStatic == eFPVersion.Standard);
            }
        }
        /// <summary>
        /// True only for the Professional version.
        /// </summary>
        public bool StdLock
        {
            get
            {
                if (Registrierung.FPVersionStatic == eFPVersion.Professional)
                    return true;
                else
                    return false;
            }
        }
        /// <summary>
        /// Excel export is for Professional only. The helper asks for a file and calls back with
        /// its name, and the calculator writes to that file.
        /// </summary>
        private void ExcelAction(object parameter)
        {
            if (Registrierung.FPVersionStatic != eFPVersion.Professional)
            {
                MessageBoxHelper.FPProWarning();
                return;
            }
            ChildWindowContent = new ExcelExportHelper().DoExport(true, "Gehaltsrechner", this, (filename) =>
            {
                Rechner.ExportToExcel(filename);
            });
        }
        /// <summary>
        /// Flipped on every full Calculate, so bindings on it see a new value after each
        /// recalculation.
        /// </summary>
        public bool UpdateAbrechnungen { get; set; }

        /// <summary>
        /// Recalculates and refreshes the bindings. The order of the guards matters: during example
        /// setup nothing runs, not even base.Calculate; otherwise base.Calculate always runs, and
        /// only then may _refreshAll, StopLocalCalculation or a recalculation already in progress
        /// stop the rest.
        /// </summary>
        protected override void Calculate()
        {
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;

            base.Calculate();
            if (!_refreshAll || StopLocalCalculation || calculationRunning)
                return;
            calculationRunning = true;
            // The sidebar is checked against the field _fall, which is the case opened in the
            // constructor, even in company mode.
            Sidebar.CheckFall(_fall);
            OnPropertyChanged("Sidebar");
            OnPropertyChanged("Zuordnung");
            OnPropertyChanged("BeschriftungSteuerklasse");
            OnPropertyChanged("BreiteSteuerklasse");
            // The salary calculator runs before the totals and the employer calculator, which are
            // refreshed from it.
            Rechner.Berechnen(false);
            GehaltsrechnerFirmenberechnung.UpdateSummen();
            OnPropertyChanged("GehaltsrechnerFirmenberechnung");
            OnPropertyChanged("Eingaben");
            OnPropertyChanged("NeueBav1ChartModel");
            OnPropertyChanged("bAV2ChartModel");
            OnPropertyChanged("Ergebnis");
            OnPropertyChanged("Person");
            OnPropertyChanged("FooterTextOptimierungen");
            OnPropertyChanged("ZeitwertModel");
            OnPropertyChanged("Fall");
            // RechnerAG follows the same routing as Rechner, so in company mode the selected
            // employee's employer calculator is recomputed.
            RechnerAG.Berechnen();
            OnPropertyChanged("RechnerAG");
            // In company mode, the selected employee's summary row and the company totals are
            // refreshed, and every binding is updated.
            if (IsFirmenberechnung)
            {
                SelectedAngestellter.UpdateErgebnisse();
                this.GehaltsrechnerFirmenberechnung.UpdateSummen();
                OnPropertyChanged("BeschriftungUeberTabelleFirmenberechnung");
                OnPropertyChanged("GehaltsrechnerFirmenberechnungListe");
                OnPropertyChanged("Rechner");
                OnPropertyChanged("");
            }
            UpdateAbrechnungen = !UpdateAbrechnungen;
            OnPropertyChanged("UpdateAbrechnungen");
            OnPropertyChanged("EntgeldoptimierungsOptionen"); // für Bezeichnung im Gehaltsrechner
            OnPropertyChanged("RentencheckChartModel4");
            // Cleared at the end so the next change can recalculate.
            calculationRunning = false;
        }
        public double NettoVorgabe { get; set; }
        public ICommand NettoVorgeben { get; set; }
        /// <summary>
        /// The input box starts at 2000. On save, the calculator sets the gross pay for that net
        /// amount, and a single recalculation follows.
        /// </summary>
        private void NettoVorgebenAction(object parameter)
        {
            NettoVorgabe = 2000;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Geben Sie das gewünschte Nettoeinkommen ein!", "NettoVorgabe"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.NettoGehaltVorgeben(NettoVorgabe);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand ShowGehaltsangabenKundeCommand { get; set; }
        /// <summary>
        /// Salary details of the current Person open in a child window with their own view model,
        /// which reports to this one.
        /// </summary>
        private void ShowGehaltsangabenKundeCommandAction(object parameter)
        {
            var viewModel = new GehaltsangabenViewModel(Person, Fall, true) { ChildWindowViewModel = this };
            ChildWindowContent = new ChildWindow(eRechner.Gehaltsrechner_GehaltangabenKunde, viewModel, this, null);
        }
        public ICommand ShowKVCommand { get; set; }
        public ICommand ShowKVNeuCommand { get; set; }
        public ICommand ShowKinderCommand { get; set; }
        /// <summary>
        /// The Gehaltsrechner print object comes from the global data, is adjusted by the
        /// calculator and is then offered in the print options window.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            var PO = XmlDataWPF.Instance.XmlData.GetGehaltsrechnerPO();
            Rechner.ModifyPrintObject(PO);
            var viewModel = new PrintOptions_NEU(PO, Zuordnung, true, true);
            ChildWindowContent = new ChildWindow(viewModel, this, "Gehaltsrechner drucken", false, true, true);
        }
        public ICommand ShowOptimierungen { get; private set; }
        private void ShowOptimierungenAction(object parameter)
        {
            new SubWindow(eRechner.Gehaltsrechner_Optimierungen, UIHelper.SubWinState, 0, 0);
        }
        public ICommand ShowUInfo { get; private set; }
        private void ShowUInfoAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(new childUInfo(), new childUInfoViewModel(), this, null, "Informationen zu den Umlagesätzen");
        }
        public ICommand AddBrutto { get; private set; }
        /// <summary>
        /// Adds an empty gross pay item to the current Person; the constructor observes these
        /// collections in single-case mode.
        /// </summary>
        private void AddBruttoAction(object parameter)
        {
            Person.Gehaltsangaben.Bruttobezuege.Add(new BruttoBezug());
        }
        public ICommand AddNetto { get; private set; }
        /// <summary>
        /// Adds an empty net pay item to the current Person.
        /// </summary>
        private void AddNettoAction(object parameter)
        {
            Person.Gehaltsangaben.Nettobezuege.Add(new NettoBezug());
        }
        public ICommand Zusatzangaben { get; private set; }
        /// <summary>
        /// The additional-details command and the bAV double-click open the same child window.
        /// </summary>
        private void ZusatzangabenAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Gehaltsrechner_Zusatzangaben, this, this, null);
        }
        public ICommand BavsDoppelClickCommand { get; set; }
        private void BavsDoppelClickCommandAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Gehaltsrechner_Zusatzangaben, this, this, null);
        }
        public ICommand InsoUmlage { get; private set; }
        /// <summary>
        /// Opens the sub window for the insolvency levy in normal window state.
        /// </summary>
        private void InsoUmlageAction(object parameter)
        {
            new SubWindow(eRechner.Gehaltsrechner_UEP, SubWindowState.Normal, 0, 0);
        }
        public ICommand DeleteAllDurchfuehrungswege { get; private set; }
        /// <summary>
        /// Walks the case's contracts from the end so that RemoveAt does not shift entries still to
        /// be visited. It removes only bAV contracts of the current Zuordnung; the other adult's
        /// contracts stay.
        /// </summary>
        private void DeleteAllDurchfuehrungswegeAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Einträge löschen"))
            {
                for (int i = Fall.Vorsorgen.Liste.Count - 1; i > -1; i--)
                {
                    if (Fall.Vorsorgen.Liste[i].IsbAV())
                    {
                        if (Fall.Vorsorgen.Liste[i].Zuordnung == this.Zuordnung)
                        {
                            Fall.Vorsorgen.Liste.RemoveAt(i);
                        }
                    }
                }
            }
        }
        public ICommand Einkommensteuerrechner { get; private set; }
        /// <summary>
        /// The current calculation is turned into income tax calculator inputs in the global data
        /// before that calculator's window opens, so it starts from these values.
        /// </summary>
        private void EinkommensteuerrechnerAction(object parameter)
        {
            XmlDataWPF.Instance.Eingaben.Einkommensteuerrechner = Rechner.ToEinkommensteuerRechner();
            new SubWindow(eRechner.Einkommensteuerrechner, UIHelper.SubWinState, 0, 0);
        }
        public ICommand OptimalerAGVerzicht { get; private set; }
        /// <summary>
        /// Lets the calculator search for the employer outlay; this and the A, B, C and 2 variants
        /// below follow the same pattern of flag, calculator call, flag and recalculation.
        /// </summary>
        private void OptimalerAGVerzichtAction(object parameter)
        {
            _refreshAll = false;
            Rechner.OptimalerArbeitgerAufwand();
            _refreshAll = true;
            Calculate();
        }
        public ICommand OptimalerAGVerzichtA { get; private set; }
        private void OptimalerAGVerzichtAAction(object parameter)
        {
            _refreshAll = false;
            Rechner.OptimalerArbeitgerAufwandA();
            _refreshAll = true;
            Calculate();
        }
        public ICommand OptimalerAGVerzichtB { get; private set; }
        private void OptimalerAGVerzichtBAction(object parameter)
        {
            _refreshAll = false;
            Rechner.OptimalerArbeitgerAufwandB();
            _refreshAll = true;
            Calculate();
        }
        public ICommand OptimalerAGVerzichtC { get; private set; }
        private void OptimalerAGVerzichtCAction(object parameter)
        {
            _refreshAll = false;
            Rechner.OptimalerArbeitgerAufwandC();
            _refreshAll = true;
            Calculate();
        }
        public ICommand OptimalerAGVerzicht2 { get; private set; }
        private void OptimalerAGVerzicht2Action(object parameter)
        {
            _refreshAll = false;
            Rechner.OptimalerArbeitgerAufwand2();
            _refreshAll = true;
            Calculate();
        }
        public ICommand NettoEinkommenserhoehung { get; private set; }
        /// <summary>
        /// The input box starts at 0. On save, the entered net increase goes straight to the
        /// calculator.
        /// </summary>
        private void NettoEinkommenserhoehungAction(object parameter)
        {
            NettoEinkommenserhoehungValue = 0;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie die gewünschte Netto-Einkommenserhöhung ein!", "NettoEinkommenserhoehungValue"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                Rechner.NettogehaltsErhoehung(NettoEinkommenserhoehungValue);
            });
            ChildWindowContent = childwindow;
        }
        /// <summary>
        /// Value bound by the net increase input box; it is reset to 0 each time the box opens.
        /// </summary>
        public double NettoEinkommenserhoehungValue { get; set; }
        /// <summary>
        /// Value edited by the net waiver input boxes; SetLohnSteuerAction reuses it for the
        /// special-payment wage tax.
        /// </summary>
        public double NettoVerzichtValue { get; set; }
        public ICommand NettoVerzichtZWK { get; private set; }
        /// <summary>
        /// Net waiver for the working-time account. The box starts at 0; on save, the calculator
        /// receives the amount and one recalculation follows.
        /// </summary>
        private void NettoVerzichtZWKAction(object parameter)
        {
            NettoVerzichtValue = 0;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Netto-Verzicht ein!", "NettoVerzichtValue"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.NettoverzichtZWK(NettoVerzichtValue);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }

        public ICommand NettoVerzicht { get; private set; }
        /// <summary>
        /// The string "NettoVerzichtValue" names the property edited by the input box, so renaming
        /// the property breaks the binding. The A, B, C and 2 variants below differ only in the
        /// calculator method they call.
        /// </summary>
        private void NettoVerzichtAction(object parameter)
        {
            NettoVerzichtValue = 0;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Netto-Verzicht ein!", "NettoVerzichtValue"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.NettoverzichtNeuebAV(NettoVerzichtValue);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand NettoVerzichtA { get; private set; }
        private void NettoVerzichtAAction(object parameter)
        {
            NettoVerzichtValue = 0;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Netto-Verzicht ein!", "NettoVerzichtValue"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.NettoverzichtNeuebAVA(NettoVerzichtValue);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand NettoVerzichtB { get; private set; }
        private void NettoVerzichtBAction(object parameter)
        {
            NettoVerzichtValue = 0;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Netto-Verzicht ein!", "NettoVerzichtValue"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.NettoverzichtNeuebAVB(NettoVerzichtValue);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand SetLohnSteuer { get; set; }
        /// <summary>
        /// The box starts with the wage tax calculated for the special payment. The entered value
        /// is passed to the calculator as a fixed tax for that payment.
        /// </summary>
        private void SetLohnSteuerAction(object parameter)
        {
            NettoVerzichtValue = Rechner.Ergebnisse.aktuelle_Abrechnung.ErgebnisseS.Lohnsteuer;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Vorgabe Lohnsteuer", "Bitte geben Sie die Lohnsteuer der Sonderzahlung ein!", "NettoVerzichtValue"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.LohnsteuerSonderzahlungVorgeben(NettoVerzichtValue);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand NettoVerzichtC { get; private set; }
        private void NettoVerzichtCAction(object parameter)
        {
            NettoVerzichtValue = 0;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Netto-Verzicht ein!", "NettoVerzichtValue"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.NettoverzichtNeuebAVC(NettoVerzichtValue);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand NettoVerzicht2 { get; set; }
        private void NettoVerzicht2Action(object parameter)
        {
            NettoVerzichtValue = 0;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Netto-Verzicht ein!", "NettoVerzichtValue"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.Nettoverzicht2(NettoVerzichtValue);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        /// <summary>
        /// Value edited by the total contribution input boxes.
        /// </summary>
        public double Gesamtbeitrag { get; set; }
        public ICommand Gesamtoptmierung { get; private set; }
        /// <summary>
        /// The box starts with the social-security-free amount of bAV 1. On save, the calculator
        /// adjusts the contribution to reach the entered total, and one recalculation follows.
        /// </summary>
        private void GesamtoptmierungAction(object parameter)
        {
            Gesamtbeitrag = Ergebnis.SVFreierBetrag_bAV1;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Gesamtbeitrag ein!", "Gesamtbeitrag"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.Gesamtoptimierung(Gesamtbeitrag);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand GesamtoptmierungA { get; private set; }
        private void GesamtoptmierungAAction(object parameter)
        {
            Gesamtbeitrag = Ergebnis.SVFreierBetrag_bAV1;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Gesamtbeitrag ein!", "Gesamtbeitrag"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.GesamtoptimierungA(Gesamtbeitrag);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand GesamtoptmierungB { get; private set; }
        private void GesamtoptmierungBAction(object parameter)
        {
            Gesamtbeitrag = Ergebnis.SVFreierBetrag_bAV1;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Gesamtbeitrag ein!", "Gesamtbeitrag"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.GesamtoptimierungB(Gesamtbeitrag);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand GesamtoptmierungC { get; private set; }
        private void GesamtoptmierungCAction(object parameter)
        {
            Gesamtbeitrag = Ergebnis.SVFreierBetrag_bAV1;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Gesamtbeitrag ein!", "Gesamtbeitrag"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.GesamtoptimierungC(Gesamtbeitrag);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand Gesamtoptmierung2 { get; private set; }
        private void Gesamtoptmierung2Action(object parameter)
        {
            // The second bAV starts from its own social-security-free amount.
            Gesamtbeitrag = Ergebnis.SVFreierBetrag_bAV2;
            var childwindow = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den gewünschten Gesamtbeitrag ein!", "Gesamtbeitrag"),
                this, this, new ChildWindowOptions() { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            childwindow.SaveCommand = new DelegateCommand(a =>
            {
                _refreshAll = false;
                Rechner.Gesamtoptimierung2(Gesamtbeitrag);
                _refreshAll = true;
                Calculate();
            });
            ChildWindowContent = childwindow;
        }
        public ICommand NettoVerzichtReset { get; private set; }
        /// <summary>
        /// A reset is a net waiver of 0 for the matching variant, followed by one recalculation.
        /// </summary>
        private void NettoVerzichtResetAction(object parameter)
        {
            _refreshAll = false;
            Rechner.NettoverzichtNeuebAV(0);
            _refreshAll = true;
            Calculate();
        }
        public ICommand NettoVerzichtResetA { get; private set; }
        private void NettoVerzichtResetAAction(object parameter)
        {
            _refreshAll = false;
            Rechner.NettoverzichtNeuebAVA(0);
            _refreshAll = true;
            Calculate();
        }
        public ICommand NettoVerzichtResetB { get; private set; }
        private void NettoVerzichtResetBAction(object parameter)
        {
            _refreshAll = false;
            Rechner.NettoverzichtNeuebAVB(0);
            _refreshAll = true;
            Calculate();
        }
        public ICommand NettoVerzichtResetC { get; private set; }
        private void NettoVerzichtResetCAction(object parameter)
        {
            _refreshAll = false;
            Rechner.NettoverzichtNeuebAVC(0);
            _refreshAll = true;
            Calculate();
        }
        /// <summary>
        /// In company mode this is the case of the selected employee's data; otherwise the case set
        /// in the constructor.
        /// </summary>
        public Fall Fall
        {
            get
            {
                if (IsFirmenberechnung)
                {
                    return GehaltsrechnerFirmenberechnung.SelectedAngestellter.Data.Eingaben.Fall;
                }
                return _fall;
            }
        }
        /// <summary>
        /// During multi-edit this is the Kunde of the global input data. In company mode otherwise
        /// it is the selected employee. Outside company mode it is the Kunde when Zuordnung is
        /// Kunde, and the spouse for any other value.
        /// </summary>
        public Erwachsener Person
        {
            get
            {
                if (IsFirmenberechnung)
                {
                    if (_IsFirmenberechnungMultiEdit)
                    {
                        return XmlDataWPF.Instance.Eingaben.Fall.Kunde;
                    }
                    return GehaltsrechnerFirmenberechnung.SelectedAngestellter.Person;
                }
                else
                {
                    if (Zuordnung == eZuordnung.Kunde)
                        return Fall.Kunde;
                    else
                        return Fall.Ehepartner;
                }
            }
        }
        /// <summary>
        /// Visible if either entitlement optimisation print registration is present, otherwise
        /// Hidden.
        /// </summary>
        public eVisibility EntgeldoptimierungsOptionenVisible
        {
            get
            {
                if (Registrierung.DruckEntgeltoptimierung)
                    return eVisibility.Visible;
                else if (Registrierung.DruckEntgeltoptimierungMV)
                    return eVisibility.Visible;
                else
                    return eVisibility.Hidden;
            }
        }
        public EntgeldoptimierungsOptionen EntgeldoptimierungsOptionen
        {
            get { return XmlDataWPF.Instance.Einstellungen.Optionen.EntgeldoptimierungsOptionen; }
        }
        /// <summary>
        /// Routed like Rechner: the selected employee's employer calculator in company mode,
        /// otherwise _RechnerAG.
        /// </summary>
        public GehaltsrechnerAG RechnerAG
        {
            get
            {
                return this.IsFirmenberechnung ? this.SelectedAngestellter.RechnerAG : _RechnerAG;
            }
        }
        public GehaltsrechnerKomplett Rechner
        {
            get
            {
                return IsFirmenberechnung ? this.SelectedAngestellter.Rechner : _rechnerX;
            }
        }
        /// <summary>
        /// Results and inputs are read through Rechner on each access, so they always belong to the
        /// calculator that is currently routed.
        /// </summary>
        public GehaltsrechnerKomplettErgebnis Ergebnis
        {
            get
            {
                return Rechner.Ergebnisse;
            }
        }
        public GehaltsrechnerKomplettEingaben Eingaben
        {
            get
            {
                return Rechner.Eingabe;
            }
        }
        /// <summary>
        /// Stored in the case itself. The setter acts only when the value changes: it updates the
        /// case and the calculator, refreshes Person and VorsorgenListe, and recalculates.
        /// </summary>
        public eZuordnung Zuordnung
        {
            get { return Fall.Zuordnungen.EinzelrechnerZuordnung; }
            set
            {
                if (IsFirmenberechnung)
                {
                    MessageBoxHelper.Error($"Zuordnung bei Firmenberechnung setzen sollte unmöglich sein!!");
                }
                if (Fall.Zuordnungen.EinzelrechnerZuordnung != value)
                {
                    Fall.Zuordnungen.EinzelrechnerZuordnung = value;
                    Rechner.Zuordnung = value;
                    OnPropertyChanged("Person");
                    OnPropertyChanged("VorsorgenListe");
                    Calculate();
                }
            }
        }

        /// <summary>
        /// The case's employer inputs, the same object the single-case employer calculator uses.
        /// </summary>
        public GehaltsrechnerAGEingaben EingabenFirmenberechnung
        {
            get { return Fall.EingabenFirmenberechnung; }
        }

        /// <summary>
        /// Builds a single stacked column from one explanation of a bAV result. Only positive
        /// amounts become segments. With contribution details on, the segments are net outlay,
        /// employer and employee capital-forming benefits, employer subsidy, total savings and
        /// optimisation share, and no legend is added. Otherwise the segments are only net outlay
        /// and subsidised amount, each with a legend. Example: net outlay 80 and subsidised amount
        /// 0 give one segment and one legend entry.
        /// </summary>
        private ColumnAreaChartModel SetzeChartModel(GehaltsrechnerKomplettErgebnisErklaerung erg)
        {
            var penYellow = new FiPoPen(FiPoGraphics.getLinearGradientBrush(ColorHelp.DarkBlue, Colors.Blue, false), Colors.Black, 0.5);
            FiPoFont f = new FiPoFont("Arial", 10);
            var legends = new List<ColumnAreaChartLegend>();
            var items = new List<ColumnAreaChartItem>();
            var item = new ColumnAreaChartItem("", f);

            if (Eingaben.ZeigeBeitragsDetails)
            {
                if (erg.NettoAufwand > 0)
                {
                    item.Add(new ColumnAreaChartData(Constants.penYellow, Constants.fArial18BoldBlack, erg.NettoAufwand, "Netto-Aufwand: " + erg.NettoAufwand.toEuroString(eStringFormatZero.WithNull_NoNegative)));
                }
                if (erg.VL_AG_Anteil > 0)
                {
                    var temp = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Color.FromArgb(255, 12, 126, 182).ColorDarkenLighten(-20), Color.FromArgb(255, 12, 126, 182), false), Colors.Black, 0.5);
                    item.Add(new ColumnAreaChartData(temp, Constants.fArial18BoldWhite, erg.VL_AG_Anteil, "VWL AG-Anteil: " + erg.VL_AG_Anteil.toEuroString(eStringFormatZero.WithNull_NoNegative)));
                }
                if (erg.VL_AN_Anteil > 0)
                {
                    var temp = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Color.FromArgb(255, 78, 78, 185).ColorDarkenLighten(-20), Color.FromArgb(255, 78, 78, 185), false), Colors.Black, 0.5);
                    item.Add(new ColumnAreaChartData(temp, Constants.fArial18BoldWhite, erg.VL_AN_Anteil, "VWL AN-Anteil: " + erg.VL_AN_Anteil.toEuroString(eStringFormatZero.WithNull_NoNegative)));
                }
                if (erg.AG_Zuschuss > 0)
                {
                    string text = "AG-Zuschuss: " + erg.AG_Zuschuss.toEuroString(eStringFormatZero.WithNull_NoNegative);
                    // The BRSG share is added as a second text line only when positive.
                    if (erg.AG_Zuschuss_BRGS > 0)
                    {
                        text += "\r\nDavon BRSG-Zuschuss: " + erg.AG_Zuschuss_BRGS.toEuroString(eStringFormatZero.WithNull_NoNegative);
                    }
                    var temp = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Colors.Orange.ColorDarkenLighten(-20), Colors.Orange, false), Colors.Black, 0.5);
                    item.Add(new ColumnAreaChartData(temp, Constants.fArial18BoldBlack, erg.AG_Zuschuss, text));
                }
                if (erg.GesamtErsparnis > 0)
                {
                    var temp = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Color.FromArgb(255, 54, 212, 72).ColorDarkenLighten(-20), Color.FromArgb(255, 54, 212, 72), false), Colors.Black, 0.5);
                    item.Add(new ColumnAreaChartData(temp, Constants.fArial18BoldBlack, erg.GesamtErsparnis, erg.GesamtErsparnisText));
                }
                if (erg.BeitragAusOptierung > 0)
                {
                    var temp = new FiPoPen(FiPoGraphics.getLinearGradientBrush(Color.FromArgb(255, 103, 205, 69).ColorDarkenLighten(-20), Color.FromArgb(255, 103, 205, 69), false), Colors.Black, 0.5);
                    item.Add(new ColumnAreaChartData(temp, Constants.fArial18BoldBlack, erg.BeitragAusOptierung, "Aus Optimierung: " + erg.BeitragAusOptierung.toEuroString(eStringFormatZero.WithNull_NoNegative)));
                }
                items.Add(item);
            }
            else
            {
                if (erg.NettoAufwand > 0)
                {
                    item.Add(new ColumnAreaChartData(Constants.penYellow, Constants.fArial18BoldBlack, erg.NettoAufwand, "Netto-Aufwand: " + erg.NettoAufwand.toEuroString(eStringFormatZero.WithNull_NoNegative)));
                    legends.Add(new ColumnAreaChartLegend("Netto-Aufwand", Constants.penYellow));
                }
                if (erg.GefoerderterBeitrag > 0)
                {
                    item.Add(new ColumnAreaChartData(penYellow, Constants.fArial18BoldWhite, erg.GefoerderterBeitrag, erg.GefoerderterBeitragText));
                    legends.Add(new ColumnAreaChartLegend("geförderter Betrag", penYellow));
                }
                items.Add(item);
            }
            // The item has an empty label, so the chart has one unnamed column.
            return new ColumnAreaChartModel(items, legends, Constants.fArial14BoldBlack, Constants.fArial12NormalBlack, Constants.fArial12NormalBlack, "{0:#,0}", "{0:#,0.00} €", true);
        }

        /// <summary>
        /// One column per year of the working-time account, with three segments: gross salary,
        /// contribution and withdrawal. An empty year list gives no columns, but the three legend
        /// entries remain.
        /// </summary>
        public ColumnAreaChartModel ZeitwertModel
        {
            get
            {
                var items = new List<ColumnAreaChartItem>();
                // A transparent one-point font keeps the segment labels from being visible; year
                // and amount are in the segment texts.
                var defaultlabel = new FiPoFont("Arial", 1, Colors.Transparent);
                for (int i = 0; i < Rechner.Ergebnisse.ZeitwertKontoJahre.Count; i++)
                {
                    ColumnAreaChartItem item = new ColumnAreaChartItem(Rechner.Ergebnisse.ZeitwertKontoJahre[i].Jahr.ToString(), new FiPoFont("Arial", 10));
                    var text = "Jahr " + Rechner.Ergebnisse.ZeitwertKontoJahre[i].Jahr.ToString() + ", Bruttogehalt: " + Rechner.Ergebnisse.ZeitwertKontoJahre[i].BruttoGehalt.toEuroString(eStringFormatZero.WithNull_NoNegative);
                    ColumnAreaChartData data1 = new ColumnAreaChartData(Constants.penGreen, defaultlabel, Rechner.Ergebnisse.ZeitwertKontoJahre[i].BruttoGehalt, text);
                    item.Add(data1);
                    text = "Jahr " + Rechner.Ergebnisse.ZeitwertKontoJahre[i].Jahr.ToString() + ", Beitrag Arbeitszeitwertkonto : " + Rechner.Ergebnisse.ZeitwertKontoJahre[i].Beitrag.toEuroString(eStringFormatZero.WithNull_NoNegative);
                    ColumnAreaChartData data2 = new ColumnAreaChartData(Constants.penRed, defaultlabel, Rechner.Ergebnisse.ZeitwertKontoJahre[i].Beitrag, text);
                    item.Add(data2);
                    text = "Jahr " + Rechner.Ergebnisse.ZeitwertKontoJahre[i].Jahr.ToString() + ", Entnahme aus Arbeitszeitwertkonto : " + Rechner.Ergebnisse.ZeitwertKontoJahre[i].Rente.toEuroString(eStringFormatZero.WithNull_NoNegative);
                    ColumnAreaChartData data3 = new ColumnAreaChartData(Constants.penYellow, defaultlabel, Rechner.Ergebnisse.ZeitwertKontoJahre[i].Rente, text);
                    item.Add(data3);
                    items.Add(item);
                }
                // Legende
                var legends = new List<ColumnAreaChartLegend>() { new ColumnAreaChartLegend("Bruttogehalt", Constants.penGreen), new ColumnAreaChartLegend("Beitrag Arbeitszeitwertkonto", Constants.penRed), new ColumnAreaChartLegend("Auszahlung Arbeitszeitwertkonto", Constants.penYellow) };
                return new ColumnAreaChartModel(items, legends, Constants.fArial14BoldBlack, Constants.fArial12NormalBlack, Constants.fArial12NormalBlack, "{0:#,0}", "{0:#,0.00} €", false);
            }
        }
        /// <summary>
        /// Explains the optimised statement when the new bAV is compared with it, otherwise the
        /// state after the first new bAV.
        /// </summary>
        public ColumnAreaChartModel NeueBav1ChartModel
        {
            get
            {
                if (Person.bAVAngaben.VergleichVorNeuerBav == eGehaltsansicht.optimierteAbrechnung)
                    return SetzeChartModel(Rechner.Ergebnisse.Erklaerungen_nach_Optimierung);
                else
                    return SetzeChartModel(Rechner.Ergebnisse.Erklaerungen_nach_neuer_bAV1);
            }
        }
        /// <summary>
        /// Explains the state after the second new bAV.
        /// </summary>
        public ColumnAreaChartModel bAV2ChartModel
        {
            get
            {
                return SetzeChartModel(Rechner.Ergebnisse.Erklaerungen_nach_neuer_bAV2);
            }
        }
        /// <summary>
        /// Variant chart built by the shared chart helper from the calculator's variant data, with
        /// fixed bar and axis font sizes.
        /// </summary>
        public ColumnAreaChartModel RentencheckChartModel4
        {
            get
            {
                var option = new Chart2GUIHelperOptions() { BarFontSize = 13, XAchseFontSize = 10 };
                return Chart2GUIHelper.GetColumnAreaChartModel(this.Rechner.Ergebnisse.DiagrammVarianten, option);
            }
        }
    }
}
