using System;

namespace Finanzplaner
{
    /// <summary>
    /// Income tax calculation: the § 32a EStG tariff with splitting (§ 32a Abs. 5 EStG), the
    /// comparison of Kindergeld and child allowances (§ 31 EStG), the Progressionsvorbehalt
    /// (§ 32b EStG), the Fünftelregelung (§ 34 EStG), solidarity surcharge and church tax on the
    /// tax with child allowances (§ 51a EStG) and the Abgeltungsteuer (§ 32d EStG). Figures come
    /// from <see cref="Rechengroessen"/>.
    /// </summary>
    public class Steuern
    {
        public Steuern()
        {
            Eingaben = new SteuernEingaben();
            Ergebnisse = new SteuernErgebnisse();
        }

        public SteuernEingaben Eingaben { get; set; }

        public SteuernErgebnisse Ergebnisse { get; set; }

        /// <summary>
        /// Clears inputs and results: the callers set up a new calculation from scratch after it
        /// (the Fünftelregelung of the income tax calculator without the extraordinary income, the
        /// Riester baseline without the allowance added back).
        /// </summary>
        public void Clear()
        {
            Eingaben = new SteuernEingaben();
            Ergebnisse = new SteuernErgebnisse();
        }

        /// <summary>
        /// Tariff income tax of one taxable income. For years after 2024 the 2024 tariff is carried
        /// on: its bounds grow by <paramref name="inflationierung"/> percent a year.
        /// </summary>
        private static double Tarif(double zvE, int jahr, double inflationierung)
        {
            if (jahr > Rechengroessen.LetztesJahr && inflationierung != 0)
            {
                double faktor = Math.Pow(1 + inflationierung * 0.01, jahr - Rechengroessen.LetztesJahr);
                return Math.Floor(Rechengroessen.TarifUngerundet(zvE / faktor, jahr) * faktor);
            }
            return Rechengroessen.Tarif32a(zvE, jahr);
        }

        /// <summary>
        /// Limits of § 39b Abs. 2 Satz 7 EStG for wage tax classes V and VI per year from 2005:
        /// above the first the tax rises by at most 42 %, above the second by 42 % and above the
        /// third by 45 % (the BMF Programmablaufpläne of each year; 2015 and 2024 in the version
        /// of December with the raised tariff).
        /// </summary>
        private static readonly double[][] GrenzwerteKlasse5und6 =
        {
            new[] { 9144d, 25812, double.MaxValue }, new[] { 9144d, 25812, double.MaxValue },
            new[] { 9144d, 25812, 200000 }, new[] { 9144d, 25812, 200000 },
            new[] { 9225d, 26276, 200320 }, new[] { 9429d, 26441, 200584 },
            new[] { 9429d, 26441, 200584 }, new[] { 9429d, 26441, 200584 },
            new[] { 9550d, 26441, 200584 }, new[] { 9763d, 26441, 200584 },
            new[] { 9873d, 26441, 200584 }, new[] { 10070d, 26832, 203557 },
            new[] { 10240d, 27029, 205043 }, new[] { 10440d, 27475, 208426 },
            new[] { 10635d, 27980, 212261 }, new[] { 10898d, 28526, 216400 },
            new[] { 11237d, 28959, 219690 }, new[] { 11793d, 29298, 222260 },
            new[] { 12485d, 31404, 222260 }, new[] { 13432d, 33380, 222260 },
        };

        /// <summary>
        /// Tax of class V/VI below the limits: twice the difference between the tax on 125 % and
        /// on 75 % of the income, at least the entry rate on the income.
        /// </summary>
        private static double SteuerKlasse5und6Basis(double x, int jahr, double inflationierung)
        {
            double differenz = 2 * (Tarif(Math.Floor(x * 1.25), jahr, inflationierung) - Tarif(Math.Floor(x * 0.75), jahr, inflationierung));
            double mindeststeuer = Math.Floor(x * Rechengroessen.EingangssteuerSatz(jahr) * 0.01);
            return Math.Max(differenz, mindeststeuer);
        }

        /// <summary>Wage tax of classes V and VI by § 39b Abs. 2 Satz 7 EStG.</summary>
        private static double SteuerKlasse5und6(double x, int jahr, double inflationierung)
        {
            double[] w = GrenzwerteKlasse5und6[Rechengroessen.JahrIndex(jahr)];
            double faktor = jahr > Rechengroessen.LetztesJahr && inflationierung != 0 ? Math.Pow(1 + inflationierung * 0.01, jahr - Rechengroessen.LetztesJahr) : 1;
            double w1 = Math.Floor(w[0] * faktor), w2 = Math.Floor(w[1] * faktor), w3 = w[2] == double.MaxValue ? w[2] : Math.Floor(w[2] * faktor);
            if (x > w2)
            {
                double steuer = SteuerKlasse5und6Basis(w2, jahr, inflationierung);
                if (x > w3)
                {
                    steuer = Math.Floor(steuer + (w3 - w2) * 0.42);
                    return Math.Floor(steuer + (x - w3) * 0.45);
                }
                return Math.Floor(steuer + (x - w2) * 0.42);
            }
            double vergleich = SteuerKlasse5und6Basis(x, jahr, inflationierung);
            if (x > w1)
            {
                double hoechstens = Math.Floor(SteuerKlasse5und6Basis(w1, jahr, inflationierung) + (x - w1) * 0.42);
                return Math.Min(hoechstens, vergleich);
            }
            return vergleich;
        }

