namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Texte, die zu einem Eintrag der Finanzanalyse (Norm) in der Ergebnisliste stehen:
    /// Empfehlung, Bearbeitungsstand, vorhandene Absicherung und der Tooltip zum Ziel.
    /// </summary>
    public sealed class FinanzanalyseNormEintragErgebnis
    {
        public FinanzanalyseNormEintragErgebnis()
        {
            Empfehlung = string.Empty;
            Bearbeitungsstand = string.Empty;
            VorhandeneAbsicherung = string.Empty;
            ZielTTT = string.Empty;
            ZielTTTPlain = string.Empty;
        }

        public string Empfehlung { get; set; }
        public string Bearbeitungsstand { get; set; }
        public string VorhandeneAbsicherung { get; set; }
        /// <summary>Tooltip zum Ziel als HTML.</summary>
        public string ZielTTT { get; set; }
        /// <summary>Derselbe Tooltip ohne Auszeichnung.</summary>
        public string ZielTTTPlain { get; set; }
    }
}
