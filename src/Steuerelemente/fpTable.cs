/*
 * Renders an fpTableModel as a column-oriented grid. The header StackPanel gets one bordered cell
 * per column, and the data StackPanel gets one vertical StackPanel of cells per column. Every cell
 * is a Border from fpTableCell.GetfpTableCell, which shades alternate rows, highlights on mouse
 * hover and shows text starting with a minus sign in red. The table is rebuilt when a new model is
 * assigned and again once the template is applied; a build requested before the template parts
 * exist is skipped. Horizontal scrolling uses template parts: a scroll bar whose value is copied
 * to three sliders, with its range measured from the data scroller.
 */
using FinanzplanerWPF.Common.Hilfsklassen;
using Steuerelemente.Graphics;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Steuerelemente
{
    public sealed class fpTable : fpControl
    {
        #region ctor

        /// <summary>
        /// The default style's template must supply every named part that OnApplyTemplate reads.
        /// </summary>
        public fpTable()
        {
            DefaultStyleKey = typeof(fpTable);
        }

        #endregion ctor

        #region DependencyProperties

        /// <summary>
        /// Only the numeric Value is read, so star or Auto lengths are used as plain pixel numbers.
        /// Header cells are also built with this height, but their height is then replaced by
        /// HeaderHeight.
        /// </summary>
        public static readonly DependencyProperty RowHeightProperty =
            DependencyProperty.Register("RowHeight", typeof(GridLength), typeof(fpTable), new PropertyMetadata(new GridLength(25)));

        public static readonly DependencyProperty HeaderHeightProperty =
            DependencyProperty.Register("HeaderHeight", typeof(GridLength), typeof(fpTable), new PropertyMetadata(new GridLength(20)));

        /// <summary>
        /// Setting a new model rebuilds the table through the callback. Setting null leaves the
        /// existing cells in place.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
        DependencyProperty.Register("Model",
            typeof(fpTableModel),
            typeof(fpTable),
             new PropertyMetadata(null, ChartModelPropertyChanchedCallback));

        #endregion DependencyProperties

        #region Methods

        /// <summary>
        /// Each template part is fetched with as and then used without a null check, so the
        /// template must contain all of them.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            Header = this.GetTemplateChild("Header") as StackPanel;
            Data = this.GetTemplateChild("Data") as StackPanel;
            ScrollViewer sv = this.GetTemplateChild("HeaderScroller") as ScrollViewer;
            ScrollViewer svMaster = this.GetTemplateChild("DataScroller") as ScrollViewer;
            Slider helpSlider1 = this.GetTemplateChild("HelpSlider1") as Slider;
            Slider helpSlider2 = this.GetTemplateChild("HelpSlider2") as Slider;
            Slider helpSlider3 = this.GetTemplateChild("HelpSlider3") as Slider;
            ScrollBar scroll = this.GetTemplateChild("HoriScrollBar") as ScrollBar;
            // While the bar's Maximum is still 0, each scroll event takes the data scroller's
            // current horizontal offset as the range for the bar and the sliders, then jumps back
            // to the left edge. Together with ScrollToRightEnd below, this measures the scrollable
            // width: for example, content 900 wide in a viewer 600 wide gives Maximum 300. If the
            // offset read is still 0, Maximum stays 0 and the next event tries again.
            svMaster.ScrollChanged += (sender, val) =>
            {
                if (scroll.Maximum == 0)
                {
                    scroll.Maximum = svMaster.HorizontalOffset;
                    helpSlider1.Maximum = svMaster.HorizontalOffset;
                    helpSlider2.Maximum = svMaster.HorizontalOffset;
                    helpSlider3.Maximum = svMaster.HorizontalOffset;
                    svMaster.ScrollToLeftEnd();
                }
            };
            // Copies the scroll bar's value to all three sliders so they share one position.
            scroll.ValueChanged += (sender, val) =>
            {
                helpSlider1.Value = val.NewValue;
                helpSlider2.Value = val.NewValue;
                helpSlider3.Value = val.NewValue;
            };
            // Builds here as well, because a model set before the template was applied found no
            // Header and was skipped.
            if (Model != null)
                BuildTable();

            // The header scroller is 19 narrower than the control. If Width is unset, NaN minus 19
            // stays NaN, which means automatic width.
            sv.Width = Width - 19;
            // Scrolls to the right end so that the ScrollChanged handler above can read the
            // maximum offset.
            if (scroll.Maximum == 0)
            {
                svMaster.ScrollToRightEnd();
            }
        }

        /// <summary>
        /// Clears both panels and recreates every cell from the model. A header cell's width is its
        /// measured Tag plus 15, or the column's Width plus 15 when that is non-zero. Every data
        /// cell in that column gets the same width, so the header and data columns line up.
        /// </summary>
        private void BuildTable()
        {
            if (Header == null) return;

            Header.Children.Clear();
            Data.Children.Clear();

            for (int i = 0; i < Model.ColumnList.Count; i++)
            {
                // Width 0 leaves the cell's Width unset, and the returned Tag holds the measured
                // width used just below. The background is replaced two lines further on.
                var cell = fpTableCell.GetfpTableCell(Model.ColumnList[i].Header, 0, HeaderFont, 0, RowHeight);
                cell.BorderThickness = new Thickness(0, 0, 1, 0);
                cell.Width = (double)cell.Tag + 15;
                cell.Height = HeaderHeight.Value;
                cell.Background = FinanzplanerWPF.Common.Hilfsklassen.ColorHelp.getLinearGradientBrush(Colors.LightGray, Colors.White);
                Header.Children.Add(cell);

                // A non-zero column Width overrides the measured width. Storing it in Tag makes
                // the data cells use it too: Width 80 gives header and data cells 95 wide.
                if (Model.ColumnList[i].Width != 0)
                {
                    cell.Tag = Model.ColumnList[i].Width;
                    cell.Width = Model.ColumnList[i].Width + 15;
                }

                var sp = new StackPanel();
                for (int j = 0; j < Model.ColumnList[i].List.Count; j++)
                {
                    // With a Format set, each entry is parsed as a double using the current
                    // culture and then formatted. Text that fails to parse is shown as 0 in that
                    // format; for example, "abc" with "N2" shows zero with two decimals.
                    if (Model.ColumnList[i].Format != null)
                    {
                        double d;
                        try
                        {
                            d = Double.Parse(Model.ColumnList[i].List[j]);
                        }
                        catch
                        {
                            d = 0;
                        }

                        // j is the row index, so odd rows get the shaded background.
                        sp.Children.Add(fpTableCell.GetfpTableCell(d.ToString(Model.ColumnList[i].Format), (double)cell.Tag + 15, DataFont, j, RowHeight));
                    }
                    else
                    {
                        sp.Children.Add(fpTableCell.GetfpTableCell(Model.ColumnList[i].List[j], (double)cell.Tag + 15, DataFont, j, RowHeight));
                    }
                }
                Data.Children.Add(sp);
            }
        }

        #endregion Methods 

        #region Properties

        private StackPanel Header { get; set; }

        private StackPanel Data { get; set; }

        /// <summary>
        /// Each read creates a new FiPoFont, and the cells take its FoSize and FoWeight.
        /// </summary>
        public FiPoFont HeaderFont
        {
            get { return new FiPoFont("Verdana", 12.0, FontWeights.Bold); }
        }

        public FiPoFont DataFont
        {
            get { return new FiPoFont("Verdana", 12.0); }
        }

        public GridLength RowHeight
        {
            get { return (GridLength)GetValue(RowHeightProperty); }
            set { SetValue(RowHeightProperty, value); }
        }

        public GridLength HeaderHeight
        {
            get { return (GridLength)GetValue(HeaderHeightProperty); }
            set { SetValue(HeaderHeightProperty, value); }
        }

        public fpTableModel Model
        {
            get { return (fpTableModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
        #endregion Properties

        #region Event-Handling

        #region DependencyPropertyChanged

        /// <summary>
        /// Rebuilds only when the new value is a model. Before the template is applied, BuildTable
        /// returns at once because Header is still null.
        /// </summary>
        private static void ChartModelPropertyChanchedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var table = d as fpTable;
            if (e.NewValue is fpTableModel)
            {
                table.BuildTable();
            }
        }

        #endregion DependencyPropertyChanged

        #endregion Event-Handling

    }

    #region Hilfsklassen

    public sealed class fpTableCell
    {
        #region ctor

        public fpTableCell()
        {

        }

        #endregion ctor


        public double RealWidth { get; set; }

        public double RealHeight { get; set; }

        /// <summary>
        /// Builds a Border with right and bottom lines around a centered TextBlock. After an
        /// Arrange call on each, Tag is set to the sum of the Border's and TextBlock's ActualWidth,
        /// and BuildTable reads it back as a double to size the header.
        /// </summary>
        public static Border GetfpTableCell(string str, double width, FiPoFont font, int secondColorCounter, GridLength rowHeight)
        {

            var b = new Border();
            b.BorderThickness = new Thickness(0, 0, 1, 1);
            b.BorderBrush = new SolidColorBrush(Colors.Black);
            b.Padding = new Thickness(1);
            b.Height = rowHeight.Value;
            // A width of 0 leaves Width unset, so the Border sizes to its content.
            if (width != 0)
                b.Width = width;

            // Odd counters get a white-to-gray gradient and even ones plain white. For example,
            // row 3 is shaded and row 4 is not.
            if (secondColorCounter % 2 == 1)
            {
                b.Background = ColorHelp.getLinearGradientBrush(Colors.White, ColorHelp.ConvertStringToColor("#dedada"));
            }
            else
            {
                b.Background = ColorHelp.getLinearGradientBrush(Colors.White, Colors.White);
            }
            // Shared by both handlers: MouseEnter stores the current background before painting it
            // orange, and MouseLeave puts it back.
            Brush saveBrush = null;
            b.MouseEnter += (s, e) =>
            {
                saveBrush = b.Background;
                b.Background = ColorHelp.getLinearGradientBrush(Colors.White, Colors.Orange);
            };
            b.MouseLeave += (s, e) =>
            {
                b.Background = saveBrush;
            };
            var tb = new TextBlock();
            tb.Margin = new Thickness(0, 4, 0, 0);
            tb.Text = str;
            tb.FontSize = font.FoSize;
            tb.FontWeight = font.FoWeight;
            // Negative values are recognised only by a leading minus sign in the text.
            if (str.StartsWith("-"))
            {
                tb.Foreground = new SolidColorBrush(Colors.Red);
            }
            tb.Margin = new Thickness(0, 4, 0, 0);
            tb.TextAlignment = TextAlignment.Center;
            tb.VerticalAlignment = VerticalAlignment.Center;

            b.Child = tb;

            tb.Arrange(new Rect());
            b.Arrange(new Rect());

            b.Tag = b.ActualWidth + tb.ActualWidth;

            return b;
        }
    }

    /// <summary>
    /// The table reads ColumnList only when it builds, so later edits appear only after a new model
    /// is set or the template is applied again.
    /// </summary>
    public sealed class fpTableModel
    {
        #region ctor

        public fpTableModel()
        {
            ColumnList = new List<fpTableColumn>();
        }

        #endregion ctor

        #region Properties

        public List<fpTableColumn> ColumnList { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// One column: header text, an optional fixed width (0 means the header's measured width is
    /// used), an optional numeric format string, and the cell texts from top to bottom.
    /// </summary>
    public sealed class fpTableColumn
    {
        #region ctor

        public fpTableColumn()
        {
            List = new List<string>();
        }

        #endregion ctor

        public string Header { get; set; }

        public double Width { get; set; }

        public string Format { get; set; }

        public bool Summe { get; set; }

        public List<string> List { get; set; }

        /// <summary>
        /// Replaces this column's header, width and rows. The given list is stored as a reference,
        /// so later changes to it appear on the next build.
        /// </summary>
        public void AddColumn(string header, double width, List<string> Rows)
        {
            Header = header;
            Width = width;
            List = Rows;
        }
    }

    #endregion Hilfsklassen
}
