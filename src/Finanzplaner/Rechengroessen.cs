using System;

namespace Finanzplaner
{
    /// <summary>
    /// Statutory figures (Rechengrößen) of tax and social insurance for the years the program
    /// supports (eSteuerjahre: 2005 to 2024). This part holds the income tax: the § 32a EStG
    /// tariff, the solidarity surcharge rate, church tax, Abgeltungsteuer and the allowances.
    /// A year before 2005 uses the 2005 figures; a year after 2024 uses the 2024 figures unless
    /// the member takes a growth rate. The figures the historical overviews show (Grundfreibetrag,
    /// entry and top rate, start of the top-rate zone, solidarity surcharge, Durchschnittsentgelt,
    /// Rentenwert) go back further, to the year those overviews start.
    /// </summary>
    public static partial class Rechengroessen
    {
        /// <summary>First and last year with a table entry.</summary>
        internal const int ErstesJahr = 2005;
        internal const int LetztesJahr = 2024;

        /// <summary>
        /// § 32a Abs. 1 EStG in the version of each year (final versions, including the retroactive
        /// changes for 2015, 2022 and 2024). Columns: Grundfreibetrag, end of the first
        /// progression zone, its coefficient and linear factor, end of the second zone, its
        /// coefficient, linear factor and constant, end of the 42 % zone, the amounts deducted in
        /// the 42 % and the 45 % zone. Before 2007 there is no 45 % zone.
        /// </summary>
        private static readonly double[][] Tarif =
        {
            // 2005
            new[] { 7664d, 12739, 883.74, 1500, 52151, 228.74, 2397, 989, double.MaxValue, 7914, 0 },
            // 2006
            new[] { 7664d, 12739, 883.74, 1500, 52151, 228.74, 2397, 989, double.MaxValue, 7914, 0 },
            // 2007
            new[] { 7664d, 12739, 883.74, 1500, 52151, 228.74, 2397, 989, 250000, 7914, 15414 },
            // 2008
            new[] { 7664d, 12739, 883.74, 1500, 52151, 228.74, 2397, 989, 250000, 7914, 15414 },
            // 2009
            new[] { 7834d, 13139, 939.68, 1400, 52551, 228.74, 2397, 1007, 250400, 8064, 15576 },
            // 2010
            new[] { 8004d, 13469, 912.17, 1400, 52881, 228.74, 2397, 1038, 250730, 8172, 15694 },
            // 2011
            new[] { 8004d, 13469, 912.17, 1400, 52881, 228.74, 2397, 1038, 250730, 8172, 15694 },
            // 2012
            new[] { 8004d, 13469, 912.17, 1400, 52881, 228.74, 2397, 1038, 250730, 8172, 15694 },
            // 2013
            new[] { 8130d, 13469, 933.70, 1400, 52881, 228.74, 2397, 1014, 250730, 8196, 15718 },
            // 2014
            new[] { 8354d, 13469, 974.58, 1400, 52881, 228.74, 2397, 971, 250730, 8239, 15761 },
            // 2015
            new[] { 8472d, 13469, 997.60, 1400, 52881, 228.74, 2397, 948.68, 250730, 8261.29, 15783.19 },
            // 2016
            new[] { 8652d, 13669, 993.62, 1400, 53665, 225.40, 2397, 952.48, 254446, 8394.14, 16027.52 },
            // 2017
            new[] { 8820d, 13769, 1007.27, 1400, 54057, 223.76, 2397, 939.57, 256303, 8475.44, 16164.53 },
            // 2018
            new[] { 9000d, 13996, 997.80, 1400, 54949, 220.13, 2397, 948.49, 260532, 8621.75, 16437.70 },
            // 2019
            new[] { 9168d, 14254, 980.14, 1400, 55960, 216.16, 2397, 965.58, 265326, 8780.90, 16740.68 },
            // 2020
            new[] { 9408d, 14532, 972.87, 1400, 57051, 212.02, 2397, 972.79, 270500, 8963.74, 17078.74 },
            // 2021
            new[] { 9744d, 14753, 995.21, 1400, 57918, 208.85, 2397, 950.96, 274612, 9136.63, 17374.99 },
            // 2022
            new[] { 10347d, 14926, 1088.67, 1400, 58596, 206.43, 2397, 869.32, 277825, 9336.45, 17671.20 },
            // 2023
            new[] { 10908d, 15999, 979.18, 1400, 62809, 192.59, 2397, 966.53, 277825, 9972.98, 18307.73 },
            // 2024
            new[] { 11784d, 17005, 954.80, 1400, 66760, 181.19, 2397, 991.21, 277825, 10636.31, 18971.06 },
        };

