using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Inputs of the risk profiler as a case holds them. No screen or report reads a field of it
    /// yet; the case creates and copies it with its other calculator inputs.
    /// </summary>
    public sealed class RisikoprofilerEingaben : ViewModelBase
    {
        public RisikoprofilerEingaben()
        {
        }

        public RisikoprofilerEingaben DeepCopy()
        {
            var kopie = (RisikoprofilerEingaben)MemberwiseClone();
            kopie.ClearEventHandlers();
            return kopie;
        }
    }
}
