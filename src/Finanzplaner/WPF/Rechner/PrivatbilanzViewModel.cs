/*
 * Presents a private balance sheet, with assets, liabilities and equity, at a chosen date
 * (Eingaben.BilanzDatum) for the customer, the partner or both. It wraps a PrivatBilanz calculator
 * built on the shared Fall and PrivatBilanz inputs from XmlDataWPF.Instance, and it registers
 * change handlers on both and on the case's five asset and liability lists. Calculate refreshes
 * the sidebar and year range, runs BerechneKapitalkonto and then Erstellen for BilanzDatum, and
 * finally raises change notifications for every derived property. Lists, totals and pie models are
 * computed on each read from the result part chosen by Zuordnung. Editing an item opens the
 * matching child view model in a ChildWindow, and printing and Excel export are gated by the
 * registered version.
 */
using System;
using System.IO;
using System.Windows.Input;
using Finanzplaner.Allgemein;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;
using Steuerelemente.Graphics;

namespace Finanzplaner.WPF.Rechner;

internal sealed class PrivatbilanzViewModel : ViewModelBaseGUIRechentool
{
    /// <summary>
    /// The case shared through XmlDataWPF.Instance; the calculator and the Fall property both use
    /// this same object.
    /// </summary>
    private Fall _fall;
    private PrivatBilanz _rechner;

    /// <summary>
    /// True only for the Standard version; IsFPLight below is broader and is true for every version
    /// except Vollversion.
    /// </summary>
    public bool IsLocked => Registrierung.FPVersionStatic == eFPVersion.Standard;

    /// <summary>
    /// _fall and _rechner must be assigned before AddEventHandler and ObserveCollection run,
    /// because Eingaben and Fall dereference them. The five child view models go into
    /// Aufraeumliste, and the final Calculate fills years, lists and charts before first display.
    /// </summary>
    internal PrivatbilanzViewModel()
    {
        Name = "Privatbilanz";
        ShowSOS = true;
        InitSidebarAndFaq();
        Sidebar.Planungsvorgaben.Anzeigen = true;
        Sidebar.Ruhestandsvorgaben.Anzeigen = true;
        Sidebar.Einkommen.Anzeigen = true;
        Sidebar.Immobilien.Anzeigen = true;
        Sidebar.Beteiligungen.Anzeigen = true;
        Sidebar.Darlehen.Anzeigen = true;
        Sidebar.Versicherungen.Anzeigen = true;
        Sidebar.Vermoegenswerte.Anzeigen = true;
        VorsorgenViewModel = new VorsorgenViewModel(this, true, true, eVorsorgenViewModelTyp.Alle);
        DarlehenViewModel = new DarlehenViewModel(this, false);
        VermoegenViewModel = new VermoegenViewModel(this);
        ImmobilienViewModel = new ImmobilienViewModel(this);
        BeteiligungenViewModel = new BeteiligungenViewModel(this);
        _fall = XmlDataWPF.Instance.Eingaben.Fall;
        // Eingaben is assigned after the constructor runs, replacing whatever the constructor set
        // with the shared PrivatBilanz inputs.
        _rechner = new PrivatBilanz(_fall)
        {
            Eingaben = XmlDataWPF.Instance.Eingaben.PrivatBilanz
        };
        ShowZuordnungBeide = true;
        AddEventHandler(Eingaben);
        AddEventHandler(Fall);
        ObserveCollection(Fall.Immobilien.Liste);
        ObserveCollection(Fall.Vermoegenswerte.Liste);
        ObserveCollection(Fall.Vorsorgen.Liste);
        ObserveCollection(Fall.Darlehen.Liste);
        ObserveCollection(Fall.Beteiligungen.Liste);
        Drucker = new DelegateCommand(DruckerAction);
        LastYear = new DelegateCommand(LastYearAction);
        NextYear = new DelegateCommand(NextYearAction);
        Rentenbeginn = new DelegateCommand(RentenbeginnAction);
        EditCommand = new DelegateCommand(EditCommandAction);
        BerechneVerlauf = new DelegateCommand(BerechneVerlaufAction);
        Excel = new DelegateCommand(ExcelAction);
        Aufraeumliste.Add(VorsorgenViewModel);
        Aufraeumliste.Add(DarlehenViewModel);
        Aufraeumliste.Add(VermoegenViewModel);
        Aufraeumliste.Add(ImmobilienViewModel);
        Aufraeumliste.Add(BeteiligungenViewModel);
        ShowPrognosedatum = true;
        Calculate();
    }

    public VorsorgenViewModel VorsorgenViewModel { get; set; }

    public DarlehenViewModel DarlehenViewModel { get; set; }

