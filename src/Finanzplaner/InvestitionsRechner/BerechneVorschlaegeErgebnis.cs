namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ergebnis einer Berechnung mehrerer Vorschläge zusammen: verbleibende Deckungslücke,
    /// durchschnittlicher Aufwand und ob die Kombination verworfen wird.
    /// </summary>
    internal sealed class BerechneVorschlaegeErgebnis
    {
        public double Deckungsluecke;
        public double Effektivzins;
        public double BruttoaufwandDurchschnitt;
        public double NettoaufwandDurchschnitt;
        public double Verhaeltnis_Beitrag_zu_Durchschnitt;
        public double KleinsterWertKapitalKonto;
        public bool IsZero;

        /// <summary>Die Kombination lässt das liquide Vermögen vor Rentenbeginn auf 0 fallen und wird nicht genommen.</summary>
        public bool Ignore;
    }
}