        /// <summary>
        /// Income tax tariff 1958 to 2004 (Grundtabelle), one row per year from 1958: Grundfreibetrag,
        /// entry rate and top rate in percent, taxable income from which the top rate applies. Taken
        /// from the BMF's Tarifhistorie of its tax calculator (bmf-steuerrechner.de); to 2001 the DM
        /// amounts of the law converted to euro.
        /// </summary>
        private static readonly double[][] TarifAb1958 =
        {
            new[] { 1680 / DM, 20, 53, 110040 / DM }, // 1958
            new[] { 1680 / DM, 20, 53, 110040 / DM }, // 1959
            new[] { 1680 / DM, 20, 53, 110040 / DM }, // 1960
            new[] { 1680 / DM, 20, 53, 110040 / DM }, // 1961
            new[] { 1680 / DM, 20, 53, 110040 / DM }, // 1962
            new[] { 1680 / DM, 20, 53, 110040 / DM }, // 1963
            new[] { 1680 / DM, 20, 53, 110040 / DM }, // 1964
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1965
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1966
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1967
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1968
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1969
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1970
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1971
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1972
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1973
            new[] { 1680 / DM, 19, 53, 110040 / DM }, // 1974
            new[] { 3029 / DM, 22, 56, 130020 / DM }, // 1975
            new[] { 3029 / DM, 22, 56, 130020 / DM }, // 1976
            new[] { 3029 / DM, 22, 56, 130020 / DM }, // 1977
            new[] { 3329 / DM, 22, 56, 130020 / DM }, // 1978
            new[] { 3690 / DM, 22, 56, 130000 / DM }, // 1979
            new[] { 3690 / DM, 22, 56, 130000 / DM }, // 1980
            new[] { 4212 / DM, 22, 56, 130000 / DM }, // 1981
            new[] { 4212 / DM, 22, 56, 130000 / DM }, // 1982
            new[] { 4212 / DM, 22, 56, 130000 / DM }, // 1983
            new[] { 4212 / DM, 22, 56, 130000 / DM }, // 1984
            new[] { 4212 / DM, 22, 56, 130000 / DM }, // 1985
            new[] { 4536 / DM, 22, 56, 130032 / DM }, // 1986
            new[] { 4536 / DM, 22, 56, 130032 / DM }, // 1987
            new[] { 4752 / DM, 22, 56, 130032 / DM }, // 1988
            new[] { 4752 / DM, 22, 56, 130032 / DM }, // 1989
            new[] { 5616 / DM, 19, 53, 120042 / DM }, // 1990
            new[] { 5616 / DM, 19, 53, 120042 / DM }, // 1991
            new[] { 5616 / DM, 19, 53, 120042 / DM }, // 1992
            new[] { 5616 / DM, 19, 53, 120042 / DM }, // 1993
            new[] { 5616 / DM, 19, 53, 120042 / DM }, // 1994
            new[] { 5616 / DM, 19, 53, 120042 / DM }, // 1995
            new[] { 12095 / DM, 25.9, 53, 120042 / DM }, // 1996
            new[] { 12095 / DM, 25.9, 53, 120042 / DM }, // 1997
            new[] { 12365 / DM, 25.9, 53, 120042 / DM }, // 1998
            new[] { 13067 / DM, 23.9, 53, 120042 / DM }, // 1999
            new[] { 13499 / DM, 22.9, 51, 114696 / DM }, // 2000
            new[] { 14093 / DM, 19.9, 48.5, 107568 / DM }, // 2001
            new[] { 7235d, 19.9, 48.5, 55008 }, // 2002
            new[] { 7235d, 19.9, 48.5, 55008 }, // 2003
            new[] { 7664d, 16, 45, 52152 }, // 2004
        };

