using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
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

        /// <summary>
        /// A premium-free contract keeps its payment mode on the way out to 3P and back, in every
        /// 3P version.
        /// </summary>
        [Fact]
        public void BeitragsfreiKommtAusDem3PExportZurueck()
        {
            eZahlungsweise frei = eZahlungsweise.Beitragsfrei;
            Assert.Equal(frei, Finanzplaner.Daten3P.Enums.Zahlweise3pConverter.ToZahlweise(Finanzplaner.Daten3P.Enums.Zahlweise3pConverter.FromZahlweise(frei), eZahlungsweise.Monat));
            Assert.Equal(frei, Finanzplaner.Daten3P.V3.Enums.Zahlweise3pConverter.ToZahlweise(Finanzplaner.Daten3P.V3.Enums.Zahlweise3pConverter.FromZahlweise(frei), eZahlungsweise.Monat));
            Assert.Equal(frei, Finanzplaner.Daten3P.VI.Enums.Zahlweise3pConverter.ToZahlweise(Finanzplaner.Daten3P.VI.Enums.Zahlweise3pConverter.FromZahlweise(frei), eZahlungsweise.Monat));
        }

        /// <summary>
        /// An import that brings a property's market value but no land value keeps the building
        /// value already entered in the case (VI and V3).
        /// </summary>
        [Fact]
        public void ImportOhneGrundstueckswertBehaeltDenGebaeudewert()
        {
            Immobilie immobilie = new Immobilie { Gebaeudewert = 250000 };
            new Immobilie3P_VI { Verkehrswert = 400000 }.ConvertToKern(immobilie, new Fall_3PHelper(false));
            Assert.Equal(250000, immobilie.Gebaeudewert);

            immobilie = new Immobilie { Gebaeudewert = 250000 };
            new Finanzplaner.Daten3P.V3.Immobilie3P_V3 { Verkehrswert = 400000 }.ConvertToKern(immobilie, new Finanzplaner.Daten3P.V3.Konverter.Fall_3PHelper(false));
            Assert.Equal(250000, immobilie.Gebaeudewert);
        }

        /// <summary>
        /// A number with a decimal point (V3 and VI) gives its whole part; the digits after the point
        /// are not joined to it.
        /// </summary>
        [Fact]
        public void ZahlMitNachkommastellenGibtIhrenGanzzahligenTeil()
        {
            Assert.Equal(480, Finanzplaner.Daten3P.V3.Konverter.Fall_3PHelper.ExtractInt32("480.8"));
            Assert.Equal(480, Fall_3PHelper.ExtractInt32("480.8"));
            Assert.Equal(1200, Fall_3PHelper.ExtractInt32("1 200 €"));
        }

        /// <summary>
        /// A file without a type leaves the document type already in the case as it is (V3 and VI).
        /// </summary>
        [Fact]
        public void DateiOhneTypBehaeltDenDokumenttyp()
        {
            DokumentAngaben dokument = new DokumentAngaben { DokumentTyp = eFileType.pdf };
            new Finanzplaner.Daten3P.V3.File3P_V3 { Filename = "Police.pdf" }.ConvertToKern(dokument, new Finanzplaner.Daten3P.V3.Konverter.Fall_3PHelper(false));
            Assert.Equal(eFileType.pdf, dokument.DokumentTyp);

            new File3P_VI { Filename = "Police.pdf" }.ConvertToKern(dokument, new Fall_3PHelper(false));
            Assert.Equal(eFileType.pdf, dokument.DokumentTyp);
        }

        /// <summary>
        /// In the altered complete sample of each 3P version the household contents contract and the
        /// building contract carry the benefits of their own line, and in V3 and VI these come back
        /// after a trip through the case.
        /// </summary>
        [Fact]
        public void GeaendertesBeispielHatHausratUndWohngebaeudeImRichtigenVertrag()
        {
            var basis = new Finanzplaner.Daten3P.Beispiel.BeispielFall3P().AendereVollstaendigesBeispiel(false).Sachversicherungen;
            Assert.NotNull(basis.Single(s => s.Versicherungssparte == Finanzplaner.Daten3P.Enums.eSachversicherung3P.Hausrat).LeistungenHausrat);
            Assert.NotNull(basis.Single(s => s.Versicherungssparte == Finanzplaner.Daten3P.Enums.eSachversicherung3P.Wohngebaeudeversicherung).LeistungenWohngebaeude);

            var v3 = new Finanzplaner.Daten3P.V3.Beispiel.BeispielFall3P_V3().AendereVollstaendigesBeispiel(false);
            Fall fall = new Fall(true);
            Finanzplaner.Daten3P.V3.Konverter.Fall_3PHelper.ConvertFall3PToKern(v3, fall);
            var v3Zurueck = Finanzplaner.Daten3P.V3.Konverter.Fall_3PHelper.ConvertFall3PFromKern(fall).Sachversicherungen;
            Assert.True(v3Zurueck.Single(s => s.Versicherungssparte == Finanzplaner.Daten3P.V3.Enums.eSachversicherung3P_V3.Hausrat).LeistungenHausrat.UnbegrenzteDeckung);
            Assert.Equal(450000d, v3Zurueck.Single(s => s.Versicherungssparte == Finanzplaner.Daten3P.V3.Enums.eSachversicherung3P_V3.Wohngebaeudeversicherung).LeistungenWohngebaeude.Versicherungssumme);

            Fall3P_VI vi = new Finanzplaner.Daten3P.VI.Beispiel.BeispielFall3P_VI().AendereVollstaendigesBeispiel(false);
            fall = new Fall(true);
            Fall_3PHelper.ConvertFall3PToKern(vi, fall);
            List<Sachversicherung3P_VI> viZurueck = new Fall3P_VI().ConvertFromKern(fall, new Fall_3PHelper(false)).Sachversicherungen;
            Assert.True(viZurueck.Single(s => s.Versicherungssparte == Finanzplaner.Daten3P.VI.Enums.eSachversicherung3P_VI.Hausrat).LeistungenHausrat.UnbegrenzteDeckung);
            Assert.Equal(450000d, viZurueck.Single(s => s.Versicherungssparte == Finanzplaner.Daten3P.VI.Enums.eSachversicherung3P_VI.Wohngebaeudeversicherung).LeistungenWohngebaeude.Versicherungssumme);
        }

        /// <summary>
        /// The leaves of one part of a 3P case as JSON paths with their values; empty ones left out.
        /// </summary>
        private static Dictionary<string, string> Blaetter(object teil)
        {
            var blaetter = new Dictionary<string, string>();
            foreach (JValue v in ((JContainer)JToken.FromObject(teil)).Descendants().OfType<JValue>())
                if (v.Value != null && v.ToString() != "")
                    blaetter[v.Path] = v.ToString();
            return blaetter;
        }

        private static readonly string[] Teile =
        {
            "Kunde", "Partner", "Kinder", "Haushaltsausgaben", "GesetzlicheAltersvorsorgen", "Altersvorsorgen",
            "Beteiligungen", "Darlehen", "Immobilien", "Vermoegenswerte", "Tiere", "Ziele",
            "Sachversicherungen", "Personenversicherungen", "Geldanlagen"
        };

        /// <summary>
        /// Every value that these parts of the sample set comes back equal; the DIN income block is
        /// left out: the person conversion carries it neither way (first commit). The case keeps a
        /// contract's start as its month only, and has no field for a money investment's value at
        /// maturity (the payout amount holds Auszahlung).
        /// </summary>
        private static void PruefeTeile(object beispiel, object zurueck)
        {
            var fehler = new List<string>();
            foreach (string name in Teile)
            {
                System.Reflection.PropertyInfo teil = beispiel.GetType().GetProperty(name);
                object vorher = teil.GetValue(beispiel), nachher = teil.GetValue(zurueck);
                if (vorher == null)
                    continue;
                Dictionary<string, string> danach = nachher == null ? new Dictionary<string, string>() : Blaetter(nachher);
                foreach (var blatt in Blaetter(vorher).Where(b => !b.Key.StartsWith("NettoeinnahmenVerbindlichkeitenDIN") && !b.Key.EndsWith(".WertZumAblauf")))
                {
                    danach.TryGetValue(blatt.Key, out string wert);
                    if (blatt.Key.EndsWith(".Versicherungsbeginn") && wert != null)
                        wert = System.DateTime.Parse(wert).AddDays(System.DateTime.Parse(blatt.Value).Day - 1).ToString();
                    if (wert != blatt.Value)
                        fehler.Add(name + "." + blatt.Key + ": " + blatt.Value + " -> " + wert);
                }
            }
            Assert.Empty(fehler);
        }

        /// <summary>
        /// The complete V3 and VI sample cases go into a new case and back: the persons, the household
        /// expenses (under their own labels), the pension plans, holdings, loans, properties, assets
        /// and goals, the insurance contracts in the sample's own lists with their benefit blocks
        /// (the multi-risk policy's too, the motor contract's liability cover) and the money
        /// investments with the building-society sum come back equal. (Vehicles rebuild their
        /// asset block only on the way in.)
        /// </summary>
        [Fact]
        public void V3UndVIBeispielKommenMitVertraegenGleichZurueck()
        {
            var v3 = new Finanzplaner.Daten3P.V3.Beispiel.BeispielFall3P_V3().SetzeVollstaendigesBeispiel();
            Fall fall = new Fall(true);
            Finanzplaner.Daten3P.V3.Konverter.Fall_3PHelper.ConvertFall3PToKern(v3, fall);
            var v3Zurueck = Finanzplaner.Daten3P.V3.Konverter.Fall_3PHelper.ConvertFall3PFromKern(fall);
            PruefeTeile(v3, v3Zurueck);
            Assert.Equal(v3.Kinder.Count, v3Zurueck.Kinder.Count);

            Fall3P_VI vi = new Finanzplaner.Daten3P.VI.Beispiel.BeispielFall3P_VI().SetzeVollstaendigesBeispiel();
            fall = new Fall(true);
            Fall_3PHelper.ConvertFall3PToKern(vi, fall);
            Fall3P_VI viZurueck = new Fall3P_VI().ConvertFromKern(fall, new Fall_3PHelper(false));
            PruefeTeile(vi, viZurueck);
        }
    }
}
