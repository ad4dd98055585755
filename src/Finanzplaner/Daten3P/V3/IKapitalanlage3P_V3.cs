using System;
using Finanzplaner.Daten3P.V3.Enums;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Kommuniziert als Standardisierungs-Anwendung-Programmierschnittstelle der Daten3P-Objektstruktur,
    /// alle Eigenschaften der 3P-Kapitalanlagen-Klasse nach außen.
    /// </summary>
    public interface IKapitalanlage3P_V3 : IVertrag3P_V3
    {
        #region Public Data Sreuble

        /// <summary>
        /// Gibt die aktuelle Einzahlung des Kapitalanlagevertrages an.
        /// </summary>
        double? Einzahlung { get; set; }

        /// <summary>
        /// Wertangabe (zB "Vertragswert", "Beitragszahlung").
        /// </summary>
        eWertangabe3P_V3? Wertangabe { get; set; }

        /// <summary>
        /// Gibt den aktuellen Wert des Kapitalanlagevertrages an.
        /// </summary>
        double? AktuellerWert { get; set; }

        /// <summary>
        /// Datum des aktuellen Vertragswertes.
        /// </summary>
        DateTime? AktuellerWertDatum { get; set; }

        /// <summary>
        /// Gibt den voraussichtlichen (ggf. garantierten) Wert des Kapitalanlagevertrages zum Ablauf an.
        /// </summary>
        double? WertZumAblauf { get; set; }

        /// <summary>
        /// Gibt den voraussichtlichen (ggf. garantierten) Wert des Kapitalanlagevertrages zum Ablauf an, wenn die Prognose-Ausprägung "Alternative1" gewählt wurde.
        /// </summary>
        double? WertZumAblaufAlternative1 { get; set; }

        /// <summary>
        /// Gibt den voraussichtlichen (ggf. garantierten) Wert des Kapitalanlagevertrages zum Ablauf an, wenn die Prognose-Ausprägung "Alternative2" gewählt wurde.
        /// </summary>
        double? WertZumAblaufAlternative2 { get; set; }

        /// <summary>
        /// Renditeklasse (eFinanzAnalyseRenditeKlasse3P).
        /// </summary>
        eFinanzAnalyseRenditeKlasse3P_V3? RenditeKlasse { get; set; }

        /// <summary>
        /// Datum Einzahlungsbeginn.
        /// </summary>
        DateTime? Einzahlungsbeginn { get; set; }

        /// <summary>
        /// Datum Einzahlungsende.
        /// </summary>
        DateTime? Einzahlungsende { get; set; }

        /// <summary>
        /// Datum Auszahlungsbeginn.
        /// </summary>
        DateTime? Auszahlungsbeginn { get; set; }

        /// <summary>
        /// Datum Auszahlungsende.
        /// </summary>
        DateTime? Auszahlungsende { get; set; }
        #endregion Public Data Sreuble

        #region "Am Rande" verwendete Daten

        /// <summary>
        /// Only used on the side; it is not one of the standardised data properties above.
        /// </summary>
        FinanzAnalyseNormverwendungszweck3P_V3 FinanzAnalyseNormZuordnung { get; set; }
        #endregion "Am Rande" verwendete Daten

        /// <summary>
        /// Bildet eine leserlich formatierte Ausgabe der Konditionen-Attribute.
        /// </summary>
        /// <returns>Die gebildete Text-Repräsentation.</returns>
        new string ToString();
    }
}