        /// <summary>Row of <see cref="TarifAb1958"/> for a year before 2005; earlier years take 1958.</summary>
        private static double[] TarifVor2005(int jahr)
        {
            return TarifAb1958[Math.Max(jahr - 1958, 0)];
        }

        /// <summary>Index of a year in the year tables, clamped to 2005..2024.</summary>
        internal static int JahrIndex(int jahr)
        {
            return Math.Min(Math.Max(jahr, ErstesJahr), LetztesJahr) - ErstesJahr;
        }

        /// <summary>Reads a year table that starts in 2005, clamped at both ends.</summary>
        internal static double AusTabelle(double[] tabelle, int jahr)
        {
            return tabelle[Math.Min(JahrIndex(jahr), tabelle.Length - 1)];
        }

        /// <summary>
        /// Income tax of the Grundtabelle by § 32a Abs. 1 EStG for a taxable income, without
        /// rounding. The taxable income is cut to whole euros first, as the law says.
        /// </summary>
        internal static double TarifUngerundet(double zvE, int jahr)
        {
            double[] t = Tarif[JahrIndex(jahr)];
            double x = Math.Floor(zvE);
            if (x <= t[0])
            {
                return 0;
            }
            if (x <= t[1])
            {
                double y = (x - t[0]) / 10000;
                return (t[2] * y + t[3]) * y;
            }
            if (x <= t[4])
            {
                double z = (x - t[1]) / 10000;
                return (t[5] * z + t[6]) * z + t[7];
            }
            if (x <= t[8])
            {
                return 0.42 * x - t[9];
            }
            return 0.45 * x - t[10];
        }

        /// <summary>Income tax of the Grundtabelle, rounded down to whole euros (§ 32a Abs. 1 EStG).</summary>
        internal static double Tarif32a(double zvE, int jahr)
        {
            return Math.Floor(TarifUngerundet(zvE, jahr));
        }

        /// <summary>Grundfreibetrag of § 32a Abs. 1 Nr. 1 EStG in euros.</summary>
        public static double Grundfreibetrag(int jahr)
        {
            return jahr < ErstesJahr ? TarifVor2005(jahr)[0] : Tarif[JahrIndex(jahr)][0];
        }

        /// <summary>Entry tax rate of the tariff in percent (15 % from 2005 to 2008, 14 % from 2009).</summary>
        public static double EingangssteuerSatz(int jahr)
        {
            if (jahr < ErstesJahr)
            {
                return TarifVor2005(jahr)[1];
            }
            return jahr <= 2008 ? 15 : 14;
        }

        /// <summary>
        /// Top tax rate in percent: 42 %, or with <paramref name="reichensteuer"/> the 45 % rate
        /// that applies from 2007 (before 2007 there is none, so 42 % is returned). Before 2005 the
        /// top rate of that year.
        /// </summary>
        public static double SpitzenSteuerSatz(int jahr, bool reichensteuer)
        {
            if (jahr < ErstesJahr)
            {
                return TarifVor2005(jahr)[2];
            }
            return reichensteuer && jahr >= 2007 ? 45 : 42;
        }

        /// <summary>
        /// Taxable income from which the 42 % rate applies, or with <paramref name="reichensteuer"/>
        /// the one from which the 45 % rate applies (Grundtabelle). Before 2005 the start of that
        /// year's top rate, and 0 for the 45 % rate.
        /// </summary>
        public static double Progressionszone(int jahr, bool reichensteuer)
        {
            if (jahr < ErstesJahr)
            {
                return reichensteuer ? 0 : TarifVor2005(jahr)[3];
            }
            double[] t = Tarif[JahrIndex(jahr)];
            if (reichensteuer)
            {
                return t[8] == double.MaxValue ? 0 : t[8] + 1;
            }
            return t[4] + 1;
        }

