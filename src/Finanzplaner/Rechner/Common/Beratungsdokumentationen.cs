/*
 * Keeps the advice records of a case as a notifying list for the XML parser and copies them one by
 * one, so the copy's list and each of its records are new objects.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner.Common
{
    /// <summary>
    /// Die Beratungsdokumentationen eines Falls.
    /// </summary>
    public sealed class Beratungsdokumentationen : ViewModelBase, IDeepCopy<Beratungsdokumentationen>
    {
        private FpList<Beratungsdokumentation> _liste = new FpList<Beratungsdokumentation>();

        [XMLParser(0, 1, "")]
        public FpList<Beratungsdokumentation> Liste
        {
            get { return _liste; }
            set
            {
                // Assigning the same list again raises no notification.
                if (Equals(value, _liste))
                    return;
                _liste = value;
                OnPropertyChanged(nameof(Liste));
            }
        }

        public Beratungsdokumentationen DeepCopy()
        {
            var kopie = new Beratungsdokumentationen();
            foreach (Beratungsdokumentation b in _liste)
                kopie._liste.Add(b.DeepCopy());
            return kopie;
        }
    }
}
