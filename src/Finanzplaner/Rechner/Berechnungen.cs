using System;
using A;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Small calculations shared by several calculators: the required savings rate, the final
    /// value of a monthly contribution, the 30/360 day count, the Elterngeld and the deductible
    /// share of the pension contributions.
    /// </summary>
    public static class Berechnungen
    {
        /// <summary>
        /// Computes the rate that reaches proZiel after prolaufzeit months, paid over the whole
        /// term, and stores it in p.Sparrate. With mitJahren the year rows stay in the parameters.
        /// </summary>
        public static double DoRechnung(Eingabeparameter p, bool mitJahren)
        {
            KapitalberechnungEingaben berechnung = p.Berechnung;
            berechnung.Zahlmonate = berechnung.Laufzeit;
            p.Sparrate = Kapitalberechnung.BenoetigteRate(berechnung);
            if (!mitJahren)
            {
                berechnung.Jahre.Clear();
                berechnung.KapitalMonatsende.Clear();
            }
            return p.Sparrate;
        }

        /// <summary>
        /// Gross rate per payment that reaches proZiel after prolaufzeit months when the rates are
        /// paid up to month endkapital, with the return, costs and taxes of the parameters.
        /// </summary>
        public static double ergebnis_discount(Eingabeparameter p)
        {
            return Kapitalberechnung.BenoetigteRate(p.Berechnung);
        }

        /// <summary>
        /// Final value of a monthly contribution after the given months, paid at the start of
        /// each month and compounded monthly at zins / 12 percent.
        /// </summary>
        public static double Leistungswert(double beitrag, double zins, int monate)
        {
            double q = 1.0 + zins / 1200.0;
            double wert = 0.0;
            for (int i = 0; i < monate; i++)
            {
                wert = (wert + beitrag) * q;
            }
            return wert;
        }

        /// <summary>
        /// Days between two dates by the 30/360 method: the European rule (30E/360) with
        /// europaeisch, else the US rule (a 31st end day counts as the 30th only when the start
        /// day is the 30th or 31st).
        /// </summary>
        public static int Tage360(Date von, Date bis, bool europaeisch)
        {
            int tagVon = von.Day;
            int tagBis = bis.Day;
            if (europaeisch)
            {
                tagVon = Math.Min(tagVon, 30);
                tagBis = Math.Min(tagBis, 30);
            }
            else
            {
                if (tagVon == 31)
                {
                    tagVon = 30;
                }
                if (tagBis == 31 && tagVon == 30)
                {
                    tagBis = 30;
                }
            }
            return (bis.Year - von.Year) * 360 + (bis.Month - von.Month) * 30 + (tagBis - tagVon);
        }

        /// <summary>
        /// Monthly Elterngeld for the net income lost (§ 2 BEEG): 67 %, rising by 0.1 points for
        /// each 2 euro below 1,000 euro up to 100 %, falling by 0.1 points for each 2 euro above
        /// 1,200 euro down to 65 %; at least 300 and at most 1,800 euro.
        /// </summary>
        public static double Elterngeld(double netto)
        {
            if (netto <= 0.0)
            {
                return 300.0;
            }
            double satz = 67.0;
            if (netto < 1000.0)
            {
                satz = Math.Min(100.0, 67.0 + Math.Floor((1000.0 - netto) / 2.0) * 0.1);
            }
            else if (netto > 1200.0)
            {
                satz = Math.Max(65.0, 67.0 - Math.Floor((netto - 1200.0) / 2.0) * 0.1);
            }
            return Math.Min(1800.0, Math.Max(300.0, netto * satz / 100.0));
        }

        /// <summary>
        /// Share (0 to 1) of the basic pension contributions deductible as Sonderausgaben in the
        /// given year: 60 % in 2005, two points more each year, 100 % from 2023.
        /// </summary>
        public static double AnteilSonderausgabenBasisversorgung(int jahr)
        {
            if (jahr >= 2023)
            {
                return 1.0;
            }
            if (jahr <= 2005)
            {
                return 0.6;
            }
            return Math.Round(0.6 + (jahr - 2005) * 0.02, 2);
        }
    }
}
