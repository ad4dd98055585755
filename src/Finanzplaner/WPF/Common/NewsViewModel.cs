/*
 * Presents the shared news list from NewsObject for a news view and tracks which entry is
 * selected. The labels and visibilities of the read buttons are derived from that selection and
 * from the unread count. On construction it subscribes to the list's change events and reloads
 * each entry's FlowDocument from the copy in NewsObject.Dir. DoClose saves the read flags and
 * unsubscribes again. An addition selects the newest item, and a removal selects the last one
 * remaining.
 */
using System;
using System.Windows.Input;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;
using System.Windows;

namespace Finanzplaner.WPF.Common;
/// <summary>
/// Klasse NewsViewModel
/// 
/// </summary>
public sealed class NewsViewModel : ViewModelBaseGUI
{
    #region VARIABLEN
    NewsEintrag _SelectedNews;
    int _SelectedIndex;
    #endregion

    #region CONSTRUCTOR
    public NewsViewModel()
    {
        this.ShowGOC = false;
        RefreshNewsCommand = new DelegateCommand(RefreshNewsCommandAction);

        // The list outlives this view model, so the handler is removed again in DoClose.
        NewsListe.AllNews.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(AllNews_CollectionChanged);

        for (int i = 0; i < NewsListe.AllNews.Count; i++)
        {
            try
            {
                // Reads the copy that GetFiles placed in NewsObject.Dir; a failure aborts
                // construction with the full path added to the message.
                NewsListe.AllNews[i].Flowdoc = FpFlowDocument.LoadFlowDocumentFromFile(NewsObject.Dir + NewsListe.AllNews[i].Filename);
            }
            catch (Exception ee)
            {
                throw new Exception( ee.ToString() + " PFAD: "+NewsObject.Dir + NewsListe.AllNews[i].Filename);
            }
        }

        this.ObserveCollection(NewsListe.AllNews);

    }
    #endregion

    #region PROPERTY
    /// <summary>
    /// Re-raises the selection- and count-dependent properties after the base recalculation, so
    /// bound values are read again.
    /// </summary>
    protected override void Calculate()
    {
        base.Calculate();
        OnPropertyChanged("SelectedNews");
        OnPropertyChanged("IsReadedContent");
        OnPropertyChanged("IsAllReadedVisibility");
        OnPropertyChanged("IsReadedVisibility");
    }

    public News NewsListe
    {
        get
        {
            return NewsObject.Instance.Liste;
        }
    }
    public Visibility IsReadedVisibility
    {
        get
        {
            if (SelectedNews != null)
                return Visibility.Visible;
            else
                return Visibility.Collapsed;
        }
    }
    /// <summary>
    /// Button text offers to mark the selected entry unread when it is already read, and read
    /// otherwise; with no selection the read wording is shown.
    /// </summary>
    public string IsReadedContent
    {
        get
        {
            if (SelectedNews != null)
            {
                if (SelectedNews.Gelesen)
                    return "als ungelesen markieren";
                else
                    return "als gelesen markieren";
            }
            return "als gelesen markieren";
        }
    }
    /// <summary>
    /// Hidden once no entry in the whole list is unread.
    /// </summary>
    public Visibility IsAllReadedVisibility
    {
        get
        {
            if (NewsObject.GetUngelesen() == 0)
                return Visibility.Collapsed;
            else
                return Visibility.Visible;
        }
    }
    public NewsEintrag SelectedNews
    {
        get
        {
            return _SelectedNews;
        }
        // Raised so the read-button text and both visibilities refresh with the new selection.
        set
        {
            _SelectedNews = value;
            OnPropertyChanged("SelectedNews");
            OnPropertyChanged("IsReadedContent");
            OnPropertyChanged("IsAllReadedVisibility");
            OnPropertyChanged("IsReadedVisibility");
        }
    }
    public int SelectedIndex
    {
        get
        {
            return _SelectedIndex;
        }
        set
        {
            _SelectedIndex = value;
            OnPropertyChanged("SelectedIndex");
        }
    }
    #endregion

    #region METHODEN
    public override void DoClose()
    {
        if (NewsListe == null)
            return;

        NewsObject.SaveNews();
        NewsListe.AllNews.CollectionChanged -= AllNews_CollectionChanged;
    }

    void AllNews_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
        {
            // An added item is taken to be the last element and is selected along with its index;
            // SelectedIndex is left unchanged on removal.
            SelectedNews = NewsListe.AllNews[NewsListe.AllNews.Count - 1];
            SelectedIndex = NewsListe.AllNews.Count - 1;
        }

        if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
        {
            if (NewsListe.AllNews.Count > 0)
                SelectedNews = NewsListe.AllNews[NewsListe.AllNews.Count - 1];
            else
                SelectedNews = null;
        }
    }
    public ICommand RefreshNewsCommand { get; set; }
    private void RefreshNewsCommandAction(object o)
    {
    }
    #endregion
}
