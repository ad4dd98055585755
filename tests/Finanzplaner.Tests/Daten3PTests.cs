using System.Collections.Generic;
using System.Linq;
using Finanzplaner.Daten3P.VI;
using Finanzplaner.Daten3P.VI.Konverter;
using Finanzplaner.Kundenverwaltung;
using Xunit;

namespace Finanzplaner.Tests
{
    public class Daten3PTests
    {
        /// <summary>
        /// A third-party vehicle insurance with its vehicle lands in the case as a contract and the
        /// vehicle as an asset that this contract insures against liability.
        /// </summary>
        [Fact]
        public void FahrzeugversicherungLegtDasFahrzeugHaftpflichtversichertAn()
        {
            Fall fall = new Fall(true);
            Fahrzeug3P_VI fahrzeug = new Fahrzeug3P_VI
            {
                FahrzeugGUID = "FZG-1",
                Vermoegenswert = new Vermoegenswert3P_VI { Beschreibung = "VW Golf, B-XY 123", Wert = 12000 }
            };
            Sachversicherung3P_VI vertrag = new Sachversicherung3P_VI { FahrzeugGUID = "FZG-1", Gesellschaft = "Muster AG" };
            vertrag.InitializeFahrzeug(new List<Fahrzeug3P_VI> { fahrzeug });
            SonstigeVersicherung sv = new SonstigeVersicherung(fall);

            vertrag.ConvertToKern(sv, new Fall_3PHelper(false), fall);

            VermoegensWert auto = fall.Vermoegenswerte.Liste.Single();
            Assert.Equal("VW Golf, B-XY 123", auto.Beschreibung);
            Assert.Equal(eJaNeinUnbekannt.Ja, auto.Haftpflichtversicherung.Vorhanden);
            Assert.Equal(sv.FP24ID, auto.Haftpflichtversicherung.VertragsFP24ID);
            // Copies of the case keep the link, but not as the same object.
            VermoegensWert kopie = auto.DeepCopy();
            Assert.Equal(sv.FP24ID, kopie.Haftpflichtversicherung.VertragsFP24ID);
            Assert.NotSame(auto.Haftpflichtversicherung, kopie.Haftpflichtversicherung);
        }

        /// <summary>
        /// The complete VI sample case lands in a new case and converts back: names, salary and
        /// children arrive, a value the sample leaves empty (the tax-class IV factor) keeps the
        /// case's own value, and the way back gives the same client and salary.
        /// </summary>
        [Fact]
        public void VollstaendigesBeispielKommtImFallAnUndZurueck()
        {
            Fall fall = new Fall(true);
            fall.Kunde.Gehaltsangaben.Steuerklasse_IV_Faktor = 0.9;
            Fall3P_VI beispiel = new Finanzplaner.Daten3P.VI.Beispiel.BeispielFall3P_VI().SetzeVollstaendigesBeispiel();

            Fall_3PHelper.ConvertFall3PToKern(beispiel, fall);

            Assert.Equal("Max", fall.Kunde.Vorname);
            Assert.Equal("Mustermann", fall.Kunde.Nachname);
            Assert.Equal(4000, fall.Kunde.Gehaltsangaben.Bruttogehalt);
            Assert.Equal(0.9, fall.Kunde.Gehaltsangaben.Steuerklasse_IV_Faktor);
            Assert.Equal(2, fall.Kinder.Liste.Count);

            Fall3P_VI zurueck = new Fall3P_VI().ConvertFromKern(fall, new Fall_3PHelper(false));
            Assert.Equal("Mustermann", zurueck.Kunde.Nachname);
            Assert.Equal(4000, zurueck.Kunde.Gehaltsangaben.Bruttogehalt);
        }
    }
}
