using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Schwellenwerte der Finanzanalyse (Norm), die Berechnen vor dem Anlegen eines
    /// Eintrags prüft.
    /// </summary>
    public static class THB
    {
        /// <summary>Der Schwellenwert der Dispositions- und Konsumentenkredite in Monatsnettoeinkommen.</summary>
        internal const double MonatsnettoeinkommenRF19 = 3.0;

        /// <summary>
        /// Das Schuldenrisiko aus Dispositions- und Konsumentenkrediten (RF 19) einer Person:
        /// Istwert sind ihre Dispositions- und Konsumentenkredite aus der Vermögensbilanz,
        /// Schwellenwert das Dreifache ihres monatlichen Nettoeinkommens aus der Erfassung der
        /// Finanzanalyse.
        /// </summary>
        public static FinanzanalyseNormSchwellenwert ServicetRF19(Fall fall, eZuordnung zuordnung, eFinanzthemaNorm thema, VermoegensbilanzErgebnisse bilanz)
        {
            var ergebnis = new FinanzanalyseNormSchwellenwert() { Finanzthema = thema, Zuordnung = zuordnung };
            VermoegensbilanzDetails details = null;
            if (bilanz != null)
                details = zuordnung == eZuordnung.Partner ? bilanz.Partner : bilanz.Kunde;
            if (details != null)
                ergebnis.Istwert = details.DispositionsKredite.WertInEuro + details.KonsumentenKredite.WertInEuro;
            FinanzAnalyseNorm_Eingaben_Person angaben = zuordnung == eZuordnung.Partner
                ? fall.FinanzanalyseNormEingaben.Partner : fall.FinanzanalyseNormEingaben.Kunde;
            ergebnis.Schwellenwert = MonatsnettoeinkommenRF19 * Nettoeinkommen(angaben);
            return ergebnis;
        }

        /// <summary>Das monatliche Nettoeinkommen einer Person, wie es die Finanzanalyse erfasst.</summary>
        private static double Nettoeinkommen(FinanzAnalyseNorm_Eingaben_Person angaben)
        {
            if (angaben == null)
                return 0.0;
            return angaben.Nettoerwerbseinkommen + angaben.Nettorenteneinkommen + angaben.Nettovermoegenseinkommen
                + angaben.NettoeinkommenVermietungVerpachtung + angaben.NettovermoegenseinkommenBetrieb
                + angaben.NettovermoegenseinkommenSonstige + angaben.SonstigeNettoeinkommen;
        }
    }
}
