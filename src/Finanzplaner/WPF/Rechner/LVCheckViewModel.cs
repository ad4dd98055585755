/*
 * Drives an analysis view for life and pension insurance contracts, deciding whether to keep or
 * cancel them, on top of an LVCheck calculator. The constructor wires the shared case data (Fall)
 * and the stored LVCheck inputs into the calculator and builds a VorsorgenViewModel that holds the
 * contract list and the current selection. SelectedItem forwards to that selection, and nearly
 * every command reads it when it runs, so they always act on the contract chosen at that moment.
 * Calculate reruns the calculator and the selected contract's own calculation, then raises change
 * notifications for the derived display properties. Commands open child windows for tax entry,
 * details, age input, printing and a prefilled Word letter.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;

using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Common.Tabellen.Vorsorgen.Child;
using FinanzplanerWPF.Common.Hilfsklassen;
using Microsoft.Win32;
using Steuerelemente;
using System;
using System.Windows.Input;
using System.Linq;
using System.Reflection;
using Finanzplaner.Allgemein;
using System.Windows;
using Finanzplaner.WPF.Controls;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Sealed view model for the analysis screen. Results are pulled through properties that are
    /// recomputed on each read, so Calculate mainly raises notifications to make bindings read them
    /// again.
    /// </summary>
    internal sealed class LVCheckViewModel : ViewModelBaseGUIRechentool
    {
        /// <summary>
        /// Calculator for the whole screen. It is built from the current Fall, and its Eingaben are
        /// replaced by the input object kept in XmlDataWPF, so edits made here go straight into
        /// that shared input data.
        /// </summary>
        public LVCheck _rechner;

        internal LVCheckViewModel()
        {
            Name = "LV-RV-Analyse - kündigen?";
            ShowSOS = true;
            HilfeTexte = new HilfeTexte();
            InitSidebarAndFaq();
            // Enables the sidebar sections whose data feeds the analysis; Calculate later passes
            // the Fall to Sidebar.CheckFall.
            Sidebar.Planungsvorgaben.Anzeigen = true;
            Sidebar.Kinder.Anzeigen = true;
            Sidebar.Ruhestandsvorgaben.Anzeigen = true;
            Sidebar.Einkommen.Anzeigen = true;
            Sidebar.Versicherungen.Anzeigen = true;

            // Fall must be set before the calculator is built, because LVCheck takes it in its
            // constructor and later code reads Fall.Vorsorgen.
            Fall = XmlDataWPF.Instance.Eingaben.Fall;
            _rechner = new LVCheck(Fall);
            // The stored inputs are attached before the first Berechnen(true), so that first run
            // works on the saved values and not on the constructor's own.
            _rechner.Eingaben = XmlDataWPF.Instance.Eingaben.LVCheck;
            _rechner.Berechnen(true);

            AddEventHandler(Fall);
            // Eingaben forwards to _rechner.Eingaben, so this registration only works after the
            // calculator and its inputs exist.
            AddEventHandler(Eingaben);

            this.ObserveCollection(Fall.Vorsorgen.Liste);

            // The contract list view model is created in LvCheck mode with this instance as its
            // child-window host. It must exist before SelectedItem is touched, because the
            // SelectedItem getter and setter dereference it.
            VorsorgenViewModel = new VorsorgenViewModel(this, isGesammtVorsorgen: false, _typ: eVorsorgenViewModelTyp.LvCheck)
            {
                ChildWindowViewModel = this
            };

            // Preselects the first contract only when the list has entries; with an empty list
            // SelectedItem stays null and ZeigeErgebnisse collapses the results.
            if (VorsorgenViewModel.Vorsorgen.Count > 0)
            {
                SelectedItem = VorsorgenViewModel.Vorsorgen[0];
            }

            // List changes reported by the contract view model move the selection; see
            // c_onChangeValue.
            VorsorgenViewModel.onChangeValue += c_onChangeValue;

            Drucker = new DelegateCommand(DruckerAction);
            Word = new DelegateCommand(WordAction);
            Reset = new DelegateCommand(ResetAction);
            AddVorsorge = new DelegateCommand(AddVorsorgeAction);
            ZeigeZahlungen = new DelegateCommand(ZeigeZahlungenAction);
            BeitragVergangenheit = new DelegateCommand(BeitragVergangenheitAction);
            
            ShowAnsparphasenCommand = new DelegateCommand(ShowAnsparphasenCommandAction);
            AlterInputEinzAbCommand = new DelegateCommand(AlterInputEinzAbCommandAction);
            AlterInputEinzBisCommand = new DelegateCommand(AlterInputEinzBisCommandAction);
            Inflation = new DelegateCommand(InflationAction);

            ShowUmlaufR = true;
            ShowDAXChart = true;
            ShowHCharts = true;
            ShowCostAverage = true;

            ShowVersichererCommand = new DelegateCommand(ShowVersichererCommandAction);

            // Opens the help entry for this analysis by the slug handed to FAQHelper.
            FAQ = new DelegateCommand(x => FAQHelper.OpenLink(
                "fragen-zur-lv-rv-analyse-kündigen"
                ));

            Example = new DelegateCommand(ExampleAction);
            ShowPrognosedatum = true;

            // Asks first, then has Variante2.CopyValues take Variante1. OnPropertyChanged with an
            // empty name tells WPF that every property changed, so all bound fields refresh before
            // the recalculation.
            CopyCalculation1 = new DelegateCommand(x =>
            {
                if (MessageBoxHelper.Question("Möchten Sie die Daten jetzt übernehmen?"))
                {
                    SelectedItem.LVRVAnalyseVorgaben.Variante2.CopyValues(SelectedItem.LVRVAnalyseVorgaben.Variante1);
                    OnPropertyChanged("");
                    Calculate();
                }
            });
            // Same pattern one step further: Variante3.CopyValues takes Variante2. Together with
            // CopyCalculation3Action this chains 1→2, 2→3 and 3→4.
            CopyCalculation2 = new DelegateCommand(x =>
            {
                if (MessageBoxHelper.Question("Möchten Sie die Daten jetzt übernehmen?"))
                {
                    SelectedItem.LVRVAnalyseVorgaben.Variante3.CopyValues(SelectedItem.LVRVAnalyseVorgaben.Variante2);
                    OnPropertyChanged("");
                    Calculate();
                }
            });
            CopyCalculation3 = new DelegateCommand(CopyCalculation3Action);
            // Opens the tax child window for the whole calculator, with this instance as both
            // content model and host.
            OpenSteuern = new DelegateCommand(x =>
                    ChildWindowContent = new ChildWindow(eRechner.LVCheck_Steuern, this, this));
            // Each of the four OpenSteuernN commands opens the same tax-entry table for the
            // Steuern object of its own variant. They differ only in the variant read and the
            // window title. The null second argument means no special list of tax types is passed.
            OpenSteuern1 = new DelegateCommand(x => 
                {
                    var model = new TabellenRechnerSteuererfassungModel(SelectedItem.LVRVAnalyseVorgaben.Variante1.Steuern, null);
                    ChildWindowContent = new ChildWindow(eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, model, this, null, "Steuern, Berechnung 1");
                });
            OpenSteuern2 = new DelegateCommand(x =>
            {
                var model = new TabellenRechnerSteuererfassungModel(SelectedItem.LVRVAnalyseVorgaben.Variante2.Steuern, null);
                ChildWindowContent = new ChildWindow(eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, model, this, null, "Steuern, Berechnung 2");
            });
            OpenSteuern3 = new DelegateCommand(x =>
            {
                var model = new TabellenRechnerSteuererfassungModel(SelectedItem.LVRVAnalyseVorgaben.Variante3.Steuern, null);
                ChildWindowContent = new ChildWindow(eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, model, this, null, "Steuern, Berechnung 3");
            });
            OpenSteuern4 = new DelegateCommand(x =>
            {
                var model = new TabellenRechnerSteuererfassungModel(SelectedItem.LVRVAnalyseVorgaben.Variante4.Steuern, null);
                ChildWindowContent = new ChildWindow(eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, model, this, null, "Steuern, Berechnung 4");
            });

            // The OpenSteuernVerrentungN commands open the same table for the annuity-phase taxes
            // of each variant. They pass the tax-type list EnumsItems5inklErtragsanteil, so these
            // windows offer a different set of tax types than the plain Steuern windows.
            OpenSteuernVerrentung1 = new DelegateCommand(x =>
            {
                var model = new TabellenRechnerSteuererfassungModel(SelectedItem.LVRVAnalyseVorgaben.Variante1.SteuernVerrentung, SteuerartConverter.EnumsItems5inklErtragsanteil);
                ChildWindowContent = new ChildWindow(eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, model, this, null, "Steuern, Berechnung 1");
            });
            OpenSteuernVerrentung2 = new DelegateCommand(x =>
            {
                var model = new TabellenRechnerSteuererfassungModel(SelectedItem.LVRVAnalyseVorgaben.Variante2.SteuernVerrentung, SteuerartConverter.EnumsItems5inklErtragsanteil);
                ChildWindowContent = new ChildWindow(eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, model, this, null, "Steuern, Berechnung 2");
            });
            OpenSteuernVerrentung3 = new DelegateCommand(x =>
            {
                var model = new TabellenRechnerSteuererfassungModel(SelectedItem.LVRVAnalyseVorgaben.Variante3.SteuernVerrentung, SteuerartConverter.EnumsItems5inklErtragsanteil);
                ChildWindowContent = new ChildWindow(eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, model, this, null, "Steuern, Berechnung 3");
            });
            OpenSteuernVerrentung4 = new DelegateCommand(x =>
            {
                var model = new TabellenRechnerSteuererfassungModel(SelectedItem.LVRVAnalyseVorgaben.Variante4.SteuernVerrentung, SteuerartConverter.EnumsItems5inklErtragsanteil);
                ChildWindowContent = new ChildWindow(eRechner.TabellenRechner_Steuererfassung_SteuernAufLV_LeistungNachSteuern, model, this, null, "Steuern, Berechnung 4");
            });

            // Both lambdas read SelectedItem.LVCheckErgebnisse when they run, not when they are
            // created, so they show the details of whichever contract is selected at click time.
            RKWAction = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.RKW));
            RKWNachSteuernAction = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.RKWNachSteuern));

            // Builds the four per-variant command sets before any binding asks for CommandsV1 to
            // CommandsV4.
            SetzeShowDetails();

            ShowDetailGesamt = new DelegateCommand(ShowDetailGesamtAction);

            // The first full calculation is skipped in the designer, where there is no real case
            // data; the results properties return design defaults there.
            if (!App.InDesignMode)
            {
                Calculate();
            }
        }

        /// <summary>
        /// Owns the contract list and its selection; SelectedItem forwards to it.
        /// </summary>
        public VorsorgenViewModel VorsorgenViewModel { get; set; }
        public ICommand Inflation { get; set; }
        /// <summary>
        /// Opens the inflation tool in a SubWindow with the shared sub-window state. Unlike most
        /// commands here, it does not set ChildWindowContent.
        /// </summary>
        private void InflationAction(object parameter)
        {
            var subf = new SubWindow(eRechner.Inflation, UIHelper.SubWinState);
        }
        public ICommand AlterInputEinzAbCommand { get; set; }
        /// <summary>
        /// Lets the user enter the start of the payment phase as an age. The birth date comes from
        /// the customer when the contract is assigned to the Kunde, and from the spouse otherwise.
        /// The box is prefilled with the current start age, and on OK the returned date is written
        /// into BeginnZeitpunkt before the window closes with its out animation.
        /// </summary>
        public void AlterInputEinzAbCommandAction(object parameter)
        {
            var mGeburtstag = SelectedItem.Zuordnung == eZuordnung.Kunde ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            var box = new AlterInputBox(SelectedItem.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnAlter, mGeburtstag);
            var win = new ChildWindow(box, this, this, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand(a =>
            {
                SelectedItem.ZahlungsstromEinzahlungsphase.BeginnZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            ChildWindowContent = win;
        }
        public ICommand AlterInputEinzBisCommand { get; set; }
        /// <summary>
        /// Mirror of AlterInputEinzAbCommandAction for the end of the payment phase: it prefills
        /// with EndAlter and writes the chosen date into EndZeitpunkt.
        /// </summary>
        public void AlterInputEinzBisCommandAction(object parameter)
        {
            var mGeburtstag = SelectedItem.Zuordnung == eZuordnung.Kunde ? Fall.Kunde.Geburtsdatum : Fall.Ehepartner.Geburtsdatum;
            var box = new AlterInputBox(SelectedItem.ZahlungsstromEinzahlungsphase.Ergebnis.EndAlter, mGeburtstag);
            var win = new ChildWindow(box, this, this, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.InnerSaveCommand = new DelegateCommand(a =>
            {
                SelectedItem.ZahlungsstromEinzahlungsphase.EndZeitpunkt = box.RetDateTime;
                win.OutAnimation(false, false);
            });
            ChildWindowContent = win;
        }
        /// <summary>
        /// True only for the STD edition; the same check makes DruckerAction refuse to print.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                if (Registrierung.FPVersionStatic == eFPVersion.STD)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Edit target of the input box in BeitragVergangenheitAction, which binds to it by the
        /// name "BeitragHeute". It holds the contribution amount the user typed for today.
        /// </summary>
        public double BeitragHeute { get; set; }

        /// <summary>
        /// Results are shown only when a contract is selected and the list is not empty; the
        /// designer always shows them so the layout can be edited.
        /// </summary>
        public Visibility ZeigeErgebnisse
        {
            get
            {
                if (App.InDesignMode)
                    return Visibility.Visible;

                if (SelectedItem == null)
                    return Visibility.Collapsed;

                if (VorsorgenViewModel.Vorsorgen.Count <= 0)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// The contract picker only makes sense with at least two contracts, so a count of 0 or 1
        /// collapses it. For example, 1 contract gives Collapsed and 2 give Visible.
        /// </summary>
        public Visibility ZeigeAuswahl
        {
            get
            {
                if (App.InDesignMode)
                    return Visibility.Visible;

                if (VorsorgenViewModel.Vorsorgen.Count <= 1)
                    return Visibility.Collapsed;

                return Visibility.Visible;
            }
        }

        public ICommand Reset { get; set; }
        /// <summary>
        /// After confirmation the calculator's inputs are cleared. Every binding is refreshed
        /// through the empty property name, and then everything is recalculated.
        /// </summary>
        public void ResetAction(object parameter)
        {
            if (MessageBoxHelper.ResetEingaben())
            {
                _rechner.Clear();
                OnPropertyChanged("");
                Calculate();
            }
        }

        public ICommand BeitragVergangenheit { get; set; }
        /// <summary>
        /// Works back from today's contribution to the starting contribution of a dynamic contract.
        /// The field is prefilled with the currently computed value, so the user only changes it if
        /// it differs.
        /// </summary>
        public void BeitragVergangenheitAction(object parameter)
        {
            BeitragHeute = SelectedItem.Ergebnisse.BeitragHeute;
            ChildWindow win = new ChildWindow(new childInputBox(ColumnType.Euro, "Eingabe", "Bitte geben Sie den heutigen Beitrag ein, um den Anfangswert zu ermitteln!", "BeitragHeute"), this, this, new ChildWindowOptions { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            win.SaveCommand = new DelegateCommand(a =>
            {
                // Whole months between the computed start of the payment phase and the
                // Prognosedatum. For a start 5 years and 7 months earlier this is 67 months, and
                // the integer division below turns that into 5 full years, dropping the partial
                // year.
                int j = ((Fall.Prognosedatum.Year * 12) + Fall.Prognosedatum.Month) - ((SelectedItem.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.Year * 12) + SelectedItem.ZahlungsstromEinzahlungsphase.Ergebnis.BeginnZeitpunktErrechnet.Month);
                j /= 12;
                // Removes j years of yearly growth by Dynamik percent. Example: BeitragHeute 100,
                // Dynamik 3, j 5 gives 100 / 1.03^5 ≈ 86.26 as the new starting contribution.
                var start = BeitragHeute / (Math.Pow(1 + (SelectedItem.ZahlungsstromEinzahlungsphase.Dynamik * 0.01), j));
                SelectedItem.ZahlungsstromEinzahlungsphase.Betrag = start;
                // When the previously computed contribution is more than 0.5 above the entered
                // one, the start value is divided by one more year of growth. With Dynamik 3, the
                // 86.26 from above becomes about 83.75.
                if (SelectedItem.Ergebnisse.BeitragHeute - BeitragHeute > 0.5)
                    SelectedItem.ZahlungsstromEinzahlungsphase.Betrag /= 1.0 + (SelectedItem.ZahlungsstromEinzahlungsphase.Dynamik * 0.01);
            });
            ChildWindowContent = win;
        }
        public ICommand ShowDetailGesamt { get; set; }
        private void ShowDetailGesamtAction(object parameter)
        {
        }

        /// <summary>
        /// Printing is refused with a warning in the STD edition. Other editions open the print
        /// options stored for this analysis, for the customer side, in a child window.
        /// </summary>
        private void DruckerAction(object parameter)
        {
            if (Registrierung.FPVersionStatic == eFPVersion.STD)
            {
                MessageBoxHelper.FPSTDWarning();
                return;

            }
            var PO = new Common.PrintOptions_NEU(XmlDataWPF.Instance.XmlData.GetLVRVAnalysePO(), eZuordnung.Kunde, true);

            ChildWindowContent = new ChildWindow(PO, this, "LV-Rechner drucken");
        }

        public LVCheckICommands CommandsV1 { get; set; }
        public LVCheckICommands CommandsV2 { get; set; }
        public LVCheckICommands CommandsV3 { get; set; }
        public LVCheckICommands CommandsV4 { get; set; }

        /// <summary>
        /// Opens the letter template for this analysis. With a contract selected and Word
        /// registered, it fills the template's bookmarks from the case data through late-bound COM
        /// calls. Without Word, or without a selection, it only shell-opens the template file. Any
        /// exception in the outer block ends in an error message.
        /// </summary>
        private void WordAction(object parameter)
        {
            try
            {
                // The template path is built relative to the application's base directory.
                string filename = AppDomain.CurrentDomain.SetupInformation.ApplicationBase;

                filename += @"Vorlagen\Fragebogen LV-RV Analyse.dot";
                // Without a selected contract there is nothing to fill in, so the template is
                // simply opened by the shell.
                if (SelectedItem == null)
                {
                    System.Diagnostics.Process.Start(filename);
                    return;
                }

                // Word counts as installed when its ProgID key exists under HKEY_CLASSES_ROOT; the
                // key is only probed and is disposed right away.
                var installed = false;
                using (RegistryKey rk = Registry.ClassesRoot.OpenSubKey("Word.Application"))
                {
                    if (rk != null)
                        installed = true;
                }

                if (installed)
                {
                    // Word is driven through reflection on its COM ProgID, so the project needs no
                    // compile-time reference to Word's interop types.
                    Type objClassType = Type.GetTypeFromProgID("Word.Application");

                    object objInstance = Activator.CreateInstance(objClassType);



                    object objDocuments = objClassType.InvokeMember(
                                                            "Documents",
                                                            System.Reflection.BindingFlags.GetProperty,
                                                            null,
                                                            objInstance,
                                                            null);

                    // Word is made visible before the document is added, so the user sees the new
                    // letter being created.
                    objClassType.InvokeMember("Visible",
                                  System.Reflection.BindingFlags.SetProperty,
                                  null,
                                  objInstance,
                                  new object[] { true }

                                  );

                    // Documents.Add with the .dot path creates a new document based on the
                    // template; the template file itself is not opened for editing.
                    object objDoc = objDocuments.GetType().InvokeMember(
                                                                "Add",
                                                                System.Reflection.BindingFlags.InvokeMethod,
                                                                null,
                                                                objDocuments,
                                                                new object[] { filename });



                    var bookmarks = objDoc.GetType().InvokeMember(
                                        "Bookmarks",
                                        System.Reflection.BindingFlags.GetProperty,
                                        null,
                                        objDoc,
                                        null);

                    // Count comes back as a boxed object from the COM call and is unboxed to int
                    // for the loop.
                    var count = bookmarks.GetType().InvokeMember(
                        "Count",
                        System.Reflection.BindingFlags.GetProperty,
                        null,
                        bookmarks,
                        null
                        );
                    object[] parameters = new object[1];
                    // Word collections are 1-based, so the loop runs from Count down to 1 and
                    // fetches each bookmark by index.
                    for (int i = (int)count; i > 0; i--)
                    {
                        // Each bookmark is handled in its own try block, so one failing bookmark
                        // shows a message and the loop goes on with the rest.
                        try
                        {
                            object item = bookmarks.GetType().InvokeMember(
                                                    "Item",
                                                    System.Reflection.BindingFlags.InvokeMethod,
                                                    null,
                                                    bookmarks,
                                                    new object[] { i });

                            string name = (string)item.GetType().InvokeMember(
                                "Name",
                                System.Reflection.BindingFlags.GetProperty,
                                null,
                                item,
                                null);

                            name = name.Replace("_", ".");

                            // Only the five names below are filled; any other bookmark in the
                            // template is left as it is. Each match writes a text into the
                            // bookmark's Range, taking it from the one-element parameters array
                            // that is reused for every call.
                            if (name == "Absender")
                            {
                                // Sender block on three lines: the customer's full name with
                                // salutation, then street and house number, then postal code and
                                // town.
                                parameters[0] = Fall.Kunde.Ergebnisse.VollerNameMitAnrede
                                    + "\r\n" + Fall.Kunde.Kontaktdaten.Anschrift.Ergebnisse.StrasseMitHausnummer
                                    + "\r\n" + Fall.Kunde.Kontaktdaten.Anschrift.PLZ + " " + Fall.Kunde.Kontaktdaten.Anschrift.Ort;

                                item.GetType().InvokeMember(
                                    "Range",
                                    System.Reflection.BindingFlags.SetProperty,
                                    null,
                                    item,
                                    parameters);
                            }
                            else if (name == "AnschriftVersicherung")
                            {
                                // Insurer name and address, as picked through
                                // ShowVersichererCommand.
                                parameters[0] = SelectedItem.Gesellschaft + "\r\n" + SelectedItem.GesellschaftAnschrift;
                                item.GetType().InvokeMember(
                                    "Range",
                                    System.Reflection.BindingFlags.SetProperty,
                                    null,
                                    item,
                                    parameters);
                            }
                            else if (name == "Betreff")
                            {
                                // The contract number is used both for the subject bookmark and
                                // for the Versicherungsnummer bookmark below.
                                parameters[0] = SelectedItem.Vertragsnummer;
                                item.GetType().InvokeMember(
                                    "Range",
                                    System.Reflection.BindingFlags.SetProperty,
                                    null,
                                    item,
                                    parameters);
                            }
                            else if (name == "Versicherungsnehmer")
                            {
                                parameters[0] = Fall.Kunde.Ergebnisse.VollerNameMitAnrede;
                                item.GetType().InvokeMember(
                                    "Range",
                                    System.Reflection.BindingFlags.SetProperty,
                                    null,
                                    item,
                                    parameters);
                            }
                            else if (name == "Versicherungsnummer")
                            {
                                parameters[0] = SelectedItem.Vertragsnummer;
                                item.GetType().InvokeMember(
                                    "Range",
                                    System.Reflection.BindingFlags.SetProperty,
                                    null,
                                    item,
                                    parameters);

                            }
                        }
                        catch (Exception e)
                        {
                            MessageBoxHelper.Exclamation(e.InnerException.Message);
                        }
                    }
                    // Releases the COM references to the document and to the Word instance, which
                    // stays open and visible for the user.
                    int docRefs = System.Runtime.InteropServices.Marshal.ReleaseComObject(objDoc);
                    int wordRefs = System.Runtime.InteropServices.Marshal.ReleaseComObject(objInstance);
                }
                else
                {
                    // Fallback without a registered Word: shell-execute the template so whatever
                    // program is associated with .dot files opens it. A failure there is swallowed
                    // silently.
                    System.Diagnostics.Process proc = new System.Diagnostics.Process();
                    proc.StartInfo.FileName = filename;
                    proc.StartInfo.UseShellExecute = true;
                    try
                    {
                        proc.Start();
                    }
                    catch { }
                }
            }
            catch (Exception e)
            {
                MessageBoxHelper.Error("Es ist ein Fehler aufgetreten. Möglicherweise weil Microsoft Word nicht vorhanden ist. Details: " + e.ToString());
            }
        }
        private void ExcelAction(object parameter)
        {
            ExcelExportHelper eh = new ExcelExportHelper();

            bool temp = true;
            var xlsF = "LV-Analyse";
            ExcelExportHelper.export_func a = new ExcelExportHelper.export_func((filename) => { return; });

            ChildWindowContent = eh.DoExport(temp, xlsF, this, a);
        }
        public ICommand ZeigeZahlungen { get; set; }
        private void ZeigeZahlungenAction(object parameter)
        {
            ChildWindowContent = new ChildWindow(eRechner.Zahlungsstrom_ZahlungenBisRuhestand, this, this);
        }
        public ICommand AddVorsorge { get; set; }
        /// <summary>
        /// Adds a new capital-based life insurance for the current case. Its own calculation runs
        /// before it enters the list, so its result fields already hold values when the list
        /// reports the Add and c_onChangeValue selects it as the last entry.
        /// </summary>
        public void AddVorsorgeAction(object parameter)
        {
            var vorsorge = new Vorsorge(Fall, true) { Vorsorgeart = eVorsorgeart.LebensversicherungKapitalgebunden };
            LVCheckVertrag.Berechnen(vorsorge);

            Fall.Vorsorgen.Liste.Add(vorsorge);
        }

        public ICommand ShowAnsparphasenCommand { get; set; }
        /// <summary>
        /// Opens the detail editor for further payments in the selected contract's payment phase,
        /// using the view model in Vorsorge payment-phase mode.
        /// </summary>
        public void ShowAnsparphasenCommandAction(object o)
        {
            ZahlungsstromDetailView detailView = new ZahlungsstromDetailView();
            ZahlungsstromDetailViewModel detailViewModel = new ZahlungsstromDetailViewModel(this,
                SelectedItem.ZahlungsstromEinzahlungsphase, Fall, ZahlungsstromDetailsTyp.EinzahlungsphaseVorsorge);
            ChildWindowContent = new ChildWindow(detailView, detailViewModel, this, null, "weitere Zahlungen");
        }

        public ICommand RKWAction { get; set; }
        public ICommand RKWNachSteuernAction { get; set; }

        public ICommand Example { get; set; }
        /// <summary>
        /// After confirmation the calculator loads its example data, and the last contract in the
        /// case's list is selected. This assumes SetzeBeispiel leaves at least one contract in the
        /// list. The explicit Calculate then recomputes, unless XmlDataWPF.setzeBeispielLaeuft is
        /// still set.
        /// </summary>
        public void ExampleAction(object parameter)
        {
            if (MessageBoxHelper.SetExample())
            {

                _rechner.SetzeBeispiel();
                SelectedItem = Fall.Vorsorgen.Liste[Fall.Vorsorgen.Liste.Count - 1];
                Calculate();
            }
        }

        public ICommand OpenSteuern { get; set; }
        public ICommand OpenSteuern1 { get; set; }
        public ICommand OpenSteuern2 { get; set; }
        public ICommand OpenSteuern3 { get; set; }
        public ICommand OpenSteuern4 { get; set; }
        public ICommand OpenSteuernVerrentung1 { get; set; }
        public ICommand OpenSteuernVerrentung2 { get; set; }
        public ICommand OpenSteuernVerrentung3 { get; set; }
        public ICommand OpenSteuernVerrentung4 { get; set; }

        public ICommand CopyCalculation1 { get; set; }
        public ICommand CopyCalculation2 { get; set; }
        public ICommand CopyCalculation3 { get; set; }

        public ICommand ShowVersichererCommand { get; set; }

        /// <summary>
        /// Opens the insurer picker for the selected contract, prefilled with its current company.
        /// OK calls SetVersicherer(false) on the picker's model. The model's SetVersichererEvent
        /// then writes name and address into the contract and closes the window, so closing happens
        /// in the event handler and not in the save command.
        /// </summary>
        private void ShowVersichererCommandAction(object para)
        {
            var sv = new SonstigeVersicherungenAuswahlView();
            var model = new SonstigeVersicherungenAuswahlViewModel(this, SelectedItem.Gesellschaft);
            var cw = new ChildWindow(sv, model, this, new ChildWindowOptions { Typ = eChildWindowTyp.Empty, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
            sv.DataContext = model;
            cw.InnerSaveCommand = new DelegateCommand(a => { model.SetVersicherer(false); });
            model.SetVersichererEvent += (name, anschrift) =>
            {
                SelectedItem.Gesellschaft = name;
                SelectedItem.GesellschaftAnschrift = anschrift;
                cw.OutAnimation(false, false);
            };
            ChildWindowContent = cw;
        }

        /// <summary>
        /// Builds one command set per variant (four), each with the same seven detail commands.
        /// Every lambda looks up SelectedItem.LVCheckErgebnisse when it runs, so the sets never
        /// need rebuilding when the selection or the results change.
        /// </summary>
        private void SetzeShowDetails()
        {
            CommandsV1 = new LVCheckICommands();
            CommandsV2 = new LVCheckICommands();
            CommandsV3 = new LVCheckICommands();
            CommandsV4 = new LVCheckICommands();

            CommandsV1.Vertrag = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante1.Vertrag));
            CommandsV2.Vertrag = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante2.Vertrag));
            CommandsV3.Vertrag = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante3.Vertrag));
            CommandsV4.Vertrag = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante4.Vertrag));

            CommandsV1.Fortfuehrung = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante1.Fortfuehrung));
            CommandsV2.Fortfuehrung = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante2.Fortfuehrung));
            CommandsV3.Fortfuehrung = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante3.Fortfuehrung));
            CommandsV4.Fortfuehrung = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante4.Fortfuehrung));

            CommandsV1.Beitragsfreistellung = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante1.Beitragsfreistellung));
            CommandsV2.Beitragsfreistellung = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante2.Beitragsfreistellung));
            CommandsV3.Beitragsfreistellung = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante3.Beitragsfreistellung));
            CommandsV4.Beitragsfreistellung = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante4.Beitragsfreistellung));

            CommandsV1.VertragNachSteuern = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante1.VertragNachSteuern));
            CommandsV2.VertragNachSteuern = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante2.VertragNachSteuern));
            CommandsV3.VertragNachSteuern = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante3.VertragNachSteuern));
            CommandsV4.VertragNachSteuern = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante4.VertragNachSteuern));

            CommandsV1.BeitragsfreistellungNachSteuern = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante1.BeitragsfreistellungNachSteuern));
            CommandsV2.BeitragsfreistellungNachSteuern = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante2.BeitragsfreistellungNachSteuern));
            CommandsV3.BeitragsfreistellungNachSteuern = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante3.BeitragsfreistellungNachSteuern));
            CommandsV4.BeitragsfreistellungNachSteuern = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante4.BeitragsfreistellungNachSteuern));

            CommandsV1.VertragNachInflation = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante1.VertragNachInflation));
            CommandsV2.VertragNachInflation = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante2.VertragNachInflation));
            CommandsV3.VertragNachInflation = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante3.VertragNachInflation));
            CommandsV4.VertragNachInflation = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante4.VertragNachInflation));

            CommandsV1.BeitragsfreiStellungBenoetigt = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante1.BeitragsfreiStellungBenoetigt));
            CommandsV2.BeitragsfreiStellungBenoetigt = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante2.BeitragsfreiStellungBenoetigt));
            CommandsV3.BeitragsfreiStellungBenoetigt = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante3.BeitragsfreiStellungBenoetigt));
            CommandsV4.BeitragsfreiStellungBenoetigt = new DelegateCommand(a => setShowDetails(SelectedItem.LVCheckErgebnisse.Variante4.BeitragsfreiStellungBenoetigt));

        }


        /// <summary>
        /// Shows one result-detail block in a child window without a separate view model and with
        /// an empty title.
        /// </summary>
        private void setShowDetails(LVCheckErgebnisseDetails erg)
        {
            var view = new LVCheckDetailView(erg);
            ChildWindowContent = new ChildWindow(view, null, this, null, "");
        }


        /// <summary>
        /// Contract inputs appear only when the calculator's results are marked visible and at
        /// least one contract exists; in every other case they are collapsed.
        /// </summary>
        public Visibility VorsorgenEingabenVisibility
        {
            get
            {
                if (Ergebnisse.ZeigeErgebnisse == eVisibility.Visible)
                {
                    if (VorsorgenViewModel.Vorsorgen.Count > 0)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Reads and writes the selection held by VorsorgenViewModel. The setter also raises the
        /// three visibility properties, because all of them depend on the selection or the list.
        /// </summary>
        public Vorsorge SelectedItem
        {
            get { return VorsorgenViewModel.SelectedVorsorge; }
            set
            {
                VorsorgenViewModel.SelectedVorsorge = value;
                OnPropertyChanged("SelectedItem");
                OnPropertyChanged("ZeigeErgebnisse");
                OnPropertyChanged("ZeigeAuswahl");
                OnPropertyChanged("VorsorgenEingabenVisibility");
            }
        }
        public Fall Fall { get; set; }

        /// <summary>
        /// Eingaben, Ergebnisse and Rechner forward to the calculator on each read, so they cannot
        /// go stale against _rechner.
        /// </summary>
        public LVCheckEingaben Eingaben => _rechner.Eingaben;
        public LVCheckErgebnisse Ergebnisse => _rechner.Ergebnisse;
        public LVCheck Rechner => _rechner;

        /// <summary>
        /// Recalculates the screen. It does nothing while XmlDataWPF.setzeBeispielLaeuft is set.
        /// Otherwise it checks the case in the sidebar, reruns the calculator with false, and then
        /// runs LVCheckVertrag.Berechnen on the selected contract. The notifications afterwards
        /// make bindings read every derived property again, including the pie models, which are
        /// rebuilt on each read.
        /// </summary>
        protected override void Calculate()
        {
            if (XmlDataWPF.setzeBeispielLaeuft)
                return;
            Sidebar.CheckFall(Fall);
            OnPropertyChanged("Sidebar");

            _rechner.Berechnen(false);
            LVCheckVertrag.Berechnen(VorsorgenViewModel.SelectedVorsorge);

            OnPropertyChanged("Rechner");
            OnPropertyChanged("SelectedItem");
            OnPropertyChanged("Ergebnisse");
            OnPropertyChanged("PieModelPortfolio");
            OnPropertyChanged("PieModelPortfolio2");
            OnPropertyChanged("VorsorgenListe");
            OnPropertyChanged("VorsorgenEingabenVisibility");
            OnPropertyChanged("ZeigeErgebnisse");
        }

        /// <summary>
        /// Builds the pie chart of the calculator's default asset split on each read. Renten is the
        /// red slice with its label wrapped to a width of 30, and the other four classes use greens
        /// that darken step by step.
        /// </summary>
        public PieModel PieModelPortfolio
        {
            get
            {
                var pie = new PieModel();
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(255, 0, 0), _rechner.Eingaben.Anlageverteilung.Renten.Anlageverteilung, _rechner.Eingaben.Anlageverteilung.Renten.Beschreibung.FormatTextBreite(30)));
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(5, 108, 5), _rechner.Eingaben.Anlageverteilung.Aktien.Anlageverteilung, _rechner.Eingaben.Anlageverteilung.Aktien.Beschreibung));
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(5, 78, 5), _rechner.Eingaben.Anlageverteilung.Beteiligungen.Anlageverteilung, _rechner.Eingaben.Anlageverteilung.Beteiligungen.Beschreibung));
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(5, 58, 5), _rechner.Eingaben.Anlageverteilung.Immobilien.Anlageverteilung, _rechner.Eingaben.Anlageverteilung.Immobilien.Beschreibung));
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(5, 42, 5), _rechner.Eingaben.Anlageverteilung.Sonstige.Anlageverteilung, _rechner.Eingaben.Anlageverteilung.Sonstige.Beschreibung));
                return pie;
            }
        }
        /// <summary>
        /// Same chart as PieModelPortfolio, built from EigeneAnlageverteilung, the user's own
        /// split, with the same colors and label wrapping.
        /// </summary>
        public PieModel PieModelPortfolio2
        {
            get
            {
                var pie = new PieModel();

                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(255, 0, 0), _rechner.Eingaben.EigeneAnlageverteilung.Renten.Anlageverteilung, _rechner.Eingaben.EigeneAnlageverteilung.Renten.Beschreibung.FormatTextBreite(30)));
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(5, 108, 5), _rechner.Eingaben.EigeneAnlageverteilung.Aktien.Anlageverteilung, _rechner.Eingaben.EigeneAnlageverteilung.Aktien.Beschreibung));
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(5, 78, 5), _rechner.Eingaben.EigeneAnlageverteilung.Beteiligungen.Anlageverteilung, _rechner.Eingaben.EigeneAnlageverteilung.Beteiligungen.Beschreibung));
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(5, 58, 5), _rechner.Eingaben.EigeneAnlageverteilung.Immobilien.Anlageverteilung, _rechner.Eingaben.EigeneAnlageverteilung.Immobilien.Beschreibung));
                pie.Add(new Pie(System.Windows.Media.Color.FromRgb(5, 42, 5), _rechner.Eingaben.EigeneAnlageverteilung.Sonstige.Anlageverteilung, _rechner.Eingaben.EigeneAnlageverteilung.Sonstige.Beschreibung));
                return pie;
            }
        }

        /// <summary>
        /// Keeps the selection in line with the contract list. Add selects the new last entry.
        /// Remove selects the last remaining entry, or leaves the selection alone when the list is
        /// empty. Reset clears it. Other actions change nothing, which is why the notifications
        /// below are raised in every case, including those where the SelectedItem setter has
        /// already raised them.
        /// </summary>
        void c_onChangeValue(System.Collections.Specialized.NotifyCollectionChangedAction action)
        {
            if (action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
            {
                SelectedItem = VorsorgenViewModel.Vorsorgen[VorsorgenViewModel.Vorsorgen.Count - 1];
            }
            if (action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
            {
                if (VorsorgenViewModel.Vorsorgen.Count > 0)
                {
                    SelectedItem = VorsorgenViewModel.Vorsorgen[VorsorgenViewModel.Vorsorgen.Count - 1];
                }
            }
            if (action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
            {
                SelectedItem = null;
            }
            OnPropertyChanged("SelectedItem");
            OnPropertyChanged("ZeigeErgebnisse");
            OnPropertyChanged("ZeigeAuswahl");
            OnPropertyChanged("VorsorgenEingabenVisibility");
        }

        /// <summary>
        /// Third copy step, kept as a method like the others: after confirmation
        /// Variante4.CopyValues takes Variante3, then all bindings refresh and the analysis is
        /// recalculated.
        /// </summary>
        private void CopyCalculation3Action(object x)
        {
            if (MessageBoxHelper.Question("Möchten Sie die Daten jetzt übernehmen?"))
            {
                SelectedItem.LVRVAnalyseVorgaben.Variante4.CopyValues(SelectedItem.LVRVAnalyseVorgaben.Variante3);
                OnPropertyChanged("");
                Calculate();
            }
        }
    }
}
