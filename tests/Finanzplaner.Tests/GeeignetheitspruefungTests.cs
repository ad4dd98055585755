/*
 * Tests how GeeignetheitspruefungRechner gathers a household's net income from the customer and
 * partner entries of a case's norm analysis. Fall fills both entries with fixed amounts, and the
 * tests vary the marital status and whether the partner is counted.
 */
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    public class GeeignetheitspruefungTests
    {
        private static Fall Fall(eFamilienstand familienstand)
        {
            // Each income goes to its own category, so every total below can be traced to one or
            // two of these amounts.
            Fall fall = new Fall(false) { Familienstand = familienstand };
            fall.FinanzanalyseNormEingaben.Kunde.Nettoerwerbseinkommen = 3000;
            fall.FinanzanalyseNormEingaben.Kunde.NettoeinkommenVermietungVerpachtung = 400;
            fall.FinanzanalyseNormEingaben.Kunde.Nettovermoegenseinkommen = 50;
            fall.FinanzanalyseNormEingaben.Partner.Nettoerwerbseinkommen = 1500;
            fall.FinanzanalyseNormEingaben.Partner.Nettorenteneinkommen = 200;
            return fall;
        }

        [Fact]
        public void FinanzielleVerhaeltnisseKommenAusDenNettoeinnahmenDesHaushalts()
        {
            var rechner = new GeeignetheitspruefungRechner(Fall(eFamilienstand.verheiratet));
            rechner.Berechnen();

            // Net salary is the customer's 3,000 plus the partner's 1,500, the partner's pension
            // of 200 goes to Renten, capital income of 50 to Kapitaleinkuenfte, and rental income
            // of 400 to SonstigeEinkuenfte.
            Assert.Equal(4500, rechner.FinanzielleVerhaeltnisse.NettoGehalt);
            Assert.Equal(200, rechner.FinanzielleVerhaeltnisse.Renten);
            Assert.Equal(50, rechner.FinanzielleVerhaeltnisse.Kapitaleinkuenfte);
            Assert.Equal(400, rechner.FinanzielleVerhaeltnisse.SonstigeEinkuenfte);
        }

        [Fact]
        public void DerPartnerZaehltNurBeiZweiPersonenUndWennErBeruecksichtigtWird()
        {
            var ledig = new GeeignetheitspruefungRechner(Fall(eFamilienstand.ledig));
            ledig.Berechnen();
            // For a single person the partner's 1,500 is left out.
            Assert.Equal(3000, ledig.FinanzielleVerhaeltnisse.NettoGehalt);

            Fall ohnePartner = Fall(eFamilienstand.verheiratet);
            // Married but with the partner excluded: the partner's salary and pension both drop
            // out.
            ohnePartner.FinanzanalyseNormEingaben.PartnerBeruecksichtigen = false;
            var rechner = new GeeignetheitspruefungRechner(ohnePartner);
            rechner.Berechnen();
            Assert.Equal(3000, rechner.FinanzielleVerhaeltnisse.NettoGehalt);
            Assert.Equal(0, rechner.FinanzielleVerhaeltnisse.Renten);
        }
    }
}
