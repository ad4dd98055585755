/*
 * Builds a data view from two fpDataGrid2 instances, one that shows only the header and one that
 * shows only rows, plus two footer borders. Settings such as heights, brushes, columns and colour
 * flags live on this control. OnApplyTemplate copies them into the inner grids, and ReBuild
 * replaces the grids and copies them again. Dependency property callbacks forward items, footers
 * and selection to the inner grids as they change. A cell chosen in the body grid comes back
 * through UpdateSelectedIndex into SelectedCell.
 */
using Finanzplaner;
using FinanzplanerWPF.Common.Hilfsklassen;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Animation;


namespace Steuerelemente
{
    public sealed class fpDataView : fpDataGridBase
    {
        /// <summary>
        /// The constructor only creates the inner grids and footers; the selection handler is
        /// attached later. ScrollBarVisibility is read here at construction time, and
        /// OnApplyTemplate and ReBuild copy its current value again.
        /// </summary>
        public fpDataView()
        {
            this.DefaultStyleKey = typeof(fpDataView);
            Header = new fpDataGrid2();
            Header.OnlyHeader = true;
            Header.IsDataView = true;
            Data = new fpDataGrid2();
            Data.HideHeader = true;
            Data.IsDataView = true;
            Data.VerticalScrollBarVisibility = ScrollBarVisibility;
            Footer = new Border();
            Footer2 = new Border();
            Columns = new fpDataGridColumnCollection();
            DataView = true;
        }

        /// <summary>
        /// Hides the base class member of the same name. Every assignment passes through
        /// CoerceSelectedCellChanged, which pushes the cell into the body grid before the value is
        /// stored.
        /// </summary>
        public static new readonly DependencyProperty SelectedCellProperty = DependencyProperty.Register("SelectedCell", typeof(IntPair), typeof(fpDataView), new PropertyMetadata(null, SelectedCellChanged, CoerceSelectedCellChanged));

        /// <summary>
        /// The defaults are 36 for the header and 28 for rows. These values reach the inner grids
        /// only when OnApplyTemplate or ReBuild runs, because no change callback is registered.
        /// </summary>
        public static readonly DependencyProperty HeaderHeightProperty = DependencyProperty.Register("HeaderHeight", typeof(double), typeof(fpDataView), new PropertyMetadata(36.0));
        public static readonly DependencyProperty RowHeightProperty = DependencyProperty.Register("RowHeight", typeof(double), typeof(fpDataView), new PropertyMetadata(28.0));

        public static readonly DependencyProperty ScrollBarVisibilityProperty = DependencyProperty.Register("ScrollBarVisibility", typeof(ScrollBarVisibility), typeof(fpDataView), new PropertyMetadata(ScrollBarVisibility.Visible));
        /// <summary>
        /// On assignment WPF first runs CoerceCurrentReading, which informs the body grid and
        /// resyncs Columns. It then runs DataFillPropertyChanged, which sets the body grid's
        /// ItemsSource, but only if the coerced value differs from the old one.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(fpDataView), new PropertyMetadata(null, DataFillPropertyChanged, CoerceCurrentReading));

        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(fpDataGrid2), typeof(fpDataView), new PropertyMetadata(null));


        /// <summary>
        /// No default value is given, so FooterString starts as null, and ReBuild and
        /// OnApplyTemplate skip it until one is set.
        /// </summary>
        public static readonly DependencyProperty FooterStringProperty = DependencyProperty.Register("FooterString"
             , typeof(List<string>), typeof(fpDataView), new PropertyMetadata(new PropertyChangedCallback(FooterStringPropertyChanged)));

        public static readonly DependencyProperty FooterCellsProperty = DependencyProperty.Register("FooterCells"
            , typeof(List<fpFooterCell>), typeof(fpDataView), new PropertyMetadata(new PropertyChangedCallback(FooterCellsPropertyChanged)));

        public static readonly DependencyProperty FooterCells2Property = DependencyProperty.Register("FooterCells2"
            , typeof(List<fpFooterCell>), typeof(fpDataView), new PropertyMetadata(new PropertyChangedCallback(FooterCells2PropertyChanged)));

