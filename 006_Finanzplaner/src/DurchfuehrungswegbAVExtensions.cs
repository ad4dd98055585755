namespace Finanzplaner
{
    /// <summary>
    /// Kurzbezeichnung eines bAV-Durchführungswegs für schmale Spalten und Beschriftungen.
    /// </summary>
    public static class DurchfuehrungswegbAVExtensions
    {
        /// <summary>
        /// Übliche Abkürzung: DV, PK, PF, UK, DZ; Direktversicherung nach § 40b als "DV § 40b",
        /// die Pensionszusage als "PZ", "keiner" bleibt ausgeschrieben.
        /// </summary>
        public static string toShortString(this eDurchfuehrungsweg_bAV weg)
        {
            switch (weg)
            {
                case eDurchfuehrungsweg_bAV.Direktversicherung:
                    return "DV";
                case eDurchfuehrungsweg_bAV.Direktversicherung_40b_AN:
                case eDurchfuehrungsweg_bAV.Direktversicherung_40b_AG:
                    return "DV § 40b";
                case eDurchfuehrungsweg_bAV.Pensionsfonds:
                    return "PF";
                case eDurchfuehrungsweg_bAV.Pensionskasse:
                    return "PK";
                case eDurchfuehrungsweg_bAV.Pensionszusage:
                    return "PZ";
                case eDurchfuehrungsweg_bAV.Direktzusage:
                    return "DZ";
                case eDurchfuehrungsweg_bAV.Unterstüzungskasse:
                    return "UK";
                default:
                    return "keiner";
            }
        }
    }
}
