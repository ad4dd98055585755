using System;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// Social insurance figures of 2024 (Sozialversicherungs-Rechengrößenverordnung 2024) and the
    /// rules built on them.
    /// </summary>
    public class RechengroessenTests
    {
        [Fact]
        public void Beitragsbemessungsgrenzen2024()
        {
            Assert.Equal(90600, Rechengroessen.BBG_zur_SV(2024, eBundesland.Hessen));
            Assert.Equal(89400, Rechengroessen.BBG_zur_SV(2024, eBundesland.Sachsen));
            Assert.Equal(89400, Rechengroessen.BBG_zur_SV(2024, eBundesland.BerlinOst));
            Assert.Equal(90600, Rechengroessen.BBG_zur_SV(2024, eBundesland.BerlinWest));
            // Pro rata for 6 months, and carried past 2024 with a yearly growth.
            Assert.Equal(45300, Rechengroessen.BBG_zur_SV(2024, eBundesland.West, 0, 6));
            Assert.Equal(90600 * 1.02 * 1.02, Rechengroessen.BBG_zur_SV(2026, eBundesland.West, 2, 12), 6);
            Assert.Equal(62100, Rechengroessen.BBG_zur_KV(2024));
            Assert.Equal(3535, Rechengroessen.Bezugsgroesse(2024, eBundesland.West, 0));
            Assert.Equal(3465, Rechengroessen.Bezugsgroesse(2024, eBundesland.Thueringen, 0));
        }

        [Fact]
        public void ZeitrentenErtragsanteil()
        {
            // § 55 Abs. 2 EStDV, the example of the pension-tax tables: 10 years give 12 %; from a
            // starting age of 75 the life-annuity table (11 %) applies instead.
            Assert.Equal(12, Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(10));
            Assert.Equal(75, Rechengroessen.AbgekuerzteLeibrenteGrenzalter(10));
            Assert.Equal(11, Rechengroessen.ErtragsanteilAb2005(Rechengroessen.AbgekuerzteLeibrenteGrenzalter(10)));
            // Rows spanning several terms, and the short terms without an age column.
            Assert.Equal(16, Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(14));
            Assert.Equal(16, Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(15));
            Assert.Equal(18, Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(16));
            Assert.Equal(0, Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(1));
            Assert.Equal(1, Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(2));
            Assert.Equal(59, Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(79));
            Assert.Equal(2, Rechengroessen.AbgekuerzteLeibrenteGrenzalter(79));
        }

        [Fact]
        public void Beitragssaetze2024()
        {
            Assert.Equal(18.6, Rechengroessen.RV_Satz(2024));
            Assert.Equal(2.6, Rechengroessen.ALV_Satz(2024));
            Assert.Equal(0.146, Rechengroessen.KV_Satz(2024, true));
            Assert.Equal(0.14, Rechengroessen.KV_Satz(2024, false));
            Assert.Equal(1.7, Rechengroessen.KV_Zusatzbeitrag(2024, 0d));
            // From 2019 the Zusatzbeitrag is shared; 2015 to 2018 the employee paid it alone.
            Assert.Equal(0.85, Rechengroessen.KV_AN_Zusatzbeitrag(2024, 1.7, true, 0), 10);
            Assert.Equal(0.85, Rechengroessen.KV_AG_Zusatzbeitrag(2024, 1.7, 0), 10);
            Assert.Equal(1.1, Rechengroessen.KV_AN_Zusatzbeitrag(2017, 1.1, true, 0), 10);
            Assert.Equal(0, Rechengroessen.KV_AG_Zusatzbeitrag(2017, 1.1, 0));
        }

        [Fact]
        public void PflegeversicherungNachKindernUndLand()
        {
            var juli2024 = new DateTime(2024, 7, 1);
            Assert.Equal(3.4, Rechengroessen.PV_Satz(juli2024, eBundesland.Hessen, false, eBeitragsanteil.Gesamt), 10);
            Assert.Equal(1.7, Rechengroessen.PV_Satz(juli2024, eBundesland.Hessen, false, eBeitragsanteil.AN), 10);
            // Childless: 0.6 points more for the employee.
            Assert.Equal(2.3, Rechengroessen.PV_Satz(juli2024, eBundesland.Hessen, true, eBeitragsanteil.AN), 10);
            // Saxony: the employee pays 0.5 points more, the employer 0.5 less.
            Assert.Equal(2.2, Rechengroessen.PV_Satz(juli2024, eBundesland.Sachsen, false, eBeitragsanteil.AN), 10);
            Assert.Equal(1.2, Rechengroessen.PV_Satz(juli2024, eBundesland.Sachsen, false, eBeitragsanteil.AG), 10);
            // Three children: 0.25 points less for the second and the third.
            Assert.Equal(1.2, Rechengroessen.PV_Satz(juli2024, eBundesland.Hessen, false, eBeitragsanteil.AN, 3), 10);
            // Before July 2023 no reduction and a surcharge of 0.35 points.
            var januar2023 = new DateTime(2023, 1, 1);
            Assert.Equal(1.525, Rechengroessen.PV_Satz(januar2023, eBundesland.Hessen, false, eBeitragsanteil.AN, 3), 10);
            Assert.Equal(1.875, Rechengroessen.PV_Satz(januar2023, eBundesland.Hessen, true, eBeitragsanteil.AN), 10);
        }

        [Fact]
        public void Uebergangsbereich2024()
        {
            var datum = new DateTime(2024, 3, 1);
            Assert.Equal(538, Rechengroessen.MinijobGrenze(datum));
            Assert.Equal(2000, Rechengroessen.MidijobGrenze(datum));
            // 1,000 € pay: F × 538 + (2000 / 1462 − 538 / 1462 × F) × 462 with F = 0.6846.
            Assert.Equal(883.94, Rechengroessen.GleitzoneBemessungsentgelt(datum, 1000, false), 2);
            // Employee's base: 2000 / 1462 × 462.
            Assert.Equal(632.01, Rechengroessen.GleitzoneBemessungsentgeltAN(datum, 1000, false), 2);
            // 2012 with the limits 400 / 800 and F = 0.7491: F × 400 + (2 − F) × 200.
            Assert.Equal(0.7491 * 400 + (2 - 0.7491) * 200, Rechengroessen.GleitzoneBemessungsentgelt(new DateTime(2012, 5, 1), 600, false), 6);
            // Before 2009 F follows the formula of § 163 Abs. 10 SGB VI: for 2007 30 % over the
            // rates of 1 January 2006 (19.5 + 6.5 + 1.7 + 13.3 + 0.9 = 41.9).
            Assert.Equal(0.716, Rechengroessen.Gleitzonenfaktor(new DateTime(2007, 3, 1)), 4);
            // The transition rule keeps the 2012 limits up to 2014.
            Assert.Equal(0.7605 * 400 + (2 - 0.7605) * 200, Rechengroessen.GleitzoneBemessungsentgelt(new DateTime(2014, 5, 1), 600, true), 6);
        }

        [Fact]
        public void RegelaltersgrenzeNachGeburtsjahr()
        {
            Assert.Equal(65 * 12, Rechengroessen.ErmittleRentenbeginnAlter(new DateTime(1946, 5, 1), 0).MonateGesamt);
            Assert.Equal(65 * 12 + 6, Rechengroessen.ErmittleRentenbeginnAlter(new DateTime(1952, 2, 1), 0).MonateGesamt);
            Assert.Equal(66 * 12, Rechengroessen.ErmittleRentenbeginnAlter(new DateTime(1958, 9, 1), 0).MonateGesamt);
            Assert.Equal(66 * 12 + 10, Rechengroessen.ErmittleRentenbeginnAlter(new DateTime(1963, 1, 1), 0).MonateGesamt);
            Assert.Equal(67 * 12, Rechengroessen.ErmittleRentenbeginnAlter(new DateTime(1970, 1, 1), 0).MonateGesamt);
            // Severely disabled: 63 before 1952, raised by birth month in 1952, 65 from 1964;
            // the earliest start with deductions three years before.
            Assert.Equal(63 * 12, Rechengroessen.ErmittleRentenbeginnAlter(new DateTime(1950, 3, 1), 50).MonateGesamt);
            Assert.Equal(63 * 12 + 2, Rechengroessen.ErmittleRentenbeginnAlter(new DateTime(1952, 2, 1), 50).MonateGesamt);
            Assert.Equal(new DateTime(2026, 1, 1), Rechengroessen.FruehesterRentenbeginn(new DateTime(1964, 1, 1), 60));
            Assert.Equal(new DateTime(2033, 1, 1), Rechengroessen.FruehesterRentenbeginn(new DateTime(1970, 1, 1), 0));
        }

        [Fact]
        public void KindergeldHochrechnungNachMonatUndKinderzahl()
        {
            var kinder = new System.Collections.Generic.List<DateTime>
            {
                new DateTime(1990, 1, 1), new DateTime(2005, 4, 1), new DateTime(2008, 8, 1), new DateTime(2010, 2, 1), new DateTime(2015, 6, 1),
            };
            // June 2019: the first child is over 25, four children at 194 + 194 + 200 + 225 €.
            Assert.Equal(813, Finanzplaner.RechnerOnline.KindergeldHochrechnung.BerechneKindergeld(new DateTime(2019, 6, 1), kinder));
            // From July 2019 10 € more per child.
            Assert.Equal(853, Finanzplaner.RechnerOnline.KindergeldHochrechnung.BerechneKindergeld(new DateTime(2019, 7, 1), kinder));
            // 2023: 250 € for every child.
            Assert.Equal(1000, Finanzplaner.RechnerOnline.KindergeldHochrechnung.BerechneKindergeld(new DateTime(2023, 1, 1), kinder));
        }

        [Fact]
        public void AltersentlastungsbetragNachJahrDes64Geburtstags()
        {
            // 64 in 2004: 2005 figures, 40 % of at most 1,900 €.
            Assert.Equal(1200, Rechengroessen.AltersEntlastungsbetrag(3000, 2010, new DateTime(1940, 6, 1)));
            // 64 in 2024: 2025 figures (13.2 %, at most 627 €), and nothing in 2024 itself.
            Assert.Equal(627, Rechengroessen.AltersEntlastungsbetrag(10000, 2025, new DateTime(1960, 3, 1)));
            Assert.Equal(0, Rechengroessen.AltersEntlastungsbetrag(10000, 2024, new DateTime(1960, 3, 1)));
            // Born on 1 January: the 64th year is completed on 31 December, so the next year counts.
            var aeb = new Altersentlastungsbetrag(2005, 0, new DateTime(1941, 1, 1));
            Assert.Equal(40, aeb.Altersentlastungsbetrag_Prozent);
            Assert.Equal(1900, aeb.Altersentlastungsbetrag_maximal);
        }

        [Fact]
        public void ErtragsanteilBis2004NachAlterBeiRentenbeginn()
        {
            // The table of § 22 EStG up to 2004: a pension starting at 62 had 30 % (the worked
            // example in Littmann/Bitz/Pust, § 22 Rn. 203), at 65 27 %; the first and the last rows.
            Assert.Equal(30, Rechengroessen.ErtragsanteilBis2004(62));
            Assert.Equal(27, Rechengroessen.ErtragsanteilBis2004(65));
            Assert.Equal(73, Rechengroessen.ErtragsanteilBis2004(3));
            Assert.Equal(72, Rechengroessen.ErtragsanteilBis2004(4));
            Assert.Equal(2, Rechengroessen.ErtragsanteilBis2004(97));
            Assert.Equal(1, Rechengroessen.ErtragsanteilBis2004(105));

            Assert.Throws<FormatException>(() => Rechengroessen.LeseErtragsanteilTabelle("Alter;Ertragsanteil\n1;50"));
            Assert.Throws<FormatException>(() => Rechengroessen.LeseErtragsanteilTabelle("Alter;Ertragsanteil\n0;50\n0;49"));
            Assert.Equal(new[] { 0, 10 }, Rechengroessen.LeseErtragsanteilTabelle("# Quelle\nAlter;Ertragsanteil\n0;50\n10;40\n")[0]);
        }
    }
}
