/*
 * Read-only grid control built entirely in code. The constructor creates a header panel and a
 * scrolling row panel and a template whose root DockPanel receives them in OnApplyTemplate. Any
 * change to Columns, to the Columns collection, to ItemsSource or to that source's contents
 * triggers Rebuild. Rebuild discards and recreates all header cells and rows, sets both panels to
 * the width of the visible columns and reapplies the selection. Clicking a cell goes through
 * SetSelectedCell, which stores the cell, repaints via Markieren and raises UpdateSelectedIndex.
 */
using Finanzplaner;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
    /// <summary>
    /// Read-only grid: a header row built from Columns and one fpDataGrid2Row per item of
    /// ItemsSource, each cell an fpLabel bound through its column's Binding and formatted with its
    /// TextFormat. fpDataView uses one instance as header only (OnlyHeader) and one as body
    /// (HideHeader). A click on a cell selects it and reports (row, column) through
    /// UpdateSelectedIndex.
    /// </summary>
    public sealed class fpDataGrid2 : fpDataGridBase
    {
        /// <summary>
        /// Row index comes first and column index second, the reverse of IntPair's X/Y order.
        /// </summary>
        public delegate void UpdateSelectedIndexHandler(int row_index, int column_index);

        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register("ItemsSource", typeof(IEnumerable), typeof(fpDataGrid2), new PropertyMetadata(null, ItemsSourcePropertyChanged));

        public event UpdateSelectedIndexHandler UpdateSelectedIndex;

        /// <summary>
        /// The panel holding the data rows; fpDataGridBase sizes it to the visible columns.
        /// </summary>
        public StackPanel view;

        /// <summary>
        /// Created in the constructor and placed into the template root only in OnApplyTemplate.
        /// </summary>
        private readonly Border headerBorder;
        private readonly ScrollViewer scrollViewer;
        /// <summary>
        /// The collections currently subscribed to; each is kept so its handler can be removed when
        /// it is replaced.
        /// </summary>
        private INotifyCollectionChanged beobachteteSpalten;
        private INotifyCollectionChanged beobachteteDaten;
        private int selectedIndex = -1;
        /// <summary>
        /// Cached in a field so the scroll viewer can be given the value at construction and the
        /// getter can answer without it.
        /// </summary>
        private ScrollBarVisibility verticalScrollBarVisibility = ScrollBarVisibility.Auto;

        public fpDataGrid2()
        {
            RowHeight = 28;
            HeaderHeight = 36;

            HeaderSP = new StackPanel { Orientation = Orientation.Horizontal };
            headerBorder = new Border { Child = HeaderSP, HorizontalAlignment = HorizontalAlignment.Left };
            view = new StackPanel { Orientation = Orientation.Vertical, HorizontalAlignment = HorizontalAlignment.Left };
            // Horizontal scrolling is off because Rebuild gives the row panel an explicit width.
            scrollViewer = new ScrollViewer
            {
                Content = view,
                VerticalScrollBarVisibility = verticalScrollBarVisibility,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled
            };
            // The header docks at the top; the scroll viewer, added after it in OnApplyTemplate,
            // fills the remaining space as the DockPanel's last child.
            DockPanel.SetDock(headerBorder, Dock.Top);

            // The template is made in code; the name PART_Root is what OnApplyTemplate looks up to
            // insert the panels.
            FrameworkElementFactory rootFactory = new FrameworkElementFactory(typeof(DockPanel), "PART_Root");
            Template = new ControlTemplate(typeof(fpDataGrid2)) { VisualTree = rootFactory };

            // Registered before Columns is assigned, so that assignment is observed and the
            // initial collection gets its CollectionChanged subscription too.
            DependencyPropertyDescriptor.FromProperty(ColumnsProperty, typeof(fpDataGridBase)).AddValueChanged(this, delegate { SpaltenBeobachten(); Rebuild(); });
            Columns = new fpDataGridColumnCollection();
        }

        public IEnumerable ItemsSource
        {
            get { return (IEnumerable)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        /// RowHeight and HeaderHeight are plain properties; a change shows only after the next
        /// Rebuild.
        /// </summary>
        public double RowHeight { get; set; }

        public double HeaderHeight { get; set; }

        public ScrollBarVisibility VerticalScrollBarVisibility
        {
            get { return verticalScrollBarVisibility; }
            set
            {
                verticalScrollBarVisibility = value;
                scrollViewer.VerticalScrollBarVisibility = value;
            }
        }

        /// <summary>
        /// Shows the data rows without the header row.
        /// </summary>
        public bool HideHeader { get; set; }

        /// <summary>
        /// Shows only the header row.
        /// </summary>
        public bool OnlyHeader { get; set; }

        public bool IsDataView { get; set; }

        /// <summary>
        /// Alternates the row backgrounds (RowBackgroundBrush / RowAlternatingBackgroundBrush).
        /// </summary>
        public bool ShowRowColor { get; set; }

        /// <summary>
        /// Marks the selected cell, not only the selected row.
        /// </summary>
        public bool ShowCellColor { get; set; }

        public Brush RowBackgroundBrush { get; set; }

        public Brush RowAlternatingBackgroundBrush { get; set; }

        /// <summary>
        /// IntX is the column and IntY the row.
        /// </summary>
        public IntPair SelectedCell { get; set; }

        /// <summary>
        /// Index of the selected row; -1 when none is selected.
        /// </summary>
        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                // Repaints but raises no event and leaves SelectedCell unchanged.
                selectedIndex = value;
                Markieren();
            }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            DockPanel root = GetTemplateChild("PART_Root") as DockPanel;
            // The parent check stops a second template application from adding the panels again,
            // which would fail since an element can have only one parent.
            if (root != null && headerBorder.Parent == null)
            {
                root.Children.Add(headerBorder);
                root.Children.Add(scrollViewer);
            }
            Rebuild();
        }

        /// <summary>
        /// Takes a new source and builds the rows for it (also when the same source is set again).
        /// </summary>
        public void ItemsSourceChanged(IEnumerable source)
        {
            // The source is subscribed here before ItemsSource is set, so the property callback
            // finds the same reference and does not subscribe a second time.
            if (beobachteteDaten != null)
                beobachteteDaten.CollectionChanged -= DatenGeaendert;
            beobachteteDaten = source as INotifyCollectionChanged;
            if (beobachteteDaten != null)
                beobachteteDaten.CollectionChanged += DatenGeaendert;

            // Setting the same reference again raises no property change, so Rebuild is called
            // directly.
            if (!ReferenceEquals(ItemsSource, source))
                ItemsSource = source;
            else
                Rebuild();
        }

        /// <summary>
        /// Selects the cell (IntX = column, IntY = row); with raiseEvent the selection is reported
        /// through UpdateSelectedIndex.
        /// </summary>
        public void SetSelectedCell(IntPair cell, bool raiseEvent)
        {
            SelectedCell = cell;
            // The field is set directly to avoid a second repaint through the SelectedIndex
            // setter.
            selectedIndex = cell == null ? -1 : cell.IntY;
            Markieren();
            if (raiseEvent && cell != null && UpdateSelectedIndex != null)
                UpdateSelectedIndex(cell.IntY, cell.IntX);
        }

        private static void ItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            fpDataGrid2 grid = (fpDataGrid2)d;
            // Resubscribes only when ItemsSourceChanged has not already done so for this value.
            if (!ReferenceEquals(grid.beobachteteDaten, e.NewValue))
            {
                if (grid.beobachteteDaten != null)
                    grid.beobachteteDaten.CollectionChanged -= grid.DatenGeaendert;
                grid.beobachteteDaten = e.NewValue as INotifyCollectionChanged;
                if (grid.beobachteteDaten != null)
                    grid.beobachteteDaten.CollectionChanged += grid.DatenGeaendert;
            }
            grid.Rebuild();
        }

        private void DatenGeaendert(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change to the source rebuilds every row; the selection survives by index, not by
            // item.
            Rebuild();
        }

        private void SpaltenBeobachten()
        {
            if (beobachteteSpalten != null)
                beobachteteSpalten.CollectionChanged -= SpaltenGeaendert;
            // The new Columns value is watched; the old one is released first.
            beobachteteSpalten = Columns;
            if (beobachteteSpalten != null)
                beobachteteSpalten.CollectionChanged += SpaltenGeaendert;
        }

        private void SpaltenGeaendert(object sender, NotifyCollectionChangedEventArgs e)
        {
            Rebuild();
        }

        private void Rebuild()
        {
            // Everything is recreated from scratch, including the labels, bindings and click
            // handlers of every cell.
            HeaderSP.Children.Clear();
            view.Children.Clear();

            headerBorder.Visibility = HideHeader ? Visibility.Collapsed : Visibility.Visible;
            scrollViewer.Visibility = OnlyHeader ? Visibility.Collapsed : Visibility.Visible;
            // With no columns the grid stays empty, though the header and body visibility is
            // already applied.
            if (Columns == null)
                return;

            HeaderSP.Height = HeaderHeight;
            if (!HideHeader)
            {
                foreach (fpDataGridColumn spalte in Columns)
                    AddToHeader(spalte, HeaderSP);
            }

            if (!OnlyHeader && ItemsSource != null)
            {
                // Rows are numbered from 0 in enumeration order; this number becomes Data.Index,
                // which Markieren and the click handlers compare against.
                int zeile = 0;
                foreach (object eintrag in ItemsSource)
                {
                    view.Children.Add(BaueZeile(eintrag, zeile));
                    zeile++;
                }
            }
            // The same width rule as fpDataGridBase.CheckWidthHeaderSP: visible columns plus the
            // outer border line.
            double breite = 1;
            foreach (fpDataGridColumn spalte in Columns)
            {
                if (spalte.CollapsedBindingHelper == null || GetVisibilityBinding(spalte.CollapsedBindingHelper) != Visibility.Collapsed)
                    breite += spalte.Width;
            }
            HeaderSP.Width = breite;
            view.Width = breite;
            // Rows are new objects, so the current selection is painted onto them again.
            Markieren();
        }

        private fpDataGrid2Row BaueZeile(object eintrag, int zeile)
        {
            // White is the fallback; only odd rows (1, 3, 5, ...) take the alternating brush, and
            // only when ShowRowColor is on and that brush is set.
            Brush hintergrund = RowBackgroundBrush ?? Brushes.White;
            if (ShowRowColor && zeile % 2 == 1 && RowAlternatingBackgroundBrush != null)
                hintergrund = RowAlternatingBackgroundBrush;

            fpDataGrid2Row row = new fpDataGrid2Row
            {
                Orientation = Orientation.Horizontal,
                Height = RowHeight,
                DataContext = eintrag,
                Background = hintergrund,
                Data = new DataRow { Index = zeile, Background = hintergrund, OrginalBackground = hintergrund }
            };

            for (int spalteIndex = 0; spalteIndex < Columns.Count; spalteIndex++)
            {
                fpDataGridColumn spalte = Columns[spalteIndex];
                Border zelle = new Border
                {
                    Width = spalte.Width,
                    BorderBrush = Brushes.Black,
                    BorderThickness = new Thickness(spalteIndex == 0 ? 1 : 0, 0, spalte.ShowBigLine ? 2 : 0.648, 0.648),
                    Tag = spalteIndex
                };
                if (spalte.CollapsedBindingHelper != null && GetVisibilityBinding(spalte.CollapsedBindingHelper) == Visibility.Collapsed)
                    zelle.Width = 0;

                fpLabel label = new fpLabel
                {
                    StringFormat = spalte.TextFormat,
                    TextAlignment = spalte.TextAlignment,
                    VerticalAlignment = VerticalAlignment.Center
                };
                if (spalte.Binding != null)
                    label.SetBinding(fpLabel.TextProperty, spalte.Binding);
                zelle.Child = label;

                // Copies for the closure; each handler keeps its own row and column instead of
                // sharing the loop variable.
                int zeileIndex = zeile;
                int spalteNr = spalteIndex;
                zelle.MouseLeftButtonDown += delegate (object sender, MouseButtonEventArgs e)
                {
                    SetSelectedCell(new IntPair(spalteNr, zeileIndex), true);
                };
                row.Children.Add(zelle);
            }
            return row;
        }

        /// <summary>
        /// Highlights the selected row, or only its selected cell with ShowCellColor.
        /// </summary>
        private void Markieren()
        {
            // A fresh translucent brush (alpha 60) is built on every repaint.
            Brush markierung = new SolidColorBrush(Color.FromArgb(60, 0, 120, 215));
            foreach (fpDataGrid2Row row in view.Children)
            {
                // A row counts as selected only with focus marking or cell colouring on; otherwise
                // SelectedIndex changes nothing visible.
                bool gewaehlt = row.Data.Index == selectedIndex && (IsFocusMarkierung || ShowCellColor);
                // With ShowCellColor the row keeps its own background and only the chosen cell is
                // tinted.
                row.Background = gewaehlt && !ShowCellColor ? markierung : row.Data.OrginalBackground;
                foreach (Border zelle in row.Children)
                {
                    // Relies on every child of a row being a Border whose Tag is the int column
                    // index set in BaueZeile.
                    bool zelleGewaehlt = gewaehlt && ShowCellColor && SelectedCell != null && (int)zelle.Tag == SelectedCell.IntX;
                    zelle.Background = zelleGewaehlt ? markierung : null;
                }
            }
        }

        private bool IsFocusMarkierung
        {
            get { return ColorFocusedCell || IsDataView; }
        }
    }
}