        /// <summary>
        /// Starts at 0. Negative values are accepted here and are clamped only when passed to the
        /// body grid.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem"
           , typeof(int), typeof(fpDataView), new PropertyMetadata(0, new PropertyChangedCallback(SelectedItemPropertyChanged)));


        /// <summary>
        /// Replaces header, body and footers with fresh instances, then reapplies footers, brushes,
        /// heights and columns. The selection handler is attached to the new Data grid.
        /// </summary>
        public void ReBuild()
        {
            Header = new fpDataGrid2();
            Header.OnlyHeader = true;
            Header.IsDataView = true;
            Data = new fpDataGrid2();
            Data.HideHeader = true;
            Data.IsDataView = true;
            Data.UpdateSelectedIndex += new fpDataGrid2.UpdateSelectedIndexHandler(fpDataView_UpdateSelectedIndex);
            Footer = new Border();
            Footer2 = new Border();
            // Footers are reinitialised because the Footer and Footer2 borders were just replaced
            // with empty ones.
            if (FooterString != null)
            {
                InitFooter(FooterString);
            }
            if (FooterCells != null)
            {
                InitFooter(Footer, FooterCells);
            }
            if (FooterCells2 != null)
            {
                InitFooter(Footer2, FooterCells2);
            }
            if (RowBackground != null)
            {
                Data.RowBackgroundBrush = RowBackground;
            }

            if (RowAlternateBackground != null)
            {
                Data.RowAlternatingBackgroundBrush = RowAlternateBackground;
            }
            // White is used only when no footer brush was set; an existing brush is kept.
            if (FooterBackground == null)
            {
                FooterBackground = new SolidColorBrush(Colors.White);
            }


            Header.HeaderHeight = HeaderHeight;
            Data.RowHeight = RowHeight;
            Data.Columns = Columns;
            Header.Columns = Columns;
            Data.VerticalScrollBarVisibility = ScrollBarVisibility;
            Data.ShowRowColor = ShowRowColor;
            Data.ColorFocusedCell = ColorFocusedCell;
            Data.ShowCellColor = ShowCellColor;
            // ItemsSource is handed over last, after the columns, heights and colour flags have
            // been copied to the new grid.
            Data.ItemsSource = ItemsSource;
        }

        /// <summary>
        /// The template must contain a StackPanel named "stackHeader" whose parent is a Border;
        /// otherwise the Loaded handler and AddToHeader fail.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
           
            // Performs the same copying as ReBuild, but onto the grids created in the constructor.
            if (RowBackground != null)
            {
                Data.RowBackgroundBrush = RowBackground;
            }

            if (RowAlternateBackground != null)
            {
                Data.RowAlternatingBackgroundBrush = RowAlternateBackground;
            }
            if (FooterBackground == null)
            {
                FooterBackground = new SolidColorBrush(Colors.White);
            }

            HeaderSP = this.GetTemplateChild("stackHeader") as StackPanel;



            Header.HeaderHeight = HeaderHeight;
            Data.RowHeight = RowHeight;
            Data.Columns = Columns;
            Data.ColorFocusedCell = ColorFocusedCell;
            Header.Columns = Columns;
            Data.VerticalScrollBarVisibility = ScrollBarVisibility;
            Data.ShowRowColor = ShowRowColor;
            Data.ShowCellColor = ShowCellColor;

            // The width check waits for the panel's Loaded event. It first left-aligns the Border
            // that holds the header panel.
            HeaderSP.Loaded += (s, e) =>
            {
                (HeaderSP.Parent as Border).HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                CheckWidthHeaderSP();
            };





            // Each column in Columns is passed to the header panel in collection order.
            foreach (var item in Columns)
            {
                AddToHeader(item, HeaderSP);
            }

            // Footer lists that were set before the template was applied are built again here from
            // the stored values.
            if (FooterString != null)
            {
                InitFooter(FooterString);
            }
            if (FooterCells != null)
            {
                InitFooter(Footer, FooterCells);
            }
            if (FooterCells2 != null)
            {
                InitFooter(Footer2, FooterCells2);
            }

            // From here on, selections made in the body grid flow back into SelectedCell through
            // fpDataView_UpdateSelectedIndex.
            Data.UpdateSelectedIndex += new fpDataGrid2.UpdateSelectedIndexHandler(fpDataView_UpdateSelectedIndex);

        }

        /// <summary>
        /// The handler receives the row first and the column second, but IntPair is built column
        /// first; for row 3, column 1, the pair is (1, 3). Setting SelectedCell already runs the
        /// coercion that updates the body grid, so the second line assigns the same cell to it
        /// again.
        /// </summary>
        void fpDataView_UpdateSelectedIndex(int row_index, int column_index)
        {
            this.SelectedCell = new IntPair(column_index, row_index);
            this.Data.SelectedCell = new IntPair(column_index, row_index);
        }

        public IntPair SelectedCell
        {
            get { return (IntPair)GetValue(SelectedCellProperty); }
            set { SetValue(SelectedCellProperty, value); }
        }

        /// <summary>
        /// Left empty, because all work for this property happens in the coercion callback.
        /// </summary>
        private static void SelectedCellChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
           
        }
        /// <summary>
        /// Runs on every assignment, before the value is stored. It sets the body grid's
        /// SelectedCell, calls SetSelectedCell with false, and then returns the value unchanged.
        /// </summary>
        private static object CoerceSelectedCellChanged(DependencyObject d, object value)
        {
            var Names = d as fpDataView;
            var NewValue = (IntPair)value;

            Names.Data.SelectedCell = NewValue;
            Names.Data.SetSelectedCell(NewValue, false);

            return NewValue;
        }

        /// <summary>
        /// These are plain properties with no change notification. Only OnApplyTemplate and ReBuild
        /// read them, so later changes need a ReBuild to show.
        /// </summary>
        public bool ShowRowColor { get; set; }
        public bool ShowCellColor { get; set; }

        /// <summary>
        /// OnApplyTemplate or ReBuild fills FooterBackground with white when it is null. The two
        /// row brushes are passed on only when they are not null.
        /// </summary>
        public Brush FooterBackground { get; set; }
        public Brush RowBackground { get; set; }
        public Brush RowAlternateBackground { get; set; }

        public double HeaderHeight
        {
            get { return (double)GetValue(HeaderHeightProperty); }
            set { SetValue(HeaderHeightProperty, value); }
        }

        public double RowHeight
        {
            get { return (double)GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }
        public ScrollBarVisibility ScrollBarVisibility
        {
            get { return (ScrollBarVisibility)GetValue(ScrollBarVisibilityProperty); }
            set { SetValue(ScrollBarVisibilityProperty, value); }
        }
        public IEnumerable ItemsSource
        {

            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set
            {
                SetValue(ItemsSourceProperty, value);
            }
        }
        /// <summary>
        /// Runs after coercion and only when the value actually changed; it hands the collection to
        /// the body grid.
        /// </summary>
        private static void DataFillPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var Names = dependencyObject as fpDataView;

            Names.Data.ItemsSource = (IEnumerable)prop.NewValue;


        }
        /// <summary>
        /// Tells the body grid about the new collection and reassigns Columns to both grids, so the
        /// header and body share the same column collection. The value itself is returned
        /// unchanged.
        /// </summary>
        private static object CoerceCurrentReading(DependencyObject d, object value)
        {
            fpDataView Names = (fpDataView)d;
            IEnumerable NewValue = (IEnumerable)value;

            Names.Data.ItemsSourceChanged(NewValue);
            Names.Header.Columns = Names.Columns;
            Names.Data.Columns = Names.Columns;
            return NewValue;
        }

        public fpDataGrid2 Header
        {
            get { return (fpDataGrid2)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }


        public List<string> FooterString
        {
            get { return (List<string>)GetValue(FooterStringProperty); }
            set { SetValue(FooterStringProperty, value); }
        }
        /// <summary>
        /// Rebuilds the footer from the new string list. Clearing the property passes null to
        /// InitFooter.
        /// </summary>
        private static void FooterStringPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var Names = dependencyObject as fpDataView;
            var NewValue = (List<string>)prop.NewValue;
            Names.InitFooter((List<string>)prop.NewValue);

        }

        public List<fpFooterCell> FooterCells
        {
            get { return (List<fpFooterCell>)GetValue(FooterCellsProperty); }
            set { SetValue(FooterCellsProperty, value); }
        }
        /// <summary>
        /// FooterCells goes to Footer and FooterCells2 to Footer2, both through the same InitFooter
        /// overload.
        /// </summary>
        private static void FooterCellsPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var Names = dependencyObject as fpDataView;
            var NewValue = (List<fpFooterCell>)prop.NewValue;
            Names.InitFooter(Names.Footer, NewValue);

        }

        public List<fpFooterCell> FooterCells2
        {
            get { return (List<fpFooterCell>)GetValue(FooterCells2Property); }
            set { SetValue(FooterCells2Property, value); }
        }
        private static void FooterCells2PropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var Names = dependencyObject as fpDataView;
            var NewValue = (List<fpFooterCell>)prop.NewValue;
            Names.InitFooter(Names.Footer2, NewValue);

        }

        public int SelectedItem
        {
            get { return (int)GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }
        /// <summary>
        /// Negative values are clamped to 0 before they reach the body grid. So SelectedItem = -1
        /// selects row 0 there, while this property still reads -1.
        /// </summary>
        private static void SelectedItemPropertyChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs prop)
        {
            var Names = dependencyObject as fpDataView;
            int NewValue = (int)prop.NewValue;
            if (NewValue < 0) { NewValue = 0;  }
            Names.Data.SelectedIndex = NewValue;
        }
    }



    /// <summary>
    /// Val holds either a string or a double, depending on the constructor. Format defaults to Text
    /// and alignment to Center unless one of the internal constructors sets them.
    /// </summary>
    public sealed class fpFooterCell
    {
        public fpFooterCell()
        {

            Val = "";
            Format = eStringFormat.Text;
            TextAlignment = TextAlignment.Center;
        }
        public fpFooterCell(string val)
        {
            Val = val;
            Format = eStringFormat.Text;
            TextAlignment = TextAlignment.Center;
        }
        public fpFooterCell(double val)
        {
            Val = val;
            Format = eStringFormat.Text;
            TextAlignment = TextAlignment.Center;
        }
        internal fpFooterCell(string val, eStringFormat format)
        {
            Val = val;
            Format = format;
            TextAlignment = TextAlignment.Center;
        }
        internal fpFooterCell(double val, eStringFormat format)
        {
            Val = val;
            Format = format;
            TextAlignment = TextAlignment.Center;
        }
        internal fpFooterCell(double val, eStringFormat format, TextAlignment alignment)
        {
            Val = val;
            Format = format;
            TextAlignment = alignment;
        }

        public Object Val { get; set; }
        internal eStringFormat Format { get; set; }
        internal TextAlignment TextAlignment { get; set; }
    }
}
