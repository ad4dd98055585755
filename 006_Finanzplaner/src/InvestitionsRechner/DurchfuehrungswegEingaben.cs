using Finanzplaner.ViewModel;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Konditionen eines Durchführungswegs im Schichtenvergleich (im Fall und als Standard in den
    /// Optionen): ob er gerechnet wird, Beitrag und Mindestbeitrag, ob die Optimierung ihn für
    /// Kunde oder Ehepartner nutzen darf, Renditen und Dynamik sowie die Kosten.
    /// </summary>
    public sealed class DurchfuehrungswegEingaben : ViewModelBase, IDeepCopy<DurchfuehrungswegEingaben>
    {
        public bool Aktiv { get; set; }
        public double BruttoBeitrag { get; set; }
        public double Mindestbeitrag { get; set; }
        public bool OptimierungKunde { get; set; }
        public bool OptimierungEhepartner { get; set; }

        // Renditen
        public double RenditeAnsparphase { get; set; }
        public double RenditeEntnahmephase { get; set; }
        public double DynamikInDerVerrentungsphase { get; set; }

        // Kosten
        public double Abschlusskosten { get; set; }
        public int AbschlusskostenDauer { get; set; }
        public double Ausgabeaufschlag { get; set; }
        public double LaufendeKosten { get; set; }
        public double StueckKosten { get; set; }
        public double LaufendeKostenAuszahlung { get; set; }
        public double StueckKostenAuszahlung { get; set; }

        /// <summary>
        /// Setzt den monatlichen Bruttobeitrag.
        /// </summary>
        public void SetzeBeitrag(double beitrag)
        {
            BruttoBeitrag = beitrag;
        }

        /// <summary>
        /// Überträgt die Renditen dieser Vorgaben auf ziel.
        /// </summary>
        public void CopyRenditen(DurchfuehrungswegEingaben ziel)
        {
            ziel.RenditeAnsparphase = RenditeAnsparphase;
            ziel.RenditeEntnahmephase = RenditeEntnahmephase;
            ziel.DynamikInDerVerrentungsphase = DynamikInDerVerrentungsphase;
            ziel.OnPropertyChanged(string.Empty);
        }

        /// <summary>
        /// Überträgt die Kosten dieser Vorgaben auf ziel.
        /// </summary>
        public void CopyKosten(DurchfuehrungswegEingaben ziel)
        {
            ziel.Abschlusskosten = Abschlusskosten;
            ziel.AbschlusskostenDauer = AbschlusskostenDauer;
            ziel.Ausgabeaufschlag = Ausgabeaufschlag;
            ziel.LaufendeKosten = LaufendeKosten;
            ziel.StueckKosten = StueckKosten;
            ziel.LaufendeKostenAuszahlung = LaufendeKostenAuszahlung;
            ziel.StueckKostenAuszahlung = StueckKostenAuszahlung;
            ziel.OnPropertyChanged(string.Empty);
        }

        public DurchfuehrungswegEingaben DeepCopy()
        {
            return (DurchfuehrungswegEingaben)MemberwiseClone();
        }

        public DurchfuehrungswegEingaben Clone()
        {
            return DeepCopy();
        }
    }
}
