namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Hochrechnung der Altersvorsorge in der Finanzanalyse nach DIN 77230: Renditen der
    /// Renditeklassen und die Spannbreite (Hochrechnung bei 0 % und 2 %) einer Vorsorge.
    /// </summary>
    public static class FinanzAnalyseNormHochrechungHelper
    {
        /// <summary>
        /// Rendite in Prozent einer Renditeklasse in der gewählten Spannbreite (Renditeklasse 1:
        /// 1 %, unten 0 %, oben 2 %; Renditeklasse 2: 4,5 %, unten 2,5 %, oben 6,5 %).
        /// </summary>
        public static double RenditeFromRenditeklasse(eFinanzAnalyseRenditeKlasse renditeKlasse, eRenditeSpannbreite renditeSpannbreite)
        {
            return FinanzAnalyseNormHorechnungHelper.RenditeWert(renditeKlasse, renditeSpannbreite);
        }

        /// <summary>
        /// Ergänzt die Hochrechnungen einer Vorsorge: ist die Hochrechnung bei 0 % (wert1) oder bei
        /// 2 % (wert2) nicht erfasst (0), gilt dafür der Wert der Vorsorge.
        /// </summary>
        public static void GetWerteSpannbreiteAltersvorsorge(ref double wert, ref double wert1, ref double wert2)
        {
            if (wert1 == 0)
            {
                wert1 = wert;
            }
            if (wert2 == 0)
            {
                wert2 = wert;
            }
        }
    }
}
