using System;

namespace Finanzplaner
{
    /// <summary>
    /// Pensions, care and wage-related allowances of the Rechengrößen: Besteuerungsanteil and
    /// Ertragsanteil (§ 22 Nr. 1 Satz 3 Buchstabe a EStG), Altersentlastungsbetrag (§ 24a EStG),
    /// Versorgungsfreibetrag (§ 19 Abs. 2 EStG), care benefits (§ 36, § 43 SGB XI) and the
    /// tax-free limits of benefits in kind (§ 3, § 8 EStG, R 8.1 LStR, SvEV).
    /// </summary>
    public static partial class Rechengroessen
    {
        /// <summary>
        /// Besteuerungsanteil of a pension in percent by the year it starts (§ 22 Nr. 1 Satz 3
        /// Buchstabe a Doppelbuchstabe aa EStG, version of the Wachstumschancengesetz): 50 % in
        /// 2005, 2 points more a year up to 80 % in 2020, 1 point a year up to 82 % in 2022, then
        /// 0.5 points a year up to 100 % in 2058.
        /// </summary>
        public static double Besteuerungsanteil(int jahr)
        {
            if (jahr <= 2005) return 50;
            if (jahr <= 2020) return 50 + 2 * (jahr - 2005);
            if (jahr <= 2022) return 80 + (jahr - 2020);
            return Math.Min(100, 82 + 0.5 * (jahr - 2022));
        }

        /// <summary>
        /// Ertragsanteil of a life annuity in percent by the age completed when it starts, from
        /// 2005 (table of § 22 Nr. 1 Satz 3 Buchstabe a Doppelbuchstabe bb EStG); 97 and older: 1 %.
        /// </summary>
        public static int ErtragsanteilAb2005(int alter)
        {
            int[] grenzen = { 1, 3, 5, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 27, 29, 31, 32, 34, 35, 37, 38, 40, 41, 42, 44, 45, 47, 48, 49, 50, 52, 53, 54, 56, 57, 58, 59, 61, 62, 63, 64, 66, 67, 68, 70, 71, 73, 74, 75, 77, 79, 80, 82, 84, 87, 91, 93, 96 };
            // grenzen[i] is the highest age with the Ertragsanteil 59 - i.
            for (int i = 0; i < grenzen.Length; i++)
            {
                if (alter <= grenzen[i])
                {
                    return 59 - i;
                }
            }
            return 1;
        }

        /// <summary>
        /// Ertragsanteil in percent of an annuity limited to <paramref name="laufzeit"/> years
        /// (abgekürzte Leibrente, table of § 55 Abs. 2 EStDV, column 2). From 80 years on the table
        /// of § 22 EStG applies instead (<see cref="ErtragsanteilAb2005(int)"/>), so larger terms return 59.
        /// </summary>
        public static int ErtragsanteilAbgekuerzteLeibrente(int laufzeit)
        {
            if (laufzeit <= 1) return 0;
            if (laufzeit >= 80) return 59;
            return AbgekuerzteLeibrente[laufzeit - 2, 1];
        }

        /// <summary>
        /// Age completed at the start of an annuity limited to <paramref name="laufzeit"/> years
        /// from which the Ertragsanteil is taken from the table of § 22 EStG (<see cref="ErtragsanteilAb2005(int)"/>)
        /// instead (§ 55 Abs. 2 EStDV, column 3). Terms of 1 and 2 years have no such age: 0.
        /// </summary>
        public static int AbgekuerzteLeibrenteGrenzalter(int laufzeit)
        {
            if (laufzeit <= 2 || laufzeit >= 80) return 0;
            return AbgekuerzteLeibrente[laufzeit - 2, 2];
        }

