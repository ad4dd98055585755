using System;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ein Jahr der Ansparphase eines Durchführungswegs mit seiner Förderung: Zulagen,
    /// Steuervorteile, SV-Ersparnis, Arbeitgeberzuschuss und VWL-Umschichtung, daraus Nettoaufwand
    /// und Förderquote (in Prozent). Dient auch als Summen- und Durchschnittszeile.
    /// </summary>
    public sealed class DurchfuehrungswegErgebnisAnsparJahr
    {
        public int Jahr { get; set; }
        public double Bruttobeitrag { get; set; }
        public double Eigenbeitrag { get; set; }
        public double Grundzulage { get; set; }
        public double Kinderzulage { get; set; }
        public double Steuervorteil { get; set; }
        public double SteuervorteilAEG { get; set; }
        public double SummeSteuervorteile { get; set; }
        public double SVErsparnisse { get; set; }
        public double AGzuschuss { get; set; }
        public double VWLUmschichtung { get; set; }
        public double Gesamtfoerderung { get; set; }
        public double Nettoaufwand { get; set; }
        public double NettoaufwandNachSteuervorteilen { get; set; }
        public double Foerderquote { get; set; }

        /// <summary>
        /// Zählt die Beträge eines Jahres zur Summenzeile hinzu; die Förderquote wird aus den
        /// Summen neu bestimmt.
        /// </summary>
        public void AddWerte(DurchfuehrungswegErgebnisAnsparJahr jahr)
        {
            Bruttobeitrag += jahr.Bruttobeitrag;
            Eigenbeitrag += jahr.Eigenbeitrag;
            Grundzulage += jahr.Grundzulage;
            Kinderzulage += jahr.Kinderzulage;
            Steuervorteil += jahr.Steuervorteil;
            SteuervorteilAEG += jahr.SteuervorteilAEG;
            SummeSteuervorteile += jahr.SummeSteuervorteile;
            SVErsparnisse += jahr.SVErsparnisse;
            AGzuschuss += jahr.AGzuschuss;
            VWLUmschichtung += jahr.VWLUmschichtung;
            Gesamtfoerderung += jahr.Gesamtfoerderung;
            Nettoaufwand += jahr.Nettoaufwand;
            NettoaufwandNachSteuervorteilen += jahr.NettoaufwandNachSteuervorteilen;
            Foerderquote = BerechneFoerderquote();
        }

        /// <summary>
        /// Der monatliche Durchschnitt der Summenzeile über die angegebenen Monate, auf Cent
        /// gerundet; bei 0 Monaten eine leere Zeile. Die Förderquote bleibt die der Summe.
        /// </summary>
        public DurchfuehrungswegErgebnisAnsparJahr BerechneDurchschnitt(int monate)
        {
            DurchfuehrungswegErgebnisAnsparJahr d = new DurchfuehrungswegErgebnisAnsparJahr();
            if (monate == 0)
            {
                return d;
            }
            d.Bruttobeitrag = Math.Round(Bruttobeitrag / monate, 2);
            d.Eigenbeitrag = Math.Round(Eigenbeitrag / monate, 2);
            d.Grundzulage = Math.Round(Grundzulage / monate, 2);
            d.Kinderzulage = Math.Round(Kinderzulage / monate, 2);
            d.Steuervorteil = Math.Round(Steuervorteil / monate, 2);
            d.SteuervorteilAEG = Math.Round(SteuervorteilAEG / monate, 2);
            d.SummeSteuervorteile = Math.Round(SummeSteuervorteile / monate, 2);
            d.SVErsparnisse = Math.Round(SVErsparnisse / monate, 2);
            d.AGzuschuss = Math.Round(AGzuschuss / monate, 2);
            d.VWLUmschichtung = Math.Round(VWLUmschichtung / monate, 2);
            d.Gesamtfoerderung = Math.Round(Gesamtfoerderung / monate, 2);
            d.Nettoaufwand = Math.Round(Nettoaufwand / monate, 2);
            d.NettoaufwandNachSteuervorteilen = Math.Round(NettoaufwandNachSteuervorteilen / monate, 2);
            d.Foerderquote = Foerderquote;
            return d;
        }

        // Wie je Jahr in der Berechnung: Gesamtförderung bezogen auf Beitrag, VWL und AG-Zuschuss.
        private double BerechneFoerderquote()
        {
            double basis = Bruttobeitrag + VWLUmschichtung + AGzuschuss;
            return basis != 0 ? Gesamtfoerderung / basis * 100 : 0;
        }
    }
}
