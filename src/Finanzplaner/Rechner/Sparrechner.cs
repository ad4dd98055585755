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
                Zielkapital = daten.Sparziel,
                Dynamik = daten.Dynamik,
                DynamikIntervall = daten.DynamikIntervall,
                Zahlungsweise = daten.Zahlungsweise,
                Rendite = daten.Rendite,
                Steuerart = daten.Steuerart,
                Steuersatz = daten.Steuersatz,
                Steueranteil = daten.SteuerpflichtigerAnteil,
                Sparerpauschbetrag = daten.Freibetrag,
                Basiszins = daten.Basiszins,
                Teilfreistellung = daten.Teilfreistellung,
                AbschlusskostenProzent = daten.AbschlussKosten,
                AbschlusskostenJahre = daten.AbschlussKostenMonate / 12,
                AbschlusskostenEuro = daten.EinmalKosten,
                AbschlusskostenEuroJahre = daten.EinmalKostenBasis,
                Kapitalkosten = daten.LaufendeKostenProzent,
                Fixkosten = daten.LaufendeKostenFix,
                AgioBeitrag = daten.RatenKostenProzent,
                AgioAnfangskapital = daten.KostenAnfangskapital,
                VerwaltungskostenBeitrag = daten.VerwaltungsKosten,
                Gesamtkostenquote = daten.FondsKosten,
                SonstigeKosten = daten.DepotKosten + daten.SonstigeKosten
            };
            // A fixed amount per rate is charged as the same share of every rate.
            if (daten.Sparrate != 0.0)
            {
                berechnung.AgioBeitrag += daten.RatenKostenFix / daten.Sparrate * 100.0;
            }
            berechnung.SetzeMonate(daten.LaufzeitMonate);
            if (daten.SparLaufzeitMonate > 0)
            {
                berechnung.Zahlmonate = daten.SparLaufzeitMonate;
            }
            return berechnung;
        }
    }
}
