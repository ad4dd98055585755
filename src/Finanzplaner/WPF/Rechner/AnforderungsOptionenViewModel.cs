/*
 * Gives a view two requirement-profile sources and the fixed texts that describe them. Optionen
 * reads the profile stored under the singleton's Einstellungen, while OptionenCurrent picks the
 * customer's or the spouse's profile from the current case. The constructor fills the title and
 * question lists once, and both properties hand out those same list objects.
 */
using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF.Rechner
{
    internal sealed class AnforderungsOptionenViewModel : ViewModelBaseGUI
    {
        /// <summary>
        /// titel and frage run in parallel: index i in each refers to the same topic, so they must
        /// stay the same length and order.
        /// </summary>
        private List<string> titel;
        private List<string> frage;
        internal AnforderungsOptionenViewModel()
        {
            titel = new List<string>();
            frage = new List<string>();
            SetTitelUndFrage();
        }
        /// <summary>
        /// Each read goes back to XmlDataWPF.Instance, so it always reflects the singleton's
        /// current data rather than a cached copy.
        /// </summary>
        public Anforderungsprofil Optionen
        {
            get
            {
                return XmlDataWPF.Instance.Einstellungen.Optionen.Anforderungsprofil;
            }
        }
        public Anforderungsprofil OptionenCurrent 
        {
            get
            {
                Fall fall = XmlDataWPF.Instance.Eingaben.Fall;

                // Every assignment value other than Kunde selects the spouse's profile, not just
                // one value meant for the spouse.
                if (fall.Zuordnungen.EinzelrechnerZuordnung != eZuordnung.Kunde)
                    return fall.Ehepartner.Anforderungsprofil;
                return fall.Kunde.Anforderungsprofil;
            }
        }
        public List<string> Titel
        {
            get
            {
                return titel;
            }
        }
        public List<string> Frage
        {
            get
            {
                return frage;
            }
        }
        private void SetTitelUndFrage()
        {
            global::Finanzplaner.Rechner.Anforderungsprofil.Texte texte = new global::Finanzplaner.Rechner.Anforderungsprofil.Texte();

            // The nine titles are added in the same order as the nine questions below, for example
            // index 0 is Beruf in both lists.
            titel.Add(texte.Texte_Beruf.Titel);
            titel.Add(texte.Texte_Auszahlung.Titel);
            titel.Add(texte.Texte_Kapital.Titel);
            titel.Add(texte.Texte_Verfügbarkeit.Titel);
            titel.Add(texte.Texte_HartzIV.Titel);
            titel.Add(texte.Texte_Ansparphase.Titel);
            titel.Add(texte.Texte_BehAuszahlung.Titel);
            titel.Add(texte.Texte_HinterB.Titel);
            titel.Add(texte.Texte_RenteAusland.Titel);

            frage.Add(texte.Texte_Beruf.Frage);
            frage.Add(texte.Texte_Auszahlung.Frage);
            frage.Add(texte.Texte_Kapital.Frage);
            frage.Add(texte.Texte_Verfügbarkeit.Frage);
            frage.Add(texte.Texte_HartzIV.Frage);
            frage.Add(texte.Texte_Ansparphase.Frage);
            frage.Add(texte.Texte_BehAuszahlung.Frage);
            frage.Add(texte.Texte_HinterB.Frage);
            frage.Add(texte.Texte_RenteAusland.Frage);
        }
    }
}
