using System.Collections.Generic;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Der Finanzscore der Finanzanalyse (Norm) für den Haushalt, den Kunden, den Partner und
    /// jedes aktive Kind.
    /// </summary>
    public sealed class FinanzAnalyseNormFinanzscore
    {
        public FinanzAnalyseNormFinanzscore()
        {
            Haushalt = new FinanzAnalyseNormFinanzscoreEintrag("Haushalt");
            Kunde = new FinanzAnalyseNormFinanzscoreEintrag("Kunde");
            Partner = new FinanzAnalyseNormFinanzscoreEintrag("Partner");
            Kinder = new List<FinanzAnalyseNormFinanzscoreEintrag>();
        }

        public FinanzAnalyseNormFinanzscoreEintrag Haushalt { get; set; }
        public FinanzAnalyseNormFinanzscoreEintrag Kunde { get; set; }
        public FinanzAnalyseNormFinanzscoreEintrag Partner { get; set; }
        public List<FinanzAnalyseNormFinanzscoreEintrag> Kinder { get; set; }

        /// <summary>
        /// Leert alle Scores vor einem neuen Lauf und legt je aktivem Kind des Falls einen
        /// leeren Eintrag an.
        /// </summary>
        public void Reset(Fall fall)
        {
            Haushalt = new FinanzAnalyseNormFinanzscoreEintrag("Haushalt");
            Kunde = new FinanzAnalyseNormFinanzscoreEintrag(fall.Kunde.Vorname);
            Partner = new FinanzAnalyseNormFinanzscoreEintrag(fall.Partner.Vorname);
            Kinder = new List<FinanzAnalyseNormFinanzscoreEintrag>();
            foreach (Kind kind in fall.Kinder.Liste)
            {
                if (kind.Aktiv)
                    Kinder.Add(new FinanzAnalyseNormFinanzscoreEintrag(kind.Vorname));
            }
        }

        /// <summary>
        /// Berechnet die Scores aller Einträge, nachdem alle Themen aufgenommen sind.
        /// </summary>
        public void Udpate()
        {
            Haushalt.Update();
            Kunde.Update();
            Partner.Update();
            foreach (FinanzAnalyseNormFinanzscoreEintrag kind in Kinder)
                kind.Update();
        }
    }
}
