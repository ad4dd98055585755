using A;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Savings plan on Berechnungsdaten: its final value and the start capital needed to reach the
    /// savings goal. The calculation itself is done by A.Kapitalberechnung.
    /// </summary>
    public static class Sparrechner
    {
        /// <summary>
        /// Final value of start capital and rates after LaufzeitMonate, net of costs and taxes;
        /// stored in daten.Endkapital, with the year rows in daten.Jahre when mitJahren is set.
        /// </summary>
        public static double Berechnen(Berechnungsdaten daten, bool mitJahren)
        {
            KapitalberechnungEingaben berechnung = Parameter(daten);
            daten.Endkapital = Kapitalberechnung.Endkapital(berechnung, mitJahren);
            if (mitJahren)
            {
                daten.Jahre = berechnung.Jahre;
            }
            return daten.Endkapital;
        }

        /// <summary>
        /// Start capital that, together with the rates, reaches Sparziel after LaufzeitMonate.
        /// Negative when the rates alone already exceed the goal.
        /// </summary>
        public static double Anfangskapital(Berechnungsdaten daten)
        {
            KapitalberechnungEingaben berechnung = Parameter(daten);
            return Kapitalberechnung.BenoetigtesAnfangskapital(berechnung);
        }

        private static KapitalberechnungEingaben Parameter(Berechnungsdaten daten)
        {
            var berechnung = new KapitalberechnungEingaben(daten.Anfangskapital, daten.Sparrate)
            {
                ahg = daten.Sparziel,
                J = daten.Dynamik,
                K = daten.DynamikIntervall,
                ahn = daten.Zahlungsweise,
                E = daten.Rendite,
                ahp = daten.Steuerart,
                L = daten.Steuersatz,
                M = daten.SteuerpflichtigerAnteil,
                N = daten.Freibetrag,
                F = daten.Basiszins,
                G = daten.Teilfreistellung,
                Q = daten.AbschlussKosten,
                ahq = daten.AbschlussKostenMonate / 12,
                O = daten.EinmalKosten,
                P = daten.EinmalKostenBasis,
                T = daten.LaufendeKostenProzent,
                U = daten.LaufendeKostenFix,
                X = daten.RatenKostenProzent,
                W = daten.KostenAnfangskapital,
                R = daten.VerwaltungsKosten,
                Y = daten.FondsKosten,
                Z = daten.DepotKosten + daten.SonstigeKosten
            };
            // A fixed amount per rate is charged as the same share of every rate.
            if (daten.Sparrate != 0.0)
            {
                berechnung.X += daten.RatenKostenFix / daten.Sparrate * 100.0;
            }
            berechnung.A(daten.LaufzeitMonate);
            if (daten.SparLaufzeitMonate > 0)
            {
                berechnung.ahm = daten.SparLaufzeitMonate;
            }
            return berechnung;
        }
    }
}
