/*
 * Hosts a panel inside the calling screen as an in-place dialog: an outer border fills the area,
 * and an inner border holds a title bar, the content and a button row. The general constructor
 * turns the given content into a UserControl, chooses the data context and hides buttons or the
 * title bar as the options say. The print constructor instead shows a PrintOptions_NEU and wires
 * the print, PDF, preview and mail buttons. OnApplyTemplate centers the inner border, enables
 * dragging by the title bar and starts InAnimation, which disables the screen behind when modal.
 * OutAnimation re-enables that screen, fades out, then clears the parent view model's
 * ChildWindowContent and runs SaveCommand and ClosedCommand. Each print action swaps in an
 * IdleAnimation1, generates on a BackgroundWorker and, on completion, closes the panel through
 * KillCommand before showing the dialog, viewer or mail, or reporting the error.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Finanzplaner.Data;
using Finanzplaner.ViewModel;
using DrawingWrapper;
using Finanzplaner.WPF.Common;
using Finanzplaner.PDFGenerator;
using FinanzplanerWPF.Common.Hilfsklassen;
using System.Windows.Media;

namespace Finanzplaner.WPF.Rechner
{
    /// <summary>
    /// Interaction logic for ChildWindow.xaml
    /// </summary>
    internal sealed partial class ChildWindow : UserControl
    {
        /// <summary>
        /// Set when the left button goes down on TitelBar and cleared on release; the MouseMove
        /// handler drags only while it is true.
        /// </summary>
        bool MouseIsDown;
        /// <summary>
        /// Press point relative to the title bar; subtracting it from the mouse position in
        /// outerBorder keeps the grabbed spot of the bar under the cursor while dragging.
        /// </summary>
        Point MousePosition;
        /// <summary>
        /// Set only by the print constructor; its Eingaben and Einstellungen are handed to
        /// pdf_generator by the print, mail and PDF actions.
        /// </summary>
        XmlData _xmldata;
        /// <summary>
        /// Waiting screen of the most recently started print, PDF, preview or mail action; the
        /// SetPercent callbacks write their progress into its ProgressValue.
        /// </summary>
        IdleAnimation1 idleAnimation;
        /// <summary>
        /// Read by KillCommandAction: when true, closing the panel also removes ContentViewModel's
        /// event handlers, calls its DoClose and disposes it if it is a ViewModelBaseGUI.
        /// </summary>
        public bool doclose;
        // false: the screen behind the panel stays usable while it is open.
        bool _isModal = true;

        /// <summary>
        /// Kept from the print constructor; the mail action reads the print object from here, while
        /// the other actions use the captured printOptions parameter, which is the same object.
        /// </summary>
        private PrintOptions_NEU _printOptions_NEU;

        /// <summary>
        /// -1 leaves the panel centered; any other value is the top offset SetPositionToRightTop
        /// uses once outerBorder has loaded.
        /// </summary>
        public double SetToRightTopDouble = -1;

        /// <summary>
        /// General constructor: resolves the content into a UserControl, sets the view models and
        /// data context, then hides buttons and title-bar parts according to the options.
        /// </summary>
        public ChildWindow(object Content, ViewModelBase vmContent, ViewModelBaseGUI vmParent, ChildWindowOptions options, string titel = "")
        {
            // A null options argument falls back to ChildWindowOptions.DefaultOptions, so the
            // fields read below are never null-dereferenced.
            if (options == null)
                options = ChildWindowOptions.DefaultOptions;
            doclose = options.DoClose;
            InitializeComponent();
            // Tag holds the content's ToString(), for an eRechner content that is the enum
            // member's name.
            this.Tag = Content.ToString();

            // An IdleAnimation1 content gets no title bar, and OnApplyTemplate also skips
            // InAnimation for it, so it neither disables the screen behind nor fades in.
            if (Content is IdleAnimation1)
                options.Typ = eChildWindowTyp.Empty;

            // These four buttons belong to print mode and stay hidden for ordinary content.
            btnVorschau.Visibility = Visibility.Hidden;
            btnMail.Visibility = Visibility.Hidden;
            btnDruck.Visibility = Visibility.Hidden;
            btnPDF.Visibility = Visibility.Hidden;

            UserControl uc = null;
            // Content resolution: a UserControl is used as is, an eRechner is turned into its view
            // by VVM.GetView with options.TabIndex and vmContent, and any other object is wrapped
            // as the content of a new UserControl.
            if (Content is UserControl uc2)
                uc = uc2;
            else if (Content is eRechner)
                uc = VVM.GetView((eRechner)Content, options.TabIndex, 0, vmContent);
            else
                uc = new UserControl() { Content = Content };

            ChildContent = uc;
            ParentViewModel = vmParent;
            uc.HorizontalAlignment = HorizontalAlignment.Center;
            // When the content view brings no DataContext of its own, the parent view model serves
            // as ContentViewModel and as this control's DataContext; a non-null vmContent
            // overrides both just below.
            if ((ChildContent as UserControl).DataContext == null)
            {
                ContentViewModel = vmParent;
                DataContext = vmParent;
            }

            // A non-null vmContent becomes ContentViewModel and DataContext whatever the content
            // view brought, so it is the view model KillCommandAction tears down when doclose is
            // set.
            if (vmContent != null)
            {
                if (vmContent is ViewModelBaseGUI)
                    ContentViewModel = vmContent as ViewModelBaseGUI;
                else if (vmContent != null)
                    ContentViewModel = vmContent;
                DataContext = ContentViewModel;
            }


            // Without an explicit title the content UserControl's Tag is used; that Tag must be a
            // string or null, since the direct cast throws InvalidCastException for any other
            // type.
            if (!string.IsNullOrEmpty(titel))
                lblTitel.Text = titel;
            else
                lblTitel.Text = (string)(ChildContent as UserControl).Tag;
            // KillCommand closes without OK: OutAnimation starts without running SaveCommand, then
            // the view model is torn down if doclose is set.
            if (KillCommand == null)
                KillCommand = new CustomCommand(KillCommandAction);

            // Title bar and button row bind to this control rather than to the content view model,
            // so their bindings find KillCommand, InnerSaveCommand and the other commands here.
            TitelBar.DataContext = this;
            Buttons.DataContext = this;
            // With EnterClose, releasing Return anywhere in the panel focuses btnOk and closes as
            // OK, so SaveCommand runs after the fade-out; InnerSaveCommand is created only in this
            // case.
            if (options.EnterClose)
            {
                this.KeyUp += (s, e) =>
                {
                    if (e.Key == Key.Return)
                    {
                        btnOk.Focus();
                        InnerSaveCommandAction(null);
                    }
                };
                InnerSaveCommand = new DelegateCommand(InnerSaveCommandAction);
            }

            // OK hides the cancel button, Abbrechen hides the OK button, Empty hides the whole
            // row; any other value leaves both buttons shown.
            switch (options.BtnVisi)
            {
                case eChildWindowButtonsVisibility.OK: btnAbr.Visibility = Visibility.Hidden; break;
                case eChildWindowButtonsVisibility.Abbrechen: btnOk.Visibility = Visibility.Hidden; break;
                case eChildWindowButtonsVisibility.Empty: Buttons.Visibility = Visibility.Hidden; break;
            }
            // Dragable hides the close cross but keeps the bar for dragging; Empty hides the whole
            // title bar, so the panel shows no title and cannot be dragged.
            switch (options.Typ)
            {
                case eChildWindowTyp.Dragable: btnSch.Visibility = Visibility.Hidden; break;
                case eChildWindowTyp.Empty: TitelBar.Visibility = Visibility.Hidden; break;
            }

        }

        /// <summary>
        /// Builds ChildWindowOptions from the single arguments and delegates; titel and title mean
        /// the same thing and titel wins when both are given.
        /// </summary>
        public ChildWindow(object Content, ViewModelBase vmContent, ViewModelBaseGUI vmParent,
            eChildWindowTyp typ = eChildWindowTyp.DragableClose,
            eChildWindowButtonsVisibility buttons = eChildWindowButtonsVisibility.Empty, string titel = null, int tabIndex = 0,
            string title = null) :
            this(Content, vmContent, vmParent, new ChildWindowOptions { BtnVisi = buttons, Typ = typ, TabIndex = tabIndex }, titel ?? title)
        {
        }

        /// <summary>
        /// Print-mode constructor. By default the title bar is hidden, so lblTitel is not visible
        /// and the panel cannot be dragged; titelbalkenAnzeigen shows it. printAll, waitAnimation
        /// and savedialog are not read in this body. caption is the title under another name
        /// (titel wins). hasCloseButton shows the cancel button of the button row, ShowCloseCross
        /// the close cross of the title bar, ShowPrint the print button, ShowDisk the save-as-PDF
        /// button. showExport (or the print options' ShowExcel) shows the Excel button, which runs
        /// the calling screen's Excel command; without such a command it stays hidden. close sets
        /// doclose: closing the panel then also closes the calling screen's view model. isModal
        /// false leaves the screen behind the panel usable. osize false stretches the options over
        /// the panel instead of keeping their own size; removeSize drops a fixed width/height the
        /// options bring.
        /// </summary>
        public ChildWindow(PrintOptions_NEU printOptions, ViewModelBaseGUI thisVm, string titel = null, bool printAll = false, bool waitAnimation = true, bool savedialog = true,
            bool hasCloseButton = true, bool close = false, bool osize = true, bool removeSize = false, bool showExport = false,
            string caption = null, bool ShowCloseCross = true, bool ShowPrint = true, bool ShowDisk = true,
            bool isModal = true, bool titelbalkenAnzeigen = false)
        {
            InitializeComponent();
            // Print mode never closes as OK; preview and mail are always shown here, though mail
            // is hidden again below for the Mieter version.
            btnOk.Visibility = Visibility.Hidden;
            btnPDF.Visibility = ShowDisk ? Visibility.Visible : Visibility.Hidden;
            btnVorschau.Visibility = Visibility.Visible;
            btnMail.Visibility = Visibility.Visible;
            btnDruck.Visibility = ShowPrint ? Visibility.Visible : Visibility.Hidden;
            btnAbr.Visibility = hasCloseButton ? Visibility.Visible : Visibility.Hidden;
            btnSch.Visibility = ShowCloseCross ? Visibility.Visible : Visibility.Hidden;
            doclose = close;
            _isModal = isModal;

            _printOptions_NEU = printOptions;

            // The fixed Tag "Print" marks the panel as a print panel instead of carrying the
            // content's ToString() as in the general constructor.
            Tag = "Print";
            if (titel == null)
                titel = caption;
            if (titel != null)
                lblTitel.Text = titel;
            TitelBar.Visibility = titelbalkenAnzeigen ? Visibility.Visible : Visibility.Hidden;
            // NaN width and height let WPF layout size the options instead of the fixed values
            // they bring.
            if (removeSize)
            {
                printOptions.Width = double.NaN;
                printOptions.Height = double.NaN;
            }
            if (!osize)
            {
                printOptions.HorizontalAlignment = HorizontalAlignment.Stretch;
                printOptions.VerticalAlignment = VerticalAlignment.Stretch;
            }
            // The Excel button hands the export to the calling screen, which knows its own data.
            ICommand excel = thisVm != null ? thisVm.Excel : null;
            // Collapsed rather than Hidden, so a missing Excel button takes no space in the row.
            btnExcel.Visibility = (showExport || printOptions.ShowExcel) && excel != null ? Visibility.Visible : Visibility.Collapsed;
            btnExcel.Command = excel;
            if(Registrierung.FPVersionStatic == eFPVersion.Mieter)
                btnMail.Visibility = Visibility.Hidden;
            // Cached once here; the worker threads read Eingaben and Einstellungen through this
            // field.
            _xmldata = XmlDataWPF.Instance.XmlData;

            // Only a combined_print_object gets real progress: its actions replace SetPercent with
            // a callback, while every other print object gets an IdleAnimation1 created with true
            // and no progress callback.
            var iscombined = printOptions._printObject is combined_print_object;

            // The PDF button runs PDF(), which asks for the target file first and starts the
            // background work only after the dialog is confirmed.
            btnPDF.Command = SaveCommand = new CustomCommand((a) =>
            {
                PDF(printOptions, iscombined);
            });
            // Print flow: hide the buttons, show the waiting screen, build the document into dw on
            // the worker and count a print in the statistics, then close the panel on the UI
            // thread and show the print dialog.
            btnDruck.Command = SaveCommand = new CustomCommand((a) =>
            {
                DrawingWrapper.DWrapper dw = new DWrapper(PrintHelpers.getResourcesAssembly());
                BackgroundWorker t = new BackgroundWorker();
                // Carries a worker exception to RunWorkerCompleted, which runs on the UI thread;
                // DoWork catches everything, so failures surface only through this variable.
                Exception inner_ex = null;
                t.DoWork += (s, ee) =>
                {
                    try
                    {
                        var pp = new pdf_generator(XmlDataWPF.Instance.XmlData);
                        dw = pp.print_pdf_NEU(printOptions._printObject, _xmldata.Eingaben, _xmldata.Einstellungen, printOptions.SetPercent);
                        XmlDataWPF.Instance.XmlData.StatistikCounter.IncreasePrint(printOptions._printObject, XmlDataWPF.Instance.XmlData.StatistikCounter.CurrentCounterDruck);
                    }
                    catch (Exception ex)
                    {
                        inner_ex = ex;
                    }
                };
                t.RunWorkerCompleted += (s, ee) =>
                {
                    // The panel is closed before any dialog appears; with doclose set, this also
                    // disposes the calling view model.
                    KillCommand.Execute("");
                    if (inner_ex == null)
                    {
                        // All pages are preselected, and the user may type a page range; the
                        // configured dialog is passed to print_to_printer. Cancelling the dialog
                        // or a document of zero pages ends without printing.
                        PrintDialog pdial = new PrintDialog();
                        pdial.PageRangeSelection = PageRangeSelection.AllPages;
                        pdial.UserPageRangeEnabled = true;
                        bool? print = pdial.ShowDialog();
                        if (print != true)
                            return;
                        if (dw.page_count == 0) return;
                        try
                        {
                            dw.print_to_printer(pdial);
                        }
                        catch (Exception ex)
                        {
                            // Printer errors only show a message box, while generation errors from
                            // the worker go to ErrorHelper.SupportMail together with the print
                            // object.
                            MessageBoxHelper.Error($"Es ist ein Fehler aufgetreten: {ex.ToString()}");
                        }
                    }
                    else
                        ErrorHelper.SupportMail(inner_ex, true, printOptions._printObject);
                };
                // The buttons are hidden for the whole run, so no second action can start while
                // the worker is busy.
                Buttons.Visibility = Visibility.Hidden;


                string loadingtext = "Druck wird vorbereitet...";
                if (!iscombined)
                    idleAnimation = new IdleAnimation1(loadingtext, true);
                else
                {
                    idleAnimation = new IdleAnimation1(loadingtext, false);
                    printOptions.SetPercent = (d) =>
                    {
                        // The generator calls SetPercent from the worker thread, so the value is
                        // posted to the UI thread before it is written into the idle animation.
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            idleAnimation.ProgressValue = d;
                        }));
                    };
                }

                // The waiting screen is swapped in before the worker starts; SetNewChildContent
                // re-centers the panel for its smaller size once it has loaded.
                SetNewChildContent(idleAnimation);
                t.RunWorkerAsync();
            });
            // Preview: the PDFViewer is created on the UI thread, loaded on the worker with the
            // progress callback, and shown with ShowViewer only after the panel has closed.
            btnVorschau.Command = VorschauCommand = new CustomCommand((a) =>
                {
                    var viewer = new PDFViewer();
                    string loadingtext = "Vorbereitung läuft...";
                    if (!iscombined)
                        idleAnimation = new IdleAnimation1(loadingtext, true);
                    else
                    {
                        idleAnimation = new IdleAnimation1(loadingtext, false);
                        printOptions.SetPercent = (d) =>
                        {
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                idleAnimation.ProgressValue = d;
                            }));
                        };
                    }

                    SetNewChildContent(idleAnimation);

                    Buttons.Visibility = Visibility.Hidden;
                    var t = new BackgroundWorker { WorkerSupportsCancellation = true };
                    Exception inner_ex = null;
                    t.DoWork += (s, ee) =>
                    {
                        try
                        {
                            viewer.Load(printOptions._printObject, printOptions.SetPercent);
                        }
                        catch (Exception ex)
                        {
                            inner_ex = ex;
                        }
                    };
                    t.RunWorkerCompleted += (s, ee) =>
                    {
                        KillCommand.Execute("");
                        if (inner_ex == null)
                        {
                            viewer.ShowViewer();
                        }
                        else
                            ErrorHelper.SupportMail(inner_ex, true, printOptions._printObject);
                    };
                    t.RunWorkerAsync();
                });

            // Mail runs the same generation as printing but counts it under
            // CurrentCounterDruckPDF, and on success passes dw and the print object to
            // Allgemein.mailPDF.Mail; mail errors only show a message box.
            btnMail.Command = VorschauCommand = new CustomCommand((a) =>
                {
                    new PDFViewer();
                    string loadingtext = "Vorbereitung läuft...";
                    if (!iscombined)
                        idleAnimation = new IdleAnimation1(loadingtext, true);
                    else
                    {
                        idleAnimation = new IdleAnimation1(loadingtext, false);
                        printOptions.SetPercent = (d) =>
                        {
                            Dispatcher.BeginInvoke(new Action(() =>
                            {
                                idleAnimation.ProgressValue = d;
                            }));
                        };
                    }
                    Exception inner_ex = null;
                    SetNewChildContent(idleAnimation);
                    Buttons.Visibility = Visibility.Hidden;
                    var t = new BackgroundWorker();
                    DrawingWrapper.DWrapper dw = new DWrapper(PrintHelpers.getResourcesAssembly());
                    t.DoWork += (s, ee) =>
                    {
                        try
                        {
                            dw = new DWrapper(PrintHelpers.getResourcesAssembly());
                            pdf_generator pp = new pdf_generator(XmlDataWPF.Instance.XmlData);
                            // Reads the print object through _printOptions_NEU, which this
                            // constructor set to the same printOptions the other actions capture.
                            dw = pp.print_pdf_NEU(_printOptions_NEU._printObject, _xmldata.Eingaben, _xmldata.Einstellungen, printOptions.SetPercent);
                            XmlDataWPF.Instance.XmlData.StatistikCounter.IncreasePrint(printOptions._printObject, XmlDataWPF.Instance.XmlData.StatistikCounter.CurrentCounterDruckPDF);
                        }
                        catch (Exception ex)
                        {
                            inner_ex = ex;
                        }
                    };
                    t.RunWorkerCompleted += (s, ee) =>
                    {
                        KillCommand.Execute("");
                        if (inner_ex == null)
                        {
                            try
                            {
                                Allgemein.mailPDF.Mail(dw, printOptions._printObject);
                            }
                            catch (Exception ex)
                            {
                                MessageBoxHelper.Error(ex.ToString());
                            }
                        }
                        else
                            ErrorHelper.SupportMail(inner_ex, true, printOptions._printObject);
                    };
                    t.RunWorkerAsync();

                });
            UseSaveCommand = false;
            // Replaced unconditionally; every print action calls it before showing its result.
            KillCommand = new CustomCommand(KillCommandAction);
            // Setting ChildContent applies the app font size to the options; PrintOptions_NEU must
            // therefore be a UserControl for the setter's cast to succeed.
            ChildContent = printOptions;
            // thisVm is both content and parent view model: OutAnimation clears its
            // ChildWindowContent, and with doclose KillCommandAction disposes it.
            ContentViewModel = thisVm;
            ParentViewModel = thisVm;
            Buttons.DataContext = this;
        }

        public bool UseSaveCommand { get; set; }
        /// <summary>
        /// The view model that KillCommandAction removes handlers from, closes and disposes when
        /// doclose is true.
        /// </summary>
        public ViewModelBase ContentViewModel { get; set; }
        /// <summary>
        /// After the fade-out, OutAnimation sets its ChildWindowContent to null unless it was
        /// called with mainwindow true.
        /// </summary>
        public ViewModelBaseGUI ParentViewModel { get; set; }

        /// <summary>
        /// Setter only: true makes both borders' brushes and backgrounds transparent; false changes
        /// nothing, so a transparent panel cannot be restored through this property.
        /// </summary>
        public bool TransparentGui
        {
            set
            {
                if (value)
                {
                    innerBorder.BorderBrush = new SolidColorBrush(Colors.Transparent);
                    innerBorder.Background = new SolidColorBrush(Colors.Transparent);
                    outerBorder.BorderBrush = new SolidColorBrush(Colors.Transparent);
                    outerBorder.Background = new SolidColorBrush(Colors.Transparent);
                }
            }
        }

        /// <summary>
        /// A non-null value must be a UserControl; for any other type the as-cast yields null and
        /// setting FontSize throws NullReferenceException.
        /// </summary>
        public object ChildContent
        {
            get { return ContentObject.Content; }
            set
            {
                if (value != null)
                    (value as UserControl).FontSize = Constants.fpFontSize;
                ContentObject.Content = value;
            }
        }

        /// <summary>
        /// Setter only; replaces the content shown on btnOk.
        /// </summary>
        public string OkButtonText { set { btnOk.Content = value; } }

        /// <summary>
        /// Beginn runs here, and unless the content is an IdleAnimation1, again when the fade-in
        /// completes, so it can execute twice.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            if (Beginn != null)
                Beginn.Execute(null);

            // Once the content has loaded, focus moves to the first fpTextBoxBase, fpCombobox or
            // fpSwitch found depth-first; ChildContent must be non-null here or subscribing
            // throws.
            var uc = ChildContent as FrameworkElement;
            uc.Loaded += (s, e) =>
            {
                Control c = FindVisualChild(uc) as Control;
                if (c != null)
                    c.Focus();
            };
            outerBorder.Loaded += (sender, e) =>
            {
                // Centers the inner border through its top-left margin: an outer size of 1000x800
                // and an inner size of 400x300 give the margin (300, 250, 0, 0).
                innerBorder.Margin = new Thickness(outerBorder.ActualWidth / 2 - innerBorder.ActualWidth / 2,
                    outerBorder.ActualHeight / 2 - innerBorder.ActualHeight / 2, 0, 0);
                if (SetToRightTopDouble != -1)
                    SetPositionToRightTop();
            };
            TitelBar.MouseLeftButtonDown += (s, e) =>
            {
                MouseIsDown = true;
                MousePosition = e.GetPosition(TitelBar);
                // Capturing the mouse keeps MouseMove and MouseLeftButtonUp arriving even when the
                // pointer leaves the title bar during a fast drag.
                TitelBar.CaptureMouse();
                e.Handled = true;
            };
            TitelBar.MouseLeftButtonUp += (s, e) =>
            {
                if (MouseIsDown)
                {
                    TitelBar.ReleaseMouseCapture();
                    MouseIsDown = false;
                }
            };
            // Dragging keeps the panel at least 10 px inside the outer border: with an outer width
            // of 1000 and an inner width of 400, x is clamped to 10..590. When the inner border is
            // wider than the outer minus 20, the lower clamp runs last and x becomes 10.
            TitelBar.MouseMove += (s, e) =>
            {
                if (MouseIsDown)
                {
                    Point p = e.GetPosition(outerBorder);
                    double x = p.X - MousePosition.X - 1;
                    double y = p.Y - MousePosition.Y - 1;
                    double x_right = outerBorder.ActualWidth - innerBorder.ActualWidth - 10;
                    double y_bottom = outerBorder.ActualHeight - innerBorder.ActualHeight - 10;
                    if (x > x_right)
                        x = x_right;
                    if (y > y_bottom)
                        y = y_bottom;
                    if (x < 10)
                        x = 10;
                    if (y < 10)
                        y = 10;

                    // The -5 and -8 offsets match those of SetPositionToRightTop, so both ways of
                    // placing the panel produce the same margin for the same x and y.
                    innerBorder.Margin = new Thickness(x - 5, y - 8, 0, 0);
                }
            };

            // The waiting screen is swapped in while the panel is already visible, so it skips the
            // opening animation and the disabling of the screen behind.
            if (!(ChildContent is IdleAnimation1))
                InAnimation();
        }

        /// <summary>
        /// Runs last after the fade-out, whether the panel was closed with OK or not.
        /// </summary>
        public ICommand ClosedCommand { get; set; }
        public ICommand VorschauCommand { get; set; }
        public ICommand InnerSaveCommand { get; set; }
        /// <summary>
        /// Both actions close as OK, so SaveCommand runs once the fade-out completes.
        /// </summary>
        public void VorschauCommandAction(object para) { OutAnimation(true); }
        public void InnerSaveCommandAction(object para) { OutAnimation(true); }
        /// <summary>
        /// Executed after the fade-out only when the panel was closed with OK.
        /// </summary>
        public ICommand SaveCommand { get; set; }
        public ICommand Beginn { get; set; }
        public ICommand KillCommand { get; set; }
        /// <summary>
        /// Starts the close animation without OK, so SaveCommand does not run, while ClosedCommand
        /// still runs when the fade ends.
        /// </summary>
        public void KillCommandAction(object para)
        {
            OutAnimation();
            try
            {
                if (ContentViewModel != null)
                {
                    if (doclose)
                    {
                        ContentViewModel.RemoveEventHandlers();
                        ContentViewModel.DoClose();
                        if (ContentViewModel is ViewModelBaseGUI)
                            ((ContentViewModel as ViewModelBaseGUI)).Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// No work starts until a file is chosen. The overwrite prompt is turned off because an
        /// existing file is checked after the dialog with a question of its own. The folder is the
        /// user's documents unless AlternativerSpeicherortPDF names an existing directory, and the
        /// file name comes from StaticCreateDefaultFilename with the current Fall and the object's
        /// DefaultFilename. Cancelling leaves the panel open unchanged.
        /// </summary>
        public void PDF(PrintOptions_NEU printOptions, bool iscombined)
        {
            var dw = new DWrapper(PrintHelpers.getResourcesAssembly());
            var sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.OverwritePrompt = false;
            sfd.Filter = "Portable Document Format (*.pdf)|*.pdf";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            string path = XmlDataWPF.Instance.Einstellungen.Optionen.AlternativerSpeicherortPDF;
            if (!string.IsNullOrEmpty(path))
            {
                if (System.IO.Directory.Exists(path))
                    sfd.InitialDirectory = path;
            }

            string filename = print_object.StaticCreateDefaultFilename(XmlDataWPF.Instance.Eingaben.Fall, printOptions._printObject.DefaultFilename);
            sfd.FileName = filename;

            if (sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Answering no returns before the buttons are hidden, so the panel stays usable.
                if (File.Exists(sfd.FileName))
                    if (!MessageBoxHelper.Question("Die Datei '" + sfd.FileName + "' ist bereits vorhanden!\r\nMöchten Sie die Datei überschreiben?", "Datei überschreiben?", null))
                        return;
                string loadingtext = "PDF wird vorbereitet...";
                if (!iscombined)
                    idleAnimation = new IdleAnimation1(loadingtext, true);
                else
                {
                    idleAnimation = new IdleAnimation1(loadingtext, false);
                    printOptions.SetPercent = (d) =>
                    {
                        Dispatcher.BeginInvoke(new Action(() =>
                        {
                            idleAnimation.ProgressValue = d;
                        }));
                    };
                }
                Exception inner_ex = null;
                Buttons.Visibility = Visibility.Hidden;
                SetNewChildContent(idleAnimation);
                var t = new BackgroundWorker();
                t.DoWork += (s, ee) =>
                {
                    try
                    {
                        pdf_generator pp = new pdf_generator(XmlDataWPF.Instance.XmlData);
                        dw = pp.print_pdf_NEU(printOptions._printObject, _xmldata.Eingaben, _xmldata.Einstellungen, printOptions.SetPercent);
                        XmlDataWPF.Instance.XmlData.StatistikCounter.IncreasePrint(printOptions._printObject, XmlDataWPF.Instance.XmlData.StatistikCounter.CurrentCounterDruckPDF);
                    }
                    catch (Exception ex)
                    {
                        inner_ex = ex;
                    }
                };
                t.RunWorkerCompleted += (s, ee) =>
                {
                    KillCommand.Execute("");
                    if (inner_ex == null)
                    {
                        string savepath = sfd.FileName;
                        try
                        {
                            // After the panel has closed, the document is written with the
                            // PDFPasswort option and opened only if the file now exists; an open
                            // failure shows a message, while a write failure goes to SupportMail.
                            dw.generate_pdf(savepath, XmlDataWPF.Instance.Einstellungen.Optionen.PDFPasswort);
                            if (File.Exists(savepath))
                            {
                                try
                                {
                                    dw.open_pdf(savepath);
                                }
                                catch (Exception ex)
                                { MessageBoxHelper.Error("Die PDF konnte nicht geöffnet werden. Details: " + ex.Message, "Fehler"); }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorHelper.SupportMail(ex, true, printOptions._printObject);
                        }
                    }
                    else
                        ErrorHelper.SupportMail(inner_ex, true, printOptions._printObject);
                };
                t.RunWorkerAsync();
            }
        }

        void SetColors()
        {
            // Applies the configured BackgroundColor; any conversion failure is ignored and the
            // background stays as it was.
            Options o = XmlDataWPF.Instance.Einstellungen.Optionen;
            try
            {
                this.Background = new SolidColorBrush(ColorHelp.ConvertStringToColor(o.BackgroundColor));
            }
            catch { }
        }

        /// <summary>
        /// Returns the ContentControl holding this panel, either directly or through a Grid placed
        /// in between; otherwise null.
        /// </summary>
        ContentControl GetParent()
        {
            if (this.Parent is Grid)
                return ((this.Parent as Grid).Parent as ContentControl);
            return this.Parent as ContentControl;
        }

        /// <summary>
        /// Clearing first and hooking Loaded before assigning makes the inner border re-center for
        /// the new content's size, since the centering margin depends on the inner size.
        /// </summary>
        public void SetNewChildContent(UserControl uc)
        {
            ChildContent = null;
            uc.Loaded += (sender, e) =>
              {
                  innerBorder.Margin = new Thickness(outerBorder.ActualWidth / 2 - innerBorder.ActualWidth / 2,
                     outerBorder.ActualHeight / 2 - innerBorder.ActualHeight / 2, 0, 0);
              };
            ChildContent = uc;
        }

        /// <summary>
        /// Depth-first search for the first fpTextBoxBase, fpCombobox or fpSwitch below obj;
        /// returns null when there is none.
        /// </summary>
        DependencyObject FindVisualChild(DependencyObject obj)
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(obj, i);
                if (child != null && child is Steuerelemente.fpTextBoxBase ||
                   child is Steuerelemente.fpCombobox || child is Steuerelemente.fpSwitch)
                    return child;
                else {
                    DependencyObject childOfChild = FindVisualChild(child);
                    if (childOfChild != null)
                        return childOfChild;
                }
            }
            return null;
        }
        /// <summary>
        /// Places the panel at the right edge, using the same right limit as dragging, with the top
        /// taken from SetToRightTopDouble.
        /// </summary>
        public void SetPositionToRightTop()
        {
            var x_right = outerBorder.ActualWidth - innerBorder.ActualWidth - 10;
            var y_bottom = SetToRightTopDouble;

            innerBorder.Margin = new Thickness(x_right - 5, y_bottom - 8, 0, 0);
        }

        /// <summary>
        /// The content's DataContext must be a ViewModelBaseGUI; otherwise the cast yields null and
        /// the assignment throws.
        /// </summary>
        public void SetTabIndex(int index)
        {
            ((ChildContent as UserControl).DataContext as ViewModelBaseGUI).TabSelectedIndex = index;
        }

        /// <summary>
        /// When modal, the screen behind is disabled first. After the content has loaded, the inner
        /// Border gets a scale transform centered on the content; opacity runs from 0 to 1 over 200
        /// ms while both scales grow from 0 to 1 over 300 ms.
        /// </summary>
        public void InAnimation()
        {
            var obj = ChildContent as UserControl;
            if (_isModal)
                SetToEnable(false);
            obj.Loaded += (sender, args) =>
            {
                ((Content as Border).Child as Border).RenderTransform = new ScaleTransform(0, 0,
                    obj.ActualWidth / 2, obj.ActualHeight / 2);
                DoubleAnimation a = new DoubleAnimation(0, 1, new Duration(new TimeSpan(0, 0, 0, 0, 200)));
                a.Completed += (s, e) =>
                {
                    if (Beginn != null)
                        Beginn.Execute(null);
                };
                BeginAnimation(OpacityProperty, a);
                DoubleAnimation b = new DoubleAnimation(0, 1, new Duration(new TimeSpan(0, 0, 0, 0, 300)));
                ((Content as Border).Child as Border).RenderTransform.BeginAnimation(ScaleTransform.ScaleYProperty, b);
                ((Content as Border).Child as Border).RenderTransform.BeginAnimation(ScaleTransform.ScaleXProperty, b);
            };
        }
        /// <summary>
        /// The opacity animation ends first, and its Completed handler clears
        /// ParentViewModel.ChildWindowContent, runs SaveCommand when ok is set, then runs
        /// ClosedCommand. All exceptions are swallowed. CloseReason is ok under another name
        /// (true: closed with OK); when given it wins.
        /// </summary>
        public void OutAnimation(bool ok = false, bool mainwindow = false, bool? CloseReason = null)
        {
            // When given, CloseReason overrides ok.
            if (CloseReason.HasValue)
                ok = CloseReason.Value;
            try
            {
                // A panel hosted directly in a Window closes that window at once; otherwise the
                // screen behind is re-enabled before the fade starts.
                if (Parent is Window)
                    (Parent as Window).Close();
                else
                    SetToEnable(true);
                // The new transform starts at scale 0, but the animations below run both scales
                // from 1 down to 0 over 300 ms while opacity falls over 200 ms.
                var obj = ChildContent as UserControl;
                ((Content as Border).Child as Border).RenderTransform = new ScaleTransform(0, 0,
                    obj.ActualWidth / 2, obj.ActualHeight / 2);
                DoubleAnimation a = new DoubleAnimation(1, 0, new Duration(new TimeSpan(0, 0, 0, 0, 200)));
                a.Completed += (s, e) =>
                {
                    if (Parent is Window)
                    {
                        (Parent as Window).Close();
                    }
                    else
                    {
                        // With mainwindow true, ParentViewModel.ChildWindowContent is left as it
                        // is.
                        if (!mainwindow)
                        {
                            if (ParentViewModel != null)
                            {
                                ParentViewModel.ChildWindowContent = null;
                            }
                        }
                    }
                    if (ok)
                        if (SaveCommand != null)
                            SaveCommand.Execute(null);

                    if (ClosedCommand != null)
                        ClosedCommand.Execute(null);
                };

                BeginAnimation(OpacityProperty, a);
                DoubleAnimation b = new DoubleAnimation(1, 0, new Duration(new TimeSpan(0, 0, 0, 0, 300)));
                ((Content as Border).Child as Border).RenderTransform.BeginAnimation(ScaleTransform.ScaleYProperty, b);
                ((Content as Border).Child as Border).RenderTransform.BeginAnimation(ScaleTransform.ScaleXProperty, b);
            }
            catch
            {

            }
        }


        /// <summary>
        /// Does nothing when GetParentToEnable finds no grid.
        /// </summary>
        public void SetToEnable(bool enable)
        {
            var x = GetParentToEnable();
            if (x != null)
                x.IsEnabled = enable;
        }

        /// <summary>
        /// Expects this layout: this panel in a ContentControl whose parent is a Grid. That Grid's
        /// first child must be a Grid, and its second child is the Grid that gets disabled. A first
        /// child that is not a Grid gives null; a ContentControl without a Grid parent throws.
        /// </summary>
        public Grid GetParentToEnable()
        {
            var parent = this.Parent as ContentControl;
            if (parent != null)
            {
                var _grid = (parent.Parent as Grid).Children[0] as Grid;
                if (_grid != null)
                    return _grid.Children[1] as Grid;

            }
            return null;
        }
    }
}
