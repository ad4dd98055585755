using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Elterngeldrechner as its inputs are set and Berechnen runs. Figures by hand from § 2 BEEG
    /// (65 % above 1,240 € net, 300 € to 1,800 €), § 2a (sibling bonus 10 %, at least 75 €;
    /// 300 € per further child of a multiple birth).
    /// </summary>
    public class ElterngeldTests
    {
        [Fact]
        public void Netto_2000_ohne_Zuschlaege()
        {
            var rechner = new ElterngeldRechner();
            rechner.Eingaben.DurchschnittlichesNettoeinkommen = 2000;
            rechner.Eingaben.AnzahlKinderErwartet = 1;
            rechner.Berechnen();

            // 2,000 - 1,000 / 12 = 1,916.67 net; 65 % = 1,245.83.
            Assert.Equal(1916.67, rechner.Ergebnisse.Nettogehalt, 2);
            Assert.Equal(1245.83, rechner.Ergebnisse.Elterngeld, 2);
            Assert.Equal(0, rechner.Ergebnisse.Geschwisterbonus, 2);
            Assert.Equal(0, rechner.Ergebnisse.Mehrlingsbonus, 2);
        }

        [Fact]
        public void Zwillinge_mit_Geschwisterbonus()
        {
            var rechner = new ElterngeldRechner();
            rechner.Eingaben.DurchschnittlichesNettoeinkommen = 2000;
            rechner.Eingaben.AnzahlKinderErwartet = 2;
            rechner.Eingaben.Geschwisterbonus = true;
            rechner.Berechnen();

            // 10 % of 1,245.83 = 124.58; plus 300 € for the second child.
            Assert.Equal(124.58, rechner.Ergebnisse.Geschwisterbonus, 2);
            Assert.Equal(300, rechner.Ergebnisse.Mehrlingsbonus, 2);
            Assert.Equal(1670.42, rechner.Ergebnisse.Elterngeld, 2);
        }

        [Fact]
        public void Geringes_Einkommen_Mindestbetraege()
        {
            var rechner = new ElterngeldRechner();
            rechner.Eingaben.DurchschnittlichesNettoeinkommen = 0;
            rechner.Eingaben.AnzahlKinderErwartet = 1;
            rechner.Eingaben.Geschwisterbonus = true;
            rechner.Berechnen();

            // No income: the minimum of 300 €, and the sibling bonus its minimum of 75 €.
            Assert.Equal(75, rechner.Ergebnisse.Geschwisterbonus, 2);
            Assert.Equal(375, rechner.Ergebnisse.Elterngeld, 2);
        }
    }
}
