namespace Finanzplaner.Barwertrechnung
{
    /// <summary>
    /// A monthly pension whose present value BarwertRechner computes: Rentenbetrag per month for
    /// Zahlungsdauer_in_Monaten months within a term of Laufzeit_in_Monaten months, discounted at
    /// Diskontsatz percent p. a.
    /// </summary>
    public sealed class BarwertzahlungsstromRente
    {
        public int Laufzeit_in_Monaten { get; set; }

        public int Zahlungsdauer_in_Monaten { get; set; }

        public double Rentenbetrag { get; set; }

        /// <summary>Discount rate p. a. in percent.</summary>
        public double Diskontsatz { get; set; }
    }
}
