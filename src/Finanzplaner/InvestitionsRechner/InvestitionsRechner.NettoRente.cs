namespace Finanzplaner.InvestitionsRechner
{
    public sealed partial class InvestitionsRechner
    {
        /// <summary>
        /// Netto-Renten-Rechner: rechnet die Planung wie Berechnen (die Günstigerprüfung jedes
        /// Jahres mit Steuern und Sozialabgaben), nimmt die Jahre vom Rentenbeginn bis zum
        /// Planungsende als Auswertungsjahre (ihre Monatswerte in
        /// NettoRentenRechnerErgebnis.JahreOhneNeueRente) und setzt die Ergebnisse des gewählten
        /// Jahres (NettoRentenRechner.SetzeNettoRentenRechnerErgebnisse).
        /// </summary>
        public void BerechnenNettoRente()
        {
            Berechnen();
            Ergebnis.NettoRentenRechnerBeginnJahr = System.Math.Min(System.Math.Max(Ergebnis.RentenbeginnJahr, Ergebnis.ErstesJahr), Ergebnis.LetztesJahr);
            Ergebnis.NettoRentenRechnerErgebnis.JahreOhneNeueRente.Clear();
            for (int jahr = Ergebnis.NettoRentenRechnerBeginnJahr; jahr <= Ergebnis.LetztesJahr; jahr++)
            {
                Ergebnis.NettoRentenRechnerErgebnis.JahreOhneNeueRente.Add(NettoRentenRechner.Jahreswerte(Ergebnis.Jahre[jahr - Ergebnis.ErstesJahr]));
            }
            NettoRentenRechner.SetzeNettoRentenRechnerErgebnisse(Ergebnis, m_fall);
        }
    }
}
