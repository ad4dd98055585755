/*
 * Shows a print preview window for a print_object. Load turns the print_object into a DWrapper of
 * rendered pages, and the window draws one page at a time onto the draw surface, with a bookmark
 * tree, paging, zoom, printing, PDF export and mail. Load must run before ShowViewer, which
 * refuses to open when no pages were produced. OnApplyTemplate builds the bookmark tree and wires
 * the events, but drawing starts only in the Loaded handler. The shared state is page, ZoomTyp and
 * dw.scale_factor: navigation changes page, zoom controls change the factor or mode, and
 * auto_scale recomputes the factor in the automatic modes before calling draw_page.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.ViewModel;
using Steuerelemente;
using DrawingWrapper;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Finanzplaner.WPF.Common
{
    internal sealed partial class PDFViewer : Window
    {
        /// <summary>
        /// A4 portrait size in centimetres; for landscape pages, auto_scale and draw_page swap
        /// width and height.
        /// </summary>
        private const double din4_width_in_cm = 21.0f;
        private const double din4_height_in_cm = 29.7;
		private DWrapper dw;
		private XmlData _xmldata;
        private Fall _fall;
        private Einstellungen _einstellungen;
        public int _page;
        /// <summary>
        /// Set in the Loaded handler; until then the SizeChanged and StateChanged handlers do not
        /// rescale.
        /// </summary>
        private bool is_ready = false;
        /// <summary>
        /// While true, draw_page returns without drawing. It starts true until the window has
        /// loaded, and it is raised briefly while the tree selection is synced, so the redraw that
        /// selection triggers is skipped.
        /// </summary>
        private bool not_draw = true;
        private PrintZoomTyp ZoomTyp;
        private print_object _print_object;
        private string Printer = string.Empty;
        /// <summary>
        /// Set by Load when the generated document has no pages; ShowViewer then shows a message
        /// instead of the window.
        /// </summary>
        private bool no_pages = false;
        private fpMessageBoxView CloseBox;
	
	    public PDFViewer()
        {
            InitializeComponent();
            // Reads data and settings from the shared XmlDataWPF instance. The DWrapper created
            // here is replaced by Load whenever a print_object is given.
            _xmldata = XmlDataWPF.Instance.XmlData;

            _fall = XmlDataWPF.Instance.Eingaben.Fall;
            _einstellungen = XmlDataWPF.Instance.Einstellungen;
            dw = new DWrapper(PrintHelpers.getResourcesAssembly());


            ZoomTyp = PrintZoomTyp.Autofit;

            // Any version other than P hides the mail button and uses the standard window icon.
            if (Finanzplaner.Registrierung.FPVersionStatic != eFPVersion.P)
            {
                btnMail.Visibility = Visibility.Hidden;

                var icon = BitmapResourcenHelper.GetBitmapImageFromResource(System.Reflection.Assembly.GetExecutingAssembly(), "Finanzplaner.WPF.Resources.FinanzPlaner_Standard_32.png");
                if (icon != null)
                {
                    this.Icon = icon;
                }
            }

            if (UIHelper.SubWinState == SubWindowState.Fullscreen)
            {
                this.WindowState = WindowState.Maximized;
            }

            // The text box is 1-based and page is 0-based. With 5 pages, entering 3 sets page 2.
            // Entering 9 clamps to page 4 and shows "5", and entering 0 or a negative number shows
            // "1". Text that is not a number is replaced by the current page number.
            txtseite.LostFocus += (sender, e) =>
            {
                int seite = 0;
                if (int.TryParse(txtseite.Text, out seite))
                {
                    if (seite > 0 && seite <= dw.page_count)
                    {
                        page = seite - 1;
                        CheckButtons(page);
                        draw_page();
                    }
                    else
                    {
                        if (seite > dw.page_count)
                        {
                            page = dw.page_count - 1;
                        }
                        if (seite < 1)
                        {
                            page = 0;
                        }
                        txtseite.Text = (page + 1).ToString();
                        CheckButtons(page);
                        draw_page();
                    }
                }
                else
                {
                    txtseite.Text = (page + 1).ToString();
                }
            };
        }

        /// <summary>
        /// Zero-based index of the displayed page within dw.
        /// </summary>
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }

        /// <summary>
        /// Only a combined_print_object asks for confirmation before closing. A negative answer in
        /// the callback cancels the close. If the callback has not run by the time ShowDialog
        /// returns, flag is still true and the close is cancelled too.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (_print_object is combined_print_object)
            {
                bool flag = true;
                CloseBox = new fpMessageBoxView(delegate(bool b)
                {
                    flag = false;
                    if (!b)
                    {
                        e.Cancel = true;
                    }
                })
                {
                    Text = "Möchten Sie die Druckvorschau wirklich verlassen?",
                    Title = "Druck verlassen",
                };
                CloseBox.ShowDialog();
                if (flag)
                {
                    e.Cancel = true;
                }
            }
            // Passes the closing request on to the base class, so its Closing handlers run and
            // can see e.Cancel.
            base.OnClosing(e);
        }

		#region Onapplytemplate
		/// <summary>
		/// Runs once the template is applied. It disables paging for a one-page document, wires the
		/// events, and fills the bookmark tree in page order: cover page, then the table of
		/// contents with one child per page, then the document outlines.
		/// </summary>
		public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (dw.page_count == 1)
            {
                btnPageLeft.IsEnabled = false;
                btnPageRight.IsEnabled = false;
            }
            // Zoom 
            AddEvents();
            btnBildErweitern.Command = new DelegateCommand(delegate(object a)
            {
                ZoomTyp = PrintZoomTyp.Width;
                auto_scale();
            });

            btnBildSchrumpfen.Command = new DelegateCommand(delegate(object a)
            {
                ZoomTyp = PrintZoomTyp.Autofit;
                auto_scale();
            });

            // Counts the pages placed before the table of contents; the cover page, when present,
            // is page 0.
            int page_nr = 0;
            //Deckblatt
            if (dw.has_coverpage)
            {
                fpTreeViewItem tvi = GetTreeViewItem("Deckblatt", page_nr);
                treeoutLines.Items.Add(tvi);
                page_nr++;
            }

            // Inhaltsverzeichnis eintragen
            if (dw.has_inhaltsverzeichnis)
            {
                // Left at the default tag -1, which the selection handler maps to the first
                // table-of-contents page.
                fpTreeViewItem tvi = GetTreeViewItem("Inhaltsverzeichnis");
                // With a cover page and two table-of-contents pages, j runs over 1 and 2, labelled
                // "Seite 1" and "Seite 2". Without a cover page, j runs over 0 and 1, and the
                // labels add 1 to get the same text.
                for (int j = page_nr; j < dw.inhaltsverzeichnis.AnzahlSeiten + page_nr; j++)
                {
                    fpTreeViewItem tvi_seite = GetTreeViewItem("Seite " + j.ToString(), j);
                    if (!dw.has_coverpage)
                    {
                        tvi_seite = GetTreeViewItem("Seite " + (j + 1).ToString(), j);
                    }
                    tvi.Items.Add(tvi_seite);
                }
                treeoutLines.Items.Add(tvi);
            }

            AddItemToTreeView(null, dw.RootOutline.outlines);
            // The bookmark panel is made visible only when the tree has at least one entry.
            if (treeoutLines.Items.Count > 0)
            {
                stackLesezeichen.Visibility = Visibility.Visible;
            }
            // Zeichnen

            this.Loaded += delegate(object sender, RoutedEventArgs e)
            {
                // Drawing is enabled only now, because auto_scale needs the window's actual size.
                // is_ready is set after the first draw, so resize events rescale only after that.
                not_draw = false;
                auto_scale();
                is_ready = true;
            };

        }
		#endregion

		#region seitenbuttons
        /// <summary>
        /// Clamps this.page into 0 to page_count - 1 and enables each paging button only where a
        /// move in that direction is possible. With 3 pages, page 3 becomes 2 with "right"
        /// disabled, and page -1 becomes 0 with "left" disabled. The parameter is named _page like
        /// the backing field, and this.page is what gets read and written after the first check.
        /// </summary>
        private void CheckButtons(int _page)
        {
            if (_page <= 0)
            {
                this.btnPageLeft.IsEnabled = false;
                this.page = 0;
            }

            if (_page < dw.page_count - 1)
            {
                this.btnPageRight.IsEnabled = true;
            }

            if (this.page >= dw.page_count - 1)
            {
                this.btnPageRight.IsEnabled = false;
                this.page = dw.page_count - 1;

            }

            if (this.page > 0)
            {
                this.btnPageLeft.IsEnabled = true;
            }
        }

        /// <summary>
        /// Gehe zur vorherigen Seite
        /// </summary>
        private void Lastpage()
        {
            page--;
            CheckButtons(page);

            //Aktualisiere den Inhaltsverzeichnis
            not_draw = true;
            // Selecting the tree item raises SelectedItemChanged, whose auto_scale does not draw
            // while not_draw is true. The auto_scale below then draws once.
            SetTreeViewSelection(treeoutLines.Items);
            not_draw = false;
            
            auto_scale();
            // A new page is shown from its top.
            scrollStack.ScrollToHome();
        }

        /// <summary>
        /// Gehe zur nächsten Seite
        /// </summary>
        private void Nextpage()
        {
            page++;
            CheckButtons(page);

            //Aktualisiere den Inhaltsverzeichnis
            not_draw = true;
            SetTreeViewSelection(treeoutLines.Items);
            not_draw = false;

            auto_scale();
            scrollStack.ScrollToHome();
        }
		#endregion

		#region Zoomtief
        /// <summary>
        /// Moves scale_factor to the next lower preset, strictly below the current value: 1.3
        /// becomes 1.25, 1 becomes 0.75, and anything at or below 0.25 becomes 0.1. Switching to
        /// manual mode keeps auto_scale from overwriting the result.
        /// </summary>
        private void ZoomIn()
        {
            ZoomTyp = PrintZoomTyp.Manuel;
            double zoom = dw.scale_factor;
            if (zoom > 8) { dw.scale_factor = 8; }
            else if (zoom > 4) { dw.scale_factor = 4; }
            else if (zoom > 2) { dw.scale_factor = 2; }
            else if (zoom > 1.5) { dw.scale_factor = 1.5; }
            else if (zoom > 1.25) { dw.scale_factor = 1.25; }
            else if (zoom > 1) { dw.scale_factor = 1; }
            else if (zoom > 0.75) { dw.scale_factor = 0.75; }
            else if (zoom > 0.5) { dw.scale_factor = 0.5; }
            else if (zoom > 0.25) { dw.scale_factor = 0.25; }
            else { dw.scale_factor = 0.1; }
            // At the 0.1 floor the factor does not change, so nothing is redrawn.
            if (zoom != dw.scale_factor)
            {
                auto_scale();
            }
        }

        /// <summary>
        /// Moves scale_factor to the next higher preset, strictly above the current value: 1
        /// becomes 1.25, 2 becomes 4, and any value of 4 or more becomes 8.
        /// </summary>
        private void ZoomOut()
        {
            ZoomTyp = PrintZoomTyp.Manuel;
            double zoom = dw.scale_factor;
            if (zoom < 0.1) { dw.scale_factor = 0.1; }
            else if (zoom < 0.25) { dw.scale_factor = 0.25; }
            else if (zoom < 0.5) { dw.scale_factor = 0.5; }
            else if (zoom < 0.75) { dw.scale_factor = 0.75; }
            else if (zoom < 1) { dw.scale_factor = 1; }
            else if (zoom < 1.25) { dw.scale_factor = 1.25; }
            else if (zoom < 1.5) { dw.scale_factor = 1.5; }
            else if (zoom < 2) { dw.scale_factor = 2; }
            else if (zoom < 4) { dw.scale_factor = 4; }
            else { dw.scale_factor = 8; }
            if (zoom != dw.scale_factor)
            {
                auto_scale();
            }
        }
		#endregion

		#region Treeview Selection
        /// <summary>
        /// Searches the tree depth-first for the item that belongs to the current page and selects
        /// it. Outline items store a 1-based page within the content, and the other items store an
        /// absolute index.
        /// </summary>
        private void SetTreeViewSelection(ItemCollection list)
        {
            foreach (fpTreeViewItem tvi in list)
            {
                //Lesezeichen
                if (tvi.Tag is OutlineContainer)
                {
                    var outline = tvi.Tag as OutlineContainer;
                    int page_count = 0;
                    //Deckblatt
                    if (dw.has_coverpage)
                    {
                        page_count++;
                    }
                    if (dw.has_inhaltsverzeichnis)
                    {
                        page_count += dw.inhaltsverzeichnis.AnzahlSeiten;
                    }

                    // Outline pages count from 1 after the cover and table-of-contents pages. With
                    // a cover page and two table-of-contents pages, outline page 1 is index 3.
                    if (page == outline.page - 1 + page_count)
                    {
                        tvi.IsSelected = true;
                        return;
                    }
                }
                else
                {
                    int ttag = (int)tvi.Tag;
                    if (page == ttag)
                    {
                        // Tag -1 marks the table-of-contents parent, whose first page is index 0
                        // without a cover page and 1 with one.
                        if (ttag == -1)
                        {
                            if (!dw.has_coverpage)
                            {
                                page = 0;
                            }
                            else
                            {
                                page = 1;
                            }
                        }
                        else
                        {
                            tvi.IsSelected = true;
                            return;
                        }
                    }
                }
                if (tvi.Items != null)
                {
                    SetTreeViewSelection(tvi.Items);
                }
            }
        }
		#endregion

		#region Auto_Scale
        /// <summary>
        /// Computes the available area from the window size, minus the bookmark column and fixed
        /// margins. In Width mode the page width fills the area. In Autofit the smaller of the
        /// width and height ratios is used, so the whole page fits. For example, a 600 by 500 area
        /// and an 800 by 1130 page give 0.75 and about 0.44, and Autofit takes 0.44. Manual mode
        /// keeps the factor. The method then draws.
        /// </summary>
        private void auto_scale()
        {
            if (page < 0)
            {
                return;
            }
            double viewWidth = (this.window.ActualWidth - leftWidth.Width.Value) - 70.0f;
            double viewHeight = (this.window.ActualHeight - topbar.Height.Value) - 60.0f;
            treeoutLines.MaxHeight = this.window.ActualHeight - 170.0f;

            if (ZoomTyp != PrintZoomTyp.Manuel)
            {
                // Ausgangszoom für din4 hochformat bestimmen
                dw.scale_factor = 1;
                double pwidth = DWrapper.scale_wpf(din4_width_in_cm);
                double pheight = DWrapper.scale_wpf(din4_height_in_cm);
                // Landscape pages swap width and height before the ratios are taken.
                if (dw.is_page_querformat(page))
                {
                    pwidth = DWrapper.scale_wpf(din4_height_in_cm);
                    pheight = DWrapper.scale_wpf(din4_width_in_cm);
                }

                if ((int)ZoomTyp == (int)PrintZoomTyp.Width)
                {
                    //B) breite
                    double zoomFactor = viewWidth / pwidth;
                    dw.scale_factor = zoomFactor;
                }
                else
                {
                    if (ZoomTyp == PrintZoomTyp.Autofit)
                    {
                        if (dw.is_page_querformat(page))
                        {
                            double wFactor = viewWidth / pwidth;
                            double hFactor = viewHeight / pheight;
                            dw.scale_factor = (wFactor < hFactor) ? wFactor : hFactor;
                        }
                        else
                        {
                            double wFactor = viewWidth / pwidth;
                            double hFactor = viewHeight / pheight;
                            dw.scale_factor = (wFactor < hFactor) ? wFactor : hFactor;
                        }
                    }
                }
            }

            (this.comboScale.Items[0] as ComboBoxItem).Content = (Math.Round(dw.scale_factor * 100, 2)).ToString() + "%";
            this.comboScale.SelectedIndex = 0;

            draw_page();
        }
		#endregion

		#region TreeViewItem
        /// <summary>
        /// Tag holds the absolute page index. The default -1 marks an entry, such as the
        /// table-of-contents parent, whose target is chosen in the selection handler.
        /// </summary>
        public fpTreeViewItem GetTreeViewItem(string titel, int page_nr = -1)
        {
            fpTreeViewItem tvi = new fpTreeViewItem();
            tvi.Tag = page_nr;
            tvi.IsExpanded = true;
            fpLabel txt = new fpLabel();
            txt.TextWrapping = TextWrapping.Wrap;
            txt.FontSize = 14;
            txt.Text = titel;
            txt.ToolTipText = titel;
            tvi.Header = txt;
            tvi.ImageSource = new BitmapImage(new Uri("/Resources/Bilder/Explorer/lesezeichen_32.png", UriKind.RelativeOrAbsolute));
            return tvi;
        }

        /// <summary>
        /// Adds one tree item per outline, recursively. A null tvi adds to the tree root, and
        /// otherwise the items go under tvi. The Tag holds the OutlineContainer so the handlers can
        /// compute its page. An empty title is shown as "-", and outlines that have children get
        /// the group icon.
        /// </summary>
        public void AddItemToTreeView(fpTreeViewItem tvi, List<OutlineContainer> list)
        {
            foreach (OutlineContainer tr in list)
            {
                fpTreeViewItem t = new fpTreeViewItem();
                t.Tag = tr;
                t.IsExpanded = true;
                fpLabel h = new fpLabel();
                h.TextWrapping = TextWrapping.Wrap;
                h.FontSize = 14;
                h.Text = tr._title;
                h.ToolTipText = tr._title;
                if (tr._title == "")
                {
                    t.Header = "-";
                }
                else
                {
                    t.Header = h;
                }
                
                t.ImageSource = new BitmapImage(new Uri("/Resources/Bilder/Explorer/lesezeichen_32.png", UriKind.RelativeOrAbsolute));
                if (tvi == null)
                {
                    treeoutLines.Items.Add(t);
                }
                else
                {
                    tvi.Items.Add(t);
                }
                if (tr.outlines.Count > 0)
                {
                    t.ImageSource = new BitmapImage(new Uri("/Resources/Bilder/Explorer/lesezeichen_gruppe_32.png", UriKind.RelativeOrAbsolute));
                    AddItemToTreeView(t, tr.outlines);
                }
            }
        }
		#endregion

		#region Load, ShowViewer, AddEvents, DruckNEU, PDF, draw_page

		/// <summary>
		/// Must be called before ShowViewer. It generates the DWrapper from the print_object,
		/// reporting progress through SetPercent, and counts a preview in the statistics. With a
		/// null print_object, the constructor's DWrapper is kept.
		/// </summary>
		public void Load(print_object print_object, Action<double> SetPercent)
        {
            _print_object = print_object;

            if (_print_object != null)
            {
                pdf_generator main = new pdf_generator(XmlDataWPF.Instance.XmlData);
                DWrapper res = main.print_pdf_NEU(_print_object, _xmldata.Eingaben, _xmldata.Einstellungen, SetPercent);
                dw = res;
					
                //Statistikupdate - Druckvorschau
                XmlDataWPF.Instance.XmlData.StatistikCounter.IncreasePrint(_print_object, XmlDataWPF.Instance.XmlData.StatistikCounter.CurrentCounterDruckvorschau);
            }

            if (dw.page_count <= 0)
            {
                no_pages = true;
            }
        }
		
        /// <summary>
        /// Opens the window without blocking, or reports an empty preview instead.
        /// </summary>
        public void ShowViewer()
        {
            if (!no_pages)
            {
                this.Show();
            }
            else
            {
                MessageBoxHelper.Exclamation("Die Vorschau kann nicht dargestellt werden, da sie keine Seiten enthält!", "");
            }
        }
	
        /// <summary>
        /// Aktionen für die Viewerlogik
        /// </summary>
        private void AddEvents()
        {
            // Resizing or maximizing recomputes the factor in the automatic modes; is_ready holds
            // this off until the first draw.
            SizeChanged += delegate(object sender, SizeChangedEventArgs e)
            {
                if (is_ready)
                {
                    auto_scale();
                }
            };
            StateChanged += delegate(object sender, EventArgs e)
            {
                if (is_ready)
                {
                    auto_scale();
                }
            };
            //Buttonclicks

            btnPageLeft.Command = new DelegateCommand(delegate(object a)
            {
                Lastpage();
            });

            btnPageRight.Command = new DelegateCommand(delegate(object a)
            {
                Nextpage();
            });

            btnZoomin.Command = new DelegateCommand(delegate(object a)
            {
                ZoomIn();
            });

            btnZoomout.Command = new DelegateCommand(delegate(object a)
            {
                ZoomOut();
            });

            // Any printing exception is shown to the user with its message, suggesting PDF export
            // instead.
            btnDruck.Command = new DelegateCommand(delegate(object a)
            {
                try
                {
                    DruckNEU();
                }
                catch (Exception q)
                {
                    MessageBoxHelper.Error("Es konnte nicht direkt auf den Drucken gedruckt werden. Bitte erzeugen Sie stattdessen eine PDF und drucken diese dann aus oder wenden Sie sich an Ihren Administrator. Die Fehlermeldung lautete: " + q.Message, "Fehler");
                }
            });

            //Tasten abfangen Aussehen
            this.window.PreviewKeyUp += delegate(object sender, KeyEventArgs e)
            {
                // Page Down and the right arrow go forward, and Page Up and the left arrow go
                // back. They do not check the button state, but CheckButtons clamps the page: on
                // the last page of 5, "right" makes page 5, which is reset to 4.
                if (e.Key == Key.Next)
                {
                    Nextpage();
                }
                if (e.Key == Key.Prior)
                {
                    Lastpage();
                }
                if (e.Key == Key.Left)
                {
                    Lastpage();
                }
                if (e.Key == Key.Right)
                {
                    this.Nextpage();

                }
            };

            //MouseWheel Events
            this.scrollStack.PreviewMouseWheel += delegate(object s, MouseWheelEventArgs e)
            {
                //mit Strg Blättern
                if ((Keyboard.IsKeyDown(Key.LeftCtrl) || this.scrollStack.ScrollableHeight == 0) && (!Keyboard.IsKeyDown(Key.LeftAlt)))
                {
                    if (e.Delta > 0 && btnPageLeft.IsEnabled)
                    {
                        Lastpage();
                    }
                    else
                        if (e.Delta < 0 && btnPageRight.IsEnabled)
                        {
                            Nextpage();
                        }
                }
                //mit Alt Zoomen
                if ((!Keyboard.IsKeyDown(Key.LeftCtrl)) && Keyboard.IsKeyDown(Key.LeftAlt))
                {
                    if (e.Delta > 0)
                    {
                        ZoomOut();
                    }
                    else
                        if (e.Delta < 0)
                        {
                            ZoomIn();
                        }
                }
            };

            comboScale.SelectionChanged += delegate(object sender, SelectionChangedEventArgs e)
            {
                // Parses the chosen entry's text, e.g. "150%", as a percentage, so 150 becomes
                // 1.5. Only a changed factor is applied. Picking any entry other than the first
                // switches to manual mode so later resizes keep it. The first entry is the
                // computed display value. Only draw_page is called, because auto_scale would
                // recompute the factor in the automatic modes.
                ComboBoxItem cbitem = e.AddedItems[0] as ComboBoxItem;
                double t = 0;
                if (cbitem.Content is string)
                {
                    if (double.TryParse((cbitem.Content as string).Replace("%", ""), out t))
                    {
                        t = t * 0.01;
                        if (t != dw.scale_factor)
                        {
                            if (comboScale.SelectedIndex != 0)
                            {
                                ZoomTyp = PrintZoomTyp.Manuel;
                            }
                            dw.scale_factor = t;
                            draw_page();
                        }
                    }
                }
            };

            //Auswahlboxen
            btnPDF.Command = new DelegateCommand(delegate(object a)
            {
                PDF();
            });

            btnMail.Command = new DelegateCommand(delegate(object a)
            {
                MAIL();
            });

            treeoutLines.SelectedItemChanged += delegate(object foh,
                                                            RoutedPropertyChangedEventArgs<object> af)
            {

                // Maps the selected item to a page index. Outlines are offset by the cover and
                // table-of-contents pages as in SetTreeViewSelection, tag -1 goes to the first
                // table-of-contents page, and any other tag is the page itself. The paging buttons
                // are then updated, and auto_scale redraws unless not_draw is set.
                fpTreeViewItem tvi = af.NewValue as fpTreeViewItem;
                if (tvi.Tag is OutlineContainer)
                {
                    var outline = tvi.Tag as OutlineContainer;
                    int page_count = 0;
                    //Deckblatt
                    if (dw.has_coverpage)
                    {
                        page_count++;
                    }
                    if (dw.has_inhaltsverzeichnis)
                    {
                        page_count += dw.inhaltsverzeichnis.AnzahlSeiten;
                    }

                    if (outline.page < dw.page_count)
                    {
                        page = outline.page - 1 + page_count;
                    }

                    page = outline.page - 1 + page_count;


                }
                else
                {
                    int ttag = (int)tvi.Tag;
                    if (ttag == -1)
                    {
                        if (!dw.has_coverpage)
                        {
                            page = 0;
                        }
                        else
                        {
                            page = 1;
                        }
                    }
                    else
                    {
                        page = ttag;
                    }
                }
                if (page > 0)
                {
                    btnPageLeft.IsEnabled = true;
                }
                if (page == 0)
                {
                    btnPageLeft.IsEnabled = false;
                }
                if (page < dw.page_count - 1)
                {
                    btnPageRight.IsEnabled = true;
                }
                if (page == dw.page_count - 1)
                {
                    btnPageRight.IsEnabled = false;
                }


                // scale_to function
                auto_scale();
            };

        }

        /// <summary>
        /// Opens the print dialog with all pages preselected and page ranges allowed. It returns
        /// without printing if the dialog is cancelled or the document is empty; otherwise the
        /// dialog's settings go to print_to_printer.
        /// </summary>
        private void DruckNEU()
        {
            PrintDialog dlg = new PrintDialog();
            dlg.PageRangeSelection = PageRangeSelection.AllPages;
            dlg.UserPageRangeEnabled = true;

            bool? answer = dlg.ShowDialog();
            if (answer != true)
            {
                return;
            }
            if (dw.page_count == 0)
            {
                return;
            }
            dw.print_to_printer(dlg);
        }

        private void MAIL()
        {
            try
            {
                // A FormatException is reported as an invalid e-mail address, and any other
                // exception with its message.
                mailPDF.Mail(dw, _print_object);
            }
            catch (System.FormatException q)
            {
                MessageBoxHelper.Error("Die E-Mail Adresse hat ein ungültiges Format. " + q.Message);
            }
            catch (Exception q)
            {
                MessageBoxHelper.Error("Es ist ein Fehler aufgetreten: " + q.Message);
            }
        }

        private void PDF()
        {
            System.Windows.Forms.SaveFileDialog fileDialog = new System.Windows.Forms.SaveFileDialog();
            // The built-in overwrite prompt is turned off because the overwrite question is asked
            // below. The default name comes from the current case and the print object.
            fileDialog.OverwritePrompt = false;
            fileDialog.Filter = "Portable Document Format (*.pdf)|*.pdf";
            fileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            string standardFilename = print_object.StaticCreateDefaultFilename(XmlDataWPF.Instance.Eingaben.Fall, _print_object.DefaultFilename);
            fileDialog.FileName = standardFilename;

            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (File.Exists(fileDialog.FileName))
                {
                    if (!MessageBoxHelper.Question("Die Datei '" + fileDialog.FileName + "' ist bereits vorhanden!\r\nMöchten Sie die Datei überschreiben?", "Datei überschreiben?", null))
                    {
                        return;
                    }
                }

                string file = fileDialog.FileName;
                var passwort = XmlDataWPF.Instance.Einstellungen.Optionen.PDFPasswort;
                // Writes the PDF with the password from the options, then opens the file only if
                // it now exists. A failure to open is reported without losing the saved file.
                var data = dw.generate_pdf(file, passwort);
                
                if (File.Exists(file))
                {
                    try
                    {
                        dw.open_pdf(file);
                    }
                    catch (Exception q)
                    {
                        MessageBoxHelper.Error("Die PDF konnte nicht geöffnet werden. Details: " + q.Message, "Fehler");
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing while not_draw is set. Otherwise it clears the surface, updates the 1-based
        /// page text and page count, sizes the surface to A4 (swapped for landscape pages), and
        /// lets dw draw the current page onto it.
        /// </summary>
        private void draw_page()
        {
            if (not_draw)
            {
                return;
            }
            draw.ClearVisuals();
            txtseite.Text = (page + 1).ToString();
            pageCounter.Text = "/ " + dw.page_count;


            if (dw.is_page_querformat(page))
            {
                draw.Height = DWrapper.scale_wpf(din4_width_in_cm);
                draw.Width = DWrapper.scale_wpf(din4_height_in_cm);
            }
            else
            {
                draw.Width = DWrapper.scale_wpf(din4_width_in_cm);
                draw.Height = DWrapper.scale_wpf(din4_height_in_cm);
            }
				
            Stopwatch stopwatch = new Stopwatch();
            stopwatch.Start();

            dw.draw_page_to_wpf(page, draw);
            stopwatch.Reset();
        }
		#endregion
	}
}
