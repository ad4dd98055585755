/*
 * Checks the capital account, a date-sorted list of signed payments that earns interest yearly. It
 * is tested for the final balance, balances by year, the effective rate, flat-rate tax above an
 * allowance, and solving for the starting capital or the possible withdrawal. It also checks how
 * payment series are generated, with a yearly increase, an end date and a sign by payment type,
 * and how saved inputs are loaded from an older file. Payments must be sorted with Sortieren
 * before they are calculated.
 */
using System;
using Finanzplaner.Allgemein;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class KapitalkontoTests
    {
        [Fact]
        public void EinzahlungenUndEntnahmeMitJaehrlicherZinsverrechnungUndEffektivzins()
        {
            var kk = new Kapitalkonto();
            kk.AddZahlung(new Date(2021, 1, 1), 1000.0, "Einzahlung");
            kk.AddZahlung(new Date(2023, 1, 1), -500.0, "Entnahme");
            // Added out of date order on purpose; after Sortieren the 2022 payment is at index 1.
            kk.AddZahlung(new Date(2022, 1, 1), 1000.0, "Einzahlung");
            // A zero payment only extends the account to 2024 so that the last year's interest is
            // counted.
            kk.AddZahlung(new Date(2024, 1, 1), 0.0, "Ende");
            kk.Sortieren();
            var keine = new KapitalkontoEingabenSteuerKostenInt();
            // 1000 -> 1050 + 1000 = 2050 -> 2152.50 - 500 = 1652.50 -> 1735.125
            Assert.Equal(1735.125, kk.Berechnen(5.0, keine).Kapital, 9);
            // With true, 2022 reads after that year's interest (2,152.50); with false it reads
            // 1,050, the balance before the 2022 deposit.
            Assert.Equal(2152.5, kk.Kontostand(2022, true), 9);
            Assert.Equal(1050.0, kk.Kontostand(2022, false), 9);
            Assert.Equal(2022, kk._zahlungen[1].Datum.Year);

            // Taking the final balance out makes the account's own rate the effective rate.
            kk.AddZahlung(new Date(2024, 1, 1), -1735.125, "Auszahlung");
            kk.Sortieren();
            // At the rate found, the present values of all payments add up to zero, which the last
            // entry's SummeBarwert shows.
            Assert.Equal(5.0, kk.BestimmeRenditeEU3042(), 6);
            Assert.Equal(0.0, kk._zahlungen[kk._zahlungen.Count - 1].SummeBarwert, 6);
            // With yearly payments on 1 January the account method gives the same rate.
            Assert.Equal(5.0, kk.BestimmeRendite(new KapitalkontoEingabenSteuerKostenInt()), 6);

            // Abgeltungsteuer of 25 % on the whole interest above an allowance of 20 per year.
            var steuer = new KapitalkontoEingabenSteuerKostenInt { Steuerart = eSteuerart.Abgeltungssteuer, Steuersatz = 25.0, Sparerpauschbetrag = 20.0 };
            kk.Leeren();
            kk.AddZahlung(new Date(2021, 1, 1), 1000.0);
            kk.AddZahlung(new Date(2022, 1, 1), 0.0);
            kk.Sortieren();
            // Interest 50, taxable 50 - 20 = 30, tax 7.50, so the balance is 1,042.50.
            Assert.Equal(1000.0 + 50.0 - (50.0 - 20.0) * 0.25, kk.Berechnen(5.0, steuer).Kapital, 9);
        }

        [Fact]
        public void AnfangskapitalIstBarwertDerEntnahmen()
        {
            var kk = new Kapitalkonto();
            // Ten yearly withdrawals of 100, from 2021 to 2030.
            kk.AddZahlungen(new Date(2021, 1, 1), new Date(2030, 1, 1), -100.0, 0.0, 0, eZahlungsweise.Jahr, "Rente");
            double erwartet = 0.0;
            for (int k = 0; k < 10; k++)
            {
                erwartet += 100.0 / Math.Pow(1.04, k);
            }
            // The first withdrawal is not discounted, because k starts at 0.
            Assert.Equal(erwartet, kk.BestimmeAnfangskapital(4.0, 0.0, new KapitalkontoEingabenSteuerKostenInt()), 5);
            // With the capital found, the tenth withdrawal leaves exactly nothing.
            Assert.Equal(0.0, kk._zahlungen[9].Kapital, 5);
        }

        [Fact]
        public void ZahlungspositionZaehltRatenMitJaehrlicherDynamik()
        {
            // 24 monthly rates; the 10 % rise makes the second year's rates 110.
            var position = new KapitalKontoRechnerZahlungsposition("Sparrate", eZahlungstyp.Einzahlung, 100.0, eZahlungsweise.Monat, 10.0, new DateTime(2021, 1, 1), new DateTime(2022, 12, 1));
            Assert.Equal(24, position.Raten);
            Assert.Equal(12 * 100.0 + 12 * 110.0, position.ZahlungenGesamt, 9);
            // Switched to a single payment, one rate of 100 remains and the increase no longer
            // counts.
            position.Zahlungsweise = eZahlungsweise.Einmal;
            Assert.Equal(1, position.Raten);
            Assert.Equal(100.0, position.ZahlungenGesamt, 9);
        }
    

        [Fact]
        public void MoeglicheEntnahmeReichtBisZumEndeUndSinktAufDenPartneranteil()
        {
            var kk = new Kapitalkonto();
            kk.AddZahlung(new Date(2030, 1, 1), 12000.0, "Kapital");
            kk.AddZahlung(new Date(2030, 12, 1), 0.0, "Ende");
            kk.Sortieren();
            var keine = new KapitalkontoEingabenSteuerKostenInt();
            // 12 withdrawals of x use up 12000 without interest.
            Assert.Equal(1000.0, kk.BestimmeEntnahme(0.0, 0.0, new Date(2031, 1, 1), 100.0, keine), 6);
            // The withdrawal found uses up the capital exactly.
            Assert.Equal(0.0, kk._zahlungen[kk._zahlungen.Count - 1].Kapital, 6);

            // From July only half of it: 6 x + 6 x / 2 = 12000.
            kk.Leeren();
            kk.AddZahlung(new Date(2030, 1, 1), 12000.0, "Kapital");
            kk.AddZahlung(new Date(2030, 12, 1), 0.0, "Ende");
            kk.Sortieren();
            Assert.Equal(12000.0 / 9.0, kk.BestimmeEntnahme(0.0, 0.0, new Date(2030, 7, 1), 50.0, keine), 6);
        }

        [Fact]
        public void ZahlungsreihenMitDynamikLaufzeitUndVorzeichen()
        {
            var kk = new Kapitalkonto();
            // Two years monthly, +10 % after the first year.
            kk.AddZahlungen(new DateTime(2030, 1, 1), new DateTime(2031, 12, 1), 100.0, 10.0, 1, eZahlungsweise.Monat, "Beitrag", DateTime.MaxValue, 0);
            Assert.Equal(24, kk._zahlungen.Count);
            // Index 12 is the first payment of the second year, which carries the 10 % rise.
            Assert.Equal(110.0, kk._zahlungen[12].Betrag, 9);
            // A rise stops at dynamikBis.
            kk.Leeren();
            kk.AddZahlungen(new DateTime(2030, 1, 1), new DateTime(2031, 12, 1), 100.0, 10.0, 1, eZahlungsweise.Monat, "Beitrag", new DateTime(2030, 12, 1), 0);
            // The rise would come in 2031, after dynamikBis, so the last payment stays at 100.
            Assert.Equal(100.0, kk._zahlungen[23].Betrag, 9);

            // Payments within 14 months, quarterly; a payout is booked negative.
            kk.Leeren();
            // With true, 14 is read as a duration in months: quarterly payments in months 0, 3, 6,
            // 9 and 12 make five. A payout is stored as negative.
            kk.AddZahlungen(new DateTime(2030, 1, 1), 14, 50.0, eZahlungsweise.Quartal, true, eZahlungstyp.Auszahlung, 0.0, 0, "", DateTime.MaxValue, 0);
            Assert.Equal(5, kk._zahlungen.Count);
            Assert.Equal(-50.0, kk._zahlungen[4].Betrag, 9);
            // Counted as payments instead.
            kk.Leeren();
            kk.AddZahlungen(new DateTime(2030, 1, 1), 14, 50.0, eZahlungsweise.Quartal, false, eZahlungstyp.Einzahlung, 0.0, 0, "", DateTime.MaxValue, 0);
            Assert.Equal(14, kk._zahlungen.Count);
            // With false, 14 is the number of payments: the fourteenth falls 13 × 3 = 39 months
            // after January 2030, in April 2033.
            Assert.True(kk._zahlungen[13].Datum == new Date(2033, 4, 1));
        }

        [Fact]
        public void AltfallParserUebernimmtGespeichertesKapitalkonto()
        {
            var gespeichert = new KapitalKontoRechnerEingaben { Beschreibung = "Altvertrag", Rendite = 3.5 };
            gespeichert.Zahlungspositionen.Add(new KapitalKontoRechnerZahlungsposition("Sparrate", eZahlungstyp.Einzahlung, 100.0, eZahlungsweise.Monat, 0.0, new DateTime(2021, 1, 1), new DateTime(2021, 12, 1)));
            var writer = new Finanzplaner.Data.MyXmlWriter("Finanzplaner");
            // Stores the inputs under the path where the parser looks for the capital account.
            new XMlWriterReader().WriteProperties(writer, gespeichert, "/Finanzplaner/Einzelrechner/Kapitalkonto");
            writer.SetBasePath("/");
            writer.write();
            string datei = System.IO.Path.GetTempFileName();
            System.IO.File.WriteAllText(datei, writer.xml_string);

            var daten = new Finanzplaner.Data.Daten();
            var ziel = daten.Kapitalkonto;
            var rechner = new KapitalKontoRechner { Eingaben = ziel };
            // AltfallParser reads the saved inputs from the file into the object that is already
            // there.
            rechner.AltfallParser(datei, daten);

            // The loaded inputs replace the old ones in the same object the view is bound to.
            Assert.Same(ziel, daten.Kapitalkonto);
            Assert.Single(ziel.Zahlungspositionen);
            Assert.Equal(100.0, ziel.Zahlungspositionen[0].Betrag, 9);
            Assert.Equal("Altvertrag", ziel.Beschreibung);
            Assert.Equal(3.5, ziel.Rendite, 9);

            // A file without capital-account inputs leaves them as they are.
            System.IO.File.WriteAllText(datei, "<Finanzplaner><Fall/></Finanzplaner>");
            // The file holds no capital-account section, so the single payment line loaded before
            // stays.
            rechner.AltfallParser(datei, daten);
            Assert.Single(ziel.Zahlungspositionen);
            System.IO.File.Delete(datei);
        }
    }
}
