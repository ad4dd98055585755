using System;
using A;
using Finanzplaner;

namespace Finanzmathematik
{
    /// <summary>
    /// Value at the end of the term of a start capital and a series of rates (compound interest
    /// with the conformal rate per payment period, see A.Kapitalberechnung).
    /// </summary>
    public static class KapitalwertRechner
    {
        /// <summary>
        /// Capital value after Laufzeit months; the rates are paid at the start of their period
        /// (vorschuessig) or at its end.
        /// </summary>
        public static double CalculateKapitalwert(KapitalwertEingabe eingabe, bool vorschuessig)
        {
            var parameter = new KapitalberechnungEingaben(eingabe.Anfangskapital, 0.0)
            {
                Rendite = eingabe.Rendite,
                Laufzeit = eingabe.Laufzeit,
                Zahlmonate = eingabe.Zahlungsdauer,
                Zahlungsweise = eingabe.Zahlungsweise
            };
            double kapital = Kapitalberechnung.Endkapital(parameter, false);
            parameter.Anfangskapital = 0.0;
            parameter.Beitrag = eingabe.Rate;
            double raten = Kapitalberechnung.Endkapital(parameter, false);
            if (!vorschuessig)
            {
                int periode = Math.Max(1, ZahlungsweiseHelper.ConvertToMonate(eingabe.Zahlungsweise));
                raten /= Math.Pow(1.0 + eingabe.Rendite / 100.0, periode / 12.0);
            }
            return kapital + raten;
        }
    }
}
