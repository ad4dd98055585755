using System.Collections.Generic;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Zeile der Gehaltsabrechnungs-Ansicht (Steuerelement Gehaltsabrechnung): der Vergleich zweier
    /// bis vier Abrechnungen des Gehaltsrechners, wie ihn GehaltsrechnerKomplett.Berechnen für jede
    /// Gegenüberstellung in den GehaltsabrechnungRow-Eigenschaften des Ergebnisses ablegt.
    /// Die Arbeitgebersicht verwendet dieselbe Zeile (ArbeitgebersichtViewRow).
    /// Je Abrechnungszeile (Name des Betrags in GehaltsrechnerErgebnis, z. B. "Lohnsteuer") und
    /// Spalte (0 bis 3) steht, ob der Betrag gegenüber der Vergleichsspalte günstiger (+1),
    /// ungünstiger (-1) oder gleich (0) ist; LeseFarben macht daraus die Schriftfarben, die die
    /// Ansicht über den Indexer bindet (Row[Lohnsteuer][2]).
    /// </summary>
    public class GehaltsabrechnungRow
    {
        /// <summary>Anzahl der Spalten des Steuerelements (Ergebnis1 bis Ergebnis4)</summary>
        public const int Spalten = 4;

        private readonly Dictionary<string, int[]> _tendenzen = new Dictionary<string, int[]>();
        private readonly Dictionary<string, fpColor[]> _farben = new Dictionary<string, fpColor[]>();

        /// <summary>
        /// Schriftfarben der Zeile je Spalte; eine Zeile ohne Vergleich ist in allen Spalten schwarz.
        /// </summary>
        public fpColor[] this[string zeile]
        {
            get
            {
                fpColor[] farben;
                if (_farben.TryGetValue(zeile, out farben))
                    return farben;
                return new[] { fpColors.Black, fpColors.Black, fpColors.Black, fpColors.Black };
            }
        }

        internal void SetzeTendenz(string zeile, int spalte, int tendenz)
        {
            int[] werte;
            if (!_tendenzen.TryGetValue(zeile, out werte))
            {
                werte = new int[Spalten];
                _tendenzen.Add(zeile, werte);
            }
            werte[spalte] = tendenz;
        }

        /// <summary>
        /// Setzt die Schriftfarben aller Zellen aus ihren Tendenzen: günstiger, ungünstiger, gleich.
        /// </summary>
        internal void LeseFarben(fpColor guenstiger, fpColor unguenstiger, fpColor gleich)
        {
            _farben.Clear();
            foreach (KeyValuePair<string, int[]> zeile in _tendenzen)
            {
                fpColor[] farben = new fpColor[Spalten];
                for (int i = 0; i < Spalten; i++)
                    farben[i] = (zeile.Value[i] > 0 ? guenstiger : zeile.Value[i] < 0 ? unguenstiger : gleich).DeepCopy();
                _farben.Add(zeile.Key, farben);
            }
        }
    }
}
