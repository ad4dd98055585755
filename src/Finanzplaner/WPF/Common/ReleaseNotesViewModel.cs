/*
 * Shows the program's release notes as a FlowDocument in an fpRichTextViewer, filtered by search
 * words and by the chosen edition. The constructor reads Daten\Release_Notes.txt below the
 * application folder into ReleaseNotesKomplett. SetzeFilter copies each matching entry into
 * _ReleaseNotesFilter, grouped under its version. LoadDocument renders either that list or the
 * single selected version as headings with two-column tables, tinted by edition flags and with web
 * addresses turned into hyperlinks. Box has to be set before anything is rendered, since
 * LoadDocument does nothing without it. Changing FilterText or Auswahl re-runs the filter.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using Finanzplaner.WPF.Common.Views;
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente;

namespace Finanzplaner.WPF.Common;
/// <summary>
/// Klasse ReleaseNotesViewModel
/// 
/// </summary>
public sealed class ReleaseNotesViewModel : ViewModelBaseGUI
{
    #region VARIABLEN

    /// <summary>
    /// Absolute path of the notes file; OpenTextAction also opens this path directly.
    /// </summary>
    string _ReleaseNotesFileName = "";
    Regex _regHyperlink;
    eReleaseNotesAuswahl _Auswahl;
    Visibility _ZeigeVersionAuswahl;
    public Action LoadedAction;

    List<ReleaseNotesVersion> _ReleaseNotesFilter;
    public ReleaseNotesVersion _SelectedReleaseNote;
    public FlowDocument _Doc;
    FontFamily _ffArial = new FontFamily("Arial");
    /// <summary>
    /// SetzeFilter treats "*" as an empty filter, so the view starts in single-version mode.
    /// </summary>
    string _FilterText = "*";
    /// <summary>
    /// Document width for the single-version view; the filtered view uses 968.
    /// </summary>
    double _DokWidth = 843;

    #endregion

    #region CONSTRUCTOR
    public ReleaseNotesViewModel()
    {
        _ReleaseNotesFileName = AppDomain.CurrentDomain.SetupInformation.ApplicationBase+"Daten\\Release_Notes.txt";

        // Expression where you can find Hyperlinks
        string RegexPattern = @"(?i)\b((?:[a-z][\w-]+:(?:\/{1,3}|[a-z0-9%])|www\d{0,3}[.]|[a-z0-9.\-]+[.][a-z]{2,4}\/)(?:[^\s()<>]+|\(([^\s()<>]+|(\([^\s()<>]";
        // Second half of the pattern; only the joined string forms a valid expression.
        RegexPattern += @"+\)))*\))+(?:\(([^\s()<>]+|(\([^\s()<>]+\)))*\)|[^\s`!()\[\]{};:'"".,<>?«»“”‘’]))";
        _regHyperlink = new Regex(RegexPattern);
        this.farbeBasic = new LinearGradientBrush();
        Color c = Color.FromArgb(255, 255, 244, 201);
        // Each edition tint is a gradient between the base colour c and ColorDarkenLighten(c,
        // -30).
        Color c2 = ColorHelp.ColorDarkenLighten(c, -30);
        this.farbeBasic = ColorHelp.getLinearGradientBrush(c2, c, false, true);

        this.farbeStandard = new LinearGradientBrush();
        c = Color.FromArgb(255, 238, 248, 255);
        c2 = ColorHelp.ColorDarkenLighten(c, -30);
        this.farbeStandard = ColorHelp.getLinearGradientBrush(c2, c, false, true);

        this.farbePRO = new LinearGradientBrush();
        c = Color.FromArgb(255, 255, 232, 234);
        c2 = ColorHelp.ColorDarkenLighten(c, -30);
        this.farbePRO = ColorHelp.getLinearGradientBrush(c2, c, false, true);

        this.ShowGOC = false;

        OpenTxt = new DelegateCommand(OpenTextAction);

        // STOPUHR
        //--------------------------------------
        MultiStopWatch sw = new MultiStopWatch("");
        sw.IsActive = false;
        sw.Start("Daten laden");
        // ***************************************

        ReleaseNotesKomplett = new ReleaseNotesKomplett();

        // Box is still null here, so the SetzeFilter call below only builds the filter list and
        // LoadDocument returns at once.
        ReleaseNotesKomplett.ReadFile(_ReleaseNotesFileName);
        _ReleaseNotesFilter = new List<ReleaseNotesVersion>();
        SetzeFilter();

        // STOPUHR stoppen
        //--------------------------------------
        sw.Stop();
        //--------------------------------------
    }
    #endregion

    #region PROPERTY
    public ICommand OpenTxt { get; set; }
    public eReleaseNotesAuswahl Auswahl
    {
        get { return _Auswahl; }
        // Only a real change re-runs SetzeFilter, which rebuilds both the list and the document.
        set 
        {
            if (value != _Auswahl)
            {
                _Auswahl = value;
                OnPropertyChanged("Auswahl");

                SetzeFilter();
            }
        }
    }
    public string FilterText
    {
        get { return _FilterText; }
        set
        {
            if (value != _FilterText)
            {
                _FilterText = value;
                OnPropertyChanged("FilterText");

                SetzeFilter();
            }
        }
    }
    void SetzeFilter()
    {
        MultiStopWatch sw = new MultiStopWatch("");
        sw.IsActive = false;
        sw.Start("Filter text");

        // The text is trimmed, "*" becomes empty, the result is lowered and double spaces are
        // reduced, and it is then split at single spaces into the words passed to ContainsText.
        string t = _FilterText.Trim();

        if (t == "*")
            t = "";

        t = t.ToLower();
        t = t.Replace("  ", " ");
        string[] Items = t.Split(' ');

        _ReleaseNotesFilter.Clear();

        for (int v = 0; v < ReleaseNotesKomplett.Versionen.Count; v++)
        {
            // h counts the matches in the current version. The first match adds a new
            // ReleaseNotesVersion with that version's number and date, and every match is copied
            // into the last list element. For entries A, B and C where only B and C match, the
            // version is added at B and receives copies of B and C. A version with no match gets
            // no heading.
            int h = 0;
            for (int h2=0; h2 < ReleaseNotesKomplett.Versionen[v].Eintraege.Count; h2++)
            {
                if (ReleaseNotesKomplett.Versionen[v].Eintraege[h2].ContainsText(Items))
                {
                    if (ReleaseNotesKomplett.Versionen[v].Eintraege[h2].ContainsVersion(_Auswahl))
                    {
                        if (h == 0)
                            _ReleaseNotesFilter.Add(new ReleaseNotesVersion(ReleaseNotesKomplett.Versionen[v].Version, ReleaseNotesKomplett.Versionen[v].Datum));

                        _ReleaseNotesFilter[_ReleaseNotesFilter.Count - 1].Eintraege.Add(ReleaseNotesKomplett.Versionen[v].Eintraege[h2].Copy());
                        h++;
                    }
                }
            }
        }

        sw.Stop();

        OnPropertyChanged("ReleaseNotesFilter");

        // With no search words only the selected version is shown and the version chooser stays
        // visible. With words, every matching version is rendered at once in a wider document and
        // the chooser is hidden.
        if (t == "")
        {
            List<ReleaseNotesVersion> v = new List<ReleaseNotesVersion>();
            // With no version chosen yet the list stays empty, so LoadDocument shows its
            // no-match text instead of reading a null version.
            if (_SelectedReleaseNote != null)
                v.Add(_SelectedReleaseNote);
            LoadDocument(v);
            ZeigeVersionAuswahl = Visibility.Visible;
            DokWidth = 843;
        }
        else
        {
            LoadDocument(_ReleaseNotesFilter);
            ZeigeVersionAuswahl = Visibility.Collapsed;
            DokWidth = 968;
        }
    }
    public Visibility ZeigeVersionAuswahl
    {
        get { return _ZeigeVersionAuswahl; }
        set
        {
            if (value != _ZeigeVersionAuswahl)
            {
                _ZeigeVersionAuswahl = value;
                OnPropertyChanged("ZeigeVersionAuswahl");
            }
        }
    }
    public double DokWidth
    {
        get { return _DokWidth; }
        set
        {
            if (value != _DokWidth)
            {
                _DokWidth = value;
                OnPropertyChanged("DokWidth");
            }
        }
    }
    public void OpenTextAction(object parameter)
    {
        Process.Start(_ReleaseNotesFileName);
    }
    public LinearGradientBrush farbeBasic { get; set; }
    public LinearGradientBrush farbeStandard { get; set; }
    public LinearGradientBrush farbePRO { get; set; }
    public fpRichTextViewer Box { get; set; }
    public ReleaseNotesKomplett ReleaseNotesKomplett { get; set; }
    /// <summary>
    /// Unfiltered versions as read from the file, not the filter result.
    /// </summary>
    public List<ReleaseNotesVersion> ReleaseNotes { get {  return ReleaseNotesKomplett.Versionen; } }
    public ReleaseNotesVersion SelectedReleaseNote
    {
        get { return _SelectedReleaseNote; }
        // Selecting a version renders that version alone, whatever the filter text; LoadDocument
        // still limits its entries by Auswahl.
        set 
        {
            _SelectedReleaseNote = value;
            OnPropertyChanged("SelectedReleaseNote");

            List<ReleaseNotesVersion> v = new List<ReleaseNotesVersion>();
            v.Add(_SelectedReleaseNote);
            LoadDocument(v);
        }
    }
    public FlowDocument Doc { get { return _Doc; } }

    #endregion

    #region METHODEN
    /// <summary>
    /// Rebuilds _Doc from scratch on every call and hands it to Box; an empty or null list renders
    /// a single red no-match heading instead.
    /// </summary>
    private void LoadDocument(List<ReleaseNotesVersion> _versionen)
    {
        if (Box == null)
            return;

        // STOPUHR
        //--------------------------------------
        MultiStopWatch sw = new MultiStopWatch("");
        sw.IsActive = false;
        sw.Start("LoadDocumentNEU");
        // ***************************************

        _Doc = new FlowDocument();
        _Doc.IsHyphenationEnabled = true;
        _Doc.IsOptimalParagraphEnabled = true;

        if ((_versionen != null) && (_versionen.Count > 0))
        {
            for (int v = 0; v < _versionen.Count; v++)
            {
                ReleaseNotesVersion rlv = _versionen[v];
                Paragraph p = new Paragraph();
                p.FontSize = 24;
                p.FontFamily = _ffArial;
                p.Foreground = Brushes.Navy;
                p.FontWeight = FontWeights.Bold;
                p.Inlines.Add(new Run(rlv.VersionText));
                _Doc.Blocks.Add(p);

                Table t = new Table();
                _Doc.Blocks.Add(t);
                t.CellSpacing = 10;
                // Fixed 200-unit column for the Rechner label; the second column takes the
                // remaining width.
                t.Columns.Add(new TableColumn() { Width = new GridLength(200) });
                t.Columns.Add(new TableColumn());

                TableRowGroup trg = new TableRowGroup();
                t.RowGroups.Add(trg);

                foreach (ReleaseNotesVersionEintrag ln in rlv.Eintraege)
                {
                    // Entries are checked against the edition again because the single-version
                    // path passes an unfiltered version.
                    if (ln.ContainsVersion(_Auswahl))
                    {
                        TableRow tr = new TableRow();
                        string s = ln.Beschreibung;

                        p = new Paragraph();
                        p.FontSize = 14;
                        p.FontFamily = _ffArial;
                        p.FontWeight = FontWeights.Bold;
                        p.LineHeight = 18;
                        // Entries labelled "Achtung" get their label in red.
                        if (ln.Rechner == "Achtung")
                            p.Inlines.Add(new Run(ln.Rechner + "") { Foreground = Brushes.Red });
                        else
                            p.Inlines.Add(new Run(ln.Rechner + ""));
                        tr.Cells.Add(new TableCell(p));

                        p = new Paragraph();
                        p.FontSize = 13;
                        p.FontFamily = _ffArial;
                        p.LineHeight = 18;
                        string text = s;

                        #region Hyperlinks
                        if ((_regHyperlink != null) &&
                            (_regHyperlink.IsMatch(text)))
                        {
                            // All matches are collected first so each piece from Split can be
                            // recognised as a link by equal text.
                            MatchCollection mc = _regHyperlink.Matches(text);

                            string[] sa = _regHyperlink.Split(text);

                            // Each piece is added once; a piece that is one of the links becomes a
                            // hyperlink (a link without scheme, as www.example.de, opens as http).
                            foreach (string SingleConnect in sa)
                            {
                                string x = SingleConnect;
                                if (mc.Cast<Match>().Any(m => m.Value == x))
                                {
                                    Hyperlink l = new Hyperlink(new Run(x));
                                    Uri u;
                                    l.NavigateUri = Uri.TryCreate(x, UriKind.Absolute, out u) ? u : new Uri("http://" + x);
                                    // The handler opens the address itself through the shell.
                                    l.RequestNavigate += hlink_RequestNavigate;
                                    p.Inlines.Add(l);
                                }
                                else
                                    p.Inlines.Add(new Run(SingleConnect));
                            }
                        }
                        else
                            p.Inlines.Add(new Run(text));
                        #endregion

                        // Row tint follows the edition flags. All three set gives farbeBasic, and
                        // Standard plus PRO without Basic gives farbeStandard. Any other
                        // combination, such as Basic alone or PRO alone, gives farbePRO. With no
                        // flag set the row gets no background.
                        if ((ln.PRO) || (ln.Standard) || (ln.Basic))
                        {
                            if ((ln.Basic) && (ln.Standard) && (ln.PRO))
                                tr.Background = farbeBasic;
                            else if ((!ln.Basic) && (ln.Standard) && (ln.PRO))
                                tr.Background = farbeStandard;
                            else
                                tr.Background = farbePRO;
                        }

                        tr.Cells.Add(new TableCell(p));
                        // Cells are padded only after both exist, since Cells[1] is added just
                        // above.
                        tr.Cells[0].Padding = new Thickness(3, 5, 0, 5);
                        tr.Cells[1].Padding = new Thickness(0, 5, 0, 5);
                        t.RowGroups[0].Rows.Add(tr);
                    }
                }

                // v is below the count on every pass, so a small empty paragraph spaces every
                // version, the last one included.
                if (v != _versionen.Count)
                {
                    p = new Paragraph();
                    p.FontSize = 10;
                    p.FontFamily = _ffArial;
                    p.Inlines.Add(new Run(""));
                    _Doc.Blocks.Add(p);
                }
            }
        }
        else
        {
            Paragraph p = new Paragraph();
            p.FontSize = 24;
            p.FontFamily = _ffArial;
            p.Foreground = Brushes.Red;
            p.FontWeight = FontWeights.Bold;
            p.Inlines.Add(new Run("Keine Übereinstimmung gefunden!"));
            _Doc.Blocks.Add(p);
        }

        Box.FLOWDocument = _Doc;
        Box.LoadDocument();

        // STOPUHR stoppen
        //--------------------------------------
        sw.Stop();
        //--------------------------------------
    }
    public void WordAction(object o)
    {
    }
    /// <summary>
    /// Calls a method named TypeText on a late-bound object by reflection, with the text as its
    /// only argument, so selection needs no compile-time type.
    /// </summary>
    private void TypeText(object text, object selection)
    {
        selection.GetType().InvokeMember(
            "TypeText",
            BindingFlags.OptionalParamBinding | BindingFlags.InvokeMethod,
            null,
            selection,
            new[] { text });
    }
    public void DruckerAction(object o)
    {
    }
    void hlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
    {
        // Handled is set so the navigation request goes no further once the process is started.
        Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
        e.Handled = true;
    }
    #endregion
    
    #region HILFSPROZEDUREN
    #endregion
}
