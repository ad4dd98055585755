using System;

namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Runs a Sparplan month by month: the rate is paid at the start (vorschüssig) or at the end
    /// of its period, interest accrues monthly at the conformal rate of the yearly return and the
    /// running costs are taken monthly; the interest of each year is taxed at the end of the year.
    /// </summary>
    public static class Sparplanrechner
    {
        /// <summary>
        /// Capital at the end of the term, rates paid in advance.
        /// </summary>
        public static double BerechneEndkapital(Sparplan sparplan)
        {
            return BerechneEndkapital(sparplan, true);
        }

        /// <summary>
        /// Capital at the end of the term, rates paid in advance (vorschuessig) or in arrears.
        /// </summary>
        public static double BerechneEndkapital(Sparplan sparplan, bool vorschuessig)
        {
            return Lauf(sparplan, sparplan.Rate, vorschuessig);
        }

        /// <summary>
        /// First withdrawal per period (rising with the dynamics) that uses up the start capital
        /// over the term.
        /// </summary>
        public static double BerechneRate(Sparplan sparplan, bool vorschuessig)
        {
            double ohneEntnahme = Lauf(sparplan, 0.0, vorschuessig);
            double mitEntnahme = Lauf(sparplan, -1.0, vorschuessig);
            if (ohneEntnahme == mitEntnahme)
            {
                return 0.0;
            }
            return ohneEntnahme / (ohneEntnahme - mitEntnahme);
        }

        private static double Lauf(Sparplan sparplan, double rate, bool vorschuessig)
        {
            int periode;
            switch (sparplan.Zahlungsweise)
            {
                case eZahlungsweise.ZweiMonate: periode = 2; break;
                case eZahlungsweise.Quartal: periode = 3; break;
                case eZahlungsweise.Halbjahr: periode = 6; break;
                case eZahlungsweise.Jahr: periode = 12; break;
                case eZahlungsweise.Zweijahr: periode = 24; break;
                case eZahlungsweise.Dreijahr: periode = 36; break;
                case eZahlungsweise.Einmal:
                case eZahlungsweise.Beitragsfrei: periode = 0; break;
                default: periode = 1; break;
            }
            double iMonat = Math.Pow(1.0 + sparplan.Rendite / 100.0, 1.0 / 12.0) - 1.0;
            double kapital = sparplan.Anfangskapital;
            double zinsenJahr = 0.0;
            for (int monat = 0; monat < sparplan.Laufzeit; monat++)
            {
                double zahlung = 0.0;
                int zahlMonat = vorschuessig ? monat : monat + 1;
                if (periode > 0 && zahlMonat % periode == 0 && zahlMonat < sparplan.Laufzeit + (vorschuessig ? 0 : 1))
                {
                    int erhoehungen = (sparplan.DynamikIntervall > 0) ? (zahlMonat - (vorschuessig ? 0 : periode)) / 12 / sparplan.DynamikIntervall : 0;
                    zahlung = rate * Math.Pow(1.0 + sparplan.Dynamik / 100.0, erhoehungen);
                    if (zahlung > 0.0)
                    {
                        zahlung -= zahlung * sparplan.Ausgabeaufschlag / 100.0;
                    }
                }
                if (vorschuessig)
                {
                    kapital += zahlung;
                }
                double zinsen = kapital * iMonat;
                kapital += zinsen;
                zinsenJahr += zinsen;
                if (kapital > 0.0)
                {
                    kapital -= kapital * sparplan.LaufendeKosten / 1200.0;
                }
                kapital -= sparplan.StueckKosten / 12.0;
                if (!vorschuessig)
                {
                    kapital += zahlung;
                }
                if ((monat + 1) % 12 == 0 || monat + 1 == sparplan.Laufzeit)
                {
                    if ((sparplan.Steuerart == eSteuerart.Abgeltungssteuer || sparplan.Steuerart == eSteuerart.Normal) && zinsenJahr > 0.0)
                    {
                        kapital -= zinsenJahr * sparplan.SteuerpflichtigerAnteil / 100.0 * sparplan.Steuersatz / 100.0;
                    }
                    zinsenJahr = 0.0;
                }
            }
            return kapital;
        }
    }
}
