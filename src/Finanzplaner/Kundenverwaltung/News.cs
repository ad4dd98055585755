/*
 * Models news entries and their display. NewsEintrag holds one item with change-notifying
 * properties. FpFlowDocument loads a XAML FlowDocument from disk and hooks its hyperlinks so that
 * absolute http, https and mailto links are started through Process.Start. News wraps an observed
 * FpList of entries, passes list operations on to it, and counts unread entries for two label
 * strings. Its Calculate raises GelesenChanged and refreshes those labels.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Documents;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Beschreibung eines Newseintrages.
    /// </summary>
    public sealed partial class NewsEintrag : ViewModelBase, IDeepCopy<NewsEintrag>
    {
         public NewsEintrag()
        {
        }

        /// <summary>
        /// Backing field; the property below raises PropertyChanged only when the value actually
        /// changes.
        /// </summary>
        public System.DateTime _Datum;

        /// <summary>
        /// Datum des News-Eintrags.
        /// </summary>
        [XMLParser(0, 1, "")]
        public System.DateTime Datum
        {
            get { return _Datum; }
            set
            {
                if (_Datum != value)
                {
                    _Datum = value;
                    OnPropertyChanged("Datum");
                }
            }
        }
        /// <summary>
        /// Flowdoc and Text carry no XMLParser attribute, unlike Datum, Gelesen and Filename.
        /// </summary>
        public FlowDocument _Flowdoc;

        /// <summary>
        /// Flowdokument.
        /// </summary>
        public FlowDocument Flowdoc
        {
            get { return _Flowdoc; }
            set
            {
                if (_Flowdoc != value)
                {
                    _Flowdoc = value;
                    OnPropertyChanged("Flowdoc");
                }
            }
        }
        /// <summary>
        /// Backing field for Gelesen, which News.GetUngelesen reads to count unread entries.
        /// </summary>
        public bool _Gelesen;

        /// <summary>
        /// Ist der Newseintrag schon gelesen worden, d.h. kann da verschwinden.
        /// </summary>
        [XMLParser(0, 1, "")]
        public bool Gelesen
        {
            get { return _Gelesen; }
            set
            {
                if (_Gelesen != value)
                {
                    _Gelesen = value;
                    OnPropertyChanged("Gelesen");
                }
            }
        }

        public string _Text;

        /// <summary>
        /// Text des Newseintrages.
        /// </summary>
        public string Text
        {
            get { return _Text; }
            set
            {
                if (_Text != value)
                {
                    _Text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        /// <summary>
        /// Filename names the file the entry's document belongs to.
        /// </summary>
        public string _Filename;

        /// <summary>
        /// Dateiname des Newseintrages.
        /// </summary>
        [XMLParser(0, 1, "")]
        public string Filename
        {
            get { return _Filename; }
            set
            {
                if (_Filename != value)
                {
                    _Filename = value;
                    OnPropertyChanged("Filename");
                }
            }
        }

        public System.Windows.Input.ICommand IsReadedCommand { get; set; }
        public System.Windows.Input.ICommand IsAllReadedCommand { get; set; }

        /// <summary>
        /// Copy without the receivers of the original. The flow document and the commands are
        /// shared: the document is not stored and is rebuilt from Filename.
        /// </summary>
        public NewsEintrag DeepCopy()
        {
            // MemberwiseClone copies every field shallowly, so strings, the date and the read flag
            // are copied while Flowdoc and the commands point to the same objects as the original.
            NewsEintrag output = (NewsEintrag)this.MemberwiseClone();
            // Without this step the copy would still notify the original's subscribers.
            output.ClearEventHandlers();
            return output;
        }
    }


    public sealed class FpFlowDocument
    {
        public FpFlowDocument()
        {
        }
        
    	/// <summary>
    	/// Returns an empty FlowDocument for a missing file instead of throwing. Otherwise the root
    	/// element of the XAML must be a FlowDocument; any other root makes the `as` cast null and
    	/// HookHyperlinks then throws.
    	/// </summary>
    	public static FlowDocument LoadFlowDocumentFromFile(string filePathXaml)
    	{
    		if (!System.IO.File.Exists(filePathXaml))
    			return new FlowDocument();
    		
            using (System.IO.StreamReader sr = new System.IO.StreamReader(new System.IO.FileStream(filePathXaml, System.IO.FileMode.Open, System.IO.FileAccess.Read)))
            {
                // Keeps everything up to and including the last backslash, e.g. "C:\n\a.xaml"
                // gives "C:\n\". The path must therefore be absolute with a backslash, or new Uri
                // rejects it.
                string directoryName = filePathXaml.Substring(0, filePathXaml.LastIndexOf("\\") + 1);
                System.Windows.Markup.ParserContext parserContext = new System.Windows.Markup.ParserContext();
                // With BaseUri set to the file's folder, relative references inside the XAML
                // resolve against that folder.
                parserContext.BaseUri = new Uri(directoryName, UriKind.Absolute);
                // The default and "x" namespaces are registered so the XAML can omit its own xmlns
                // declarations.
                parserContext.XmlnsDictionary.Add("", "http://schemas.microsoft.com/winfx/2006/xaml/presentation");
                parserContext.XmlnsDictionary.Add("x", "http://schemas.microsoft.com/winfx/2006/xaml");
                parserContext.XmlLang = "de-DE";
                FlowDocument fd = System.Windows.Markup.XamlReader.Load(sr.BaseStream, parserContext) as FlowDocument;
                sr.Close();

                // repair hyperlinks
                HookHyperlinks(fd);

                return fd;
            }
        }
    	
    	private static void HookHyperlinks(FlowDocument doc)
        {
            // Walks every context position from ContentStart to ContentEnd. Each element end is
            // met once, so each Hyperlink gets the handler once per call.
            TextPointer ptr = doc.ContentStart;
            while (ptr != null && ptr.CompareTo(doc.ContentEnd) <= 0)
            {
                // At an ElementEnd the pointer's Parent is the element being closed, which is how
                // the Hyperlink itself is found.
                if (ptr.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.ElementEnd)
                {
                    if (ptr.Parent is Hyperlink ) {
                        (ptr.Parent as Hyperlink).RequestNavigate += HandleRequestNavigate;
                    }
                }
                // GetNextContextPosition returns null past the end, which also ends the loop.
                ptr = ptr.GetNextContextPosition(LogicalDirection.Forward);
            }
        }
    	
    	private static void HandleRequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs args)
        {
            Uri uri = args.Uri;
            // Relative or missing URIs are ignored, because Process.Start needs a full target.
            if (uri == null || !uri.IsAbsoluteUri)
                return;
            // Only http, https and mailto, compared case-insensitively, are started; any other
            // scheme, such as file, is dropped without a message.
            if (!string.Equals(uri.Scheme, Uri.UriSchemeHttp, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(uri.Scheme, Uri.UriSchemeHttps, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(uri.Scheme, Uri.UriSchemeMailto, StringComparison.OrdinalIgnoreCase))
                return;
            // Starts the URI through the shell, so the system's default browser or mail program
            // handles it.
            System.Diagnostics.Process p = System.Diagnostics.Process.Start(uri.ToString());
        }
    	
    	public static string ExploreFlowDocument(FlowDocument doc)
    	{
    		// Requires that the first block is a Paragraph and its first inline a Run; any other
    		// layout makes a cast throw InvalidCastException, and an empty document throws
    		// NullReferenceException.
    		return ((System.Windows.Documents.Run)((Paragraph)doc.Blocks.FirstBlock).Inlines.FirstInline).Text;
    	}
    }

    public sealed partial class News : ViewModelbaseObserveCollection, IDeepCopy<News>, ViewModel.IListWrapper<NewsEintrag>, IEnumerable<NewsEintrag>, IEnumerable
    {
        public News()
        {
            // The list created by the field initializer is observed here. A list assigned later
            // through AllNews is passed to ObserveCollection by the setter.
            ObserveCollection<NewsEintrag>(_AllNews);
        }

        /// <summary>
        /// Initialized here so a new News always starts with an empty, observed list.
        /// </summary>
        private FpList<NewsEintrag> _AllNews = new FpList<NewsEintrag>();

        /// <summary>
        /// Alle News im System.
        /// </summary>
        [XMLParser(0, 1, "")]
        public FpList<NewsEintrag> AllNews
        {
            get { return _AllNews; }
            set
            {
                if (value != _AllNews)
                {
                    // ClearObserveCollection is run, if set, before the list is swapped, so the
                    // old list is handled before the new one is observed.
                    ClearObserveCollection?.Execute(null);
                    _AllNews = value;
                    // Assigning null skips observing and Calculate but still raises the AllNews
                    // change, and the list methods below then fail on the null list.
                    if (_AllNews != null)
                    {
                        ObserveCollection<NewsEintrag>(_AllNews);
                        Calculate();
                    }
                    OnPropertyChanged("AllNews");
                }
            }
        }

        public void Clear()
        {
            AllNews.Clear();
        }

        /// <summary>
        /// A new list holding a copy of every entry.
        /// </summary>
        public News DeepCopy()
        {
            // The new News observes its own empty list, and Add places each copied entry into it.
            News output = new News();
            foreach (NewsEintrag eintrag in AllNews)
            {
                // Each entry is copied with NewsEintrag.DeepCopy, so the copies share no event
                // subscribers with the originals.
                output.Add(eintrag.DeepCopy());
            }
            return output;
        }

        public void Add(NewsEintrag item)
        {
            AllNews.Add(item);
        }

        public int Count { get { return AllNews.Count; } }

        public NewsEintrag this[int index]
        {
            // A stored null entry makes the getter throw an Exception with the text "News: Out of
            // Range!".
            get { if (AllNews[index] != null) return AllNews[index]; else throw new Exception("News: Out of Range!"); }
            set { AllNews[index] = value; }
        }

        System.Collections.IEnumerator IEnumerable.GetEnumerator()
        {
            return ((AllNews as IEnumerable).GetEnumerator());
        }

        public IEnumerator<NewsEintrag> GetEnumerator()
        {
            return ((AllNews as IEnumerable<NewsEintrag>).GetEnumerator());
        }

        /// <summary>
        /// Counts entries whose Gelesen is false, e.g. 5 entries with 2 read gives 3.
        /// </summary>
        public int GetUngelesen()
        {
            int ungelesen = 0;
            foreach (NewsEintrag newsEintrag in AllNews)
            {
                if (!newsEintrag.Gelesen) ungelesen++;
            }
            return ungelesen;
        }
        public string BeschriftungUngelesen
        {
            // With 3 unread entries this reads "(3) ungelesen!"; it is recomputed on every read.
            get { return "(" + GetUngelesen().ToString() + ") ungelesen!"; }
        }
        public string BeschriftungNews
        {
            // Uses the total count of entries, read or not.
            get { return "Es wurden " + AllNews.Count.ToString() + " News Gefunden."; }
        }
        public delegate void GelesenChangedHandler();

        public event GelesenChangedHandler GelesenChanged;

        /// <summary>
        /// Also called from the AllNews setter after a new list is observed. It raises
        /// GelesenChanged, if anyone subscribed, then announces both label properties so bound
        /// views re-read them.
        /// </summary>
        protected override void Calculate()
        {
            if (GelesenChanged != null) GelesenChanged();
            OnPropertyChanged("BeschriftungNews");
            OnPropertyChanged("BeschriftungUngelesen");
        }
    }
}
