/*
 * Builds the header cells and footer rows of a custom data grid from its column collection, sizing
 * each cell to its column's width. AddToHeader makes one bordered label per column and, when the
 * column's ShowColumn is bound, attaches a BindingHelper whose value can collapse the cell to zero
 * width. InitFooter and InitFooter2 reuse that helper so footer cells follow the same visibility.
 * CheckWidthHeaderSP resizes the header panel and the grid's view to the total visible width after
 * a change.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

using Finanzplaner.WPF.Common;
using Finanzplaner;

namespace Steuerelemente
{
	public class fpDataGridBase : Control
	{
		protected StackPanel HeaderSP = null;
		public bool ColorFocusedCell { get; set; }

		public static readonly DependencyProperty DataProperty = DependencyProperty.Register("Data", typeof(fpDataGrid2), typeof(fpDataGridBase), new PropertyMetadata(null));
		public fpDataGrid2 Data
		{
			get { return (fpDataGrid2)GetValue(DataProperty); }
			set { SetValue(DataProperty, value); }
		}

		public static readonly DependencyProperty FooterProperty = DependencyProperty.Register("Footer", typeof(Border), typeof(fpDataGridBase), new PropertyMetadata(null));

		public bool DataView { get; set; }
		public bool ShowActive { get; set; }
		public bool ShowDelete { get; set; }

		public Border Footer
		{
			get { return (Border)GetValue(FooterProperty); }
			set { SetValue(FooterProperty, value); }
		}
		public static readonly DependencyProperty Footer2Property = DependencyProperty.Register("Footer2", typeof(Border), typeof(fpDataGridBase), new PropertyMetadata(null));
		public Border Footer2
		{
			get { return (Border)GetValue(Footer2Property); }
			set { SetValue(Footer2Property, value); }
		}

		public static readonly DependencyProperty ColumnsProperty = DependencyProperty.Register("Columns", typeof(fpDataGridColumnCollection), typeof(fpDataGridBase), new PropertyMetadata(null));

		public fpDataGridColumnCollection Columns
		{
			get { return (fpDataGridColumnCollection)GetValue(ColumnsProperty); }
			set { SetValue(ColumnsProperty, value); }
		}
		/// <summary>
		/// Wraps each string in an fpFooterCell and builds the cells into the Footer border.
		/// </summary>
		protected void InitFooter(List<string> list)
		{
			List<fpFooterCell> l = new List<fpFooterCell>();

			foreach (string s in list)
				l.Add(new fpFooterCell(s));

			InitFooter(this.Footer, l);
		}

		/// <summary>
		/// Fills _footer with a horizontal row of 30-pixel cells, one per column, each as wide as
		/// its column, with list[i] giving the text, format and alignment. Returns early on no
		/// columns or a null list or _footer.
		/// </summary>
		protected void InitFooter(Border _footer, List<fpFooterCell> list)
		{
			if (Columns.Count == 0)
				return;

			if (list == null)
				return;

			if (_footer == null)
				return;

			// Umrandung festlegen
			_footer.BorderThickness = new Thickness(0, 0, 0, 0);

			// In data view the footer draws its own left and bottom lines; otherwise it has no
			// outer border.
			if (DataView)
				_footer.BorderThickness = new Thickness(1, 0, 0, 1);

			_footer.BorderBrush = new SolidColorBrush(Colors.Black);

			// Hintergrundfarbe festlegen
			_footer.Background = new SolidColorBrush(Colors.White);

			// Höhe des Footers festlegen
			_footer.Height = 30;

			StackPanel footerStack = new StackPanel();

			footerStack.Orientation = Orientation.Horizontal;


			// When ShowActive is set, a 23-pixel blank cell precedes the column cells, shifting
			// them right by that amount.
			if(ShowActive)
			{
				Border activesp = new Border();
				activesp.Height = 30;
				activesp.Width = 23;
				activesp.BorderBrush = new SolidColorBrush(Colors.Black);
				activesp.BorderThickness = new Thickness(0, 0, 0.648, 0);
				footerStack.Children.Add(activesp);
			}




			int i = 0;



			foreach (fpDataGridColumn item in Columns)
			{
				// If list is shorter than Columns, an empty cell is appended for an Image column,
				// so the caller's list grows in place.
				if (list.Count <= i)
				{
					if (item.ColumnType == ColumnType.Image)
						list.Add(new fpFooterCell(""));
				}

				Border fpb = new Border();
				fpb.Height = 30;
				fpb.Margin = new Thickness(0d);
				fpb.Width = item.Width;
				fpb.BorderBrush = new SolidColorBrush(Colors.Black);
				// Each cell draws only its right edge as the column separator; a ShowBigLine
				// column gets a 2-pixel line instead of 0.648.
				fpb.BorderThickness = new Thickness(0, 0, 0.648, 0);

				//Thickness
				if (item.ShowBigLine)
					fpb.BorderThickness = new Thickness(0, 0, 2, 0);

				fpLabel l = new fpLabel();
				l.StringFormat = list[i].Format;
				l.FontWeight = FontWeights.Bold;
				l.FontSize = 12;
				l.TextWrapping = TextWrapping.NoWrap;
				l.VerticalAlignment = VerticalAlignment.Center;
				l.TextAlignment = list[i].TextAlignment;

				fpb.Child = l;

				l.Text = list[i].Val.ToString();

				// In this code the helper is created by AddToHeader when the column's ShowColumn
				// is bound, so the header must be built first for the footer to follow visibility.
				fpDataGridColumn this_item = Columns[i];
				if (this_item.CollapsedBindingHelper != null)
				{
					this_item.CollapsedBindingHelper.border = fpb;
					this_item.CollapsedBindingHelper.id = i;
					// Collapsed gives the cell zero width and any other state restores the
					// column's width, keeping footer cells aligned with the header cells.
					this_item.CollapsedBindingHelper.onChange += () =>
						{
							if (GetVisibilityBinding(this_item.CollapsedBindingHelper) == Visibility.Collapsed)
							{
								fpb.Width = 0d;
							}
							else
							{
								if (fpb.Width != this_item.Width)
									fpb.Width = this_item.Width;
							}
						};
					// Applies the visibility the helper holds now, not just on later changes; id
					// equals i here, so this is the same column.
					if (GetVisibilityBinding(this_item.CollapsedBindingHelper) == Visibility.Collapsed)
					{
						fpb.Width = 0;
					}
					else
					{
						if (fpb.Width != Columns[this_item.CollapsedBindingHelper.id].Width)
							fpb.Width = Columns[this_item.CollapsedBindingHelper.id].Width;
					}
				}

				footerStack.Children.Add(fpb);

				i++;
			}



			// With ShowDelete a 23-pixel blank cell closes the row after the last column.
			if (ShowDelete)
			{
				Border deletesp = new Border();
				deletesp.Height = 30;
				deletesp.Width = 23;
				deletesp.BorderBrush = new SolidColorBrush(Colors.Black);
				deletesp.BorderThickness = new Thickness(0, 0, 0.648, 0);
				footerStack.Children.Add(deletesp);
			}

			_footer.Child = footerStack;
		}
		/// <summary>
		/// Builds a second footer row like InitFooter, without blank edge cells, fixed height or
		/// background; list entries beyond the column count are ignored, and _footer must not be
		/// null.
		/// </summary>
		protected void InitFooter2(Border _footer, List<fpFooterCell> list)
		{


			if (Columns.Count == 0)
				return;

			if (list == null)
				return;

			// Umrandung festlegen
			_footer.BorderThickness = new Thickness(1, 0, 1, 1);
			_footer.BorderBrush = new SolidColorBrush(Colors.Black);

			StackPanel footerStack = new StackPanel();
			footerStack.Orientation = Orientation.Horizontal;
			int z = 0;
			int j = 0;

			for (int i = 0; i < list.Count; i++)
			{
				if (i <= Columns.Count - 1)
				{
					Binding b = BindingOperations.GetBinding(Columns[i], fpDataGridColumn.ShowColumnProperty);
					Border fpb = new Border();
					fpb.Margin = new Thickness(0, -1, 0, 0);
					fpb.Height = 30;
					fpb.Width = Columns[i].Width;
					fpDataGridColumn this_col = Columns[i];
					if (this_col.CollapsedBindingHelper != null)
					{
						if (GetVisibilityBinding(this_col.CollapsedBindingHelper) == Visibility.Collapsed)
							fpb.Width = 0d;
						this_col.CollapsedBindingHelper.onChange += () =>
							{
								if (GetVisibilityBinding(this_col.CollapsedBindingHelper) == Visibility.Collapsed)
									fpb.Width = 0d;
								else if (fpb.Width != this_col.Width)
									fpb.Width = this_col.Width;
							};
					}
					fpb.BorderBrush = new SolidColorBrush(Colors.Black);
					// The last cell has no right line because the footer border already draws one
					// on its right side; this also holds for a ShowBigLine column.
					if (i != list.Count - 1) //die beiden Zeilen haben die letzte 160er Zelle des Footers nicht abgekriegt
						fpb.BorderThickness = new Thickness(0, 0, 0.648, 0);
					else
						fpb.BorderThickness = new Thickness(0, 0, 0, 0);
					if (Columns[i].ShowBigLine)
					{
						if (i != list.Count - 1)
						{
							fpb.BorderThickness = new Thickness(0, 0, 2, 0);
						}
						else
						{
							fpb.BorderThickness = new Thickness(0, 0, 0, 0);
						}
					}
					fpLabel l = new fpLabel();
					l.StringFormat = list[i].Format;
					l.FontWeight = FontWeights.Bold;
					l.FontSize = 12;
					l.VerticalAlignment = VerticalAlignment.Center;
					l.TextAlignment = list[i].TextAlignment;
					fpb.Child = l;
					l.Text = list[i].Val.ToString();

					footerStack.Children.Add(fpb);
					j = j + 1;
				}
			}



			_footer.Child = footerStack;
		}

		/// <summary>
		/// Appends one header cell for item to headerStack: a centered, wrapping label inside a
		/// bordered fpBorder as wide as the column. A bound Header keeps its binding on the label;
		/// otherwise the current text is copied.
		/// </summary>
		protected void AddToHeader(fpDataGridColumn item, StackPanel headerStack)
		{
			if (item.Header == "Betrag")
				item.Header = "Betrag ";


			fpLabel headerLabel = new fpLabel();

			headerLabel.TextAlignment = item.HeaderTextAlignment;

			headerLabel.FontSize = 10;

			headerLabel.Width = item.Width;

			headerLabel.TextWrapping = TextWrapping.Wrap;

			headerLabel.Padding = new Thickness(1, 0, 1, 1);

			headerLabel.TextAlignment = TextAlignment.Center;
			headerLabel.FontWeight = FontWeights.Medium;
			headerLabel.HorizontalAlignment = HorizontalAlignment.Center;
			Binding headerBinding = BindingOperations.GetBinding(item , fpDataGridColumn.HeaderProperty);
			if (headerBinding != null)
				headerLabel.SetBinding(fpLabel.TextProperty, headerBinding);
			else
				headerLabel.SetValue(fpLabel.TextProperty, item.Header );

			Grid g = new Grid();
			g.Children.Add(headerLabel);

			fpBorder b1 = new fpBorder();
			b1.Width = item.Width;


			// When ShowColumn is bound, its path is rebound on a new BindingHelper against this
			// control's DataContext rather than the column's binding source; the helper is stored
			// on the column for the footers and CheckWidthHeaderSP.
			Binding showColumnBinding = BindingOperations.GetBinding(item, fpDataGridColumn.ShowColumnProperty);
			if (showColumnBinding != null)
			{
				item.CollapsedBindingHelper = new BindingHelper();
				item.CollapsedBindingHelper.SetBinding(BindingHelper.ValueProperty, new Binding(showColumnBinding.Path .Path ) { Source = this.DataContext });
				if (GetVisibilityBinding(item.CollapsedBindingHelper) == Visibility.Collapsed)
				{
					b1.Width = 0;
				}
				// On each change the header cell toggles between zero and the column width, then
				// the header panel and view are resized to the visible total.
				item.CollapsedBindingHelper.onChange += () =>
					{
						if (GetVisibilityBinding(item.CollapsedBindingHelper) == Visibility.Collapsed)
						{
							b1.Width = 0d;
						}
						else
						{
							if (b1.Width != item.Width)
								b1.Width = item.Width;
						}
						CheckWidthHeaderSP();
					};
			}

			// Each header cell draws left and top lines; a ShowBigLine column also draws a right
			// line.
			b1.BorderThickness = new Thickness(1, 1, 0, 0);

			if (item.ShowBigLine)
				b1.BorderThickness = new Thickness(1, 1, 1, 0);

			b1.SnapsToDevicePixels = true;
			b1.Margin = new Thickness(0, 0, 0, 0);
			b1.Padding = new Thickness(0, 0, 0, 0);

			b1.BorderBrush = new SolidColorBrush(Colors.Black);
			b1.Child = g;

			headerStack.Children.Add(b1);
		}
		/// <summary>
		/// Maps the helper's value to a Visibility: Visibility as is, eVisibility and bool through
		/// VisibilityConverter, and any other value, null included, to Visible.
		/// </summary>
		internal static Visibility GetVisibilityBinding(BindingHelper helper)
		{
			if (helper.Value is Visibility)
				return helper.GetBindingValue<Visibility>();
			if (helper.Value is eVisibility)
				return VisibilityConverter.Convert(helper.GetBindingValue<eVisibility>());
			if(helper.Value is bool)
				return VisibilityConverter.Convert(helper.GetBindingValue<bool>());
			return Visibility.Visible;
		}
		/// <summary>
		/// Sets HeaderSP, its parent Border and Data.view to the summed Data.Columns widths plus
		/// one, counting a column with a helper only when Visible. E.g. widths 100, 80 collapsed,
		/// 60 give 161; a visible vertical scrollbar makes the view 179.
		/// </summary>
		protected void CheckWidthHeaderSP()
		{
			if (Data.Columns == null || HeaderSP == null || Data.view == null)
				return;
			double off = 0;
			foreach (fpDataGridColumn i in Data.Columns)
			{
				if (i.CollapsedBindingHelper != null)
				{
					if (GetVisibilityBinding(i.CollapsedBindingHelper) == Visibility.Visible)
						off += i.Width;
				}
				else
				{
					off += i.Width;
				}
			}
			HeaderSP.Width = off + 1;
			Data.view.Width = off + 1;
			if (HeaderSP.Parent is Border)
				(HeaderSP.Parent as Border).Width = off + 1;


			if (Data.VerticalScrollBarVisibility == ScrollBarVisibility.Visible)
				Data.view.Width += 18;
		}
	}
}
