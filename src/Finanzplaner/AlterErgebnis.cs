using System;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// A computed age or duration (age at the forecast date, time until retirement, payment
    /// duration). Same arithmetic and texts as Alter; it is not persisted.
    /// </summary>
    public class AlterErgebnis : ViewModelBase
    {
        private int monateGesamt;

        public AlterErgebnis()
        {
        }

        public AlterErgebnis(int jahre, int monate)
        {
            this.monateGesamt = jahre * 12 + monate;
        }

        public AlterErgebnis(Alter alter)
        {
            if (alter != null)
                this.monateGesamt = alter.MonateGesamt;
        }

        /// <summary>
        /// 0 years 0 months; a new object on each call.
        /// </summary>
        public static AlterErgebnis MinAlter => new AlterErgebnis(0, 0);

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

        public int Jahre
        {
            get => this.monateGesamt / 12;
            set => MonateGesamt = value * 12 + Monate;
        }

        public int Monate
        {
            get => this.monateGesamt % 12;
            set => MonateGesamt = Jahre * 12 + value;
        }

        public string Text => ToString();

        /// <summary>
        /// The age at bis of a person born on von, or the duration from von to bis; see
        /// Alter.MonateZwischen for the counting rule. With setMindestensEinJahr the result is at
        /// least one year.
        /// </summary>
        public static AlterErgebnis Erstelle(DateTime von, DateTime bis, bool bruttoBerechnung = true, bool setMindestensEinJahr = false)
        {
            int monate = Alter.MonateZwischen(von, bis, bruttoBerechnung);
            if (setMindestensEinJahr && monate < 12)
                monate = 12;
            return new AlterErgebnis { monateGesamt = monate };
        }

        /// <summary>
        /// a minus b, e.g. the time from today's age to the retirement age.
        /// </summary>
        public static AlterErgebnis Differenz(AlterErgebnis a, AlterErgebnis b)
        {
            return new AlterErgebnis { monateGesamt = (a?.monateGesamt ?? 0) - (b?.monateGesamt ?? 0) };
        }

        /// <summary>
        /// A new result, this one plus monate (negative subtracts); fractional months are rounded.
        /// </summary>
        public AlterErgebnis AddMonths(double monate)
        {
            return new AlterErgebnis { monateGesamt = this.monateGesamt + (int)Math.Round(monate, MidpointRounding.AwayFromZero) };
        }

        public AlterErgebnis AddMonths(int monate)
        {
            return new AlterErgebnis { monateGesamt = this.monateGesamt + monate };
        }

        public AlterErgebnis DeepCopy()
        {
            return new AlterErgebnis { monateGesamt = this.monateGesamt };
        }

        public void CopyValues(AlterErgebnis alter)
        {
            if (alter != null)
                MonateGesamt = alter.MonateGesamt;
        }

        public string ToShortString(bool ohneNullwerte = true) => Alter.KurzText(Jahre, Monate, ohneNullwerte);

        public override string ToString() => ToString(AlterFormate.Standard);

        public string ToString(AlterFormate format) => Alter.TextAus(Jahre, Monate, format);

        public override bool Equals(object obj) => obj is AlterErgebnis a && a.monateGesamt == this.monateGesamt;

        public override int GetHashCode() => this.monateGesamt;

        public static bool operator ==(AlterErgebnis a, AlterErgebnis b)
        {
            if (ReferenceEquals(a, b))
                return true;
            if (a is null || b is null)
                return false;
            return a.monateGesamt == b.monateGesamt;
        }

        public static bool operator !=(AlterErgebnis a, AlterErgebnis b) => !(a == b);
    }
}
