/*
 * Holds one row of a repayment plan: the payment for a date, split into interest and repayment,
 * with the debt left afterwards.
 */
namespace Finanzplaner.Rechner
{
    using System;

    public sealed class MietenKaufenTPEintrag
    {
        public MietenKaufenTPEintrag()
        {
            Bemerkung = string.Empty;
        }

        public int Pos { get; set; }
        public DateTime Datum { get; set; }
        public string Bemerkung { get; set; }
        public double Annuitaet { get; set; }
        public double Zinsen { get; set; }
        public double Tilgung { get; set; }
        public double Restschuld { get; set; }

        /// <summary>
        /// Resets position, note and amounts but keeps Datum.
        /// </summary>
        public void Clear()
        {
            Pos = 0;
            Bemerkung = string.Empty;
            Annuitaet = 0;
            Tilgung = 0;
            Zinsen = 0;
            Restschuld = 0;
        }

        /// <summary>
        /// Sums only payment, interest and repayment, so a total row keeps its own Restschuld.
        /// </summary>
        public void Add(MietenKaufenTPEintrag value)
        {
            Annuitaet += value.Annuitaet;
            Zinsen += value.Zinsen;
            Tilgung += value.Tilgung;
        }
    }
}
