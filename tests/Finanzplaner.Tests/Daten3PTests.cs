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
    }
}
