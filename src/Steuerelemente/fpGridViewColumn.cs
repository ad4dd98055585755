/*
 * Extends a GridView column with a sort property name, a default-sort flag and two width limits
 * enforced by WPF value coercion. The static constructor routes every Width value through
 * OnCoerceWidth. That callback returns FixedWidth when it is a number, and otherwise raises the
 * value to MinWidth when that is larger. Changing either limit re-coerces Width at once. Nothing
 * in this class reads the two sort properties.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Steuerelemente
{
	/// <summary>
	/// Spalten ohne Standartsortierung, die auf die Daten selbst als Sortierkriterium bezieht.
	/// </summary>
	public sealed class fpGridViewColumn : GridViewColumn
	{
		/// <summary>
		/// Eigenschaft für Eigenschaftnamen, nach der die ListView in dieser Spalte sortiert wird
		/// </summary>
		public static readonly DependencyProperty SortPropertyNameProperty =
			DependencyProperty.Register("SortPropertyName", typeof(string), typeof(fpGridViewColumn), new PropertyMetadata(""));
		/// <summary>
		/// Eigenschaft für die Standartsortierspalte
		/// </summary>
		public static readonly DependencyProperty IsDefaultSortColumnProperty =
			DependencyProperty.Register("IsDefaultSortColumn", typeof(bool), typeof(fpGridViewColumn), new PropertyMetadata(false));

		/// <summary>
		/// NaN, the default, means no fixed width, and any other value replaces every Width the
		/// column receives.
		/// </summary>
		public static readonly DependencyProperty FixedWidthProperty =
				DependencyProperty.Register(
						"FixedWidth",
						typeof(Double),
						typeof(fpGridViewColumn),
						new FrameworkPropertyMetadata(Double.NaN, new PropertyChangedCallback(OnFixedWidthChanged)));

		/// <summary>
		/// With the default NaN, the comparison in OnCoerceWidth is always false, so no minimum
		/// applies.
		/// </summary>
		public static readonly DependencyProperty MinWidthProperty =
				DependencyProperty.Register(
						"MinWidth",
						typeof(Double),
						typeof(fpGridViewColumn),
						new FrameworkPropertyMetadata(Double.NaN, new PropertyChangedCallback(OnMinWidthChanged)));

		static fpGridViewColumn()
		{
			// The override is limited to this type, so plain GridViewColumn instances keep their
			// normal Width behaviour.
			GridViewColumn.WidthProperty.OverrideMetadata(
					typeof(fpGridViewColumn),
					new FrameworkPropertyMetadata(null, new CoerceValueCallback(OnCoerceWidth)));
		}

		public string SortPropertyName
		{
			get { return (string)GetValue(SortPropertyNameProperty); }
			set { SetValue(SortPropertyNameProperty, value); }
		}

		public bool IsDefaultSortColumn
		{
			get { return (bool)GetValue(IsDefaultSortColumnProperty); }
			set { SetValue(IsDefaultSortColumnProperty, value); }
		}

		private static object OnCoerceWidth(DependencyObject o, object baseValue)
		{
			fpGridViewColumn column = o as fpGridViewColumn;

			if (column != null)
			{
				// FixedWidth takes priority over MinWidth, so with FixedWidth 120 any requested
				// Width becomes 120.
				if (!double.IsNaN(column.FixedWidth))
				{
					return column.FixedWidth;
				}

				// For example, MinWidth 50 and a Width of 30 give 50, while 80 passes unchanged;
				// an auto Width (NaN) is never raised because comparisons with NaN are false.
				if (column.MinWidth > (double)baseValue)
				{
					return column.MinWidth;
				}
			}

			return baseValue;
		}

		public double FixedWidth
		{
			get
			{
				return (double)GetValue(FixedWidthProperty);
			}
			set
			{
				SetValue(FixedWidthProperty, value);
			}
		}

		private static void OnFixedWidthChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			fpGridViewColumn column = o as fpGridViewColumn;

			if (column != null)
			{
				// Re-runs OnCoerceWidth so the current Width reflects the new fixed width
				// immediately.
				column.CoerceValue(GridViewColumn.WidthProperty);
			}
		}

		public double MinWidth
		{
			get { return (double)GetValue(MinWidthProperty); }
			set { SetValue(MinWidthProperty, value); }
		}

		private static void OnMinWidthChanged(DependencyObject o, DependencyPropertyChangedEventArgs e)
		{
			fpGridViewColumn column = o as fpGridViewColumn;

			if (column != null)
			{
				// Same re-coercion for a changed minimum.
				column.CoerceValue(GridViewColumn.WidthProperty);
			}
		}
	}
}
