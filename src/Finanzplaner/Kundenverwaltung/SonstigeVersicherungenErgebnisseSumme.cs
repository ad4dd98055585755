using System.Collections.Generic;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Totals of a list of other insurance for the footer of the list: yearly contribution, the
    /// alternative's yearly contribution and their difference, over the active contracts only.
    /// </summary>
    public sealed class SonstigeVersicherungenErgebnisseSumme
    {
        public SonstigeVersicherungenErgebnisseSumme(IEnumerable<SonstigeVersicherung> versicherungen)
        {
            foreach (SonstigeVersicherung v in versicherungen)
            {
                if (!v.Aktiv)
                {
                    continue;
                }
                JahresBeitrag += v.Ergebnisse.JahresBeitrag;
                JahresBeitragAlternative += v.Ergebnisse.JahresBeitragAlternative;
                DifferenzJahresbeitrag += v.Ergebnisse.DifferenzJahresbeitrag;
            }
        }

        public double JahresBeitrag { get; private set; }

        public double JahresBeitragAlternative { get; private set; }

        public double DifferenzJahresbeitrag { get; private set; }
    }
}
