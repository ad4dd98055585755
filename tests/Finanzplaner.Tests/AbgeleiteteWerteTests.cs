using System;
using System.IO;
using System.Linq;
using Finanzplaner.Data;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PDFGenerator;
using Finanzplaner.Rechner;
using UglyToad.PdfPig;
using Xunit;

namespace Finanzplaner.Tests
{
    /// <summary>
    /// A case entered only as the customer screen takes it (a married couple with two children, monthly pay with a
    /// Christmas bonus, a loan, Riester data): the program works out the persons' derived values itself, and the
    /// calculators that read them run on it.
    /// </summary>
    public class AbgeleiteteWerteTests
    {
        /// <summary>
        /// Max Mustermann (born 2.6.1979, 4,500 € a month and 4,500 € in November, class III) and Erika (born
        /// 15.9.1981, 2,500 € a month, class V), married, two children assigned to Erika, forecast 1.1.2025.
        /// </summary>
        internal static Fall Ehepaar(Fall fall)
        {
            fall.Prognosedatum = new DateTime(2025, 1, 1);
            fall.Familienstand = eFamilienstand.verheiratet;
            Erwachsener max = fall.Kunde, erika = fall.Partner;
            max.Anrede = eAnrede.Herr;
            max.Vorname = "Max";
            max.Nachname = "Mustermann";
            max.Geburtsdatum = new DateTime(1979, 6, 2);
            max.Berufsgruppe = eBerufsgruppe.Angestellter;
            max.Gehaltsangaben.Bruttogehalt = 4500;
            max.Gehaltsangaben.Steuerklasse = 3;
            max.Gehaltsangaben.Sonderzahlung1.Betrag = 4500;
            max.Gehaltsangaben.Sonderzahlung1.SonderzahlungMonat = eMonat.November;
            erika.Anrede = eAnrede.Frau;
            erika.Vorname = "Erika";
            erika.Nachname = "Mustermann";
            erika.Geburtsdatum = new DateTime(1981, 9, 15);
            erika.Berufsgruppe = eBerufsgruppe.Angestellter;
            erika.Gehaltsangaben.Bruttogehalt = 2500;
            erika.Gehaltsangaben.Steuerklasse = 5;
            fall.Kinder.Liste.Add(new Kind { Vorname = "Paul", Geburtsdatum = new DateTime(2012, 4, 1), Zuordnung = eZuordnung.Partner, Aktiv = true });
            fall.Kinder.Liste.Add(new Kind { Vorname = "Lena", Geburtsdatum = new DateTime(2016, 8, 1), Zuordnung = eZuordnung.Partner, Aktiv = true });
            foreach (Erwachsener p in new[] { max, erika })
            {
                p.Riesterangaben.UnmittelbarZulagenberechtigt = true;
                p.Riesterangaben.RV_pflichtigesEinkommenvorjahr = p.Gehaltsangaben.Bruttogehalt * 12;
                p.Riesterangaben.Beitragsvorgabe = eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage;
            }
            var darlehen = new Finanzierungsrechner.Finanzierungsrechner();
            darlehen.Eingaben.Darlehen = 100000;
            darlehen.Eingaben.SollZinssatz = 3;
            darlehen.Eingaben.Art_der_Rueckzahlung = eVorgabeRückzahlung.AnfaenglicheTilgung;
            darlehen.Eingaben.TilgungSatz = 2;
            darlehen.Eingaben.Datum_Kapitalauszahlung = new DateTime(2025, 1, 1);
            darlehen.Eingaben.Datum_erster_Ratenzahlung = new DateTime(2025, 2, 1);
            darlehen.Eingaben.Zuordnung = eZuordnung.Kunde;
            darlehen.Eingaben.Aktiv = true;
            fall.Darlehen.AddItem(darlehen);
            return fall;
        }

