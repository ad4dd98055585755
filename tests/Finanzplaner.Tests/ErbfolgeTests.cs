using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The legal succession as the Erbfolge screen computes it (Berechnen, then the heirs of
    /// Ergebnisse.ErgebnisListeKompakt), checked against §§ 1924-1926, 1931, 1371 and 1953 BGB.
    /// </summary>
    public class ErbfolgeTests
    {
        private readonly Erbfolge rechner = new Erbfolge(new Fall(false) { Prognosedatum = new DateTime(2024, 1, 1) });

        private void Person(int id, string name, bool verstorben = false, bool ausgeschlagen = false)
        {
            rechner.Eingaben.Personen.Add(new StammbaumPerson(id, name, "", eGeschlecht.Maennlich) { Verstorben = verstorben, ErbeAusgeschlagen = ausgeschlagen });
        }

        private void Beziehung(int id1, int id2, eStammbaumHelper art, eGueterstand gueterstand = eGueterstand.Zugewinngemeinschaft)
        {
            rechner.Eingaben.Beziehungen.Add(new StammbaumPersonBeziehung(id1, id2, art) { Gueterstand = gueterstand });
        }

        /// <summary>The heirs with their shares as the compact result list holds them.</summary>
        private Dictionary<string, double> Erben()
        {
            rechner.Berechnen(false);
            return rechner.Ergebnisse.ErgebnisListeKompakt.ToDictionary(p => p.Vorname, p => (double)p.Ergebnis.AnteilZaehler / p.Ergebnis.AnteilNenner);
        }

        private static void Gleich(Dictionary<string, double> erwartet, Dictionary<string, double> erben)
        {
            Assert.Equal(erwartet.Keys.OrderBy(k => k), erben.Keys.OrderBy(k => k));
            foreach (var e in erwartet)
                Assert.Equal(e.Value, erben[e.Key], 9);
        }

        [Fact]
        public void Beispiel_Ehegatte_die_Haelfte_Enkel_treten_an_die_Stelle_des_verstorbenen_und_des_ausschlagenden_Kindes()
        {
            // Zugewinngemeinschaft: 1/4 + 1/4 (§§ 1931 Abs. 1, 1371 Abs. 1); three children share the
            // other half (§ 1924 Abs. 4); the dead child's two sons (§ 1924 Abs. 3) and the
            // declining child's daughter (§ 1953 Abs. 2) take their parent's sixth.
            rechner.Eingaben.SetzeBeispiel();

            Gleich(new Dictionary<string, double> { { "Partner", 0.5 }, { "Kind 2", 1 / 6d }, { "Enkeltocher", 1 / 6d }, { "Enkelsohn 1", 1 / 12d }, { "Enkelsohn 2", 1 / 12d } }, Erben());
        }

        [Fact]
        public void Beispiel_aus_dem_Fall_haengt_Geschwister_und_Schwiegertochter_an_das_erste_aktive_Kind()
        {
            // The first child of the case is inactive: the second child takes its place in the tree.
            var fall = new Fall(false) { Familienstand = eFamilienstand.verheiratet, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kinder.Liste.Add(new Kind { Vorname = "Anna", Aktiv = false });
            fall.Kinder.Liste.Add(new Kind { Vorname = "Ben", Aktiv = true });
            fall.Kinder.Liste.Add(new Kind { Vorname = "Clara", Aktiv = true });
            var eingaben = new ErbfolgeEingaben();

            eingaben.SetzeBeispiel(fall);

            StammbaumPerson ben = eingaben.Personen.Single(p => p.Vorname == "Ben");
            Assert.DoesNotContain(eingaben.Personen, p => p.Vorname == "Anna");
            Assert.Contains(eingaben.Personen.Single(p => p.Vorname == "Clara").ID, ben.VollGeschwister);
            Assert.Contains(eingaben.Personen.Single(p => p.Vorname == "Schwiegertochter").ID, ben.Ehepartner);
            Assert.Contains(eingaben.Personen.Single(p => p.Vorname == "Enkelsohn").ID, ben.Kinder);
        }

        [Fact]
        public void Druck_listet_die_Erben_des_Beispiels()
        {
            // The printout as the program starts it: pdf_generator with the case's family tree.
            var daten = new Daten { Fall = new Fall(false) { Prognosedatum = new DateTime(2024, 1, 1) } };
            daten.ErbfolgeEingaben.SetzeBeispiel();
            DWrapper dw = new pdf_generator(new XmlData()).print_pdf_NEU(new erbfolge_print_object(), daten, new Einstellungen(), null);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                dw.generate_pdf(file);
                string text;
                using (var doc = PdfDocument.Open(file))
                    text = string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));

                Assert.Contains("Erbenliste", text);
                Assert.Contains("Enkeltocher", text);
                Assert.Contains("1/12", text);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Notes longer than a page continue on the next one, and every line is printed once, also
        /// when the last of 128 lines no longer fits on the last page.
        /// </summary>
        [Fact]
        public void Lange_Notizen_stehen_je_einmal_im_Druck()
        {
            int zeilen = 128;
            var daten = new Daten { Fall = new Fall(false) { Prognosedatum = new DateTime(2024, 1, 1) } };
            daten.ErbfolgeEingaben.SetzeBeispiel();
            daten.ErbfolgeEingaben.Notizen = string.Join("\r\n", Enumerable.Range(1, zeilen).Select(i => "Notiz" + i));

            string text = RuhestandsplanungDruckTests.Drucke(new erbfolge_print_object(), daten);

            for (int i = 1; i <= zeilen; i++)
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(text, @"\bNotiz" + i + @"\b"));
        }

        [Fact]
        public void Ausschlagendes_Kind_ohne_Abkoemmlinge_faellt_weg()
        {
            Person(1, "Erblasser"); Person(2, "Ehefrau"); Person(3, "Sohn"); Person(4, "Tochter", ausgeschlagen: true); Person(5, "Vater");
            Beziehung(1, 2, eStammbaumHelper.Ehepartner);
            Beziehung(1, 3, eStammbaumHelper.Kind); Beziehung(1, 4, eStammbaumHelper.Kind);
            Beziehung(1, 5, eStammbaumHelper.Elternteil);

            Gleich(new Dictionary<string, double> { { "Ehefrau", 0.5 }, { "Sohn", 0.5 } }, Erben());
        }

        [Fact]
        public void Guetertrennung_teilt_nach_Staemmen_zu_gleichen_Teilen()
        {
            // § 1931 Abs. 4: spouse and the two children's lines take a third each; the dead
            // daughter's third goes to her two children.
            Person(1, "Erblasser"); Person(2, "Ehefrau"); Person(3, "Sohn"); Person(4, "Tochter", verstorben: true); Person(5, "Enkel"); Person(6, "Enkelin");
            Beziehung(1, 2, eStammbaumHelper.Ehepartner, eGueterstand.Guetertrennung);
            Beziehung(1, 3, eStammbaumHelper.Kind); Beziehung(1, 4, eStammbaumHelper.Kind);
            Beziehung(4, 5, eStammbaumHelper.Kind); Beziehung(4, 6, eStammbaumHelper.Kind);

            Gleich(new Dictionary<string, double> { { "Ehefrau", 1 / 3d }, { "Sohn", 1 / 3d }, { "Enkel", 1 / 6d }, { "Enkelin", 1 / 6d } }, Erben());
        }

        [Theory]
        [InlineData(eGueterstand.Zugewinngemeinschaft, 0.75, 0.125)]
        [InlineData(eGueterstand.Guetertrennung, 0.5, 0.25)]
        public void Ehegatte_neben_Eltern(eGueterstand gueterstand, double ehefrau, double jeElternteil)
        {
            Person(1, "Erblasser"); Person(2, "Ehefrau"); Person(3, "Vater"); Person(4, "Mutter");
            Beziehung(1, 2, eStammbaumHelper.Ehepartner, gueterstand);
            Beziehung(1, 3, eStammbaumHelper.Elternteil); Beziehung(1, 4, eStammbaumHelper.Elternteil);

            Gleich(new Dictionary<string, double> { { "Ehefrau", ehefrau }, { "Vater", jeElternteil }, { "Mutter", jeElternteil } }, Erben());
        }

        [Fact]
        public void Ohne_Ehegatte_tritt_der_Bruder_und_Halbbruder_an_die_Stelle_des_verstorbenen_Vaters()
        {
            // § 1925 Abs. 3: the living mother keeps her half, the dead father's half goes to his
            // descendants, the full brother and the half-brother on his side.
            Person(1, "Erblasser"); Person(3, "Vater", verstorben: true); Person(4, "Mutter"); Person(5, "Bruder"); Person(6, "Halbbruder");
            Beziehung(1, 3, eStammbaumHelper.Elternteil); Beziehung(1, 4, eStammbaumHelper.Elternteil);
            Beziehung(5, 3, eStammbaumHelper.Elternteil); Beziehung(5, 4, eStammbaumHelper.Elternteil);
            Beziehung(6, 3, eStammbaumHelper.Elternteil);

            Gleich(new Dictionary<string, double> { { "Mutter", 0.5 }, { "Bruder", 0.25 }, { "Halbbruder", 0.25 } }, Erben());
        }

        [Theory]
        // § 1931 Abs. 1: beside grandparents the spouse takes 1/2 (+ 1/4 under § 1371) and also the
        // part the dead grandmother's descendant (the aunt) would take; § 1931 Abs. 2: with no
        // grandparent alive the spouse takes all.
        [InlineData(eGueterstand.Zugewinngemeinschaft, false, 0.875)]
        [InlineData(eGueterstand.Guetertrennung, false, 0.75)]
        [InlineData(eGueterstand.Zugewinngemeinschaft, true, 1.0)]
        [InlineData(eGueterstand.Guetergemeinschaft, true, 1.0)]
        public void Ehegatte_neben_Grosseltern_und_ihren_Abkoemmlingen(eGueterstand gueterstand, bool grossvaterVerstorben, double ehefrau)
        {
            Person(1, "Erblasser"); Person(2, "Ehefrau"); Person(3, "Vater", verstorben: true); Person(4, "Mutter", verstorben: true);
            Person(5, "Grossvater", verstorben: grossvaterVerstorben); Person(6, "Grossmutter", verstorben: true); Person(7, "Tante");
            Beziehung(1, 2, eStammbaumHelper.Ehepartner, gueterstand);
            Beziehung(1, 3, eStammbaumHelper.Elternteil); Beziehung(1, 4, eStammbaumHelper.Elternteil);
            Beziehung(3, 5, eStammbaumHelper.Elternteil); Beziehung(3, 6, eStammbaumHelper.Elternteil);
            Beziehung(7, 5, eStammbaumHelper.Elternteil); Beziehung(7, 6, eStammbaumHelper.Elternteil);

            var erwartet = new Dictionary<string, double> { { "Ehefrau", ehefrau } };
            if (!grossvaterVerstorben)
                erwartet.Add("Grossvater", 1 - ehefrau);
            Gleich(erwartet, Erben());
        }

        [Fact]
        public void Zweite_Ehe_nach_dem_Tod_der_ersten_Ehefrau()
        {
            // Two spouse entries (the first wife died): the surviving wife and the son take half each.
            Person(1, "Erblasser"); Person(2, "Ehefrau"); Person(3, "Erste Ehefrau", verstorben: true); Person(4, "Sohn");
            Beziehung(1, 2, eStammbaumHelper.Ehepartner); Beziehung(1, 3, eStammbaumHelper.Ehepartner);
            Beziehung(1, 4, eStammbaumHelper.Kind);

            Gleich(new Dictionary<string, double> { { "Ehefrau", 0.5 }, { "Sohn", 0.5 } }, Erben());
        }
    }
}
