using System;

namespace Finanzplaner
{
    /// <summary>
    /// Social insurance part of the Rechengrößen: contribution ceilings, contribution rates,
    /// mini and midi jobs, Umlagen, Bezugsgröße, Durchschnittsentgelt and Rentenwert. Sources:
    /// the Sozialversicherungs-Rechengrößenverordnungen 2005 to 2024, the Beitragssatzgesetze and
    /// Beitragssatzverordnungen (RV), § 341 SGB III (ALV), § 241 ff. SGB V (KV, the average
    /// Zusatzbeitrag as published by the BMG), § 55 SGB XI (PV), § 8 and § 20 SGB IV (mini and
    /// midi jobs), § 360 SGB III (Insolvenzgeldumlage), Anlage 1 SGB VI and the
    /// Rentenwertbestimmungsverordnungen. Figures are those in force on 1 January of the year,
    /// unless a member takes a date.
    /// </summary>
    public static partial class Rechengroessen
    {
        /// <summary>Contribution ceiling of the pension and unemployment insurance West, per year.</summary>
        private static readonly double[] BbgRvWest =
        {
            62400, 63000, 63000, 63600, 64800, 66000, 66000, 67200, 69600, 71400,
            72600, 74400, 76200, 78000, 80400, 82800, 85200, 84600, 87600, 90600,
        };

        /// <summary>Contribution ceiling of the pension and unemployment insurance Ost, per year.</summary>
        private static readonly double[] BbgRvOst =
        {
            52800, 52800, 54600, 54000, 54600, 55800, 57600, 57600, 58800, 60000,
            62400, 64800, 68400, 69600, 73800, 77400, 80400, 81000, 85200, 89400,
        };

        /// <summary>Contribution ceiling of the health and care insurance (uniform), per year.</summary>
        private static readonly double[] BbgKv =
        {
            42300, 42750, 42750, 43200, 44100, 45000, 44550, 45900, 47250, 48600,
            49500, 50850, 52200, 53100, 54450, 56250, 58050, 58050, 59850, 62100,
        };

        /// <summary>Bezugsgröße (§ 18 SGB IV) West per month.</summary>
        private static readonly double[] BezugsgroesseWest =
        {
            2415, 2450, 2450, 2485, 2520, 2555, 2555, 2625, 2695, 2765,
            2835, 2905, 2975, 3045, 3115, 3185, 3290, 3290, 3395, 3535,
        };

        /// <summary>Bezugsgröße (§ 18 SGB IV) Ost per month.</summary>
        private static readonly double[] BezugsgroesseOst =
        {
            2030, 2065, 2100, 2100, 2135, 2170, 2240, 2240, 2275, 2345,
            2415, 2520, 2660, 2695, 2870, 3010, 3115, 3150, 3290, 3465,
        };

        /// <summary>
        /// Durchschnittsentgelt of the pension insurance (Anlage 1 SGB VI); final figures, 2024
        /// the provisional one.
        /// </summary>
        private static readonly double[] Durchschnittsentgelt =
        {
            29202, 29494, 29951, 30625, 30506, 31144, 32100, 33002, 33659, 34514,
            35363, 36187, 37077, 38212, 39301, 39167, 40463, 42053, 44732, 45358,
        };

        /// <summary>Aktueller Rentenwert West from 1 July of the year (2004: 26.13).</summary>
        private static readonly double[] RentenwertWestAbJuli =
        {
            26.13, 26.13, 26.27, 26.56, 27.20, 27.20, 27.47, 28.07, 28.14, 28.61,
            29.21, 30.45, 31.03, 32.03, 33.05, 34.19, 34.19, 36.02, 37.60, 39.32,
        };

        /// <summary>Aktueller Rentenwert (Ost) from 1 July of the year (2004: 22.97).</summary>
        private static readonly double[] RentenwertOstAbJuli =
        {
            22.97, 22.97, 23.09, 23.34, 24.13, 24.13, 24.37, 24.92, 25.74, 26.39,
            27.05, 28.66, 29.69, 30.69, 31.89, 33.23, 33.47, 35.52, 37.60, 39.32,
        };

        /// <summary>Fixed conversion rate, DM per euro: the tables before 2002 hold their DM figures converted with it.</summary>
        private const double DM = 1.95583;

