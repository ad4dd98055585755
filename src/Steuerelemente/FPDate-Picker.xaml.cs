/*
 * A calendar control that shows one of three views in the test panel: a grid of days, twelve
 * months or twelve years. ActualDate holds the selected date and ActualState says which view is
 * showing. Clicking the title moves from days to months to years. Picking a year opens months, and
 * picking a month opens days again. Each rebuild and each day click ends in SetDays, SetMonth or
 * SetYear, which update the title and raise onDateTimeValue with ActualDate.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Steuerelemente
{
    internal sealed partial class fpDatePickerCustom : UserControl
    {
        /// <summary>
        /// Starts as a detached Border, so clearing its background before any cell is chosen
        /// changes nothing on screen. After BuildDays it always points to the cell for
        /// ActualDate.Day, because that day always lies in the month being drawn.
        /// </summary>
        private Border _lastBorder = new Border();
        private DateTime ActualDate;
        /// <summary>
        /// Decides what Next, Prev and DatumTitel_Click do. Day drives month stepping, Year drives
        /// year stepping, and in Month neither branch of Next or Prev runs.
        /// </summary>
        private DateTimePickerState ActualState;

        private ValueChanged dateTimeValueHandler;
        public fpDatePickerCustom(DateTime date)
        {
            InitializeComponent();
            // default(DateTime) has year 1, so passing an unset date shows today instead.
            if (date.Year == 1)
            {
                ActualDate = DateTime.Now;
            }
            else
            {
                ActualDate = date;
            }

            ActualState = DateTimePickerState.Day;

            BuildDays();
        }

        public event ValueChanged onDateTimeValue
        {
            add
            {
                // Compare-and-swap loop: if another thread replaced dateTimeValueHandler between the read and the
                // exchange, the combine is retried on the newer delegate, so no subscription is
                // lost.
                var valueChanged = dateTimeValueHandler;
                ValueChanged comparand;
                do
                {
                    comparand = valueChanged;
                    var combined = (ValueChanged)Delegate.Combine(comparand, value);
                    valueChanged = System.Threading.Interlocked.CompareExchange(ref dateTimeValueHandler, combined, comparand);
                } while (valueChanged != comparand);
            }

            // Removal uses the same retry loop as add, so an unsubscribe racing a subscribe cannot
            // undo it.
            remove
            {
                var valueChanged = dateTimeValueHandler;
                ValueChanged comparand;
                do
                {
                    comparand = valueChanged;
                    var remaining = (ValueChanged)Delegate.Remove(comparand, value);
                    valueChanged = System.Threading.Interlocked.CompareExchange(ref dateTimeValueHandler, remaining, comparand);
                } while (valueChanged != comparand);
            }
        }

        /// <summary>
        /// Maps a DayOfWeek name to a Monday-first column index. DayOfWeek.ToString gives the
        /// English enum name whatever the culture, so "Monday" gives 0 and "Sunday" gives 6.
        /// </summary>
        private int GetCol(string date)
        {
            if (date.StartsWith("Mo"))
            {
                return 0;
            }
            else if (date.StartsWith("Tu"))
            {
                return 1;
            }
            else if (date.StartsWith("We"))
            {
                return 2;
            }
            else if (date.StartsWith("Th"))
            {
                return 3;
            }
            else if (date.StartsWith("Fr"))
            {
                return 4;
            }
            else if (date.StartsWith("Sa"))
            {
                return 5;
            }
            else if (date.StartsWith("Su"))
            {
                return 6;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Rebuilds the month grid as 42 cells. Leading cells before day 1 go back one month when
        /// clicked, and trailing cells after the last day go forward one month. Example: a 30-day
        /// month starting on Wednesday has col 2, so cells 1–2 are leading, cells 3–32 show days
        /// 1–30, and cells 33–42 are trailing.
        /// </summary>
        private void BuildDays()
        {
            ActualState = DateTimePickerState.Day;
            DateDayColumnsText.Visibility = Visibility.Visible;
            // The weekday of the 1st decides how many leading blank cells come before day 1.
            var first = new DateTime(ActualDate.Year, ActualDate.Month, 1).DayOfWeek;
            var days = DateTime.DaysInMonth(ActualDate.Year, ActualDate.Month);
            var col = GetCol(first.ToString());
            // Shows today's date in the current culture's short format. Clicking it jumps back to
            // today.
            DatetimeNow.Text = "Heute: " + DateTime.Now.ToShortDateString();
            // BuildDays runs on every navigation. Removing the handler before adding it keeps
            // exactly one subscription instead of one extra per rebuild.
            DatetimeNow.MouseLeftButtonUp -= DatetimeNow_MouseLeftButtonUp;
            DatetimeNow.MouseLeftButtonUp += DatetimeNow_MouseLeftButtonUp;
            // Clears the previous view, whether days, months or years, together with the click
            // handlers attached to its cells.
            test.Children.Clear();
            for (int i = 1; i <= 42; i++)
            {
                // Day number for cell i. Example: a 31-day month starting on Sunday gives col 6,
                // so cells 7 to 37 show days 1 to 31 and cells 38 to 42 are trailing.
                var helper = i - col;
                var b = new Border();
                b.Width = 28;
                b.Height = 30;
                b.Background = Brushes.Transparent;
                b.Margin = new Thickness(1);
                b.BorderThickness = new Thickness(1);
                b.BorderBrush = Brushes.Gray;
                b.CornerRadius = new CornerRadius(2);
                var t = new TextBlock();
                b.Child = t;
                t.HorizontalAlignment = HorizontalAlignment.Center;
                t.VerticalAlignment = VerticalAlignment.Center;
                if (i > col && days >= (i - col))
                {
                    if (helper == ActualDate.Day)
                    {
                        b.Background = Brushes.Orange;
                        // Remembers the highlighted cell so a later day click can clear its orange
                        // background.
                        _lastBorder = b;
                    }
                    t.Text = helper.ToString();
                    b.MouseLeftButtonUp += b_MouseLeftButtonUp;
                    // The Tag holds the full date. b_MouseLeftButtonUp reads it to tell day cells
                    // apart from the filler cells, which have no DateTime tag.
                    b.Tag = new DateTime(ActualDate.Year, ActualDate.Month, helper);
                }
                else if (i <= col)
                {
                    b.MouseLeftButtonUp += (s, e) =>
                    {
                        // Null arguments are fine because Prev ignores them. The state is Day
                        // here, so this steps back one month.
                        Prev(null, null);
                    };
                    t.Text = "-";
                    t.Foreground = Brushes.Gray;
                    
                }
                else
                {
                    b.MouseLeftButtonUp += (s, e) =>
                    {
                        Next(null, null);
                    };
                    t.Text = "-";
                    t.Foreground = Brushes.Gray;
                    
                }
                test.Children.Add(b);
            }
            // Called after the grid is filled, so listeners are notified only once the new month
            // is on screen.
            SetDays();
        }

        private void DatetimeNow_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ActualDate = DateTime.Now;
            BuildDays();
        }

        private void SetDays()
        {
            // Full month name in the current culture followed by the year, for example "März 2024"
            // under a German culture.
            DatumTitel.Content = ActualDate.ToString("MMMM") + " " + ActualDate.Year.ToString();
            // Subscribers receive ActualDate on every rebuild and day click, not only when the
            // user picks a day.
            if (dateTimeValueHandler != null)
            {
                dateTimeValueHandler(ActualDate);
            }
        }

        private Button GetMonth(string content, int month)
        {
            var b = new Button();
            b.Width = 67.5;
            b.Height = 38;
            b.Background = Brushes.Transparent;
            b.Margin = new Thickness(1);
            b.BorderThickness = new Thickness(1);
            b.BorderBrush = Brushes.Gray;
            b.Content = content;
            // The month number travels in Tag and the click handler reads it back.
            b.Tag = month;
            b.Click += (sender, e) =>
            {
                var helpersender = (Button)sender;
                var newMonth = (int)helpersender.Tag;
                // Clamps the day to the new month's length. Example: 31 March with "Apr" picked
                // becomes 30 April. BuildDays then returns the control to Day state.
                ActualDate = new DateTime(ActualDate.Year, newMonth, Math.Min(ActualDate.Day, DateTime.DaysInMonth(ActualDate.Year, newMonth)));
                BuildDays();
            };
            return b;
        }

        private void BuildMonth()
        {
            DateDayColumnsText.Visibility = Visibility.Hidden;
            test.Children.Clear();
            test.Children.Add(GetMonth("Jan", 1));
            test.Children.Add(GetMonth("Feb", 2));
            test.Children.Add(GetMonth("Mär", 3));
            test.Children.Add(GetMonth("Apr", 4));
            test.Children.Add(GetMonth("Mai", 5));
            test.Children.Add(GetMonth("Jun", 6));
            test.Children.Add(GetMonth("Jul", 7));
            test.Children.Add(GetMonth("Aug", 8));
            test.Children.Add(GetMonth("Sep", 9));
            test.Children.Add(GetMonth("Oct", 10));
            test.Children.Add(GetMonth("Nov", 11));
            test.Children.Add(GetMonth("Dez", 12));
            SetMonth();
        }

        private void SetMonth()
        {
            DatumTitel.Content = ActualDate.ToString("MMM");
            if (dateTimeValueHandler != null)
            {
                dateTimeValueHandler(ActualDate);
            }
        }

        private Button GetYear(string content)
        {
            var b = new Button();
            b.Width = 67.5;
            b.Height = 38;
            b.Background = Brushes.Transparent;
            b.Margin = new Thickness(1);
            b.BorderThickness = new Thickness(1);
            b.BorderBrush = Brushes.Gray;
            b.Content = content;
            // The content always comes from int.ToString in BuildYear, so parsing it back gives
            // the year as an int for the click handler.
            b.Tag = int.Parse(content);
            b.Click += (sender, e) =>
            {
                var helpersender = (Button)sender;
                var newYear = (int)helpersender.Tag;
                // Clamps for leap years. Example: 29 Feb 2024 with 2023 picked becomes 28 Feb
                // 2023. The view then moves to Month state so a month can be chosen.
                ActualDate = new DateTime(newYear, ActualDate.Month, Math.Min(ActualDate.Day, DateTime.DaysInMonth(newYear, ActualDate.Month)));
                ActualState = DateTimePickerState.Month;
                BuildMonth();
            };
            return b;
        }

        private void BuildYear()
        {
            DateDayColumnsText.Visibility = Visibility.Hidden;
            test.Children.Clear();
            // Twelve buttons from five years before the current year to six years after it,
            // filling the same panel the month view uses.
            test.Children.Add(GetYear((ActualDate.Year - 5).ToString()));
            test.Children.Add(GetYear((ActualDate.Year - 4).ToString()));
            test.Children.Add(GetYear((ActualDate.Year - 3).ToString()));
            test.Children.Add(GetYear((ActualDate.Year - 2).ToString()));
            test.Children.Add(GetYear((ActualDate.Year - 1).ToString()));
            test.Children.Add(GetYear((ActualDate.Year).ToString()));
            test.Children.Add(GetYear((ActualDate.Year + 1).ToString()));
            test.Children.Add(GetYear((ActualDate.Year + 2).ToString()));
            test.Children.Add(GetYear((ActualDate.Year + 3).ToString()));
            test.Children.Add(GetYear((ActualDate.Year + 4).ToString()));
            test.Children.Add(GetYear((ActualDate.Year + 5).ToString()));
            test.Children.Add(GetYear((ActualDate.Year + 6).ToString()));
            SetYear();
        }

        private void SetYear()
        {
            // Content gets the year as an int, with no month, because the year view is showing.
            DatumTitel.Content = ActualDate.Year;
            if (dateTimeValueHandler != null)
            {
                dateTimeValueHandler(ActualDate);
            }
        }

        private void b_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var b = (sender as Border);
            // Only day cells carry a DateTime tag. Filler cells are handled by their own lambdas.
            if (b.Tag is DateTime)
            {
                ActualDate = (DateTime)b.Tag;
                // Listeners are notified before the highlight moves. The grid is not rebuilt,
                // because the month stays the same.
                SetDays();
                b.Background = Brushes.Orange;
                _lastBorder.Background = Brushes.Transparent;
                _lastBorder = b;
            }
        }

        private void Next(object sender, RoutedEventArgs e)
        {
            if (ActualState == DateTimePickerState.Day)
            {
                if (ActualDate.Month == 12)
                {
                    // December and January both have 31 days, so keeping the day never goes out of
                    // range here.
                    ActualDate = new DateTime(ActualDate.Year + 1, 1, ActualDate.Day);
                }
                else
                {
                    try
                    {
                        // Throws when the day does not exist in the next month. Example: 31
                        // January fails for February, so the catch falls back to 1 February.
                        ActualDate = new DateTime(ActualDate.Year, ActualDate.Month + 1, ActualDate.Day);
                    }
                    catch (Exception)
                    {
                        ActualDate = new DateTime(ActualDate.Year, ActualDate.Month + 1, 1);
                    }
                }
                BuildDays();
                return;
            }
            if (ActualState == DateTimePickerState.Year)
            {
                // Moves one year on and rebuilds, so the twelve-year window shifts by one.
                // Example: 29 Feb 2024 becomes 28 Feb 2025.
                ActualDate = new DateTime(ActualDate.Year + 1, ActualDate.Month, Math.Min(ActualDate.Day, DateTime.DaysInMonth(ActualDate.Year + 1, ActualDate.Month)));
                BuildYear();
            }
        }

        private void Prev(object sender, RoutedEventArgs e)
        {
            if (ActualState == DateTimePickerState.Day)
            {
                if (ActualDate.Month == 1)
                {
                    // Moving from January back to December keeps the day, since both months have
                    // 31 days.
                    ActualDate = new DateTime(ActualDate.Year - 1, 12, ActualDate.Day);
                }
                else
                {
                    try
                    {
                        // Example: 31 March fails for February, so the catch below sets 1 February
                        // instead of the last day of February.
                        ActualDate = new DateTime(ActualDate.Year, ActualDate.Month - 1, ActualDate.Day);
                    }
                    catch (Exception)
                    {
                        ActualDate = new DateTime(ActualDate.Year, ActualDate.Month - 1, 1);
                    }
                }
                BuildDays();
                return;
            }
            if (ActualState == DateTimePickerState.Year)
            {
                ActualDate = new DateTime(ActualDate.Year - 1, ActualDate.Month, Math.Min(ActualDate.Day, DateTime.DaysInMonth(ActualDate.Year - 1, ActualDate.Month)));
                BuildYear();
            }
        }

        private void DatumTitel_Click(object sender, RoutedEventArgs e)
        {
            // Each click zooms out one level, from days to months to years. In Year state nothing
            // happens.
            if (ActualState == DateTimePickerState.Day)
            {
                ActualState = DateTimePickerState.Month;
                BuildMonth();
                return;
            }
            if (ActualState == DateTimePickerState.Month)
            {
                ActualState = DateTimePickerState.Year;
                BuildYear();
            }
        }

        /// <summary>
        /// Signature for onDateTimeValue. It receives the control's current ActualDate.
        /// </summary>
        public delegate void ValueChanged(DateTime value);
    }
}
