using System.Linq;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The table of statutory pension values as its view model shows it, against the values of
    /// the Rentenwertbestimmungsverordnungen (from 1 July of each year).
    /// </summary>
    public class RentenwerteTests
    {
        [Fact]
        public void RentenwerteUndDurchschnittlicheSteigerung()
        {
            Rentenwerte rechner = new Rentenwerte();

            Assert.Equal(32, rechner.ListeRentenwerte.Count);
            RentenberechnungRentenwerte r2022 = rechner.ListeRentenwerte.Single(r => r.Jahr == 2022);
            RentenberechnungRentenwerte r2023 = rechner.ListeRentenwerte.Single(r => r.Jahr == 2023);
            Assert.Equal(36.02, r2022.RentenwertWest);
            Assert.Equal(35.52, r2022.RentenwertOst);
            // West and Ost are equal from 1 July 2023.
            Assert.Equal(37.60, r2023.RentenwertWest);
            Assert.Equal(37.60, r2023.RentenwertOst);
            // 37.60 / 36.02 - 1 = 4.39 %; over 20 years from 26.13 € (West) and 22.97 € (Ost).
            Assert.Equal(4.39, rechner.DurchschnittlicheSteigerung1);
            Assert.Equal(5.86, rechner.DurchschnittlicheSteigerungOst1);
            Assert.Equal(1.84, rechner.DurchschnittlicheSteigerung20);
            Assert.Equal(2.49, rechner.DurchschnittlicheSteigerungOst20);

            // The screen's print button prints GetRentenwertePO(): the same table and averages.
            string text = DruckText.Drucke(new Data.XmlData().GetRentenwertePO(), new Data.Daten());
            Assert.Contains("2023 " + DruckText.Euro(37.60) + " € " + DruckText.Euro(37.60) + " €", text);
            Assert.Contains("1 Jahr " + (4.39).toProzentString() + " " + (5.86).toProzentString(), text);
        }

        [Fact]
        public void RentenwerteVor2005InDMBisZurEuroEinfuehrung()
        {
            Rentenwerte rechner = new Rentenwerte();

            // From 1 July 1992: 42.63 DM (West) and 26.57 DM (Ost), / 1.95583 = 21.796 € and 13.585 €;
            // from 1 July 2002 25.86 € and 22.70 €.
            RentenberechnungRentenwerte r1992 = rechner.ListeRentenwerte.Single(r => r.Jahr == 1992);
            RentenberechnungRentenwerte r2002 = rechner.ListeRentenwerte.Single(r => r.Jahr == 2002);
            Assert.Equal(21.796, r1992.RentenwertWest, 3);
            Assert.Equal(13.585, r1992.RentenwertOst, 3);
            Assert.Equal(25.86, r2002.RentenwertWest);
            Assert.Equal(22.70, r2002.RentenwertOst);
        }
    }
}
