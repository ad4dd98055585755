using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// A list of depreciation lines with their total in Ergebnisse. The total is brought up to
    /// date by BerechneSumme, which the screens call after the list or a line changed.
    /// </summary>
    public sealed class Abschreibungen : ViewModelBase
    {
        public Abschreibungen()
        {
            Liste = new FpList<Abschreibung>();
            Ergebnisse = new AbschreibungenErgebnisse();
        }

        [XMLParser(0, 1, "")]
        public FpList<Abschreibung> Liste { get; set; }

        public AbschreibungenErgebnisse Ergebnisse { get; private set; }

        public void BerechneSumme()
        {
            double summe = 0;
            foreach (Abschreibung abschreibung in Liste)
                summe += abschreibung.Ergebnisse.Summe;
            Ergebnisse.Summe = summe;
            OnPropertyChanged(nameof(Ergebnisse));
        }

        public Abschreibungen DeepCopy()
        {
            var kopie = new Abschreibungen();
            foreach (Abschreibung abschreibung in Liste)
                kopie.Liste.Add(abschreibung.DeepCopy());
            kopie.BerechneSumme();
            return kopie;
        }
    }
}
