using Finanzplaner.Allgemein;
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
        [XMLParser]
        public bool Aktiv { get; set; }
        [XMLParser]
        public double BruttoBeitrag { get; set; }
        [XMLParser]
        public double Mindestbeitrag { get; set; }
        [XMLParser]
        public bool OptimierungKunde { get; set; }
        [XMLParser]
        public bool OptimierungEhepartner { get; set; }

        // Renditen
        [XMLParser]
        public double RenditeAnsparphase { get; set; }
        [XMLParser]
        public double RenditeEntnahmephase { get; set; }
        [XMLParser]
        public double DynamikInDerVerrentungsphase { get; set; }

        // Kosten
        [XMLParser]
        public double Abschlusskosten { get; set; }
        [XMLParser]
        public int AbschlusskostenDauer { get; set; }
        [XMLParser]
        public double Ausgabeaufschlag { get; set; }
        [XMLParser]
        public double LaufendeKosten { get; set; }
        [XMLParser]
        public double StueckKosten { get; set; }
        [XMLParser]
        public double LaufendeKostenAuszahlung { get; set; }
        [XMLParser]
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
