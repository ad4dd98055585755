/*
 * Lets the user pick a month and a year as two strings kept in step with a DateTime Value.
 * Changing SelectedMonth or SelectedYear parses "01 <month> <year>" in the current culture into
 * Value, and changing Value writes its month abbreviation and year back. The _lock flag stops
 * these callbacks from writing Value again while one of them is already doing so. MinValue and
 * MaxValue are parsed into MinDateValue and MaxDateValue. These bound the YearItems list built in
 * OnApplyTemplate and trim MonthItems whenever the selected year equals a bound's year.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Markup;

namespace Steuerelemente
{
	internal sealed class fpMonthYearPicker : fpControl
	{
		public fpMonthYearPicker()
		{
			DefaultStyleKey = typeof(fpMonthYearPicker);
			Language = XmlLanguage.GetLanguage(CultureInfo.CurrentCulture.IetfLanguageTag);
		}

		static fpMonthYearPicker()
		{
			SelectedMonthProperty = DependencyProperty.Register("SelectedMonth", typeof(string), typeof(fpMonthYearPicker), new PropertyMetadata("2", new PropertyChangedCallback(SelectedMonthPropertyChanged)));
			SelectedYearProperty = DependencyProperty.Register("SelectedYear", typeof(string), typeof(fpMonthYearPicker), new PropertyMetadata("2002", new PropertyChangedCallback(SelectedYearPropertyChanged)));
			// Metadata defaults are created once, in the static constructor, so this DateTime.Now
			// is captured when the type is first used and shared by every instance.
			ValueProperty = DependencyProperty.Register("Value", typeof(DateTime), typeof(fpMonthYearPicker), new PropertyMetadata(DateTime.Now, new PropertyChangedCallback(ValuePropertyChanged)));
			MonthItemsProperty = DependencyProperty.Register("MonthItems", typeof(List<string>), typeof(fpMonthYearPicker), new PropertyMetadata(null, new PropertyChangedCallback(SelectedYearPropertyC123123hanged)));
			YearItemsProperty = DependencyProperty.Register("YearItems", typeof(List<string>), typeof(fpMonthYearPicker), new PropertyMetadata(null));
			MinValueProperty = DependencyProperty.Register("MinValue", typeof(string), typeof(fpMonthYearPicker), new PropertyMetadata(DateTime.MinValue.ToLongDateString()));
			MaxValueProperty = DependencyProperty.Register("MaxValue", typeof(string), typeof(fpMonthYearPicker), new PropertyMetadata(DateTime.MaxValue.ToLongDateString()));
		}

		public override void OnApplyTemplate()
		{
			base.OnApplyTemplate();
			MinDateValue = DateTime.Parse(MinValue);
			MaxDateValue = DateTime.Parse(MaxValue);
			int tempmin = 0;
			int tempmax = 0;
			if (MinDateValue == DateTime.MinValue)
			{
				tempmin = 2000;
			}
			else
			{
				tempmin = MinDateValue.Year;
			}
			// DateTime.MaxValue has a time of day that its long date string drops, so the parsed
			// default is midnight of the last day; comparing .Date still recognises it as
			// unbounded.
			if (MaxDateValue.Date == DateTime.MaxValue.Date)
			{
				tempmax = 2020;
			}
			else
			{
				tempmax = MaxDateValue.Year;
			}
			// Example: with both defaults the range is 2000 to 2020, giving 21 entries; after
			// Reverse, "2020" comes first. With bounds in 2015 and 2018 the list is "2018",
			// "2017", "2016", "2015".
			List<string> yearitems = new List<string>();
			for (int j = tempmin; j <= tempmax; j++)
			{
				yearitems.Add(j.ToString());
			}
			yearitems.Reverse();
			YearItems = yearitems;
		}

		/// <summary>
		/// With null, all twelve months are listed; with true, January up to MaxDateValue.Month;
		/// with false, MinDateValue.Month up to December. Year 2000 only carries the month into
		/// "MMM". Example: a MaxDateValue in June gives six entries.
		/// </summary>
		private void UpdateMonthItems(bool? min = null)
		{
			var months = new List<string>();
			if (min == null)
			{
				for (int i = 1; i <= 12; i++)
				{
					DateTime date = new DateTime(2000, i, 1);
					months.Add(date.ToString("MMM"));
				}
				MonthItems = months;
			}
			else
			{
				if (min == true)
				{
					var last = MaxDateValue.Month;
					months = new List<string>();
					for (int i = 1; i <= last; i++)
					{
						DateTime date = new DateTime(2000, i, 1);
						months.Add(date.ToString("MMM"));
					}
					MonthItems = months;
				}
				else
				{
					var first = MinDateValue.Month;
					List<string> months1 = new List<string>();
					for (int i = first; i <= 12; i++)
					{
						DateTime date = new DateTime(2000, i, 1);
						months1.Add(date.ToString("MMM"));
					}
					MonthItems = months1;
				}
			}
		}

		public string SelectedMonth
		{
			get { return (string)GetValue(SelectedMonthProperty); }
			set { SetValue(SelectedMonthProperty, value); }
		}

		public static readonly DependencyProperty SelectedMonthProperty;
		private static void SelectedMonthPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			fpMonthYearPicker monthYearPicker = (fpMonthYearPicker)d;
			if (!monthYearPicker._lock)
			{
				monthYearPicker._lock = true;
				// A null SelectedMonth falls back to the last MonthItems entry, which needs
				// MonthItems to be set and non-empty.
				var month = monthYearPicker.SelectedMonth ?? monthYearPicker.MonthItems[monthYearPicker.MonthItems.Count - 1];
				DateTime date = DateTime.ParseExact("01 " + month + " " + monthYearPicker.SelectedYear, "d MMM yyyy", CultureInfo.CurrentCulture);
				monthYearPicker.Value = date;
				monthYearPicker._lock = false;
			}
		}

		public string SelectedYear
		{
			get { return (string)GetValue(SelectedYearProperty); }
			set { SetValue(SelectedYearProperty, value); }
		}

		public static readonly DependencyProperty SelectedYearProperty;
		public bool __lock;

		private static void SelectedYearPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			fpMonthYearPicker monthYearPicker = (fpMonthYearPicker)d;
			// default(DateTime) has year 1, so this detects bounds not yet parsed when
			// SelectedYear changes before OnApplyTemplate. DateTime.MinValue also has year 1, so
			// an unbounded minimum is parsed again on every change.
			if (monthYearPicker.MinDateValue.Year == 1)
			{
				monthYearPicker.MinDateValue = DateTime.Parse(monthYearPicker.MinValue);
				monthYearPicker.MaxDateValue = DateTime.Parse(monthYearPicker.MaxValue);
			}
			if (monthYearPicker.SelectedYear == monthYearPicker.MaxDateValue.Year.ToString())
			{
				monthYearPicker.UpdateMonthItems(true);
			}
			else if (monthYearPicker.SelectedYear == monthYearPicker.MinDateValue.Year.ToString())
			{
				monthYearPicker.UpdateMonthItems(false);
			}
			else
			{
				monthYearPicker.UpdateMonthItems();
			}
			if (!monthYearPicker._lock)
			{
				monthYearPicker._lock = true;
				DateTime date = DateTime.Now;
				// Unlike the month callback, this uses TryParseExact: if SelectedMonth is not a
				// current-culture abbreviation, Value stays unchanged.
				if (DateTime.TryParseExact("01 " + monthYearPicker.SelectedMonth + " " + monthYearPicker.SelectedYear, "d MMM yyyy", CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
				{
					monthYearPicker.Value = date;
				}
				monthYearPicker._lock = false;
			}
		}

		/// <summary>
		/// Wraps the public __lock field. The two selection callbacks set it around their own Value
		/// write; ValuePropertyChanged leaves it alone, so a Value set from outside still updates
		/// SelectedMonth and SelectedYear.
		/// </summary>
		public bool _lock { get { return __lock; } set { __lock = value; } }

		public DateTime Value
		{
			get { return (DateTime)GetValue(ValueProperty); }
			set { SetValue(ValueProperty, value); }
		}

		public static readonly DependencyProperty ValueProperty;

		private static void ValuePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			fpMonthYearPicker monthYearPicker = (fpMonthYearPicker)d;
			// The month is written back as the culture's "MMM" abbreviation, the same form
			// UpdateMonthItems lists. SelectedMonth is set before SelectedYear, and a changed year
			// also trims MonthItems again.
			DateTime date = (DateTime)e.NewValue;
			monthYearPicker.SelectedMonth = date.ToString("MMM");
			monthYearPicker.SelectedYear = date.Year.ToString();
		}

		public List<string> MonthItems
		{
			get { return (List<string>)GetValue(MonthItemsProperty); }
			set { SetValue(MonthItemsProperty, value); }
		}

		public static readonly DependencyProperty MonthItemsProperty;
		/// <summary>
		/// When the month list shrinks and the selected month was cut off by the year bound, the
		/// last remaining month is selected. For example, going from 12 to 5 items with the
		/// eighth month selected selects the fifth month.
		/// </summary>
		private static void SelectedYearPropertyC123123hanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			fpMonthYearPicker monthYearPicker = (fpMonthYearPicker)d;
			if (e.NewValue != null)
			{
				if (e.OldValue != null)
				{
					var neueMonate = e.NewValue as List<string>;
					var alteMonate = e.OldValue as List<string>;
					if (neueMonate.Count < alteMonate.Count && !neueMonate.Contains(monthYearPicker.SelectedMonth))
					{
						var last = neueMonate[neueMonate.Count - 1];
						monthYearPicker.SelectedMonth = last;
					}
				}
			}
		}

		public List<string> YearItems
		{
			get { return (List<string>)GetValue(YearItemsProperty); }
			set { SetValue(YearItemsProperty, value); }
		}

		public static readonly DependencyProperty YearItemsProperty;

		/// <summary>
		/// MinDateValue and MaxDateValue are plain properties with no change notification; they are
		/// filled by OnApplyTemplate or lazily by SelectedYearPropertyChanged.
		/// </summary>
		public DateTime MinDateValue { get; set; }

		public string MinValue
		{
			get { return (string)GetValue(MinValueProperty); }
			set { SetValue(MinValueProperty, value); }
		}

		public static readonly DependencyProperty MinValueProperty;

		public DateTime MaxDateValue { get; set; }

		public string MaxValue
		{
			get { return (string)GetValue(MaxValueProperty); }
			set { SetValue(MaxValueProperty, value); }
		}

		public static readonly DependencyProperty MaxValueProperty;
	}
}
