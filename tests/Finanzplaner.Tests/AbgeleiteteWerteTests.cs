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
    [Collection("Programmedition")]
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
            // Payments start with the desired pension, or from an entered age: 63 on 1.6.2042, from 1.7.2042.
            Assert.Equal(new DateTime(2046, 7, 1), rente.RentenPensionZahlungAbZeitpunkt);
            fall.Kunde.Rentenangaben.RentenPensionZahlungAb = new Alter(63);
            Assert.Equal(new DateTime(2042, 7, 1), rente.RentenPensionZahlungAbZeitpunkt);
            // No end entered: the calculation and the insurance payouts run to the life expectancy by the case's
            // table (DAV 2004 R). On 1.1.2025 (the day counted in) Max is 45 years 7 months old; the shipped table's
            // men's column gives a remaining life (0.5 + the sum of the chances to survive to each later age) of
            // 37.844 years at 45 and 36.914 at 46, so 5/12 x 37.844 + 7/12 x 36.914 = 37.301 years = 448 months:
            // 547 + 448 = 995 months = 82 years 11 months, reached on 1.5.2062; 1.7.2046 to 1.6.2062 is 191 months.
            Assert.Equal(new DateTime(2062, 6, 1), rente.Lebenserwartung_nach_DAV2004R_Zeitpunkt);
            Assert.Equal(new DateTime(2062, 6, 1), rente.Berechnung_bis_Zeitpunkt);
            Assert.Equal(191, rente.DauerRente.MonateGesamt);
            Assert.Equal(191, rente.DauerBisLebenserwartungUnisex.MonateGesamt);
            // An end at 85: the first of the month after 1.6.2064, 18 years of pension; the payouts keep theirs.
            fall.Kunde.Rentenangaben.Berechnung_bis = new Alter(85);
            Assert.Equal(new DateTime(2064, 7, 1), rente.Berechnung_bis_Zeitpunkt);
            Assert.Equal(18 * 12, rente.DauerRente.MonateGesamt);
            Assert.Equal(191, rente.DauerBisLebenserwartungUnisex.MonateGesamt);

            // Pay: 12 x 4,500 + 4,500 = 58,500 a year, and so is the pension-liable pay (twelve months' SV gross
            // of 4,500 and the November bonus).
            Assert.Equal(4500, gehalt.Bruttogehalt_ohne_Sonderzahlungen, 6);
            Assert.Equal(4500, gehalt.SV_pflichtigesBruttogehalt, 6);
            Assert.Equal(58500, gehalt.JahresBruttoGehalt, 6);
            Assert.Equal(58500, gehalt.RV_pflichtigesJahresgehalt, 6);
            // The net salary is the payout of the current slip (the tax tables end with 2024, which 2025 takes):
            // no health insurance entered, so no health or care contributions and none in the Vorsorgepauschale;
            // pension 9.3 % = 418.50, unemployment 1.3 % = 58.50. Wage tax, class III: 54,000 less 1,230 + 36
            // allowances and the Vorsorgepauschale 5,022 (9.3 % of 54,000) = 47,712, halved 23,856; § 32a 2024:
            // z = 0.6851, (181.19 z + 2,397) z + 991.21 = 2,718, twice 5,436 a year = 453.00 a month; no church
            // tax, no Soli (5,436 is below twice 18,130). 4,500 - 453 - 418.50 - 58.50 = 3,570.00.
            Assert.Equal(3570.00, fall.Kunde.Gehaltsangaben.NettoGehalt, 2);
            // A net salary entered instead stays the net salary; the one without special payments is the slip's.
            fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt = 3000;
            Assert.Equal(3000, fall.Kunde.Gehaltsangaben.NettoGehalt, 2);
            Assert.Equal(3570.00, gehalt.NettoGehalt_ohne_Sonderzahlungen, 2);
            fall.Kunde.Gehaltsangaben.AbweichendesNettogehalt = 0;
            // A net deduction added to the pay items is taken off the payout.
            fall.Kunde.Gehaltsangaben.Nettobezuege.Add(new NettoBezug("Jobticket", -50));
            Assert.Equal(3520.00, fall.Kunde.Gehaltsangaben.NettoGehalt, 2);
            fall.Kunde.Gehaltsangaben.Nettobezuege.Clear();
            Assert.Equal("Sehr geehrter Herr Max Mustermann,", fall.Kunde.Ergebnisse.VollerNameMitAnredePlusSehrGeehrt);
            Assert.Equal("Sehr geehrte Frau Erika Mustermann,", fall.Partner.Ergebnisse.VollerNameMitAnredePlusSehrGeehrt);
            // With church tax (9 %), one child less (child allowance 2.0 down to 1.0 in class III) raises the church
            // tax and lowers the net salary.
            fall.Kunde.Kirchensteuerpflichtig = true;
            double mitZweiKindern = fall.Kunde.Gehaltsangaben.NettoGehalt;
            Kind lena = fall.Kinder.Liste[1];
            fall.Kinder.Liste.Remove(lena);
            Assert.Equal(1.0, gehalt.Kinderfreibetrag, 6);
            Assert.True(fall.Kunde.Gehaltsangaben.NettoGehalt < mitZweiKindern);
            fall.Kinder.Liste.Add(lena);
            // An allowance of 3.0 given by hand takes 3 x 9,540 off the church tax's base: (47,712 - 28,620) / 2 =
            // 9,546 is below the basic allowance of 11,784, so no church tax (with 2.0 it was 9 % of twice the tax on
            // 14,316, 2 x 415 = 830, a month 6.22) and the net is 3,570.00 again.
            fall.Kunde.Gehaltsangaben.KinderfreibetragVorgeben = true;
            fall.Kunde.Gehaltsangaben.Kinderfreibetrag = eKinderfreibetragGesamt.Freibetrag30;
            Assert.Equal(3.0, gehalt.Kinderfreibetrag, 6);
            Assert.Equal(3570.00 - 6.22, mitZweiKindern, 2);
            Assert.Equal(3570.00, fall.Kunde.Gehaltsangaben.NettoGehalt, 2);
            fall.Kunde.Gehaltsangaben.KinderfreibetragVorgeben = false;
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
            Assert.Equal(17, Rechengroessen.ErtragsanteilAb2005(rv.ZahlungsstromAuszahlungsphase.Ergebnis.BeginnAlter.Jahre));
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

            // A new case has them too (no birth date: born on the forecast date, so the regular age is 67), and is
            // greeted "Damen und Herren" while no name is entered; anyone neither Herr nor Frau is greeted by name.
            var neu = new XmlData();
            neu.fall_neu();
            Erwachsener kim = neu.Eingaben.Fall.Kunde;
            Assert.Equal(67 * 12, kim.Rentenangaben.Ergebnisse.Regelaltersrentenbeginn.MonateGesamt);
            Assert.Equal("Sehr geehrte Damen und Herren,", kim.Ergebnisse.VollerNameMitAnredePlusSehrGeehrt);
            kim.Anrede = eAnrede.Divers;
            kim.Vorname = "Kim";
            kim.Nachname = "Muster";
            Assert.Equal("Guten Tag Kim Muster,", kim.Ergebnisse.VollerNameMitAnredePlusSehrGeehrt);
        }

        /// <summary>
        /// The print of the whole case (the customer screen's print button: GetCombinedPO with the options it starts
        /// with) runs through every checked calculator and shows the yearly gross pay (PRO edition, the edition a build
        /// starts in).
        /// </summary>
        [Fact]
        public void WholeCasePrintWithItsDefaultOptionsShowsTheYearlyGrossPay()
        {
            var data = new XmlData();
            Ehepaar(data.Eingaben.Fall);
            eFPVersion vorher = Registrierung.FPVersionStatic;
            Registrierung.FPVersionStatic = eFPVersion.PROfessional;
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
            // Her income: 54,000 less 1,230 + 36 allowances and her pension contribution 5,022 (with no health
            // insurance entered the Günstigerprüfung deducts no other contributions) = 47,712. § 32a 2024 on 47,712: z = 3.0707, (181.19 z + 2,397) z + 991.21 = 10,060; on 45,612
            // (2,100 deducted): z = 2.8607, 9,331. 729 less tax (no Soli below 18,130), less the 175 allowance: 554.
            Assert.Equal(554, rechner.Ergebnis.AuswahlJahre[0].Kunde.Steuerersparnis, 2);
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

            // The planning ends with the month before the later of the two life expectancies, Erika's: on 1.1.2025 she
            // is 43 years 3 months old; the shipped DAV 2004 R women's column gives 43.819 years at 43 and 42.860 at 44,
            // so 9/12 x 43.819 + 3/12 x 42.860 = 43.579 years = 523 months: 519 + 523 = 86 years 10 months, reached on
            // 14.7.2068, so her end is 1.8.2068 (Max's 1.6.2062) and the planning's last month July 2068.
            Assert.Equal(2068, rechner.Ergebnis.LetztesJahr);
            // 100 a month at 3 % a year (monthly 1.03^(1/12) - 1, paid at the month's end) from 2025 to 2045, then 2046's
            // 600 spread as 50 over its twelve months: 100 x (1.03^21 - 1) / i x 1.03 + 50 x 0.03 / i = 35,928.89 +
            // 608.21 = 36,537.10, paid out over Max's 191 months to his life expectancy: 191.29 a month.
            DurchfuehrungswegErgebnis leibrente = rechner.Ergebnis.Leibrente;
            Assert.Equal(36537.10, leibrente.Verrentungskapital, 2);
            Assert.Equal(191.29, leibrente.BruttoRente, 2);
            // Starting a year later without a return loses twelve of the needed monthly rates (Früher Beginn), 1/360 of
            // that a day.
            ErgebnisRuhestandsplanung eg = rechner.Ergebnis.ErgebnisRuhestandsplanung;
            Assert.True(eg.ErforderlicheZielsparrate > 0);
            Assert.Equal(12 * eg.ErforderlicheZielsparrate, eg.VerlustDurchAufschub, 2);
            Assert.Equal(eg.VerlustDurchAufschub / 360, eg.VerlustDurchAufschubTaeglich, 2);
        }

        /// <summary>
        /// The couple in the statutory health insurance, both parents of the two children: no childless surcharge on
        /// the care insurance: half of 3.4 % = 1.7 %, less 0.25 for the second child (§ 55 Abs. 3 SGB XI) = 1.45 %:
        /// 4,500 x 1.45 % = 65.25 € and 2,500 x 1.45 % = 36.25 €. Without the children they pay the childless rate
        /// (2.3 %), so adding the children raises the net pay.
        /// </summary>
        [Fact]
        public void ParentsPayCareInsuranceWithoutTheChildlessSurcharge()
        {
            Fall fall = Ehepaar(new Fall(false));
            // In 2024, where the care rate is 3.4 %.
            fall.Prognosedatum = new DateTime(2024, 6, 1);
            Kind[] kinder = fall.Kinder.Liste.ToArray();
            fall.Kinder.Liste.Clear();
            fall.Kunde.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            fall.Partner.Krankenversicherung.Versicherungstyp = eKrankenversicherung.Pflicht;
            double ohneKinder = fall.Kunde.Gehaltsangaben.NettoGehalt;
            foreach (Kind kind in kinder)
                fall.Kinder.Liste.Add(kind);

            Assert.True(fall.Kunde.Gehaltsangaben.NettoGehalt > ohneKinder);
            foreach (var (zuordnung, pv) in new[] { (eZuordnung.Kunde, 65.25), (eZuordnung.Partner, 36.25) })
            {
                var rechner = new GehaltsrechnerKomplett(fall) { Zuordnung = zuordnung };
                rechner.Berechnen(true);
                Assert.Equal(pv, rechner.Ergebnisse.aktuelle_Abrechnung.PV_Beitrag, 2);
            }
            // With one own child Max gets no discount: 4,500 x 1.7 % = 76.50; with none he is childless again.
            kinder[1].KindschaftsverhaeltnisKunde = eKindschaftsverhaeltnis.keins;
            var max = new GehaltsrechnerKomplett(fall) { Zuordnung = eZuordnung.Kunde };
            max.Berechnen(true);
            Assert.Equal(76.50, max.Ergebnisse.aktuelle_Abrechnung.PV_Beitrag, 2);
            fall.Kinder.Liste.Clear();
            Assert.Equal(ohneKinder, fall.Kunde.Gehaltsangaben.NettoGehalt, 2);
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

        /// <summary>
        /// Married, class IV: a child past the age limit (born 1990, forecast 2025) counts no allowance, so no half is
        /// taken back for it either; the allowance stays 0, not -0.5.
        /// </summary>
        [Fact]
        public void ClassIVTakesNoHalfBackForAChildPastTheAgeLimit()
        {
            var fall = new Fall(false) { Prognosedatum = new DateTime(2025, 1, 1), Familienstand = eFamilienstand.verheiratet };
            fall.Kunde.Gehaltsangaben.Steuerklasse = 4;
            fall.Partner.Gehaltsangaben.Steuerklasse = 4;
            fall.Kinder.Liste.Add(new Kind { Vorname = "Tom", Geburtsdatum = new DateTime(1990, 3, 1), Zuordnung = eZuordnung.Beide, Aktiv = true });

            Assert.Equal(0, fall.Kunde.Gehaltsangaben.Ergebnisse.Kinderfreibetrag, 6);
            Assert.Equal(0, KinderfreibetragHelper.GetKinderFreibetrag(fall, eZuordnung.Kunde), 6);
        }
    }
}
