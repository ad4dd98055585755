using System;
using System.IO;
using System.Linq;
using System.Text;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The LV/RV analysis of one contract (LVCheckVertrag): payment rows and their effective rate for
    /// surrender, the whole contract, continuing, paid-up and after tax.
    /// </summary>
    public class LVCheckTests
    {
        /// <summary>
        /// 1,000 a year on 01.01.2021 and 01.01.2022 (the last contribution), maturity one interval later on
        /// 01.01.2023. By hand: contract 2,100 → (1+r)² + (1+r) = 2.1, r = 3.297 %; surrender value 1,050 on
        /// 01.01.2022 after the first contribution → 5 %; continuing: 1,050 + 1,000 → 2,100 → 2.44 %;
        /// paid-up: 1,050 → 1,100 → 4.76 %; half-income method at 40 %: 100 gain → 20 tax.
        /// </summary>
        [Fact]
        public void VertragRueckkaufFortfuehrungUndBeitragsfreistellung()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2022, 1, 1) };
            Vorsorge v = new Vorsorge(fall, "LV", eZuordnung.Kunde, 1000, 0, eZahlungsweise.Jahr, 0, new DateTime(2021, 1, 1), new DateTime(2022, 1, 1),
                0, eZahlungsweise.Monat, 0, new DateTime(2023, 1, 1), new DateTime(2023, 1, 1), eVorsorgeart.LebensversicherungKapitalgebunden);
            v.Rueckkaufswert = 1050;
            v.RueckkaufswertDatum = new DateTime(2022, 1, 1);
            v.LVRVAnalyseVorgaben.AnzahlEingaben = eAnzahl.Anzahl1;
            v.LVRVAnalyseVorgaben.Variante1.Ablaufleistung = 2100;
            v.LVRVAnalyseVorgaben.Variante1.AblaufleistungBeitragsfreistellung = 1100;
            v.LVRVAnalyseVorgaben.Variante1.Steuern.Steuern = eSteuerart.Halbeinkuenfteverfahren;
            v.LVRVAnalyseVorgaben.Variante1.Steuern.Steuerbelastung = 40;

            v.Gesellschaft = "Muster-Leben";
            fall.Vorsorgen.AddItem(v);
            var daten = new Data.Daten { Fall = fall };

            // The LV check's print button (LVCheckViewModel) prints GetLVRVAnalysePO(); its report computes as the view does.
            string text = DruckText.Drucke(new Data.XmlData().GetLVRVAnalysePO(), daten);

            LVCheckVertragErgebnis e = v.LVCheckErgebnisse;
            Assert.Equal(5.0, e.RKW.Rendite, 2);
            Assert.Equal(3.297, e.Variante1.Vertrag.Rendite, 2);
            Assert.Equal(2000, e.Variante1.Vertrag.SummeAusgaben);
            Assert.Equal(100, e.Variante1.Vertrag.Ueberschuss, 6);
            Assert.Equal(2.44, e.Variante1.Fortfuehrung.Rendite, 2);
            Assert.Equal(4.76, e.Variante1.Beitragsfreistellung.Rendite, 2);
            Assert.Equal(2080, e.Variante1.VertragNachSteuern.SummeEinnahmenNetto, 6);
            // Variants past AnzahlEingaben stay empty.
            Assert.Empty(e.Variante2.Vertrag._zahlungen);
            Assert.Contains("Rendite bei Rückkauf " + (5.0).toProzentString(), text);
            Assert.Contains("Vertrag " + DruckText.Euro(2000) + " € " + DruckText.Euro(2100) + " € " + DruckText.Euro(100) + " € " + (3.30).toProzentString(), text);
        }

        /// <summary>
        /// A new case sets no year for the insurers' asset split (neither the LV check nor its print has a field for it):
        /// the LV/RV analysis prints the row that today's year takes.
        /// </summary>
        [Fact]
        public void AnlageverteilungOhneJahrNimmtDieZeileDesLaufendenJahres()
        {
            var data = new Data.XmlData();

            string text = DruckText.Drucke(data.GetLVRVAnalysePO(), data.Eingaben);

            double renten = VSA.StrukturKapitalanlagenLV.GetAnlageVErteilung(DateTime.Today.Year).AnteilRenten;
            Assert.Contains("Renten " + renten.ToString("0.0") + " %", text);
        }

        /// <summary>
        /// A one-off extra payment of 1,000 entered with its date on 01.01.2021 (no end date) counts as paid then:
        /// 1,000 contribution + 1,000 extra payment → surrender value 2,100 on 01.01.2022 → 5 %.
        /// </summary>
        [Fact]
        public void EinmaligeZuzahlungOhneEndeZaehltZumBeginn()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2022, 1, 1) };
            Vorsorge v = new Vorsorge(fall, "LV", eZuordnung.Kunde, 1000, 0, eZahlungsweise.Jahr, 0, new DateTime(2021, 1, 1), new DateTime(2022, 1, 1),
                0, eZahlungsweise.Monat, 0, new DateTime(2023, 1, 1), new DateTime(2023, 1, 1), eVorsorgeart.LebensversicherungKapitalgebunden);
            v.ZahlungsstromEinzahlungsphase.WeitereZahlungen.Add(new ZahlungsstromDetail
            {
                Zahlungsweise = eZahlungsweise.Einmal,
                Betrag = 1000,
                BeginnZeitpunkt = new DateTime(2021, 1, 1)
            });
            v.Rueckkaufswert = 2100;
            v.RueckkaufswertDatum = new DateTime(2022, 1, 1);
            fall.Vorsorgen.AddItem(v);

            LVCheckVertrag.Berechnen(v);

            Assert.Equal(2000, v.LVCheckErgebnisse.RKW.SummeAusgaben);
            Assert.Equal(5.0, v.LVCheckErgebnisse.RKW.Rendite, 2);
        }

        [Fact]
        public void SteuerNurAufPositivenErtrag()
        {
            var steuern = new Finanzplaner.Rechner.TabellenRechner.SteuerEingaben { Steuern = eSteuerart.Vollsteuerpflichtig, Steuerbelastung = 30 };
            Assert.Equal(0, LVCheckVertrag.Steuer(steuern, -500));
            Assert.Equal(150, LVCheckVertrag.Steuer(steuern, 500), 6);
            steuern.Steuern = eSteuerart.Keine;
            Assert.Equal(0, LVCheckVertrag.Steuer(steuern, 500));
        }

        /// <summary>
        /// The questionnaire the Word button opens beside the program: a Word 97 template (OLE2 compound
        /// file) that holds the five bookmarks LVCheckViewModel.WordAction fills. Word keeps bookmark
        /// names in its bookmark table as UTF-16 strings after their length, so body text does not count.
        /// </summary>
        [Fact]
        public void FragebogenVorlageHatDieTextmarkenDesWordKnopfs()
        {
            byte[] datei = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Vorlagen", "Fragebogen LV-RV Analyse.dot"));
            Assert.Equal(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }, datei.Take(8).ToArray());
            string utf16 = Encoding.Unicode.GetString(datei, 0, datei.Length & ~1);
            foreach (string name in new[] { "Absender", "AnschriftVersicherung", "Betreff", "Versicherungsnehmer", "Versicherungsnummer" })
                Assert.Contains((char)name.Length + name, utf16);
        }
    }
}
