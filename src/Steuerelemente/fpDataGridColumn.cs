using FinanzplanerWPF.Common.Hilfsklassen;
using System.Windows;
using System.Windows.Data;

namespace Steuerelemente
{
    /// <summary>
    /// One column of fpDataGrid2/fpDataView: header text, width, the binding of its cells into the
    /// row object and how they are formatted. Header and ShowColumn can be bound; a bound
    /// ShowColumn (bool, eVisibility or Visibility) hides the column through CollapsedBindingHelper.
    /// </summary>
    public sealed class fpDataGridColumn : DependencyObject
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(fpDataGridColumn), new PropertyMetadata(""));

        public static readonly DependencyProperty ShowColumnProperty =
            DependencyProperty.Register("ShowColumn", typeof(object), typeof(fpDataGridColumn), new PropertyMetadata(true));

        public fpDataGridColumn()
        {
            Width = 100;
            ColumnType = ColumnType.Text;
            TextFormat = eStringFormat.ohne;
            TextAlignment = TextAlignment.Left;
            HeaderTextAlignment = TextAlignment.Center;
        }

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public object ShowColumn
        {
            get { return GetValue(ShowColumnProperty); }
            set { SetValue(ShowColumnProperty, value); }
        }

        public double Width { get; set; }

        /// <summary>
        /// Path (and converter) of the cell value in the row object.
        /// </summary>
        public BindingBase Binding { get; set; }

        public ColumnType ColumnType { get; set; }

        public eStringFormat TextFormat { get; set; }

        public TextAlignment TextAlignment { get; set; }

        public TextAlignment HeaderTextAlignment { get; set; }

        /// <summary>
        /// Draws a thick line right of the column.
        /// </summary>
        public bool ShowBigLine { get; set; }

        public BindingHelper CollapsedBindingHelper { get; set; }
    }
}
