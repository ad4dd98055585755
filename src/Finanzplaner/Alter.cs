using System;
using System.Collections.Generic;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// An age or a duration in whole years and months, entered by the user (e.g. the desired
    /// retirement age). MonateGesamt holds the value; Jahre and Monate are its two parts.
    /// </summary>
    public class Alter : ViewModelBase, IComparable<Alter>
    {
        private int monateGesamt;

        public Alter()
        {
        }

        public Alter(int jahre) : this(jahre, 0)
        {
        }

        public Alter(int jahre, int monate)
        {
            this.monateGesamt = jahre * 12 + monate;
        }

        /// <summary>
        /// Fractional years are cut to whole months: 2.5 years and 1 month is 31 months.
        /// </summary>
        public Alter(double jahre, int monate)
        {
            this.monateGesamt = (int)Math.Round(jahre * 12, MidpointRounding.AwayFromZero) + monate;
        }

        public Alter(AlterErgebnis alter)
        {
            if (alter != null)
                this.monateGesamt = alter.MonateGesamt;
        }

        /// <summary>
        /// The smallest age, 0 years 0 months; stands for "not entered". Each call gives a new
        /// object, so a caller may change it.
        /// </summary>
        public static Alter MinAlter => new Alter(0);

        public int MonateGesamt
        {
            get => this.monateGesamt;
            set
            {
                if (value == this.monateGesamt)
                    return;
                this.monateGesamt = value;
                OnPropertyChanged(nameof(MonateGesamt));
                OnPropertyChanged(nameof(Jahre));
                OnPropertyChanged(nameof(Monate));
                OnPropertyChanged(nameof(Text));
            }
        }

        /// <summary>
        /// Setting the years keeps the months: 5 years 3 months set to 6 years gives 6 years 3 months.
        /// </summary>
        public int Jahre
        {
            get => this.monateGesamt / 12;
            set => MonateGesamt = value * 12 + Monate;
        }

        /// <summary>
        /// Setting the months keeps the years; 14 months on 5 years gives 6 years 2 months.
        /// </summary>
        public int Monate
        {
            get => this.monateGesamt % 12;
            set => MonateGesamt = Jahre * 12 + value;
        }

        public string Text => ToString();

        /// <summary>
        /// The age at bis of a person born on von, or the duration from von to bis.
        /// </summary>
        public static Alter Erstelle(DateTime von, DateTime bis, bool bruttoBerechnung = true)
        {
            return new Alter { monateGesamt = MonateZwischen(von, bis, bruttoBerechnung) };
        }

        public override bool IsEmpty() => this.monateGesamt == 0;

        public Alter DeepCopy()
        {
            return new Alter { monateGesamt = this.monateGesamt };
        }

        /// <summary>
        /// Takes the value of alter; with null it stays as it is.
        /// </summary>
        public void Copy(Alter alter)
        {
            if (alter != null)
                MonateGesamt = alter.MonateGesamt;
        }

        public void CopyValues(Alter alter) => Copy(alter);

        public string ToShortString(bool ohneNullwerte = true) => KurzText(Jahre, Monate, ohneNullwerte);

        public override string ToString() => ToString(AlterFormate.Standard);

        public string ToString(AlterFormate format) => TextAus(Jahre, Monate, format);

        public override bool Equals(object obj) => obj is Alter a && a.monateGesamt == this.monateGesamt;

        public override int GetHashCode() => this.monateGesamt;

        public static bool operator ==(Alter a, Alter b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a is null || b is null)
                return false;
            return a.monateGesamt == b.monateGesamt;
        }

        public static bool operator !=(Alter a, Alter b) => !(a == b);

        /// <summary>
        /// Orders by the total months; null comes first.
        /// </summary>
        public int CompareTo(Alter other) => other is null ? 1 : this.monateGesamt.CompareTo(other.monateGesamt);

        public static bool operator <(Alter a, Alter b) => Comparer<Alter>.Default.Compare(a, b) < 0;

        public static bool operator >(Alter a, Alter b) => Comparer<Alter>.Default.Compare(a, b) > 0;

        public static bool operator <=(Alter a, Alter b) => Comparer<Alter>.Default.Compare(a, b) <= 0;

        public static bool operator >=(Alter a, Alter b) => Comparer<Alter>.Default.Compare(a, b) >= 0;

        #region Rechnung und Texte (auch für AlterErgebnis)

        /// <summary>
        /// Whole months from von to bis. A month counts once its day is reached; when the start
        /// day does not exist in the end month (the 31st against April), the last day of that
        /// month completes it. With bruttoBerechnung the end day itself counts as a full day, so
        /// the period 01.01.–31.12. has 12 months and a person born on 15.03. completes a year of
        /// life at the end of 14.03. (§ 187 Abs. 2, § 188 Abs. 2 BGB). A bis before von gives a
        /// negative count.
        /// </summary>
        internal static int MonateZwischen(DateTime von, DateTime bis, bool bruttoBerechnung)
        {
            if (bruttoBerechnung && bis < DateTime.MaxValue.Date)
                bis = bis.AddDays(1);
            if (bis < von)
                return -MonateZwischen(bis, von, false);
            int monate = (bis.Year - von.Year) * 12 + bis.Month - von.Month;
            int tagImEndmonat = Math.Min(von.Day, DateTime.DaysInMonth(bis.Year, bis.Month));
            if (bis.Day < tagImEndmonat)
                monate--;
            return monate;
        }

        /// <summary>
        /// Zero parts are left out ("5 Jahre", "3 Monate"); zero in total gives "0 Jahre".
        /// </summary>
        internal static string TextAus(int jahre, int monate, AlterFormate format)
        {
            bool dativ = format == AlterFormate.JahrenundMonaten;
            string j = jahre == 1 ? "1 Jahr" : jahre + (dativ ? " Jahren" : " Jahre");
            string m = monate == 1 ? "1 Monat" : monate + (dativ ? " Monaten" : " Monate");
            if (jahre != 0 && monate != 0)
                return j + (format == AlterFormate.Standard ? " " : " und ") + m;
            if (monate != 0)
                return m;
            return j;
        }

        /// <summary>
        /// "5 J. 3 M."; with ohneNullwerte a zero part is left out ("5 J.", "3 M.").
        /// </summary>
        internal static string KurzText(int jahre, int monate, bool ohneNullwerte)
        {
            if (!ohneNullwerte || (jahre != 0 && monate != 0))
                return jahre + " J. " + monate + " M.";
            if (monate != 0)
                return monate + " M.";
            return jahre + " J.";
        }

        #endregion
    }
}
