/*
 * Holds one month of a capital-account listing: a running number, a date, income, withdrawal,
 * balance and account value, all plain stored properties. Clear zeroes the numbers for reuse, and
 * Add folds another month's flows into this one, so one instance can accumulate several months.
 */
using System;

namespace Finanzplaner.InvestitionsRechner
{
    using Finanzplaner.ViewModel;
    public sealed class RuhestandsdisplayKKMonat : ViewModelBaseResults
    {
        public RuhestandsdisplayKKMonat()
        {

        }

        private int _Nummer;
        public int Nummer
        {
            get { return _Nummer; }
            set { _Nummer = value; }
        }

        private DateTime _Datum;
        public DateTime Datum
        {
            get { return _Datum; }
            set { _Datum = value; }
        }

        private double _Einnahmen;
        public double Einnahmen
        {
            get { return _Einnahmen; }
            set { _Einnahmen = value; }
        }

        private double _Entnahme;
        public double Entnahme
        {
            get { return _Entnahme; }
            set { _Entnahme = value; }
        }

        private double _Saldo;
        public double Saldo
        {
            get { return _Saldo; }
            set { _Saldo = value; }
        }

        private double _Kapitalkonto;
        public double Kapitalkonto
        {
            get { return _Kapitalkonto; }
            set { _Kapitalkonto = value; }
        }

        /// <summary>
        /// Leaves Datum unchanged, so a cleared row keeps its date.
        /// </summary>
        public void Clear()
        {
            Nummer = 0;
            Einnahmen = 0;
            Entnahme = 0;
            Saldo = 0;
            Kapitalkonto = 0;
        }
        /// <summary>
        /// Adds only the three flow values; Nummer, Datum and Kapitalkonto stay as they are.
        /// Einnahmen of 100 plus 50 gives 150, while the account value is not summed. A null source
        /// throws NullReferenceException.
        /// </summary>
        public void Add(RuhestandsdisplayKKMonat source)
        {
            this.Einnahmen += source.Einnahmen;
            this.Entnahme += source.Entnahme;
            this.Saldo += source.Saldo;
        }
    }
}
