using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Optionen der Vermögensstrukturanalyse (VSA): der Standard steht in den Optionen, jeder neue
    /// Fall erhält davon eine eigene Kopie.
    /// </summary>
    public sealed class VSAOptionen : ViewModelBase, IDeepCopy<VSAOptionen>
    {
        public VSAOptionen DeepCopy()
        {
            return (VSAOptionen)MemberwiseClone();
        }
    }
}
