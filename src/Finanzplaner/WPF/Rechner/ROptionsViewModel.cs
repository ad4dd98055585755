/*
 * Backs the calculation-parameter dialog, which edits the current case (Fall), the application
 * Options and two default templates, SchichtenvergleichStandard and RuhestandStandard, all taken
 * from XmlDataWPF at construction. Each command is a DelegateCommand bound to an Action method,
 * and the reset commands each ask a yes/no question first and return untouched if the user
 * declines. Other commands open sub-windows or child windows for related calculators, and the
 * inflation command first fills the shared inflation-calculator inputs from the case and a run of
 * Rechner. Version checks on Registrierung decide which options the view shows or locks.
 */
using System.Windows.Input;
using Finanzplaner.Allgemein;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Rechner.Gehaltsrechner.Childs;

namespace Finanzplaner.WPF.Rechner
{
    public sealed class ROptionsViewModel : ViewModelBaseGUIRechentool
    {
        public ROptionsViewModel()
        {
            // Captured once; PflegeheimnavigatorAction and InflationAction read
            // XmlDataWPF.Instance.Eingaben.Fall again, so they agree with this property only while
            // the shared case is not replaced.
            this.Fall = XmlDataWPF.Instance.Eingaben.Fall;
            this.InitSidebarAndFaq();
            this.Name = "Berechnungsparameter";
            // The WerkseinstellungenStandard commands act on the two templates set here, while the
            // WerkseinstellungenAktuell commands act on the case's own inputs.
            this.Options = XmlDataWPF.Instance.Einstellungen.Optionen;
            this.SchichtenvergleichStandard = XmlDataWPF.Instance.Einstellungen.Optionen.SchichtenvergleichStandard;
            this.RuhestandStandard = XmlDataWPF.Instance.Einstellungen.Optionen.RuhestandStandard;
            // The retirement planning of the case, whose saving phase the inflation calculator takes.
            this.Rechner = new Finanzplaner.InvestitionsRechner.InvestitionsRechner(this.Fall);
            this.Inflation = new DelegateCommand(this.InflationAction);
            this.Rentenwerte = new DelegateCommand(this.RentenwerteAction);
            this.SVRechengroessen = new DelegateCommand(this.SVRechengroessenAction);
            this.AddPersonSample = new DelegateCommand(this.AddPersonSampleAction);
            this.Pflegeheimnavigator = new DelegateCommand(this.PflegeheimnavigatorAction);
            this.ShowSOS = true;
            this.ShowGOC = false;
            this.ShowVideo = true;
            this.StandardwerteSetzenAllgemein = new DelegateCommand(this.StandardwerteSetzenAllgemeinAction);
            this.StandardwerteSetzenSteuer = new DelegateCommand(this.StandardwerteSetzenSteuerAction);
            this.StandardwerteSVSetzen = new DelegateCommand(this.StandardwerteSVSetzenAction);
            this.StandardwerteSVKostenSetzen = new DelegateCommand(this.StandardwerteSVKostenSetzenAction);
            this.WerkseinstellungenAktuellSVSetzen = new DelegateCommand(this.WerkseinstellungenAktuellSVSetzenAction);
            this.WerkseinstellungenAktuellSteuernSetzen = new DelegateCommand(this.WerkseinstellungenAktuellSteuernSetzenAction);
            this.WerkseinstellungenAktuellAllgemeinSetzen = new DelegateCommand(this.WerkseinstellungenAktuellAllgemeinSetzenAction);
            this.WerkseinstellungenStandardAllgemeinSetzen = new DelegateCommand(this.WerkseinstellungenStandardAllgemeinSetzenAction);
            this.WerkseinstellungenStandardSteuernSetzen = new DelegateCommand(this.WerkseinstellungenStandardSteuernSetzenAction);
            this.WerkseinstellungenStandardSVSetzen = new DelegateCommand(this.WerkseinstellungenstandardSVSetzenAction);
            this.InsoUmlage = new DelegateCommand(this.InsoUmlageAction);
            this.ShowUInfo = new DelegateCommand(this.ShowUInfoAction);
            this.CloseText = "Schließen / Speichern";
            AddZahlungKunde = new DelegateCommand(AddZahlungKundeAction);
            ClearZahlungen = new DelegateCommand(ClearZahlungenAction);
        }

