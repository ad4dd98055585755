using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class KrankentagegeldTests
    {
        /// <summary>
        /// A privately insured employee with 3,010 € net and 500 € PKV premium, computed as the
        /// screen and the report compute it (the case's calculator for the customer, Berechnen
        /// with the customer's form of presentation): the whole net income is the need, 100.33 €
        /// a day, rounded up to 105 €.
        /// </summary>
        [Fact]
        public void PrivatVersicherterBrauchtDasNettoeinkommenAlsTagegeld()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2025, 1, 1) };
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            // The net salary as entered on the customer screen in place of the computed one.
            fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt = 3010;
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Privat;
            fall.Kunde.Krankenversicherung.PKV_BeitragBasisleistungen = 500;

            var rechner = new KrankengeldRechner(fall) { Zuordnung = eZuordnung.Kunde };
            rechner.Berechnen(fall.Kunde.SVAngaben.DarstellungRechnerBiometrie);
            KrankengeldRechnerErgebnis e = rechner.Ergebnis;

            Assert.Equal(2510, e.NettoeinkommenNachPKV, 6);
            Assert.Equal(3010, e.ZuVersichernderBedarf, 6);
            Assert.Equal(105, e.Taeglicher_Bedarf_Gerundet);
            Assert.Equal(105, e.Krankentagegeld);
            Assert.Equal(3010 * 18, e.Nettoluecke72Wochen, 6);
        }

        /// <summary>
        /// A compulsorily insured employee with 3,000 € gross and 2,000 € net in 2025: the statutory
        /// sick pay is the least of 70 % gross (2,100), 70 % of the monthly ceiling and 90 % net
        /// (1,800); from it half the pension (18.6 %) and unemployment (2.6 %) rates are paid.
        /// </summary>
        [Fact]
        public void GesetzlichVersicherterBekommtNeunzigProzentDesNettos()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2025, 1, 1) };
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            // 3,000 € gross with no special payment: the payroll's gross and SV gross are 3,000 €.
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 3000;
            fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt = 2000;
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;

            var rechner = new KrankengeldRechner(fall) { Zuordnung = eZuordnung.Kunde };
            rechner.Berechnen(fall.Kunde.SVAngaben.DarstellungRechnerBiometrie);
            KrankengeldRechnerErgebnis e = rechner.Ergebnis;

            Assert.Equal(1800, e.Anspruch_auf_Krankentagegeld, 6);
            Assert.Equal(1800 * 18.6 / 200, e.Beitrag_RV, 6);
            Assert.Equal(1800 * 2.6 / 200, e.Beitrag_AV, 6);
            Assert.Equal(2000 - (1800 - e.SVAbgaben), e.Nettoluecke, 6);
            // About 14 € a day are missing, rounded up to 15 €.
            Assert.Equal(15, e.Krankentagegeld);
        }
    }
}
