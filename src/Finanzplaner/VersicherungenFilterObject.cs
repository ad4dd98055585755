/*
 * Pairs an eVersicherungenFilter choice with its filter text, which starts empty.
 */
namespace Finanzplaner
{
    public sealed class VersicherungenFilterObject
    {
        public eVersicherungenFilter Filter ;
        public string FilterText = "";
        
     }
}
