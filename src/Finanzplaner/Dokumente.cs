using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// The documents filed with a contract or a property (IDocument); saved with the case.
    /// </summary>
    public sealed class Dokumente : ViewModelBase, IDeepCopy<Dokumente>
    {
        public Dokumente DeepCopy()
        {
            Dokumente output = (Dokumente)this.MemberwiseClone();
            output.ClearEventHandlers();
            return output;
        }
    }
}
