using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The factor method (§ 39f EStG) of a married couple in tax classes IV/IV, as its screen computes it from the case.
    /// </summary>
    public class FaktorverfahrenTests
    {
        [Fact]
        public void FaktorAusSplittingsteuerBeiderEinkommenUndLohnsteuerIV()
        {
            // 4,000 € and 2,000 € gross a month in 2024, both born 1 May 1980, NRW, statutory health insurance, no children.
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 6, 1), Familienstand = eFamilienstand.verheiratet };
            foreach (Erwachsener p in new[] { fall.Kunde, fall.Partner })
            {
                p.Geburtsdatum = new DateTime(1980, 5, 1);
                p.Berufsgruppe = eBerufsgruppe.Angestellter;
                p.Bundesland = eBundesland.NordrheinWestfalen;
                p.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
                p.Gehaltsangaben.Steuerklasse = 4;
            }
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            fall.Partner.Gehaltsangaben.Bruttogehalt = 2000;

            var rechner = new Faktorverfahren(fall);
            rechner.Berechnen();
            FaktorverfahrenErgebnis e = rechner.Ergebnis;

            // zvE of both: 72,000 - 2 x 1,230 - 2 x 36 - RV 9.3 % (6,696) - KV 7.0 % + 0.85 % (5,652) - PV 2.3 % (1,656)
            // = 55,464; splitting 2 x Tarif 2024 (27,732): z = 1.0727, (181.19 z + 2,397) z + 991.21 = 3,770 -> 7,540.
            Assert.Equal(7540, e.EKsT_nach_Splittingtabelle);
            // Wage tax IV: 48,000 - 1,230 - 36 - Vorsorgepauschale 9,336 = 37,398 -> 6,632;
            // 24,000 - 1,230 - 36 - 4,668 = 18,066 -> 1,247. Factor 7,540 / 7,879 = 0.957.
            Assert.Equal(6632 + 1247, e.Summe.Steuern_Stkl4_ohne_Faktor);
            Assert.Equal(0.957, e.Faktor);
        }
    }
}
