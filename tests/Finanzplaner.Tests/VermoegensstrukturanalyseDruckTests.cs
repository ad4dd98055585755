using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The asset structure analysis (VSA) printed as the program prints it, read back from the PDF.
    /// </summary>
    public class VermoegensstrukturanalyseDruckTests
    {
        [Fact]
        public void PrintListsTheAssetsAndSplitsThemIntoTheAssetClasses()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Vorname = "Max";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1970, 1, 1);
            Immobilie wohnung = new Immobilie { Verkehrswert = 300000, Zuordnung = eZuordnung.Kunde, Anteil_Produktivkapital_Prozent = 100, Anteil_intrinsische_Werte_Prozent = 0 };
            fall.Immobilien.Liste.Add(wohnung);

            Data.Daten daten = new Data.Daten { Fall = fall };
            daten.VSA.Notizen = "Depot prüfen";

            string text = RuhestandsplanungDruckTests.Drucke(new vsa_print_object(), daten);

            Assert.Contains("Vermögensstrukturanalyse für Max Mustermann", text);
            Assert.Contains("Liquide Vermögenswerte", text);
            Assert.Contains("Produktivkapital", text);
            // The flat counts whole, as productive capital, in the total assets.
            Assert.Contains("300.000,00", text);
            Assert.Contains("Depot prüfen", text);
        }
    }
}
