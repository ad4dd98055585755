namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Eine Zeile der Saldenliste der Ruhestandsplanung (Jahres- oder Monatswerte): Brutto, Steuern,
    /// Abgaben, Ausgaben, Netto, gewünschte Kaufkraft, Substanzentnahme und der Saldo danach.
    /// </summary>
    public sealed class InvestionsRechnerSaldoJahr
    {
        public int Jahr;
        public double Brutto;
        public double Steuern;
        public double SVAbgaben;
        public double Nettoausgaben;
        public double NettoEinnahmen;
        public double GewuenschteKaufkraft;
        public double SubstanzEntnahme;
        public double DiffNachEntnahme;
    }
}
