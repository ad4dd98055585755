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
                I = zahlungsstrom.Rentenbetrag,
                E = zahlungsstrom.Diskontsatz,
                ahm = zahlungsstrom.Zahlungsdauer_in_Monaten,
                ahj = zahlungsstrom.Laufzeit_in_Monaten,
                ahn = eZahlungsweise.Monat
            };
            if (parameter.ahm <= 0)
            {
                return 0.0;
            }
            return Kapitalberechnung.Kapitalbedarf(parameter);
        }
    }
}
