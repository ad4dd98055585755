using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// GKV-Zusatzbeitrag (Satz in Prozent) einer Person in einem Jahr des Verlaufs.
    /// </summary>
    public sealed class GKVZusatzbeitragsInfo : ViewModelBase, IDeepCopy<GKVZusatzbeitragsInfo>
    {
        public int Jahr { get; set; }
        public double GKVZusatzbeitrag { get; set; }

        public GKVZusatzbeitragsInfo DeepCopy()
        {
            var kopie = (GKVZusatzbeitragsInfo)MemberwiseClone();
            kopie.ClearEventHandlers();
            return kopie;
        }
    }
}
