using Finanzplaner.ViewModel;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// PKV-Beiträge eines Jahres (Jahressummen): Basisleistungen, Komfortleistungen und Pflege,
    /// dazu der darin enthaltene Anteil für Kinder und die Farbe der Zeile im Verlauf.
    /// </summary>
    public sealed class PKVBeitragJahr : ViewModelBase, IDeepCopy<PKVBeitragJahr>
    {
        public PKVBeitragJahr()
        {
            Farbe = fpColors.White;
        }

        public int Jahr { get; set; }
        public double PKV_BeitragBasisleistungen { get; set; }
        public double PKV_BeitragKomfortleistungen { get; set; }
        public double PKV_BeitragPflege { get; set; }
        /// <summary>Anteil der Kinder an Basis- und Komfortleistungen (ohne Pflege).</summary>
        public double PKV_Beitrag_Kind { get; set; }
        public fpColor Farbe { get; set; }

        /// <summary>Gesamtbeitrag des Jahres: Basis-, Komfortleistungen und Pflege.</summary>
        public double PKV_Summe
        {
            get { return PKV_BeitragBasisleistungen + PKV_BeitragKomfortleistungen + PKV_BeitragPflege; }
        }

        /// <summary>Setzt die Beträge auf 0; Jahr und Farbe bleiben.</summary>
        public void Clear()
        {
            PKV_BeitragBasisleistungen = 0;
            PKV_BeitragKomfortleistungen = 0;
            PKV_BeitragPflege = 0;
            PKV_Beitrag_Kind = 0;
        }

        public PKVBeitragJahr DeepCopy()
        {
            var kopie = (PKVBeitragJahr)MemberwiseClone();
            kopie.ClearEventHandlers();
            kopie.Farbe = Farbe == null ? null : Farbe.DeepCopy();
            return kopie;
        }
    }
}
