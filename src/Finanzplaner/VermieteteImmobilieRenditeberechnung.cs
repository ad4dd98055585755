/*
 * Static formulas for rental-property returns, each giving a percentage. Each returns 0 when its
 * divisor is 0 instead of infinity or NaN.
 */
using Finanzplaner.Ressourcen;
using Finanzplaner.Data;
using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public static class VermieteteImmobilieRenditeberechnung
    {
        // Die Bruttomietrendite (Mietrendite) drückt aus, wieviel die jährlichen Mieteinnahmen in Prozent des Kaufpreises betragen.
        public static double BruttomietRendite(double kaufpreis, double jahresnettokaltmiete)
        {
            if (kaufpreis == 0)
                return 0;
            return (jahresnettokaltmiete / kaufpreis) * 100.0;
        }
        /// <summary>
        /// Example: rent 12000, management 1000, upkeep 500 and investment 200000 give (12000 −
        /// 1000 − 500) / 200000 × 100 = 5.25.
        /// </summary>
        public static double NettomietRendite(double investitionskosten, double nettokaltmiete, double verwaltungskosten, double instandhaltungskosten)
        {
            if (investitionskosten == 0)
                return 0;
            return ((nettokaltmiete - verwaltungskosten - instandhaltungskosten) / investitionskosten) * 100.0;
        }

        /// <summary>
        /// Example: (10000 − 2000 + 500 − 3000) / 50000 × 100 = 11, with steuern added to the
        /// yield.
        /// </summary>
        public static double Eigenkapitalrendite(double investitionskosten, double eigenkapital, double mietertrag, double unterhaltskosten, double zins, double steuern)
        {
            if (eigenkapital == 0)
                return 0;
            return ((mietertrag - unterhaltskosten + steuern - zins) / eigenkapital) * 100.0;
        }

        /// <summary>
        /// Tax is taken on the yield after upkeep and depreciation, with steuersatz in percent. For
        /// example, 12000, 2000 and 4000 at a rate of 30 give steuer 1800 and (12000 − 2000 − 1800)
        /// / 200000 × 100 = 4.1. A negative tax base gives a negative steuer, which raises the
        /// result.
        /// </summary>
        public static double Objektrendite(double investitionskosten, double mietreinertrag, double unterhaltskosten, double abschreibung, double steuersatz)
        {
            if (investitionskosten == 0)
                return 0;
            double steuer = (mietreinertrag - unterhaltskosten - abschreibung) * steuersatz * 0.01;
            return ((mietreinertrag - unterhaltskosten - steuer) / investitionskosten) * 100.0;
        }
    }
}
