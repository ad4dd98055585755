/*
 * Runs the customer screen's data jobs through XmlData, whose Eingaben hold the current case and
 * which writes and reads it as text. fall_neu comes first in each test, since it creates the empty
 * case the later calls fill. The swap and the save-and-load check both go through
 * WriteFpkxFileToString and ReadFppxFileFromString, whose last argument chooses whether client and
 * partner are swapped on reading. The last test runs a person's own private health insurance
 * calculation for retirement.
 */
using System.Linq;
using Finanzplaner.Allgemein;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The customer screen's jobs that run without WPF, as KundenverwaltungViewModel calls them:
    /// the sample cases, swapping client and partner, and the postcode search.
    /// </summary>
    public class KundenverwaltungTests
    {
        [Fact]
        public void BeispielfaelleSetzenIhrePersonen()
        {
            // Each sample replaces the whole case: after SetzeBeispiel2 the partner and both
            // children of the first sample are gone.
            XmlData data = new XmlData();
            data.fall_neu();
            Daten daten = data.Eingaben;

            // The argument true marks the case as an example, checked by IsExample.
            daten.SetzeBeispiel(true);
            Assert.True(daten.Fall.IsExample);
            Assert.Equal("Max", daten.Fall.Kunde.Vorname);
            Assert.Equal("Erika", daten.Fall.Partner.Vorname);
            Assert.Equal(2, daten.Fall.Kinder.Liste.Count);

            daten.SetzeBeispiel2();
            Assert.Equal("Sabine", daten.Fall.Kunde.Vorname);
            Assert.Equal(1, daten.Fall.AnzahlPersonen);
            Assert.Empty(daten.Fall.Kinder.Liste);

            daten.SetzeBeispielBernd_Beratung();
            Assert.Equal("Bernd", daten.Fall.Kunde.Vorname);
            Assert.Equal("Birgit", daten.Fall.Partner.Vorname);
            Assert.Equal("Ben", daten.Fall.Kinder.Liste[0].Vorname);
        }

        [Fact]
        public void KundeUndPartnerWerdenGetauscht()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            data.Eingaben.SetzeBeispiel(false);
            // The contract is assigned to Max, the client, so after the swap it must point to the
            // partner.
            Vorsorge vertrag = data.Eingaben.Fall.Vorsorgen.AddItem();
            vertrag.Beschreibung = "Rentenversicherung Max";
            vertrag.Zuordnung = eZuordnung.Kunde;
            // The new child is marked as not Erika's while it stays Max's own child; the swap must
            // exchange these two relations.
            Kind kind = data.Eingaben.Fall.Kinder.AddItem(null);
            kind.KindschaftsverhaeltnisPartner = eKindschaftsverhaeltnis.keins;

            // What the swap command does: the case written out and read back with the swap flag.
            data.ReadFppxFileFromString(null, null, data.WriteFpkxFileToString(), true);

            Fall fall = data.Eingaben.Fall;
            Assert.Equal("Erika", fall.Kunde.Vorname);
            Assert.Equal(eAnrede.Frau, fall.Kunde.Anrede);
            Assert.Equal("Max", fall.Partner.Vorname);
            // Birth data moves with the person: Max's birth year now sits on the partner.
            Assert.Equal(1980, fall.Partner.Geburtsdatum.Year);
            // The contract and the person types move with the persons.
            Assert.Equal(eZuordnung.Partner, fall.Vorsorgen.Liste.Single(v => v.Beschreibung == "Rentenversicherung Max").Zuordnung);
            Assert.Equal(ePersonTyp.Kunde, fall.Kunde.PersonenTyp);
            Assert.Equal(ePersonTyp.Partner, fall.Partner.PersonenTyp);
            // Max's child stays his: he is not childless, Erika is.
            Assert.Equal(eKindschaftsverhaeltnis.leiblichesKind, fall.Kinder.Liste[0].KindschaftsverhaeltnisPartner);
            // The childless flag follows the new roles: Max has a child, while Erika, now the
            // client, has none.
            Assert.False(fall.Partner.Krankenversicherung.GKV_KinderlosAb23);
            Assert.True(fall.Kunde.Krankenversicherung.GKV_KinderlosAb23);
        }

        [Fact]
        public void PostleitzahlFindetOrtUndLand()
        {
            // Blanks around the postcode are ignored; an unknown postcode gives null rather than
            // an empty town.
            Assert.Equal("München", PLZListe.GetOrtFromPLZ(" 80331 "));
            Assert.Equal(eBundesland.Bayern, PLZListe.GetBundeslandFromPLZ("80331"));
            Assert.Null(PLZListe.GetOrtFromPLZ("99999"));
        }

        [Fact]
        public void EingabeseitenBleibenNachSpeichernUndLadenImFall()
        {
            XmlData data = new XmlData();
            data.fall_neu();
            Fall fall = data.Eingaben.Fall;

            // The master data page binds these fields of the case.
            fall.Familienstand = eFamilienstand.verheiratet;
            fall.Kunde.Berufsgruppe = eBerufsgruppe.AngestellterOeffentlichenDienst;
            fall.Kunde.Kontaktdaten.Anschrift.PLZ = "04109";
            fall.Kunde.Zusatzangaben.Berufsangaben.AusgeuebterBeruf = "Lehrerin";
            fall.Partner.Kontaktdaten.EMail = "partner@example.org";

            // Each input page adds its entry as its view model's add command does.
            fall.Kinder.AddItem(null).Vorname = "Anna";
            // Einnahme is built with its case and added to the list directly, while the other
            // entries come from AddItem(null).
            Einnahme einnahme = new Einnahme(fall) { Beschreibung = "Mieteinnahme" };
            einnahme.Zahlungsstrom.Betrag = 450;
            fall.Einnahmen.Liste.Add(einnahme);
            Ausgabe ausgabe = fall.Ausgaben.AddItem(null);
            ausgabe.Beschreibung = "Leasing";
            ausgabe.Zahlungsstrom.Betrag = 320;
            Immobilie immobilie = fall.Immobilien.AddItem(null);
            immobilie.Beschreibung = "Wohnung Leipzig";
            immobilie.Verkehrswert = 210000;
            VermoegensWert vermoegen = fall.Vermoegenswerte.AddItem(null);
            vermoegen.Beschreibung = "Tagesgeld";
            vermoegen.Betrag = 15000;
            Beteiligung beteiligung = fall.Beteiligungen.AddItem(null);
            beteiligung.Beschreibung = "Windpark";
            beteiligung.Abschreibungen.Liste.Add(new Abschreibung { Beschreibung = "AfA", AbschreibungProJahr = 800 });
            // A loan is a full Finanzierungsrechner whose inputs are stored in the case.
            Finanzierungsrechner.Finanzierungsrechner darlehen = new Finanzierungsrechner.Finanzierungsrechner();
            darlehen.Eingaben.Beschreibung = "Baudarlehen";
            darlehen.Eingaben.Darlehen = 180000;
            darlehen.Eingaben.SollZinssatz = 3.5;
            fall.Darlehen.Liste.Add(darlehen);
            fall.SonstigeVersicherungen.Liste.Add(new SonstigeVersicherung(fall) { Versicherungssparte = eVersicherungssparte.PrivatHaftpflicht, Gesellschaft = "Muster AG" });
            fall.Ziele.Liste.Add(new Ziel { Beschreibung = "Weltreise" });

            // Written out and read back without the swap flag, every value below must survive the
            // text round trip.
            data.ReadFppxFileFromString(null, null, data.WriteFpkxFileToString(), false);

            Fall geladen = data.Eingaben.Fall;
            // The assertions read index 0 of each list, so they rely on fall_neu leaving all these
            // lists empty.
            Assert.Equal(2, geladen.AnzahlPersonen);
            Assert.Equal(eBerufsgruppe.AngestellterOeffentlichenDienst, geladen.Kunde.Berufsgruppe);
            Assert.Equal("04109", geladen.Kunde.Kontaktdaten.Anschrift.PLZ);
            Assert.Equal("Lehrerin", geladen.Kunde.Zusatzangaben.Berufsangaben.AusgeuebterBeruf);
            Assert.Equal("partner@example.org", geladen.Partner.Kontaktdaten.EMail);
            Assert.Equal("Anna", geladen.Kinder.Liste[0].Vorname);
            Assert.Equal("Mieteinnahme", geladen.Einnahmen.Liste[0].Beschreibung);
            Assert.Equal(450, geladen.Einnahmen.Liste[0].Zahlungsstrom.Betrag);
            Assert.Equal(320, geladen.Ausgaben.Liste[0].Zahlungsstrom.Betrag);
            Assert.Equal(210000, geladen.Immobilien.Liste[0].Verkehrswert);
            Assert.Equal(15000, geladen.Vermoegenswerte.Liste[0].Betrag);
            Assert.Equal(800, geladen.Beteiligungen.Liste[0].Abschreibungen.Liste[0].AbschreibungProJahr);
            Assert.Equal("Baudarlehen", geladen.Darlehen.Liste[0].Eingaben.Beschreibung);
            Assert.Equal(180000, geladen.Darlehen.Liste[0].Eingaben.Darlehen);
            Assert.Equal(3.5, geladen.Darlehen.Liste[0].Eingaben.SollZinssatz);
            Assert.Equal(eVersicherungssparte.PrivatHaftpflicht, geladen.SonstigeVersicherungen.Liste[0].Versicherungssparte);
            Assert.Equal("Muster AG", geladen.SonstigeVersicherungen.Liste[0].Gesellschaft);
            Assert.Equal("Weltreise", geladen.Ziele.Liste[0].Beschreibung);
        }

        [Fact]
        public void PkvHinweisNenntDieBeitraegeImRuhestand()
        {
            // Zero contribution increases keep every year's amount flat, so the sums are exact
            // multiples of the monthly 600.
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new System.DateTime(2024, 1, 1), PKV_Steigerung = 0, PKV_SteigerungImRuhestand = 0 };
            fall.Kunde.Geburtsdatum = new System.DateTime(1980, 12, 15);
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 7000;
            // Age 80 sets the year in which the yearly contribution rows stop.
            fall.Kunde.Rentenangaben.Berechnung_bis = new Alter(80, 0);
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Privat;
            fall.Kunde.Krankenversicherung.PKV_BeitragBasisleistungen = 440;
            fall.Kunde.KrankenversicherungImRuhestand.Versicherungstyp = eKrankenversicherung.Privat;
            fall.Kunde.KrankenversicherungImRuhestand.PKV_BeitragBasisleistungen = 600;

            // Berechnung fills Ergebnisse, both the yearly PKVBeitraege rows and the PKVHinweis
            // text, so it must run before the assertions.
            fall.Kunde.Berechnung();

            // Retirement from January 2048: the rows 2048 to 2060 of 12 x 600 and the last row 2061 of one month.
            Assert.Equal(7200, fall.Kunde.Ergebnisse.PKVBeitraege.Single(b => b.Jahr == 2048).PKV_Summe, 2);
            // Worked: 13 full years of 7200 give 93600, plus 600 for the single month of the last
            // year, making 94200 in the euro format of toEuroString.
            Assert.EndsWith("Die Summe der Beiträge im Ruhestand beträgt " + (13 * 7200 + 600.0).toEuroString() + ".", fall.Kunde.Ergebnisse.PKVHinweis);
        }
    }
}
