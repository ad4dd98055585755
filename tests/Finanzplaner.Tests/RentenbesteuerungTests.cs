using System;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The pension taxation calculator (Tabellen und Charts, Rentenbesteuerung): its Ertragsanteil
    /// table with the shares before and from 2005, and its report as "Drucken" makes it.
    /// </summary>
    public class RentenbesteuerungTests
    {
        [Fact]
        public void ErtragsanteilTabelleZeigtAltesUndNeuesRecht()
        {
            var rechner = new Rentenbesteuerung();

            // A pension starting at 62: 30 % up to 2004, 21 % from 2005 (Littmann/Bitz/Pust,
            // § 22 Rn. 203); at 65: 27 % and 18 %.
            Assert.Equal(98, rechner.Ertragsanteilbesteuerung.Count);
            Assert.Equal("30%", rechner.Ertragsanteilbesteuerung[62].Spalte2);
            Assert.Equal("21%", rechner.Ertragsanteilbesteuerung[62].Spalte3);
            Assert.Equal("27%", rechner.Ertragsanteilbesteuerung[65].Spalte2);
            Assert.Equal("18%", rechner.Ertragsanteilbesteuerung[65].Spalte3);
        }

        [Fact]
        public void VersorgungsfreibetragNachJahrDesVersorgungsbeginns()
        {
            // § 19 Abs. 2 EStG: 40 %, at most 3,000 €, plus 900 € for a start in 2005; a start in
            // 2010 gives 32 %, at most 2,400 €, plus 720 €: for 20,000 € the cap and the full
            // Zuschlag, for 1,000 € 320 € plus the 680 € left (the Zuschlag may not exceed the rest).
            var rechner = new Rentenbesteuerung();
            Assert.Equal(40d.ToString("0.0") + " %", rechner.Versorgungsfreibetrag[0].Spalte2);
            Assert.Equal(3120, Rechengroessen.VersorgungsFreibetragNeu(20000, 2010));
            Assert.Equal(1000, Rechengroessen.VersorgungsFreibetragNeu(1000, 2010));
            // From 2023 (Wachstumschancengesetz) 14 %, at most 1,050 €, plus 315 €.
            Assert.Equal(1050 + 315, Rechengroessen.VersorgungsFreibetragNeu(20000, 2023));
        }

        [Fact]
        public void DruckZeigtDieErtragsanteilTabelle()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Vorname = "Max";
            fall.Kunde.Nachname = "Mustermann";
            fall.Kunde.Geburtsdatum = new DateTime(1960, 1, 1);

            string text = DruckText.Drucke(new rentenbesteuerung_print_object(), new Daten { Fall = fall });

            Assert.Contains("Ertragsanteilbesteuerung", text);
            // The ages 0 to 34 and 35 to 69 stand side by side, so a line reads both rows: age 27
            // (62 % / 46 %) beside age 62 (30 % / 21 %).
            Assert.Contains("27 62 62% 30% 46% 21%", text);
        }
    }
}
