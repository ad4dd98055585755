using System;
using Finanzplaner;

namespace A
{
    /// <summary>
    /// Capital solver for savings and payout plans on a KapitalberechnungEingaben parameter set.
    /// Convention (as printed by the Multitool): interest is credited per payment period in
    /// arrears, deposits and withdrawals are made in advance. The period rate is the conformal
    /// rate of the yearly return Rendite, so a full year always earns exactly Rendite percent.
    /// The run goes month by month: payment at the start of a payment month, interest at its end,
    /// then the capital costs; current taxes are booked at the end of each year and the final
    /// taxation of a savings plan at the end of the term.
    /// </summary>
    public static class Kapitalberechnung
    {
        /// <summary>Upper limit of the open-ended runs (saving period, payout period): 100 years.</summary>
        private const int MaxMonate = 1200;

        /// <summary>
        /// Final value of a savings plan: start capital plus the rates of the first Zahlmonate months,
        /// after Laufzeit months, net of costs and taxes. With Rendite = 0 and no costs this is the sum of
        /// the payments. With details the year rows are left in p.Jahre.
        /// </summary>
        public static double Endkapital(KapitalberechnungEingaben p, bool details)
        {
            int gesamt = p.Laufzeit > 0 ? p.Laufzeit : p.Zahlmonate;
            int monate;
            return Lauf(p, true, p.Zahlmonate, gesamt, details, null, out monate);
        }

        /// <summary>
        /// Capital needed (present value) to pay the withdrawal Beitrag per period over Zahlmonate months (Laufzeit
        /// when Zahlmonate is 0) and keep the residual capital Restkapital at the end.
        /// </summary>
        public static double Kapitalbedarf(KapitalberechnungEingaben p)
        {
            int entnahme = p.Zahlmonate > 0 ? p.Zahlmonate : p.Laufzeit;
            int gesamt = Math.Max(p.Laufzeit, entnahme);
            double alt = p.Anfangskapital;
            int monate;
            double ergebnis = Loese(x => { p.Anfangskapital = x; return Lauf(p, false, entnahme, gesamt, false, null, out monate); }, p.Restkapital, 0.0, Math.Max(1.0, p.Beitrag * entnahme));
            p.Anfangskapital = ergebnis;
            Lauf(p, false, entnahme, gesamt, true, null, out monate);
            p.Anfangskapital = alt;
            return ergebnis;
        }

        /// <summary>
        /// Payable annuity: the first withdrawal per period (rising with the dynamics Dynamik every DynamikIntervall
        /// years) that brings the start capital Anfangskapital down to the residual capital Restkapital after Zahlmonate
        /// months (Laufzeit when Zahlmonate is 0).
        /// </summary>
        public static double MoeglicheEntnahme(KapitalberechnungEingaben p, bool details)
        {
            int entnahme = p.Zahlmonate > 0 ? p.Zahlmonate : p.Laufzeit;
            if (entnahme <= 0)
            {
                return 0.0;
            }
            int gesamt = Math.Max(p.Laufzeit, entnahme);
            double alt = p.Beitrag;
            int monate;
            double ergebnis = Loese(x => { p.Beitrag = x; return Lauf(p, false, entnahme, gesamt, false, null, out monate); }, p.Restkapital, 0.0, Math.Max(1.0, p.Anfangskapital / entnahme));
            if (details)
            {
                p.Beitrag = ergebnis;
                Lauf(p, false, entnahme, gesamt, true, null, out monate);
            }
            p.Beitrag = alt;
            return ergebnis;
        }

        /// <summary>
        /// Return p. a. in percent with which the savings plan reaches the target capital Zielkapital.
        /// With an inflation rate Inflation the payments are deflated, so a deflated target gives the real
        /// return.
        /// </summary>
        public static double Rendite(KapitalberechnungEingaben p)
        {
            double alt = p.Rendite;
            int gesamt = p.Laufzeit > 0 ? p.Laufzeit : p.Zahlmonate;
            int monate;
            double unten = -99.0;
            double oben = 300.0;
            p.Rendite = unten;
            double wertUnten = Lauf(p, true, p.Zahlmonate, gesamt, false, null, out monate) - p.Zielkapital;
            p.Rendite = oben;
            double wertOben = Lauf(p, true, p.Zahlmonate, gesamt, false, null, out monate) - p.Zielkapital;
            double ergebnis;
            if (wertUnten > 0.0)
            {
                ergebnis = unten;
            }
            else if (wertOben < 0.0)
            {
                ergebnis = oben;
            }
            else
            {
                for (int i = 0; i < 200 && oben - unten > 1e-10; i++)
                {
                    double mitte = (unten + oben) / 2.0;
                    p.Rendite = mitte;
                    if (Lauf(p, true, p.Zahlmonate, gesamt, false, null, out monate) < p.Zielkapital)
                    {
                        unten = mitte;
                    }
                    else
                    {
                        oben = mitte;
                    }
                }
                ergebnis = (unten + oben) / 2.0;
            }
            p.Rendite = ergebnis;
            Lauf(p, true, p.Zahlmonate, gesamt, true, null, out monate);
            p.Rendite = alt;
            return ergebnis;
        }

