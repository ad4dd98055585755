using System;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The full salary calculation as the calculator view runs it (GehaltsrechnerKomplett.Berechnen
    /// fills the payroll core from the person). Run in the Standard edition, as the PDF tests do:
    /// the PROfessional pension projection needs the unisex life table, which is not shipped.
    /// </summary>
    [Collection("Programmedition")]
    public class GehaltsrechnerKomplettTests
    {
        [Fact]
        public void CurrentSlipDeductsWageTaxAndSocialInsuranceFromTheGross()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 6, 1) };
            fall.Kunde.Geburtsdatum = new DateTime(1980, 5, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Bundesland = eBundesland.NordrheinWestfalen;
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            var rechner = new GehaltsrechnerKomplett(fall) { Eingabe = new Daten { Fall = fall }.Gehaltsrechner };

            eFPVersion vorher = Registrierung.FPVersionStatic;
            Registrierung.FPVersionStatic = eFPVersion.Standard;
            try
            {
                rechner.Berechnen(false);
            }
            finally
            {
                Registrierung.FPVersionStatic = vorher;
            }

            GehaltsrechnerErgebnis a = rechner.Ergebnisse.aktuelle_Abrechnung;
            // The calculator runs the minijob rule; 4,000 € lies far above the 538 € limit.
            Assert.Equal(4000, a.SVPflichtigesBruttogehalt, 2);
            Assert.True(a.Lohnsteuer > 0);
            Assert.True(a.RV_Beitrag > 0 && a.AV_Beitrag > 0 && a.KV_Beitrag > 0 && a.PV_Beitrag > 0);
            // The same figures as the payroll core by hand (GehaltsabrechnungTests): wage tax
            // 552.66 €, RV 372 + AV 52 + KV 326 + PV 92 = 842 € (childless, 1.7 % extra rate).
            Assert.Equal(552.66, a.Lohnsteuer, 2);
            Assert.Equal(842.00, a.SV_rechtliche_Abzuege, 2);
            Assert.Equal(4000 - a.steuerrechtliche_Abzuege - a.SV_rechtliche_Abzuege, a.Auszahlungsbetrag, 2);
        }
    }
}
