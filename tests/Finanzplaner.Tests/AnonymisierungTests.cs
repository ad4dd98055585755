using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    public class AnonymisierungTests
    {
        [Fact]
        public void AnonymousStringHidesLettersAndDigitsButKeepsLayout()
        {
            Assert.Equal("Xxx Xxxxxxxxxx, 11111 Xxxxxxx", StringHelper.GetAnonymousString("Max Mustermann, 80331 München".Replace("ü", "u")));
            Assert.Equal("<b>Xxxxx 11</b>", StringHelper.GetAnonymousHTMLString("<b>Haupt 12</b>"));
        }

        /// <summary>
        /// "Fall anonym speichern" as the customer screen does it: the case copied, the copy
        /// anonymised and written out. The loan's lender, number and borrower, the property's
        /// address, the descriptions of income and expenses and the client's BLZ, BIC and bank are
        /// not in the file; the amounts stay.
        /// </summary>
        [Fact]
        public void AnonymeDateiOhneNamenDesDarlehens()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            Fall fall = data.Eingaben.Fall;
            var darlehen = new Finanzierungsrechner.Finanzierungsrechner();
            darlehen.Eingaben.Darlehensgeber = "Sparkasse Kranichfeld";
            darlehen.Eingaben.Darlehensnummer = "DN-4711";
            darlehen.Eingaben.Darlehensnehmer = "Heribert Quandtmeyer";
            darlehen.Eingaben.Darlehen = 123456;
            fall.Darlehen.AddItem(darlehen);
            fall.Immobilien.AddItem(null).Anschrift.Strasse = "Lindenallee";
            fall.Einnahmen.AddItem().Beschreibung = "Miete Lindenallee";
            fall.Ausgaben.AddItem().Beschreibung = "Nebenkosten Lindenallee";
            // The BLZ brings BIC and bank from the shipped BLZ list.
            fall.Kunde.Zusatzangaben.Bankverbindung.BLZ = "50010517";

            Fall anonym = fall.DeepCopy();
            anonym.Anonymisieren();
            data.Eingaben.Fall = anonym;
            string datei = data.WriteFpkxFileToString();

            Assert.DoesNotContain("Kranichfeld", datei);
            Assert.DoesNotContain("DN-4711", datei);
            Assert.DoesNotContain("Quandtmeyer", datei);
            Assert.DoesNotContain("Lindenallee", datei);
            Assert.DoesNotContain("50010517", datei);
            Assert.DoesNotContain("INGDDEFFXXX", datei);
            Assert.DoesNotContain("ING-DiBa", datei);
            Assert.Contains("123456", datei);
            Assert.Equal("Sparkasse Kranichfeld", fall.Darlehen.Liste[0].Eingaben.Darlehensgeber);
            Assert.Equal("INGDDEFFXXX", fall.Kunde.Zusatzangaben.Bankverbindung.BIC);
        }
    }
}