        [Fact]
        public void DerivedValuesFollowTheInputsTheirChangesAndTheCaseLoad()
        {
            var data = new XmlData();
            Fall fall = Ehepaar(data.Eingaben.Fall);
            RentenangabenErgebnisse rente = fall.Kunde.Rentenangaben.Ergebnisse;
            GehaltsangabenErgebnisse gehalt = fall.Kunde.Gehaltsangaben.Ergebnisse;

            // 67 is reached on 1.6.2046 (the day before the birthday): pension from 1.7.2046, 21 years 6 months away.
            Assert.Equal(new DateTime(2046, 7, 1), rente.RegelaltersrentenbeginnZeitpunkt);
            Assert.Equal(new DateTime(2046, 7, 1), rente.GewuenschterRentenbeginnZeitpunkt);
            Assert.Equal(21 * 12 + 6, rente.DauerBisRentenbeginn.MonateGesamt);
            // No end entered: the calculation and the insurance payouts run to the life expectancy by the case's
            // table (DAV 2004 R).
            DateTime lebensende = rente.Lebenserwartung_nach_DAV2004R_Zeitpunkt;
            int monateRente = (lebensende.Year - 2046) * 12 + lebensende.Month - 7;
            Assert.Equal(lebensende, rente.Berechnung_bis_Zeitpunkt);
            Assert.Equal(monateRente, rente.DauerRente.MonateGesamt);
            Assert.Equal(monateRente, rente.DauerBisLebenserwartungUnisex.MonateGesamt);
            // An end at 85: the first of the month after 1.6.2064, 18 years of pension; the payouts keep theirs.
            fall.Kunde.Rentenangaben.Berechnung_bis = new Alter(85);
            Assert.Equal(new DateTime(2064, 7, 1), rente.Berechnung_bis_Zeitpunkt);
            Assert.Equal(18 * 12, rente.DauerRente.MonateGesamt);
            Assert.Equal(monateRente, rente.DauerBisLebenserwartungUnisex.MonateGesamt);

            // Pay: 12 x 4,500 + 4,500 = 58,500 a year, and so is the pension-liable pay (twelve months' SV gross
            // of 4,500 and the November bonus).
            Assert.Equal(4500, gehalt.Bruttogehalt_ohne_Sonderzahlungen, 6);
            Assert.Equal(4500, gehalt.SV_pflichtigesBruttogehalt, 6);
            Assert.Equal(58500, gehalt.JahresBruttoGehalt, 6);
            Assert.Equal(58500, gehalt.RV_pflichtigesJahresgehalt, 6);
            // The net salary is the payout of the current slip in the salary calculator.
            var gehaltsrechner = new GehaltsrechnerKomplett(fall) { Zuordnung = eZuordnung.Kunde };
            gehaltsrechner.Berechnen(true);
            Assert.Equal(gehaltsrechner.Ergebnisse.aktuelle_Abrechnung.Auszahlungsbetrag, fall.Kunde.Gehaltsangaben.NettoGehalt, 6);
            Assert.Equal("Sehr geehrter Herr Max Mustermann,", fall.Kunde.Ergebnisse.VollerNameMitAnredePlusSehrGeehrt);
            Assert.Equal("Sehr geehrte Frau Erika Mustermann,", fall.Partner.Ergebnisse.VollerNameMitAnredePlusSehrGeehrt);
            // With church tax, one child less (child allowance 2.0 down to 1.0 in class III) raises the church tax
            // and lowers the net salary.
            fall.Kunde.Kirchensteuerpflichtig = true;
            double mitZweiKindern = fall.Kunde.Gehaltsangaben.NettoGehalt;
            Kind lena = fall.Kinder.Liste[1];
            fall.Kinder.Liste.Remove(lena);
            Assert.Equal(1.0, gehalt.Kinderfreibetrag, 6);
            Assert.True(fall.Kunde.Gehaltsangaben.NettoGehalt < mitZweiKindern);
            fall.Kinder.Liste.Add(lena);
            fall.Kunde.Kirchensteuerpflichtig = false;
            // In November the monthly values are still those of a month without the bonus.
            double nettoJanuar = fall.Kunde.Gehaltsangaben.NettoGehalt;
            Assert.Equal(nettoJanuar, gehalt.NettoGehalt_ohne_Sonderzahlungen, 6);
            fall.Prognosedatum = new DateTime(2025, 11, 1);
            Assert.Equal(nettoJanuar, fall.Kunde.Gehaltsangaben.NettoGehalt, 2);
            Assert.Equal(4500, gehalt.SV_pflichtigesBruttogehalt, 6);
            Assert.Equal(58500, gehalt.RV_pflichtigesJahresgehalt, 6);
            fall.Prognosedatum = new DateTime(2025, 1, 1);
            // A raise to 5,000: 12 x 5,000 + 4,500 = 64,500.
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 5000;
            Assert.Equal(64500, gehalt.JahresBruttoGehalt, 6);

            // A private pension from the pension start begins at 67, whose Ertragsanteil is 17 % (§ 22 EStG).
            var rv = new Vorsorge(fall, "Rentenversicherung", eZuordnung.Kunde, 100, 0, eZahlungsweise.Monat, 0, new DateTime(2025, 1, 1), new DateTime(2046, 6, 1),
                300, eZahlungsweise.Monat, 0, new DateTime(2046, 7, 1), new DateTime(2060, 12, 1), eVorsorgeart.PrivateRentenversicherung);
            fall.Vorsorgen.Liste.Add(rv);
            Assert.Equal(67, rv.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnAlter.Jahre);
            Assert.Equal(17, Rechengroessen.ljx(rv.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnAlter.Jahre));
            // Born a year later, the same start comes at 66.
            fall.Kunde.Geburtsdatum = new DateTime(1980, 6, 2);
            Assert.Equal(66, rv.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnAlter.Jahre);

            // Loaded from the case file, the case has its derived values again (12 x 5,000 + 4,500).
            var geladen = new XmlData();
            geladen.ReadFppxFileFromString(null, null, data.WriteFpkxFileToString(), false);
            Assert.Equal(64500, geladen.Eingaben.Fall.Kunde.Gehaltsangaben.Ergebnisse.JahresBruttoGehalt, 6);
            // Class III with both children: a full child allowance for each.
            Assert.Equal(2.0, geladen.Eingaben.Fall.Kunde.Gehaltsangaben.Ergebnisse.Kinderfreibetrag, 6);
            // Born 2.6.1980: 67 on 1.6.2047, pension from 1.7.2047.
            Assert.Equal(new DateTime(2047, 7, 1), geladen.Eingaben.Fall.Kunde.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt);
        }

