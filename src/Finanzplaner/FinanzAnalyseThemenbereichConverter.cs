using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Ordnet die Finanzthemen der Finanzanalyse (Norm) über ihren Rangplatz (RF-Nummer) den
    /// Themenbereichen Absicherung, Vorsorge und Vermögensplanung zu.
    /// </summary>
    public static class FinanzAnalyseThemenbereichConverter
    {
        public static string Convert(eFinanzAnalyseThemenbereich themenbereich)
        {
            return FastStringEnumHelper.stringValueOf(themenbereich);
        }

        /// <summary>
        /// Altersvorsorge (RF 20, 29) ist Vorsorge; Liquidität, Schulden, Zinsänderung,
        /// Instandhaltung, Ausbildungskapital, Ersatzinvestitionen, Eigenkapital und individuelle
        /// Ziele (RF 18, 19, 27, 30, 33, 37, 38, 41, 42) sind Vermögensplanung; alle übrigen
        /// Themen sind Absicherung.
        /// </summary>
        public static eFinanzAnalyseThemenbereich FromRangFolge(int rangfolge)
        {
            switch (rangfolge)
            {
                case 20:
                case 29:
                    return eFinanzAnalyseThemenbereich.Vorsorge;
                case 18:
                case 19:
                case 27:
                case 30:
                case 33:
                case 37:
                case 38:
                case 41:
                case 42:
                    return eFinanzAnalyseThemenbereich.Vermögensplanung;
                default:
                    return eFinanzAnalyseThemenbereich.Absicherung;
            }
        }
    }
}