        /// <summary>
        /// Rate of the solidarity surcharge in percent: § 4 SolZG 1991 (3.75 % of the tax of 1991 and
        /// 1992), none in 1993 and 1994, § 4 SolZG 1995 (7.5 %, from 1998 5.5 %).
        /// </summary>
        public static double Solidaritaetszuschlag(int jahr)
        {
            if (jahr < 1991 || jahr == 1993 || jahr == 1994)
            {
                return 0;
            }
            return jahr <= 1992 ? 3.75 : jahr <= 1997 ? 7.5 : 5.5;
        }

        /// <summary>
        /// Church tax rate in percent of the income tax: 8 % in Baden-Württemberg and Bavaria,
        /// 9 % in the other Länder (the Länder church tax laws). 0 without church tax liability.
        /// </summary>
        public static double KirchensteuerSatz(bool kirchensteuerpflichtig, eBundesland bundesland)
        {
            if (!kirchensteuerpflichtig)
            {
                return 0;
            }
            return bundesland == eBundesland.Bayern || bundesland == eBundesland.BadenWuerttemberg ? 8 : 9;
        }

        /// <summary>Church tax rate in percent of a Land at a date (unchanged from 2005 to 2024).</summary>
        public static double KirchensteuerSatz(eBundesland bundesland, DateTime datum)
        {
            return KirchensteuerSatz(true, bundesland);
        }

        /// <summary>
        /// Church tax rate in percent on flat-rate wage tax in the simplified procedure (the
        /// identical decrees of the Länder on § 40, 40a, 40b EStG). 0 without church tax liability.
        /// </summary>
        public static double KirchensteuerSatzPauschaleLohnsteuer(bool kirchensteuerpflichtig, eBundesland bundesland)
        {
            if (!kirchensteuerpflichtig)
            {
                return 0;
            }
            switch (bundesland)
            {
                case eBundesland.BadenWuerttemberg:
                    return 5.5;
                case eBundesland.Hamburg:
                    return 4;
                case eBundesland.Niedersachsen:
                case eBundesland.SchleswigHolstein:
                    return 6;
                case eBundesland.BerlinOst:
                case eBundesland.BerlinWest:
                case eBundesland.Brandenburg:
                case eBundesland.MecklenburgVorpommern:
                case eBundesland.Sachsen:
                case eBundesland.SachsenAnhalt:
                case eBundesland.Thueringen:
                case eBundesland.Ost:
                    return 5;
                default:
                    return 7;
            }
        }

        /// <summary>
        /// Church tax capping (Kappung) in percent of the taxable income by Land; 0 where the Land
        /// has none (Bavaria).
        /// </summary>
        internal static double KirchensteuerKappungSatz(eBundesland bundesland)
        {
            switch (bundesland)
            {
                case eBundesland.Bayern:
                    return 0;
                case eBundesland.BadenWuerttemberg:
                    return 2.75;
                case eBundesland.BerlinOst:
                case eBundesland.BerlinWest:
                case eBundesland.Brandenburg:
                case eBundesland.Hamburg:
                case eBundesland.MecklenburgVorpommern:
                case eBundesland.SchleswigHolstein:
                    return 3;
                default:
                    return 3.5;
            }
        }

        /// <summary>
        /// Total rate of the Abgeltungsteuer (§ 32d EStG) as a fraction: 25 %, with church tax
        /// reduced to 25 / (1 + 0.25 · KiSt rate) by § 32d Abs. 1 Satz 3, plus church tax and
        /// solidarity surcharge on it. For example 0.26375 without church tax and 0.27819 in Bavaria
        /// with church tax.
        /// </summary>
        public static double AbgeltungSteuerSatz(eBundesland bundesland, bool kirchensteuerpflichtig, bool soli)
        {
            double kist = KirchensteuerSatz(kirchensteuerpflichtig, bundesland) * 0.01;
            double est = 0.25 / (1 + 0.25 * kist);
            return est * (1 + kist + (soli ? 0.055 : 0));
        }

