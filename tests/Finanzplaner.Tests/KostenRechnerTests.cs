/*
 * Checks the cost calculator, which runs up to three contracts side by side with the same kind of
 * inputs and compares their results. The tests cover how cost kinds travel through their texts,
 * copying and clearing the inputs, the reduction in return caused by costs, loads and closing
 * costs under each way of charging them, flat-rate tax and the advance lump sum on funds, and
 * solving the return back from a maturity value.
 */
using System;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class KostenRechnerTests
    {
        [Fact]
        public void JedeKostenartKommtUeberIhrenTextZurueck()
        {
            // The cost and bonus lists hand the chosen combo text back through Convert(string),
            // so two kinds with the same text would select the wrong kind.
            foreach (eKostenArt art in Enum.GetValues(typeof(eKostenArt)))
            {
                // Each kind is turned into its text and back, and must come back as the same kind.
                Assert.Equal(art, KostenArtConverter.Convert(KostenArtConverter.Convert(art)));
            }
            Assert.Equal("Kosten vom gebildeten Kapital p. a. (gamma-Kosten)", KostenArtConverter.Convert(eKostenArt.GammaKosten));
        }

        [Fact]
        public void ZuzahlungenWerdenKopiertUndMitDenEingabenGeleert()
        {
            var rechner = new KostenRechner();
            // The example inputs are filled first, so Clear has costs to remove as well.
            rechner.SetzeBeispiel();
            var eingaben = rechner.Berechnung1.Eingaben;
            eingaben.WeitereZahlungen.Add(new KostenRechnerEingabenWeitereZahlung { Jahr = 3, Monat = 6, Betrag = 1000.0 });

            var kopie = rechner.Berechnung1.DeepCopy();
            // The copy has its own list, so changing an amount in the copy leaves the original at
            // 1,000.
            Assert.NotSame(eingaben.WeitereZahlungen, kopie.Eingaben.WeitereZahlungen);
            kopie.Eingaben.WeitereZahlungen[0].Betrag = 50.0;
            Assert.Equal(1000.0, eingaben.WeitereZahlungen[0].Betrag);

            var liste = eingaben.WeitereZahlungen;
            rechner.Clear();
            // Clear empties the existing list rather than replacing it, and the copy made earlier
            // keeps its entry.
            Assert.Same(liste, eingaben.WeitereZahlungen);
            Assert.Empty(eingaben.WeitereZahlungen);
            Assert.Empty(eingaben.KostenStruktur.Kosten);
            Assert.Single(kopie.Eingaben.WeitereZahlungen);
        }

        /// <summary>
        /// Builds a cost entry from its kind and percentage; other settings keep their defaults.
        /// </summary>
        private static KostenRechnerEingabenKosteneintrag Eintrag(eKostenArt art, double prozent)
        {
            var eintrag = new KostenRechnerEingabenKosteneintrag();
            eintrag.Kostenart = art;
            eintrag.BetragProzent = prozent;
            return eintrag;
        }

        [Fact]
        public void KostenMindernDieRenditeUmDieEffektivkosten()
        {
            // 1,000 € for 2 years at 10 %: without costs 1,000 × 1.1² = 1,210 €. With 1 % TER
            // a year taken monthly from the capital: 1,210 × (1 - 0.01 / 12)^24 = 1,186.03 €, an
            // effective return of (1,186.03 / 1,000)^(1/2) - 1 = 8.905 %, so 1.095 points of costs.
            var rechner = new KostenRechner();
            foreach (var b in new[] { rechner.Berechnung1, rechner.Berechnung2 })
            {
                b.Eingaben.Einmalanlage = 1000;
                b.Eingaben.Laufzeit = 2;
                b.Eingaben.Rendite = 10;
            }
            rechner.Berechnung2.Eingaben.Bezeichnung = "Fonds";
            // Only the second contract has costs, so the first serves as the cost-free comparison.
            rechner.Berechnung2.Eingaben.KostenStruktur.Kosten.Add(Eintrag(eKostenArt.TER, 1));

            rechner.Berechnen();

            Assert.Equal(1210.0, rechner.Berechnung1.Ergebnisse.Vertragsguthaben, 2);
            Assert.Equal(0.0, rechner.Berechnung1.Ergebnisse.Effektivkosten, 3);
            Assert.Equal(1186.03, rechner.Berechnung2.Ergebnisse.Vertragsguthaben, 2);
            Assert.Equal(1.095, rechner.Berechnung2.Ergebnisse.Effektivkosten, 3);
            // Two contracts are counted, since the third has no inputs and so no payments.
            Assert.Equal(2, rechner.Ergebnisse.Anzahl);
            Assert.Equal(2, rechner.Ergebnisse.Jahre.Count);
            Assert.Equal(1000.0, rechner.Ergebnisse.JahreSumme.Einzahlung2, 2);
            // These totals together equal the gap between the two balances: 1,210 - 1,186.03 =
            // 23.97.
            Assert.Equal(23.97, rechner.Ergebnisse.JahreSumme.Zinsen1 - rechner.Ergebnisse.JahreSumme.Zinsen2 + rechner.Ergebnisse.JahreSumme.Kosten2, 2);
            Assert.Contains("höchste Auszahlung nach Steuern ergibt Berechnung 1", rechner.Ergebnisse.Fazit);
            Assert.Empty(rechner.Berechnung3.Ergebnisse.Zahlungen);
        }

        [Fact]
        public void KostenAufDieRateUndAbschlusskostenNachIhrerVerrechnung()
        {
            // 100 € a month for a year at 0 %: a 5 % load charged on the rate leaves 95 € a month,
            // one contained in it 100 / 1.05 = 95.238 €.
            var rechner = new KostenRechner();
            foreach (var b in new[] { rechner.Berechnung1, rechner.Berechnung2, rechner.Berechnung3 })
            {
                b.Eingaben.Sparrate = 100;
                b.Eingaben.Laufzeit = 1;
            }
            rechner.Berechnung1.Eingaben.KostenStruktur.Kosten.Add(Eintrag(eKostenArt.AusgabeaufschlagSparrate, 5));
            var enthalten = Eintrag(eKostenArt.AusgabeaufschlagSparrate, 5);
            enthalten.KostenVerechnung = eKostenPVerrechnung.EnthaltenIn;
            rechner.Berechnung2.Eingaben.KostenStruktur.Kosten.Add(enthalten);

            // Closing costs of 2.5 % of the 6,000 € paid over 5 years (150 €) are spread over the
            // whole term, or over the first year only when the entry is limited to it.
            rechner.Berechnung3.Eingaben.Laufzeit = 5;
            var abschluss = Eintrag(eKostenArt.AbschlusskostenInProzent, 2.5);
            rechner.Berechnung3.Eingaben.KostenStruktur.Kosten.Add(abschluss);

            rechner.Berechnen();
            // A load on the rate leaves 95 × 12 = 1,140.
            Assert.Equal(1140.0, rechner.Berechnung1.Ergebnisse.Vertragsguthaben, 2);
            // A load contained in the rate leaves 95.238 × 12 = 1,142.86.
            Assert.Equal(1142.86, rechner.Berechnung2.Ergebnisse.Vertragsguthaben, 2);
            Assert.Equal(5850.0, rechner.Berechnung3.Ergebnisse.Vertragsguthaben, 2);
            // After the first year 1,200 less a fifth of the 150 € has been taken: 1,170.
            Assert.Equal(1170.0, rechner.Berechnung3.Ergebnisse.Zahlungen[11].Kapital, 2);

            abschluss.GesamteLaufzeit = false;
            abschluss.von = new Alter(0);
            abschluss.bis = new Alter(1);
            rechner.Berechnen();
            // Limited to the first year, the whole 150 € is taken in it: 1,200 - 150 = 1,050. The
            // final balance stays at 5,850.
            Assert.Equal(1050.0, rechner.Berechnung3.Ergebnisse.Zahlungen[11].Kapital, 2);
            Assert.Equal(5850.0, rechner.Berechnung3.Ergebnisse.Vertragsguthaben, 2);
        }

        [Fact]
        public void SteuernAufDenGewinnUndDieVorabpauschale()
        {
            // 10,000 € for a year at 10 %: 1,000 € gain. Flat-rate tax with Soli 26.375 %: 263.75 €.
            // Accumulating equity fund (30 % partial exemption), Basiszins 2.5 %: advance lump sum
            // 10,000 × 2.5 % × 0.7 = 175 €, tax 175 × 0.7 × 26.375 % = 32.31 € paid beside the
            // contract; at the end (1,000 - 175) × 0.7 × 26.375 % = 152.32 €.
            var rechner = new KostenRechner();
            foreach (var b in new[] { rechner.Berechnung1, rechner.Berechnung2 })
            {
                b.Eingaben.Einmalanlage = 10000;
                b.Eingaben.Laufzeit = 1;
                b.Eingaben.Rendite = 10;
                b.Eingaben.SteuerEingaben.Sparerfreibetrag = 0;
                b.Eingaben.SteuerEingaben.Kirchensteuerpflichtig = false;
            }
            rechner.Berechnung1.Eingaben.SteuerEingaben.Steuern = eSteuerart.Abgeltungssteuer;
            rechner.Berechnung1.Eingaben.SteuerEingaben.Steueranteil = 0;
            var fonds = rechner.Berechnung2.Eingaben.SteuerEingaben;
            fonds.Steuern = eSteuerart.FondsbesteuerungAb2018Thesaurierend;
            fonds.Fondsart = eTeilfreistellung.Aktienfonds;
            fonds.Basiszins = 2.5;
            fonds.VorabpauschaleVerrechnen = false;

            rechner.Berechnen();

            Assert.Equal(263.75, rechner.Berechnung1.Ergebnisse.Steuern, 2);
            Assert.Equal(10736.25, rechner.Berechnung1.Ergebnisse.Auszahlung, 2);
            // Monthly value 11 is the twelfth month, the end of the first year, where the tax on
            // the advance lump sum is due.
            Assert.Equal(32.31, rechner.Berechnung2.Ergebnisse.Zahlungen[11].SteuernVorabpauschale, 2);
            // Total tax 32.31 + 152.32 = 184.63.
            Assert.Equal(184.63, rechner.Berechnung2.Ergebnisse.Steuern, 2);
            // Only the tax at the end is taken from the payout: 11,000 - 152.32. The 32.31 € was
            // paid beside the contract.
            Assert.Equal(10847.68, rechner.Berechnung2.Ergebnisse.Auszahlung, 2);
        }

        [Fact]
        public void RenditeAusDerAblaufleistung()
        {
            var rechner = new KostenRechner();
            var b = rechner.Berechnung1;
            b.Eingaben.Sparrate = 100;
            b.Eingaben.Laufzeit = 20;
            b.Eingaben.Rendite = 5;
            b.Eingaben.KostenStruktur.Kosten.Add(Eintrag(eKostenArt.TER, 1));
            rechner.Berechnen();
            double ablaufleistung = b.Ergebnisse.Vertragsguthaben;

            // The return is set to 0 first, so a 5 after solving can only come from the solver.
            b.Eingaben.Rendite = 0;
            // Finds the gross return whose maturity value, costs included, equals the target, and
            // writes it to the inputs.
            Assert.True(b.BererchneRendite(ablaufleistung));
            Assert.Equal(5.0, b.Eingaben.Rendite, 2);

            // A maturity value below what even -50 % leaves cannot be reached: the return stays.
            Assert.False(b.BererchneRendite(-1));
            Assert.Equal(5.0, b.Eingaben.Rendite, 2);
            b.Eingaben.Laufzeit = 0;
            // A zero term cannot be solved, so the call returns false.
            Assert.False(b.BererchneRendite(ablaufleistung));
        }
    }
}
