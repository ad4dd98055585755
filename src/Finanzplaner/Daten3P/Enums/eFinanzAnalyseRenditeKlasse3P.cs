using Newtonsoft.Json;
using Finanzplaner.Ressourcen;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.Enums
{
    /// <summary>
    /// <c>eFinanzAnalyseRenditeKlasse3P</c> gibt die möglichen Arten der Renditen im Finanzanalysen Vertrag an.
    /// </summary>
    public enum eFinanzAnalyseRenditeKlasse3P
    {
        /// <summary>
        /// Class 1 comes with a contribution guarantee; class 2 has little or none.
        /// </summary>
        [StringValue("Renditeklasse 1 (mit Beitragsgarantie)")]
        RenditeKlasse1,

        [StringValue("Renditeklasse 2 (keine/geringe Beitragsgarantie)")]
        RenditeKlasse2
    }
}
