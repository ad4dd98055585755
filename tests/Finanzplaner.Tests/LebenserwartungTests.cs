using System;
using System.IO;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class LebenserwartungTests
    {
        [Fact]
        public void LebenserwartungAusDerSterbetafel()
        {
            // Alter 0: niemand stirbt, Alter 1: die Hälfte, Alter 2: alle. Gesetzt als "eigene Vorgabe", deren Tafel
            // sonst nichts liest, damit die ausgelieferten Tafeln für die anderen Tests bleiben.
            Lebenserwartung.SetzeTafel(eSterbetafeln.eigeneVorgabe, new StringReader("Alter;Mann;Frau\n0;0;0\n1;0.5;0.5\n2;1;1\n"));

            // Mit 1 Jahr: 0,5 Jahre erwartetes Überleben ganzer Jahre plus ein halbes Jahr = Alter 2.
            AlterErgebnis mitEins = Lebenserwartung.ErmittleLebenserwartung(eSterbetafeln.eigeneVorgabe, false, new DateTime(2000, 1, 1), new DateTime(2001, 1, 1));
            Assert.Equal(24, mitEins.MonateGesamt);
            // Mit 1,5 Jahren: halb zwischen Alter 2 (mit 1) und 2,5 (mit 2).
            AlterErgebnis mitEinsHalb = Lebenserwartung.ErmittleLebenserwartung(eSterbetafeln.eigeneVorgabe, false, new DateTime(2000, 1, 1), new DateTime(2001, 7, 1));
            Assert.Equal(27, mitEinsHalb.MonateGesamt);
        }

        [Fact]
        public void TafelOhneWerteRechnetNicht()
        {
            // Eine Tafel, die nur die Kopfzeile hat.
            Lebenserwartung.SetzeTafel(eSterbetafeln.eigeneVorgabe, new StringReader("Alter;Mann;Frau\n"));
            Assert.Throws<InvalidOperationException>(() =>
                Lebenserwartung.ErmittleLebenserwartung(eSterbetafeln.eigeneVorgabe, false, new DateTime(1970, 1, 1), new DateTime(2025, 1, 1)));
        }

        [Fact]
        public void StatistischeLebenserwartungWieVomStatistischenBundesamtVeroeffentlicht()
        {
            // Die Tafeln ohne Person (Aufruf aus den Berechnungs-Parametern), wie das Ansichtsmodell sie rechnet.
            var rechner = new Lebenserwartung(new Fall(false)) { Zuordnung = eZuordnung.sterbetafeln };
            rechner.Berechnen();
            LebenserwartungJahr mit65 = rechner.Ergebnis.JahreStat[65];
            Assert.Equal(65, mit65.Alter);
            // Sterbetafel 2016/18 (Destatis 12621-0001): e(65) = 17,87 Jahre für Männer, also 65 Jahre und
            // 214 Monate = 994 Monate. Für Frauen veröffentlicht 21,06 (1.033 Monate); die Tafel endet mit
            // Alter 100, nach dem der Rechner niemanden mehr leben lässt, daher ein Monat weniger.
            Assert.Equal(994, mit65.LebenserwartungMann.MonateGesamt);
            Assert.Equal(1032, mit65.LebenserwartungFrau.MonateGesamt);
        }

        [Fact]
        public void TafelMitLueckeImAlterWirdAbgelehnt()
        {
            Assert.Throws<FormatException>(() => Lebenserwartung.LeseTafel(new StringReader("0;0.1;0.1\n2;0.2;0.2\n")));
        }
    }
}
