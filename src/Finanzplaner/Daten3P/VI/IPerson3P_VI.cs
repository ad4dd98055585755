/*
 * Person fields described by Fall3PProp metadata. Six partner IDs are internal and left out of
 * comparison; first name, last name and birth date carry GUI name, path, limits and data type; Id
 * is also left out.
 */
using System;

namespace Finanzplaner.Daten3P.VI
{
    public interface IPerson3P_VI
    {
        /// <summary>
        /// The partner IDs are internal only and UseForComparisonMIRINIA = false leaves them out of
        /// record comparison, so IDs that differ between systems do not show up as changes.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        string ExternalID { get; set; }
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        string EvtatiaID { get; set; }
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        string SitID { get; set; }
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        string ObrovioID { get; set; }
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "String", UseForComparisonMIRINIA = false)]
        string DordeTecID { get; set; }
        /// <summary>
        /// The only numeric partner ID; null means it is not set.
        /// </summary>
        [Fall3PProp(Kommentar = "Ist internes Feld (erscheint nicht im GUI).", DatenTyp = "Integer", UseForComparisonMIRINIA = false)]
        int? MuMKonsumentenID { get; set; }

        /// <summary>
        /// MinValue and MaxValue are texts such as "100 Zeichen"; the attribute holds them only as
        /// strings, so any length check happens in code that reads the attribute.
        /// </summary>
        [Fall3PProp(NameGUI = "Vorname", MaxValue = "100 Zeichen", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten", Kommentar = "Der Vorname der Person.", DatenTyp = "String", MinValue = "0 Zeichen")]
        string Vorname { get; set; }
        [Fall3PProp(NameGUI = "Nachname", MaxValue = "100 Zeichen", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten", Kommentar = "Der Nachname der Person.", DatenTyp = "String", MinValue = "0 Zeichen")]
        string Nachname { get; set; }
        /// <summary>
        /// The upper bound is the current day, so the allowed range moves forward daily while the
        /// lower bound stays at 01.01.1900.
        /// </summary>
        [Fall3PProp(NameGUI = "Geburtsdatum", MaxValue = "Der jeweils heutige Tag.", PfadGUI = "Stammdaten / Kinder | 1. Stammdaten", Kommentar = "Das Geburtsdatum der Person.", DatenTyp = "DateTime (nullbar)", MinValue = "01.01.1900")]
        DateTime? Geburtsdatum { get; set; }
        /// <summary>
        /// Id has no Kommentar, DatenTyp or GUI data, only the exclusion from comparison.
        /// </summary>
        [Fall3PProp(UseForComparisonMIRINIA = false)]
        string Id { get; set; }
    }
}
