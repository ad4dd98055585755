using Finanzplaner.Daten3P.V3.Enums;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Base contract interface that IKapitalanlage3P_V3 extends; it carries the IDs for outside
    /// systems, the contract number and the payment frequency.
    /// </summary>
    public interface IVertrag3P_V3
    {
        #region Kommunikationsschnittstellen-IDs (für 3P) 

        /// <summary>
        /// ID des 3P-GUI-Datensatzes.
        /// </summary>
        /// <remarks>Der Identifier des externen Systems, in dem ggf gerade die Analyse o.ä. aktiv ist und von welchem aus
        /// man zurück in dieses referenzierende System springen kann (Deep-Link).</remarks>
        string ExternalID { get; set; }

        /// <summary>
        /// ID des BCAD-Datensatzes des Vertrages.
        /// </summary>
        string ObrovioID { get; set; }
        #endregion Kommunikationsschnittstellen-IDs (für 3P)

        /// <summary>
        /// Die Vertragsnummer der Kapitalanlage.
        /// </summary>
        string Vertragsnummer { get; set; }

        /// <summary>
        /// WIe häufig (monatlich, jährlich, ...) muss die Kapitalanlage bezahlt werden?
        /// </summary>
        eZahlweise3P_V3? Zahlweise { get; set; }
    }
}
