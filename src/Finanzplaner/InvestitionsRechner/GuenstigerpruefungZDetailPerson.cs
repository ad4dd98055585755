/*
 * Holds the three flags RVPflichtig, AVPflichtig and KVPVPflichtig that a detail item keeps for
 * the customer and for the partner, and DeepCopy returns a new instance with the same flag values.
 */
#region

using Finanzplaner.Common.Interfaces;

#endregion

namespace Finanzplaner.InvestitionsRechner
{
    public sealed class GuenstigerpruefungZDetailPerson
    {
        public bool RVPflichtig;
        public bool AVPflichtig;
        public bool KVPVPflichtig;

        public GuenstigerpruefungZDetailPerson DeepCopy()
        {
            return new GuenstigerpruefungZDetailPerson()
            {
                AVPflichtig = AVPflichtig,
                RVPflichtig = RVPflichtig,
                KVPVPflichtig = KVPVPflichtig
            };
        }
    }
}