        /// <summary>
        /// Durchschnittsentgelt (Anlage 1 SGB VI) 1958 to 2004, one value per year from 1958; to 2001
        /// the DM figures of the law converted to euro.
        /// </summary>
        private static readonly double[] DurchschnittsentgeltAb1958 =
        {
            5330 / DM, 5602 / DM, 6101 / DM, 6723 / DM, 7328 / DM, 7775 / DM, 8467 / DM, 9229 / DM, 9893 / DM, 10219 / DM,
            10842 / DM, 11839 / DM, 13343 / DM, 14931 / DM, 16335 / DM, 18295 / DM, 20381 / DM, 21808 / DM, 23335 / DM, 24945 / DM,
            26242 / DM, 27685 / DM, 29485 / DM, 30900 / DM, 32198 / DM, 33293 / DM, 34292 / DM, 35286 / DM, 36627 / DM, 37726 / DM,
            38896 / DM, 40063 / DM, 41946 / DM, 44421 / DM, 46820 / DM, 48178 / DM, 49142 / DM, 50665 / DM, 51678 / DM, 52143 / DM,
            52925 / DM, 53507 / DM, 54256 / DM, 55216 / DM, 28626, 28938, 29060,
        };

        /// <summary>
        /// Aktueller Rentenwert West from 1 July 1992 to 1 July 2004 (§ 68 SGB VI and the
        /// Rentenanpassungsverordnungen); to 2001 the DM figures converted to euro.
        /// </summary>
        private static readonly double[] RentenwertWestAb1992 =
        {
            42.63 / DM, 44.49 / DM, 46.00 / DM, 46.23 / DM, 46.67 / DM, 47.44 / DM, 47.65 / DM, 48.29 / DM, 48.58 / DM, 49.51 / DM,
            25.86, 26.13, 26.13,
        };

        /// <summary>
        /// Aktueller Rentenwert (Ost) from 1 July 1992 to 1 July 2004 (§ 255a SGB VI); to 2001 the DM
        /// figures converted to euro. The raises of 1 January 1993 to 1996 are not in this format.
        /// </summary>
        private static readonly double[] RentenwertOstAb1992 =
        {
            26.57 / DM, 32.17 / DM, 34.49 / DM, 36.33 / DM, 38.38 / DM, 40.51 / DM, 40.87 / DM, 42.01 / DM, 42.26 / DM, 43.15 / DM,
            22.70, 22.97, 22.97,
        };

        /// <summary>A value of a table of years before 2005 that starts in <paramref name="erstesJahr"/>; earlier years take its first value.</summary>
        private static double VorTabelle(double[] tabelle, int erstesJahr, int jahr)
        {
            return tabelle[Math.Max(jahr - erstesJahr, 0)];
        }

