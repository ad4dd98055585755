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
            /// <summary>
        /// Vorsorgeart, unter der ein Vertrag dieses Durchführungswegs in den Vorsorgen steht
        /// (Direktversicherung nach § 3 Nr. 63 bzw. § 40b EStG nach Träger der Pauschalsteuer).
        /// "keiner" hat keine eigene Vorsorgeart und wird zur Firmenrente.
        /// </summary>
        public static eVorsorgeart toVorsorgeart(this eDurchfuehrungsweg_bAV weg)
        {
            switch (weg)
            {
                case eDurchfuehrungsweg_bAV.Direktversicherung:
                    return eVorsorgeart.DirektversicherungNach363;
                case eDurchfuehrungsweg_bAV.Direktversicherung_40b_AN:
                    return eVorsorgeart.DirektversicherungNach40B_AN_PSt;
                case eDurchfuehrungsweg_bAV.Direktversicherung_40b_AG:
                    return eVorsorgeart.DirektversicherungNach40B_AG_PSt;
                case eDurchfuehrungsweg_bAV.Pensionsfonds:
                    return eVorsorgeart.Pensionsfonds;
                case eDurchfuehrungsweg_bAV.Pensionskasse:
                    return eVorsorgeart.Pensionskasse;
                case eDurchfuehrungsweg_bAV.Pensionszusage:
                    return eVorsorgeart.Pensionszusage;
                case eDurchfuehrungsweg_bAV.Direktzusage:
                    return eVorsorgeart.Direktzusage;
                case eDurchfuehrungsweg_bAV.Unterstüzungskasse:
                    return eVorsorgeart.UKasse;
                default:
                    return eVorsorgeart.FirmenrenteAbeitgeberfinanziert;
            }
        }
    }
}
