/*
 * Groups nine ColumnErgebnis result columns for the Anforderungsprofil calculator into one object.
 * Each column sits behind a read-write property over its own private field. The constructor fills
 * every column with a new instance, so a freshly built object has no null columns. The properties
 * only pass values through, so a caller can replace any column object with another instance or
 * with null.
 */
using Finanzplaner.ViewModel;
namespace Finanzplaner.Rechner.Anforderungsprofil
{
    public sealed class ColumnErgebnisse : ViewModelBaseResults
    {
        /// <summary>
        /// Each backing field is written only through its matching property, either in the
        /// constructor or by outside callers.
        /// </summary>
        private ColumnErgebnis _columnBeruf;

        private ColumnErgebnis _columnAuszahlung;

        private ColumnErgebnis _columnKapital;

        private ColumnErgebnis _columnVerfuegbarkeit;

        private ColumnErgebnis _columnHartzIV;

        private ColumnErgebnis _columnAnsparphase;

        private ColumnErgebnis _columnBehAuszahlung;

        private ColumnErgebnis _columnHinterB;

        private ColumnErgebnis _columnRenteAusland;

        public ColumnErgebnisse()
        {
            // Every column gets a separate instance, so changes made to one column's object never
            // show up in another.
            Column_Beruf = new ColumnErgebnis();
            Column_Auszahlung = new ColumnErgebnis();
            Column_Kapital = new ColumnErgebnis();
            Column_Verfügbarkeit = new ColumnErgebnis();
            Column_HartzIV = new ColumnErgebnis();
            Column_Ansparphase = new ColumnErgebnis();
            Column_BehAuszahlung = new ColumnErgebnis();
            Column_HinterB = new ColumnErgebnis();
            Column_RenteAusland = new ColumnErgebnis();
        }

        /// <summary>
        /// The getter returns _columnBeruf and the setter only assigns it with no further calls.
        /// Assigning null is accepted, and later reads then return null.
        /// </summary>
        public ColumnErgebnis Column_Beruf
        {
            get
            {
                return _columnBeruf;
            }

            set
            {
                _columnBeruf = value;
            }
        }

        public ColumnErgebnis Column_Auszahlung
        {
            get
            {
                return _columnAuszahlung;
            }

            set
            {
                _columnAuszahlung = value;
            }
        }

        public ColumnErgebnis Column_Kapital
        {
            get
            {
                return _columnKapital;
            }

            set
            {
                _columnKapital = value;
            }
        }

        /// <summary>
        /// The public name uses the umlaut spelling Column_Verfügbarkeit while the backing field is
        /// spelled _columnVerfuegbarkeit. Code that refers to this column by name must use the
        /// umlaut form.
        /// </summary>
        public ColumnErgebnis Column_Verfügbarkeit
        {
            get
            {
                return _columnVerfuegbarkeit;
            }

            set
            {
                _columnVerfuegbarkeit = value;
            }
        }

        public ColumnErgebnis Column_HartzIV
        {
            get
            {
                return _columnHartzIV;
            }

            set
            {
                _columnHartzIV = value;
            }
        }

        public ColumnErgebnis Column_Ansparphase
        {
            get
            {
                return _columnAnsparphase;
            }

            set
            {
                _columnAnsparphase = value;
            }
        }

        public ColumnErgebnis Column_BehAuszahlung
        {
            get
            {
                return _columnBehAuszahlung;
            }

            set
            {
                _columnBehAuszahlung = value;
            }
        }

        public ColumnErgebnis Column_HinterB
        {
            get
            {
                return _columnHinterB;
            }

            set
            {
                _columnHinterB = value;
            }
        }

        /// <summary>
        /// The last property follows the same pattern: a plain read and write of
        /// _columnRenteAusland with no checks.
        /// </summary>
        public ColumnErgebnis Column_RenteAusland
        {
            get
            {
                return _columnRenteAusland;
            }

            set
            {
                _columnRenteAusland = value;
            }
        }
    }
}
