using Finanzplaner.Allgemein;
using Finanzplaner.Charts;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The calculator "Deckungsstock LV": shows how the life insurers' cover funds are invested
    /// (Anlageverteilung) and, beside it, an own split for comparison, each as a pie of the five
    /// asset classes.
    /// </summary>
    public sealed class DeckungsstockLV
    {
        public DeckungsstockLV()
        {
            Eingaben = new DeckungsstockLVEingaben();
            Ergebnisse = new DeckungsstockLVErgebnisse();
        }

        public DeckungsstockLVEingaben Eingaben { get; set; }

        public DeckungsstockLVErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// Builds both pies anew from the inputs: Aufteilung1 from the insurers' split, which is set
        /// first from the shipped table for the chosen year (as in LVCheck.Berechnen; with no year
        /// entered in this screen's year field the split stays as it was set), Aufteilung2 from the own split.
        /// </summary>
        public void Berechnen()
        {
            Eingaben.Anlageverteilung.SetzeAnlageVerteilung(Eingaben.Anlageverteilung.Jahr.toInt());
            DeckungsstockLVErgebnisse ergebnisse = new DeckungsstockLVErgebnisse();
            ergebnisse.Aufteilung1 = Aufteilung(Eingaben.Anlageverteilung);
            ergebnisse.Aufteilung2 = Aufteilung(Eingaben.EigeneAnlageverteilung);
            Ergebnisse = ergebnisse;
        }

        /// <summary>
        /// One segment per asset class in a fixed order, in the colours of the life-insurance
        /// check: red for Renten, shades of green for the others; labels wrapped at 30 characters.
        /// </summary>
        private static PieChartDaten Aufteilung(LVCheckEingabenAnlageverteilung a)
        {
            PieChartDaten pie = new PieChartDaten();
            pie.AddElement(StringHelper.FormatTextBreite(a.Renten.Beschreibung, 30), a.Renten.Anlageverteilung, new fpColor(255, 0, 0));
            pie.AddElement(StringHelper.FormatTextBreite(a.Aktien.Beschreibung, 30), a.Aktien.Anlageverteilung, new fpColor(5, 108, 5));
            pie.AddElement(StringHelper.FormatTextBreite(a.Beteiligungen.Beschreibung, 30), a.Beteiligungen.Anlageverteilung, new fpColor(5, 78, 5));
            pie.AddElement(StringHelper.FormatTextBreite(a.Immobilien.Beschreibung, 30), a.Immobilien.Anlageverteilung, new fpColor(5, 58, 5));
            pie.AddElement(StringHelper.FormatTextBreite(a.Sonstige.Beschreibung, 30), a.Sonstige.Anlageverteilung, new fpColor(5, 42, 5));
            return pie;
        }
    }
}
