namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Contract for a person exchanged with outside systems; the Fall3PProp attributes describe
    /// each field's GUI label, path, data type and allowed range.
    /// </summary>
    public interface IPerson3P_V3
    {
        #region Kommunikationsschnittstellen-IDs (für 3P) 

        /// <summary>
        /// The ID fields are internal and marked UseForComparisonMIRINIA = false, so comparing two data
        /// sets ignores them and only differences in the personal data count.
        /// </summary>
        [Fall3PProp(
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            DatenTyp = "String",
            UseForComparisonMIRINIA = false)]
        string ExternalID { get; set; }

        /// <summary>
        /// ID des 3P-GUI-Datensatzes.
        /// </summary>
        [Fall3PProp(
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            DatenTyp = "String",
            UseForComparisonMIRINIA = false)]
        string EvtatiaID { get; set; }
        /// <summary>
        /// ID des SIT-Datensatzes.
        /// </summary>
        [Fall3PProp(
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            DatenTyp = "String",
            UseForComparisonMIRINIA = false)]
        string SitID { get; set; }

        /// <summary>
        /// ID des BCAD-Datensatzes des Vertrages.
        /// </summary>
        [Fall3PProp(
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            DatenTyp = "String",
            UseForComparisonMIRINIA = false)]
        string ObrovioID { get; set; }

        /// <summary>
        /// ID des DordeTec-Datensatzes.
        /// </summary>
        [Fall3PProp(
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            DatenTyp = "String",
            UseForComparisonMIRINIA = false)]
        string DordeTecID { get; set; }

        /// <summary>
        /// ID des M+M-Konsumentendatensatzes.
        /// </summary>
        [Fall3PProp(
            Kommentar = "Ist internes Feld (erscheint nicht im GUI).",
            DatenTyp = "Integer",
            UseForComparisonMIRINIA = false)]
        System.Nullable<int> MuMKonsumentenID { get; set; }
        #endregion Kommunikationsschnittstellen-IDs (für 3P)

        /// <summary>
        /// Der Vorname der Person.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Vorname",
            MaxValue = "100 Zeichen",
            PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
            Kommentar = "Der Vorname der Person.",
            DatenTyp = "String",
            MinValue = "0 Zeichen")]
        string Vorname { get; set; }

        /// <summary>
        /// Der Nachname der Person.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Nachname",
            MaxValue = "100 Zeichen",
            PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
            Kommentar = "Der Nachname der Person.",
            DatenTyp = "String",
            MinValue = "0 Zeichen")]
        string Nachname { get; set; }

        /// <summary>
        /// Geburtsdatum der Person.
        /// </summary>
        [Fall3PProp(
            NameGUI = "Geburtsdatum",
            MaxValue = "Der jeweils heutige Tag.",
            PfadGUI = "Stammdaten / Kinder | 1. Stammdaten",
            Kommentar = "Das Geburtsdatum der Person.",
            DatenTyp = "DateTime (nullbar)",
            MinValue = "01.01.1900")]
        System.Nullable<System.DateTime> Geburtsdatum { get; set; }
    }
}
