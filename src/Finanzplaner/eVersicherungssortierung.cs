/*
 * Lists the keys a contract list can be sorted by, each with a German label. Standard is 0 and
 * therefore the default order.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVersicherungssortierung
    { 
        [StringValue("Standard")]
        Standard = 0,
        [StringValue("Zuordnung")]
        Zuordnung = 1,
        [StringValue("Schicht")]
        Schicht = 2,
        [StringValue("Typ")]
        Typ = 3,
        [StringValue("Versicherungstyp")]
        Versicherungstyp = 4,
        [StringValue("Gesellschaft")]
        Gesellschaft = 5
    }
}
