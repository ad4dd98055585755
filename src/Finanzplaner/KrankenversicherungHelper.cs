namespace Finanzplaner
{
    /// <summary>
    /// Einordnung der Krankenversicherungsart für die Rechenkerne (Gehaltsabrechnung), ohne
    /// Bezug zur Oberfläche; KrankenversicherungConverter verweist für die Anzeige hierauf.
    /// </summary>
    public static class KrankenversicherungHelper
    {
        /// <summary>
        /// true für die eigene gesetzliche Krankenversicherung: pflichtversichert, freiwillig
        /// gesetzlich oder selbst pflichtversichert (nicht die beitragsfreie Familienversicherung).
        /// </summary>
        public static bool ISGKVOrFGKV(eKrankenversicherung e)
        {
            return e == eKrankenversicherung.Pflicht || e == eKrankenversicherung.Freiwillig
                || e == eKrankenversicherung.selbstPflichtversichert;
        }

        /// <summary>
        /// true für privat versichert und Beihilfe mit PKV.
        /// </summary>
        public static bool ISPKVOrBeihilfe(eKrankenversicherung e)
        {
            return e == eKrankenversicherung.Privat || e == eKrankenversicherung.BeihilfeMitPKV;
        }
    }
}
