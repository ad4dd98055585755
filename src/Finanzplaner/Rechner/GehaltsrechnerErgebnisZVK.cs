/*
 * A mutable value holder for the ZVK part of a salary calculation. GehaltsrechnerErgebnis owns one
 * instance, resets it through Clear, copies its value and string properties by reflection and
 * subtracts its doubles in Diff.
 */
namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Ergebnis der Zusatzversorgungskasse in der Gehaltsrechnung (GehaltsrechnungIntern): Umlagen, Zusatzbeiträge,
    /// Freibeträge und ihre steuer- und SV-rechtliche Behandlung je Monat.
    /// </summary>
    public sealed class GehaltsrechnerErgebnisZVK
    {
        public double ZVK_pflichtiges_Entgelt { get; set; }
        public double ZVK_AN_Satz { get; set; }
        public double ZVK_AG_Satz { get; set; }
        public double ZVK_AN_Beitrag { get; set; }
        public double ZVK_AG_Beitrag { get; set; }
        public double ZVK_AN_Zusatzbeitrag { get; set; }
        public double ZVK_AG_Zusatzbeitrag { get; set; }
        public double ZVK_Freibetrag { get; set; }
        public double ZVK_pauschalversteuert { get; set; }
        public double ZVK_individuellVersteuert { get; set; }
        public double Grenzbetrag { get; set; }
        public double beitragSatz3SvEV { get; set; }
        public double HB1 { get; set; }
        public double HB2 { get; set; }
        public double Beitrag2 { get; set; }
        public double FreibetragHB2 { get; set; }
        public string BeschriftungHB2 { get; set; }

        /// <summary>
        /// Setzt alle Werte zurück (keine Zusatzversorgung).
        /// </summary>
        public void Clear()
        {
            // Rates go to zero as well as amounts, so after Clear ZVK_AN_Satz and ZVK_AG_Satz read
            // 0 too; BeschriftungHB2 becomes empty rather than null.
            ZVK_pflichtiges_Entgelt = ZVK_AN_Satz = ZVK_AG_Satz = ZVK_AN_Beitrag = ZVK_AG_Beitrag = 0;
            ZVK_AN_Zusatzbeitrag = ZVK_AG_Zusatzbeitrag = ZVK_Freibetrag = ZVK_pauschalversteuert = 0;
            ZVK_individuellVersteuert = Grenzbetrag = beitragSatz3SvEV = HB1 = HB2 = Beitrag2 = FreibetragHB2 = 0;
            BeschriftungHB2 = string.Empty;
        }
    }
}