        /// <summary>True for the new Länder and Berlin (Ost), which have their own RV figures.</summary>
        internal static bool IstOst(eBundesland bundesland)
        {
            switch (bundesland)
            {
                case eBundesland.BerlinOst:
                case eBundesland.Brandenburg:
                case eBundesland.MecklenburgVorpommern:
                case eBundesland.Sachsen:
                case eBundesland.SachsenAnhalt:
                case eBundesland.Thueringen:
                case eBundesland.Ost:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// A table value of a year; after 2024 the 2024 value grows by <paramref name="steigerung"/>
        /// percent a year.
        /// </summary>
        private static double MitSteigerung(double[] tabelle, int jahr, double steigerung)
        {
            double wert = AusTabelle(tabelle, jahr);
            if (jahr > LetztesJahr && steigerung != 0)
            {
                wert *= Math.Pow(1 + steigerung * 0.01, jahr - LetztesJahr);
            }
            return wert;
        }

        /// <summary>
        /// Factor by which pay in the new Länder is raised for the pension (Anlage 10 SGB VI),
        /// 2005 to 2024; for later years <paramref name="faktorNachTabelle"/> (by law 1 from 2025).
        /// </summary>
        public static double UmrechnungsfaktorRentenwert(int jahr, double faktorNachTabelle)
        {
            double[] anlage10 =
            {
                1.1827, 1.1827, 1.1841, 1.1857, 1.1712, 1.1726, 1.1740, 1.1785, 1.1762, 1.1665,
                1.1502, 1.1415, 1.1374, 1.1339, 1.0840, 1.0700, 1.0560, 1.0420, 1.0280, 1.0140,
            };
            return jahr > LetztesJahr ? faktorNachTabelle : AusTabelle(anlage10, jahr);
        }

        /// <summary>Returns the West or the Ost figure for a Land.</summary>
        public static double ReturnOstWest(eBundesland bundesland, double west, double ost)
        {
            return IstOst(bundesland) ? ost : west;
        }

        /// <summary>Annual contribution ceiling of the pension and unemployment insurance West.</summary>
        public static double BBG_zur_SV(int jahr)
        {
            return BBG_zur_SV(jahr, eBundesland.West, 0, 12);
        }

        /// <summary>
        /// Lowest monthly contribution of a voluntary member of the pension insurance (§ 167 SGB
        /// VI): the RV rate on the mini job limit of 1 January of the year.
        /// </summary>
        public static double MinBeitragRV(int jahr)
        {
            return Math.Round(MinijobGrenze(new DateTime(jahr, 1, 1)) * RV_Satz(jahr) * 0.01, 2);
        }

        /// <summary>Annual contribution ceiling of the pension and unemployment insurance of a Land.</summary>
        public static double BBG_zur_SV(int jahr, eBundesland bundesland)
        {
            return BBG_zur_SV(jahr, bundesland, 0, 12);
        }

        /// <summary>
        /// Contribution ceiling of the pension and unemployment insurance of a Land for
        /// <paramref name="monate"/> months of a year (12 gives the annual ceiling); after 2024 it
        /// grows by <paramref name="steigerung"/> percent a year.
        /// </summary>
        public static double BBG_zur_SV(int jahr, eBundesland bundesland, double steigerung, int monate)
        {
            double[] tabelle = IstOst(bundesland) ? BbgRvOst : BbgRvWest;
            return MitSteigerung(tabelle, jahr, steigerung) * monate / 12;
        }

        /// <summary>Annual contribution ceiling of the health and care insurance.</summary>
        public static double BBG_zur_KV(int jahr)
        {
            return BBG_zur_KV(jahr, 0);
        }

        /// <summary>Annual contribution ceiling of the health and care insurance; after 2024 it grows by <paramref name="steigerung"/> percent a year.</summary>
        public static double BBG_zur_KV(int jahr, double steigerung)
        {
            return MitSteigerung(BbgKv, jahr, steigerung);
        }

        /// <summary>Contribution rate of the pension insurance in percent.</summary>
        public static double RV_Satz(int jahr)
        {
            if (jahr <= 2006) return 19.5;
            if (jahr <= 2011) return 19.9;
            if (jahr == 2012) return 19.6;
            if (jahr <= 2014) return 18.9;
            if (jahr <= 2017) return 18.7;
            return 18.6;
        }

        /// <summary>Contribution rate of the unemployment insurance in percent.</summary>
        public static double ALV_Satz(int jahr)
        {
            if (jahr <= 2006) return 6.5;
            if (jahr == 2007) return 4.2;
            if (jahr == 2008) return 3.3;
            if (jahr <= 2010) return 2.8;
            if (jahr <= 2018) return 3.0;
            if (jahr == 2019) return 2.5;
            if (jahr <= 2022) return 2.4;
            return 2.6;
        }

        /// <summary>
        /// General contribution rate of the statutory health insurance as a fraction, without the
        /// 0.9 points paid by the employee alone from July 2005 to 2014: from 2009 the uniform
        /// rate of § 241 SGB V, before it the average general rate of the funds published by the
        /// BMG. With <paramref name="mitKrankengeld"/> false the reduced rate without a claim to
        /// sick pay (§ 243 SGB V, 0.6 points lower; before 2009 there was no uniform reduced rate
        /// and the same difference is used).
        /// </summary>
        public static double KV_Satz(int jahr, bool mitKrankengeld)
        {
            double allgemein;
            if (jahr <= 2005) allgemein = 0.142;
            else if (jahr == 2006) allgemein = 0.133;
            else if (jahr == 2007) allgemein = 0.139;
            else if (jahr == 2008) allgemein = 0.14;
            else if (jahr == 2010) allgemein = 0.14;
            else allgemein = 0.146;
            return mitKrankengeld ? allgemein : Math.Round(allgemein - 0.006, 4);
        }

        /// <summary>
        /// Average Zusatzbeitrag of the statutory health insurance in percent (§ 242a SGB V); until
        /// 2014 the special contribution of 0.9 % paid by the employee alone (from 1 July 2005).
        /// After 2024 it grows by <paramref name="steigerung"/> percent a year.
        /// </summary>
        public static double KV_Zusatzbeitrag(int jahr, double steigerung)
        {
            double[] zusatz = { 0, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 0.9, 1.1, 1.1, 1.0, 0.9, 1.1, 1.3, 1.3, 1.6, 1.7 };
            return MitSteigerung(zusatz, jahr, steigerung);
        }

        /// <summary>A Zusatzbeitrag in percent carried past 2024 with a yearly growth in percent.</summary>
        private static double ZusatzbeitragFortgeschrieben(int jahr, double zusatzbeitragProzent, double steigerung)
        {
            if (jahr > LetztesJahr && steigerung != 0)
            {
                return zusatzbeitragProzent * Math.Pow(1 + steigerung * 0.01, jahr - LetztesJahr);
            }
            return zusatzbeitragProzent;
        }

        /// <summary>
        /// Employee's part of the Zusatzbeitrag in percent: until 2014 the special contribution of
        /// 0.9 %, 2015 to 2018 the fund's Zusatzbeitrag in full, from 2019 half of it
        /// (<paramref name="halberSatz"/>) or, for members who pay alone, all of it.
        /// </summary>
        public static double KV_AN_Zusatzbeitrag(int jahr, double zusatzbeitragProzent, bool halberSatz, double steigerung)
        {
            if (jahr <= 2014)
            {
                return KV_Zusatzbeitrag(jahr, 0d);
            }
            double zusatz = ZusatzbeitragFortgeschrieben(jahr, zusatzbeitragProzent, steigerung);
            return jahr >= 2019 && halberSatz ? zusatz * 0.5 : zusatz;
        }

        /// <summary>Employer's part of the Zusatzbeitrag in percent: half of it from 2019, none before.</summary>
        public static double KV_AG_Zusatzbeitrag(int jahr, double zusatzbeitragProzent, double steigerung)
        {
            if (jahr < 2019)
            {
                return 0;
            }
            return ZusatzbeitragFortgeschrieben(jahr, zusatzbeitragProzent, steigerung) * 0.5;
        }

        /// <summary>
        /// Highest monthly employer subsidy to a private health insurance (§ 257 Abs. 2 SGB V): half
        /// the general rate (from 2019 plus the average Zusatzbeitrag) on the annual income up to
        /// the ceiling; an income of 0 means the ceiling.
        /// </summary>
        public static double MaxAGZuschussPKV(int jahr, bool mitKrankengeld, double bbgSteigerung, double jahreseinkommen, double zusatzSteigerung)
        {
            double bbg = BBG_zur_KV(jahr, bbgSteigerung);
            double basis = jahreseinkommen > 0 ? Math.Min(jahreseinkommen, bbg) : bbg;
            double satz = KV_Satz(jahr, mitKrankengeld);
            if (jahr >= 2019)
            {
                satz += KV_Zusatzbeitrag(jahr, zusatzSteigerung) * 0.01;
            }
            return basis / 12 * satz * 0.5;
        }

        /// <summary>
        /// Highest monthly employer subsidy to a private care insurance (§ 61 SGB XI): the
        /// employer's share of the care rate on the annual income up to the KV ceiling; an income
        /// of 0 means the ceiling.
        /// </summary>
        public static double MaxAGZuschussPPV(int jahr, eBundesland bundesland, double bbgSteigerung, double jahreseinkommen)
        {
            double bbg = BBG_zur_KV(jahr, bbgSteigerung);
            double basis = jahreseinkommen > 0 ? Math.Min(jahreseinkommen, bbg) : bbg;
            return basis / 12 * PV_Satz(new DateTime(jahr, 1, 1), bundesland, false, eBeitragsanteil.AG) * 0.01;
        }

        /// <summary>
        /// Lowest monthly income assessed for voluntary members (§ 240 Abs. 4 SGB V): until 2018
        /// 75 % or, reduced, 50 % of the monthly Bezugsgröße; from 2019 one third of it for all.
        /// </summary>
        public static double KV_MindestbemessungFreiwillige(int jahr, eFGKVGrenze grenze)
        {
            double bezugsgroesse = AusTabelle(BezugsgroesseWest, jahr);
            if (jahr >= 2019)
            {
                return bezugsgroesse / 3;
            }
            return bezugsgroesse * (grenze == eFGKVGrenze.Grenze75 ? 0.75 : 0.5);
        }

        /// <summary>Total care insurance rate in percent at a date, without the surcharge for childless people.</summary>
        private static double PV_Grundsatz(DateTime datum)
        {
            if (datum < new DateTime(2008, 7, 1)) return 1.7;
            if (datum.Year < 2013) return 1.95;
            if (datum.Year < 2015) return 2.05;
            if (datum.Year < 2017) return 2.35;
            if (datum.Year < 2019) return 2.55;
            if (datum < new DateTime(2023, 7, 1)) return 3.05;
            return 3.4;
        }

        /// <summary>Surcharge for childless members in percent (§ 55 Abs. 3 SGB XI).</summary>
        public static double PV_Satz_Zuschlag(DateTime datum)
        {
            if (datum.Year < 2022) return 0.25;
            if (datum < new DateTime(2023, 7, 1)) return 0.35;
            return 0.6;
        }

        /// <summary>Care insurance rate in percent for one child or without regard to children.</summary>
        public static double PV_Satz(DateTime datum, eBundesland bundesland, bool kinderlos, eBeitragsanteil anteil)
        {
            return PV_Satz(datum, bundesland, kinderlos, anteil, 1);
        }

        /// <summary>
        /// Care insurance rate in percent: the total, or the employee's or employer's share. In
        /// Saxony the employee pays 0.5 points more and the employer 0.5 less. The childless
        /// surcharge is the employee's; from 1 July 2023 the employee's share falls by 0.25 points
        /// for the second to fifth child (§ 55 Abs. 3 SGB XI).
        /// </summary>
        public static double PV_Satz(DateTime datum, eBundesland bundesland, bool kinderlos, eBeitragsanteil anteil, int anzahlKinder)
        {
            double gesamt = PV_Grundsatz(datum);
            double sachsen = bundesland == eBundesland.Sachsen ? 0.5 : 0;
            double zuschlag = kinderlos ? PV_Satz_Zuschlag(datum) : 0;
            double abschlag = !kinderlos && datum >= new DateTime(2023, 7, 1) ? 0.25 * Math.Min(Math.Max(anzahlKinder - 1, 0), 4) : 0;
            switch (anteil)
            {
                case eBeitragsanteil.AN:
                    return gesamt * 0.5 + sachsen + zuschlag - abschlag;
                case eBeitragsanteil.AG:
                    return gesamt * 0.5 - sachsen;
                default:
                    return gesamt + zuschlag - abschlag;
            }
        }

        /// <summary>Monthly earnings limit of a mini job (§ 8 SGB IV).</summary>
        public static double MinijobGrenze(DateTime datum)
        {
            if (datum.Year < 2013) return 400;
            if (datum < new DateTime(2022, 10, 1)) return 450;
            if (datum.Year < 2024) return 520;
            return 538;
        }

        /// <summary>Monthly upper limit of the Gleitzone / Übergangsbereich (§ 20 Abs. 2 SGB IV).</summary>
        public static double MidijobGrenze(DateTime datum)
        {
            if (datum.Year < 2013) return 800;
            if (datum < new DateTime(2019, 7, 1)) return 850;
            if (datum < new DateTime(2022, 10, 1)) return 1300;
            if (datum.Year < 2023) return 1600;
            return 2000;
        }

        /// <summary>
        /// Factor F of the Gleitzone / Übergangsbereich (§ 163 Abs. 10 SGB VI, § 20 Abs. 2a SGB IV)
        /// as published for each year from 2009. Before 2009 it follows the formula of the law:
        /// the flat-rate contribution for mini jobs (25 %, from 2007 30 %) divided by the total
        /// of the RV, ALV and PV rates and the average KV rate on 1 January of the previous year.
        /// </summary>
        public static double Gleitzonenfaktor(DateTime datum)
        {
            if (datum.Year < 2009)
            {
                int vorjahr = datum.Year - 1;
                double gesamt = RV_Satz(vorjahr) + ALV_Satz(vorjahr) + PV_Grundsatz(new DateTime(vorjahr, 1, 1)) + KV_Satz(vorjahr, true) * 100 + KV_Zusatzbeitrag(vorjahr, 0d);
                return Math.Round((datum.Year < 2007 ? 25 : 30) / gesamt, 4);
            }
            switch (datum.Year)
            {
                case 2009: return 0.7472;
                case 2010: return 0.7585;
                case 2011: return 0.7435;
                case 2012: return 0.7491;
                case 2013: return 0.7605;
                case 2014: return 0.7605;
                case 2015: return 0.7585;
                case 2016: return 0.7547;
                case 2017: return 0.7509;
                case 2018: return 0.7547;
                case 2019: return 0.7566;
                case 2020: return 0.7547;
                case 2021: return 0.7509;
                case 2022: return datum.Month < 10 ? 0.7509 : 0.7009;
                case 2023: return 0.6922;
                default: return 0.6846;
            }
        }

        /// <summary>
        /// Contribution base in the Gleitzone / Übergangsbereich for a monthly pay:
        /// F × G + (O / (O − G) − G / (O − G) × F) × (AE − G), G the mini job limit, O the upper
        /// limit. With <paramref name="uebergangsregelung"/> up to 2014 the limits of 2012 apply.
        /// </summary>
        public static double GleitzoneBemessungsentgelt(DateTime datum, double arbeitsentgelt, bool uebergangsregelung)
        {
            DateTime grenzdatum = uebergangsregelung && datum.Year <= 2014 ? new DateTime(2012, 1, 1) : datum;
            double g = MinijobGrenze(grenzdatum);
            double o = MidijobGrenze(grenzdatum);
            double f = Gleitzonenfaktor(datum);
            return f * g + (o / (o - g) - g / (o - g) * f) * (arbeitsentgelt - g);
        }

        /// <summary>
        /// Contribution base of the employee's share in the Übergangsbereich (§ 20 Abs. 2a Satz 6
        /// SGB IV, from 1 October 2022): O / (O − G) × (AE − G).
        /// </summary>
        public static double GleitzoneBemessungsentgeltAN(DateTime datum, double arbeitsentgelt, bool uebergangsregelung)
        {
            DateTime grenzdatum = uebergangsregelung && datum.Year <= 2014 ? new DateTime(2012, 1, 1) : datum;
            double g = MinijobGrenze(grenzdatum);
            double o = MidijobGrenze(grenzdatum);
            return o / (o - g) * (arbeitsentgelt - g);
        }

        /// <summary>
        /// Insolvenzgeldumlage U3 in percent (§ 360 SGB III and the yearly ordinances); before 2009
        /// it was raised by the Berufsgenossenschaften, not at a statutory rate, so 0.
        /// </summary>
        public static double UmlageSatzU3(int jahr)
        {
            switch (jahr)
            {
                case 2009: return 0.1;
                case 2010: return 0.41;
                case 2011: return 0;
                case 2012: return 0.04;
                case 2013: return 0.15;
                case 2014: return 0.15;
                case 2015: return 0.15;
                case 2016: return 0.12;
                case 2017: return 0.09;
                case 2018: return 0.06;
                case 2019: return 0.06;
                case 2020: return 0.06;
                case 2021: return 0.12;
                case 2022: return 0.09;
                default: return jahr < 2009 ? 0 : 0.06;
            }
        }

        /// <summary>Monthly Bezugsgröße (§ 18 SGB IV) of a Land; after 2024 it grows by <paramref name="steigerung"/> percent a year.</summary>
        public static double Bezugsgroesse(int jahr, eBundesland bundesland, double steigerung)
        {
            return MitSteigerung(IstOst(bundesland) ? BezugsgroesseOst : BezugsgroesseWest, jahr, steigerung);
        }

        /// <summary>Annual Durchschnittsentgelt of the pension insurance (uniform for West and Ost); after 2024 it grows by <paramref name="steigerung"/> percent a year.</summary>
        public static double Durchschnittseinkommen(int jahr, eBundesland bundesland, double steigerung)
        {
            if (jahr < ErstesJahr)
            {
                return VorTabelle(DurchschnittsentgeltAb1958, 1958, jahr);
            }
            return MitSteigerung(Durchschnittsentgelt, jahr, steigerung);
        }

        /// <summary>
        /// Aktueller Rentenwert (West or Ost) in a month; it changes on 1 July. After June 2024 it
        /// grows by <paramref name="steigerung"/> percent on each later 1 July.
        /// </summary>
        public static double Rentenwert(int jahr, int monat, eBundesland bundesland, double steigerung)
        {
            int stichjahr = monat >= 7 ? jahr : jahr - 1;
            double[] tabelle = IstOst(bundesland) ? RentenwertOstAbJuli : RentenwertWestAbJuli;
            if (stichjahr < ErstesJahr)
            {
                return VorTabelle(IstOst(bundesland) ? RentenwertOstAb1992 : RentenwertWestAb1992, 1992, stichjahr);
            }
            return MitSteigerung(tabelle, stichjahr, steigerung);
        }

        /// <summary>
        /// Monthly limit below which Versorgungsbezüge are free of KV contributions (§ 226 Abs. 2
        /// SGB V): one twentieth of the monthly Bezugsgröße West.
        /// </summary>
        public static double BagatellgrenzebAV(int jahr, double steigerung)
        {
            return MitSteigerung(BezugsgroesseWest, jahr, steigerung) / 20;
        }

        /// <summary>
        /// Tax-free share for contributions to a supplementary pension fund (§ 3 Nr. 56 EStG) in
        /// percent of the RV ceiling West: 1 % from 2008, 2 % from 2014, 3 % from 2020.
        /// </summary>
        public static double Paragraph3Nr56Prozent(int jahr)
        {
            if (jahr < 2008) return 0;
            if (jahr < 2014) return 1;
            if (jahr < 2020) return 2;
            return 3;
        }

        /// <summary>
        /// Minimum monthly RV contribution base of a mini job with pension insurance (§ 163 Abs. 8
        /// SGB VI): 155 € until 2012, 175 € from 2013.
        /// </summary>
        public static double RV_MindestbemessungMinijob(int jahr)
        {
            return jahr < 2013 ? 155 : 175;
        }

        /// <summary>Contribution to the Arbeitnehmerkammer Bremen and the Arbeitskammer des Saarlandes in percent of the RV pay; 0 in the other Länder.</summary>
        public static double BeitragArbeitskammer(int jahr, eBundesland bundesland)
        {
            return bundesland == eBundesland.Bremen || bundesland == eBundesland.Saarland ? 0.15 : 0;
        }

        /// <summary>Monthly gross pay limit of the BAV-Förderbetrag (§ 100 EStG): 2,200 € 2018 and 2019, 2,575 € from 2020; 0 before 2018.</summary>
        public static double Paragraph100Bruttogrenze(DateTime datum)
        {
            if (datum.Year < 2018) return 0;
            return datum.Year < 2020 ? 2200 : 2575;
        }

        /// <summary>Highest annual employer contribution of § 100 EStG: 480 € 2018 and 2019, 960 € from 2020; 0 before 2018.</summary>
        public static double Paragraph100Maxbeitrag(DateTime datum)
        {
            if (datum.Year < 2018) return 0;
            return datum.Year < 2020 ? 480 : 960;
        }

        /// <summary>
        /// Highest amount of Altersvorsorgeaufwendungen (§ 10 Abs. 3 EStG): 20,000 € until 2014,
        /// from 2015 the highest contribution to the knappschaftliche Rentenversicherung. After
        /// 2024 it grows by <paramref name="steigerung"/> percent a year.
        /// </summary>
        public static double MaximalBeitragBasisRente(int jahr, double steigerung)
        {
            if (jahr < 2015)
            {
                return 20000;
            }
            double[] hoechstbetrag =
            {
                20000, 20000, 20000, 20000, 20000, 20000, 20000, 20000, 20000, 20000,
                22172, 22767, 23362, 23712, 24305, 25046, 25787, 25639, 26528, 27566,
            };
            return MitSteigerung(hoechstbetrag, jahr, steigerung);
        }
    }
}