        /// <summary>
        /// § 55 Abs. 2 EStDV: highest term in years of a row, its Ertragsanteil in percent and the
        /// age from which § 22 EStG applies (0: entfällt). Terms 2 to 79; a term of 1 year has 0 %.
        /// </summary>
        private static readonly int[,] AbgekuerzteLeibrenteZeilen =
        {
            { 2, 1, 0 }, { 3, 2, 97 }, { 4, 4, 92 }, { 5, 5, 88 }, { 6, 7, 83 }, { 7, 8, 81 }, { 8, 9, 80 },
            { 9, 10, 78 }, { 10, 12, 75 }, { 11, 13, 74 }, { 12, 14, 72 }, { 13, 15, 71 }, { 15, 16, 69 },
            { 17, 18, 67 }, { 18, 19, 65 }, { 19, 20, 64 }, { 20, 21, 63 }, { 21, 22, 62 }, { 22, 23, 60 },
            { 23, 24, 59 }, { 24, 25, 58 }, { 25, 26, 57 }, { 26, 27, 55 }, { 27, 28, 54 }, { 28, 29, 53 },
            { 30, 30, 51 }, { 31, 31, 50 }, { 32, 32, 49 }, { 33, 33, 48 }, { 34, 34, 46 }, { 36, 35, 45 },
            { 37, 36, 43 }, { 38, 37, 42 }, { 39, 38, 41 }, { 41, 39, 39 }, { 42, 40, 38 }, { 44, 41, 36 },
            { 45, 42, 35 }, { 47, 43, 33 }, { 48, 44, 32 }, { 50, 45, 30 }, { 52, 46, 28 }, { 53, 47, 27 },
            { 55, 48, 25 }, { 57, 49, 23 }, { 59, 50, 21 }, { 61, 51, 19 }, { 63, 52, 17 }, { 65, 53, 15 },
            { 67, 54, 13 }, { 69, 55, 11 }, { 71, 56, 9 }, { 74, 57, 6 }, { 76, 58, 4 }, { 79, 59, 2 }
        };

        /// <summary>
        /// The rows of <see cref="AbgekuerzteLeibrenteZeilen"/> spread to one row per term from 2 to
        /// 79: term, Ertragsanteil, age.
        /// </summary>
        private static readonly int[,] AbgekuerzteLeibrente = ZeilenJeLaufzeit();

        private static int[,] ZeilenJeLaufzeit()
        {
            int[,] tabelle = new int[78, 3];
            int zeile = 0;
            for (int laufzeit = 2; laufzeit <= 79; laufzeit++)
            {
                while (AbgekuerzteLeibrenteZeilen[zeile, 0] < laufzeit)
                    zeile++;
                tabelle[laufzeit - 2, 0] = laufzeit;
                tabelle[laufzeit - 2, 1] = AbgekuerzteLeibrenteZeilen[zeile, 1];
                tabelle[laufzeit - 2, 2] = AbgekuerzteLeibrenteZeilen[zeile, 2];
            }
            return tabelle;
        }

        /// <summary>Ertragsanteil of a life annuity in percent by the age when it starts (see <see cref="ErtragsanteilAb2005(int)"/>).</summary>
        public static double Ertragsanteil(int alter)
        {
            return ErtragsanteilAb2005(alter);
        }

        /// <summary>
        /// Altersentlastungsbetrag (§ 24a EStG) for an income of a person. It applies from the
        /// calendar year after the one in which the person completed the 64th year; percentage and
        /// highest amount are those of that first year.
        /// </summary>
        public static double AltersEntlastungsbetrag(double einkommen, int jahr, DateTime geburtsdatum)
        {
            return new Altersentlastungsbetrag(jahr, einkommen, geburtsdatum).Betrag;
        }

        /// <summary>
        /// Versorgungsfreibetrag with its Zuschlag (§ 19 Abs. 2 EStG) for annual Versorgungsbezüge
        /// whose payment began in <paramref name="versorgungsbeginn"/>.
        /// </summary>
        public static double VersorgungsFreibetragNeu(double versorgungsbezuege, int versorgungsbeginn)
        {
            return new Versorgungsfreibetrag(versorgungsbeginn, versorgungsbezuege).Freibetrag;
        }

        /// <summary>
        /// Regelaltersgrenze by birth year (§ 235 SGB VI): 65 up to 1946, one month more for each
        /// year from 1947 to 1958 (66), two months more for each year from 1959 (67 from 1964).
        /// With a degree of disability of 50 or more the age of the Altersrente für schwerbehinderte
        /// Menschen without deductions (§ 236a SGB VI): 63 for births before 1952, raised by birth
        /// month in 1952 and then like the Regelaltersgrenze to 65 from 1964.
        /// </summary>
        public static AlterErgebnis ErmittleRentenbeginnAlter(DateTime geburtsdatum, double gradDerBehinderung)
        {
            int anhebung = AnhebungMonate(geburtsdatum);
            if (gradDerBehinderung >= 50)
            {
                // § 236a raises its ages only for births from 1952, within 1952 by birth month.
                if (geburtsdatum.Year < 1952) anhebung = 0;
                else if (geburtsdatum.Year == 1952) anhebung = Math.Min(geburtsdatum.Month, 6);
                return new AlterErgebnis(63, anhebung);
            }
            return new AlterErgebnis(65, anhebung);
        }

