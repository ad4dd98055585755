using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    /// <summary>
    /// Eingaben des Netto-Renten-Rechners eines Falls: bis zu drei vorgeschlagene neue Renten
    /// (Vorsorgen, die noch nicht in der Liste des Falls stehen und sich von dort übernehmen lassen)
    /// und das in der Auswertung gewählte Jahr, das auch der Ausdruck verwendet.
    /// </summary>
    public sealed class NettoRentenEingabe : ViewModelBase
    {
        private int actualPlanungsjahr;

        public NettoRentenEingabe(Fall fall)
        {
            NeueRente1 = new Vorsorge(fall, true);
            NeueRente2 = new Vorsorge(fall, true);
            NeueRente3 = new Vorsorge(fall, true);
        }

        public Vorsorge NeueRente1 { get; set; }
        public Vorsorge NeueRente2 { get; set; }
        public Vorsorge NeueRente3 { get; set; }

        /// <summary>Das in der Auswertung gewählte Jahr (0: noch keines gewählt)</summary>
        public int ActualPlanungsjahr
        {
            get { return actualPlanungsjahr; }
            set
            {
                if (actualPlanungsjahr != value)
                {
                    actualPlanungsjahr = value;
                    OnPropertyChanged(nameof(ActualPlanungsjahr));
                }
            }
        }

        /// <summary>Merkt sich das in der Ansicht gewählte Jahr.</summary>
        public void SetAktuellesJahr(int jahr)
        {
            ActualPlanungsjahr = jahr;
        }
    }
}
