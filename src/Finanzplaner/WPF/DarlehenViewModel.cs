/*
 * Presents the loan list of the current case for editing in WPF and opens the dialogs and
 * calculators that work on a single loan. The case is read once from the shared input data, and
 * the list of that case is the one bound to the grid. A collection-changed handler keeps
 * SelectedItem on a sensible entry whenever loans are added or removed, then re-raises the bound
 * list, footer and visibility properties. Most commands act on SelectedItem and place a
 * ChildWindow into VM.ChildWindowContent, so VM must host those windows. DoClose must be called to
 * detach the handler from the shared list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Text;
using System.Windows;
using System.Windows.Input;
using Finanzplaner.Finanzierungsrechner;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common;
using Finanzplaner.WPF.Controls;
using Finanzplaner.WPF.Rechner;
using FinanzplanerWPF.Common.Hilfsklassen;
using Evtatia;
using Steuerelemente;

namespace Finanzplaner.WPF
{
  /// <summary>
  /// Darlehen
  /// </summary>
  internal sealed class DarlehenViewModel : ViewModelBaseGUI
  {
    /// <summary>
    /// When true, ShowEingaben always reports Visible and ignores the visibility stored in the case
    /// results.
    /// </summary>
    bool Own_list = false;
    #region Construction and Destruction
    // der normale Konstruktur
    public DarlehenViewModel(ViewModelBaseGUI vm, bool own_list = false)
    {      
      HilfeTexte = new HilfeTexte();
      VM = vm;
      ShowGOC = false;
      Own_list = own_list;

      // Fall is taken from the shared input data instance, so every change to the list below edits
      // that shared case directly.
      Fall = XmlDataWPF.Instance.Eingaben.Fall;
      ChildWindowViewModel = vm;

      AddEventHandler(Fall);
            ObserveCollection(Darlehen);

      AddDarlehen = new DelegateCommand(AddDarlehenAction);
      DeleteDarlehen = new DelegateCommand(DeleteDarlehenAction);
      DuplicateDarlehen = new DelegateCommand(DuplicateDarlehenAction);
      Sonderzahlungen = new DelegateCommand(SonderzahlungenAction);
      CopyToFinanzierungsrechner = new DelegateCommand(CopyToFinanzierungsrechnerAction);
      CopyFromFinanzierungsrechner = new DelegateCommand(CopyFromFinanzierungsrechnerAction);
      Kapitalkonto = new DelegateCommand(KapitalkontoAction);
      Sonderzahlungen = new DelegateCommand(SonderzahlungenAction);
      TilgGrafik = new DelegateCommand(TilgGrafikAction);
      ShowDetails = new DelegateCommand(ShowDetailsAction);
      AnsparJahre = new DelegateCommand(AnsparJahreAction);
      Uebersicht = new DelegateCommand(UebersichtAction);
      LaufZeitVorgabe = new DelegateCommand(LaufZeitVorgabeAction);
      AddSonderTilgung = new DelegateCommand(AddSonderTilgungAction);
      OpenSteuern = new DelegateCommand(OpenSteuernAction);

      // The handler stays attached to the shared list until DoClose removes it; without that, the
      // list would keep this view model alive and keep calling it.
      Fall.Darlehen.Liste.CollectionChanged += Liste_CollectionChanged;

      // Each loan is recalculated once up front so that its Ergebnis values are filled before the
      // grid and the sort comparers read them.
      foreach (var item in Darlehen)
      {
        item.Berechnen();
      }
      InitSort();

      // These two delegates let the grid's header checkbox set the Aktiv flag on all loans and
      // read back their combined state, which is a nullable bool.
      Action<bool> delSetAll = (b) => { Fall.Darlehen.SetAktiv(b); };

      Func<bool?> delGetAll = () => { return Fall.Darlehen.GetAktivStatus(); };

      DCH = new DataGrid_Checkbox_Helper(delSetAll, delGetAll);
    }

    public ViewModelBaseGUI VM { get; set; }
    public HilfeTexte HilfeTexte { get; set; }
    public bool IsFPStandard { get { return Registrierung.FPVersionStatic == eFPVersion.Standard; } }

    public int Count { get { return Fall.Darlehen.Liste.Count; } }

    public eVisibility ShowEingaben
    {
      get
      {
        if(Own_list)
          return eVisibility.Visible;
        else
          return Fall.Darlehen.Ergebnisse.EingabenVisibility;
      }
    }

    public DataGrid_Checkbox_Helper DCH
    {
      get;set;
    }
    
    /// <summary>
    /// A new collection is built from the current results on every read, so the view only picks up
    /// new values when this property is raised, as UebersichtAction does.
    /// </summary>
    public ObservableCollection<DarlehenErgebnisseZahlungsJahr> Zahlungsjahre
    {
      get
      {
        return new ObservableCollection<DarlehenErgebnisseZahlungsJahr>(Fall.Darlehen.Ergebnisse.Zahlungsjahre);
      }
    }

    

    /// <summary>
    /// Bound by name from the input box in LaufZeitVorgabeAction; it holds the months typed by the
    /// user until the save command reads it.
    /// </summary>
    public int LaufzeitValue { get; set; }
    public ICommand LaufZeitVorgabe { get; set; }
    public void LaufZeitVorgabeAction(object parameter)
    {
      // The box is pre-filled with the loan's current actual term in months, so confirming without
      // editing passes that same term back to SetzeLaufzeit.
      LaufzeitValue = SelectedItem.Ergebnis.Tatsaechliche_Laufzeit_in_Monaten;

      var ib = new childInputBox(ColumnType.Monate, "Laufzeit vorgeben", "Bitte geben Sie die gewünschte Laufzeit in Monaten ein!", "LaufzeitValue");

      ChildWindow cw = new ChildWindow(ib, this, VM, new ChildWindowOptions { EnterClose = true, BtnVisi = eChildWindowButtonsVisibility.OkAbbrechen });
      // Runs only when the user confirms; any exception from SetzeLaufzeit is caught here and not
      // passed on.
      cw.SaveCommand = new DelegateCommand((a) =>
      {
        try { SelectedItem.SetzeLaufzeit(LaufzeitValue); }
        catch { }
      });

      VM.ChildWindowContent = cw;
    }
    public ICommand AnsparJahre { get; set; }
    public void AnsparJahreAction(object parameter)
    {
      var tg = new childFinanzierungAnsparung(SelectedItem.Ergebnis.Ansparjahre, SelectedItem.Ergebnis.AnsparjahreSumme);
      VM.ChildWindowContent = new ChildWindow(tg, null, VM);
    }

    // Steuern
    public ICommand OpenSteuern { get; set; }
    private void OpenSteuernAction(object a)
    {
      var vm = new TabellenRechnerSteuererfassungModel(SelectedItem.Eingaben.Steuern);
      VM.ChildWindowContent = new ChildWindow(eRechner.tabellenrechner_steuererfassung, vm, VM, null, "Steuern");
    }

    public ICommand Uebersicht { get; set; }
    private void UebersichtAction(object parameter)
    {      
      // Raising both properties first makes the overview window bind to freshly built payment
      // years and a fresh chart model.
      OnPropertyChanged(nameof(Zahlungsjahre));
      OnPropertyChanged(nameof(BeitragsVerlaufChart));
      VM.ChildWindowContent = new ChildWindow(eRechner.Darlehen_Monatsuebersicht, this, VM, null, "Darlehen: Übersicht der monatlichen Annuitäten");
    }
    public ICommand CopyToFinanzierungsrechner { get; set; }
    private void CopyToFinanzierungsrechnerAction(object parameter)
    {
      // A negative answer leaves both calculators untouched.
      if (MessageBoxHelper.Question("Möchten Sie die erfassten Darlehen in den Finanzierungsrechner übernehmen?") == false)
        return;
            
      var Eingaben = XmlDataWPF.Instance.Eingaben.FinanzierungsmelreVo;
      // Copies are appended after any loans already in the financing calculator, in list order;
      // nothing there is removed first.
      for (int i = 0; i < Darlehen.Count; i++)
        Eingaben.Darlehen.Add(Darlehen[i].DeepCopy());

      new SubWindow(eRechner.Finanzierungsrechner);
    }
    public ICommand CopyFromFinanzierungsrechner { get; set; }
    private void CopyFromFinanzierungsrechnerAction(object parameter)
    {
      if (MessageBoxHelper.Question("Möchten Sie die erfassten Darlehen in die Stammdaten übernehmen?") == false)
        return;

      var Eingaben = XmlDataWPF.Instance.Eingaben.FinanzierungsmelreVo;
      // The calculator's loans are appended to the case list, so each added item also passes
      // through Liste_CollectionChanged and ends up as the selection.
      for (int i = 0; i < Eingaben.Darlehen.Count; i++)
        XmlDataWPF.Instance.Eingaben.Fall.Darlehen.Liste.Add(Eingaben.Darlehen[i].DeepCopy());
      // Marks the case as taking loans into account, so the copied entries are included.
      XmlDataWPF.Instance.Eingaben.Fall.DarlehenBeruecksichtigen = eJaNeinUnbekannt.Ja;
      new SubWindow(eRechner.Darlehen);
    }

    public ICommand ShowDetails { get; set; }
    public void ShowDetailsAction(object parameter)
    {
      VM.ChildWindowContent = new ChildWindow(eRechner.Darlehen_Tilgungsplan, this, VM);
    }

    public ICommand Kapitalkonto { get; set; }
    private void KapitalkontoAction(object Action)
    {
      // Three gates run in order: a selection must exist, the capital account calculator must pass
      // the registration check, and the user must agree to overwrite.
      if (SelectedItem == null) return;

      if (App.MainWindow.CheckRegStatus(eRechner.KapitalkontoRechner) == false)
        return;
            
      if (MessageBoxHelper.Question("Möchten Sie die aktuellen Daten an das Kapitalkonto übergeben?\r\nDie aktuellen Daten werden überschrieben.") == false)
        return;

      // Replaces the whole capital account input with data built from the selected loan instead of
      // merging into it.
      XmlDataWPF.Instance.Eingaben.Kapitalkonto = SelectedItem.CopyToKapitalkonto();
      new SubWindow(eRechner.KapitalkontoRechner);
            
    }

    public ICommand AddSonderTilgung { get; private set; }
    private void AddSonderTilgungAction(object parameter)
    {
      // Appends an empty special repayment to the selected loan's inputs for the user to fill in.
      SelectedItem.Eingaben.Sondertilgungen.Add(new FinanzierungsRechnerSondertilgung());
    }

    public ICommand TilgGrafik { get; set; }
    public void TilgGrafikAction(object parameter)
    {
      var tg = new childTilgungGrafik(SelectedItem.Ergebnis);
      VM.ChildWindowContent = new ChildWindow(tg, null, VM);
    }

    public ICommand Sonderzahlungen { get; set; }
    public void SonderzahlungenAction(object parameter)
    {
      VM.ChildWindowContent = new ChildWindow(eRechner.Darlehen_Sondertilgungen, this, VM);
    }

    /// <summary>
    /// Keeps a valid selection after list changes, then raises the bound properties so the grid,
    /// footer and count refresh.
    /// </summary>
    private void Liste_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.Action == NotifyCollectionChangedAction.Add)
      {
        // Only the first new item is selected; if several are added at once, the others are not.
        SelectedItem = e.NewItems[0] as Finanzierungsrechner.Finanzierungsrechner;
      }
      if (e.Action == NotifyCollectionChangedAction.Remove)
      {
        // After a removal the last remaining loan is selected, for example the third of three; if
        // the list is now empty, a new unlisted loan is selected so SelectedItem never becomes
        // null.
        if (Fall.Darlehen.Liste.Count > 0)
          SelectedItem = Fall.Darlehen.Liste[Fall.Darlehen.Liste.Count - 1];
        else
          SelectedItem = new Finanzierungsrechner.Finanzierungsrechner();
      }
      Berechnen();
    }
    /// <summary>
    /// Recalculation here only raises change notifications for the bound properties; the loans
    /// themselves are not recalculated.
    /// </summary>
    protected override void Calculate()
    {
      Berechnen();
    }

    public void UpdateListe()
    {
      OnPropertyChanged(nameof(Darlehen));
      OnPropertyChanged(nameof(SelectedItem));
      OnPropertyChanged(nameof(FooterTextDarlehen));
      OnPropertyChanged(nameof(ShowEingaben));

      OnPropertyChanged(nameof(Count));
    }

    private void Berechnen()
    {
      UpdateListe();
    }

    /// <summary>
    /// Detaches from the shared list after the base close so a closed view model no longer receives
    /// list changes.
    /// </summary>
    public override void DoClose()
    {
      base.DoClose();
      Fall.Darlehen.Liste.CollectionChanged -= Liste_CollectionChanged;
    }
    #endregion
    #region Ansprechpartner
    public Fall Fall { get; set; }
    public FpList<Finanzierungsrechner.Finanzierungsrechner> Darlehen
    {
      get { return Fall.Darlehen.Liste; }
    }
    public ICommand AddDarlehen { get; private set; }

    private void AddDarlehenAction(object parameter)
    {
      // The collection-changed handler then makes this new loan the selection.
      Fall.Darlehen.Liste.Add(new Finanzierungsrechner.Finanzierungsrechner());
    }
    public ICommand DeleteDarlehen { get; private set; }
    private void DeleteDarlehenAction(object parameter)
    {
      // Clears every loan, not just the selected one, after confirmation.
      if (MessageBoxHelper.Question("Möchten Sie alle Einträge löschen?", "Alle Einträge löschen"))
        Fall.Darlehen.Liste.Clear();
    }
    public ICommand DuplicateDarlehen { get; set; }
    public void DuplicateDarlehenAction(object a)
    {
      // If nothing is selected, the exception from _SelectedItem is caught and no copy is added.
      try
      {
        var kop = _SelectedItem.DeepCopy();
        Fall.Darlehen.AddItem(kop);
      }
      catch { }
    }

    private IList<string> zuordnungenList;
    public IList<string> ZuordnungenList
    {
      get
      {
        // Built on first read and cached, so the list reflects the marital status at that moment:
        // two entries for customer and partner when it counts as two persons, otherwise only the
        // customer.
        if (zuordnungenList == null)
        {
          if (FamilienstandConverter.is2Personen(Fall.Familienstand))
            zuordnungenList = new string[] { ZuordnungsConverter.Convert(eZuordnung.Kunde), ZuordnungsConverter.Convert(eZuordnung.Partner) };
          else
            zuordnungenList = new string[] { ZuordnungsConverter.Convert(eZuordnung.Kunde) };
        }
        return zuordnungenList;
      }
    }

    /// <summary>
    /// A new list is built on each read: first one selectable entry, then three non-selectable
    /// headers, each followed by the selectable items of its group.
    /// </summary>
    public List<object> SchichtComboItems
    {
      get
      {
        var list = new List<object>();
        // direkt am Anfang
        list.Add(new fpComboBoxItem { Content = VorsorgeartConverter.Convert(eVorsorgeart.VorsorgeNichtGefordert) });

        list.Add(new fpComboBoxItem { Content = "Schicht 1", Selectable = false });
        foreach (var item in VorsorgeartConverter.EnumItemsSchicht1)
          list.Add(new fpComboBoxItem { Content = item });

        list.Add(new fpComboBoxItem { Content = "Schicht 2", Selectable = false });
        foreach (var item in VorsorgeartConverter.EnumItemsSchicht2)
          list.Add(new fpComboBoxItem { Content = item });

        list.Add(new fpComboBoxItem { Content = "Schicht 3", Selectable = false });
        foreach (var item in VorsorgeartConverter.EnumItemsSchicht3)
          list.Add(new fpComboBoxItem { Content = item });

        return list;
      }
    }
    
    public void SetSelectedItem(Finanzierungsrechner.Finanzierungsrechner item)    {
      SelectedItem = item;
    }
    Finanzierungsrechner.Finanzierungsrechner _SelectedItem;
    public Finanzierungsrechner.Finanzierungsrechner SelectedItem
    {
      get { return _SelectedItem; }
      // A null value is ignored and the previous selection is kept.
      set
      {
        if (value != null)
        {
          _SelectedItem = value;
          // Every selected loan gets AskDelete set and receives this view model's
          // ChildWindowViewModel, for both the loan and its inputs, so dialogs it opens appear in
          // the same host.
          _SelectedItem.AskDelete = true;
          value.ChildWindowViewModel = ChildWindowViewModel;
          value.Eingaben.ChildWindowViewModel = ChildWindowViewModel;          
          OnPropertyChanged(nameof(SelectedItem));
        }
      }
    }

    
    
    
    /// <summary>
    /// Builds a new chart model from the current results on every read, with fixed font sizes for
    /// bars and x-axis labels.
    /// </summary>
    public ColumnAreaChartModel BeitragsVerlaufChart
    {
      get
      {
        Chart2GUIHelperOptions options = new Chart2GUIHelperOptions();
        options.BarFontSize = 13f;
        options.XAchseFontSize = 10f;
        return Chart2GUIHelper.GetColumnAreaChartModel(Fall.Darlehen.Ergebnisse.Diagramm, options);
        
      }
    }
    
    

    /// <summary>
    /// The eleven cells line up with the grid columns by position: the loan total sits in the third
    /// cell, the annuity total in the ninth, and every other cell is empty apart from the sum sign
    /// in the first.
    /// </summary>
    public List<fpFooterCell> FooterTextDarlehen
    {
      get
      {
        string f = FormatHelper.GetFormat(eStringFormat.ZweiNachkommastellen);
        return new List<fpFooterCell>
        {
          new fpFooterCell("Σ"),
          new fpFooterCell(string.Empty),
          new fpFooterCell(Fall.Darlehen.Ergebnisse.SummeDarlehen,eStringFormat.ZweiNachkommastellen,TextAlignment.Right),
          new fpFooterCell(string.Empty),
          new fpFooterCell(string.Empty),
          new fpFooterCell(string.Empty),
          new fpFooterCell(string.Empty),
          new fpFooterCell(string.Empty),
          new fpFooterCell(Fall.Darlehen.Ergebnisse.SummeAnnuitaet,eStringFormat.ZweiNachkommastellen,TextAlignment.Right),
          new fpFooterCell(string.Empty),
          new fpFooterCell(string.Empty)
        };
      }
    }

    #endregion

    //Sortieroperationen
    private void InitSort()
    {
      SortIDCommand = new DelegateCommand(SortIDCommandAction);
      SortBemerkungCommand = new DelegateCommand(SortBemerkungCommandAction);
      SortDatumCommand = new DelegateCommand(SortDatumCommandAction);
      SortDarlehenCommand = new DelegateCommand(SortDarlehenCommandAction);
      SortDarlehenBySollZins = new DelegateCommand(SortDarlehenBySollZinsAction);
      SortDarlehenByRate = new DelegateCommand(SortDarlehenByRateAction);
      SortDarlehenByAnnui = new DelegateCommand(SortDarlehenByAnnuiAction);
      SortDarlehenByEffektivzins = new DelegateCommand(SortDarlehenByEffektivzinsAction);

    }

    public ICommand SortBemerkungCommand { get; set; }
    /// <summary>
    /// The command parameter must be a boxed bool; any other value makes the cast throw.
    /// </summary>
    public void SortBemerkungCommandAction(object a)
    {
      // Unlike the numeric comparers, true here yields descending text order, because
      // string.Compare is ascending and the flag negates it.
      if ((bool)a)
        Darlehen.Sort(new SortDarlehenByBemerkung(true));
      else
        Darlehen.Sort(new SortDarlehenByBemerkung(false));
    }
    public ICommand SortIDCommand { get; set; }
    /// <summary>
    /// True sorts by ascending ID and false by descending ID, following the comparer's flag.
    /// </summary>
    public void SortIDCommandAction(object a)
    {
      if ((bool)a)
        Darlehen.Sort(new SortDarlehenByID(true));
      else
        Darlehen.Sort(new SortDarlehenByID(false));
    }
    public ICommand SortDatumCommand { get; set; }
    public void SortDatumCommandAction(object a)
    {
      if ((bool)a)
        Darlehen.Sort(new SortDarlehenByDate(true));
      else
        Darlehen.Sort(new SortDarlehenByDate(false));
    }
    public ICommand SortDarlehenCommand { get; set; }
    public void SortDarlehenCommandAction(object a)
    {
      if ((bool)a)
        Darlehen.Sort(new SortDarlehenByDarlehen(true));
      else
        Darlehen.Sort(new SortDarlehenByDarlehen(false));
    }
    public ICommand SortDarlehenBySollZins { get; set; }
    public void SortDarlehenBySollZinsAction(object a)
    {
      if ((bool)a)
        Darlehen.Sort(new Finanzplaner.WPF.SortDarlehenBySollZins(true));
      else
        Darlehen.Sort(new Finanzplaner.WPF.SortDarlehenBySollZins(false));
    }
    public ICommand SortDarlehenByRate { get; set; }
    public void SortDarlehenByRateAction(object a)
    {
      if ((bool)a)
        Darlehen.Sort(new Finanzplaner.WPF.SortDarlehenByRate(true));
      else
        Darlehen.Sort(new Finanzplaner.WPF.SortDarlehenByRate(false));
    }
    public ICommand SortDarlehenByAnnui { get; set; }
    public void SortDarlehenByAnnuiAction(object a)
    {
      if ((bool)a)
        Darlehen.Sort(new Finanzplaner.WPF.SortDarlehenByAnnui(true));
      else
        Darlehen.Sort(new Finanzplaner.WPF.SortDarlehenByAnnui(false));
    }
    public ICommand SortDarlehenByEffektivzins { get; set; }
    public void SortDarlehenByEffektivzinsAction(object a)
    {
      if ((bool)a)
        Darlehen.Sort(new Finanzplaner.WPF.SortDarlehenByEffektivzins(true));
      else
        Darlehen.Sort(new Finanzplaner.WPF.SortDarlehenByEffektivzins(false));
    }
  }

  /// <summary>
  /// Compares loans by DarlehenID in descending order by default; the flag passed to the
  /// constructor turns this into ascending order.
  /// </summary>
  public sealed class SortDarlehenByID : IComparer<Finanzierungsrechner.Finanzierungsrechner>
  {
    private bool Sort;
    public SortDarlehenByID(bool sort)
    {
      Sort = sort;
    }

    public int Compare(Finanzierungsrechner.Finanzierungsrechner x, Finanzierungsrechner.Finanzierungsrechner y)
    {
      int returnValue;
      // For IDs 3 and 5, Compare returns 1, which puts 5 before 3; with the flag set the result
      // becomes -1 and 3 comes first.
      if (x.Ergebnis.DarlehenID < y.Ergebnis.DarlehenID) returnValue = 1;
      else if (x.Ergebnis.DarlehenID > y.Ergebnis.DarlehenID) returnValue = -1;
      else returnValue = 0;
      // Negating the result reverses the order while keeping equal values equal.
      if (Sort) returnValue *= -1;
      return returnValue;
    }
  }

  /// <summary>
  /// Orders by payout date, newest first by default and oldest first when the flag is set.
  /// </summary>
  public sealed class SortDarlehenByDate : IComparer<Finanzierungsrechner.Finanzierungsrechner>
  {
    private bool Sort;
    public SortDarlehenByDate(bool sort)
    {
      Sort = sort;
    }

    public int Compare(Finanzierungsrechner.Finanzierungsrechner x, Finanzierungsrechner.Finanzierungsrechner y)
    {
      int returnValue;
      if (x.Eingaben.Datum_Kapitalauszahlung < y.Eingaben.Datum_Kapitalauszahlung) returnValue = 1;
      else if (x.Eingaben.Datum_Kapitalauszahlung > y.Eingaben.Datum_Kapitalauszahlung) returnValue = -1;
      else returnValue = 0;
      if (Sort) returnValue *= -1;
      return returnValue;
    }
  }

  /// <summary>
  /// Orders by loan amount, largest first by default and smallest first when the flag is set.
  /// </summary>
  public sealed class SortDarlehenByDarlehen : IComparer<Finanzierungsrechner.Finanzierungsrechner>
  {
    private bool Sort;
    public SortDarlehenByDarlehen(bool sort)
    {
      Sort = sort;
    }

    public int Compare(Finanzierungsrechner.Finanzierungsrechner x, Finanzierungsrechner.Finanzierungsrechner y)
    {
      int returnValue;
      if (x.Ergebnis.Darlehen < y.Ergebnis.Darlehen) returnValue = 1;
      else if (x.Ergebnis.Darlehen > y.Ergebnis.Darlehen) returnValue = -1;
      else returnValue = 0;
      if (Sort) returnValue *= -1;
      return returnValue;
    }
  }

  /// <summary>
  /// Orders by nominal interest rate, highest first by default and lowest first when the flag is
  /// set.
  /// </summary>
  public sealed class SortDarlehenBySollZins : IComparer<Finanzierungsrechner.Finanzierungsrechner>
  {
    private bool Sort;
    public SortDarlehenBySollZins(bool sort)
    {
      Sort = sort;
    }

    public int Compare(Finanzierungsrechner.Finanzierungsrechner x, Finanzierungsrechner.Finanzierungsrechner y)
    {
      int returnValue;
      if (x.Eingaben.SollZinssatz < y.Eingaben.SollZinssatz) returnValue = 1;
      else if (x.Eingaben.SollZinssatz > y.Eingaben.SollZinssatz) returnValue = -1;
      else returnValue = 0;
      if (Sort) returnValue *= -1;
      return returnValue;
    }
  }

  /// <summary>
  /// Orders by the calculated rate, highest first by default and lowest first when the flag is set.
  /// </summary>
  public sealed class SortDarlehenByRate : IComparer<Finanzierungsrechner.Finanzierungsrechner>
  {
    private bool Sort;
    public SortDarlehenByRate(bool sort)
    {
      Sort = sort;
    }

    public int Compare(Finanzierungsrechner.Finanzierungsrechner x, Finanzierungsrechner.Finanzierungsrechner y)
    {
      int returnValue;
      if (x.Ergebnis.Rate < y.Ergebnis.Rate) returnValue = 1;
      else if (x.Ergebnis.Rate > y.Ergebnis.Rate) returnValue = -1;
      else returnValue = 0;
      if (Sort) returnValue *= -1;
      return returnValue;
    }
  }
  /// <summary>
  /// Orders by description text, unlike the numeric comparers above: without the flag the order is
  /// ascending, and with the flag it is descending.
  /// </summary>
  public sealed class SortDarlehenByBemerkung : IComparer<Finanzierungsrechner.Finanzierungsrechner>
  {
    private bool Sort;
    public SortDarlehenByBemerkung(bool sort)
    {
      Sort = sort;
    }

    public int Compare(Finanzierungsrechner.Finanzierungsrechner x, Finanzierungsrechner.Finanzierungsrechner y)
    {

      // string.Compare uses culture-sensitive comparison and places a null description before any
      // non-null text, for example null before an empty string and "A" before "B".
      int returnValue = string.Compare(x.Eingaben.Beschreibung, y.Eingaben.Beschreibung);

      if (Sort) returnValue *= -1;
      return returnValue;
    }
  }

}
