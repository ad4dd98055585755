namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Günstigerprüfung der Vorsorgeaufwendungen nach dem Jahressteuergesetz 2007 (§10 Abs. 4a EStG):
    /// Rechnung nach altem Recht mit Beitrag zur Basisrente und Erhöhungsbetrag.
    /// </summary>
    public sealed class GuenstigerpruefungErgebnis_JStG2007 : Finanzplaner.ViewModel.ViewModelBase
    {
        public double Altersvorsorgeaufwendungen { get; set; }
        public double Beitrag_Basis_Rente { get; set; }
        public double steuerfreier_Arbeitgeberanteil_Rentenversicherung { get; set; }
        public double Abzueglich_16_Prozent_Arbeitslohn { get; set; }
        public double Vorwegabzug_maximal { get; set; }
        public double Vorwegabzug_nach_Kuerzung { get; set; }
        public double verbleibenden_Vorsorgeaufwendungen { get; set; }
        public double Grundhoechstbetrag { get; set; }
        public double uebersteigender_Betrag { get; set; }
        public double SonstigeVorsorgeaufwendungen { get; set; }
        public double Summe_beguenstigte_Vorsorgeaufwendungen { get; set; }
        public double SteuerlichAbzugfaehig { get; set; }
        public double haelftiger_Grundhoechstbetrag { get; set; }
        public double Erhoehungsbetrag { get; set; }
        public double Einkommen { get; set; }
        public double abzugsfaehiger_Hoechstbetrag { get; set; }
        public string ErhoehungsbetragText { get; set; }

        /// <summary>
        /// Alle Felder sind Werte oder unveränderliche Zeichenketten, die flache Kopie ist vollständig.
        /// </summary>
        public GuenstigerpruefungErgebnis_JStG2007 DeepCopy()
        {
            return (GuenstigerpruefungErgebnis_JStG2007)this.MemberwiseClone();
        }
    }
}
