namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Die Vergleichswerte eines Jahres ohne den geprüften Durchführungsweg. Der Durchführungsweg
    /// wird gegen diese Werte gerechnet: Mehr-Brutto, Zulagen, Steuern und Abgaben sind jeweils die
    /// Differenz zum Basisjahr.
    /// </summary>
    public sealed class BasisErgebnis
    {
        public double SummeEinkuenfte;
        public double SummeAusgaben;
        public double RVPflichtigesEinkommen;
        public double Zulagen;
        public double Grundzulage;
        public double Kinderzulage;
        public double AGZuschuss;
        public double Einkommensteuer;
        public double Abgeltungssteuer;
        public double Sozialversicherungsabgaben;
        public double SteuervorteilAEG;

        /// <summary>
        /// Ein leeres Basisjahr (alle Werte 0), für Jahre ohne Vergleichsrechnung.
        /// </summary>
        public BasisErgebnis()
        {
        }

        public BasisErgebnis(GuenstigerpruefungErgebnisse jahr)
        {
            SummeEinkuenfte = jahr.ErgebnisJahr.Summe_aus_allen_Einkunftsarten;
            SummeAusgaben = jahr.SummeAusgaben;
            RVPflichtigesEinkommen = jahr.Kunde.RV_pflichtiges_Einkommen + jahr.Partner.RV_pflichtiges_Einkommen;
            Zulagen = jahr.ErgebnisJahr.Zulagen_nach_Paragraph_10a_EStG;
            Grundzulage = jahr.Kunde.Grundzulage_Riester + jahr.Partner.Grundzulage_Riester;
            Kinderzulage = jahr.Kunde.Kinderzulage_Riester + jahr.Partner.Kinderzulage_Riester;
            AGZuschuss = jahr.AGZuschuss_bAV;
            Einkommensteuer = jahr.ErgebnisJahr.Einkommensteuer_Inkl_Soli_und_Kist;
            Abgeltungssteuer = jahr.ErgebnisJahr.Abgeltungssteuer;
            Sozialversicherungsabgaben = jahr.Sozialversicherungsabgaben;
            SteuervorteilAEG = jahr.ErgebnisJahr.Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen;
        }
    }
}
