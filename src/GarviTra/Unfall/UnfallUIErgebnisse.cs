/*
 * Holds four settable flags for persons two to five, each false until set.
 */
namespace GarviTra.Unfall
{
    public class UnfallUIErgebnisse
    {
        public bool ZeigePersonZwei { get; set; }
        public bool ZeigePersonDrei { get; set; }
        public bool ZeigePersonVier { get; set; }
        public bool ZeigePersonFuenf { get; set; }
    }
}