        /// <summary>
        /// Income tax by the tariff of <paramref name="jahr"/>. With the Grundtabelle the tax of
        /// <paramref name="zvE"/> (for wage tax: of one splitting half); for wage tax classes V and VI
        /// by § 39b Abs. 2 Satz 7 EStG. With the Splittingtabelle twice the tax on half the income.
        /// </summary>
        public static double Einkommensteuer(double zvE, eSteuerTabelle tabelle, int jahr, int steuerklasse, double inflationierung)
        {
            double x = Math.Floor(Math.Max(zvE, 0));
            if (tabelle == eSteuerTabelle.Splittingtabelle)
            {
                return 2 * Tarif(Math.Floor(x / 2), jahr, inflationierung);
            }
            if (steuerklasse == 5 || steuerklasse == 6)
            {
                return SteuerKlasse5und6(x, jahr, inflationierung);
            }
            return Tarif(x, jahr, inflationierung);
        }

        /// <summary>Child allowances in euros of a year for a count of allowances (1.0 = one child, both parents).</summary>
        public static double Kinderfreibetraege(int jahr, double anzahl)
        {
            return Rechengroessen.Kinderfreibetraege(jahr, anzahl);
        }

        /// <summary>
        /// Income tax of a taxable income with the Progressionsvorbehalt: the rate of the income
        /// plus the income replacement benefits applies to the income.
        /// </summary>
        private double TarifMitProgression(double zvE)
        {
            int jahr = Eingaben.Jahr;
            double inflation = Eingaben.Inflationierung_Steuertabelle;
            double x = Math.Floor(Math.Max(zvE, 0));
            double ersatz = Math.Max(Eingaben.Einkommensersatzleistungen, 0);
            if (ersatz <= 0 || x <= 0)
            {
                return Einkommensteuer(x, Eingaben.Steuertabelle, jahr, 1, inflation);
            }
            double basis = Math.Floor(x + ersatz);
            double satz = Einkommensteuer(basis, Eingaben.Steuertabelle, jahr, 1, inflation) / basis;
            return Math.Floor(x * satz);
        }

        /// <summary>Tariff tax of an income plus the tax on the extraordinary income by the Fünftelregelung.</summary>
        private double SteuerMitFuenftel(double zvE, out double fuenftel)
        {
            double steuer = TarifMitProgression(zvE);
            fuenftel = 0;
            double ausserordentlich = Math.Max(Eingaben.AusserordentlicheEinkuenfte, 0);
            if (ausserordentlich > 0)
            {
                fuenftel = 5 * (TarifMitProgression(zvE + ausserordentlich / 5) - steuer);
            }
            return steuer + fuenftel;
        }

