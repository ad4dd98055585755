namespace Finanzplaner.Schnittstellen.Fino
{
    public class Security
    {
        /// <summary>
        /// WIRD NICHT BENUTZT! Quantity wird aktuell benutzt
        /// </summary>
        public double amount { get; set; }

        /// <summary>
        /// ISIN bzw. ISIN/WKN kombiniert
        /// </summary>
        public string isin { get; set; }

        public string isinwkn { get; set; }
        public Logo logo { get; set; }

        /// <summary>
        /// Namen des Wertpapiers
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// priceAmount pairs with priceCurrency and purchasePriceAmount with purchasePriceCurrency;
        /// compare them only when both currencies match.
        /// </summary>
        public double priceAmount { get; set; }
        public string priceCurrency { get; set; }
        public double purchasePriceAmount { get; set; }

        public string purchasePriceCurrency { get; set; }

        /// <summary>
        /// Menge/Stück des Wertpapiers
        /// </summary>
        public double quantity { get; set; }

        public string wkn { get; set; }
    }
}
