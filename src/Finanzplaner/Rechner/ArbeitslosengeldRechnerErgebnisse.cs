/*
 * Carries eight double result values, each exposed through a read-write property over a private
 * field, with no calculation of its own; Clear returns every value to zero so one instance can be
 * filled again.
 */
namespace Finanzplaner.Rechner
{
    public sealed class ArbeitslosengeldRechnerErgebnisse
    {
        #region Felder

        private double _bemessungsentgelt;
        private double _sozialversicherungsPauschale;
        private double _lohnsteuer;
        private double _soli;
        private double _gesamtabzuege;
        private double _leistungsentgelt;
        private double _leistungssatz;
        private double _zahlbetrag;
        #endregion

        #region Konstruktor

        /// <summary>
        /// The body is empty, but double fields start at 0, so a new instance already matches the
        /// state Clear produces.
        /// </summary>
        public ArbeitslosengeldRechnerErgebnisse()
        {

        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// The setters store whatever double they are given, including negative values or NaN,
        /// without rounding or checks.
        /// </summary>
        public double Bemessungsentgelt { get => _bemessungsentgelt; set => _bemessungsentgelt = value; }
        public double SozialversicherungsPauschale { get => _sozialversicherungsPauschale; set => _sozialversicherungsPauschale = value; }
        public double Lohnsteuer { get => _lohnsteuer; set => _lohnsteuer = value; }
        public double Soli { get => _soli; set => _soli = value; }
        public double Gesamtabzuege { get => _gesamtabzuege; set => _gesamtabzuege = value; }
        public double Leistungsentgelt { get => _leistungsentgelt; set => _leistungsentgelt = value; }
        public double Leistungssatz { get => _leistungssatz; set => _leistungssatz = value; }
        public double Zahlbetrag { get => _zahlbetrag; set => _zahlbetrag = value; }
        #endregion
        #region Methoden 

        /// <summary>
        /// Assigning through the properties rather than the fields keeps any future setter logic in
        /// play during a reset.
        /// </summary>
        public void Clear()
        {
            Bemessungsentgelt = 0;
            SozialversicherungsPauschale = 0;
            Lohnsteuer = 0;
            Soli = 0;
            Gesamtabzuege = 0;
            Leistungsentgelt = 0;
            Leistungssatz = 0;
            Zahlbetrag = 0;
        }
        #endregion
    }
}