    public ImmobilienViewModel ImmobilienViewModel { get; set; }

    public VermoegenViewModel VermoegenViewModel { get; set; }

    public BeteiligungenViewModel BeteiligungenViewModel { get; set; }

    public int ErstesJahr { get; set; }

    public int LetztesJahr { get; set; }

    /// <summary>
    /// Year of BilanzDatum. Setting it keeps day and month, e.g. 15.06.2025 set to 2030 gives
    /// AddYears(5), which is 15.06.2030. Setting the current year returns early and raises no
    /// notification.
    /// </summary>
    public int ActualPlanungsjahr
    {
        get { return Eingaben.BilanzDatum.Year; }
        set
        {
            if (value == Eingaben.BilanzDatum.Year)
            {
                return;
            }

            // Shifting by whole years moves 29 February to 28 February when the target year is not
            // a leap year.
            Eingaben.BilanzDatum = Eingaben.BilanzDatum.AddYears(value - Eingaben.BilanzDatum.Year);
            OnPropertyChanged(nameof(ActualPlanungsjahr));
        }
    }

    /// <summary>
    /// Export runs only in the Vollversion; every other version gets the Pro warning.
    /// WriteExcelFile is passed in as the callback that writes the file.
    /// </summary>
    private void ExcelAction(object parameter)
    {
        if (Registrierung.FPVersionStatic != eFPVersion.Vollversion)
        {
            MessageBoxHelper.FPProWarning();
            return;
        }

        var fileName = ExcelExportHelper.GetFileName(_fall, "Privatbilanz");
        ChildWindowContent = new ExcelExportHelper().DoExport(true, fileName, this, WriteExcelFile);
    }

    public ICommand EditCommand { get; set; }

    /// <summary>
    /// Dispatches on the runtime type of the clicked item. The first matching branch selects that
    /// item in the related child view model and opens its editor; null and any other type do
    /// nothing.
    /// </summary>
    public void EditCommandAction(object parameter)
    {
        if (parameter == null)
        {
            return;
        }

        if (parameter is Finanzplaner.Finanzierungsrechner.Finanzierungsrechner)
        {
            DarlehenViewModel.SelectedItem = parameter as Finanzplaner.Finanzierungsrechner.Finanzierungsrechner;
            ChildWindowContent = new ChildWindow(eRechner.Darlehen, DarlehenViewModel, this);
        }
        else if (parameter is Vorsorge)
        {
            VorsorgenViewModel.SelectedVorsorge = parameter as Vorsorge;
            ChildWindowContent = new ChildWindow(eRechner.Vorsorge, VorsorgenViewModel, this);
        }
        else if (parameter is VermoegensWert)
        {
            VermoegenViewModel.SelectedVermoegen = parameter as VermoegensWert;
            ChildWindowContent = new ChildWindow(eRechner.Vermoegen, VermoegenViewModel, this);
        }
        else if (parameter is Immobilie)
        {
            ImmobilienViewModel.SelectedImmobilie = parameter as Immobilie;
            ChildWindowContent = new ChildWindow(eRechner.Immobilie, ImmobilienViewModel, this);
        }
        else if (parameter is Beteiligung)
        {
            BeteiligungenViewModel.SelectedBeteiligung = parameter as Beteiligung;
            ChildWindowContent = new ChildWindow(eRechner.Beteiligung, BeteiligungenViewModel, this);
        }
    }

    public ICommand LastYear { get; set; }

    public void LastYearAction(object parameter)
    {
        // Only moves BilanzDatum back one year; this method does not call Calculate itself.
        Eingaben.BilanzDatum = Eingaben.BilanzDatum.AddYears(-1);
    }

    public ICommand BerechneVerlauf { get; set; }

    /// <summary>
    /// Builds the chart data on demand and then notifies Verlauf. Calculate never raises Verlauf,
    /// so the chart refreshes only through this command.
    /// </summary>
    public void BerechneVerlaufAction(object paramter)
    {
        _rechner.ErstelleChartDaten();
        OnPropertyChanged(nameof(Verlauf));
    }

    public ICommand NextYear { get; set; }

    public void NextYearAction(object parameter)
    {
        Eingaben.BilanzDatum = Eingaben.BilanzDatum.AddYears(1);
    }

    public ICommand Rentenbeginn { get; set; }

    public void RentenbeginnAction(object parameter)
    {
        // Jumps the balance date to the retirement start computed in the case results.
        Eingaben.BilanzDatum = _fall.Ergebnisse.Rentenbeginnzeitpunkt;
    }

    public PrivatBilanzEingaben Eingaben => _rechner.Eingaben;

    public PrivatBilanzErgebnisse Ergebnisse => _rechner.Ergebnisse;