        /// <summary>
        /// Value of an amount after the given months at the yearly inflation rate in percent: the
        /// amount needed then to keep today's purchasing power.
        /// </summary>
        public static double ErforderlicheKaufkraft(double betrag, double inflation, int monate)
        {
            return betrag * Math.Pow(1.0 + inflation / 100.0, monate / 12.0);
        }

        /// <summary>
        /// Today's purchasing power of an amount paid after the given months at the yearly
        /// inflation rate in percent.
        /// </summary>
        public static double HeutigeKaufkraft(double betrag, double inflation, int monate)
        {
            return betrag / Math.Pow(1.0 + inflation / 100.0, monate / 12.0);
        }

        /// <summary>
        /// Average yearly growth in percent from value a to value b over the given years.
        /// </summary>
        public static double DurchschnittlicheJahresrendite(double a, double b, int jahre)
        {
            if (a <= 0.0 || b <= 0.0 || jahre <= 0)
            {
                return 0.0;
            }
            return (Math.Pow(b / a, 1.0 / jahre) - 1.0) * 100.0;
        }

        /// <summary>
        /// Rate per period needed to reach the target capital Zielkapital after Laufzeit months.
        /// </summary>
        public static double BenoetigteRate(KapitalberechnungEingaben p)
        {
            int gesamt = p.Laufzeit > 0 ? p.Laufzeit : p.Zahlmonate;
            double alt = p.Beitrag;
            int monate;
            double ergebnis = Loese(x => { p.Beitrag = x; return Lauf(p, true, p.Zahlmonate, gesamt, false, null, out monate); }, p.Zielkapital, 0.0, 100.0);
            p.Beitrag = ergebnis;
            Lauf(p, true, p.Zahlmonate, gesamt, true, null, out monate);
            p.Beitrag = alt;
            return ergebnis;
        }

        /// <summary>
        /// Start capital needed to reach the target capital Zielkapital after Laufzeit months, together with the
        /// rates.
        /// </summary>
        public static double BenoetigtesAnfangskapital(KapitalberechnungEingaben p)
        {
            int gesamt = p.Laufzeit > 0 ? p.Laufzeit : p.Zahlmonate;
            double alt = p.Anfangskapital;
            int monate;
            double ergebnis = Loese(x => { p.Anfangskapital = x; return Lauf(p, true, p.Zahlmonate, gesamt, false, null, out monate); }, p.Zielkapital, 0.0, Math.Max(1.0, p.Zielkapital));
            p.Anfangskapital = ergebnis;
            Lauf(p, true, p.Zahlmonate, gesamt, true, null, out monate);
            p.Anfangskapital = alt;
            return ergebnis;
        }

        /// <summary>
        /// Saving period in months until the capital reaches the target Zielkapital, with the rates paid
        /// throughout (at most 100 years).
        /// </summary>
        public static int Anspardauer(KapitalberechnungEingaben p)
        {
            if (p.Anfangskapital >= p.Zielkapital)
            {
                return 0;
            }
            int monate;
            Lauf(p, true, MaxMonate, MaxMonate, true, k => k >= p.Zielkapital, out monate);
            return monate;
        }

        /// <summary>
        /// Payout period in months until the withdrawals Beitrag bring the capital down to the residual
        /// capital Restkapital (at most 100 years).
        /// </summary>
        public static int Entnahmedauer(KapitalberechnungEingaben p)
        {
            if (p.Anfangskapital <= p.Restkapital)
            {
                return 0;
            }
            int monate;
            Lauf(p, false, MaxMonate, MaxMonate, true, k => k <= p.Restkapital, out monate);
            return monate;
        }

