/*
 * Marks a contract's origin; keineAngabe is 0, so an unset field defaults to it.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.V3.Enums
{
    public enum eVertragsKennzeichnung3P_V3
    {
        [StringValue("keine Angabe")]
        keineAngabe,
        [StringValue("Fremdvertrag")]
        Fremdvertrag,
        [StringValue("Eigenvermittelt")]
        Eigenvermittelt
    }
}