    /// <summary>
    /// Picks the asset list by Zuordnung: Kunde, Partner, and any other value falls back to Beide.
    /// Passiva and SummeGesamt follow the same rule.
    /// </summary>
    public FpList<PrivatBilanzEintrag> Aktiva
    {
        get
        {
            if (Eingaben.Zuordnung == eZuordnung.Kunde)
            {
                return Rechner.Ergebnisse.Kunde.AktivaListe;
            }

            if (Eingaben.Zuordnung == eZuordnung.Partner)
            {
                return Rechner.Ergebnisse.Partner.AktivaListe;
            }

            return Rechner.Ergebnisse.Beide.AktivaListe;
        }
    }

    public double SummeGesamt => Eingaben.Zuordnung == eZuordnung.Kunde
        ? Rechner.Ergebnisse.Kunde.SummeAktiva
        : Eingaben.Zuordnung == eZuordnung.Partner ? Rechner.Ergebnisse.Partner.SummeAktiva : Rechner.Ergebnisse.Beide.SummeAktiva;

    public FpList<PrivatBilanzEintrag> Passiva
    {
        get
        {
            if (Eingaben.Zuordnung == eZuordnung.Kunde)
            {
                return Rechner.Ergebnisse.Kunde.PassivaListe;
            }

            if (Eingaben.Zuordnung == eZuordnung.Partner)
            {
                return Rechner.Ergebnisse.Partner.PassivaListe;
            }

            return Rechner.Ergebnisse.Beide.PassivaListe;
        }
    }

    /// <summary>
    /// Recalculates only when the value actually changes, so rebinding the same value costs
    /// nothing.
    /// </summary>
    public eZuordnung Zuordnung
    {
        get { return Eingaben.Zuordnung; }
        set
        {
            if (Eingaben.Zuordnung != value)
            {
                Eingaben.Zuordnung = value;
                Calculate();
            }
        }
    }

    public Fall Fall => _fall;

    public bool IsFPLight => Registrierung.FPVersionStatic != eFPVersion.Vollversion;

    public PrivatBilanz Rechner => _rechner;

    /// <summary>
    /// Order matters: sidebar and year range come first from the case results, and then
    /// BerechneKapitalkonto runs before Erstellen builds the balance for the current BilanzDatum.
    /// Only after that are the notifications raised, so bound views re-read properties that are
    /// already up to date, including the pie models, which are rebuilt on read.
    /// </summary>
    protected override void Calculate()
    {
        Sidebar.CheckFall(_fall);
        OnPropertyChanged(nameof(Sidebar));
        ErstesJahr = _fall.Ergebnisse.ErsterZeitpunkt.Year;
        LetztesJahr = _fall.Ergebnisse.BerechnungBisZeitpunkt.Year;
        OnPropertyChanged(nameof(ErstesJahr));
        OnPropertyChanged(nameof(LetztesJahr));
        OnPropertyChanged(nameof(Zuordnung));
        _rechner.BerechneKapitalkonto();
        _rechner.Erstellen(Eingaben.BilanzDatum);
        OnPropertyChanged(nameof(Rechner));
        OnPropertyChanged(nameof(Ergebnisse));
        OnPropertyChanged(nameof(Aktiva));
        OnPropertyChanged(nameof(Passiva));
        OnPropertyChanged(nameof(PieModelAktiva));
        OnPropertyChanged(nameof(PieModelPassiva));
        OnPropertyChanged(nameof(ActualPlanungsjahr));
        OnPropertyChanged(nameof(SummeGesamt));
    }

    private void DruckerAction(object parameter)
    {
        // Printing is blocked only for the Standard version, which is a looser gate than the
        // Vollversion-only Excel export.
        if (Registrierung.FPVersionStatic == eFPVersion.Standard)
        {
            MessageBoxHelper.FPSTDWarning();
            return;
        }

        // Print options open with Kunde preselected, whatever the current Zuordnung is.
        var po = XmlDataWPF.Instance.XmlData.GetPrivatbilanzkPO();
        ChildWindowContent =
            new ChildWindow(new PrintOptions_NEU(po, eZuordnung.Kunde, true, false),
                this, "Privatbilanz", false, true, true);
    }

