using A;

namespace Finanzplaner.Barwertrechnung
{
    /// <summary>
    /// Present value of a payment stream, by the conventions of A.Kapitalberechnung: monthly payments at the
    /// start of each month, discounted with the conformal monthly rate of the yearly rate.
    /// </summary>
    public static class BarwertRechner
    {
        /// <summary>
        /// Capital needed at the start to pay the pension for its whole payment period.
        /// </summary>
        public static double Berechnung(BarwertzahlungsstromRente zahlungsstrom)
        {
            var parameter = new KapitalberechnungEingaben
            {
                Beitrag = zahlungsstrom.Rentenbetrag,
                Rendite = zahlungsstrom.Diskontsatz,
                Zahlmonate = zahlungsstrom.Zahlungsdauer_in_Monaten,
                Laufzeit = zahlungsstrom.Laufzeit_in_Monaten,
                Zahlungsweise = eZahlungsweise.Monat
            };
            if (parameter.Zahlmonate <= 0)
            {
                return 0.0;
            }
            return Kapitalberechnung.Kapitalbedarf(parameter);
        }
    }
}
