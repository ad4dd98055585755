/*
 * Computes German inheritance tax for one acquisition from the inputs held in Eingaben and writes
 * every figure, label and display flag into Ergebnisse. Berechnen starts from the relationship to
 * get the tax class and allowances. It then subtracts the exemptions for household goods, the
 * family home, rented housing and business assets. It rounds the result down and passes it to the
 * static Steuer method, which applies the rate table with hardship relief. Callers change Eingaben
 * and then call Berechnen, since nothing recalculates on its own.
 */
using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Erbschaftsteuer eines Erwerbs von Todes wegen nach dem ErbStG (Rechtsstand seit 2009):
    /// Steuerklassen nach § 15, persönliche Freibeträge nach § 16, Versorgungsfreibetrag nach § 17,
    /// Steuersätze mit Härteausgleich nach § 19, Befreiungen für Hausrat und Familienheim nach § 13,
    /// vermietete Wohnimmobilien nach § 13d und die Regelverschonung des Betriebsvermögens nach § 13a.
    /// </summary>
    public sealed class Erbschaftsrechner
    {
        /// <summary>Obergrenzen der Wertstufen nach § 19 Abs. 1 ErbStG.</summary>
        private static readonly double[] Wertgrenzen = { 75000, 300000, 600000, 6000000, 13000000, 26000000, double.MaxValue };

        /// <summary>Steuersätze in Prozent je Wertstufe, Zeile = Steuerklasse I, II, III.</summary>
        private static readonly double[,] Steuersaetze =
        {
            { 7, 11, 15, 19, 23, 27, 30 },
            { 15, 20, 25, 30, 35, 40, 43 },
            { 30, 30, 30, 30, 50, 50, 50 }
        };

        /// <summary>
        /// Berechnen is not called here, so Ergebnisse keeps its default values until Berechnen,
        /// Clear or SetzeBeispiel runs.
        /// </summary>
        public Erbschaftsrechner()
        {
            Eingaben = new ErbschaftsrechnerEingaben();
            Ergebnisse = new ErbschaftsrechnerErgebnisse();
        }

        public ErbschaftsrechnerEingaben Eingaben { get; set; }

        public ErbschaftsrechnerErgebnisse Ergebnisse { get; set; }

        public void Clear()
        {
            Eingaben.Clear();
            // Recalculates after the reset so that the results shown match the emptied inputs.
            Berechnen();
        }

        /// <summary>
        /// Beispiel: ein 12-jähriges Kind erbt Hausrat, Geldvermögen und das Familienheim.
        /// </summary>
        public void SetzeBeispiel()
        {
            Eingaben.Clear();
            Eingaben.Verwandschaftsverhaeltnis = eVerwandschaftsverhaeltnis.Kind;
            Eingaben.Alter = 12;
            Eingaben.Hausrat = 30000;
            Eingaben.Vermoegen = 450000;
            Eingaben.SelbstgenutztesWohneigentum = 380000;
            Eingaben.SelbstgenutztesWohneigentumGroesse = 160;
            Eingaben.Verbindlichkeiten = 20000;
            // If Clear leaves the other amounts at zero, the trace runs as follows: 860,000 minus
            // 20,000 debts gives 840,000. Take away the 410,000 exempt (30,000 household goods
            // plus the full 380,000 home, since 160 sqm is at most 200) to get 430,000.
            // Subtracting 400,000 and 30,700 drops below zero, so the tax is 0.
            Berechnen();
        }

        /// <summary>
        /// Overwrites every result field on each call. It reads only Eingaben, so repeated calls
        /// with the same inputs give the same results.
        /// </summary>
        public void Berechnen()
        {
            ErbschaftsrechnerEingaben e = Eingaben;
            ErbschaftsrechnerErgebnisse r = Ergebnisse;
            eVerwandschaftsverhaeltnis v = e.Verwandschaftsverhaeltnis;
            int klasse = Steuerklasse(v);
            bool ehegatte = v == eVerwandschaftsverhaeltnis.Ehegatte || v == eVerwandschaftsverhaeltnis.Eingetragener_Lebenspartner;
            bool kind = IstKind(v);

            r.Steuerklasse = klasse;
            r.Freibetrag = Freibetrag(v);
            // The age-based allowance is reduced by tax-free pension payments the heir already
            // receives and is clamped at zero. For example, 30,700 minus 40,000 gives 0.
            r.Versorgungsfreibetrag = Math.Max(0, Versorgungsfreibetrag(v, e.Alter) - e.steuerfreieVersorgungsbezuege);
            r.steuerfreieVersorgungsbezuege = e.steuerfreieVersorgungsbezuege;
            // Age and living area are shown only for the relationships IstKind accepts, because
            // those are the cases where the home exemption is cut by living area.
            r.ZeigeAlter = kind ? eVisibility.Visible : eVisibility.Collapsed;
            r.ZeigeWohnflaeche = kind ? eVisibility.Visible : eVisibility.Collapsed;

            // § 13 Abs. 1 Nr. 1: Hausrat in Steuerklasse I bis 41.000 €, sonst bis 12.000 € frei.
            r.FreibetragHausrat = Math.Min(Math.Max(e.Hausrat, 0), klasse == 1 ? 41000 : 12000);
            // § 13 Abs. 1 Nr. 4b/4c: Familienheim für Ehegatten ganz, für Kinder bis 200 qm frei.
            double wohneigentum = Math.Max(e.SelbstgenutztesWohneigentum, 0);
            if (ehegatte)
            {
                r.FreibetragWohneigentum = wohneigentum;
            }
            else if (kind)
            {
                // Above 200 sqm only the share 200/size is exempt. For example, 250 sqm gives 0.8,
                // so a 380,000 home is exempt up to 304,000.
                double anteil = e.SelbstgenutztesWohneigentumGroesse > 200 ? 200 / e.SelbstgenutztesWohneigentumGroesse : 1;
                r.FreibetragWohneigentum = Math.Round(wohneigentum * anteil, 2);
            }
            else
            {
                r.FreibetragWohneigentum = 0;
            }
            // § 13d: vermietete Wohnimmobilien mit 90 % angesetzt.
            r.FreibetragVermieteteImmobilie = Math.Round(Math.Max(e.VermieteteImmobilie, 0) * 0.1, 2);
            // § 13a: Verschonungsabschlag 85 %, Abzugsbetrag bis 150.000 €, der um die Hälfte des
            // 150.000 € übersteigenden Restwerts abschmilzt.
            double betriebsvermoegen = Math.Max(e.Betriebsvermoegen, 0);
            // Relief applies only when the user opted in and business assets are positive.
            // Otherwise all three fields are reset, so no values from an earlier run remain.
            if (e.FreibetragBetriebsvermoegen && betriebsvermoegen > 0)
            {
                r.VerschonungsAbschlagBetriebsvermoegen = Math.Round(betriebsvermoegen * 0.85, 2);
                double rest = betriebsvermoegen - r.VerschonungsAbschlagBetriebsvermoegen;
                // The deduction applies to the 15 % left after the discount. For 2,000,000 the
                // rest is 300,000 and the deduction is 150,000 − 0.5·150,000 = 75,000. For
                // 1,000,000 the rest is 150,000, which is fully deducted, so nothing stays
                // taxable.
                r.Abzugsbetrag = Math.Round(Math.Min(rest, Math.Max(0, 150000 - 0.5 * Math.Max(0, rest - 150000))), 2);
                r.AbzugsbetragHinweis = "Abzugsbetrag nach § 13a Abs. 2 ErbStG";
            }
            else
            {
                r.VerschonungsAbschlagBetriebsvermoegen = 0;
                r.Abzugsbetrag = 0;
                r.AbzugsbetragHinweis = string.Empty;
            }
            // The opt-in question is offered as soon as any business assets are entered, even
            // before it has been answered.
            r.ZeigeFrageFBBetriebsvermoegen = betriebsvermoegen > 0 ? eVisibility.Visible : eVisibility.Collapsed;

            // Negative entries count as zero. Pension payments are part of the gross acquisition,
            // although their own exemption comes only through the reduced allowance.
            r.SummeErbe = Math.Max(e.Hausrat, 0) + Math.Max(e.Vermoegen, 0) + wohneigentum + Math.Max(e.VermieteteImmobilie, 0)
                + Math.Max(e.SonstigeImmobilien, 0) + betriebsvermoegen + Math.Max(e.Versorgungsbezuege, 0);
            r.Verbindlichkeiten = Math.Max(e.Verbindlichkeiten, 0);
            r.ZeigeVerbindlichkeiten = r.Verbindlichkeiten > 0 ? eVisibility.Visible : eVisibility.Collapsed;
            r.ZeigeVerbindlichkeitenErgebnisse = r.ZeigeVerbindlichkeiten;
            r.SummeErbeNachVerbindlichkeiten = r.SummeErbe - r.Verbindlichkeiten;
            r.ErbvermoegenSteuerbefreit = r.FreibetragHausrat + r.FreibetragWohneigentum + r.FreibetragVermieteteImmobilie
                + r.VerschonungsAbschlagBetriebsvermoegen + r.Abzugsbetrag;
            r.Erbvermoegen = r.SummeErbe;
            // Clamped at zero, so debts or exemptions larger than the estate never give a negative
            // taxable base.
            r.SummeSteuerpflichtig = Math.Max(0, r.SummeErbeNachVerbindlichkeiten - r.ErbvermoegenSteuerbefreit);
            // § 10 Abs. 1 Satz 6: auf volle 100 € nach unten abgerundet.
            double zuVersteuern = Math.Max(0, r.SummeSteuerpflichtig - r.Freibetrag - r.Versorgungsfreibetrag);
            // For example, 12,345.67 becomes 12,300.
            r.ZuVersteuerndesErbe = Math.Floor(zuVersteuern / 100) * 100;

            string hinweis;
            // Steuer sets the rate to 0 for a non-positive acquisition, so the label then reads "0
            // %".
            r.Steuern = Steuer(r.ZuVersteuerndesErbe, klasse, out double satz, out hinweis);
            r.Steuersatz = satz;
            r.HinweisHearteausgleich = hinweis;
            // This is based on the estate after debts, not after exemptions, so the payout can be
            // negative when debts exceed assets.
            r.AuszahlungNachSteuern = r.SummeErbeNachVerbindlichkeiten - r.Steuern;

            r.BeschriftungVerwandschaftsverhaeltnis = "Verwandtschaftsverhältnis";
            r.BeschriftungZuVersteuern = "Steuerpflichtiger Erwerb";
            r.BeschriftungSteuern = "Erbschaftsteuer";
            r.BeschriftungSumme = "Summe des Erwerbs";
            r.BeschriftungBerechnung = "Berechnung der Erbschaftsteuer";
            r.BeschriftungErbschaftsteuer = "Erbschaftsteuer (Steuerklasse " + RoemischeZahl(klasse) + ", " + satz.ToString("0") + " %)";
            r.HinweisSteuern = r.Steuern > 0 ? string.Empty : "Der Erwerb bleibt steuerfrei.";
        }

        /// <summary>
        /// Steuer nach § 19 ErbStG. Übersteigt der Erwerb eine Wertgrenze nur wenig, wird die Steuer
        /// nach § 19 Abs. 3 so begrenzt, dass sie die Steuer an der Grenze höchstens um die Hälfte
        /// (bei Sätzen bis 30 %) bzw. drei Viertel (darüber) des übersteigenden Betrags übersteigt.
        /// </summary>
        public static double Steuer(double erwerb, int steuerklasse, out double steuersatz, out string hinweis)
        {
            hinweis = string.Empty;
            steuersatz = 0;
            if (erwerb <= 0)
            {
                return 0;
            }
            // Clamps the class to row 0–2 of the rate table.
            int zeile = Math.Max(1, Math.Min(3, steuerklasse)) - 1;
            int stufe = 0;
            // The last bound is double.MaxValue, so the search stops inside the array for any
            // finite amount. An amount equal to a bound stays in the lower band.
            while (erwerb > Wertgrenzen[stufe])
            {
                stufe++;
            }
            steuersatz = Steuersaetze[zeile, stufe];
            double steuer = Math.Floor(erwerb * steuersatz / 100);
            if (stufe > 0)
            {
                double grenze = Wertgrenzen[stufe - 1];
                double steuerGrenze = Math.Floor(grenze * Steuersaetze[zeile, stufe - 1] / 100);
                // Rates up to 30 % limit the excess tax to half of the amount above the bound, and
                // higher rates to three quarters.
                double anteil = steuersatz <= 30 ? 0.5 : 0.75;
                double begrenzt = Math.Floor(steuerGrenze + (erwerb - grenze) * anteil);
                if (begrenzt < steuer)
                {
                    steuer = begrenzt;
                    hinweis = "Die Steuer ist nach dem Härteausgleich (§ 19 Abs. 3 ErbStG) begrenzt.";
                }
            }
            return steuer;
        }

        /// <summary>Steuerklasse nach § 15 ErbStG für einen Erwerb von Todes wegen.</summary>
        public static int Steuerklasse(eVerwandschaftsverhaeltnis v)
        {
            switch (v)
            {
                case eVerwandschaftsverhaeltnis.Ehegatte:
                case eVerwandschaftsverhaeltnis.Eingetragener_Lebenspartner:
                case eVerwandschaftsverhaeltnis.Kind:
                case eVerwandschaftsverhaeltnis.Stiefkind:
                case eVerwandschaftsverhaeltnis.EnkelElternVerstorben:
                case eVerwandschaftsverhaeltnis.Enkel:
                case eVerwandschaftsverhaeltnis.Urenkel:
                case eVerwandschaftsverhaeltnis.Eltern:
                case eVerwandschaftsverhaeltnis.Großeltern:
                case eVerwandschaftsverhaeltnis.Urgroßeltern:
                case eVerwandschaftsverhaeltnis.UrUrgroßeltern:
                    return 1;
                case eVerwandschaftsverhaeltnis.Geschwister:
                case eVerwandschaftsverhaeltnis.Nichte_Neffe:
                case eVerwandschaftsverhaeltnis.Stiefeltern:
                case eVerwandschaftsverhaeltnis.Schwiegerkind:
                case eVerwandschaftsverhaeltnis.Schwiegereltern:
                case eVerwandschaftsverhaeltnis.Geschiederner_Ehegatte:
                case eVerwandschaftsverhaeltnis.Aufgehobende_Lebenspartnerschaft:
                    return 2;
                // Any relationship not listed, including unrelated persons, falls into class III.
                default:
                    return 3;
            }
        }

        /// <summary>Persönlicher Freibetrag nach § 16 Abs. 1 ErbStG.</summary>
        public static double Freibetrag(eVerwandschaftsverhaeltnis v)
        {
            switch (v)
            {
                case eVerwandschaftsverhaeltnis.Ehegatte:
                case eVerwandschaftsverhaeltnis.Eingetragener_Lebenspartner:
                    return 500000;
                case eVerwandschaftsverhaeltnis.Kind:
                case eVerwandschaftsverhaeltnis.Stiefkind:
                case eVerwandschaftsverhaeltnis.EnkelElternVerstorben:
                    return 400000;
                case eVerwandschaftsverhaeltnis.Enkel:
                    return 200000;
                case eVerwandschaftsverhaeltnis.Urenkel:
                case eVerwandschaftsverhaeltnis.Eltern:
                case eVerwandschaftsverhaeltnis.Großeltern:
                case eVerwandschaftsverhaeltnis.Urgroßeltern:
                case eVerwandschaftsverhaeltnis.UrUrgroßeltern:
                    return 100000;
                // Every relationship not listed above gets 20,000, whether it is in class II or
                // class III.
                default:
                    return 20000;
            }
        }

        /// <summary>
        /// Versorgungsfreibetrag nach § 17 ErbStG: 256.000 € für Ehegatten und Lebenspartner, für
        /// Kinder nach Alter gestaffelt bis zum vollendeten 27. Lebensjahr.
        /// </summary>
        public static double Versorgungsfreibetrag(eVerwandschaftsverhaeltnis v, int alter)
        {
            if (v == eVerwandschaftsverhaeltnis.Ehegatte || v == eVerwandschaftsverhaeltnis.Eingetragener_Lebenspartner)
            {
                return 256000;
            }
            // § 17 Abs. 2 nennt nur die Kinder der Steuerklasse I Nr. 2 (Kinder und Stiefkinder),
            // nicht die Enkel verstorbener Kinder (Nr. 3).
            if (v != eVerwandschaftsverhaeltnis.Kind && v != eVerwandschaftsverhaeltnis.Stiefkind)
            {
                return 0;
            }
            // Each threshold is inclusive, so age 12 gets 30,700 and age 26 gets 10,300, while 27
            // and older get nothing. Negative ages fall into the first band.
            if (alter <= 5) return 52000;
            if (alter <= 10) return 41000;
            if (alter <= 15) return 30700;
            if (alter <= 20) return 20500;
            if (alter <= 26) return 10300;
            return 0;
        }

        /// <summary>
        /// Kinder und Stiefkinder (§ 15 Abs. 1 Steuerklasse I Nr. 2 ErbStG) und die Kinder
        /// verstorbener Kinder (Nr. 3), wie § 13 Abs. 1 Nr. 4c sie für das Familienheim nennt.
        /// </summary>
        private static bool IstKind(eVerwandschaftsverhaeltnis v)
        {
            return v == eVerwandschaftsverhaeltnis.Kind || v == eVerwandschaftsverhaeltnis.Stiefkind
                || v == eVerwandschaftsverhaeltnis.EnkelElternVerstorben;
        }

        private static string RoemischeZahl(int klasse)
        {
            // Steuerklasse only returns 1 to 3, and any other value prints as "III".
            return klasse == 1 ? "I" : klasse == 2 ? "II" : "III";
        }
    }
}