        /// <summary>
        /// Visible only in the FPLight version; every other version gets Collapsed.
        /// </summary>
        public System.Windows.Visibility ZeigeProOptionen => Registrierung.FPVersionStatic != eFPVersion.FPLight ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
        /// <summary>
        /// True only for FPStandard.
        /// </summary>
        public bool StdLocked => Registrierung.FPVersionStatic == eFPVersion.FPStandard;
        /// <summary>
        /// True for every version except FPLight, so it is true exactly when ZeigeProOptionen is
        /// Collapsed.
        /// </summary>
        public bool IsFPLight => Registrierung.FPVersionStatic != eFPVersion.FPLight;
        public ICommand ClearZahlungen { get; set; }

        /// <summary>
        /// Empties Options.Zahlungen only after the user confirms; declining leaves the list as it
        /// is.
        /// </summary>
        public void ClearZahlungenAction(object parameter)
        {
            if (MessageBoxHelper.Question("Möchten Sie alle Zahlungen zurücksetzen?", "Zahlungen zurücksetzen?"))
            {
                Options.Zahlungen.Clear();
            }
        }

        public ICommand AddPersonSample { get; set; }
        /// <summary>
        /// Replaces the payment list with eleven sample entries; an empty list is filled without
        /// asking, a non-empty one only after the user agrees to lose its entries.
        /// </summary>
        private void AddPersonSampleAction(object parameter)
        {
            if(Options.Zahlungen.Count > 0)
            {
                if (!MessageBoxHelper.Question("In der Ausgabenliste befinden sich bereits Einträge.\n\nMöchten Sie diese entfernen und durch eine Beispielliste ersetzen?", "Beispielliste hinzufügen"))
                    return;
            }
                
            // Clearing first makes the samples replace, not append to, the existing entries.
            Options.Zahlungen.Clear();
            // The second constructor argument is true for seven samples and false for the four on
            // children's costs, the two kinds of Ansparraten and loan rates.
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Miete / Eigenheimfinanzierung", true));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Nebenkosten", true));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Lebenshaltungskosten (Selbst)", true));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Lebenshaltungskosten (Kinder)", false));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("KFZ-Kosten", true));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Urlaubsrücklagen", true));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Hobbys", true));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Ansparraten kurz- bis mittelfristig", false));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Ansparraten Altersvorsorge", false));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Sonstige regelmäßigen Ausgaben", true));
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung("Sonstige Raten für Darlehen oder Belastungen", false));
        }

        public ICommand Pflegeheimnavigator { get; set; }
        /// <summary>
        /// Runs the full care-cost calculation (the calculator has one mode) only to obtain the
        /// stationary care-home link, then opens it. Uses the case currently held in XmlDataWPF, not the Fall captured in the
        /// constructor.
        /// </summary>
        private void PflegeheimnavigatorAction(object parameter)
        {
            Pflegegeldrechner rechner = new Pflegegeldrechner(XmlDataWPF.Instance.Eingaben.Fall);
            rechner.Berechnen();
            MiddlewareModel.Allgemein.ProcessHelper.OpenFile(rechner.Ergebnis.PflegeheimnavigatorLinkStationaer);
        }

        public ICommand AddZahlungKunde
        {
            get;
            private set;
        }
        /// <summary>
        /// Appends an active blank entry (empty label, zero amounts, not relevant in retirement)
        /// for the user to fill in; it does not ask, and repeated clicks add repeated blanks.
        /// </summary>
        private void AddZahlungKundeAction(object parameter)
        {
            Options.Zahlungen.Add(new BedarfLiquiditaetZahlung() { Beschriftung = "", BetragHeute = 0, RelevantImRuhestand = false, BetragRuhestand = 0, Aktiv = true });
        }

        public Finanzplaner.Data.Options Options { get; set; }
        public SchichtenvergleichEingaben SchichtenvergleichStandard { get; set; }
        public RuhestandsplanungEingaben RuhestandStandard { get; set; }
        public ICommand StandardwerteSVSetzen { get; set; }
        public ICommand StandardwerteSVKostenSetzen { get; set; }

        /// <summary>
        /// Pairs each of the seven product inputs of the default template with the same product of
        /// the current case through CopyKosten, then raises a change for Fall so bindings below it
        /// re-read.
        /// </summary>
        public void StandardwerteSVKostenSetzenAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Standardwerte wiederherstellen?"))
            {
                return;
            }
            this.SchichtenvergleichStandard.BasisRente.CopyKosten(this.Fall.SchichtenvergleichEingaben.BasisRente);
            this.SchichtenvergleichStandard.Direktversicherung.CopyKosten(this.Fall.SchichtenvergleichEingaben.Direktversicherung);
            this.SchichtenvergleichStandard.UKasse.CopyKosten(this.Fall.SchichtenvergleichEingaben.UKasse);
            this.SchichtenvergleichStandard.RiesterRente.CopyKosten(this.Fall.SchichtenvergleichEingaben.RiesterRente);
            this.SchichtenvergleichStandard.Leibrente.CopyKosten(this.Fall.SchichtenvergleichEingaben.Leibrente);
            this.SchichtenvergleichStandard.InvestmentAuszahlplan.CopyKosten(this.Fall.SchichtenvergleichEingaben.InvestmentAuszahlplan);
            this.SchichtenvergleichStandard.Systemvergleich.CopyKosten(this.Fall.SchichtenvergleichEingaben.Systemvergleich);
            this.OnPropertyChanged("Fall");
        }

        public ICommand InsoUmlage { get; private set; }

        private void InsoUmlageAction(object parameter)
        {
            // Creating the SubWindow is the whole command; the instance is not kept, and Normal
            // state is used instead of UIHelper.SubWinState.
            new SubWindow(eRechner.UmlageInso, SubWindowState.Normal);
        }

        public ICommand WerkseinstellungenStandardAllgemeinSetzen { get; set; }
        /// <summary>
        /// Rebuilds the general part of the default template: the BBG, Bezugsgroesse and both
        /// Dynamik fields take WertSteigerung20 from a fresh SVRechengroessen,
        /// Rentenwert_Steigerung comes from Rentenwerte, PKVSteigerung is fixed at 4.0 and
        /// PKVSteigerungRuhestand at 3.0, and the two flags and Sterbetafel get fixed values.
        /// </summary>
        public void WerkseinstellungenStandardAllgemeinSetzenAction(object paramter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Werkseinstellungen wiederherstellen?"))
                return;
            // Its Ergebnisse are read right after construction; no calculation method is called
            // here.
            SVRechengroessen rechner = new SVRechengroessen();
            this.SchichtenvergleichStandard.BBGSteigerung = rechner.Ergebnisse.BBG_SV.WertSteigerung20;
            this.SchichtenvergleichStandard.BBGSteigerungKV = rechner.Ergebnisse.BBG_KV.WertSteigerung20;
            this.SchichtenvergleichStandard.BBGKnappschaftSteigerung = rechner.Ergebnisse.BBG_Knappschaft.WertSteigerung20;
            this.SchichtenvergleichStandard.PKVSteigerung = 4.0;
            this.SchichtenvergleichStandard.PKVSteigerungRuhestand = 3.0;
            this.SchichtenvergleichStandard.BezugsgroesseSteigerung = rechner.Ergebnisse.Bezugsgroesse.WertSteigerung20;
            // FPStandard gets 0.0; every other version takes WertSteigerung10 of Grundfreibetrag,
            // the only WertSteigerung10 read in this method.
            if (Registrierung.FPVersionStatic == eFPVersion.FPStandard)
                this.SchichtenvergleichStandard.Inflationierung_Steuertabelle = 0.0;
            else
                this.SchichtenvergleichStandard.Inflationierung_Steuertabelle = rechner.Ergebnisse.Grundfreibetrag.WertSteigerung10;
            // Both Dynamik_K and Dynamik_P get the same Durchschnittseinkommen value.
            this.SchichtenvergleichStandard.Dynamik_K = rechner.Ergebnisse.Durchschnittseinkommen.WertSteigerung20;
            this.SchichtenvergleichStandard.Dynamik_P = rechner.Ergebnisse.Durchschnittseinkommen.WertSteigerung20;
            // Created only to read DurchschnittlicheSteigerung20.
            Rentenwerte rentenwerte = new Rentenwerte();
            this.SchichtenvergleichStandard.Rentenwert_Steigerung = rentenwerte.DurchschnittlicheSteigerung20;
            this.SchichtenvergleichStandard.NeueFoerderhoechstgrenze = false;
            this.SchichtenvergleichStandard.Sterbetafel = eSterbetafeln.DAV2004R;
            this.SchichtenvergleichStandard.BRSG_Beruecksichtigen = false;
            // Passes an empty name, which WPF bindings take as all properties changed, so every
            // binding on this view model refreshes after the many template fields changed.
            OnPropertyChanged(string.Empty);
        }

        public ICommand WerkseinstellungenAktuellAllgemeinSetzen { get; set; }

        /// <summary>
        /// Resets the current case through Fall.SetzeWerkseinstellungen; unlike the Standardwerte
        /// commands it raises no change notification here.
        /// </summary>
        public void WerkseinstellungenAktuellAllgemeinSetzenAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Werkseinstellungen wiederherstellen?"))
            {
                return;
            }
            this.Fall.SetzeWerkseinstellungen();
        }

        public ICommand WerkseinstellungenAktuellSteuernSetzen { get; set; }
        /// <summary>
        /// The tax reset acts on the case's EingabenRuhestandsplanung, not on a separate tax
        /// object.
        /// </summary>
        private void WerkseinstellungenAktuellSteuernSetzenAction(object paramter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Werkseinstellungen wiederherstellen?"))
            {
                return;
            }
            this.Fall.EingabenRuhestandsplanung.SetzeWerkseinstellungen();
        }

        public ICommand WerkseinstellungenStandardSteuernSetzen { get; set; }
        /// <summary>
        /// Acts on the RuhestandStandard template, the default counterpart of
        /// WerkseinstellungenAktuellSteuernSetzenAction.
        /// </summary>
        public void WerkseinstellungenStandardSteuernSetzenAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Werkseinstellungen wiederherstellen?"))
            {
                return;
            }
            this.RuhestandStandard.SetzeWerkseinstellungen();
        }

        public ICommand WerkseinstellungenAktuellSVSetzen { get; set; }
        /// <summary>
        /// Acts on the case's SchichtenvergleichEingaben; WerkseinstellungenstandardSVSetzenAction
        /// does the same for the default template.
        /// </summary>
        private void WerkseinstellungenAktuellSVSetzenAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Werkseinstellungen wiederherstellen?"))
            {
                return;
            }
            this.Fall.SchichtenvergleichEingaben.SetzeWerkseinstellungen();
        }

        public ICommand WerkseinstellungenStandardSVSetzen { get; set; }
        private void WerkseinstellungenstandardSVSetzenAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Werkseinstellungen wiederherstellen?"))
            {
                return;
            }
            this.SchichtenvergleichStandard.SetzeWerkseinstellungen();
        }

        /// <summary>
        /// Like the two other Standardwerte commands, passes the whole XmlData to
        /// StandardwerteHelper rather than the captured Fall, then announces only Fall as changed.
        /// </summary>
        private void StandardwerteSVSetzenAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Standardwerte wiederherstellen?"))
            {
                return;
            }
            StandardwerteHelper.SetzeStandardwerteSV(XmlDataWPF.Instance.XmlData);
            this.OnPropertyChanged("Fall");
        }

        public ICommand ShowUInfo { get; private set; }

        private void ShowUInfoAction(object parameter)
        {
            // Shows childUInfo in a draggable child window with no button row by assigning
            // ChildWindowContent.
            this.ChildWindowContent = new ChildWindow(
                new childUInfo(), new childUInfoViewModel(), this,
                eChildWindowTyp.DragableClose, eChildWindowButtonsVisibility.Empty, "Informationen zu den Umlagesätzen");
        }

        public ICommand StandardwerteSetzenAllgemein { get; set; }
        private void StandardwerteSetzenAllgemeinAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Standardwerte wiederherstellen?"))
            {
                return;
            }
            StandardwerteHelper.SetzeStandardwerteAllgemein(XmlDataWPF.Instance.XmlData);
            this.OnPropertyChanged("Fall");
        }

        public ICommand StandardwerteSetzenSteuer { get; set; }

        private void StandardwerteSetzenSteuerAction(object parameter)
        {
            if (!MessageBoxHelper.Question("Möchten Sie die Standardwerte wiederherstellen?"))
            {
                return;
            }
            StandardwerteHelper.SetzeStandardwerteSteuer(XmlDataWPF.Instance.XmlData);
            this.OnPropertyChanged("Fall");
        }

        public Fall Fall { get; set; }

        public Finanzplaner.InvestitionsRechner.InvestitionsRechner Rechner { get; set; }

        /// <summary>
        /// Fixed help text; its 26.375 % is the 25 % flat tax plus 5.5 % solidarity surcharge on it
        /// (25 × 1.055), without church tax.
        /// </summary>
        public string HinweisAbgeltungssteuer
        {
            get
            {
                return "Die Abgeltungssteuer wird nur auf Zinsen des Kapitalkontos (liquides Vermögen) berechnet und ist unabhängig von der Steuerberechnung aus den Einkunftsarten. Die Steuerberechnung, die aus den Einkunftsarten resultiert, wird immer durchgeführt.\r\n\r\nIn der Ansparphase fällt bei Versicherungsprodukten für gewöhnlich keine Abgeltungssteuer an.\r\n\r\nDer steuerpflichtige Anteil am laufenden Ertrag, gibt hierbei den Anteil an, der aus Dividenden und/oder Zinsen laufend besteuert wird. Der verbleibende Anteil wird erst bei Verkauf bzw. Realisierung mit Abgeltungssteuer besteuert. Der Abgeltungssteuersatz inkl. Soli und ohne KiSt. beträgt 26,375%.";
            }
        }
        public ICommand SVRechengroessen { get; set; }

        private void SVRechengroessenAction(object parameter)
        {
            // Uses UIHelper.SubWinState for the window state, where the Inso and Rentenwerte
            // windows use Normal.
            new SubWindow(eRechner.SVRechengroessen, UIHelper.SubWinState);
        }

        public ICommand Inflation { get; set; }

        /// <summary>
        /// Pre-fills the inflation calculator's inputs held in XmlDataWPF from the case before
        /// opening it: the desired purchasing power in retirement becomes both the Kaufkrafterhalt
        /// target and the Kaufkraftverlust start capital, and the case's inflation rate goes to
        /// both parts, so with 2,000 and 2 % both parts start from 2,000 at 2 %.
        /// </summary>
        private void InflationAction(object parameter)
        {
            InflationsrechnerEingabe eingaben = XmlDataWPF.Instance.Eingaben.Inflationsrechner;
            eingaben.KaufkrafterhaltGewuenschteKaufkraft = XmlDataWPF.Instance.Eingaben.Fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand;
            eingaben.KaufkraftverlustStartkapital = eingaben.KaufkrafterhaltGewuenschteKaufkraft;
            eingaben.KaufkraftverlustInflationsrate = XmlDataWPF.Instance.Eingaben.Fall.Inflationsrate;
            eingaben.KaufkrafterhaltInflationsrate = eingaben.KaufkraftverlustInflationsrate;
            // Both horizons use the length of the saving phase from Rechner, computed for the case
            // as it stands now; no additional years are added.
            this.Rechner.Berechnen();
            // Only the whole years of DauerAnsparphase are kept, since Alter is built from Jahre
            // alone.
            eingaben.KaufkraftverlustJahre = new Alter(this.Rechner.Ergebnis.DauerAnsparphase.Jahre);
            eingaben.KaufkrafterhaltJahre = new Alter(this.Rechner.Ergebnis.DauerAnsparphase.Jahre);
            // Reset to zero on every open, so earlier entries for additional years are
            // overwritten.
            eingaben.KaufkraftverlustZusaetzlicheJahre = new Alter(0);
            // Created last, after every input above is written.
            new SubWindow(eRechner.Inflationsrechner, UIHelper.SubWinState);
        }

        public ICommand Rentenwerte { get; set; }

        /// <summary>
        /// Opens the Rentenwerte calculator in Normal state; like the other SubWindow commands it
        /// keeps no reference.
        /// </summary>
        public void RentenwerteAction(object parameter)
        {
            new SubWindow(eRechner.Rentenwerte, SubWindowState.Normal);
        }
    }
}
