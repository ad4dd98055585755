using System;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// The full salary calculation as the calculator view runs it (GehaltsrechnerKomplett.Berechnen
    /// fills the payroll core from the person). Run in the PROfessional edition, the edition a build
    /// starts in, as the PDF tests do.
    /// </summary>
    [Collection("Programmedition")]
    public class GehaltsrechnerKomplettTests
    {
        [Fact]
        public void CurrentSlipDeductsWageTaxAndSocialInsuranceFromTheGross()
        {
            Fall fall = Angestellter();
            GehaltsrechnerKomplett rechner = Berechne(fall);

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

        /// <summary>
        /// The bAV projection: 100 € a month converted from June 2024 to the pension at 67 on 1.5.2047 (275 months)
        /// at 0 % return (the inputs' default) grows to 27,500 € and is paid out over the unisex life expectancy.
        /// </summary>
        [Fact]
        public void BavProjectionPaysOutOverTheUnisexLifeExpectancy()
        {
            Fall fall = Angestellter();
            fall.Kunde.bAVAngaben.neuebAV1.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Direktversicherung;
            fall.Kunde.bAVAngaben.neuebAV1.bAV_ANAnteil = 100;
            GehaltsrechnerKomplett rechner = Berechne(fall);

            GehaltsrechnerKomplettErgebnisHochrechnung h = rechner.Ergebnisse.Hochrechnung;
            Assert.Equal(27500, h.GeschaetzteAblaufleistung, 2);
            // Remaining life by Daten/Sterbetafeln/Unisex.csv (0.5 + the sum of the chances to survive to each later
            // age, summed once by a script over the table's rows): 19.839 years at 67 = 238 months of the unisex
            // pension; 40.653 at 44 and 39.709 at 45, so at today's 44 years 1 month 11/12 x 40.653 + 1/12 x 39.709
            // = 40.574 years = 487 months: 84 years 8 months, reached on 31.12.2064, the case's table's end for the
            // other pension, 1.5.2047 to 1.1.2065 = 212 months.
            Assert.Equal(27500.0 / 238, h.GeschaetzteRenteUnisex, 2);
            Assert.Equal(27500.0 / 212, h.GeschaetzteRente, 2);
        }

        /// <summary>
        /// A second plan of 100 € a month (27,500 € at 0 %) with 30 % paid as a lump sum: its guaranteed pension is
        /// annuitised, like its other pension, from the 70 % left, at its own guaranteed rate (0 %) and not at the
        /// first plan's (1 %), over the 238 months of the unisex life expectancy.
        /// </summary>
        [Fact]
        public void SecondPlanGuaranteedPensionLeavesOutTheLumpSum()
        {
            Fall fall = Angestellter();
            fall.Kunde.bAVAngaben.neuebAV2.Durchfuehrungsweg = eDurchfuehrungsweg_bAV.Direktversicherung;
            fall.Kunde.bAVAngaben.neuebAV2.bAV_ANAnteil = 100;
            fall.Kunde.bAVAngaben.AnteilAuszahlungEinmalig2 = 30;
            fall.Kunde.bAVAngaben.GarantieRendite = 1;
            GehaltsrechnerKomplett rechner = Berechne(fall);

            GehaltsrechnerKomplettErgebnisHochrechnung h2 = rechner.Ergebnisse.Hochrechnung2;
            Assert.Equal(27500, h2.GeschaetzteGarantieAblaufleistung, 2);
            Assert.Equal(27500.0 * 0.7 / 238, h2.GeschaetzteGarantieRente, 2);
        }

        /// <summary>
        /// A salaried man born 1.5.1980 in NRW, statutorily insured, earning 4,000 € a month, in a case of
        /// 1.6.2024 on the unisex table.
        /// </summary>
        private static Fall Angestellter()
        {
            Fall fall = new Fall(false) { Prognosedatum = new DateTime(2024, 6, 1), Sterbetafel = eSterbetafeln.Unisex };
            fall.Kunde.Anrede = eAnrede.Herr;
            fall.Kunde.Geburtsdatum = new DateTime(1980, 5, 1);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Bundesland = eBundesland.NordrheinWestfalen;
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 4000;
            return fall;
        }

        private static GehaltsrechnerKomplett Berechne(Fall fall)
        {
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
            return rechner;
        }
    }
}