        /// <summary>Months by which the age limits of § 235 and § 236a SGB VI are raised for a birth date.</summary>
        private static int AnhebungMonate(DateTime geburtsdatum)
        {
            int jahr = geburtsdatum.Year;
            if (jahr < 1947) return 0;
            if (jahr <= 1958) return jahr - 1946;
            if (jahr < 1964) return 12 + (jahr - 1958) * 2;
            return 24;
        }

        /// <summary>
        /// Earliest start of an old-age pension with deductions: at 63 as a long-term insured
        /// person (§ 236 SGB VI), with a degree of disability of 50 or more three years before the
        /// age of § 236a SGB VI without deductions (60, raised to 62 for births from 1964).
        /// </summary>
        public static DateTime FruehesterRentenbeginn(DateTime geburtsdatum, double gradDerBehinderung)
        {
            if (gradDerBehinderung >= 50)
            {
                AlterErgebnis ohneAbschlag = ErmittleRentenbeginnAlter(geburtsdatum, gradDerBehinderung);
                return geburtsdatum.AddMonths(ohneAbschlag.MonateGesamt - 36);
            }
            return geburtsdatum.AddYears(63);
        }

        /// <summary>
        /// Age up to which the Zurechnungszeit runs for a pension starting in a year (§ 59 and
        /// § 253a SGB VI): 60 until 2014, 62 from 2015, 62 years 3 months in 2018, 65 years 8 months
        /// in 2019 and one month more each year to 66 years 4 months in 2027, then two months a year
        /// to 67 in 2031.
        /// </summary>
        public static AlterErgebnis ZurechnungszeitAlter(int jahr)
        {
            if (jahr <= 2014) return new AlterErgebnis(60, 0);
            if (jahr <= 2017) return new AlterErgebnis(62, 0);
            if (jahr == 2018) return new AlterErgebnis(62, 3);
            if (jahr <= 2027) return new AlterErgebnis(65, 8).AddMonths(jahr - 2019);
            return new AlterErgebnis(66, 4).AddMonths(Math.Min(jahr - 2027, 4) * 2);
        }

        /// <summary>
        /// Age from which a surviving spouse gets the große Witwenrente for a death in a year
        /// (§ 46 and § 242a Abs. 5 SGB VI): 45 until 2011, one month more each year to 46 in 2023,
        /// then two months a year to 47 from 2029.
        /// </summary>
        public static AlterErgebnis AnspruchAlterGrosseWitwenrente(int todesjahr)
        {
            if (todesjahr <= 2011) return new AlterErgebnis(45, 0);
            if (todesjahr <= 2023) return new AlterErgebnis(45, todesjahr - 2011);
            return new AlterErgebnis(46, Math.Min(todesjahr - 2023, 6) * 2);
        }

        /// <summary>
        /// Monthly Pflegesachleistung (§ 36 SGB XI) by Pflegegrad, from 2017 when the Pflegegrade
        /// were introduced (earlier dates use the 2017 amounts). Pflegegrad 1 has none.
        /// </summary>
        public static double Pflegesachleistung(DateTime datum, ePflegegrad pflegegrad)
        {
            double[] betraege = datum.Year < 2022
                ? new double[] { 0, 0, 689, 1298, 1612, 1995 }
                : (datum.Year < 2024 ? new double[] { 0, 0, 724, 1363, 1693, 2095 } : new double[] { 0, 0, 761, 1432, 1778, 2200 });
            return betraege[(int)pflegegrad];
        }

        /// <summary>
        /// Monthly benefit for full inpatient care (§ 43 SGB XI) by Pflegegrad, from 2017 (earlier
        /// dates use the 2017 amounts); Pflegegrad 1 gets the subsidy of 125 €.
        /// </summary>
        public static double PflegeleistungStationaer(DateTime datum, ePflegegrad pflegegrad)
        {
            double[] betraege = { 0, 125, 770, 1262, 1775, 2005 };
            return betraege[(int)pflegegrad];
        }

        /// <summary>Tax-free yearly amount for health promotion by the employer (§ 3 Nr. 34 EStG): 500 € from 2008, 600 € from 2020.</summary>
        public static double MaxGesundheitsfuersorge(int jahr)
        {
            if (jahr < 2008) return 0;
            return jahr < 2020 ? 500 : 600;
        }

        /// <summary>Monthly exemption limit for benefits in kind (§ 8 Abs. 2 Satz 11 EStG): 44 €, 50 € from 2022.</summary>
        public static double MaxWertSachbezug(int jahr)
        {
            return jahr < 2022 ? 44 : 50;
        }

