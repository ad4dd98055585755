namespace Finanzplaner.Daten3P.VI.Konverter
{
    /// <summary>
    /// Der Einstieg der VI-Konvertierung eines ganzen Falls (der Rest der Klasse steht in Fall_3PHelper.cs).
    /// </summary>
    public sealed partial class Fall_3PHelper
    {
        /// <summary>
        /// Konvertiert Fall3P_VI nach Fall (wie der V3-Helper für Fall3P_V3).
        /// </summary>
        /// <param name="fall3p">ON = darf nicht null sein.</param>
        /// <param name="fall">ON = darf nicht null sein.</param>
        /// <param name="dontImportZero">Ob 0-Beträge aus der Eingabe nicht in den Kern übernommen werden.</param>
        public static void ConvertFall3PToKern(Fall3P_VI fall3p, Kundenverwaltung.Fall fall, bool dontImportZero = false)
        {
            // Null for either argument is ignored silently instead of throwing.
            if (fall3p == null || fall == null)
            {
                return;
            }

            fall3p.ConvertToKern(fall, new Fall_3PHelper(dontImportZero));
        }
    }
}
