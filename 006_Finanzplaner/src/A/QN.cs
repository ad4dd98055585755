using System;
using Finanzplaner;

namespace A
{
    /// <summary>
    /// Capital solver for savings and payout plans on a KapitalberechnungEingaben parameter set.
    /// Convention (as printed by the Multitool): interest is credited per payment period in
    /// arrears, deposits and withdrawals are made in advance. The period rate is the conformal
    /// rate of the yearly return E, so a full year always earns exactly E percent.
    /// The run goes month by month: payment at the start of a payment month, interest at its end,
    /// then the capital costs; current taxes are booked at the end of each year and the final
    /// taxation of a savings plan at the end of the term.
    /// </summary>
    public static class Kapitalberechnung
    {
        /// <summary>Upper limit of the open-ended runs (saving period, payout period): 100 years.</summary>
        private const int MaxMonate = 1200;

        /// <summary>
        /// Final value of a savings plan: start capital plus the rates of the first ahm months,
        /// after ahj months, net of costs and taxes. With E = 0 and no costs this is the sum of
        /// the payments. With details the year rows are left in p.Jahre.
        /// </summary>
        public static double Endkapital(KapitalberechnungEingaben p, bool details)
        {
            int gesamt = p.ahj > 0 ? p.ahj : p.ahm;
            int monate;
            return Lauf(p, true, p.ahm, gesamt, details, null, out monate);
        }

        /// <summary>
        /// Capital needed (present value) to pay the withdrawal I per period over ahm months (ahj
        /// when ahm is 0) and keep the residual capital D at the end.
        /// </summary>
        public static double Kapitalbedarf(KapitalberechnungEingaben p)
        {
            int entnahme = p.ahm > 0 ? p.ahm : p.ahj;
            int gesamt = Math.Max(p.ahj, entnahme);
            double alt = p.ahf;
            int monate;
            double ergebnis = Loese(x => { p.ahf = x; return Lauf(p, false, entnahme, gesamt, false, null, out monate); }, p.D, 0.0, Math.Max(1.0, p.I * entnahme));
            p.ahf = ergebnis;
            Lauf(p, false, entnahme, gesamt, true, null, out monate);
            p.ahf = alt;
            return ergebnis;
        }

        /// <summary>
        /// Payable annuity: the first withdrawal per period (rising with the dynamics J every K
        /// years) that brings the start capital ahf down to the residual capital D after ahm
        /// months (ahj when ahm is 0).
        /// </summary>
        public static double MoeglicheEntnahme(KapitalberechnungEingaben p, bool details)
        {
            int entnahme = p.ahm > 0 ? p.ahm : p.ahj;
            if (entnahme <= 0)
            {
                return 0.0;
            }
            int gesamt = Math.Max(p.ahj, entnahme);
            double alt = p.I;
            int monate;
            double ergebnis = Loese(x => { p.I = x; return Lauf(p, false, entnahme, gesamt, false, null, out monate); }, p.D, 0.0, Math.Max(1.0, p.ahf / entnahme));
            if (details)
            {
                p.I = ergebnis;
                Lauf(p, false, entnahme, gesamt, true, null, out monate);
            }
            p.I = alt;
            return ergebnis;
        }