        /// <summary>
        /// Sparer-Pauschbetrag for one person (§ 20 Abs. 9 EStG): 801 € from 2009, 1,000 € from
        /// 2023. Until 2008 the Sparerfreibetrag plus the Werbungskosten-Pauschbetrag of 51 €
        /// (1,370 + 51 until 2006, 750 + 51 in 2007 and 2008).
        /// </summary>
        public static double SparerPauschbetrag(int jahr)
        {
            if (jahr <= 2006) return 1421;
            if (jahr <= 2022) return 801;
            return 1000;
        }

        /// <summary>
        /// Entlastungsbetrag für Alleinerziehende (§ 24b EStG) for a number of children: 1,308 €
        /// until 2014; from 2015 1,908 € and 240 € for each further child; 4,008 € from 2020 and
        /// 4,260 € from 2023. 0 without a child.
        /// </summary>
        public static double EntlastungsbetragAlleinerziehende(int jahr, int anzahlKinder)
        {
            if (anzahlKinder <= 0) return 0;
            if (jahr <= 2014) return 1308;
            double grundbetrag = jahr <= 2019 ? 1908 : (jahr <= 2022 ? 4008 : 4260);
            return grundbetrag + 240 * (anzahlKinder - 1);
        }

        /// <summary>
        /// Arbeitnehmer-Pauschbetrag (§ 9a Satz 1 Nr. 1a EStG): 920 € until 2010, 1,000 € from
        /// 2011, 1,200 € in 2022 and 1,230 € from 2023.
        /// </summary>
        public static double ArbeitnehmerPauschbetrag(int jahr)
        {
            if (jahr <= 2010) return 920;
            if (jahr <= 2021) return 1000;
            if (jahr == 2022) return 1200;
            return 1230;
        }

        /// <summary>
        /// Kinderfreibetrag plus the allowance for care, education and training (§ 32 Abs. 6
        /// EStG) per child for both parents, by year (2024 in the version of 23.12.2024).
        /// </summary>
        private static readonly double[] KinderfreibetragJeKind =
        {
            5808, 5808, 5808, 5808, 6024, 7008, 7008, 7008, 7008, 7008,
            7152, 7248, 7356, 7428, 7620, 7812, 8388, 8548, 8952, 9540,
        };

        /// <summary>Child allowances of a year for a count of allowances (1.0 = one child, both parents).</summary>
        internal static double Kinderfreibetraege(int jahr, double anzahl)
        {
            return AusTabelle(KinderfreibetragJeKind, jahr) * anzahl;
        }

        /// <summary>
        /// Child allowances of one month in euros for a count of allowances: a twelfth of the
        /// yearly amount (§ 32 Abs. 6 Satz 5 EStG).
        /// </summary>
        public static double Gib_Wert_Jahrmonat(int jahr, int monat, double anzahl)
        {
            return Kinderfreibetraege(jahr, anzahl) / 12;
        }

        /// <summary>
        /// Kindergeld per month for the first, second, third and each further child (§ 66 EStG);
        /// the row is the one in force in the month.
        /// </summary>
        private static double[] KindergeldSaetze(int jahr, int monat)
        {
            if (jahr <= 2008) return new double[] { 154, 154, 154, 179 };
            if (jahr == 2009) return new double[] { 164, 164, 170, 195 };
            if (jahr <= 2014) return new double[] { 184, 184, 190, 215 };
            if (jahr == 2015) return new double[] { 188, 188, 194, 219 };
            if (jahr == 2016) return new double[] { 190, 190, 196, 221 };
            if (jahr == 2017) return new double[] { 192, 192, 198, 223 };
            if (jahr == 2018 || (jahr == 2019 && monat < 7)) return new double[] { 194, 194, 200, 225 };
            if (jahr <= 2020) return new double[] { 204, 204, 210, 235 };
            if (jahr <= 2022) return new double[] { 219, 219, 225, 250 };
            return new double[] { 250, 250, 250, 250 };
        }

        /// <summary>Kindergeld for a month in total for a number of children (fractions count in proportion).</summary>
        public static double Kindergeld(int jahr, int monat, double anzahlKinder)
        {
            double[] saetze = KindergeldSaetze(jahr, monat);
            double summe = 0;
            for (int kind = 0; kind < Math.Ceiling(anzahlKinder); kind++)
            {
                double anteil = Math.Min(1, anzahlKinder - kind);
                summe += saetze[Math.Min(kind, 3)] * anteil;
            }
            return summe;
        }

