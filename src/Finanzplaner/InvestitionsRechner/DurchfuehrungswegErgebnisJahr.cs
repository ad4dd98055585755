using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Eine Zeile des Aufwandsvergleichs eines Durchführungswegs: in der Ansparphase Bruttobeitrag,
    /// Steuer- und SV-Ersparnis, Zulagen und Nettoaufwand, in der Auszahlungsphase Bruttorente,
    /// Steuer- und SV-Belastung und Netto-Auszahlung, dazu der Stand des Kapitalkontos. Dient auch
    /// als Summen- und Durchschnittszeile.
    /// </summary>
    public sealed class DurchfuehrungswegErgebnisJahr
    {
        public int Jahr { get; set; }
        public double Brutto { get; set; }
        public double Steuern { get; set; }
        public double SV { get; set; }
        public double Zulagen { get; set; }
        public double Netto { get; set; }
        public double AGZuschuss { get; set; }
        public double BruttoAuszahlung { get; set; }
        public double SteuerAuszahlung { get; set; }
        public double SVAuszahlung { get; set; }
        public double NettoAuszahlung { get; set; }
        public double LiquidesVermoegen { get; set; }
        public double NettoDiff { get; set; }
        public fpColor Farbe { get; set; }

        /// <summary>
        /// Zählt die Beträge einer Zeile zur Summenzeile hinzu; der Stand des Kapitalkontos ist ein
        /// Bestand und wird nicht summiert.
        /// </summary>
        public void AddWerte(DurchfuehrungswegErgebnisJahr zeile)
        {
            Brutto += zeile.Brutto;
            Steuern += zeile.Steuern;
            SV += zeile.SV;
            Zulagen += zeile.Zulagen;
            Netto += zeile.Netto;
            AGZuschuss += zeile.AGZuschuss;
            BruttoAuszahlung += zeile.BruttoAuszahlung;
            SteuerAuszahlung += zeile.SteuerAuszahlung;
            SVAuszahlung += zeile.SVAuszahlung;
            NettoAuszahlung += zeile.NettoAuszahlung;
            NettoDiff += zeile.NettoDiff;
        }

        /// <summary>
        /// Wahr, wenn die Zeile weder Aufwand noch Auszahlung noch Kapital enthält.
        /// </summary>
        public bool isEmpty()
        {
            return Brutto == 0 && Steuern == 0 && SV == 0 && Zulagen == 0 && Netto == 0 && AGZuschuss == 0
                && BruttoAuszahlung == 0 && SteuerAuszahlung == 0 && SVAuszahlung == 0 && NettoAuszahlung == 0
                && LiquidesVermoegen == 0 && NettoDiff == 0;
        }
    }
}