        /// <summary>
        /// Return p. a. in percent with which the savings plan reaches the target capital ahg.
        /// With an inflation rate H the payments are deflated, so a deflated target gives the real
        /// return.
        /// </summary>
        public static double Rendite(KapitalberechnungEingaben p)
        {
            double alt = p.E;
            int gesamt = p.ahj > 0 ? p.ahj : p.ahm;
            int monate;
            double unten = -99.0;
            double oben = 300.0;
            p.E = unten;
            double wertUnten = Lauf(p, true, p.ahm, gesamt, false, null, out monate) - p.ahg;
            p.E = oben;
            double wertOben = Lauf(p, true, p.ahm, gesamt, false, null, out monate) - p.ahg;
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
                    p.E = mitte;
                    if (Lauf(p, true, p.ahm, gesamt, false, null, out monate) < p.ahg)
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
            p.E = ergebnis;
            Lauf(p, true, p.ahm, gesamt, true, null, out monate);
            p.E = alt;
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
        /// Rate per period needed to reach the target capital ahg after ahj months.
        /// </summary>
        public static double BenoetigteRate(KapitalberechnungEingaben p)
        {
            int gesamt = p.ahj > 0 ? p.ahj : p.ahm;
            double alt = p.I;
            int monate;
            double ergebnis = Loese(x => { p.I = x; return Lauf(p, true, p.ahm, gesamt, false, null, out monate); }, p.ahg, 0.0, 100.0);
            p.I = ergebnis;
            Lauf(p, true, p.ahm, gesamt, true, null, out monate);
            p.I = alt;
            return ergebnis;
        }

        /// <summary>
        /// Start capital needed to reach the target capital ahg after ahj months, together with the
        /// rates.
        /// </summary>
        public static double BenoetigtesAnfangskapital(KapitalberechnungEingaben p)
        {
            int gesamt = p.ahj > 0 ? p.ahj : p.ahm;
            double alt = p.ahf;
            int monate;
            double ergebnis = Loese(x => { p.ahf = x; return Lauf(p, true, p.ahm, gesamt, false, null, out monate); }, p.ahg, 0.0, Math.Max(1.0, p.ahg));
            p.ahf = ergebnis;
            Lauf(p, true, p.ahm, gesamt, true, null, out monate);
            p.ahf = alt;
            return ergebnis;
        }

        /// <summary>
        /// Saving period in months until the capital reaches the target ahg, with the rates paid
        /// throughout (at most 100 years).
        /// </summary>
        public static int Anspardauer(KapitalberechnungEingaben p)
        {
            if (p.ahf >= p.ahg)
            {
                return 0;
            }
            int monate;
            Lauf(p, true, MaxMonate, MaxMonate, true, k => k >= p.ahg, out monate);
            return monate;
        }

        /// <summary>
        /// Payout period in months until the withdrawals I bring the capital down to the residual
        /// capital D (at most 100 years).
        /// </summary>
        public static int Entnahmedauer(KapitalberechnungEingaben p)
        {
            if (p.ahf <= p.D)
            {
                return 0;
            }
            int monate;
            Lauf(p, false, MaxMonate, MaxMonate, true, k => k <= p.D, out monate);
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
        /// Rate in month t after the dynamics: it rises by J percent every K years, during the
        /// first ahk years only when ahk is set.
        /// </summary>
        private static double Rate(KapitalberechnungEingaben p, int monat)
        {
            int jahr = monat / 12;
            if (p.ahk > 0)
            {
                jahr = Math.Min(jahr, p.ahk);
            }
            int erhoehungen = (p.J != 0.0 && p.K > 0.0) ? (int)Math.Floor(jahr / p.K + 1e-9) : 0;
            return p.I * Math.Pow(1.0 + p.J / 100.0, erhoehungen);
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
                p.aho.Clear();
            }
            monate = 0;
            double iMonat = Math.Pow(1.0 + p.E / 100.0, 1.0 / 12.0) - 1.0;
            int periode = PeriodeMonate(p.ahn);
            int zahlEnde = Math.Min(zahlMonate, gesamtMonate);
            double alphaMonat = 0.0;
            int alphaMonate = p.ahq * 12;
            if (sparen && p.Q != 0.0 && alphaMonate > 0)
            {
                double beitragssumme = 0.0;
                for (int t = 0; t < zahlEnde; t++)
                {
                    beitragssumme += Zahlung(p, t, periode);
                }
                alphaMonat = p.Q / 100.0 * beitragssumme / alphaMonate;
            }
            int euroMonate = (int)Math.Round(p.P * 12.0);
            double euroMonat = euroMonate > 0 ? p.O / euroMonate : 0.0;

            var summe = new KapitalberechnungJahr();
            var zeile = new KapitalberechnungJahr { Jahr = 1 };
            double kapital = p.ahf;
            zeile.Einzahlung = p.ahf;
            zeile.PosEinzahlung = Math.Max(0.0, p.ahf);
            zeile.Kosten_Ausgabeaufschlag = p.ahf * p.W / 100.0;
            zeile.Kosten_Beta = p.ahf * p.S / 100.0;
            kapital -= zeile.Kosten_Ausgabeaufschlag + zeile.Kosten_Beta;
            double basis = p.ahf;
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
                        if (p.H != 0.0)
                        {
                            zahlung /= Math.Pow(1.0 + p.H / 100.0, t / 12.0);
                        }
                        if (sparen)
                        {
                            double aufschlag = zahlung * p.X / 100.0;
                            double verwaltung = zahlung * p.R / 100.0;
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
                            if (p.ahp == eSteuerart.Ertragsanteil)
                            {
                                // The Ertragsanteil of the withdrawal is taxed with the payee;
                                // the tax is shown but does not reduce the capital.
                                zeile.Steuern += zahlung * p.M / 100.0 * p.L / 100.0;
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
                    double gamma = kapital * p.T / 1200.0;
                    double ter = kapital * p.Y / 1200.0;
                    double sonstige = kapital * p.Z / 1200.0;
                    zeile.Kosten_Gamma += gamma;
                    zeile.Kosten_TER += ter;
                    zeile.Kosten_Sonstige += sonstige;
                    kapital -= gamma + ter + sonstige;
                    ertragJahr -= gamma + ter + sonstige;
                }
                if (p.U != 0.0)
                {
                    zeile.Kosten_Fix += p.U / 12.0;
                    kapital -= p.U / 12.0;
                    ertragJahr -= p.U / 12.0;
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
                    p.aho.Add(kapital);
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
        /// the share M of the return every year, distributing funds the distributed share after the
        /// Teilfreistellung G, accumulating funds the Vorabpauschale (70 % of the Basiszins F on the
        /// capital at the start of the year, at most the year's return) after the Teilfreistellung.
        /// The Sparer-Pauschbetrag N is deducted every year.
        /// </summary>
        private static double LaufendeSteuer(KapitalberechnungEingaben p, double ertragJahr, double kapitalJahresanfang, ref double versteuert, ref double vorabpauschalen, KapitalberechnungJahr zeile)
        {
            double ertrag = Math.Max(0.0, ertragJahr);
            double steuerbar;
            switch (p.ahp)
            {
                case eSteuerart.Abgeltungssteuer:
                case eSteuerart.Normal:
                    steuerbar = ertrag * p.M / 100.0;
                    versteuert += steuerbar;
                    return Math.Max(0.0, steuerbar - p.N) * p.L / 100.0;
                case eSteuerart.FondspoliceAb2018AgSt:
                    steuerbar = ertrag * p.M / 100.0;
                    versteuert += steuerbar;
                    return Math.Max(0.0, steuerbar * 0.85 - p.N) * p.L / 100.0;
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    steuerbar = ertrag * p.M / 100.0;
                    versteuert += steuerbar;
                    return Math.Max(0.0, steuerbar * (1.0 - p.G / 100.0) - p.N) * p.L / 100.0;
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                    double vorabpauschale = Math.Max(0.0, Math.Min(kapitalJahresanfang * p.F / 100.0 * 0.7, ertrag));
                    vorabpauschalen += vorabpauschale;
                    double steuer = Math.Max(0.0, vorabpauschale * (1.0 - p.G / 100.0) - p.N) * p.L / 100.0;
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
        /// the Teilfreistellung G for funds (less the Vorabpauschalen when ahh is set), and the
        /// whole capital when it is fully taxable.
        /// </summary>
        private static double Endsteuer(KapitalberechnungEingaben p, double kapital, double basis, double versteuert, double vorabpauschalen)
        {
            double gewinn = kapital - basis;
            switch (p.ahp)
            {
                case eSteuerart.Abgeltungssteuer:
                    return Math.Max(0.0, gewinn - versteuert) * p.L / 100.0;
                case eSteuerart.Halbeinkuenfteverfahren:
                case eSteuerart.HalbeinkuenfteverfahrenAgST:
                    return Math.Max(0.0, gewinn) * 0.5 * p.L / 100.0;
                case eSteuerart.FondspoliceAb2018HEK:
                    return Math.Max(0.0, gewinn) * 0.85 * 0.5 * p.L / 100.0;
                case eSteuerart.FondspoliceAb2018AgSt:
                    return Math.Max(0.0, gewinn - versteuert) * 0.85 * p.L / 100.0;
                case eSteuerart.Vollsteuerpflichtig:
                case eSteuerart.VollsteuerpflichtigbAV:
                    return Math.Max(0.0, kapital) * p.L / 100.0;
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                    return Math.Max(0.0, gewinn - (p.ahh ? vorabpauschalen : 0.0)) * (1.0 - p.G / 100.0) * p.L / 100.0;
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    return Math.Max(0.0, gewinn - versteuert) * (1.0 - p.G / 100.0) * p.L / 100.0;
                default:
                    return 0.0;
            }
        }
    }
}