        /// <summary>Kindergeld for a month in total for a number of children entitled to it.</summary>
        public static double HoleKindergeldImMonat(int jahr, int monat, double anzahlBerechtigte)
        {
            return Kindergeld(jahr, monat, anzahlBerechtigte);
        }

        /// <summary>
        /// Pauschbetrag für Menschen mit Behinderungen (§ 33b Abs. 3 EStG, version from 2021) by
        /// degree of disability; blind or deafblind 7,400 €.
        /// </summary>
        public static double PauschbetraegeFuerMenschenMitBehinderungen(double gradDerBehinderung, bool blindOderTaubblind)
        {
            if (blindOderTaubblind) return 7400;
            if (gradDerBehinderung >= 100) return 2840;
            if (gradDerBehinderung >= 90) return 2460;
            if (gradDerBehinderung >= 80) return 2120;
            if (gradDerBehinderung >= 70) return 1780;
            if (gradDerBehinderung >= 60) return 1440;
            if (gradDerBehinderung >= 50) return 1140;
            if (gradDerBehinderung >= 40) return 860;
            if (gradDerBehinderung >= 30) return 620;
            if (gradDerBehinderung >= 20) return 384;
            return 0;
        }

        /// <summary>
        /// Zumutbare Belastung in percent of the total income (§ 33 Abs. 3 EStG): by income up to
        /// 15,340 €, up to 51,130 € and above, for single and married people without children and
        /// for one or two and three or more children.
        /// </summary>
        public static double ZumutbareBelastung(double gesamtbetragDerEinkuenfte, eFamilienstand familienstand, int anzahlKinder)
        {
            int stufe = gesamtbetragDerEinkuenfte <= 15340 ? 0 : (gesamtbetragDerEinkuenfte <= 51130 ? 1 : 2);
            if (anzahlKinder >= 3) return new double[] { 1, 1, 2 }[stufe];
            if (anzahlKinder >= 1) return new double[] { 2, 3, 4 }[stufe];
            bool verheiratet = familienstand == eFamilienstand.verheiratet || familienstand == eFamilienstand.eingetrageneLebenspartnerschaft;
            return verheiratet ? new double[] { 4, 5, 6 }[stufe] : new double[] { 5, 6, 7 }[stufe];
        }

        /// <summary>
        /// Basiszins for the Vorabpauschale in percent (§ 18 Abs. 4 InvStG, BMF letters of each
        /// January); from 2018, before that there was none (0).
        /// </summary>
        public static double Basiszins(int jahr)
        {
            switch (jahr)
            {
                case 2018: return 0.87;
                case 2019: return 0.52;
                case 2020: return 0.07;
                case 2021: return -0.45;
                case 2022: return -0.05;
                case 2023: return 2.55;
                default: return jahr < 2018 ? 0 : 2.29;
            }
        }

        /// <summary>
        /// Schulden des Öffentlichen Gesamthaushalts (Bund, Länder, Gemeinden und ihre
        /// Extrahaushalte) beim nicht-öffentlichen Bereich in Mio. Euro, wie sie zur Mitte des
        /// Jahres jahr zuletzt veröffentlicht sind: der Stand zum Ende des Vorjahres (Statistisches
        /// Bundesamt, gerundet). Vor dem ersten Tabellenjahr gilt dessen Wert, danach der letzte.
        /// </summary>
        public static double Staatsverschuldung(int jahr)
        {
            // Stand zum 31.12. der Jahre 2010 bis 2024 in Mrd. Euro.
            double[] stand = { 2011.7, 2025.4, 2068.3, 2043.0, 2048.1, 2024.5, 2006.7, 1965.5, 1917.0, 1898.6, 2172.6, 2319.9, 2368.1, 2445.1, 2509.3 };
            int index = Math.Max(0, Math.Min(stand.Length - 1, jahr - 1 - 2010));
            return stand[index] * 1000.0;
        }
    }
}
