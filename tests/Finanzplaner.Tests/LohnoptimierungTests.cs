using System;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The salary calculator's Lohnoptimierung (Gehaltsrechner / bAV, "Lohn-Optimierungen"), as the
    /// calculator runs it: a goods voucher of 50 € a month paid on top of 4,000 € gross in June
    /// 2024 (tax class 1, NRW, statutory health insurance). PROfessional edition, as the other salary
    /// tests.
    /// </summary>
    [Collection("Programmedition")]
    public class LohnoptimierungTests
    {
        [Fact]
        public void SachbezugOnTopBleibtSteuerUndSozialversicherungsfrei()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 6, 1) };
            fall.Kunde.Geburtsdatum = new DateTime(1980, 5, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Bundesland = eBundesland.NordrheinWestfalen;
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            fall.Kunde.LohnOptimierungen.WarenUndBezingutschein.Aktiv = true;
            fall.Kunde.LohnOptimierungen.WarenUndBezingutschein.Betrag = 50;
            fall.Kunde.LohnOptimierungen.onTopAktiv = true;
            var rechner = new GehaltsrechnerKomplett(fall) { Eingabe = new Daten { Fall = fall }.Gehaltsrechner };

            eFPVersion vorher = Registrierung.FPVersionStatic;
            Registrierung.FPVersionStatic = eFPVersion.PROfessional;
            try
            {
                rechner.Berechnen(false);
            }
            finally
            {
                Registrierung.FPVersionStatic = vorher;
            }

            GehaltsrechnerErgebnis vorOptimierung = rechner.Ergebnisse.aktuelle_Abrechnung;
            GehaltsrechnerErgebnis nachOptimierung = rechner.Ergebnisse.nach_Aenderung;
            Assert.Equal(4000, vorOptimierung.GesamtBrutto, 2);
            Assert.Equal(0, vorOptimierung.Sachbezuege, 2);
            // The voucher is part of the gross but neither of the SV gross nor of the wage tax
            // (552.66 € and 842 € SV, as without it, see GehaltsrechnerKomplettTests); it is
            // granted in kind, so the payout stays too.
            Assert.Equal(4050, nachOptimierung.GesamtBrutto, 2);
            Assert.Equal(50, nachOptimierung.Sachbezuege, 2);
            Assert.Equal(4000, nachOptimierung.SVPflichtigesBruttogehalt, 2);
            Assert.Equal(552.66, nachOptimierung.Lohnsteuer, 2);
            Assert.Equal(842.00, nachOptimierung.SV_rechtliche_Abzuege, 2);
            Assert.Equal(vorOptimierung.Auszahlungsbetrag, nachOptimierung.Auszahlungsbetrag, 2);
        }
    }
}