        /// <summary>Sachbezugswert of a lunch (Sozialversicherungsentgeltverordnung) per year.</summary>
        private static readonly double[] SachbezugswertMittagessen =
        {
            2.61, 2.64, 2.67, 2.67, 2.73, 2.80, 2.83, 2.87, 2.93, 3.00,
            3.00, 3.10, 3.17, 3.23, 3.30, 3.40, 3.47, 3.57, 3.80, 4.13,
        };

        /// <summary>
        /// Highest value of a meal voucher per day that may be valued at the Sachbezugswert: the
        /// Sachbezugswert of a lunch plus 3.10 € (R 8.1 Abs. 7 Nr. 4 LStR).
        /// </summary>
        public static double MaxVerpflegungszuschussProTag(int jahr)
        {
            return Math.Round(AusTabelle(SachbezugswertMittagessen, jahr) + 3.10, 2);
        }

        /// <summary>Sachbezugswert of a lunch of a year, the part of a meal voucher that is taxed at a flat rate (§ 40 Abs. 2 Nr. 1 EStG).</summary>
        public static double Sachbezugswert(int jahr)
        {
            return AusTabelle(SachbezugswertMittagessen, jahr);
        }

        /// <summary>
        /// Statutory minimum wage per hour at a date (MiLoG and the Mindestlohnanpassungsverordnungen);
        /// 0 before 2015.
        /// </summary>
        public static double Mindestlohn(DateTime datum)
        {
            if (datum.Year < 2015) return 0;
            if (datum.Year < 2017) return 8.50;
            if (datum.Year < 2019) return 8.84;
            if (datum.Year < 2020) return 9.19;
            if (datum.Year < 2021) return 9.35;
            if (datum < new DateTime(2021, 7, 1)) return 9.50;
            if (datum.Year < 2022) return 9.60;
            if (datum < new DateTime(2022, 7, 1)) return 9.82;
            if (datum < new DateTime(2022, 10, 1)) return 10.45;
            if (datum.Year < 2024) return 12.00;
            if (datum.Year < 2025) return 12.41;
            // 2025 to 2027: decision of the Mindestlohnkommission, put into force by ordinance
            // (https://www.big-direkt.de/de/informationen-fuer-arbeitgeber/mindestlohn-soll-stufenweise-auf-1460-euro-steigen).
            if (datum.Year < 2026) return 12.82;
            if (datum.Year < 2027) return 13.90;
            return 14.60;
        }

        /// <summary>
        /// Altersfaktor of the VBL points model by the age in the year of contribution (table of
        /// § 36 Abs. 3 ATV); 3.1 up to 17, 0.8 from 62.
        /// </summary>
        public static double VBLAltersfaktor(int alter)
        {
            double[] faktoren =
            {
                3.1, 3.0, 2.9, 2.8, 2.7, 2.6, 2.5, 2.4, 2.4, 2.3, 2.2, 2.2, 2.1, 2.0, 2.0, 1.9,
                1.9, 1.8, 1.7, 1.7, 1.6, 1.6, 1.6, 1.5, 1.5, 1.4, 1.4, 1.3, 1.3, 1.3, 1.2, 1.2,
                1.2, 1.1, 1.1, 1.1, 1.0, 1.0, 1.0, 1.0, 0.9, 0.9, 0.9, 0.9, 0.9, 0.8, 0.8, 0.8,
            };
            // Index 0 is age 17, the last entry age 64 and older.
            return faktoren[Math.Min(Math.Max(alter - 17, 0), faktoren.Length - 1)];
        }

        /// <summary>
        /// Old-age provision protected from seizure (§ 851c Abs. 2 ZPO, version from 1 December
        /// 2021) that can be built up by a completed age: 6,000 € a year from 18 to 27 and 7,000 €
        /// a year from 28 to 67, in total at most 340,000 €.
        /// </summary>
        public static double PfaendungsschutzSchonvermoegen(DateTime datum, int alter)
        {
            double summe = 0;
            for (int jahr = 18; jahr <= Math.Min(alter, 67); jahr++)
            {
                summe += jahr <= 27 ? 6000 : 7000;
            }
            return Math.Min(summe, 340000);
        }

        /// <summary>
        /// Highest tax-free Verpflegungsmehraufwand per day (absence of 24 hours, § 9 Abs. 4a
        /// EStG): 24 € until 2019, 28 € from 2020.
        /// </summary>
        public static double MaxVerpflegungsmehraufwand(int jahr)
        {
            return jahr < 2020 ? 24 : 28;
        }