        /// <summary>
        /// Secant search for x with f(x) = ziel. f is linear in the amounts apart from the tax
        /// allowances, so two or three steps are usually enough.
        /// </summary>
        private static double Loese(Func<double, double> f, double ziel, double x0, double x1)
        {
            double f0 = f(x0) - ziel;
            double f1 = f(x1) - ziel;
            for (int i = 0; i < 60 && Math.Abs(f1) > 1e-8; i++)
            {
                if (f1 == f0)
                {
                    break;
                }
                double x2 = x1 - f1 * (x1 - x0) / (f1 - f0);
                x0 = x1;
                f0 = f1;
                x1 = x2;
                f1 = f(x1) - ziel;
            }
            return x1;
        }

        /// <summary>
        /// Months between two payments: 0 for none (premium-free), -1 for weekly payments (booked
        /// monthly); a one-off payment falls into the first month only.
        /// </summary>
        private static int PeriodeMonate(eZahlungsweise zahlungsweise)
        {
            switch (zahlungsweise)
            {
                case eZahlungsweise.Woche:
                    return -1;
                case eZahlungsweise.Monat:
                    return 1;
                case eZahlungsweise.ZweiMonate:
                    return 2;
                case eZahlungsweise.Quartal:
                    return 3;
                case eZahlungsweise.Halbjahr:
                    return 6;
                case eZahlungsweise.Jahr:
                    return 12;
                case eZahlungsweise.Zweijahr:
                    return 24;
                case eZahlungsweise.Dreijahr:
                    return 36;
                case eZahlungsweise.Einmal:
                    return int.MaxValue;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Rate in month t after the dynamics: it rises by Dynamik percent every DynamikIntervall years, during the
        /// first DynamikDauer years only when DynamikDauer is set.
        /// </summary>
        private static double Rate(KapitalberechnungEingaben p, int monat)
        {
            int jahr = monat / 12;
            if (p.DynamikDauer > 0)
            {
                jahr = Math.Min(jahr, p.DynamikDauer);
            }
            int erhoehungen = (p.Dynamik != 0.0 && p.DynamikIntervall > 0.0) ? (int)Math.Floor(jahr / p.DynamikIntervall + 1e-9) : 0;
            return p.Beitrag * Math.Pow(1.0 + p.Dynamik / 100.0, erhoehungen);
        }

        /// <summary>Payment falling into month t (0 when it is no payment month).</summary>
        private static double Zahlung(KapitalberechnungEingaben p, int monat, int periode)
        {
            if (periode == 0 || (periode > 0 && monat % periode != 0))
            {
                return 0.0;
            }
            double rate = Rate(p, monat);
            return periode < 0 ? rate * 52.0 / 12.0 : rate;
        }

        /// <summary>
        /// The monthly run. sparen: the rates are deposits (with the final taxation at the end of
        /// the term), else withdrawals. abbruch, when given, ends the run at the first month end
        /// whose capital meets it; monate returns the months run.
        /// </summary>
        private static double Lauf(KapitalberechnungEingaben p, bool sparen, int zahlMonate, int gesamtMonate, bool details, Func<double, bool> abbruch, out int monate)
        {
            if (details)
            {
                p.Jahre.Clear();
                p.KapitalMonatsende.Clear();
            }
            monate = 0;
            double iMonat = Math.Pow(1.0 + p.Rendite / 100.0, 1.0 / 12.0) - 1.0;
            int periode = PeriodeMonate(p.Zahlungsweise);
            int zahlEnde = Math.Min(zahlMonate, gesamtMonate);
            double alphaMonat = 0.0;
            int alphaMonate = p.AbschlusskostenJahre * 12;
            if (sparen && p.AbschlusskostenProzent != 0.0 && alphaMonate > 0)
            {
                double beitragssumme = 0.0;
                for (int t = 0; t < zahlEnde; t++)
                {
                    beitragssumme += Zahlung(p, t, periode);
                }
                alphaMonat = p.AbschlusskostenProzent / 100.0 * beitragssumme / alphaMonate;
            }
            int euroMonate = (int)Math.Round(p.AbschlusskostenEuroJahre * 12.0);
            double euroMonat = euroMonate > 0 ? p.AbschlusskostenEuro / euroMonate : 0.0;

            var summe = new KapitalberechnungJahr();
            var zeile = new KapitalberechnungJahr { Jahr = 1 };
            double kapital = p.Anfangskapital;
            zeile.Einzahlung = p.Anfangskapital;
            zeile.PosEinzahlung = Math.Max(0.0, p.Anfangskapital);
            zeile.Kosten_Ausgabeaufschlag = p.Anfangskapital * p.AgioAnfangskapital / 100.0;
            zeile.Kosten_Beta = p.Anfangskapital * p.VerwaltungskostenAnfangskapital / 100.0;
            kapital -= zeile.Kosten_Ausgabeaufschlag + zeile.Kosten_Beta;
            double basis = p.Anfangskapital;
            double kapitalJahresanfang = kapital;
            double ertragJahr = 0.0;
            double versteuert = 0.0;
            double vorabpauschalen = 0.0;

            for (int t = 0; t < gesamtMonate; t++)
            {
                if (t > 0 && t % 12 == 0)
                {
                    zeile = new KapitalberechnungJahr { Jahr = t / 12 + 1, Kapital_Anfang = kapital };
                    kapitalJahresanfang = kapital;
                    ertragJahr = 0.0;
                }
                if (t < zahlEnde)
                {
                    double zahlung = Zahlung(p, t, periode);
                    if (zahlung != 0.0)
                    {
                        zeile.Rate = Rate(p, t);
                        if (p.Inflation != 0.0)
                        {
                            zahlung /= Math.Pow(1.0 + p.Inflation / 100.0, t / 12.0);
                        }
                        if (sparen)
                        {
                            double aufschlag = zahlung * p.AgioBeitrag / 100.0;
                            double verwaltung = zahlung * p.VerwaltungskostenBeitrag / 100.0;
                            zeile.Kosten_Ausgabeaufschlag += aufschlag;
                            zeile.Kosten_Beta += verwaltung;
                            kapital += zahlung - aufschlag - verwaltung;
                            basis += zahlung;
                            zeile.Einzahlung += zahlung;
                            zeile.PosEinzahlung += zahlung;
                        }
                        else
                        {
                            kapital -= zahlung;
                            zeile.Einzahlung -= zahlung;
                            if (p.Steuerart == eSteuerart.Ertragsanteil)
                            {
                                // The Ertragsanteil of the withdrawal is taxed with the payee;
                                // the tax is shown but does not reduce the capital.
                                zeile.Steuern += zahlung * p.Steueranteil / 100.0 * p.Steuersatz / 100.0;
                            }
                        }
                    }
                }
                if (t < alphaMonate)
                {
                    kapital -= alphaMonat;
                    zeile.Kosten_Alpha += alphaMonat;
                }
                if (t < euroMonate)
                {
                    kapital -= euroMonat;
                    zeile.Kosten_Alpha += euroMonat;
                }
                double zinsen = kapital * iMonat;
                kapital += zinsen;
                zeile.Zinsen += zinsen;
                ertragJahr += zinsen;
                if (kapital > 0.0)
                {
                    double gamma = kapital * p.Kapitalkosten / 1200.0;
                    double ter = kapital * p.Gesamtkostenquote / 1200.0;
                    double sonstige = kapital * p.SonstigeKosten / 1200.0;
                    zeile.Kosten_Gamma += gamma;
                    zeile.Kosten_TER += ter;
                    zeile.Kosten_Sonstige += sonstige;
                    kapital -= gamma + ter + sonstige;
                    ertragJahr -= gamma + ter + sonstige;
                }
                if (p.Fixkosten != 0.0)
                {
                    zeile.Kosten_Fix += p.Fixkosten / 12.0;
                    kapital -= p.Fixkosten / 12.0;
                    ertragJahr -= p.Fixkosten / 12.0;
                }
                monate = t + 1;
                bool ende = t + 1 == gesamtMonate || (abbruch != null && abbruch(kapital));
                if ((t + 1) % 12 == 0 || ende)
                {
                    double steuer = LaufendeSteuer(p, ertragJahr, kapitalJahresanfang, ref versteuert, ref vorabpauschalen, zeile);
                    kapital -= steuer;
                    zeile.Steuern += steuer;
                    if (ende && sparen && abbruch == null)
                    {
                        double endsteuer = Endsteuer(p, kapital, basis, versteuert, vorabpauschalen);
                        kapital -= endsteuer;
                        zeile.Steuern += endsteuer;
                    }
                    zeile.Kapital_Ende = kapital;
                    if (details)
                    {
                        summe.Add(zeile);
                        zeile.SummeZinsen = summe.Zinsen;
                        zeile.SummeSteuern = summe.Steuern;
                        zeile.SummeEinzahlung = summe.Einzahlung;
                        zeile.SummeKosten = summe.GesamtKosten;
                        zeile.SummeKosten_Alpha_Beta = summe.Kosten_Alpha + summe.Kosten_Beta;
                        p.Jahre.Add(zeile);
                    }
                }
                if (details)
                {
                    p.KapitalMonatsende.Add(kapital);
                }
                if (ende)
                {
                    break;
                }
            }
            return kapital;
        }

        /// <summary>
        /// Tax on the return of one year. Abgeltungsteuer, "Normal" and the AgSt fund policy tax
        /// the share Steueranteil of the return every year, distributing funds the distributed share after the
        /// Teilfreistellung, accumulating funds the Vorabpauschale (70 % of the Basiszins on the
        /// capital at the start of the year, at most the year's return) after the Teilfreistellung.
        /// The Sparer-Pauschbetrag (Sparerpauschbetrag) is deducted every year.
        /// </summary>
        private static double LaufendeSteuer(KapitalberechnungEingaben p, double ertragJahr, double kapitalJahresanfang, ref double versteuert, ref double vorabpauschalen, KapitalberechnungJahr zeile)
        {
            double ertrag = Math.Max(0.0, ertragJahr);
            double steuerbar;
            switch (p.Steuerart)
            {
                case eSteuerart.Abgeltungssteuer:
                case eSteuerart.Normal:
                    steuerbar = ertrag * p.Steueranteil / 100.0;
                    versteuert += steuerbar;
                    return Math.Max(0.0, steuerbar - p.Sparerpauschbetrag) * p.Steuersatz / 100.0;
                case eSteuerart.FondspoliceAb2018AgSt:
                    steuerbar = ertrag * p.Steueranteil / 100.0;
                    versteuert += steuerbar;
                    return Math.Max(0.0, steuerbar * 0.85 - p.Sparerpauschbetrag) * p.Steuersatz / 100.0;
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    steuerbar = ertrag * p.Steueranteil / 100.0;
                    versteuert += steuerbar;
                    return Math.Max(0.0, steuerbar * (1.0 - p.Teilfreistellung / 100.0) - p.Sparerpauschbetrag) * p.Steuersatz / 100.0;
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                    double vorabpauschale = Math.Max(0.0, Math.Min(kapitalJahresanfang * p.Basiszins / 100.0 * 0.7, ertrag));
                    vorabpauschalen += vorabpauschale;
                    double steuer = Math.Max(0.0, vorabpauschale * (1.0 - p.Teilfreistellung / 100.0) - p.Sparerpauschbetrag) * p.Steuersatz / 100.0;
                    zeile.SteuernVorabpauschale += steuer;
                    return steuer;
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Tax at the end of a savings plan on the gain (capital minus the deposits), less what was
        /// taxed during the term: the rest of the gain under Abgeltungsteuer, half of it under the
        /// Halbeinkünfteverfahren, 85 % for fund policies (15 % Teilfreistellung), the gain after
        /// the Teilfreistellung for funds (less the Vorabpauschalen when VorabpauschaleVerrechnen is set), and the
        /// whole capital when it is fully taxable.
        /// </summary>
        private static double Endsteuer(KapitalberechnungEingaben p, double kapital, double basis, double versteuert, double vorabpauschalen)
        {
            double gewinn = kapital - basis;
            switch (p.Steuerart)
            {
                case eSteuerart.Abgeltungssteuer:
                    return Math.Max(0.0, gewinn - versteuert) * p.Steuersatz / 100.0;
                case eSteuerart.Halbeinkuenfteverfahren:
                case eSteuerart.HalbeinkuenfteverfahrenAgST:
                    return Math.Max(0.0, gewinn) * 0.5 * p.Steuersatz / 100.0;
                case eSteuerart.FondspoliceAb2018HEK:
                    return Math.Max(0.0, gewinn) * 0.85 * 0.5 * p.Steuersatz / 100.0;
                case eSteuerart.FondspoliceAb2018AgSt:
                    return Math.Max(0.0, gewinn - versteuert) * 0.85 * p.Steuersatz / 100.0;
                case eSteuerart.Vollsteuerpflichtig:
                case eSteuerart.VollsteuerpflichtigbAV:
                    return Math.Max(0.0, kapital) * p.Steuersatz / 100.0;
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                    return Math.Max(0.0, gewinn - (p.VorabpauschaleVerrechnen ? vorabpauschalen : 0.0)) * (1.0 - p.Teilfreistellung / 100.0) * p.Steuersatz / 100.0;
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    return Math.Max(0.0, gewinn - versteuert) * (1.0 - p.Teilfreistellung / 100.0) * p.Steuersatz / 100.0;
                default:
                    return 0.0;
            }
        }
    }
}
