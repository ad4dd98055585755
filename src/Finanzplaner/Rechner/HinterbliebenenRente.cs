/*
 * Computes, month by month from the month after the other adult's death, the statutory survivor
 * pension of the person chosen by Zuordnung. It also computes half-orphan pensions, income
 * crediting, and how long contract death benefits fill the gap to the need. Berechnen derives the
 * date of death, the deceased's pension, the death benefits and the month loop, then groups months
 * into years, discounts the gap to a required capital and stores everything in Ergebnisse.
 * DetailsSetzen and HinweisSetzen read Ergebnisse and _actualJahr, so they only make sense after
 * Berechnen. SetzeActualJahr followed by DetailsSetzen refreshes one year without recalculating.
 */
using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Rechner.Sidebar;
using Finanzplaner.SharedEnums;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Hinterbliebenenrentenrechner: die gesetzliche Witwen-/Witwerrente der Person der Zuordnung
    /// (des Hinterbliebenen) beim Tod des anderen Erwachsenen. Grundlage ist die Rente des
    /// Verstorbenen zum Todeszeitpunkt (Erwerbsminderungsrente mit Zurechnungszeit und Zugangsfaktor,
    /// nach dem Rentenbeginn die Altersrente). Im Sterbevierteljahr wird sie voll und ohne Anrechnung
    /// gezahlt, danach als große (55 %, altes Recht 60 %) oder kleine Witwenrente (25 %, nach neuem
    /// Recht höchstens 24 Monate), gekürzt um 40 % des anrechenbaren Einkommens über dem Freibetrag
    /// (26,4 × aktueller Rentenwert, je waisenrentenberechtigtes Kind 5,6 × aktueller Rentenwert,
    /// § 97 SGB VI). Je Kind des Verstorbenen kommt eine Halbwaisenrente von 10 % hinzu. Die
    /// Todesfallleistungen der Verträge decken die Lücke zum Bedarf, solange das Kapital reicht.
    /// </summary>
    public sealed class HinterbliebenenRente
    {
        /// <summary>
        /// Shares of the deceased's pension paid per month outside the Sterbevierteljahr. During
        /// the first three months the loop uses 1.0 instead.
        /// </summary>
        private const double AnteilGrosseWitwenrente = 0.55;
        private const double AnteilGrosseWitwenrenteAltesRecht = 0.60;
        private const double AnteilKleineWitwenrente = 0.25;
        private const double AnteilHalbwaisenrente = 0.10;
        /// <summary>
        /// Counted in months after death: under new law month 24 is the last with a small pension,
        /// and month 25 yields keine unless the large pension applies.
        /// </summary>
        private const int MonateKleineWitwenrente = 24;
        private const int MonateSterbevierteljahr = 3;
        /// <summary>Höchstalter des Kindes für die Halbwaisenrente (Ausbildung, § 48 Abs. 4 SGB VI).</summary>
        private const int AlterEndeHalbwaisenrente = 27;

        /// <summary>
        /// Every calculation reads from this case. DetailsSetzen changes only a deep copy of it.
        /// </summary>
        private readonly Fall _fall;

        /// <summary>
        /// The calendar year whose details are shown. Berechnen pulls it into the range of computed
        /// years before calling DetailsSetzen.
        /// </summary>
        private int _actualJahr;

        public HinterbliebenenRente(Fall fall)
        {
            this._fall = fall;
            // The default survivor is Kunde, which makes Partner the deceased.
            this.Zuordnung = eZuordnung.Kunde;
            // Starts with an empty result so Ergebnisse is never null before the first Berechnen.
            this.Ergebnisse = new HinterbliebenenRenteErgebnisse();
        }

        /// <summary>Der Hinterbliebene; der Verstorbene ist der andere Erwachsene.</summary>
        public eZuordnung Zuordnung { get; set; }

        public HinterbliebenenRenteErgebnisse Ergebnisse { get; set; }

        private Erwachsener Hinterbliebener => this._fall.GetPersonFromZuordnung(this.Zuordnung);

        /// <summary>
        /// Only Partner as survivor makes Kunde the deceased. Every other Zuordnung, Kunde
        /// included, makes Partner the deceased.
        /// </summary>
        private eZuordnung ZuordnungVerstorbener => this.Zuordnung == eZuordnung.Partner ? eZuordnung.Kunde : eZuordnung.Partner;

        private Erwachsener Verstorbener => this._fall.GetPersonFromZuordnung(this.ZuordnungVerstorbener);

        /// <summary>Setzt das Jahr, dessen Details (Günstigerprüfung, Jahresdiagramm) gezeigt werden.</summary>
        public void SetzeActualJahr(int jahr)
        {
            this._actualJahr = jahr;
        }

        /// <summary>
        /// Freibetrag der Einkommensanrechnung im Monat (§ 97 Abs. 2 SGB VI): 26,4 × aktueller
        /// Rentenwert, je waisenrentenberechtigtes Kind 5,6 × aktueller Rentenwert.
        /// </summary>
        internal static double Freibetrag(double rentenwert, int anzahlKinder)
        {
            // Example with a Rentenwert of 40 and two children: 26.4 × 40 = 1056 plus 2 × 5.6 × 40
            // = 448, giving 1504 per month. Without children the result is 1056.
            return 26.4d * rentenwert + anzahlKinder * 5.6d * rentenwert;
        }

        /// <summary>Kürzung der Hinterbliebenenrente: 40 % des anrechenbaren Einkommens über dem Freibetrag.</summary>
        internal static double Kuerzung(double anrechenbaresEinkommen, double freibetrag)
        {
            // Example: an income of 2000 against an allowance of 1504 gives (2000 − 1504) × 0.4 =
            // 198.40. Income at or below the allowance gives 0, never a negative cut.
            return Math.Max(0d, anrechenbaresEinkommen - freibetrag) * 0.4d;
        }

        /// <summary>
        /// Altes Recht (§ 255 Abs. 5 SGB VI, Hinweistext): Tod vor 2002, oder Ehe vor 2002 und
        /// mindestens ein Ehepartner vor dem 02.01.1962 geboren.
        /// </summary>
        internal static bool AltesRecht(DateTime tod, DateTime hochzeit, DateTime geburtVerstorbener, DateTime geburtHinterbliebener)
        {
            // Any death before 2002 is old law, whatever the wedding or birth dates.
            if (tod < new DateTime(2002, 1, 1))
            {
                return true;
            }
            DateTime stichtag = new DateTime(1962, 1, 2);
            // DateTime.MinValue stands for an unknown wedding date and gives new law. Otherwise
            // the marriage must predate 2002 and one spouse must be born before the cutoff; for
            // example, married 1995 with one spouse born 1960 gives true, while both born 1965
            // gives false.
            return hochzeit > DateTime.MinValue && hochzeit < new DateTime(2002, 1, 1)
                && (geburtVerstorbener < stichtag || geburtHinterbliebener < stichtag);
        }

        /// <summary>
        /// Art der Witwenrente im Monat: groß mit Erreichen der Altersgrenze des Todesjahres oder
        /// solange ein Kind unter 18 erzogen wird, sonst klein (nach neuem Recht nur 24 Monate).
        /// </summary>
        internal static eHinterbliebenenRenteArt RentenArt(AlterErgebnis alter, int todesjahr, bool kindUnter18, bool altesRecht, int monatNachTod)
        {
            // The age threshold is taken for the year of death, so it stays fixed for the whole
            // run. A child under 18 makes the pension large at any age of the survivor.
            if (kindUnter18 || alter.MonateGesamt >= Rechengroessen.AnspruchAlterGrosseWitwenrente(todesjahr).MonateGesamt)
            {
                return altesRecht ? eHinterbliebenenRenteArt.grosseWitwenRente60 : eHinterbliebenenRenteArt.grosseWitwenRente55;
            }
            // Under old law the small pension has no 24-month limit. Under new law months after 24
            // give keine, but because the survivor keeps ageing, a later month can still reach the
            // threshold above and become large again.
            if (altesRecht || monatNachTod <= MonateKleineWitwenrente)
            {
                return eHinterbliebenenRenteArt.kleineWitwenRente;
            }
            return eHinterbliebenenRenteArt.keine;
        }

        internal static double Anteil(eHinterbliebenenRenteArt art)
        {
            // Unknown kinds, keine included, map to 0. In the approximation path this makes the
            // pension before crediting 0.
            switch (art)
            {
                case eHinterbliebenenRenteArt.grosseWitwenRente55: return AnteilGrosseWitwenrente;
                case eHinterbliebenenRenteArt.grosseWitwenRente60: return AnteilGrosseWitwenrenteAltesRecht;
                case eHinterbliebenenRenteArt.kleineWitwenRente: return AnteilKleineWitwenrente;
                default: return 0d;
            }
        }

        /// <summary>Gleichbleibende monatliche Entnahme, die ein Kapital über die Monate bei der Rendite (% p.a.) aufbraucht.</summary>
        internal static double Verrentung(double kapital, int monate, double renditeProzent)
        {
            // Empty capital or no months give no withdrawal, which also keeps the even split below
            // from dividing by zero months.
            if (kapital <= 0d || monate <= 0)
            {
                return 0d;
            }
            // Converts the yearly rate to the equivalent monthly rate, e.g. 3 % p.a. → 1.03^(1/12)
            // − 1 ≈ 0.2466 % per month.
            double i = Math.Pow(1d + renditeProzent / 100d, 1d / 12d) - 1d;
            if (i == 0d)
            {
                // At 0 % the annuity formula would divide by zero, so the capital is split evenly:
                // 12000 over 12 months gives 1000.
                return kapital / monate;
            }
            // Annuity payment that, with interest credited monthly, brings the capital to exactly
            // 0 after the last month.
            return kapital * i / (1d - Math.Pow(1d + i, -monate));
        }

        /// <summary>
        /// Rechnet den Verlauf Monat für Monat vom Monat nach dem Tod bis zum Ende der Versorgung,
        /// fasst ihn in Jahreswerte, setzt Details, Hinweise und Diagramme.
        /// </summary>
        public void Berechnen(eBerechnungsmodus modus = eBerechnungsmodus.NachAenderung)
        {
            HinterbliebenenRenteErgebnisse e = new HinterbliebenenRenteErgebnisse();
            Erwachsener hinterbliebener = this.Hinterbliebener;
            Erwachsener verstorbener = this.Verstorbener;
            Rentenangaben ra = hinterbliebener.Rentenangaben;
            DateTime prognosedatum = this._fall.Prognosedatum;
            eBundesland bundesland = verstorbener.Bundesland;
            double steigerung = this._fall.Rentenwert_Steigerung;

            // By default death is assumed on the first day of the forecast month.
            DateTime tod = new DateTime(prognosedatum.Year, prognosedatum.Month, 1);
            // A stated age at death in months overrides that: the deceased's birth month plus
            // those months. For example, born 03/1970 with 660 months gives 03/2025.
            if (ra.Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod != null && ra.Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.MonateGesamt != 0)
            {
                DateTime geburtsmonat = new DateTime(verstorbener.Geburtsdatum.Year, verstorbener.Geburtsdatum.Month, 1);
                tod = geburtsmonat.AddMonths(ra.Hinterbliebenenversorgung_Alter_des_versicherten_bei_Tod.MonateGesamt);
            }
            e.TodesZeitpunkt = tod;
            e.AlterPartnerZumTodesZeitpunkt = AlterErgebnis.Erstelle(hinterbliebener.Geburtsdatum, tod, true);
            e.AlterPartnerZumTodesZeitpunkt2 = AlterErgebnis.Erstelle(verstorbener.Geburtsdatum, tod, true);
            // A death date before the forecast month means the stated age lies in the past. The
            // calculation still runs, but a sidebar error is added.
            e.ZeigeWarnungSterbeAlter = tod < new DateTime(prognosedatum.Year, prognosedatum.Month, 1) ? eVisibility.Visible : eVisibility.Collapsed;
            if (e.ZeigeWarnungSterbeAlter == eVisibility.Visible)
            {
                e.FehlerListe.Add(new SidebarItemFehler { Text = e.WarnungSterbeAlter });
            }
            bool altesRecht = AltesRecht(tod, this._fall.Hochzeitsdatum, verstorbener.Geburtsdatum, hinterbliebener.Geburtsdatum);
            // Flags marriages shorter than one year at death, e.g. married 06/2024 and died
            // 03/2025. An unknown wedding date never sets the flag.
            e.ZeigeHinweisEhedauer = this._fall.Hochzeitsdatum > DateTime.MinValue && this._fall.Hochzeitsdatum.AddYears(1) > tod ? eVisibility.Visible : eVisibility.Collapsed;

            // Rente des Verstorbenen zum Todeszeitpunkt.
            double renteVerstorbener = RenteVerstorbener(verstorbener, tod, e);
            // The Rentenwert at death is the base for dynamik: every later amount is scaled by
            // rentenwert / rentenwertTod.
            double rentenwertTod = Rechengroessen.Rentenwert(tod.Year, tod.Month, bundesland, steigerung);
            double eigeneAltersrente = EigeneAltersrente(hinterbliebener);
            DateTime eigenerRentenbeginn = Rentenbeginn(hinterbliebener);

            // Bedarf: die gewünschte Netto-Versorgung mit Dynamik, sonst das heutige Nettoeinkommen beider.
            e.JetzigesNettoeinkommen = Netto(hinterbliebener);
            e.BeschriftungJetzigesNettoeinkommen = "jetziges Nettoeinkommen " + hinterbliebener.Vorname;
            e.SummeNettoeinkommen = e.JetzigesNettoeinkommen + Netto(verstorbener);
            // A desired provision of 0 means none was entered, so the combined current net income
            // of both adults serves as the need.
            double bedarf = ra.gewuenschte_Hinterbliebenenversorgung != 0d ? ra.gewuenschte_Hinterbliebenenversorgung : e.SummeNettoeinkommen;

            // Todesfallleistungen der Verträge des Verstorbenen und ihre Verrentung.
            DateTime ende = ra.Ergebnisse.HinterbliebenenversorgungAuszahlungsdauerZeitpunkt;
            // The end falls back from the payout duration to the calculation end and finally to 30
            // years after death, so ende always lies after tod.
            if (ende <= tod)
            {
                ende = ra.Ergebnisse.Berechnung_bis_Zeitpunkt;
            }
            if (ende <= tod)
            {
                ende = tod.AddYears(30);
            }
            // Counts whole calendar months and ignores days: death 03/2025 with end 12/2025 gives
            // 9, so the loop covers 04/2025 to 12/2025. An end later in the same month gives 0 and
            // no loop.
            int monate = (ende.Year * 12 + ende.Month) - (tod.Year * 12 + tod.Month);
            double rendite = ra.HinterbliebenenversorgungVerrentungsrendite;
            SetzeTodesfallleistungen(e, tod, monate, rendite, modus);

            List<Kind> waisen = new List<Kind>();
            List<Kind> kinder = new List<Kind>();
            // Inactive children and children born after the end never count. All remaining
            // children count for the under-18 check, but only those whose Zuordnung differs from
            // the survivor's count as orphans.
            foreach (Kind kind in this._fall.Kinder.Liste)
            {
                if (!kind.Aktiv || kind.Geburtsdatum > ende)
                {
                    continue;
                }
                kinder.Add(kind);
                if (kind.Zuordnung != this.Zuordnung)
                {
                    waisen.Add(kind);
                }
            }

            // The lump-sum death benefits form the capital that covers the gap. It earns the same
            // monthly rate that Verrentung uses.
            double kapital = e.vorhandeneTodesfallleistungen;
            double zinsMonat = Math.Pow(1d + rendite / 100d, 1d / 12d) - 1d;
            HinterbliebenenRenteErgebnisJahr jahr = null;
            bool ersterRegulaererMonat = true;
            // Month m lies m months after death, and m = 1 to 3 form the Sterbevierteljahr.
            for (int m = 1; m <= monate; m++)
            {
                DateTime datum = tod.AddMonths(m);
                AlterErgebnis alter = AlterErgebnis.Erstelle(hinterbliebener.Geburtsdatum, datum, true);
                double rentenwert = Rechengroessen.Rentenwert(datum.Year, datum.Month, bundesland, steigerung);
                // Without a Rentenwert at death, amounts stay unscaled. Example: 40 at death and
                // 42 later gives 1.05.
                double dynamik = rentenwertTod > 0d ? rentenwert / rentenwertTod : 1d;
                int anzahlWaisen = 0;
                bool kindUnter18 = false;
                foreach (Kind kind in kinder)
                {
                    if (kind.Geburtsdatum > datum)
                    {
                        continue;
                    }
                    // Any child under 18 makes the pension large. Orphans add to the half-orphan
                    // count only while younger than AlterEndeHalbwaisenrente.
                    int alterKind = AlterErgebnis.Erstelle(kind.Geburtsdatum, datum, true).Jahre;
                    kindUnter18 |= alterKind < 18;
                    if (waisen.Contains(kind) && alterKind < AlterEndeHalbwaisenrente)
                    {
                        anzahlWaisen++;
                    }
                }

                HinterbliebenenRenteErgebnisJahr monat = new HinterbliebenenRenteErgebnisJahr();
                monat.Nummer = m;
                monat.Datum = new Date(datum.Year, datum.Month);
                monat.Jahr = datum.Year;
                monat.Alter = alter;
                monat.RentenWert = rentenwert;
                monat.AnzahlKinderU18 = anzahlWaisen;
                monat.AnzahlAktiveKinder = anzahlWaisen;
                // Each orphan adds 10 % of the deceased's pension scaled by dynamik, e.g. 1500 ×
                // 1.05 × 0.10 × 2 = 315.00.
                monat.Halbwaisenrente = Math.Round(renteVerstorbener * dynamik * AnteilHalbwaisenrente * anzahlWaisen, 2);

                bool sterbevierteljahr = m <= MonateSterbevierteljahr;
                monat.RentenArt = RentenArt(alter, tod.Year, kindUnter18, altesRecht, m);
                // In the Sterbevierteljahr the full pension is paid whatever RentenArt says.
                monat.RentenAnteil = sterbevierteljahr ? 1d : Anteil(monat.RentenArt);
                // When the survivor pension is entered rather than approximated, the entered
                // amount scaled by dynamik is used and RentenAnteil is ignored; only the kind
                // keine sets it to 0.
                if (ra.VorgabeHinterbliebenenRente != eVorgabeRente.Naeherungsverfahren)
                {
                    monat.HinterbliebenenRenteVorAnrechnung = monat.RentenArt == eHinterbliebenenRenteArt.keine ? 0d : ra.VorhandeneHinterbliebenenRenteGesetzlich * dynamik;
                }
                else
                {
                    // Approximation: deceased's pension × dynamik × share, e.g. 1500 × 1.0 × 0.55
                    // = 825.00.
                    monat.HinterbliebenenRenteVorAnrechnung = Math.Round(renteVerstorbener * dynamik * monat.RentenAnteil, 2);
                }

                // Einkommensanrechnung (nicht im Sterbevierteljahr, § 97 Abs. 1 SGB VI).
                bool imRuhestand = datum >= eigenerRentenbeginn;
                // From the survivor's own retirement start, the own pension scaled by dynamik is
                // credited; before it, the gross salary is credited. The allowance uses the orphan
                // count of this month.
                SetzeAnrechnung(monat, hinterbliebener, imRuhestand, eigeneAltersrente * dynamik);
                monat.Anrechnungsgrenze = Freibetrag(rentenwert, anzahlWaisen);
                // The cut is capped at the pension itself, so HinterbliebenenRente never drops
                // below 0: a pension of 825 against a cut of 900 leaves 0.
                if (!sterbevierteljahr && monat.HinterbliebenenRenteVorAnrechnung > 0d)
                {
                    monat.DiffAnrechnenbaresEinkommen = Kuerzung(monat.AnrechenbaresEinkommen, monat.Anrechnungsgrenze);
                    monat.KuerzungAnrechnung = Math.Min(monat.DiffAnrechnenbaresEinkommen, monat.HinterbliebenenRenteVorAnrechnung);
                }
                monat.HinterbliebenenRente = monat.HinterbliebenenRenteVorAnrechnung - monat.KuerzungAnrechnung;
                monat.AnrechnungseintraegeTTT = monat.UpdateAnrechnungseintraegeTTT(altesRecht);
                monat.Beschreibung = sterbevierteljahr ? "Sterbevierteljahr" : monat.RentenArt.stringValueOf();

                // Own net income is the current net salary before the survivor's retirement and
                // the dynamic own pension afterwards.
                double eigenesNetto = imRuhestand ? eigeneAltersrente * dynamik : e.JetzigesNettoeinkommen;
                // Nettoeinkommen includes the monthly withdrawal from death benefits. The gap
                // below subtracts it again because the capital is drawn directly instead.
                monat.Nettoeinkommen = eigenesNetto + monat.HinterbliebenenRente + monat.Halbwaisenrente + e.RentenausTodesfallleistungen;
                // The need grows per whole calendar year since death, e.g. at 2 % three years
                // later the factor is 1.061208.
                monat.Bedarf = bedarf * Math.Pow(1d + ra.gewuenschte_Hinterbliebenenversorgung_Dynamik / 100d, datum.Year - tod.Year);

                // Das Kapital der Todesfallleistungen deckt die Lücke, solange es reicht.
                monat.Zinsen = kapital * zinsMonat;
                // Interest is credited before the withdrawal, and the withdrawal never exceeds the
                // capital. So Kapital stays at 0 or above and stops covering the gap once used up.
                // Einzahlung records the withdrawal as a negative amount.
                kapital += monat.Zinsen;
                double luecke = Math.Max(0d, monat.Bedarf - (monat.Nettoeinkommen - e.RentenausTodesfallleistungen));
                double entnahme = Math.Min(kapital, luecke);
                kapital -= entnahme;
                monat.Einzahlung = -entnahme;
                monat.Kapital = kapital;
                e.Monatswerte.Add(monat);

                // The first month after the Sterbevierteljahr (m = 4) supplies the summary values
                // and allowance notes. With three months or fewer they remain unset.
                if (!sterbevierteljahr && ersterRegulaererMonat)
                {
                    ersterRegulaererMonat = false;
                    e.HinterbliebenenRente = monat.HinterbliebenenRenteVorAnrechnung;
                    e.HinterbliebenenRenteNachAnrechnung = monat.HinterbliebenenRente;
                    e.Einkommennsanrechnung = monat.KuerzungAnrechnung;
                    e.HalbWaisenRenten = monat.Halbwaisenrente;
                    e.HinterbliebenenRenteTyp = monat.RentenArt.stringValueOf();
                    e.ZeigeEinkommennsanrechnung = monat.KuerzungAnrechnung > 0d ? eVisibility.Visible : eVisibility.Collapsed;
                    e.Hinweis6 = "Freibetrag: 26,4 x aktueller Rentenwert (" + monat.RentenWert.toEuroString() + ") = " + (26.4d * monat.RentenWert).toEuroString() + " monatlich";
                    e.Hinweis7 = "je waisenrentenberechtigtes Kind 5,6 x aktueller Rentenwert = " + (5.6d * monat.RentenWert).toEuroString() + " monatlich";
                }

                // A new year row starts whenever the calendar year changes, so the first and last
                // years can hold fewer than twelve months.
                if (jahr == null || jahr.Jahr != datum.Year)
                {
                    jahr = new HinterbliebenenRenteErgebnisJahr { Jahr = datum.Year, Nummer = e.Jahreswerte.Count + 1, Datum = new Date(datum.Year, 12), Alter = alter };
                    e.Jahreswerte.Add(jahr);
                }
                // DetailsSetzen treats a year's pension, need and half-orphan values as totals by
                // dividing them by the month count. Kapital, RentenWert and RentenArt take the
                // last month's value instead, and the child count takes the year's highest.
                jahr.Add(monat);
                jahr.Kapital = monat.Kapital;
                jahr.RentenWert = rentenwert;
                jahr.AnzahlKinderU18 = Math.Max(jahr.AnzahlKinderU18, anzahlWaisen);
                jahr.RentenArt = monat.RentenArt;
            }
            foreach (HinterbliebenenRenteErgebnisJahr j in e.Jahreswerte)
            {
                e.JahreSumme.Add(j);
            }
            // Without any months, both bounds fall back to the year of death.
            e.ErstesJahr = e.Jahreswerte.Count > 0 ? e.Jahreswerte[0].Jahr : tod.Year;
            e.LetztesJahr = e.Jahreswerte.Count > 0 ? e.Jahreswerte[e.Jahreswerte.Count - 1].Jahr : tod.Year;
            e.ZeigeHalbWaisenRente = e.JahreSumme.Halbwaisenrente != 0d ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeMonatswerte = ra.HinterbliebenenRenteZeigeMonatswerte ? eVisibility.Visible : eVisibility.Collapsed;
            e.ZeigeJahreswerte = ra.HinterbliebenenRenteZeigeMonatswerte ? eVisibility.Collapsed : eVisibility.Visible;
            e.ZeigeBerechnung = eVisibility.Visible;
            e.ZeigeHinweis = eVisibility.Visible;
            e.ZeigeHinterbliebenenRenteErgebnisEingabe = ra.VorgabeHinterbliebenenRente != eVorgabeRente.Naeherungsverfahren ? eVisibility.Visible : eVisibility.Collapsed;
            e.BeschriftungBerechnung = "Berechnung der Hinterbliebenenrente für " + hinterbliebener.Vorname;
            e.BeschriftungAlterBeiTod = "Alter des Versicherten (" + verstorbener.Vorname + ") beim Tod";
            e.BeschriftungAlterBeiTodPartner = "Alter des Hinterbliebenen (" + hinterbliebener.Vorname + ") beim Tod";

            // Kapital, das die Lücke bis zum Ende deckt, abgezinst auf den Todeszeitpunkt.
            double barwert = 0d;
            // Present value at death of every month's gap, with month i + 1 discounted i + 1
            // times. For example, a gap of 500 in month 1 at 0.2466 % counts 498.77.
            for (int i = 0; i < e.Monatswerte.Count; i++)
            {
                HinterbliebenenRenteErgebnisJahr mw = e.Monatswerte[i];
                double luecke = Math.Max(0d, mw.Bedarf - (mw.Nettoeinkommen - e.RentenausTodesfallleistungen));
                barwert += luecke / Math.Pow(1d + zinsMonat, i + 1);
            }
            e.ErforderlichesVerrentungskapital = Math.Round(barwert, 2);
            // Only the part not already covered by existing death benefits is reported as the
            // additional sum needed.
            e.ErforderlicheTodesfallSumme = Math.Max(0d, e.ErforderlichesVerrentungskapital - e.vorhandeneTodesfallleistungen);

            // Ergebnisse is replaced here because DetailsSetzen and HinweisSetzen read
            // this.Ergebnisse.
            this.Ergebnisse = e;
            if (this._actualJahr < e.ErstesJahr || this._actualJahr > e.LetztesJahr)
            {
                // Clamps the forecast year into the computed range, e.g. years 2025 to 2050 turn
                // 2060 into 2050 and 2010 into 2025. A year already in range is kept.
                this._actualJahr = Math.Max(e.ErstesJahr, Math.Min(ra.WRRentenPrognoseJahr, e.LetztesJahr));
            }
            e.ChartVerlauf = ErstelleVerlauf(e);
            DetailsSetzen();
            HinweisSetzen();
        }

        /// <summary>
        /// Monatliche Rente des Verstorbenen zum Todeszeitpunkt: nach seinem Rentenbeginn die
        /// Altersrente, davor die volle Erwerbsminderungsrente mit Zurechnungszeit und Zugangsfaktor.
        /// </summary>
        private double RenteVerstorbener(Erwachsener verstorbener, DateTime tod, HinterbliebenenRenteErgebnisse e)
        {
            RentenanspruchRechner anspruch = new RentenanspruchRechner();
            anspruch.Eingaben.UebernehmeAusFall(this._fall, this.ZuordnungVerstorbener);
            // The deceased's claim is computed with the date of death as forecast date.
            anspruch.Eingaben.Prognosedatum = tod;
            anspruch.Berechnen(-1d, false);
            // Past the deceased's retirement start the old-age pension counts unreduced. Before
            // it, the disability pension with Zurechnungszeit is reduced by 1 − Zugangsfaktor.
            if (tod >= Rentenbeginn(verstorbener))
            {
                e.RenteVorAbschlag = anspruch.Ergebnis.Altersrente;
                e.RentenAbschlag = 0d;
            }
            else
            {
                e.RenteVorAbschlag = Math.Round(anspruch.Ergebnis.RenteZurechnung, 2);
                // Example: a Zugangsfaktor of 0.892 gives an Abschlag of 0.108, so 1000 loses
                // 108.00 and leaves 892.00.
                e.RentenAbschlag = 1d - ErwerbsminderungsRente.Zugangsfaktor(verstorbener.Geburtsdatum, tod);
            }
            e.RentenAbschlagEuro = Math.Round(e.RenteVorAbschlag * e.RentenAbschlag, 2);
            e.RenteNachAbschlag = e.RenteVorAbschlag - e.RentenAbschlagEuro;
            e.VorhandeneErwerbsminderungsrente = e.RenteNachAbschlag;
            return e.RenteNachAbschlag;
        }

        private double EigeneAltersrente(Erwachsener hinterbliebener)
        {
            RentenanspruchRechner anspruch = new RentenanspruchRechner();
            // Unlike RenteVerstorbener, the forecast date stays as taken from the case.
            anspruch.Eingaben.UebernehmeAusFall(this._fall, this.Zuordnung);
            anspruch.Berechnen(-1d, false);
            return anspruch.Ergebnis.Altersrente;
        }

        private static DateTime Rentenbeginn(Erwachsener person)
        {
            // Uses the desired start first, then the statutory start, and finally the 67th
            // birthday; DateTime.MinValue counts as not set.
            DateTime beginn = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt;
            if (beginn == DateTime.MinValue)
            {
                beginn = person.Rentenangaben.Ergebnisse.RegelaltersrentenbeginnZeitpunkt;
            }
            return beginn == DateTime.MinValue ? person.Geburtsdatum.AddYears(67) : beginn;
        }

        private static double Netto(Erwachsener person)
        {
            // A non-zero deviating net salary takes precedence over the computed one.
            return person.Gehaltsangaben.AbweichendesNettogehalt != 0d ? person.Gehaltsangaben.AbweichendesNettogehalt : person.Gehaltsangaben.NettoGehalt;
        }

        /// <summary>
        /// Anrechenbares Einkommen (§ 18b SGB IV) mit den pauschalen Abzügen: Arbeitsentgelt 40 %,
        /// Beamtenbezüge 27,5 %, gesetzliche Rente 14 %.
        /// </summary>
        private static void SetzeAnrechnung(HinterbliebenenRenteErgebnisJahr monat, Erwachsener person, bool imRuhestand, double eigeneRente)
        {
            HinterbliebenenRenteAnrechnung a = new HinterbliebenenRenteAnrechnung();
            // Only one income source is credited per month: the own pension in retirement,
            // otherwise the salary, never both.
            if (imRuhestand)
            {
                a.Beschreibung = "eigene gesetzliche Rente";
                a.Betrag = eigeneRente;
                a.Anteil = 14d;
            }
            else
            {
                bool beamter = BerufsgruppeConverter.isBeamter(person.Berufsgruppe);
                a.Beschreibung = beamter ? "Beamtenbezüge" : "Arbeitsentgelt";
                a.Betrag = person.Gehaltsangaben.Bruttogehalt;
                a.Anteil = beamter ? 27.5d : 40d;
            }
            // Examples: a gross of 3000 as employee → 3000 × 0.60 = 1800; as civil servant → 2175;
            // an own pension of 1200 → 1032.
            a.NettoAnrechnung = a.Betrag * (1d - a.Anteil / 100d);
            // A zero amount adds no list entry, but AnrechenbaresEinkommen is still set, to 0.
            if (a.Betrag != 0d)
            {
                monat.Anrechnungseintraege.Add(a);
            }
            monat.AnrechenbaresEinkommen = a.NettoAnrechnung;
        }

        /// <summary>
        /// Todesfallleistungen der gültigen Personenversicherungen des Verstorbenen: das Kapital wird
        /// über die Versorgungsdauer verrentet, eine Todesfallrente zählt monatlich.
        /// </summary>
        private void SetzeTodesfallleistungen(HinterbliebenenRenteErgebnisse e, DateTime tod, int monate, double rendite, eBerechnungsmodus modus)
        {
            foreach (SonstigeVersicherung v in this._fall.SonstigeVersicherungen.Liste)
            {
                // Only active contracts that are valid at death and whose benefits apply to the
                // deceased count.
                if (!v.Aktiv || !v.IsVertragGueltig(tod) || !v.LeistungenBeruecksichtigen(this.ZuordnungVerstorbener))
                {
                    continue;
                }
                SonstigeVersicherungLeistung leistung = v.GetLeistungen(modus);
                LeistungenTodesfall t = leistung != null ? leistung.Todesfall : null;
                if (t == null)
                {
                    continue;
                }
                // Guaranteed and surplus parts are added, both for the lump sum and for the death
                // annuity.
                double auszahlung = t.TodesfallleistungGarantiert + t.TodesfallleistungUeberschuss;
                double rente = t.TodesfallrenteGarantiert + t.TodesfallrenteUeberschuss;
                if (auszahlung == 0d && rente == 0d)
                {
                    continue;
                }
                // The monthly withdrawal is the annuity of the lump sum over the whole provision
                // period plus the agreed death annuity. For example, 120000 at 0 % over 240 months
                // gives 500, plus a 200 annuity makes 700.00.
                double entnahme = Math.Round(Verrentung(auszahlung, monate, rendite) + rente, 2);
                e.RentenausTodesfallleistungenListe.Add(new TodesfallLeistungenHelperResultEintrag { Beschreibung = v.Beschreibung, Auszahlung = auszahlung, Entnahme = entnahme });
                // The lump sums add up to the start capital of the month loop, and the withdrawals
                // to the amount counted in Nettoeinkommen.
                e.vorhandeneTodesfallleistungen += auszahlung;
                e.RentenausTodesfallleistungen += entnahme;
            }
            e.RentenausTodesfallleistungenTTT = "<p>Die vorhandenen Todesfallleistungen von " + e.vorhandeneTodesfallleistungen.toEuroString()
                + " ergeben bei einer Verrentungsrendite von " + rendite.toProzentString(true) + " über " + monate + " Monate eine monatliche Entnahme von "
                + e.RentenausTodesfallleistungen.toEuroString() + " (einschließlich vereinbarter Todesfallrenten).</p>";
        }

        /// <summary>
        /// Details des gewählten Jahres: Günstigerprüfung auf einer Kopie des Falls ohne das
        /// Einkommen des Verstorbenen, mit der Hinterbliebenenrente als Einnahme des Hinterbliebenen.
        /// </summary>
        public void DetailsSetzen()
        {
            HinterbliebenenRenteErgebnisse e = this.Ergebnisse;
            HinterbliebenenRenteErgebnisJahr j = e.Jahreswerte.Find(x => x.Jahr == this._actualJahr);
            RentenErgebnisseDetails d = new RentenErgebnisseDetails();
            // The details object is replaced even when the year is not found, so values from an
            // earlier year do not remain.
            e.Details = d;
            if (j == null)
            {
                return;
            }
            int monate = e.Monatswerte.FindAll(x => x.Jahr == j.Jahr).Count;
            // Year values are totals, so dividing by that year's months gives a monthly average; a
            // first year with 9 months divides by 9.
            double rente = monate > 0 ? j.HinterbliebenenRente / monate : 0d;
            d.Bedarf = monate > 0 ? j.Bedarf / monate : 0d;
            d.BruttoRente = rente;

            // The tax check runs on a deep copy: the deceased's salary is set to 0 and the
            // survivor pension is added as monthly income from January to December of the year.
            // The real case is left untouched.
            Fall kopie = this._fall.DeepCopy();
            kopie.GetPersonFromZuordnung(this.ZuordnungVerstorbener).Gehaltsangaben.Bruttogehalt = 0d;
            DateTime beginn = new DateTime(j.Jahr, 1, 1);
            if (rente != 0d)
            {
                kopie.Einnahmen.Liste.Add(new Einnahme(kopie, "gesetzliche Hinterbliebenenrente", this.Zuordnung, rente, eZahlungsweise.Monat, 0d, beginn,
                    beginn.AddYears(1).AddMonths(-1), eEinnahmeart.GesetzlicheHinterbliebenenrente));
            }
            // Every income's payment stream on the copy is recalculated, so the added pension has
            // payments for the check.
            foreach (Einnahme einnahme in kopie.Einnahmen.Liste)
            {
                einnahme.Zahlungsstrom.Berechne();
            }
            e.gpRente = BeamtenPension.GuenstigerpruefungJahr(kopie, j.Jahr);
            d.gpErgebnisse2 = e.gpRente;
            double steuern = 0d;
            foreach (GuenstigerpruefungZDetail z in e.gpRente.ZDetails)
            {
                if (!z.BeruecksichtigenByZuordnung(this.Zuordnung))
                {
                    continue;
                }
                // Tax and social contributions are turned into monthly values by dividing by 12.
                steuern += z.SteuerSV / 12d;
                // The survivor pension goes to statutory claims, paying-out contracts go to
                // private contracts, and everything else goes to further income; only items for
                // the survivor count.
                if (z.Einnahmeart == eEinnahmeart.GesetzlicheHinterbliebenenrente && !z.Auszahlungsphase)
                {
                    d.GesetzlicheAnspruecheListe.Add(z);
                    d.RenteNachSteuern += z.MonatswertNetto;
                }
                else if (z.Auszahlungsphase)
                {
                    d.VorhandenePrivateVerträgeListe.Add(z);
                    d.BruttoPrivatVertraege += z.Monatswert;
                    d.VorhandenePrivateBU += z.MonatswertNetto;
                }
                else
                {
                    d.WeitereEinnahmenListe.Add(z);
                    d.BruttoWeitereEinnahmen += z.Monatswert;
                    d.WeitereEinnahmen += z.MonatswertNetto;
                }
            }
            // Die Halbwaisenrenten sind steuerfreie Einnahmen der Kinder und zählen netto zur Versorgung.
            double halbwaisen = monate > 0 ? j.Halbwaisenrente / monate : 0d;
            d.Rente = d.RenteNachSteuern + halbwaisen;
            d.GesetzlicheAnsprueche = d.Rente;
            d.VorhandenePrivateBUnachSteuern = d.VorhandenePrivateBU;
            d.SteuernGesamt = steuern;
            // Versorgungsluecke is clipped at 0 for the chart, while VersorgungslueckeGUI keeps
            // the sign. For example, a need of 3000 against 3200 of income gives 0 and +200.
            d.Versorgungsluecke = Math.Max(0d, d.Bedarf - (d.Rente + d.VorhandenePrivateBU + d.WeitereEinnahmen));
            d.VersorgungslueckeGUI = d.Rente + d.VorhandenePrivateBU + d.WeitereEinnahmen - d.Bedarf;
            e.ChartJahr = ErstelleJahr(d, j.Jahr);
        }

        /// <summary>Setzt den Hinweistext zur Berechnung (Art, Anteil, Anrechnung, Sterbevierteljahr).</summary>
        public void HinweisSetzen()
        {
            HinterbliebenenRenteErgebnisse e = this.Ergebnisse;
            string text = "Grundlage ist die Rente des Versicherten zum Todeszeitpunkt von " + e.RenteNachAbschlag.toEuroString();
            // The Abschlag is stored as a fraction, hence × 100 for the percent text. At 0 the
            // clause is left out.
            if (e.RentenAbschlag > 0d)
            {
                text += " (nach einem Abschlag von " + (e.RentenAbschlag * 100d).toProzentString(true) + ")";
            }
            text += ". In den ersten drei Monaten nach dem Tod (Sterbevierteljahr) wird sie voll und ohne Einkommensanrechnung gezahlt, danach als "
                + (string.IsNullOrEmpty(e.HinterbliebenenRenteTyp) ? "Hinterbliebenenrente" : e.HinterbliebenenRenteTyp) + ".";
            if (e.Einkommennsanrechnung > 0d)
            {
                text += " Das anrechenbare Einkommen über dem Freibetrag kürzt sie zu 40 % um " + e.Einkommennsanrechnung.toEuroString() + ".";
            }
            e.HinweisRente = text;
            e.HinweisRenteTTT = text;
            // Names the month of death; the values themselves start in the following month.
            e.Hinweis9 = "Die Werte gelten ab dem Monat nach dem Tod in " + e.TodesZeitpunkt.ToString("MM.yyyy") + " und steigen mit dem aktuellen Rentenwert.";
        }

        private static BarChartDescription ErstelleJahr(RentenErgebnisseDetails d, int jahr)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence werte = new BarSequence("monatlich netto", BarSequence.eBarSequenceOnlineColor.blue);
            string[] namen = { "Bedarf", "gesetzliche Ansprüche", "weitere Einnahmen", "private Verträge", "Lücke" };
            // Names and amounts are paired by index, so both arrays must keep the same order and
            // length.
            double[] betraege = { d.Bedarf, d.Rente, d.WeitereEinnahmen, d.VorhandenePrivateBU, d.Versorgungsluecke };
            for (int i = 0; i < namen.Length; i++)
            {
                achse.Add(namen[i]);
                werte.Add(betraege[i], "", namen[i] + ": " + betraege[i].toEuroString(eStringFormatZero.value, false), true);
            }
            chart.Add(achse);
            chart.Add(werte);
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Versorgung im Jahr " + jahr);
            return chart;
        }

        private static BarChartDescription ErstelleVerlauf(HinterbliebenenRenteErgebnisse e)
        {
            BarChartDescription chart = new BarChartDescription();
            XAxisTextSequence achse = new XAxisTextSequence();
            BarSequence hr = new BarSequence("Hinterbliebenenrente", BarSequence.eBarSequenceOnlineColor.blue);
            BarSequence hwr = new BarSequence("Halbwaisenrente", BarSequence.eBarSequenceOnlineColor.green);
            LineSequence bedarf = new LineSequence("Bedarf", fpColors.Red);
            // Adds one x-axis label per computed year, with that year's survivor pension,
            // half-orphan pension and need.
            foreach (HinterbliebenenRenteErgebnisJahr j in e.Jahreswerte)
            {
                achse.Add(j.Jahr.ToString());
                hr.Add(j.HinterbliebenenRente, "", j.Jahr + ": " + j.HinterbliebenenRente.toEuroString(eStringFormatZero.value, false), true);
                hwr.Add(j.Halbwaisenrente, "", j.Jahr + ": " + j.Halbwaisenrente.toEuroString(eStringFormatZero.value, false), true);
                bedarf.Add(j.Bedarf);
            }
            chart.Add(achse);
            chart.Add(hr);
            chart.Add(hwr);
            chart.Add(bedarf);
            chart.RemoveEmptyStuff();
            chart.CalculateVerticalValuesList();
            chart.Headline = new ChartHeadline("Verlauf der Hinterbliebenenversorgung");
            return chart;
        }

        /// <summary>Ein Blatt mit den Jahreswerten und der Summe.</summary>
        public void ExportToExcel(string filename)
        {
            FipoDataTable dt = new FipoDataTable();
            dt.TableName = "Hinterbliebenenrente";
            dt.Columns.Add("Jahr", "anrechenbares Einkommen", "Freibetrag", "Kürzung", "Hinterbliebenenrente", "Halbwaisenrente", "Nettoeinkommen", "Bedarf", "Kapital");
            foreach (HinterbliebenenRenteErgebnisJahr j in this.Ergebnisse.Jahreswerte)
            {
                dt.Rows.Add(j.Jahr.ToString(), j.AnrechenbaresEinkommen.ToString("0.00"), j.Anrechnungsgrenze.ToString("0.00"), j.KuerzungAnrechnung.ToString("0.00"),
                    j.HinterbliebenenRente.ToString("0.00"), j.Halbwaisenrente.ToString("0.00"), j.Nettoeinkommen.ToString("0.00"), j.Bedarf.ToString("0.00"), j.Kapital.ToString("0.00"));
            }
            HinterbliebenenRenteErgebnisJahr s = this.Ergebnisse.JahreSumme;
            // Kapital stays empty in the sum row because each year's Kapital is the balance of its
            // last month, not an amount that can be added up.
            dt.Rows.Add("Summe", s.AnrechenbaresEinkommen.ToString("0.00"), s.Anrechnungsgrenze.ToString("0.00"), s.KuerzungAnrechnung.ToString("0.00"),
                s.HinterbliebenenRente.ToString("0.00"), s.Halbwaisenrente.ToString("0.00"), s.Nettoeinkommen.ToString("0.00"), s.Bedarf.ToString("0.00"), "");
            ExcelHelper.ExportDataTableToWorksheet(dt, filename);
        }
    }
}
