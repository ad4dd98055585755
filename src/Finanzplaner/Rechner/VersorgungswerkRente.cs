/*
 * Berechnen alone produces the results; every other method is a private step it calls in a fixed
 * order. It first replaces Ergebnisse and KapitalkontoMonate and sets the visibilities, then
 * checks the dates and returns early with only an error entry if they do not fit. Next it builds
 * one row per month, fills the net cost of the saving months, and runs the private Kapitalkonto
 * helper once for saving and, except for Leibrente, once for payout. Both runs append to the
 * shared KapitalkontoMonate. Finally it derives the effective rate, sums the months into years,
 * and writes the texts and the charts; the texts need the year totals, and the charts need the
 * labels.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Versorgungswerk-Rente: das Bleiben im Versorgungswerk gegen die Anlage desselben
    /// Nettoaufwands auf einem Kapitalkonto, Monat für Monat für die Person der
    /// Einzelrechner-Zuordnung ab dem Prognosedatum.
    /// Versorgungswerk: der Monatsbeitrag, alle 12 Monate um die Beitragsdynamik erhöht, bis vor dem
    /// Regelrentenbeginn; absetzbar als Basisvorsorge (§ 10 Abs. 3 EStG wie in der
    /// Günstigerprüfung: die Beiträge des Kalenderjahres bis zum Höchstbetrag mit dem Prozentsatz des
    /// Jahres); Nettoaufwand = Beitrag − absetzbarer Teil × Steuersatz heute. Die Renten ab dem
    /// vorzeitigen und dem Regelrentenbeginn, alle 12 Monate um die Rentendynamik erhöht, versteuert
    /// mit dem Besteuerungsanteil ihres Beginnjahres (§ 22 EStG) zum Steuersatz im Ruhestand.
    /// Kapitalkonto: der Nettoaufwand zu RenditeKapitalkonto bis zum Regelrentenbeginn
    /// (Verrentungskapital); danach je nach BerechneLeibrente die Entnahme der Nettorente des
    /// Versorgungswerks (Konto zu RenditeLeibrente), eine Leibrente bis zur Lebenserwartung (zu
    /// RenditeLeibrenteVerrentung) oder eine Zeitrente über AuszahlungsdauerZeitrente (Konto zu
    /// RenditeLeibrente), beide um RentenDynamikLeibrente steigend und mit dem Ertragsanteil
    /// versteuert. Die Rechnung endet mit der Lebenserwartung nach LebenserwartungNach (bei
    /// eigener Vorgabe mit BerechnungBisAlter). Der Effektivzins setzt die Nettoaufwände mit der
    /// Nettorente ab dem Regelrentenbeginn gleich (Kapitalkonto.BestimmeRenditeEU3042).
    /// </summary>
    public sealed class VersorgungswerkRente
    {
        /// <summary>
        /// The case supplies the person choice, the birth date and Prognosedatum; it is fixed when
        /// the object is constructed.
        /// </summary>
        private readonly Fall fall;

        public VersorgungswerkRente(Fall fall, VersorgungswerkRenteEingaben eingaben)
        {
            // The constructor creates an empty result and an empty month list, so both can be read
            // before Berechnen runs.
            this.fall = fall;
            Eingaben = eingaben;
            Ergebnisse = new VersorgungswerkRenteErgebnisse();
            KapitalkontoMonate = new List<VersorgungswerkRenteKKMonat>();
        }

        /// <summary>
        /// Eingaben is read afresh on every call of Berechnen, so replacing it takes effect on the
        /// next calculation.
        /// </summary>
        public VersorgungswerkRenteEingaben Eingaben { get; set; }

        public VersorgungswerkRenteErgebnisse Ergebnisse { get; private set; }

        /// <summary>
        /// Die Buchungen des Kapitalkontos je Monat (Einzahlung positiv, Entnahme negativ) mit dem
        /// Saldo danach; zum Jahresende und Rentenbeginn mit den gutgeschriebenen Zinsen.
        /// </summary>
        public List<VersorgungswerkRenteKKMonat> KapitalkontoMonate { get; private set; }

        /// <summary>
        /// Each call builds a new result object, so a reference taken from an earlier Ergebnisse
        /// keeps the old values. On an early error the new result holds only the visibilities and
        /// one FehlerListe entry.
        /// </summary>
        public void Berechnen()
        {
            VersorgungswerkRenteEingaben e = Eingaben;
            var r = new VersorgungswerkRenteErgebnisse();
            Ergebnisse = r;
            // The list is recreated because both Kapitalkonto runs append to it; reusing it would
            // double the months on a second call.
            KapitalkontoMonate = new List<VersorgungswerkRenteKKMonat>();
            eAusstiegVersorgungswerkTyp form = e.BerechneLeibrente;
            Sichtbarkeiten(e, r);

            // The Partner is used only when the assignment is Partner; every other assignment
            // falls back to the Kunde.
            Erwachsener person = fall.Zuordnungen.EinzelrechnerZuordnung == eZuordnung.Partner ? fall.Partner : fall.Kunde;
            DateTime geburt = person.GeburtsdatumFuerBerechnung;
            // The computation starts on the first of a month: a Prognosedatum on the 15th starts
            // with the following month, while one on the 1st starts with that month.
            DateTime beginn = new DateTime(fall.Prognosedatum.Year, fall.Prognosedatum.Month, 1);
            if (fall.Prognosedatum.Day > 1)
                beginn = beginn.AddMonths(1);
            // The names beginn62 and beginn67 stand for the early and regular start dates taken
            // from the two input ages, whatever those ages are.
            DateTime beginn62 = Rentenangaben.BeginnAbAlter(geburt, e.AlterVorzeitigerRentenbeginn.MonateGesamt);
            DateTime beginn67 = Rentenangaben.BeginnAbAlter(geburt, e.AlterRegelRentenbeginn.MonateGesamt);
            Alter bisAlter;
            try
            {
                // The life expectancy is determined as of the regular start date. Only
                // InvalidOperationException is turned into an error entry; any other exception
                // still propagates.
                bisAlter = e.LebenserwartungNach == eSterbetafeln.eigeneVorgabe ? e.BerechnungBisAlter
                    : new Alter(Lebenserwartung.ErmittleLebenserwartung(e.LebenserwartungNach, person.Anrede == eAnrede.Frau, geburt, beginn67));
            }
            catch (InvalidOperationException ex)
            {
                Fehler(r, ex.Message + " Bitte wählen Sie eine andere Sterbetafel oder eine eigene Vorgabe.");
                return;
            }
            // ende is exclusive: the month loop below stops before it.
            DateTime ende = Rentenangaben.BeginnAbAlter(geburt, bisAlter.MonateGesamt);
            // This requires at least one contribution month before the regular start and at least
            // one pension month after it. Later steps index the month rows at sparmonate and at
            // the last position, so both must exist.
            if (ende <= beginn67 || beginn67 <= beginn)
            {
                Fehler(r, "Die Berechnung braucht Beitragsmonate vor dem Rentenbeginn ab " + beginn67.ToShortDateString() + " und ein Ende danach (" + bisAlter + ").");
                return;
            }
            // The shown end is the day before ende, which is the last day covered.
            r.BerechnungBisAlterZeitpunkt = ende.AddDays(-1);
            r.BeschriftungBerechnung = "Berechnung bis zum Alter von " + bisAlter + " (" + r.BerechnungBisAlterZeitpunkt.ToShortDateString() + "), Lebenserwartung nach "
                + StringValueEnumConverter.GetStringValueOfEnumItem(e.LebenserwartungNach);

            // Both tax rates are derived for the year of Prognosedatum, including the rate used
            // for retirement.
            Steuersaetze(e, r, fall.Prognosedatum.Year);
            // Each start date keeps the taxable share of its own start year for the whole payout.
            double anteil62 = Rechengroessen.Besteuerungsanteil(beginn62.Year);
            double anteil67 = Rechengroessen.Besteuerungsanteil(beginn67.Year);
            int alter67 = Alter.Erstelle(geburt, beginn67).Jahre;
            int zeitrenteJahre = e.AuszahlungsdauerZeitrente.Jahre;
            r.BesteuerungsanteilRenteAb62 = anteil62;
            r.BesteuerungsanteilRenteAb67 = anteil67;
            r.BesteuerungsanteilRenteAb62Text = "Rentenbeginn " + beginn62.Year + ": " + anteil62.toProzentString();
            r.BesteuerungsanteilRenteAb67Text = "Rentenbeginn " + beginn67.Year + ": " + anteil67.toProzentString();
            // The Ertragsanteil depends only on the age in full years at the regular start.
            r.ErtragsanteilLeibrente = Rechengroessen.ErtragsanteilAb2005(alter67);
            int abAlter = Rechengroessen.AbgekuerzteLeibrenteGrenzalter(zeitrenteJahre);
            // For a Zeitrente, the life-annuity share by age applies if the limit age is positive
            // and already reached; otherwise the shortened-annuity share for the duration in years
            // applies.
            r.ErtragsanteilZeitrente = abAlter > 0 && alter67 >= abAlter ? Rechengroessen.ErtragsanteilAb2005(alter67) : Rechengroessen.ErtragsanteilAbgekuerzteLeibrente(zeitrenteJahre);
            // This gives the cut in percent: 900 early against 1,000 regular gives (1 − 0.9) × 100
            // = 10. A regular pension of 0 yields 0, which avoids a division by zero.
            r.Rentenkuerzung = e.Renteab67 > 0 ? (1 - e.Renteab62 / e.Renteab67) * 100 : 0;

            // Versorgungswerk: Beiträge, ihr absetzbarer Anteil je Kalenderjahr, Nettoaufwand und Renten.
            List<VersorgungswerkRenteErgebnisJahr> monate = r.Monate;
            // One row per month from beginn up to the month before ende; every later step works on
            // these rows in date order.
            for (DateTime m = beginn; m < ende; m = m.AddMonths(1))
            {
                var z = new VersorgungswerkRenteErgebnisJahr { Jahr = m.Year, Monat = m.Month, Alter = Alter.Erstelle(geburt, m) };
                if (m < beginn67)
                    z.Bruttobeitrag = e.BeitragVersorgungswerk * Faktor(e.BeitragVersorgungswerkDynamik, beginn, m);
                if (m >= beginn62)
                {
                    z.BruttoRenteAb62 = e.Renteab62 * Faktor(e.RentenDynamik, beginn62, m);
                    // Net pension: a gross of 1,000 with a taxable share of 80 and a rate of 30
                    // gives 1,000 × (1 − 0.8 × 0.3) = 760.
                    z.NettoRenteAb62 = z.BruttoRenteAb62 * (1 - anteil62 / 100 * r.SteuersatzRuhestand / 100);
                }
                if (m >= beginn67)
                {
                    z.BruttoRenteAb67 = e.Renteab67 * Faktor(e.RentenDynamik, beginn67, m);
                    z.NettoRenteAb67 = z.BruttoRenteAb67 * (1 - anteil67 / 100 * r.SteuersatzRuhestand / 100);
                }
                monate.Add(z);
            }
            // The first sparmonate rows are the saving months; the rows after them are the pension
            // months.
            int sparmonate = Alter.MonateZwischen(beginn, beginn67, false);
            for (int i = 0; i < sparmonate; i++)
            {
                VersorgungswerkRenteErgebnisJahr z = monate[i];
                double jahresbeitrag = 0;
                // The deductible share is decided per calendar year, so every month sums the
                // contributions of its year. The first and last years count only their months
                // inside the range.
                for (int j = 0; j < sparmonate; j++)
                    if (monate[j].Jahr == z.Jahr)
                        jahresbeitrag += monate[j].Bruttobeitrag;
                z.AnteilAbsetzbar = AnteilAbsetzbar(z.Jahr, jahresbeitrag);
                // Net cost: a contribution of 1,000 that is 100 % deductible at a rate of 42 costs
                // 1,000 × (1 − 1 × 0.42) = 580.
                z.Nettoaufwand = z.Bruttobeitrag * (1 - z.AnteilAbsetzbar / 100 * r.SteuersatzHeute / 100);
                z.WertKapitalkonto = z.Nettoaufwand;
            }

            // Kapitalkonto: Ansparen bis zum Rentenbeginn, danach die gewählte Auszahlung.
            r.Verrentungskapital = Kapitalkonto(monate, 0, sparmonate, 0, z => z.Nettoaufwand, e.RenditeKapitalkonto, beginn67);
            int rentenmonate = monate.Count - sparmonate;
            double ertragsanteil = form == eAusstiegVersorgungswerkTyp.Zeitrente ? r.ErtragsanteilZeitrente : r.ErtragsanteilLeibrente;
            double rente = 0;
            // By default the payout runs over all pension rows, which is the case for the
            // Leibrente and for withdrawals.
            int laufzeit = rentenmonate;
            if (form == eAusstiegVersorgungswerkTyp.Leibrente)
                rente = Rente(r.Verrentungskapital, beginn67, rentenmonate, e.RenditeLeibrenteVerrentung, e.RentenDynamikLeibrente);
            else if (form == eAusstiegVersorgungswerkTyp.Zeitrente)
            {
                // The term counts whole years only. If it reaches past ende, only the months
                // before ende get rows.
                laufzeit = zeitrenteJahre * 12;
                rente = Rente(r.Verrentungskapital, beginn67, laufzeit, e.RenditeLeibrente, e.RentenDynamikLeibrente);
                // The Zeitrente ends on the last day before the month that lies laufzeit months
                // after the regular start.
                r.ZeitrenteBis = beginn67.AddMonths(laufzeit).AddDays(-1);
            }
            for (int i = sparmonate; i < monate.Count; i++)
            {
                VersorgungswerkRenteErgebnisJahr z = monate[i];
                if (form == eAusstiegVersorgungswerkTyp.Kapitalkonto)
                    z.EntnahmeKapitalkonto = z.NettoRenteAb67;
                else if (i - sparmonate < laufzeit)
                {
                    // The annuity rises every 12 months from the regular start, in the same steps
                    // as in Rente.
                    z.LeibrenteBrutto = rente * Faktor(e.RentenDynamikLeibrente, beginn67, new DateTime(z.Jahr, z.Monat, 1));
                    z.LeibrenteNetto = z.LeibrenteBrutto * (1 - ertragsanteil / 100 * r.SteuersatzRuhestand / 100);
                    if (form == eAusstiegVersorgungswerkTyp.Zeitrente)
                        z.EntnahmeKapitalkonto = z.LeibrenteBrutto;
                }
                if (form != eAusstiegVersorgungswerkTyp.Kapitalkonto)
                    z.LeibrenteDifferenz = z.LeibrenteNetto - z.NettoRenteAb67;
            }
            if (form != eAusstiegVersorgungswerkTyp.Leibrente)
                Kapitalkonto(monate, sparmonate, monate.Count, r.Verrentungskapital, z => -z.EntnahmeKapitalkonto, e.RenditeLeibrente, ende);
            if (form != eAusstiegVersorgungswerkTyp.Kapitalkonto)
                r.LeibrenteVerrentungskapital = r.Verrentungskapital;
            r.KapitalKontoAmEndederLaufzeit = monate[monate.Count - 1].SaldoKapitalkonto;
            // The first pension row gives the headline monthly annuity, before any increase.
            r.LeibrenteBrutto = monate[sparmonate].LeibrenteBrutto;
            r.LeibrenteNetto = monate[sparmonate].LeibrenteNetto;

            // Effektivzins: Nettoaufwände gegen die Nettorente ab dem Regelrentenbeginn.
            var effektiv = new Kapitalkonto();
            // One payment per month: the net cost is positive during saving, and the net pension
            // is negative afterwards. Each row has only one of the two, since contributions stop
            // when the pension starts.
            foreach (VersorgungswerkRenteErgebnisJahr z in monate)
                effektiv.AddZahlung(new Date(z.Jahr, z.Monat, 1), z.Nettoaufwand - z.NettoRenteAb67);
            r.Effektivzins = effektiv.BestimmeRenditeEU3042();

            // This order is required: Texte reads JahreSumme from Jahre, and the charts read the
            // labels and visibilities set before them.
            Jahre(r);
            Texte(e, r, form, monate[sparmonate], beginn67, alter67, zeitrenteJahre);
            r.ChartVerlauf = DiagrammVerlauf(r);
            r.ChartKapitalkonto = DiagrammKapitalkonto(r);
        }

        /// <summary>
        /// Absetzbarer Anteil der Beiträge eines Jahres in Prozent (Günstigerprüfung, neues Recht):
        /// bis zum Höchstbetrag der Altersvorsorgeaufwendungen mit dem Prozentsatz des Jahres.
        /// </summary>
        private static double AnteilAbsetzbar(int jahr, double jahresbeitrag)
        {
            // Contributions of zero or less give 0 and keep the division below from dividing by
            // zero.
            if (jahresbeitrag <= 0)
                return 0;
            double hoechstbetrag = Rechengroessen.MaximalBeitragBasisRente(jahr, 0);
            // The year's percentage is applied only to the part up to the maximum: with a
            // percentage of 100, a maximum of 20,000 and 25,000 paid, the result is 100 × 0.8 =
            // 80.
            return GuenstigerpruefungVorsorgeaufwendungenHelper.ProzentsatzAltersvorsorge(jahr) * Math.Min(1, hoechstbetrag / jahresbeitrag);
        }

        /// <summary>
        /// Steuersatz und zvE heute und im Ruhestand: mit VorgabeZVE das eingegebene zvE und sein
        /// Grenzsteuersatz, sonst der eingegebene Steuersatz und das zvE, bei dem der Grenzsteuersatz
        /// ihn erreicht (HinweisGrenzsteuersatz).
        /// </summary>
        private static void Steuersaetze(VersorgungswerkRenteEingaben e, VersorgungswerkRenteErgebnisse r, int jahr)
        {
            if (e.VorgabeZVE)
            {
                r.zvEHeute = e.zvESparphase;
                r.zvERuhestand = e.zvERentenphase;
                r.SteuersatzHeute = Grenzsteuersatz(e.zvESparphase, jahr);
                r.SteuersatzRuhestand = Grenzsteuersatz(e.zvERentenphase, jahr);
            }
            else
            {
                r.SteuersatzHeute = e.SteuersatzSparphase;
                r.SteuersatzRuhestand = e.SteuersatzRentenphase;
                // Here the calculator only inverts the entered rate into a zvE for the year's 1
                // January; no case is passed in.
                var agst = new AGStRechner(null) { Eingaben = { Prognosedatum = new DateTime(jahr, 1, 1) } };
                r.zvEHeute = agst.ZvEZuGrenzsteuersatz(e.SteuersatzSparphase);
                r.zvERuhestand = agst.ZvEZuGrenzsteuersatz(e.SteuersatzRentenphase);
            }
        }

        /// <summary>
        /// Grenzsteuersatz in Prozent auf die letzten 1.000 € des zvE: Einkommensteuer mit Soli
        /// (Grundtabelle, Tarif des Jahres, nach dem letzten bekannten Jahr dessen Tarif).
        /// </summary>
        private static double Grenzsteuersatz(double zvE, int jahr)
        {
            // The rate is the tax on the last 1,000: taxes of 10,000 and 9,580 give 420 / 10 = 42
            // percent.
            return (Steuer(zvE, jahr) - Steuer(zvE - 1000, jahr)) / 10;
        }

        private static double Steuer(double zvE, int jahr)
        {
            var steuern = new Steuern();
            // A negative zvE is taxed as 0, so for a zvE under 1,000 the lower tax of the pair is
            // taken at 0.
            steuern.Eingaben.Einkommen = Math.Max(0, zvE);
            // The year is limited to the range from 2005 to Rechengroessen.LetztesJahr.
            steuern.Eingaben.Jahr = Math.Min(Math.Max(jahr, 2005), Rechengroessen.LetztesJahr);
            steuern.Berechnen();
            return steuern.Ergebnisse.EstGesamt;
        }

        /// <summary>Steigerung um dynamik Prozent alle 12 Monate nach start (wie im Kapitalkonto).</summary>
        private static double Faktor(double dynamik, DateTime start, DateTime monat)
        {
            // The month count divided by 12 is integer division, so the factor steps once a year:
            // at 2 % and 23 months it is 1.02, and at 24 months it is 1.0404.
            return Math.Pow(1 + dynamik / 100, Alter.MonateZwischen(start, monat, false) / 12);
        }

        /// <summary>
        /// Erste Monatsrente, die das Kapital ab start über monate Monate (jährlich um dynamik
        /// steigend) bei der Rendite auszahlt, so dass das Kapitalkonto am Ende 0 ist.
        /// </summary>
        private static double Rente(double kapital, DateTime start, int monate, double rendite, double dynamik)
        {
            // No capital or no term gives an annuity of 0.
            if (kapital <= 0 || monate <= 0)
                return 0;
            var konto = new Kapitalkonto();
            konto.AddZahlung(new Date(start), kapital);
            // A zero payment in the last month marks the end of the term that BestimmeEntnahme
            // spreads the capital over.
            konto.AddZahlung(new Date(start.AddMonths(monate - 1)), 0.0);
            return konto.BestimmeEntnahme(rendite, dynamik, new Date(start), 100, new KapitalkontoEingabenSteuerKostenInt());
        }

        /// <summary>
        /// Führt das Kapitalkonto über die Monatszeilen von bis vor bis: anfang und die Zahlung
        /// jeder Zeile zu Monatsbeginn, am Ende eine Nullzahlung, die die letzten Zinsen
        /// gutschreibt. Jede Zeile erhält den Saldo nach ihrer Zahlung, die letzte Zeile jedes
        /// Kalenderjahres und des Kontos die Zinsen des Jahres und den Saldo nach ihrer Gutschrift.
        /// Gibt den Saldo am Ende zurück.
        /// </summary>
        private double Kapitalkonto(List<VersorgungswerkRenteErgebnisJahr> zeilen, int von, int bis, double anfang,
            Func<VersorgungswerkRenteErgebnisJahr, double> zahlung, double rendite, DateTime ende)
        {
            // An empty range returns anfang unchanged and adds no months to KapitalkontoMonate.
            if (von >= bis)
                return anfang;
            var konto = new Kapitalkonto();
            // The starting capital is booked as its own entry on the first row's date, so row i
            // sits at entry i − von + 1.
            konto.AddZahlung(new Date(zeilen[von].Jahr, zeilen[von].Monat, 1), anfang);
            for (int i = von; i < bis; i++)
                konto.AddZahlung(new Date(zeilen[i].Jahr, zeilen[i].Monat, 1), zahlung(zeilen[i]));
            // The final zero payment at ende credits the interest up to that date; for saving,
            // ende is the regular start.
            konto.AddZahlung(new Date(ende), 0.0);
            konto.Berechnen(rendite, new KapitalkontoEingabenSteuerKostenInt());
            double summe = anfang;
            for (int i = von; i < bis; i++)
            {
                VersorgungswerkRenteErgebnisJahr z = zeilen[i];
                // This relies on _zahlungen keeping the order in which payments were added.
                z.SaldoKapitalkonto = konto._zahlungen[i - von + 1].Kapital;
                summe += zahlung(z);
                // This applies to the last row of a calendar year and to the last row of the
                // range.
                if (i == bis - 1 || zeilen[i + 1].Jahr != z.Jahr)
                {
                    z.SaldoKapitalkonto = konto.Kontostand(z.Jahr, true);
                    // Interest is the closing balance minus Kontostand(year, false) minus the
                    // year's payments, with anfang counted in the first year. For example, a
                    // closing balance of 6,100, a value of 0 and payments of 6,000 give 100.
                    z.ZinsenKapitalKonto = z.SaldoKapitalkonto - konto.Kontostand(z.Jahr, false) - summe;
                    summe = 0;
                }
                // Both runs append here, the saving months first and then the payout months.
                KapitalkontoMonate.Add(new VersorgungswerkRenteKKMonat { Jahr = z.Jahr, Monat = z.Monat, Zahlung = zahlung(z), Saldo = z.SaldoKapitalkonto });
            }
            return konto.Endkapital();
        }

        /// <summary>Die Jahreszeilen als Summe ihrer Monate, dazu die Summe aller Jahre.</summary>
        private static void Jahre(VersorgungswerkRenteErgebnisse r)
        {
            VersorgungswerkRenteErgebnisJahr jahr = null;
            foreach (VersorgungswerkRenteErgebnisJahr m in r.Monate)
            {
                // The months are in date order, so each year gets exactly one row.
                if (jahr == null || jahr.Jahr != m.Jahr)
                {
                    // AnteilAbsetzbar is copied from the first month rather than summed, since it
                    // is the same for every month of the year; Alter is copied so that the year
                    // row does not share the month's instance.
                    jahr = new VersorgungswerkRenteErgebnisJahr { Jahr = m.Jahr, Alter = m.Alter.DeepCopy(), AnteilAbsetzbar = m.AnteilAbsetzbar };
                    r.Jahre.Add(jahr);
                }
                jahr.Add(m);
            }
            foreach (VersorgungswerkRenteErgebnisJahr j in r.Jahre)
                r.JahreSumme.Add(j);
        }

        private static void Fehler(VersorgungswerkRenteErgebnisse r, string text)
        {
            // Errors go to FehlerListe, from which the early returns of Berechnen leave only this
            // entry.
            r.FehlerListe.Add(new SidebarItemFehler { Typ = eSidebarEintrag.Fehler, Text = text });
        }

        private static void Sichtbarkeiten(VersorgungswerkRenteEingaben e, VersorgungswerkRenteErgebnisse r)
        {
            eAusstiegVersorgungswerkTyp form = e.BerechneLeibrente;
            r.ZeigeLebenserwartungUnisex = Zeige(e.LebenserwartungNach == eSterbetafeln.Unisex);
            // The Stat2010 view also serves Stat20162018.
            r.ZeigeLebenserwartungStat2010 = Zeige(e.LebenserwartungNach == eSterbetafeln.Stat2010 || e.LebenserwartungNach == eSterbetafeln.Stat20162018);
            r.ZeigeLebenserwartungEigeneVorgabe = Zeige(e.LebenserwartungNach == eSterbetafeln.eigeneVorgabe);
            // Each pair of switches is exclusive, so exactly one of the two inputs is shown.
            r.ZeigeEingabezvE = Zeige(e.VorgabeZVE);
            r.ZeigeEinagbeSteuersatz = Zeige(!e.VorgabeZVE);
            r.ZeigeLeibrente = Zeige(form != eAusstiegVersorgungswerkTyp.Kapitalkonto);
            r.ZeigeKapitalkonto = Zeige(form == eAusstiegVersorgungswerkTyp.Kapitalkonto);
            r.ZeigeEingabenZeitrente = Zeige(form == eAusstiegVersorgungswerkTyp.Zeitrente);
            r.ZeigeErtragsanteilLeibrente = Zeige(form == eAusstiegVersorgungswerkTyp.Leibrente);
            r.ZeigeErtragsanteilZeitrente = Zeige(form == eAusstiegVersorgungswerkTyp.Zeitrente);
            r.ZeigeMonatswerte = Zeige(e.ZeigeMonatswerte);
            r.ZeigeJahreswerte = Zeige(!e.ZeigeMonatswerte);
        }

        private static eVisibility Zeige(bool sichtbar)
        {
            return sichtbar ? eVisibility.Visible : eVisibility.Collapsed;
        }

        /// <summary>Beschriftungen, Ergebnis, Fazit und Hinweise.</summary>
        private static void Texte(VersorgungswerkRenteEingaben e, VersorgungswerkRenteErgebnisse r, eAusstiegVersorgungswerkTyp form,
            VersorgungswerkRenteErgebnisJahr erster, DateTime beginn67, int alter67, int zeitrenteJahre)
        {
            // The labels use only the whole years of the input ages.
            string ab62 = "ab " + e.AlterVorzeitigerRentenbeginn.Jahre;
            string ab67 = "ab " + e.AlterRegelRentenbeginn.Jahre;
            string art = form == eAusstiegVersorgungswerkTyp.Zeitrente ? "Zeitrente" : "Leibrente";
            r.BeschriftungVorzeitigerRentenbeginn = "Rente " + ab62;
            r.BeschriftungRegelRentenbeginn = "Rente " + ab67;
            r.BeschriftungBruttoRente = "Bruttorente " + ab62;
            r.BeschriftungNettoRente = "Nettorente " + ab62;
            r.BeschriftungBruttoRente2 = "Bruttorente " + ab67;
            r.BeschriftungNettoRente2 = "Nettorente " + ab67;
            r.BeschriftungLeibrente = form == eAusstiegVersorgungswerkTyp.Kapitalkonto ? "Entnahme Kapitalkonto" : art;
            r.BeschriftungLRBrutto = art + " brutto";
            r.BeschriftungLRNetto = art + " netto";
            r.BeschriftungLeibrenteBrutto = art + " brutto " + ab67 + " (monatlich)";
            r.BeschriftungZinsenKapitalkonto = "Zinsen Kapitalkonto (" + e.RenditeKapitalkonto.toProzentString() + " bis zum Rentenbeginn, "
                + (form == eAusstiegVersorgungswerkTyp.Leibrente ? e.RenditeLeibrenteVerrentung : e.RenditeLeibrente).toProzentString() + " danach)";

            // erster is the first pension row, so netto67 is the net pension before any increase.
            double netto67 = erster.NettoRenteAb67;
            r.Ergebnis = "Effektivzins des Versorgungswerks (Nettoaufwand gegen Nettorente " + ab67 + "): " + r.Effektivzins.toProzentString() + " p. a.";
            r.Fazit11 = "Summe der Beiträge: " + r.JahreSumme.Bruttobeitrag.toEuroString() + ", Summe des Nettoaufwands: " + r.JahreSumme.Nettoaufwand.toEuroString();
            // When no month has an early net pension, for example when Renteab62 is 0, the part in
            // brackets is left out.
            VersorgungswerkRenteErgebnisJahr erster62 = r.Monate.Find(m => m.NettoRenteAb62 > 0);
            r.Fazit12 = "Nettorente des Versorgungswerks " + ab67 + ": " + netto67.toEuroString() + " monatlich"
                + (erster62 == null ? "" : " (" + ab62 + ": " + erster62.NettoRenteAb62.toEuroString() + ", Kürzung " + r.Rentenkuerzung.toProzentString() + ")");
            r.Fazit13 = "Kapitalkonto zum Rentenbeginn am " + beginn67.ToShortDateString() + " (Verrentungskapital): " + r.Verrentungskapital.toEuroString();
            if (form == eAusstiegVersorgungswerkTyp.Kapitalkonto)
            {
                // This finds the first month whose balance is negative; without one, the account
                // lasts to the end.
                VersorgungswerkRenteErgebnisJahr leer = r.Monate.Find(m => m.SaldoKapitalkonto < 0);
                r.Fazit14 = "Kapitalkonto am Ende der Laufzeit: " + r.KapitalKontoAmEndederLaufzeit.toEuroString();
                r.Fazit = leer == null
                    ? "Aus dem Kapitalkonto lässt sich die Nettorente des Versorgungswerks bis zum Ende der Berechnung entnehmen; es bleiben " + r.KapitalKontoAmEndederLaufzeit.toEuroString() + "."
                    : "Das Kapitalkonto ist bei Entnahme der Nettorente des Versorgungswerks im " + leer.Monat.ToString("00") + "/" + leer.Jahr
                      + " aufgebraucht; das Versorgungswerk zahlt seine Rente lebenslang.";
            }
            else
            {
                // The Ertragsanteil is printed as the stored number followed by " %".
                string laufzeit = form == eAusstiegVersorgungswerkTyp.Zeitrente ? " für " + zeitrenteJahre + " Jahre bis " + r.ZeitrenteBis.ToShortDateString() : " (Ertragsanteil " + r.ErtragsanteilLeibrente + " %)";
                r.Fazit14 = art + " brutto: " + r.LeibrenteBrutto.toEuroString() + ", netto: " + r.LeibrenteNetto.toEuroString() + " monatlich";
                r.Fazit = "Aus dem Verrentungskapital von " + r.Verrentungskapital.toEuroString() + " ergibt sich " + ab67 + " eine " + art + laufzeit + " von netto "
                    + r.LeibrenteNetto.toEuroString() + " monatlich, " + Math.Abs(r.LeibrenteNetto - netto67).toEuroString()
                    + (r.LeibrenteNetto >= netto67 ? " mehr" : " weniger") + " als die Nettorente des Versorgungswerks.";
            }
            r.HinweisZuflussAbfluss = "Abfluss: der Nettoaufwand (Beitrag abzüglich der Steuerersparnis) bis zum Rentenbeginn; Zufluss: die Nettorente " + ab67
                + " bis zum Ende der Berechnung. Der Effektivzins ist der Zins, zu dem beide den gleichen Barwert haben.";
            r.RisikoHinweis = "Die Renten des Versorgungswerks und eine Leibrente werden lebenslang gezahlt, auch über das Ende der Berechnung (" + r.BerechnungBisAlterZeitpunkt.ToShortDateString()
                + ") hinaus; ein Kapitalkonto und eine Zeitrente enden, wenn das Kapital aufgebraucht oder die Laufzeit vorbei ist. Renditen der Anlage sind nicht garantiert.";
        }

        /// <summary>Je Jahr der Nettoaufwand, die Nettorente ab dem Regelrentenbeginn und die gewählte Auszahlung netto.</summary>
        private static BarChartDescription DiagrammVerlauf(VersorgungswerkRenteErgebnisse r)
        {
            var chart = new BarChartDescription();
            var achse = new XAxisTextSequence();
            var aufwand = new BarSequence("Nettoaufwand", BarSequence.eBarSequenceOnlineColor.red);
            var rente = new BarSequence(r.BeschriftungNettoRente2, BarSequence.eBarSequenceOnlineColor.blue);
            // The third series shows the withdrawals in the Kapitalkonto form and the net annuity
            // otherwise, matching the visibility set in Sichtbarkeiten.
            var alternative = new BarSequence(r.ZeigeKapitalkonto == eVisibility.Visible ? r.BeschriftungLeibrente : r.BeschriftungLRNetto, BarSequence.eBarSequenceOnlineColor.green);
            foreach (VersorgungswerkRenteErgebnisJahr j in r.Jahre)
            {
                string name = j.Jahr.ToString();
                achse.Add(name);
                aufwand.Add(j.Nettoaufwand, "", name + ": " + j.Nettoaufwand.toEuroString(), true);
                rente.Add(j.NettoRenteAb67, "", name + ": " + j.NettoRenteAb67.toEuroString(), true);
                // The bar value is chosen by the same test as the series title, so the bars match
                // the label.
                double wert = r.ZeigeKapitalkonto == eVisibility.Visible ? j.EntnahmeKapitalkonto : j.LeibrenteNetto;
                alternative.Add(wert, "", name + ": " + wert.toEuroString(), true);
            }
            chart.Add(achse);
            chart.Add(aufwand);
            chart.Add(rente);
            chart.Add(alternative);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Nettoaufwand und Nettorenten je Jahr");
            return chart;
        }

        /// <summary>Der Saldo des Kapitalkontos am Ende jedes Jahres.</summary>
        private static BarChartDescription DiagrammKapitalkonto(VersorgungswerkRenteErgebnisse r)
        {
            var chart = new BarChartDescription();
            var achse = new XAxisTextSequence();
            var saldo = new BarSequence("Kapitalkonto", BarSequence.eBarSequenceOnlineColor.blue);
            // There is one bar per year row, in the same years as the axis of the other chart.
            foreach (VersorgungswerkRenteErgebnisJahr j in r.Jahre)
            {
                achse.Add(j.Jahr.ToString());
                saldo.Add(j.SaldoKapitalkonto, "", j.Jahr + ": " + j.SaldoKapitalkonto.toEuroString(), true);
            }
            chart.Add(achse);
            chart.Add(saldo);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Kapitalkonto am Jahresende");
            return chart;
        }
    }
}