        /// <summary>Runs the calculation for the inputs.</summary>
        public void Berechnen()
        {
            var e = Eingaben;
            var r = new SteuernErgebnisse();
            int jahr = e.Jahr;
            double splitting = e.Steuertabelle == eSteuerTabelle.Splittingtabelle ? 2 : 1;
            double zvE = Math.Floor(Math.Max(e.Einkommen, 0));
            r.Steuertabelle = e.Steuertabelle;

            double freibetrag = e.KinderFreibetrag > 0 ? Kinderfreibetraege(jahr, e.KinderFreibetrag) : 0;
            double kindergeld = e.KinderFreibetrag > 0 ? 12 * Rechengroessen.Kindergeld(jahr, 1, e.KinderFreibetrag) : 0;
            r.KinderFreibetragInEuro = freibetrag;
            r.Kindergeld = kindergeld;

            double fuenftelOhne;
            double steuerOhneFreibetrag = SteuerMitFuenftel(zvE, out fuenftelOhne);
            double zvEMitFreibetrag = Math.Max(zvE - freibetrag, 0);
            double fuenftelMit;
            double steuerMitFreibetrag = SteuerMitFuenftel(zvEMitFreibetrag, out fuenftelMit);

            // § 31 EStG: the allowances count only where their relief exceeds the Kindergeld.
            bool freibetragGuenstiger = freibetrag > 0 && steuerOhneFreibetrag - steuerMitFreibetrag > kindergeld;
            r.RueckzahlungKindergeld = freibetragGuenstiger;
            if (freibetragGuenstiger)
            {
                r.zu_versteuerndes_Einkommen = zvEMitFreibetrag;
                r.ESt = steuerMitFreibetrag;
                r.ESt5telR = fuenftelMit;
                r.ErgebnisGPText = "Die Kinderfreibeträge (" + freibetrag.ToString("#,##0") + " €) sind günstiger als das Kindergeld (" + kindergeld.ToString("#,##0") + " €); das Kindergeld wird der Einkommensteuer hinzugerechnet.";
            }
            else
            {
                r.zu_versteuerndes_Einkommen = zvE;
                r.ESt = steuerOhneFreibetrag;
                r.ESt5telR = fuenftelOhne;
                if (freibetrag > 0)
                {
                    r.ErgebnisGPText = "Das Kindergeld (" + kindergeld.ToString("#,##0") + " €) ist günstiger als die Kinderfreibeträge (" + freibetrag.ToString("#,##0") + " €).";
                }
            }
            r.ESt = Math.Max(r.ESt + e.HinzurechnungAbzugESt, 0);

            // § 51a EStG: solidarity surcharge and church tax always on the tax with child allowances.
            double bemessungsgrundlage = Math.Max(steuerMitFreibetrag + e.HinzurechnungAbzugESt, 0);
            int soliJahr = !e.NeueRegelungAb2021 && jahr > 2020 ? 2020 : jahr;
            r.Soli = Solidaritaetszuschlag.SoliZuschlag(soliJahr, bemessungsgrundlage, splitting);

            double kistSatz = Rechengroessen.KirchensteuerSatz(e.Kirchensteuerpflichtig, e.Bundesland);
            double kist = Math.Floor(bemessungsgrundlage * kistSatz) / 100;
            double kappungSatz = Rechengroessen.KirchensteuerKappungSatz(e.Bundesland);
            if (e.KirchensteuerKappung && kist > 0 && kappungSatz > 0)
            {
                double kappung = Math.Floor(zvEMitFreibetrag * kappungSatz) / 100;
                if (kappung < kist)
                {
                    kist = kappung;
                    r.HinweisKappungKist = "Die Kirchensteuer ist auf " + kappungSatz.ToString("0.##") + " % des zu versteuernden Einkommens gekappt.";
                }
            }
            r.KiSt = kist;

            double kapital = Math.Max(e.EinkuenfteAusKapitalvermoegen, 0);
            r.Abgeltungssteuer = Math.Floor(kapital * Rechengroessen.AbgeltungSteuerSatz(e.Bundesland, e.Kirchensteuerpflichtig, true) * 100) / 100;

            r.EstGesamt = r.ESt + r.Soli + r.KiSt + r.Abgeltungssteuer;

            double gesamteinkommen = zvE + Math.Max(e.AusserordentlicheEinkuenfte, 0) + kapital;
            if (gesamteinkommen > 0)
            {
                r.Durchschnittssteuersatz = r.EstGesamt / gesamteinkommen * 100;
                r.Durchschnittssteuersatz_ESt = r.ESt / gesamteinkommen;
                r.Durchschnittssteuersatz_Soli = r.Soli / gesamteinkommen;
                r.Durchschnittssteuersatz_KiSt = r.KiSt / gesamteinkommen;
            }

            // Marginal rate of the tariff at the taxable income (per splitting half).
            double haelfte = Math.Floor(r.zu_versteuerndes_Einkommen / splitting);
            r.Grenzsteuersatz = (Rechengroessen.TarifUngerundet(haelfte + 1, jahr) - Rechengroessen.TarifUngerundet(haelfte, jahr)) * 100;

            Ergebnisse = r;
        }

        /// <summary>
        /// Taxable income at which all taxes reach <paramref name="steuersatz"/> percent of the
        /// income (the average rate), found by bisection; leaves the inputs' income at that value.
        /// </summary>
        public double BerechneEinkommen(double steuersatz)
        {
            double unten = 0;
            double oben = 10000000;
            for (int i = 0; i < 60; i++)
            {
                Eingaben.Einkommen = (unten + oben) / 2;
                Berechnen();
                if (Ergebnisse.Durchschnittssteuersatz < steuersatz)
                {
                    unten = Eingaben.Einkommen;
                }
                else
                {
                    oben = Eingaben.Einkommen;
                }
            }
            Eingaben.Einkommen = Math.Round(oben);
            Berechnen();
            return Eingaben.Einkommen;
        }

        /// <summary>
        /// All taxes on the income whose net after these taxes is <paramref name="netto"/> (the
        /// gross-up of a net need), found by bisection.
        /// </summary>
        public double BerechneEkStAusNetto(double netto)
        {
            double unten = Math.Max(netto, 0);
            double oben = Math.Max(netto, 0) * 3 + 100000;
            for (int i = 0; i < 60; i++)
            {
                Eingaben.Einkommen = (unten + oben) / 2;
                Berechnen();
                if (Eingaben.Einkommen - Ergebnisse.EstGesamt < netto)
                {
                    unten = Eingaben.Einkommen;
                }
                else
                {
                    oben = Eingaben.Einkommen;
                }
            }
            Eingaben.Einkommen = oben;
            Berechnen();
            return Ergebnisse.EstGesamt;
        }
    }
}
