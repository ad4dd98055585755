using System;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The prints of the salary and tax calculators (factor method, tax relief, company
    /// calculation, salary optimisations, trade tax, insolvency levy) as "Drucken" makes them:
    /// the print object through pdf_generator, the PDF written and read back. The salary runs are
    /// made in the PROfessional edition, as in GehaltsrechnerPdfTests.
    /// </summary>
    [Collection("Programmedition")]
    public class LohnUndSteuerDruckTests
    {
        private static string Drucke(print_object po, Daten daten)
        {
            eFPVersion vorher = Registrierung.FPVersionStatic;
            Registrierung.FPVersionStatic = eFPVersion.PROfessional;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                new pdf_generator(null).print_pdf_NEU(po, daten, new Einstellungen(), null).generate_pdf(file);
                using (var doc = PdfDocument.Open(file))
                    return string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
            }
            finally
            {
                Registrierung.FPVersionStatic = vorher;
                File.Delete(file);
            }
        }

        /// <summary>An employee, 4,000 € gross a month in June 2024, tax class 1, NRW, statutory health insurance.</summary>
        private static Daten Angestellter()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 6, 1) };
            fall.Kunde.Vorname = "Max";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1980, 5, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Bundesland = eBundesland.NordrheinWestfalen;
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            return new Daten { Fall = fall };
        }

        [Fact]
        public void GewerbesteuerDrucktDieBerechneteSteuer()
        {
            Daten daten = Angestellter();
            daten.GewerbesteuerrechnerEingaben.Rechtsform = eRechtsform.Einzelunternehmen;
            daten.GewerbesteuerrechnerEingaben.Gewerbeertrag = 60000;
            daten.GewerbesteuerrechnerEingaben.Hebesatz = 400;

            string text = Drucke(new gewerbesteuer_print_object(), daten);

            Assert.Contains("Berechnung der Gewerbesteuer", text);
            // 60,000 - 24,500 = 35,500; x 3.5 % = 1,242.50; x 400 % = 4,970.
            Assert.Contains(4970.0.toEuroString(), text);
        }

        [Fact]
        public void InsolvenzgeldumlageDrucktDieUmlageDerGehaltsabrechnung()
        {
            string text = Drucke(new insolvenzgeldumlage_print_object(), Angestellter());

            Assert.Contains("Umlagen des Arbeitgebers", text);
            // The rules the screen shows (GehaltsrechnerUmlageTexte) above the figures.
            Assert.Contains("Insolvenzgeldumlage (U3)", text);
            Assert.Contains("(§ 358 Abs. 2 SGB III)", text);
            Assert.Contains("Mustermann", text);
            // U3 in 2024: 0.06 % of the pension-insurance gross of 4,000 € = 2.40 € a month.
            Assert.Contains(2.40.toEuroString(), text);
        }

        [Fact]
        public void GehaltsoptimierungenDruckenDieBausteine()
        {
            string text = Drucke(new gehaltsoptimierung_print_object(), Angestellter());

            Assert.Contains("Gehaltsoptimierungen", text);
            Assert.Contains("Fehlgeldentschädigung", text);
            Assert.Contains("Wichtiger Hinweis", text);
        }

        [Fact]
        public void FirmenberechnungDrucktDenNettoaufwandDerArbeitgeberfinanzierung()
        {
            Daten daten = Angestellter();
            GehaltsrechnerAGEingaben eingaben = daten.Fall.EingabenFirmenberechnung;
            eingaben.AnzahlMitarbeiter_Unter_BBGKV = 10;
            eingaben.DurchschnittlicherUmwandlungsbetrag_Unter_BBG_KV = 100;
            eingaben.Gruppe1AGZuschuss = 0;
            eingaben.Gruppe1AGZuschussProzent = 15;
            eingaben.AnzahlMitarbeiter_Unter_BBGRV = 0;
            eingaben.AnzahlMitarbeiter_Ueber_BBGRV = 0;
            eingaben.Rechtsform = eRechtsform.Kapitalgesellschaft;
            eingaben.Hebesatz = 400;

            string text = Drucke(new firmenberechnung_print_object(), daten);

            Assert.Contains("Arbeitgeberfinanzierte bAV", text);
            Assert.Contains("Fazit", text);
            // Subsidies 100 x 15 % x 10 x 12 = 1,800 a year; less trade tax 1,800 x 3.5 % x 400 %
            // = 252 and corporation tax 1,800 x 15 % x 1.055 = 284.85: 1,263.15.
            Assert.Contains(1263.15.toEuroString(), text);
        }

        [Fact]
        public void FaktorverfahrenDrucktDenFaktorDesEhepaars()
        {
            Daten daten = Angestellter();
            Fall fall = daten.Fall;
            fall.Familienstand = eFamilienstand.verheiratet;
            fall.Kunde.Gehaltsangaben.Steuerklasse = 4;
            fall.Partner.Vorname = "Erika";
            fall.Partner.Nachname = "Mustermann";
            fall.Partner.Geburtsdatum = new DateTime(1982, 2, 1);
            fall.Partner.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Partner.Bundesland = eBundesland.NordrheinWestfalen;
            fall.Partner.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            fall.Partner.Gehaltsangaben.Bruttogehalt = 2000;
            fall.Partner.Gehaltsangaben.Steuerklasse = 4;
            var rechner = new Faktorverfahren(fall);
            rechner.Berechnen();
            // With unequal salaries the splitting tax is below the sum of the class IV wage taxes.
            Assert.InRange(rechner.Ergebnis.Faktor, 0.8, 0.999);

            string text = Drucke(new faktorverfahren_print_object(), daten);

            Assert.Contains("Lohnsteuervergleich", text);
            Assert.Contains(rechner.Ergebnis.Faktor.ToString("0.000"), text);
        }
        [Fact]
        public void SteuerentlastungRechnetDieSteuernBeiderJahreAusDemFall()
        {
            Daten daten = Angestellter();
            var rechner = new Finanzplaner.Rechner.Steuerentlastungen.SteuerentlastungsRechner(daten.Fall);
            rechner.Berechnen();
            var r = rechner.Ergebnis;

            // 4,000 € a month in both years.
            Assert.Equal(48000, r.Jahr1.JahresbruttoEinkommen, 2);
            Assert.Equal(48000, r.Jahr2.JahresbruttoEinkommen, 2);
            // From 2010 the basic health and care insurance is deductible in full: a lower
            // taxable income and less tax.
            Assert.True(r.Jahr2.zvE < r.Jahr1.zvE);
            Assert.True(r.Differenz.SteuerGesamt > 0);
            Assert.Equal(r.Jahr1.SteuerGesamt - r.Jahr2.SteuerGesamt, r.Differenz.SteuerGesamt, 2);
            // § 32a EStG 2010 between 13,470 and 52,881 €: (228.74 z + 2,397) z + 1,038 with
            // z = (zvE - 13,469) / 10,000, rounded down to full euros.
            double z = (Math.Floor(r.Jahr2.zvE) - 13469) / 10000;
            Assert.Equal(Math.Floor((228.74 * z + 2397) * z + 1038), r.Jahr2.EkSt, 2);

            string text = Drucke(new steuerentlastungs_print_object(), daten);

            Assert.Contains("Liquiditätsvorteil", text);
            Assert.Contains(r.Differenz.SteuerGesamt.toEuroString(), text);
            Assert.DoesNotContain("xxx", text);
        }
    }
}