        /// <summary>
        /// The print of the whole case (the customer screen's print button: GetCombinedPO with the options it starts
        /// with) runs through every checked calculator and shows the yearly gross pay (Standard edition; in the PRO
        /// edition the salary calculator needs the unisex life table, see the README).
        /// </summary>
        [Fact]
        public void WholeCasePrintWithItsDefaultOptionsShowsTheYearlyGrossPay()
        {
            var data = new XmlData();
            Ehepaar(data.Eingaben.Fall);
            eFPVersion vorher = Registrierung.FPVersionStatic;
            Registrierung.FPVersionStatic = eFPVersion.Standard;
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                new pdf_generator(data).print_pdf_NEU(data.GetCombinedPO(), data.Eingaben, data.Einstellungen, null).generate_pdf(file);
                using (var doc = PdfDocument.Open(file))
                {
                    string text = string.Join(" ", doc.GetPages().SelectMany(p => p.GetWords()).Select(w => w.Text));
                    // 12 x 4,500 + 4,500 and 12 x 2,500.
                    Assert.Contains("jährliche Bruttoeinkünfte: 58.500,00 € - jährliche Bruttoeinkünfte: 30.000,00 €", text);
                    Assert.Contains("Rentenversicherungspflichtiges Jahresgehalt 58.500,00 €", text);
                    Assert.Contains("Regelaltersgrenze 67 Jahre (07.2046)", text);
                }
            }
            finally
            {
                Registrierung.FPVersionStatic = vorher;
                File.Delete(file);
            }
        }

