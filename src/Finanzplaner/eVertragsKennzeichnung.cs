/*
 * Marks whether a contract was brokered elsewhere or by oneself. keineAngabe is the default 0 when
 * the mark is unset.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVertragsKennzeichnung
    { 
        [StringValue("keine Angabe")]
        keineAngabe = 0,
        [StringValue("Fremdvertrag")]
        Fremdvertrag = 1,
        [StringValue("selbstvermittelt")]
        selbstvermittelt = 2
    }
}
