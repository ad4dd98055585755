namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ein Teil des Gehaltsrechner-Ergebnisses (GehaltsrechnungIntern): laufende Bezüge (L), sonstige Bezüge (S),
    /// Einmalzahlungen (E) oder Arbeitgeberanteil (AG) mit ihren Bemessungsgrundlagen, Steuern und
    /// Sozialversicherungsbeiträgen je Monat.
    /// </summary>
    public sealed class GehaltsrechnerErgebnisTeil
    {
        public double Steuer_Brutto { get; set; }
        public double SV_Brutto { get; set; }
        public double RV_Brutto { get; set; }
        public double AV_Brutto { get; set; }
        public double KV_Brutto { get; set; }
        public double PV_Brutto { get; set; }

        public double Lohnsteuer { get; set; }
        public double Solidaritaetszuschlag { get; set; }
        public double Kirchensteuer { get; set; }
        public double Pauschalsteuer { get; set; }
        public double PauschalsteuerAG15 { get; set; }

        public double RV_Beitrag { get; set; }
        public double AV_Beitrag { get; set; }
        public double KV_Beitrag { get; set; }
        public double PV_Beitrag { get; set; }

        public double UmlageU1 { get; set; }
        public double UmlageU2 { get; set; }
        public double UmlageU3 { get; set; }
        public double Berufsgenossenschaftsbeitrag { get; set; }
        public double SOKA_BAU_Buero { get; set; }
        public double SOKA_BAU_Gewerbliche_AN { get; set; }
        public double ZVKBeitragAG { get; set; }
        /// <summary>SOKA-BAU gesamt: gewerbliche Arbeitnehmer und Büro</summary>
        public double SOKA_BAU => SOKA_BAU_Gewerbliche_AN + SOKA_BAU_Buero;
        public double GeltwerterVorteilAG { get; set; }
        public double NettoZuschussAG { get; set; }
        public double PKVZuschussAG { get; set; }

        /// <summary>Lohnsteuer, Solidaritätszuschlag und Kirchensteuer dieses Teils</summary>
        public double steuerrechtliche_Abzuege => Lohnsteuer + Solidaritaetszuschlag + Kirchensteuer;

        /// <summary>Arbeitnehmerbeiträge zu RV, AV, KV und PV dieses Teils</summary>
        public double SV_rechtliche_Abzuege => RV_Beitrag + AV_Beitrag + KV_Beitrag + PV_Beitrag;

        /// <summary>
        /// Ein sozialversicherungspflichtiger Bezug erhöht das Brutto aller vier Zweige (RV, AV, KV, PV).
        /// </summary>
        public void AddValueToSV(double betrag)
        {
            RV_Brutto += betrag;
            AV_Brutto += betrag;
            KV_Brutto += betrag;
            PV_Brutto += betrag;
        }
    }
}