        /// <summary>
        /// Riester for the couple with two children (born after 2007: 300 € each, to the mother) and for a single
        /// saver, whose tax saving is measured on her own income.
        /// </summary>
        [Fact]
        public void RiesterCountsTheChildrenAndASingleSaversTaxSaving()
        {
            Fall fall = Ehepaar(new Fall(false));
            var rechner = new RiesterMelreVo(fall);
            rechner.Berechnen();
            RiesterMelreVoErgebnisDetail jahr = rechner.Ergebnis.AuswahlJahre[0];
            // Max: 4 % of 54,000 = 2,160, capped at 2,100; Erika: 4 % of 30,000 = 1,200 with 175 + 2 x 300 allowances.
            Assert.Equal(2100, jahr.Kunde.Sparleistung, 2);
            Assert.Equal(0, jahr.Kunde.Kinderzulage, 2);
            Assert.Equal(1200, jahr.Partner.Sparleistung, 2);
            Assert.Equal(600, jahr.Partner.Kinderzulage, 2);
            Assert.Equal(1200 - 175 - 600, jahr.Partner.Eigenbeitrag, 2);

            Fall einzeln = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2025, 1, 1) };
            einzeln.Kunde.Geburtsdatum = new DateTime(1981, 9, 15);
            einzeln.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            einzeln.Kunde.Gehaltsangaben.Bruttogehalt = 4500;
            einzeln.Kunde.Riesterangaben.UnmittelbarZulagenberechtigt = true;
            einzeln.Kunde.Riesterangaben.RV_pflichtigesEinkommenvorjahr = 54000;
            einzeln.Kunde.Riesterangaben.Beitragsvorgabe = eRiesterEigenbeitragsErmittlung.Mindesteigenbeitrag_fuer_volle_zulage;
            rechner = new RiesterMelreVo(einzeln);
            rechner.Berechnen();
            // 2,100 deducted at a marginal rate of 30 % to 38 % saves 630 to 798, less the 175 allowance.
            Assert.InRange(rechner.Ergebnis.AuswahlJahre[0].Kunde.Steuerersparnis, 630 - 175, 798 - 175);
        }

        /// <summary>
        /// The retirement planning of the couple without an entered end runs to the life expectancy, an insurance
        /// product pays its capital out over the months to the life expectancy (with no return and no costs in the
        /// payout, capital / months), and the review of a later start (Früher Beginn) counts the rates lost.
        /// </summary>
        [Fact]
        public void RetirementPlanningWithoutAnEndPaysInsuranceOutToTheLifeExpectancy()
        {
            Fall fall = Ehepaar(new Fall(false));
            fall.EingabenRuhestandsplanung.Gewuenschte_Kaufkraft_im_Ruhestand = 4000;
            fall.SchichtenvergleichEingaben.Leibrente.Aktiv = true;
            fall.SchichtenvergleichEingaben.Leibrente.BruttoBeitrag = 100;
            fall.SchichtenvergleichEingaben.Leibrente.RenditeAnsparphase = 3;
            fall.SchichtenvergleichEingaben.Leibrente.RenditeEntnahmephase = 0;
            fall.SchichtenvergleichEingaben.Leibrente.LaufendeKostenAuszahlung = 0;
            fall.SchichtenvergleichEingaben.Leibrente.StueckKostenAuszahlung = 0;
            fall.EingabenRuhestandsplanung.RenditeSparrate = 0;
            fall.EingabenRuhestandsplanung.AnsparDynamik = 0;
            fall.EingabenRuhestandsplanung.AufschubinMonaten = 12;
            var rechner = new InvestitionsRechner.InvestitionsRechner(fall);
            rechner.Berechnen();
            rechner.BerechneSchichtenvergleich();

            // The planning ends with the month before the later of the two life expectancies.
            DateTime ende = new[] { fall.Kunde, fall.Partner }.Max(p => p.Rentenangaben.Ergebnisse.Berechnung_bis_Zeitpunkt);
            Assert.Equal(ende.AddMonths(-1).Year, rechner.Ergebnis.LetztesJahr);
            DurchfuehrungswegErgebnis leibrente = rechner.Ergebnis.Leibrente;
            Assert.True(leibrente.Verrentungskapital > 0);
            Assert.Equal(leibrente.Verrentungskapital / fall.Kunde.Rentenangaben.Ergebnisse.DauerBisLebenserwartungUnisex.MonateGesamt, leibrente.BruttoRente, 2);
            // Starting a year later without a return loses twelve of the needed monthly rates (Früher Beginn), 1/360 of
            // that a day.
            ErgebnisRuhestandsplanung eg = rechner.Ergebnis.ErgebnisRuhestandsplanung;
            Assert.True(eg.ErforderlicheZielsparrate > 0);
            Assert.Equal(12 * eg.ErforderlicheZielsparrate, eg.VerlustDurchAufschub, 2);
            Assert.Equal(eg.VerlustDurchAufschub / 360, eg.VerlustDurchAufschubTaeglich, 2);
        }

        /// <summary>
        /// The Günstigerprüfung deducts the basic health cover at half the general rate without sick pay (14.0 %)
        /// plus the employee's half of the extra contribution (1.7 % / 2) and the care contribution of the childless
        /// (2.3 %): 28,000 x (7 % + 0.85 %) = 2,198 and 28,000 x 2.3 % = 644, together 2,842.
        /// </summary>
        [Fact]
        public void BasicHealthCoverIsDeductedAtTheReducedGeneralRate()
        {
            Fall fall = new Fall(false) { Familienstand = eFamilienstand.ledig, Prognosedatum = new DateTime(2024, 1, 1) };
            fall.Kunde.Geburtsdatum = new DateTime(1980, 3, 15);
            fall.Kunde.Berufsgruppe = eBerufsgruppe.Angestellter;
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            fall.Kunde.Gehaltsangaben.Bruttogehalt = 28000 / 12.0;

            GuenstigerpruefungErgebnisse gp = BeamtenPension.GuenstigerpruefungJahr(fall, 2024);

            Assert.Equal(2198, gp.Kunde.Summe_KV_BasisLeistungen, 2);
            Assert.Equal(2842, gp.Kunde.Summe_BasisAbsicherung, 2);
        }
    }
}
