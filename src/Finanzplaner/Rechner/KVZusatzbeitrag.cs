using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Eine gesetzliche Krankenkasse mit ihrem kassenindividuellen Zusatzbeitragssatz in Prozent,
    /// ein Eintrag der Auswahlliste KVZusatzbeitraege.
    /// </summary>
    public sealed class KVZusatzbeitrag : ViewModelBase
    {
        public KVZusatzbeitrag(string krankenkasse, double zusatzbeitrag)
        {
            Krankenkasse = krankenkasse;
            Zusatzbeitrag = zusatzbeitrag;
        }

        public string Krankenkasse { get; private set; }

        /// <summary>
        /// Zusatzbeitragssatz in Prozent (z. B. 1,3 für 1,3 %), so wie KV.GKV_ZusatzbeitragProzent ihn hält.
        /// </summary>
        public double Zusatzbeitrag { get; private set; }

        /// <summary>
        /// True, wenn jedes nicht leere Wort des Filters (kleingeschrieben) im Namen der Kasse vorkommt;
        /// leere Wörter schränken nicht ein.
        /// </summary>
        public bool CheckFilter(string[] woerter)
        {
            string text = (Krankenkasse ?? "").ToLower();
            foreach (string wort in woerter)
            {
                if (wort.Length > 0 && !text.Contains(wort))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
