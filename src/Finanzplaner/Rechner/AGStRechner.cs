/*
 * Compares a directly held fund with a fund-linked policy for one client, month by month, and
 * turns the results into texts, visibility flags, charts and exports. Berechnen builds one shared
 * Kontext (age, duration, tax rates), runs Simuliere once per investment and then replaces
 * Ergebnisse with the fresh result. The Berechne… solvers wrap Simuliere in a bisection to find
 * the payment or return that reaches a target payout, and then call Berechnen. Simuliere stores
 * the policy's half-income taxable gain in a field, and FondspoliceToEinkommensteuerrechner reads
 * that field later, so that export reflects the most recent policy simulation.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// AgSt-Rechner: vergleicht eine direkte Fondsanlage mit einer Fondspolice, Monat für Monat
    /// über die Anlagedauer bis zum Alter Anlage_bis_Alter.
    /// Die Fondsanlage wird laufend nach dem InvStG 2018 besteuert: Ausschüttungen und
    /// Vorabpauschale (Basiszins · 70 % des Werts zu Jahresbeginn, höchstens der Wertzuwachs des
    /// Jahres) jährlich, der Veräußerungsgewinn bei Fondswechseln und am Ende, jeweils nach der
    /// Teilfreistellung der Fondsart, mit Abgeltungsteuer (§ 32d EStG) über dem Sparerpauschbetrag.
    /// Die Fondspolice wird erst bei Auszahlung besteuert (§ 20 Abs. 1 Nr. 6 EStG): der Ertrag
    /// (Auszahlung minus Beiträge) nach 15 % Teilfreistellung; nach mindestens 12 Jahren und ab
    /// dem 62. Lebensjahr zur Hälfte mit dem persönlichen Steuersatz (Halbeinkünfteverfahren),
    /// sonst mit Abgeltungsteuer.
    /// </summary>
    public sealed class AGStRechner
    {
        /// <summary>Teilfreistellung des Ertrags einer Fondspolice (§ 20 Abs. 1 Nr. 6 Satz 9 EStG).</summary>
        private const double TeilfreistellungFondspolice = 15;

        /// <summary>
        /// May be null. The constructor then falls back to eZuordnung.Kunde, and BeispielSetzen
        /// skips loading client data.
        /// </summary>
        private readonly Fall _fall;
        private AGStEingaben _eingaben;
        /// <summary>
        /// Written only in the policy branch of Simuliere. It is the half of the gain taxed at the
        /// personal rate, and it is 0 under Abgeltungsteuer or before any calculation.
        /// </summary>
        private double _steuerpflichtigerErtragFondspolice;

        public AGStRechner(Fall fall)
        {
            _fall = fall;
            _eingaben = new AGStEingaben();
            Ergebnisse = new AGStErgebnisse();
            Zuordnung = fall != null ? fall.Zuordnungen.EinzelrechnerZuordnung : eZuordnung.Kunde;
        }

        public AGStEingaben Eingaben
        {
            get { return _eingaben; }
            set { _eingaben = value; }
        }

        /// <summary>Wird von Berechnen jedes Mal neu gebildet.</summary>
        public AGStErgebnisse Ergebnisse { get; private set; }

        public eZuordnung Zuordnung { get; set; }

        #region Berechnung

        /// <summary>Rechenvorgaben, die für beide Anlagen gleich sind.</summary>
        private sealed class Kontext
        {
            /// <summary>
            /// Alter is the number of completed years at Prognosedatum. Dauer is the number of
            /// years until Anlage_bis_Alter, and it is 0 when there is no birth date.
            /// </summary>
            public int Alter;
            public int Dauer;
            public int Startjahr;
            /// <summary>
            /// AbgeltungSteuerSatz is a fraction that gets multiplied by the taxable amount.
            /// Teilfreistellung and Grenzsteuersatz are percentages, which is why they are divided
            /// by 100 where they are used.
            /// </summary>
            public double AbgeltungSteuerSatz;
            public double Teilfreistellung;
            public double Grenzsteuersatz;
            public double ZvE;
        }

        /// <summary>
        /// Rechnet beide Anlagen und baut Texte und Diagramme neu auf. Bei Systemvergleich rechnet
        /// die Fondspolice mit den Vorgaben der Fondsanlage, so dass sich nur die Besteuerung
        /// unterscheidet.
        /// </summary>
        public void Berechnen()
        {
            AGStEingaben e = Eingaben;
            AGStErgebnisse r = new AGStErgebnisse();
            // The context is built before validation, so the result fields are filled even when an
            // error gets listed.
            Kontext k = ErstelleKontext();

            r.RechnerTitel = "AgSt, Kosten, FLV vs. Fonds";
            r.Anlagedauer = k.Dauer;
            r.Anlage_bis_Jahr = k.Startjahr + k.Dauer;
            r.Teilfreistellung = k.Teilfreistellung;
            r.Grenzsteuersatz = k.Grenzsteuersatz;
            r.zuVersteuerndesEinkommen = k.ZvE;
            // Errors are recorded, but the calculation still runs. With Dauer 0 both simulations
            // have no years and end at zero capital.
            if (!e.Geburtsdatum.IsNotMinValue())
            {
                r.FehlerListe.Add(Fehler("Bitte erfassen Sie das Geburtsdatum."));
            }
            else if (k.Dauer <= 0)
            {
                r.FehlerListe.Add(Fehler("Das Alter bei Auszahlung muss über dem aktuellen Alter liegen."));
            }

            r.Fondsanlage = Simuliere(e.Fondsanlage, false, k);
            // In a system comparison the policy is simulated with the fund's own AGStVorgaben
            // object, so only the tax treatment differs.
            r.Fondspolice = Simuliere(e.SystemVergleich ? e.Fondsanlage : e.Fondspolice, true, k);

            // These steps read r.Fondspolice and r.Fondsanlage, so they must follow both
            // simulations.
            SetzeSichtbarkeiten(r);
            SetzeTexte(r, k);
            r.DiagrammDaten = ErstelleVergleichsDiagramm(r);
            r.ChartVerlauf = ErstelleVerlaufsDiagramm(r);
            // Ergebnisse is swapped only at the end; if an exception is thrown earlier, the
            // previous results stay in place.
            Ergebnisse = r;
        }

        private Kontext ErstelleKontext()
        {
            AGStEingaben e = Eingaben;
            Kontext k = new Kontext();
            k.Startjahr = e.Prognosedatum.Year;
            k.Alter = AlterInJahren(e.Geburtsdatum, e.Prognosedatum);
            // For example, age 40 and Anlage_bis_Alter 67 give 27 years, or 324 months. A payout
            // age at or below the current age gives 0.
            k.Dauer = e.Geburtsdatum.IsNotMinValue() ? Math.Max(0, e.Anlage_bis_Alter - k.Alter) : 0;
            k.AbgeltungSteuerSatz = Rechengroessen.AbgeltungSteuerSatz(e.Bundesland, e.Kirchensteuerpflichtig, true);
            k.Teilfreistellung = Teilfreistellung(e.Fondsart);
            // In the first mode, the marginal rate is derived from the entered income. In the
            // second mode, the income is derived back from the entered rate. In any other mode
            // only the rate is set and ZvE stays 0.
            switch (e.SteuerbelastungNach)
            {
                case eAGStSteuerbelastungNach.ZuVerstEinkommen:
                    k.ZvE = e.Jahreseinkommen;
                    k.Grenzsteuersatz = BerechneSteuern(e.Jahreseinkommen).Ergebnisse.Grenzsteuersatz;
                    break;
                case eAGStSteuerbelastungNach.EingabeSteuersatz_zvE_Berechnet:
                    k.Grenzsteuersatz = e.Steuerbelastung;
                    // This runs a bisection that needs up to 41 full tax calculations.
                    k.ZvE = ZvEZuGrenzsteuersatz(e.Steuerbelastung);
                    break;
                default:
                    k.Grenzsteuersatz = e.Steuerbelastung;
                    break;
            }
            return k;
        }

        /// <summary>
        /// Rechnet eine Anlage Monat für Monat: Beitrag zu Monatsbeginn abzüglich der Kosten auf
        /// die Einzahlung, Verzinsung mit der Monatsrendite, danach die Kosten vom Kapital. Steuern
        /// der Fondsanlage am Jahresende und bei jedem Fondswechsel; die Steuer der Auszahlung
        /// mindert den letzten Kapitalstand.
        /// </summary>
        private AGStErgebnis Simuliere(AGStVorgaben v, bool police, Kontext k)
        {
            AGStEingaben e = Eingaben;
            AGStErgebnis ergebnis = new AGStErgebnis();
            ergebnis.Clear();
            bool einmalanlage = e.VergleichNach == eAGStBerechnungNach.Einmalanlage;
            double einmal = einmalanlage ? v.Einmalanlage : 0;
            double sparrate = einmalanlage ? 0 : v.Sparrate;
            // Converts the annual return into a compounding monthly rate. For 6 % this is
            // 1.06^(1/12) - 1 ≈ 0.4868 % per month, and twelve months of that compound back to
            // exactly 6 %.
            double monatsrendite = Math.Pow(1 + v.Rendite / 100, 1.0 / 12) - 1;
            int monate = k.Dauer * 12;
            // The planned total of contributions, for example 200 × 324 = 64,800. It is the base
            // for spreading the acquisition costs.
            double beitragssumme = einmal + sparrate * monate;
            // The acquisition costs are spread over DauerAbschlussKosten years, or over 5 years
            // when that value is not positive, and never over more years than the investment
            // lasts.
            int dauerAbschluss = Math.Min(v.DauerAbschlussKosten > 0 ? v.DauerAbschlussKosten : 5, k.Dauer);
            // The policy gets no fund exemption here; its own 15 % exemption applies only at
            // payout.
            double tf = police ? 0 : k.Teilfreistellung / 100;
            bool ausschuettend = e.Ausschuettungsart == eFondsAusschuettungsart.ausschuettend;

            // State carried across years: the capital; the tax cost basis (gross contributions
            // plus reinvested net distributions, reset on fund switches); the sum of
            // Vorabpauschalen already taxed; and the gross contributions paid so far.
            double kapital = 0;
            double anschaffungskosten = 0;
            double vorabpauschalen = 0;
            double beitraege = 0;
            var zahlungen = new List<KostenRechnerErgebnisseZahlung>();
            // One cash outflow per month (contribution plus fee), plus any Vorabpauschale tax paid
            // from outside. Effektivzins uses this list.
            var ausZahlungen = new List<double>();

            for (int j = 0; j < k.Dauer; j++)
            {
                int alter = k.Alter + j;
                AGStErgebnisJahr jahr = new AGStErgebnisJahr { Jahr = k.Startjahr + j, Alter = alter, Kapitalstand_Jahresanfang = kapital };
                // The allowance resets every year. Within a year it is used up in order by the
                // distribution, then the Vorabpauschale, then a fund switch.
                double freibetrag = e.Sparerfreibetrag;
                // The basic return for the capital held since the start of the year: 10,000 at a
                // Basiszins of 2 gives 10,000 × 0.02 × 0.7 = 140.
                double basisertrag = kapital * e.Basiszins / 100 * 0.7;
                for (int m = 0; m < 12; m++)
                {
                    // The one-time amount arrives only in the very first month. The savings rate
                    // is paid every month and is 0 in single-payment mode.
                    double beitrag = (j == 0 && m == 0 ? einmal : 0) + sparrate;
                    double ausgabeaufschlag = beitrag * v.Ausgabekosten / 100 + EintragsKosten(v, alter, j, m, beitrag, 0, eKostenArt.AusgabeaufschlagSparrate, eKostenArt.AusgabeaufschlagAnfangskapital);
                    // Acquisition costs on the planned total, spread evenly over the months. For
                    // example, 64,800 × 2.5 % = 1,620 over 5 × 12 months gives 27 per month during
                    // the first five years.
                    double abschluss = beitrag * v.Vermittlungskosten / 100 + (j < dauerAbschluss ? beitragssumme * v.AbschlussKosten / 100 / (dauerAbschluss * 12) : 0)
                        + EintragsKosten(v, alter, j, m, beitrag, beitragssumme, eKostenArt.AbschlusskostenInProzent, eKostenArt.AbschlusskostenInEuro, eKostenArt.Abschlusskostenbeitrag);
                    // The cost entries get the contribution sum still outstanding as their base,
                    // which is computed before this month's payment is added to beitraege.
                    double verwaltung = beitrag * v.Verwaltungskosten / 100
                        + EintragsKosten(v, alter, j, m, beitrag, beitragssumme - beitraege, eKostenArt.VerwaltungskostenAufSparrate, eKostenArt.VerwaltungskostenAnfangskapital, eKostenArt.VerwaltungskostenAusstehendeBeitragssumme);
                    // The fee is paid on top of the contribution and is never taken from the
                    // capital. It does count in the gross payments and in the effective-rate cash
                    // flow.
                    double honorar = (j == 0 && m == 0 ? v.HonorarEinmalig : 0) + v.HonorarWiederkehrend / 12
                        + EintragsKosten(v, alter, j, m, beitrag, beitragssumme, eKostenArt.HonorarInEuro, eKostenArt.HonorarInProzentSparleistung, eKostenArt.HonorarAufEinzahlung);
                    // Deposit costs are capped at the contribution, so no more than the payment
                    // can be charged.
                    double kostenEinzahlung = Math.Min(beitrag, ausgabeaufschlag + abschluss + verwaltung);
                    double netto = beitrag - kostenEinzahlung;

                    kapital += netto;
                    beitraege += beitrag;
                    // The cost basis counts the gross contribution, including the part taken by
                    // costs.
                    anschaffungskosten += beitrag;
                    // Each net deposit adds to the basic return in proportion to the time held. A
                    // deposit of 200 in month index 6 adds 200 × 0.02 × 0.7 × 6/12 = 1.40.
                    basisertrag += netto * e.Basiszins / 100 * 0.7 * (12 - m) / 12;
                    // Interest comes after the deposit, so a payment at the start of the month
                    // earns the whole month.
                    double zinsen = kapital * monatsrendite;
                    kapital += zinsen;

                    // Annual percentage rates divided by 1200 give a monthly share of the capital;
                    // a TER of 1.5 on 20,000 gives 25 for the month.
                    double ter = kapital * v.TER / 1200 + EintragsKosten(v, alter, j, m, 0, kapital, eKostenArt.TER);
                    double sonstige = kapital * v.SonstigeKosten / 1200 + EintragsKosten(v, alter, j, m, 0, kapital, eKostenArt.SonstigeKosten, eKostenArt.Transaktionskosten, eKostenArt.Performancegebuehren);
                    double laufend = v.Verwaltungsgebuehren / 12 + EintragsKosten(v, alter, j, m, 0, kapital, eKostenArt.GammaKosten);
                    double stueck = v.FixKosten / 12 + EintragsKosten(v, alter, j, m, 0, kapital, eKostenArt.FixKosten);
                    // Fees on the capital reduce it, but they are booked under Honorar instead of
                    // in kostenKapital.
                    double honorarKapital = kapital * v.HonorarAufKapitalExtern / 1200 + EintragsKosten(v, alter, j, m, 0, kapital, eKostenArt.HonorarInProzentExtern, eKostenArt.HonorarInProzentIntern);
                    // The bonus is added to the capital and reported as part of Zinsen.
                    double bonus = EintragsKosten(v, alter, j, m, beitrag, kapital, eKostenArt.laufenderBonus, eKostenArt.einmaligerBonus);
                    double kostenKapital = ter + sonstige + laufend + stueck;
                    kapital += bonus - kostenKapital - honorarKapital;

                    jahr.BruttoZahlung += beitrag + honorar;
                    jahr.KostenAufEinzahlung += kostenEinzahlung;
                    jahr.Nettozahlung += netto;
                    jahr.Zinsen += zinsen + bonus;
                    jahr.KostenAufKapital += kostenKapital;
                    jahr.Ausgabeaufschlag += ausgabeaufschlag;
                    jahr.Abschlusskosten += abschluss;
                    jahr.Verwaltungskosten += verwaltung;
                    jahr.TER += ter;
                    jahr.SonstigeKosten += sonstige;
                    jahr.LaufendeKosten += laufend;
                    jahr.Stueckkosten += stueck;
                    jahr.Honorar += honorar + honorarKapital;
                    jahr.HonorAufKapital += honorarKapital;

                    // Jahr is the zero-based year index and Monat runs from 1 to 12. The year's
                    // last record gets its Kapital overwritten with the year-end value.
                    zahlungen.Add(new KostenRechnerErgebnisseZahlung { Jahr = j, Monat = m + 1, Beitrag = beitrag, Honorar = honorar, Kapital = kapital });
                    ausZahlungen.Add(beitrag + honorar);
                }

                // The fund taxes distributions and Vorabpauschale yearly; the policy pays no tax
                // during the term.
                if (!police)
                {
                    // Ausschüttung: der steuerpflichtige Anteil der Rendite wird ausgeschüttet,
                    // versteuert und wieder angelegt.
                    double ausschuettung = ausschuettend ? Math.Max(0, jahr.Zinsen * e.steuerpflichtigerAnteil / 100) : 0;
                    // Taxed after the fund exemption. A distribution of 1,000 from an equity fund
                    // leaves 700 taxable, which first uses up the allowance.
                    double steuerAusschuettung = Abgeltungsteuer(ausschuettung * (1 - tf), ref freibetrag, k);
                    kapital -= steuerAusschuettung;
                    // Only the tax leaves the capital; the rest of the distribution is reinvested
                    // and added to the cost basis.
                    anschaffungskosten += ausschuettung - steuerAusschuettung;
                    jahr.ZinsAnteil = ausschuettung;
                    jahr.Steuern += steuerAusschuettung;

                    // The year's change in value without net deposits. The distribution tax is
                    // added back so that it does not count as a loss.
                    double wertzuwachs = kapital + steuerAusschuettung - jahr.Kapitalstand_Jahresanfang - jahr.Nettozahlung;
                    // The Vorabpauschale is the basic return capped by the actual gain, minus the
                    // distribution, and never below 0. A basic return of 140, a gain of 900 and no
                    // distribution give 140, of which 98 is taxable after 30 %.
                    double vorabpauschale = Math.Max(0, Math.Min(basisertrag, wertzuwachs) - ausschuettung);
                    if (vorabpauschale > 0)
                    {
                        double steuerVorab = Abgeltungsteuer(vorabpauschale * (1 - tf), ref freibetrag, k);
                        vorabpauschalen += vorabpauschale;
                        jahr.Vorabpauschale = vorabpauschale;
                        jahr.Steuern += steuerVorab;
                        ergebnis.SteuernVorabpauschale += steuerVorab;
                        // When set, the tax is deducted from the capital. Otherwise it is paid
                        // from outside and added to the year's last outflow, which lowers the
                        // effective return.
                        if (e.VorabpauschaleVerrechnen)
                        {
                            kapital -= steuerVorab;
                        }
                        else
                        {
                            // This is safe to index because each year has just added twelve
                            // monthly records.
                            zahlungen[zahlungen.Count - 1].SteuernVorabpauschale = steuerVorab;
                            ausZahlungen[ausZahlungen.Count - 1] += steuerVorab;
                        }
                    }
                }

                // Fondswechsel: der Anteil wird verkauft und neu angelegt; bei der Fondsanlage ist
                // der Gewinn des verkauften Anteils zu versteuern, bei der Police nicht.
                if (e.FondsWechsel_Intervall > 0 && e.FondsWecheslAnteil > 0 && (j + 1) % e.FondsWechsel_Intervall == 0 && j < k.Dauer - 1)
                {
                    double anteil = e.FondsWecheslAnteil / 100;
                    double umschichtung = kapital * anteil;
                    double steuer = 0;
                    if (!police)
                    {
                        // The gain is the sale proceeds minus the proportional cost basis and
                        // minus the proportional Vorabpauschalen, which were already taxed.
                        double gewinn = umschichtung - (anschaffungskosten + vorabpauschalen) * anteil;
                        steuer = Abgeltungsteuer(Math.Max(0, gewinn) * (1 - tf), ref freibetrag, k);
                        // The new cost basis is the basis kept for the unsold part plus the
                        // reinvested proceeds after tax.
                        anschaffungskosten = anschaffungskosten * (1 - anteil) + umschichtung - steuer;
                        vorabpauschalen *= 1 - anteil;
                    }
                    // The fund pays its issue surcharge on the reinvested amount; the policy pays
                    // only what its cost entries charge. Month index 11 marks the year end.
                    double kosten = (police ? 0 : (umschichtung - steuer) * v.Ausgabekosten / 100)
                        + EintragsKosten(v, alter, j, 11, 0, umschichtung - steuer, eKostenArt.AusgabeaufschlagUmschichtung);
                    kapital -= steuer + kosten;
                    jahr.Steuern += steuer;
                    jahr.Ausgabeaufschlag += kosten;
                    jahr.KostenAufKapital += kosten;
                }

                jahr.Kapitalstand_Jahresende = kapital;
                // The year's last monthly record takes the capital after taxes and switch costs.
                zahlungen[zahlungen.Count - 1].Kapital = kapital;
                ergebnis.Jahre.Add(jahr);
                ergebnis.SummeJahre.Add(jahr);
            }

            // Besteuerung bei Auszahlung
            double steuerEnde = 0;
            if (police)
            {
                // The taxable gain is the gain over gross contributions after 15 %: capital 90,000
                // less 64,800 paid in leaves 25,200, and 85 % of that is 21,420.
                double ertrag = Math.Max(0, kapital - beitraege) * (1 - TeilfreistellungFondspolice / 100);
                // The half-income method applies only when both conditions hold: at least 12 years
                // and age 62 or more at payout. For example, 40 + 27 = 67 qualifies.
                if (k.Dauer >= 12 && k.Alter + k.Dauer >= 62)
                {
                    ergebnis.Steuerart = eSteuerart.FondspoliceAb2018HEK;
                    // Half the gain (10,710 in the example) is kept for the income-tax export.
                    _steuerpflichtigerErtragFondspolice = ertrag / 2;
                    steuerEnde = PersoenlicheSteuer(ertrag / 2, k);
                    ergebnis.Steuersatz = k.Grenzsteuersatz;
                    ergebnis.SteuernText = "Halbeinkünfteverfahren";
                }
                else
                {
                    ergebnis.Steuerart = eSteuerart.FondspoliceAb2018AgSt;
                    _steuerpflichtigerErtragFondspolice = 0;
                    // A fresh allowance applies in the payout year.
                    double freibetrag = e.Sparerfreibetrag;
                    steuerEnde = Abgeltungsteuer(ertrag, ref freibetrag, k);
                    ergebnis.Steuersatz = k.AbgeltungSteuerSatz * 100;
                }
                ergebnis.SteuernTextWertzuwachs = "Ertrag " + ertrag.toEuroString() + " (nach " + TeilfreistellungFondspolice + " % Teilfreistellung)";
            }
            else
            {
                ergebnis.Steuerart = ausschuettend ? eSteuerart.FondsbesteuerungAb2018Ausschuettend : eSteuerart.FondsbesteuerungAb2018Thesaurierend;
                // The fund's final gain is the capital minus the cost basis minus the
                // Vorabpauschalen already taxed, never below 0.
                double gewinn = Math.Max(0, kapital - anschaffungskosten - vorabpauschalen);
                double freibetrag = e.Sparerfreibetrag;
                steuerEnde = Abgeltungsteuer(gewinn * (1 - tf), ref freibetrag, k);
                ergebnis.Steuersatz = k.AbgeltungSteuerSatz * 100;
                ergebnis.SteuernTextZinsen = "Ausschüttungen und Vorabpauschalen jährlich mit Abgeltungsteuer";
                ergebnis.SteuernTextWertzuwachs = "Veräußerungsgewinn " + gewinn.toEuroString() + " (nach " + k.Teilfreistellung + " % Teilfreistellung)";
            }
            // The payout tax lowers the end capital. Updating the last year keeps the charts, the
            // export and the totals on after-tax values.
            kapital -= steuerEnde;
            // Guards the case of zero duration, where there are no years or payments.
            if (ergebnis.Jahre.Count > 0)
            {
                AGStErgebnisJahr letztes = ergebnis.Jahre[ergebnis.Jahre.Count - 1];
                letztes.Steuern += steuerEnde;
                letztes.Kapitalstand_Jahresende = kapital;
                ergebnis.SummeJahre.Steuern += steuerEnde;
                zahlungen[zahlungen.Count - 1].Kapital = kapital;
            }

            ergebnis.Kapital = kapital;
            ergebnis.Steuern = ergebnis.SummeJahre.Steuern;
            // The contributions paid in are reported net of deposit costs; the gross value
            // includes the fees.
            ergebnis.Eingezahlte_Beiträge = ergebnis.SummeJahre.Nettozahlung;
            ergebnis.Eingezahlte_Beiträge_Brutto = ergebnis.SummeJahre.BruttoZahlung;
            // The return is measured from the monthly outflows to the capital after all taxes.
            ergebnis.Effektivzins = Effektivzins(ausZahlungen, kapital);
            ergebnis.Zahlungen = zahlungen;
            return ergebnis;
        }

        /// <summary>
        /// Kosten der erfassten Kosteneinträge der gegebenen Arten in einem Monat. Prozentkosten
        /// beziehen sich bei den Kosten auf die Einzahlung auf den Beitrag (bei Abschlusskosten auf
        /// die Beitragssumme, verteilt auf fünf Jahre; "Enthalten in" rechnet den Aufschlag aus dem
        /// Beitrag heraus), bei den laufenden Kosten p. a. auf das Kapital. Eurobeträge fallen nach
        /// ihrer Zahlweise an, mit ihrer Dynamik je Jahr.
        /// </summary>
        private static double EintragsKosten(AGStVorgaben v, int alter, int jahr, int monat, double beitrag, double bezug, params eKostenArt[] arten)
        {
            // Without a cost structure no entry costs apply.
            if (v.Kosten == null)
            {
                return 0;
            }
            double summe = 0;
            foreach (KostenRechnerEingabenKosteneintrag eintrag in v.Kosten.Kosten)
            {
                if (!eintrag.Aktiv || Array.IndexOf(arten, eintrag.Kostenart) < 0)
                {
                    continue;
                }
                // The age window is inclusive and is checked only when the entry does not run for
                // the whole term and has both bounds set.
                if (!eintrag.GesamteLaufzeit && eintrag.von != null && eintrag.bis != null && (alter < eintrag.von.Jahre || alter > eintrag.bis.Jahre))
                {
                    continue;
                }
                double prozent = eintrag.BetragProzent / 100;
                // Euro amounts grow by their dynamic rate per year: 120 at 2 % in year 3 is 120 ×
                // 1.02³ ≈ 127.34.
                double euro = eintrag.BetragEuro * Math.Pow(1 + eintrag.Dynamik / 100, jahr);
                bool ersterMonat = jahr == 0 && monat == 0;
                switch (eintrag.Kostenart)
                {
                    case eKostenArt.AusgabeaufschlagSparrate:
                    case eKostenArt.VerwaltungskostenAufSparrate:
                    case eKostenArt.HonorarInProzentSparleistung:
                    case eKostenArt.laufenderBonus:
                        // EnthaltenIn takes the surcharge out of a contribution that already
                        // includes it: 105 at 5 % gives 105 × 0.05 / 1.05 = 5.
                        summe += eintrag.KostenVerechnung == eKostenPVerrechnung.EnthaltenIn ? beitrag * prozent / (1 + prozent) : beitrag * prozent;
                        break;
                    case eKostenArt.AusgabeaufschlagAnfangskapital:
                    case eKostenArt.VerwaltungskostenAnfangskapital:
                    case eKostenArt.einmaligerBonus:
                        summe += ersterMonat ? beitrag * prozent : 0;
                        break;
                    case eKostenArt.AbschlusskostenInProzent:
                        // Here the percentage is always spread over 60 months in the first five
                        // years, independent of DauerAbschlussKosten.
                        summe += jahr < 5 ? bezug * prozent / 60 : 0;
                        break;
                    case eKostenArt.AbschlusskostenInEuro:
                    case eKostenArt.Abschlusskostenbeitrag:
                        // The euro amount is spread the same way, without dynamics.
                        summe += jahr < 5 ? eintrag.BetragEuro / 60 : 0;
                        break;
                    case eKostenArt.HonorarAufEinzahlung:
                        summe += ersterMonat ? bezug * prozent : 0;
                        break;
                    case eKostenArt.AusgabeaufschlagUmschichtung:
                        summe += bezug * prozent;
                        break;
                    case eKostenArt.FixKosten:
                    case eKostenArt.HonorarInEuro:
                        // A one-time amount is due in full in the first month; otherwise the
                        // dynamic annual amount is paid in monthly twelfths.
                        summe += eintrag.Zahlweise == eZahlungsweise.Einmal ? (ersterMonat ? eintrag.BetragEuro : 0) : euro / 12;
                        break;
                    default:
                        // Kosten p. a. vom Kapital (TER, gamma-Kosten, Honorar auf das Guthaben,
                        // ausstehende Beitragssumme, sonstige Kosten).
                        summe += bezug * prozent / 12 + (eintrag.Zahlweise == eZahlungsweise.Einmal ? 0 : euro / 12);
                        break;
                }
            }
            return summe;
        }

        /// <summary>Abgeltungsteuer auf den Betrag über dem restlichen Sparerpauschbetrag, der dabei verbraucht wird.</summary>
        private static double Abgeltungsteuer(double betrag, ref double freibetrag, Kontext k)
        {
            return Abgeltungsteuer(betrag, ref freibetrag, k.AbgeltungSteuerSatz);
        }

        /// <summary>Abgeltungsteuer zum Satz auf den Betrag über dem restlichen Sparerpauschbetrag, der dabei verbraucht wird.</summary>
        internal static double Abgeltungsteuer(double betrag, ref double freibetrag, double satz)
        {
            // Zero or negative amounts cost no tax and use up none of the allowance.
            if (betrag <= 0)
            {
                return 0;
            }
            // A negative remaining allowance counts as 0. With 1,200 taxable, 1,000 allowance and
            // a rate of 0.26375, 1,000 is tax-free, the allowance drops to 0 and the tax is 52.75.
            double frei = Math.Min(betrag, Math.Max(0, freibetrag));
            freibetrag -= frei;
            return Math.Round((betrag - frei) * satz, 2);
        }

        /// <summary>
        /// Steuer auf einen Betrag, der dem zu versteuernden Einkommen hinzutritt: bei Berechnung
        /// nach dem zu versteuernden Einkommen die Differenz der Einkommensteuer samt Soli und
        /// Kirchensteuer, sonst der eingegebene Steuersatz.
        /// </summary>
        private double PersoenlicheSteuer(double betrag, Kontext k)
        {
            if (betrag <= 0)
            {
                return 0;
            }
            if (Eingaben.SteuerbelastungNach == eAGStSteuerbelastungNach.ZuVerstEinkommen)
            {
                // Taking the difference of two full tax calculations captures the progression on
                // the added amount, not just the marginal rate at ZvE.
                return Math.Round(BerechneSteuern(k.ZvE + betrag).Ergebnisse.EstGesamt - BerechneSteuern(k.ZvE).Ergebnisse.EstGesamt, 2);
            }
            // The rate is a percentage, rounded to cents.
            return Math.Round(betrag * k.Grenzsteuersatz / 100, 2);
        }

        private Steuern BerechneSteuern(double zvE)
        {
            AGStEingaben e = Eingaben;
            Steuern steuern = new Steuern();
            steuern.Eingaben.Einkommen = zvE;
            // The tax year is clamped between 2005 and Rechengroessen.LetztesJahr, so prognosis
            // years past that use the latest table.
            steuern.Eingaben.Jahr = Math.Min(Math.Max(e.Prognosedatum.Year, 2005), Rechengroessen.LetztesJahr);
            steuern.Eingaben.Steuertabelle = Verheiratet(e.Familienstand) ? eSteuerTabelle.Splittingtabelle : eSteuerTabelle.Grundtabelle;
            steuern.Eingaben.Kirchensteuerpflichtig = e.Kirchensteuerpflichtig;
            steuern.Eingaben.KirchensteuerKappung = e.KirchensteuerKappung;
            steuern.Eingaben.Bundesland = e.BundeslandFuerKirchensteuer;
            steuern.Berechnen();
            return steuern;
        }

        /// <summary>Kleinstes zu versteuerndes Einkommen, dessen Grenzsteuersatz den Satz bis auf Rundungsreste erreicht (Bisektion).</summary>
        internal double ZvEZuGrenzsteuersatz(double grenzsteuersatz)
        {
            double unten = 0;
            double oben = 1000000;
            // If even 1,000,000 stays below the rate, that cap is returned.
            if (BerechneSteuern(oben).Ergebnisse.Grenzsteuersatz < grenzsteuersatz - 1e-6)
            {
                return oben;
            }
            // Keeps the rate below target at unten and reached at oben. Forty halvings shrink
            // 1,000,000 to about 0.0000009, and the result is rounded to whole euros.
            for (int i = 0; i < 40; i++)
            {
                double mitte = (unten + oben) / 2;
                if (BerechneSteuern(mitte).Ergebnisse.Grenzsteuersatz < grenzsteuersatz - 1e-6)
                {
                    unten = mitte;
                }
                else
                {
                    oben = mitte;
                }
            }
            return Math.Round(oben);
        }

        /// <summary>
        /// Effektivzins p. a. in Prozent: der Zins, zu dem die monatlichen Zahlungen (zu
        /// Monatsbeginn) bis zum Ende der Anlage auf die Auszahlung anwachsen.
        /// </summary>
        internal static double Effektivzins(List<double> zahlungen, double auszahlung)
        {
            if (zahlungen.Count == 0 || auszahlung <= 0)
            {
                return 0;
            }
            // The annual rate is bracketed between -99 % and 100 %; a true rate above 100 % comes
            // out near 100.
            double unten = -0.99;
            double oben = 1.0;
            for (int i = 0; i < 100; i++)
            {
                double mitte = (unten + oben) / 2;
                // With positive payments the end value rises with the rate, which is what makes
                // this bisection valid.
                if (Endwert(zahlungen, mitte) < auszahlung)
                {
                    unten = mitte;
                }
                else
                {
                    oben = mitte;
                }
            }
            // Returns a percentage rounded to four decimals.
            return Math.Round((unten + oben) / 2 * 100, 4);
        }

        private static double Endwert(List<double> zahlungen, double zins)
        {
            double monatszins = Math.Pow(1 + zins, 1.0 / 12) - 1;
            double wert = 0;
            foreach (double zahlung in zahlungen)
            {
                // Each payment is added at the start of the month and earns that month's interest.
                wert = (wert + zahlung) * (1 + monatszins);
            }
            return wert;
        }

        #endregion Berechnung

        #region Ergebnisdarstellung

        private void SetzeSichtbarkeiten(AGStErgebnisse r)
        {
            AGStEingaben e = Eingaben;
            bool zvE = e.SteuerbelastungNach == eAGStSteuerbelastungNach.ZuVerstEinkommen;
            r.Zeige_zvE_Eingaben = zvE ? eVisibility.Visible : eVisibility.Collapsed;
            r.Zeige_Steuereingaben = zvE ? eVisibility.Collapsed : eVisibility.Visible;
            r.Zeige_zvE_Ergebnis = e.SteuerbelastungNach == eAGStSteuerbelastungNach.EingabeSteuersatz_zvE_Berechnet ? eVisibility.Visible : eVisibility.Collapsed;
            r.ZeigeEinmalanlage = e.VergleichNach == eAGStBerechnungNach.Einmalanlage ? eVisibility.Visible : eVisibility.Collapsed;
            r.ZeigeSparrate = e.VergleichNach == eAGStBerechnungNach.Sparrate ? eVisibility.Visible : eVisibility.Collapsed;
            r.ZeigeAufteilungDividende = e.Ausschuettungsart == eFondsAusschuettungsart.ausschuettend ? eVisibility.Visible : eVisibility.Collapsed;
            r.ZeigeVorabpauschaleVerrechnen = e.Ausschuettungsart == eFondsAusschuettungsart.thesaurierend ? eVisibility.Visible : eVisibility.Collapsed;
            // This reads the simulation results, so it must run after both calls to Simuliere.
            r.ZeigeSteuernFondspolice = r.Fondspolice.Steuern > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            r.ZeigeFazitSystemvergleich = e.SystemVergleich ? eVisibility.Visible : eVisibility.Collapsed;
            r.ZeigeUebergabeEKStRechner = r.Fondspolice.Steuerart == eSteuerart.FondspoliceAb2018HEK ? eVisibility.Visible : eVisibility.Collapsed;
            r.BeschriftungWertzuwachs = "Anteil Wertzuwachs";
            // The share that is not taxable, as the complement of the taxable share.
            r.AnteilWertzuwachs = 100 - e.steuerpflichtigerAnteil;
            r.BeschriftungFondsanlageNach2008 = "Fondsanlage (Kauf ab 01.01.2009)";
            r.Spalte2Enabled = true;
            // Disabled in a system comparison, where the policy reuses the fund inputs.
            r.Spalte3Enabled = !e.SystemVergleich;
        }

        private void SetzeTexte(AGStErgebnisse r, Kontext k)
        {
            AGStEingaben e = Eingaben;
            AGStErgebnisseTexte t = r.Texte;
            // A positive difference favours the policy, and a tie is also reported as the policy.
            double differenz = r.Fondspolice.Kapital - r.Fondsanlage.Kapital;
            t.Fazit_Text = "Nach " + k.Dauer + " Jahren beträgt das Kapital nach Steuern bei der Fondsanlage " + r.Fondsanlage.Kapital.toEuroString()
                + " und bei der Fondspolice " + r.Fondspolice.Kapital.toEuroString() + ". Die " + (differenz >= 0 ? "Fondspolice" : "Fondsanlage")
                + " ergibt damit " + Math.Abs(differenz).toEuroString() + " mehr."
                + (e.SystemVergleich ? " Beide Anlagen sind mit denselben Beiträgen, Renditen und Kosten gerechnet; der Unterschied entsteht allein aus der Besteuerung." : "");
            // The text follows the tax type that Simuliere set for the policy.
            t.SteuerhinweisText = r.Fondspolice.Steuerart == eSteuerart.FondspoliceAb2018HEK
                ? "Die Auszahlung der Fondspolice erfolgt nach mindestens 12 Jahren Laufzeit und nach dem 62. Lebensjahr: die Hälfte des Ertrags (nach 15 % Teilfreistellung) wird mit dem persönlichen Steuersatz versteuert."
                : "Die Auszahlung der Fondspolice erfolgt vor 12 Jahren Laufzeit oder vor dem 62. Lebensjahr: der Ertrag (nach 15 % Teilfreistellung) unterliegt der Abgeltungsteuer.";
            t.Annahmen = "Anlagedauer " + k.Dauer + " Jahre bis zum Alter " + e.Anlage_bis_Alter + ", Abgeltungsteuer inkl. Soli/KiSt " + (k.AbgeltungSteuerSatz * 100).toProzentString()
                + ", Teilfreistellung Fondsanlage " + k.Teilfreistellung.toProzentString() + ", Basiszins " + e.Basiszins.toProzentString()
                + ", Sparerpauschbetrag " + e.Sparerfreibetrag.toEuroString() + ", Grenzsteuersatz " + k.Grenzsteuersatz.toProzentString() + ".";
            t.Hinweis_Fondspolice = "Bei der Fondspolice fallen während der Laufzeit keine Steuern an; Fondswechsel innerhalb der Police sind steuerfrei.";
            t.BeispielSteuerpflichtigerAnteil = "Beispiel: Bei " + e.Fondsanlage.Rendite.toProzentString() + " Rendite und " + e.steuerpflichtigerAnteil.toProzentString()
                + " steuerpflichtigem Anteil werden jährlich " + (e.Fondsanlage.Rendite * e.steuerpflichtigerAnteil / 100).toProzentString() + " ausgeschüttet und versteuert.";
            t.Kosten = "Kosten Fondsanlage: " + r.Fondsanlage.SummeJahre.SummeKosten.toEuroString() + "\r\nKosten Fondspolice: " + r.Fondspolice.SummeJahre.SummeKosten.toEuroString();
            t.KostenHTML = "<p>Kosten Fondsanlage: " + r.Fondsanlage.SummeJahre.SummeKosten.toEuroString() + "<br />Kosten Fondspolice: " + r.Fondspolice.SummeJahre.SummeKosten.toEuroString() + "</p>";
        }

        private static BarChartDescription ErstelleVergleichsDiagramm(AGStErgebnisse r)
        {
            var chart = new BarChartDescription();
            var achse = new XAxisTextSequence();
            var beitraege = new BarSequence("Einzahlungen", BarSequence.eBarSequenceOnlineColor.blue);
            var kosten = new BarSequence("Kosten", BarSequence.eBarSequenceOnlineColor.orange);
            var steuern = new BarSequence("Steuern", BarSequence.eBarSequenceOnlineColor.red);
            var kapital = new BarSequence("Kapital nach Steuern", BarSequence.eBarSequenceOnlineColor.green);
            foreach (var paar in new[] { Tuple.Create("Fondsanlage", r.Fondsanlage), Tuple.Create("Fondspolice", r.Fondspolice) })
            {
                achse.Add(paar.Item1);
                // Whole euros per bar.
                beitraege.Add(Math.Round(paar.Item2.Eingezahlte_Beiträge_Brutto));
                kosten.Add(Math.Round(paar.Item2.SummeJahre.SummeKosten));
                steuern.Add(Math.Round(paar.Item2.Steuern));
                kapital.Add(Math.Round(paar.Item2.Kapital));
            }
            chart.Add(achse);
            chart.Add(beitraege);
            chart.Add(kosten);
            chart.Add(steuern);
            chart.Add(kapital);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Fondsanlage und Fondspolice im Vergleich");
            return chart;
        }

        private static BarChartDescription ErstelleVerlaufsDiagramm(AGStErgebnisse r)
        {
            var chart = new BarChartDescription();
            var achse = new XAxisTextSequence();
            var anlage = new LineSequence("Fondsanlage", FinanzplanerWPF.Common.Hilfsklassen.fpColors.Blue);
            var police = new LineSequence("Fondspolice", FinanzplanerWPF.Common.Hilfsklassen.fpColors.Green);
            // Both lists have Dauer entries; the shorter one bounds the loop anyway.
            for (int i = 0; i < r.Fondsanlage.Jahre.Count && i < r.Fondspolice.Jahre.Count; i++)
            {
                achse.Add(r.Fondsanlage.Jahre[i].Jahr.ToString());
                anlage.Add(Math.Round(r.Fondsanlage.Jahre[i].Kapitalstand_Jahresende));
                police.Add(Math.Round(r.Fondspolice.Jahre[i].Kapitalstand_Jahresende));
            }
            chart.Add(achse);
            chart.Add(anlage);
            chart.Add(police);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Verlauf des Kapitals");
            return chart;
        }

        #endregion Ergebnisdarstellung

        #region Vorgaben zurückrechnen

        /// <summary>Einmalanlage je Anlage, die nach Steuern die gewünschte Auszahlung ergibt.</summary>
        public void BerechneEinmalanlage(double auszahlung)
        {
            Eingaben.VergleichNach = eAGStBerechnungNach.Einmalanlage;
            // The upper bound starts at twice the target and LoeseJeAnlage doubles it as needed;
            // Max(…, 1) keeps it positive for a zero target.
            LoeseJeAnlage(auszahlung, (v, x) => v.Einmalanlage = x, 0, Math.Max(auszahlung, 1) * 2);
        }

        /// <summary>Monatliche Sparrate je Anlage, die nach Steuern die gewünschte Auszahlung ergibt.</summary>
        public void BerechneSparrate(double auszahlung)
        {
            Eingaben.VergleichNach = eAGStBerechnungNach.Sparrate;
            LoeseJeAnlage(auszahlung, (v, x) => v.Sparrate = x, 0, Math.Max(auszahlung, 1));
        }

        /// <summary>Bruttorendite je Anlage, mit der die Einmalanlage nach Steuern die Auszahlung erreicht.</summary>
        public void BerecheneRenditeMitEinmalanlage(double einmalanlage, double auszahlung)
        {
            Eingaben.VergleichNach = eAGStBerechnungNach.Einmalanlage;
            Eingaben.Fondsanlage.Einmalanlage = einmalanlage;
            Eingaben.Fondspolice.Einmalanlage = einmalanlage;
            // The return is searched between -20 % and 50 %, with the upper bound raised if
            // needed.
            LoeseJeAnlage(auszahlung, (v, x) => v.Rendite = x, -20, 50);
        }

        /// <summary>Bruttorendite je Anlage, mit der die Sparrate nach Steuern die Auszahlung erreicht.</summary>
        public void BerecheneRenditeMitSparrate(double sparrate, double auszahlung)
        {
            Eingaben.VergleichNach = eAGStBerechnungNach.Sparrate;
            Eingaben.Fondsanlage.Sparrate = sparrate;
            Eingaben.Fondspolice.Sparrate = sparrate;
            LoeseJeAnlage(auszahlung, (v, x) => v.Rendite = x, -20, 50);
        }

        /// <summary>
        /// Sucht per Bisektion für Fondsanlage und Fondspolice (bei Systemvergleich nur für die
        /// Fondsanlage) den Wert, bei dem das Kapital nach Steuern die Auszahlung erreicht; das
        /// Kapital steigt mit jedem der gesuchten Werte. Die obere Grenze wird verdoppelt, bis sie
        /// reicht. Ohne Anlagedauer oder ohne Lösung bleibt die Vorgabe unverändert.
        /// </summary>
        private void LoeseJeAnlage(double auszahlung, Action<AGStVorgaben, double> setze, double unten, double oben)
        {
            // One context serves both solves, so the age, duration and rates stay fixed during the
            // search.
            Kontext k = ErstelleKontext();
            if (k.Dauer <= 0)
            {
                // Thrown before any input is changed, and Ergebnisse is left as it was.
                throw new InvalidOperationException("Keine Anlagedauer.");
            }
            // In a system comparison the policy uses the fund inputs, so only the fund is solved.
            var anlagen = new List<Tuple<AGStVorgaben, bool>> { Tuple.Create(Eingaben.Fondsanlage, false) };
            if (!Eingaben.SystemVergleich)
            {
                anlagen.Add(Tuple.Create(Eingaben.Fondspolice, true));
            }
            foreach (var anlage in anlagen)
            {
                AGStVorgaben v = anlage.Item1;
                // Each evaluation writes the trial value into v and runs a full simulation, so v
                // keeps the last tried value until the final assignment.
                Func<double, double> kapital = x => { setze(v, x); return Simuliere(v, anlage.Item2, k).Kapital; };
                double u = unten;
                double o = oben;
                // Up to 30 doublings, so an upper bound of 100,000 can grow to 100,000 × 2³⁰.
                for (int i = 0; i < 30 && kapital(o) < auszahlung; i++)
                {
                    o *= 2;
                }
                // Bisection needs capital(u) ≤ target ≤ capital(o); otherwise the exception
                // reaches the caller.
                if (kapital(o) < auszahlung || kapital(u) > auszahlung)
                {
                    throw new InvalidOperationException("Die Auszahlung ist nicht erreichbar.");
                }
                // Sixty halvings keep o on the side that reaches the target before it is rounded
                // to cents.
                for (int i = 0; i < 60; i++)
                {
                    double mitte = (u + o) / 2;
                    if (kapital(mitte) < auszahlung)
                    {
                        u = mitte;
                    }
                    else
                    {
                        o = mitte;
                    }
                }
                setze(v, Math.Round(o, 2));
            }
            // Recomputes with the solved inputs so that Ergebnisse matches them.
            Berechnen();
        }

        #endregion Vorgaben zurückrechnen

        #region Übergaben

        /// <summary>Beispiel: Sparplan mit 200 € monatlich und 6 % Rendite, Fondssparplan gegen Fondspolice.</summary>
        public void BeispielSetzen()
        {
            AGStEingaben e = Eingaben;
            // Resets the inputs, loads client data from the Fall when there is one, and then
            // overwrites it with the example values.
            e.Clear();
            if (_fall != null)
            {
                e.EingabenFromFall(_fall, Zuordnung);
            }
            e.VergleichNach = eAGStBerechnungNach.Sparrate;
            e.SteuerbelastungNach = eAGStSteuerbelastungNach.ZuVerstEinkommen;
            e.Jahreseinkommen = 50000;
            e.Fondsart = eTeilfreistellung.Aktienfonds;
            e.Ausschuettungsart = eFondsAusschuettungsart.thesaurierend;
            // The allowance comes from the current calendar year.
            e.Sparerfreibetrag = Rechengroessen.SparerPauschbetrag(DateTime.Today.Year);
            e.Fondsanlage.Sparrate = 200;
            e.Fondsanlage.Rendite = 6;
            e.Fondsanlage.Ausgabekosten = 5;
            e.Fondsanlage.TER = 1.5;
            e.Fondspolice.Sparrate = 200;
            e.Fondspolice.Rendite = 6;
            e.Fondspolice.AbschlussKosten = 2.5;
            e.Fondspolice.DauerAbschlussKosten = 5;
            e.Fondspolice.Verwaltungskosten = 5;
            e.Fondspolice.SonstigeKosten = 0.5;
            e.Fondspolice.TER = 1.2;
        }

        /// <summary>
        /// Übernimmt das zu versteuernde Einkommen der Person im Jahr der Auszahlung aus der
        /// Ruhestandsplanung (sonst des letzten Planungsjahres) und rechnet danach.
        /// </summary>
        public void SetzeZuVersteurndesEinkommenRuhestand(Fall fall)
        {
            var ruhestand = new InvestitionsRechner.InvestitionsRechner(fall);
            ruhestand.Berechnen();
            // The payout year is Startjahr + Dauer. The scan keeps the first planning year at or
            // after it, or the last year when none reaches it.
            int auszahlungsjahr = ErstelleKontext().Startjahr + ErstelleKontext().Dauer;
            GuenstigerpruefungErgebnisse gefunden = null;
            foreach (GuenstigerpruefungErgebnisse jahr in ruhestand.Ergebnis.Jahre)
            {
                gefunden = jahr;
                if (jahr.Jahr >= auszahlungsjahr)
                {
                    break;
                }
            }
            if (gefunden == null)
            {
                // With no planning years the inputs stay unchanged.
                return;
            }
            Eingaben.SteuerbelastungNach = eAGStSteuerbelastungNach.ZuVerstEinkommen;
            // Switches to calculating from income and takes the person's taxable income, rounded
            // to whole euros.
            Eingaben.Jahreseinkommen = Math.Round(gefunden.GetErgebnisJahr(fall.Familienstand, Zuordnung).zu_versteuerndes_Einkommen);
        }

        /// <summary>
        /// Die Vorgaben beider Anlagen als Berechnung 1 und 2 des Kostenrechners: Einmalanlage oder
        /// Sparrate, Rendite und Anlagedauer, Kosten und Steuerangaben.
        /// </summary>
        public KostenRechner Daten2KostenRechner()
        {
            AGStEingaben e = Eingaben;
            KostenRechner kostenRechner = new KostenRechner();
            KostenRechnerEingaben anlage = kostenRechner.Berechnung1.Eingaben;
            anlage.Bezeichnung = "Fondsanlage";
            anlage.SteuerEingaben.Steuern = e.Ausschuettungsart == eFondsAusschuettungsart.ausschuettend ? eSteuerart.FondsbesteuerungAb2018Ausschuettend : eSteuerart.FondsbesteuerungAb2018Thesaurierend;
            anlage.SteuerEingaben.Fondsart = e.Fondsart;
            anlage.SteuerEingaben.Basiszins = e.Basiszins;
            anlage.SteuerEingaben.VorabpauschaleVerrechnen = e.VorabpauschaleVerrechnen;
            anlage.KostenStruktur = e.Fondsanlage.Kosten.DeepCopy();

            KostenRechnerEingaben police = kostenRechner.Berechnung2.Eingaben;
            police.Bezeichnung = "Fondspolice";
            // The policy is always passed on as half-income taxed, with the marginal rate from a
            // fresh context.
            police.SteuerEingaben.Steuern = eSteuerart.FondspoliceAb2018HEK;
            police.SteuerEingaben.Steuerbelastung = ErstelleKontext().Grenzsteuersatz;
            police.SteuerEingaben.AlterBeiRentenbeginn = new Alter(e.Anlage_bis_Alter);
            // In a system comparison the policy also takes the fund's cost structure.
            police.KostenStruktur = (e.SystemVergleich ? e.Fondsanlage : e.Fondspolice).Kosten.DeepCopy();

            Kontext k = ErstelleKontext();
            bool einmalanlage = e.VergleichNach == eAGStBerechnungNach.Einmalanlage;
            AGStVorgaben[] vorgaben = { e.Fondsanlage, e.SystemVergleich ? e.Fondsanlage : e.Fondspolice };
            KostenRechnerEingaben[] ziele = { anlage, police };
            for (int i = 0; i < ziele.Length; i++)
            {
                // Only the amount for the chosen mode is passed on; the other one is set to 0.
                ziele[i].Einmalanlage = einmalanlage ? vorgaben[i].Einmalanlage : 0;
                ziele[i].Sparrate = einmalanlage ? 0 : vorgaben[i].Sparrate;
                ziele[i].Rendite = vorgaben[i].Rendite;
                ziele[i].Laufzeit = k.Dauer;
            }

            // The same allowance, church tax and state settings apply to both calculations.
            foreach (KostenRechnerEingaben eingaben in new[] { anlage, police })
            {
                eingaben.SteuerEingaben.Sparerfreibetrag = e.Sparerfreibetrag;
                eingaben.SteuerEingaben.Kirchensteuerpflichtig = e.Kirchensteuerpflichtig;
                eingaben.SteuerEingaben.KirchensteuerKappung = e.KirchensteuerKappung;
                eingaben.SteuerEingaben.Bundesland = e.Bundesland;
            }
            return kostenRechner;
        }

        /// <summary>
        /// Einkommensteuer-Rechner mit dem zu versteuernden Einkommen und dem nach dem
        /// Halbeinkünfteverfahren steuerpflichtigen Ertrag der Fondspolice als Mehrung.
        /// </summary>
        public EinkommensteuerRechnerEingaben FondspoliceToEinkommensteuerrechner()
        {
            AGStEingaben e = Eingaben;
            EinkommensteuerRechnerEingaben eingaben = new EinkommensteuerRechnerEingaben();
            // This is 0 when the rate was entered directly without derived income.
            eingaben.zvE = ErstelleKontext().ZvE;
            // Comes from the last policy simulation; it is 0 under Abgeltungsteuer or before any
            // calculation.
            eingaben.EinkommensMehrungMinderung = Math.Round(_steuerpflichtigerErtragFondspolice, 2);
            eingaben.Kirchensteuerpflichtig = e.Kirchensteuerpflichtig;
            eingaben.KirchensteuerKappung = e.KirchensteuerKappung;
            eingaben.Bundesland = e.Bundesland;
            eingaben.Steuerberechnung_nach = Verheiratet(e.Familienstand) ? eSteuerTabelle.Splittingtabelle : eSteuerTabelle.Grundtabelle;
            return eingaben;
        }

        /// <summary>Die Jahreswerte beider Anlagen als je ein Tabellenblatt.</summary>
        public void ExportToExcel(string filename)
        {
            var tabellen = new List<FipoDataTable>();
            // Exports the stored Ergebnisse, so Berechnen must have run first to get any rows.
            foreach (var paar in new[] { Tuple.Create("Fondsanlage", Ergebnisse.Fondsanlage), Tuple.Create("Fondspolice", Ergebnisse.Fondspolice) })
            {
                FipoDataTable dt = new FipoDataTable { TableName = paar.Item1 };
                // The column headers go in as the first data row.
                dt.Rows.Add(new string[] { "Jahr", "Alter", "Einzahlung", "Kosten auf Einzahlung", "Nettozahlung", "Kapital Jahresanfang", "Zinsen", "Kosten auf Kapital", "Steuern", "Kapital Jahresende", "Honorar", "Vorabpauschale" });
                foreach (AGStErgebnisJahr j in paar.Item2.Jahre)
                {
                    dt.Rows.Add(new string[] { j.Jahr.ToString(), j.Alter.ToString(), j.BruttoZahlung.toEuroString(), j.KostenAufEinzahlung.toEuroString(), j.Nettozahlung.toEuroString(),
                        j.Kapitalstand_Jahresanfang.toEuroString(), j.Zinsen.toEuroString(), j.KostenAufKapital.toEuroString(), j.Steuern.toEuroString(),
                        j.Kapitalstand_Jahresende.toEuroString(), j.Honorar.toEuroString(), j.Vorabpauschale.toEuroString() });
                }
                tabellen.Add(dt);
            }
            ExcelHelper.ExportDataTableToWorksheet(tabellen, filename);
        }

        #endregion Übergaben

        #region Hilfen

        private static SidebarItemFehler Fehler(string text)
        {
            // Error entries point to tab 0, "Datenerfassung".
            return new SidebarItemFehler { Tab = 0, TabName = "Datenerfassung", Typ = eSidebarEintrag.Fehler, Text = text };
        }

        private static bool Verheiratet(eFamilienstand familienstand)
        {
            return familienstand == eFamilienstand.verheiratet || familienstand == eFamilienstand.eingetrageneLebenspartnerschaft;
        }

        /// <summary>Vollendete Lebensjahre am Stichtag.</summary>
        private static int AlterInJahren(DateTime geburtsdatum, DateTime stichtag)
        {
            // A missing birth date or a reference date before birth gives 0.
            if (!geburtsdatum.IsNotMinValue() || stichtag < geburtsdatum)
            {
                return 0;
            }
            int alter = stichtag.Year - geburtsdatum.Year;
            // One year less when the birthday has not come yet: born 15 June 1980, on 1 March 2024
            // the age is 44 - 1 = 43.
            if (stichtag.Month < geburtsdatum.Month || (stichtag.Month == geburtsdatum.Month && stichtag.Day < geburtsdatum.Day))
            {
                alter--;
            }
            return alter;
        }

        /// <summary>Teilfreistellung der Fondsart in Prozent (§ 20 InvStG).</summary>
        private static double Teilfreistellung(eTeilfreistellung fondsart)
        {
            // Percentages used as k.Teilfreistellung; any other fund type gets 0.
            switch (fondsart)
            {
                case eTeilfreistellung.Aktienfonds: return 30;
                case eTeilfreistellung.Mischfonds: return 15;
                case eTeilfreistellung.ImmobilienfondsInnland: return 60;
                case eTeilfreistellung.ImmobilienfondsAusland: return 80;
                default: return 0;
            }
        }

        #endregion Hilfen
    }
}