        /// <summary>
        /// Monthly care share (private Pflegepflichtversicherung, PPV) of a private health premium
        /// by the insured's age, used to split an entered PKV premium. PPV premiums are calculated
        /// by age like the PKV premium itself; the table holds typical monthly premiums of adult
        /// PPV tariffs without Beihilfe (estimates) at the ages 20, 30, ... 80, linear in between,
        /// the end values below 20 and above 80.
        /// </summary>
        public static double PKVPflegfeBeitragFromAlter(int alter)
        {
            double[] beitraege = { 20, 28, 38, 52, 70, 90, 110 };
            if (alter <= 20) return beitraege[0];
            if (alter >= 80) return beitraege[beitraege.Length - 1];
            int stufe = (alter - 20) / 10;
            double anteil = ((alter - 20) % 10) / 10.0;
            return Math.Round(beitraege[stufe] + (beitraege[stufe + 1] - beitraege[stufe]) * anteil, 2);
        }

        /// <summary>
        /// Das Alter, das eine am Geburtsdatum geborene Person, die zum Zeitpunkt lebt, nach der
        /// Unisex-Sterbetafel im Mittel erreicht (Lebenserwartungsrechner).
        /// </summary>
        public static AlterErgebnis ErmittleLebenserwartungUnisex(DateTime geburtsdatum, DateTime zeitpunkt)
        {
            return Finanzplaner.Rechner.Lebenserwartung.ErmittleLebenserwartung(eSterbetafeln.Unisex, false, geburtsdatum, zeitpunkt);
        }

        private const string ErtragsanteilBis2004Ressource = "Finanzplaner.Daten.Ertragsanteil.ErtragsanteilBis2004.csv";
        private static int[][] _ertragsanteilBis2004;

        /// <summary>
        /// Ertragsanteil of a life annuity in percent by the age completed when it starts, under
        /// the law up to 2004 (table of § 22 Nr. 1 Satz 3 Buchstabe a EStG in its version before
        /// the Alterseinkünftegesetz); the counterpart of <see cref="ErtragsanteilAb2005(int)"/>. The table is read
        /// from the embedded file Daten/Ertragsanteil/ErtragsanteilBis2004.csv (header
        /// "Alter;Ertragsanteil", then one row per age from which a share applies, ascending from
        /// age 0; the last row covers all higher ages; the file names its source). A table without
        /// rows throws an InvalidOperationException that names the missing table.
        /// </summary>
        public static int ErtragsanteilBis2004(int alter)
        {
            int[][] tabelle = _ertragsanteilBis2004;
            if (tabelle == null)
            {
                string csv = ResourceHelper.GetStringFromResource(System.Reflection.Assembly.GetExecutingAssembly(), ErtragsanteilBis2004Ressource, System.Text.Encoding.UTF8);
                tabelle = LeseErtragsanteilTabelle(csv ?? string.Empty);
                _ertragsanteilBis2004 = tabelle;
            }
            if (tabelle[0].Length == 0)
            {
                throw new InvalidOperationException("Die Ertragsanteil-Tabelle bis 2004 (§ 22 EStG a. F.) enthält keine Werte (" + ErtragsanteilBis2004Ressource + ").");
            }
            int anteil = tabelle[1][0];
            for (int i = 0; i < tabelle[0].Length && tabelle[0][i] <= alter; i++)
            {
                anteil = tabelle[1][i];
            }
            return anteil;
        }

        /// <summary>
        /// Reads an Ertragsanteil table "Alter;Ertragsanteil" (header, comment lines (#) and empty lines skipped) into
        /// the ages and the shares. The ages must rise and start at 0; a row that breaks this or
        /// does not hold two whole numbers throws a FormatException.
        /// </summary>
        internal static int[][] LeseErtragsanteilTabelle(string csv)
        {
            var alter = new System.Collections.Generic.List<int>();
            var anteile = new System.Collections.Generic.List<int>();
            foreach (string roh in csv.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                string zeile = roh.Trim();
                if (zeile.Length == 0 || zeile.StartsWith("#") || zeile.StartsWith("Alter"))
                    continue;
                string[] teile = zeile.Split(';');
                int a, wert;
                if (teile.Length < 2 || !int.TryParse(teile[0].Trim(), out a) || !int.TryParse(teile[1].Trim(), out wert))
                    throw new FormatException("Ertragsanteil-Tabelle: Zeile '" + zeile + "' hat nicht die Form Alter;Ertragsanteil.");
                if (alter.Count == 0 ? a != 0 : a <= alter[alter.Count - 1])
                    throw new FormatException("Ertragsanteil-Tabelle: das Alter " + a + " beginnt nicht bei 0 oder steigt nicht.");
                alter.Add(a);
                anteile.Add(wert);
            }
            return new[] { alter.ToArray(), anteile.ToArray() };
        }
    }
}
