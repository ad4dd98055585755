namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Liefert das Ergebnis nach dem Rentenbeginn.
    /// </summary>
    public sealed class FoerderAnalyseRechnerErgebnisJahrSE
    {
        /// <summary>
        /// All numbers start at zero and Zulageabzugsfaehig at false.
        /// </summary>
        public FoerderAnalyseRechnerErgebnisJahrSE()
        {
        }

        /// <summary>
        /// Das Jahr in dem sich die Berechnung auf den Sonderausgabenabzug befindet.
        /// </summary>
        public int Jahr { get; set; }

        /// <summary>
        /// Das vorhandene Brutto. Bitte dabei auf die Zahlung außerhalb der entsprechend geförderten Produkten achten. Hier wird evtl. gezahltes Gehalt und Zulagen nicht berücksichtigt.
        /// </summary>
        public double Brutto { get; set; }

        /// <summary>
        /// Die Arbeitnehmersparzulage.
        /// </summary>
        public double AEG { get; set; }

        /// <summary>
        /// Die Bürgerzulage.
        /// </summary>
        public double BEG { get; set; }

        /// <summary>
        /// Die Soliersparnis.
        /// </summary>
        public double SoliErsparnis { get; set; }

        /// <summary>
        /// Die Steuern.
        /// </summary>
        public double Steuern { get; set; }

        /// <summary>
        /// Die Kindergeldzahlung.
        /// </summary>
        public double Kindergeld { get; set; }

        /// <summary>
        /// Die Sozialversicherung (KV + AV + RV + PV)
        /// </summary>
        public double SV { get; set; }

        /// <summary>
        /// Die Zulagen
        /// </summary>
        public double Zulagen { get; set; }

        /// <summary>
        /// Das Pflichteinkommen in der Rentenversicherung
        /// </summary>
        public double RV_pflichtigesEinkommen { get; set; }

        /// <summary>
        /// Der Betrag beträgt 0,25 des Mindesteigenbeitrages des FKA
        /// </summary>
        public double AGZuschussBRSG { get; set; }

        /// <summary>
        /// Liefert oder setzt die Aussage ob der Betrag in diesem Jahr abzugsfähig war.
        /// </summary>
        public bool Zulageabzugsfaehig { get; set; }

        /// <summary>
        /// Das verwertbare Netto.
        /// </summary>
        public double Netto { get; set; }

        /// <summary>
        /// Die Ausgaben im Monat.
        /// </summary>
        public double NettoAusgaben { get; set; }

        /// <summary>
        /// Resets only AEG, BEG and SoliErsparnis to zero, so Add can sum them afresh; Jahr, Netto
        /// and the other values stay as they are.
        /// </summary>
        public void Clear()
        {
            AEG = 0.0;
            BEG = 0.0;
            SoliErsparnis = 0.0;
        }

        /// <summary>
        /// Adds only AEG, BEG and SoliErsparnis from source; all other values keep their own
        /// figures. A null source throws when its first value is read.
        /// </summary>
        public void Add(FoerderAnalyseRechnerErgebnisJahrSE source)
        {
            AEG = AEG + source.AEG;
            BEG = BEG + source.BEG;
            SoliErsparnis = SoliErsparnis + source.SoliErsparnis;
        }

        public double NettoNachSteuern
        {
            get
            {
                // Only the three parts handled by Clear and Add are deducted; taxes, SV and
                // allowances are not. Example: Netto 1000, AEG 50, BEG 30, SoliErsparnis 5 gives
                // 915.
                return Netto - (AEG + BEG + SoliErsparnis);
            }
        }
    }
}
