/*
 * Contract fields that IKapitalanlage3P_VI and ISonstigeVersicherung3P_VI inherit; Zahlweise may
 * be null.
 */
using Finanzplaner.Daten3P.VI.Enums;

namespace Finanzplaner.Daten3P.VI
{
    public interface IVertrag3P_VI
    {
        string ExternalID { get; set; }
        string ObrovioID { get; set; }
        string Vertragsnummer { get; set; }
        eZahlweise3P_VI? Zahlweise { get; set; }
        string Beschreibung { get; set; }


    }
}