    /// <summary>
    /// Rebuilt on every get with four asset slices: cash, real estate, investments and other
    /// assets. Each slice's value is WertInEuro, and its label is the name plus a line break and
    /// the Euro text. The details object is chosen by Zuordnung, with Beide as the default.
    /// </summary>
    public PieModel PieModelAktiva
    {
        get
        {
            PieModel pieModel = new PieModel();
            FiPoPen pen = new FiPoPen(new fpColor(byte.MaxValue, 5, 108, 5));
            FiPoPen pen2 = new FiPoPen(new fpColor(byte.MaxValue, 5, 78, 5));
            FiPoPen pen3 = new FiPoPen(new fpColor(byte.MaxValue, 5, 42, 5));
            FiPoPen pen4 = new FiPoPen(new fpColor(byte.MaxValue, 5, 22, 5));
            PrivatBilanzErgebnisseDetails privatBilanzErgebnisseDetails = Rechner.Ergebnisse.Beide;
            if (Eingaben.Zuordnung == eZuordnung.Kunde)
            {
                privatBilanzErgebnisseDetails = Rechner.Ergebnisse.Kunde;
            }
            else if (Eingaben.Zuordnung == eZuordnung.Partner)
            {
                privatBilanzErgebnisseDetails = Rechner.Ergebnisse.Partner;
            }

            pieModel.Add(new Pie(pen, privatBilanzErgebnisseDetails.Barvermoegen.WertInEuro,
                "Barvermögen\r\n" + privatBilanzErgebnisseDetails.Barvermoegen.WertInEuro.toEuroString()));
            pieModel.Add(new Pie(pen2, privatBilanzErgebnisseDetails.Immobilien.WertInEuro,
                "Immobilienvermögen\r\n" + privatBilanzErgebnisseDetails.Immobilien.WertInEuro.toEuroString()));
            pieModel.Add(new Pie(pen3, privatBilanzErgebnisseDetails.Kapitalanlagen.WertInEuro,
                "Kapitalanlagen\r\n" + privatBilanzErgebnisseDetails.Kapitalanlagen.WertInEuro.toEuroString()));
            pieModel.Add(new Pie(pen4, privatBilanzErgebnisseDetails.SonstigeVermoegenswerte.WertInEuro,
                "Sonstige Vermögenswerte\r\n" +
                privatBilanzErgebnisseDetails.SonstigeVermoegenswerte.WertInEuro.toEuroString()));
            return pieModel;
        }
    }

    /// <summary>
    /// Two slices from the same Zuordnung-chosen details: total liabilities drawn in red and equity
    /// in green, each labelled with its Euro amount.
    /// </summary>
    public PieModel PieModelPassiva
    {
        get
        {
            PieModel pieModel = new PieModel();
            FiPoPen pen = new FiPoPen(System.Windows.Media.Colors.Red, System.Windows.Media.Colors.Red, 1);
            FiPoPen pen2 = new FiPoPen(System.Windows.Media.Colors.Green, System.Windows.Media.Colors.Green, 1);
            PrivatBilanzErgebnisseDetails privatBilanzErgebnisseDetails = Rechner.Ergebnisse.Beide;
            if (Eingaben.Zuordnung == eZuordnung.Kunde)
            {
                privatBilanzErgebnisseDetails = Rechner.Ergebnisse.Kunde;
            }
            else if (Eingaben.Zuordnung == eZuordnung.Partner)
            {
                privatBilanzErgebnisseDetails = Rechner.Ergebnisse.Partner;
            }

            pieModel.Add(new Pie(pen, privatBilanzErgebnisseDetails.SummeVerbindlichkeiten,
                "Verbindlichkeiten\r\n" + privatBilanzErgebnisseDetails.SummeVerbindlichkeiten.toEuroString()));
            pieModel.Add(new Pie(pen2, privatBilanzErgebnisseDetails.SummeEigenkapital,
                "Eigenkapital\r\n" + privatBilanzErgebnisseDetails.SummeEigenkapital.toEuroString()));
            return pieModel;
        }
    }

    /// <summary>
    /// Converts the calculator's ChartVerlauf into a column/area chart model on each read, using
    /// 11-point x-axis labels and reversed legend order; it contains data only after
    /// ErstelleChartDaten has run.
    /// </summary>
    public ColumnAreaChartModel Verlauf
    {
        get
        {
            Chart2GUIHelperOptions options = new Chart2GUIHelperOptions
            {
                XAchseFontSize = 11.0,
                FlipLegendItems = true
            };
            return Chart2GUIHelper.GetColumnAreaChartModel(_rechner.Ergebnisse.ChartVerlauf, options);
        }
    }

    /// <summary>
    /// Callback for ExcelExportHelper.DoExport; it writes the byte array from ExportToExcel to
    /// filename unchanged.
    /// </summary>
    private void WriteExcelFile(string filename)
    {
        var array = _rechner.ExportToExcel();
        // File.Create truncates an existing file, so no bytes of an older, longer export remain.
        using (var binaryWriter = new BinaryWriter(File.Create(filename)))
        {
            binaryWriter.Write(array);
        }
    }
}
