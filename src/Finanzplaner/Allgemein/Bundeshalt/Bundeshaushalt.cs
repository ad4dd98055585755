/*
 * Supplies German federal budget figures per year and turns them into pie-chart data. GetHaushalt
 * hands back a BundeshaushaltJahr for 2018–2024, filled by one hard-coded builder per year. For
 * any other year it returns an unfilled object. GetChart builds a PieChartDaten: for 2010–2017 it
 * uses fixed labels and amounts, and for 2018–2024 it calls GetHaushalt and reads totals such as
 * Summe and Bundesschuld from the result. The 2018–2024 condition in GetChart repeats
 * GetHaushalt's year list, so a new year has to be added in both places for its chart to be
 * filled. Nothing is cached or shared between calls, so each call builds fresh objects.
 */
using Finanzplaner.Charts;
using FinanzplanerWPF.Common;
using FinanzplanerWPF.Common.Hilfsklassen;

namespace Finanzplaner.Allgemein.Bundeshalt
{
    /// <summary>
    /// Holds only static members and no fields, so calls do not depend on each other and need no
    /// set-up order.
    /// </summary>
    public sealed class Bundeshaushalt
    {

        #region Daten

        /// <summary>
        /// Returns the budget of the given year, with its detail entries added and Update already
        /// run. For example, 2021 goes to GetHaushalt2021 and comes back with 24 entries. Each call
        /// builds a new object, so a caller may change the result without affecting later calls.
        /// </summary>
        public static BundeshaushaltJahr GetHaushalt(int jahr)
        {
            // Only exact matches from 2024 down to 2018 reach a builder. The check order does not
            // matter because the years are distinct.
            if (jahr == 2024)
            {
                return GetHaushalt2024();
            }
            else if (jahr == 2023)
            {
                return GetHaushalt2023();
            }
            else if (jahr == 2022)
            {
                return GetHaushalt2022();
            }
            else if (jahr == 2021)
            {
                return GetHaushalt2021();
            }
            else if (jahr == 2020)
            {
                return GetHaushalt2020();
            }
            else if (jahr == 2019)
            {
                return GetHaushalt2019();
            }
            else if (jahr == 2018)
            {
                return GetHaushalt2018();
            }
            else
            {
                // For any year outside 2018–2024 (e.g. 2017, 0 or a negative number) this is a
                // plain new object: Jahr is not set, no entries are added and Update is not
                // called. Callers should not expect filled totals here.
                return new BundeshaushaltJahr();
            }
        }

        #region Nach Jahren

        /// <summary>
        /// Builds the 2024 budget with 25 entries, one per Beschreibung/Wert pair, then runs Update
        /// so the object's derived state reflects the full list.
        /// </summary>
        private static BundeshaushaltJahr GetHaushalt2024()
        {
            BundeshaushaltJahr _ret = new BundeshaushaltJahr();
            _ret.Jahr = 2024;
            // The 2021–2024 builders give Details a new list before adding to it, so entries start
            // from an empty list in these years.
            _ret.Details = new System.Collections.Generic.List<BundeshaushaltJahrDetail>();
            // Entries keep the order in which they are added; here they run from the largest Wert
            // downward. That order is only what these literal lines give; the code does not sort
            // them.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Arbeit und Soziales", Wert = 171673496d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Verteidigung", Wert = 51800000d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesschuld", Wert = 38930773d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Digitales und Verkehr", Wert = 38701275d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Allgemeine Finanzverwaltung", Wert = 20933291d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Bildung und Forschung", Wert = 20300142d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Gesundheit", Wert = 16220500d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Familie, Senioren, Frauen und Jugend", Wert = 13351439d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium des Innern und für Heimat", Wert = 12902605d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für wirtschaftliche Zusammenarbeit und Entwicklung", Wert = 11515500d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Wirtschaft und Klimaschutz", Wert = 10995247d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Finanzen", Wert = 9699794d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Wohnen, Stadtentwicklung und Bauwesen", Wert = 6962054d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Ernährung und Landwirtschaft", Wert = 6830000d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Auswärtiges Amt", Wert = 6155691d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundeskanzler und Bundeskanzleramt", Wert = 3709541d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Umwelt, Naturschutz, nukleare Sicherheit und Verbraucherschutz", Wert = 2400000d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Deutscher Bundestag", Wert = 1205677d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Justiz", Wert = 1025000d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesrechnungshof", Wert = 191810d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundespräsident und Bundespräsidialamt", Wert = 47363d });
            // Beschreibung texts are plain strings and are not checked against any list. Any
            // lookup by text sees exactly these spellings, which vary between years for some
            // entries.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Der Bundesbeauftragte für den Datenschutz und die Informationsfreiheit", Wert = 45398d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesverfassungsgericht", Wert = 41314d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesrat", Wert = 38953d });
            // Last of the 25 entries for 2024; nothing is added after it, so Update below sees the
            // complete list.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Unabhängiger Kontrollrat", Wert = 11d });

            // Update must come after the last Add; the object returned to GetHaushalt, and through
            // it to GetChart, is whatever state Update leaves.
            _ret.Update();
            return _ret;
        }

        /// <summary>
        /// Builds the 2023 budget the same way as 2024: 25 entries, then Update. Compared with 2024
        /// a few neighbouring entries swap places, e.g. Allgemeine Finanzverwaltung comes before
        /// Bundesschuld.
        /// </summary>
        private static BundeshaushaltJahr GetHaushalt2023()
        {
            BundeshaushaltJahr _ret = new BundeshaushaltJahr();
            _ret.Jahr = 2023;
            _ret.Details = new System.Collections.Generic.List<BundeshaushaltJahrDetail>();
            // The Beschreibung texts match the 2024 builder one for one, so the same 25
            // descriptions appear in both years.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Arbeit und Soziales", Wert = 166229393d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Verteidigung", Wert = 50117445d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Allgemeine Finanzverwaltung", Wert = 42257893d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesschuld", Wert = 42178987d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Digitales und Verkehr", Wert = 35579415d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Gesundheit", Wert = 24483492d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Bildung und Forschung", Wert = 21462749d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Wirtschaft und Klimaschutz", Wert = 14567714d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Familie, Senioren, Frauen und Jugend", Wert = 13569256d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium des Innern und für Heimat", Wert = 13092059d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für wirtschaftliche Zusammenarbeit und Entwicklung", Wert = 12156837d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Finanzen", Wert = 9669503d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Auswärtiges Amt", Wert = 7475797d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Wohnen, Stadtentwicklung und Bauwesen", Wert = 7334340d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Ernährung und Landwirtschaft", Wert = 7249639d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundeskanzler und Bundeskanzleramt", Wert = 3895673d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Umwelt, Naturschutz, nukleare Sicherheit und Verbraucherschutz", Wert = 2449694d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Deutscher Bundestag", Wert = 1140618d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Justiz", Wert = 1006094d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesrechnungshof", Wert = 186956d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Der Bundesbeauftragte für den Datenschutz und die Informationsfreiheit", Wert = 45699d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundespräsident und Bundespräsidialamt", Wert = 44981d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesverfassungsgericht", Wert = 40465d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesrat", Wert = 39676d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Unabhängiger Kontrollrat", Wert = 16388d });

            // Called last, after the 25th entry, as in every year builder.
            _ret.Update();
            return _ret;
        }

        /// <summary>
        /// Builds the 2022 budget: 25 entries with the same descriptions as 2023 and 2024, then
        /// Update.
        /// </summary>
        private static BundeshaushaltJahr GetHaushalt2022()
        {
            BundeshaushaltJahr _ret = new BundeshaushaltJahr();
            _ret.Jahr = 2022;
            _ret.Details = new System.Collections.Generic.List<BundeshaushaltJahrDetail>();
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Arbeit und Soziales", Wert = 168508107d });
            // In this year Gesundheit is the second entry. This shows that the position of a
            // description in the list differs from year to year, so code should not pick entries
            // by index.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Gesundheit", Wert = 65474081d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Verteidigung", Wert = 50598838d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Allgemeine Finanzverwaltung", Wert = 40073015d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Digitales und Verkehr", Wert = 35839345d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Bildung und Forschung", Wert = 20035903d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesschuld", Wert = 15735453d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für wirtschaftliche Zusammenarbeit und Entwicklung", Wert = 13820275d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium des Innern und für Heimat", Wert = 13750146d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Familie, Senioren, Frauen und Jugend", Wert = 12373360d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Wirtschaft und Klimaschutz", Wert = 9587594d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Finanzen", Wert = 8527199d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Auswärtiges Amt", Wert = 7964720d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Ernährung und Landwirtschaft", Wert = 6496383d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Wohnen, Stadtentwicklung und Bauwesen", Wert = 4400725d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundeskanzler und Bundeskanzleramt", Wert = 3866781d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium für Umwelt, Naturschutz, nukleare Sicherheit und Verbraucherschutz", Wert = 2027457d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Deutscher Bundestag", Wert = 1003591d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesministerium der Justiz", Wert = 902028d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesrechnungshof", Wert = 167382d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundespräsident und Bundespräsidialamt", Wert = 44795d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesverfassungsgericht", Wert = 36305d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Der Bundesbeauftragte für den Datenschutz und die Informationsfreiheit", Wert = 34007d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Bundesrat", Wert = 32151d });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Beschreibung = "Unabhängiger Kontrollrat", Wert = 4668d });

            // Update runs once per built object; GetHaushalt returns the object straight after
            // this.
            _ret.Update();
            return _ret;
        }

        /// <summary>
        /// Builds the 2021 budget with 24 entries. There is no separate Wohnen, Stadtentwicklung
        /// und Bauwesen entry, and several ministries carry different names than in 2022–2024.
        /// </summary>
        private static BundeshaushaltJahr GetHaushalt2021()
        {
            BundeshaushaltJahr _ret = new BundeshaushaltJahr();
            _ret.Jahr = 2021;
            _ret.Details = new System.Collections.Generic.List<BundeshaushaltJahrDetail>();
            // The initializers here set Wert before Beschreibung. Both are plain constant
            // assignments on a new object, so the result is the same as the other order.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 164920480d, Beschreibung = "Bundesministerium für Arbeit und Soziales" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 121797531d, Beschreibung = "Allgemeine Finanzverwaltung" });
            // This list is not ordered by Wert: 46930012 for Verteidigung comes before 49896423
            // for Gesundheit. Anything that needs size order has to sort the entries itself.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 46930012d, Beschreibung = "Bundesministerium der Verteidigung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 49896423d, Beschreibung = "Bundesministerium für Gesundheit" });
            // The transport ministry is named Verkehr und digitale Infrastruktur here, while
            // 2022–2024 use Digitales und Verkehr. Code comparing Beschreibung strings across
            // years must allow for both.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 41354472d, Beschreibung = "Bundesministerium für Verkehr und digitale Infrastruktur" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 20819427d, Beschreibung = "Bundesministerium für Bildung und Forschung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 15273596d, Beschreibung = "Bundesschuld" });
            // Innern and Bau appear as one combined entry in this year, which matches the absence
            // of a separate Wohnen entry.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 18457714d, Beschreibung = "Bundesministerium des Innern, für Bau und Heimat" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 13206591d, Beschreibung = "Bundesministerium für Familie, Senioren, Frauen und Jugend" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 12425681d, Beschreibung = "Bundesministerium für wirtschaftliche Zusammenarbeit und Entwicklung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 10273534d, Beschreibung = "Bundesministerium für Wirtschaft und Energie" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 8742340d, Beschreibung = "Bundesministerium der Finanzen" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 7676076d, Beschreibung = "Bundesministerium für Ernährung und Landwirtschaft" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 6301728d, Beschreibung = "Auswärtiges Amt" });
            // Bundeskanzlerin spelling here versus Bundeskanzler in 2022–2024; these are two
            // distinct strings.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 4647717d, Beschreibung = "Bundeskanzlerin und Bundeskanzleramt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 2657058d, Beschreibung = "Bundesministerium für Umwelt, Naturschutz und nukleare Sicherheit" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 1059755d, Beschreibung = "Deutscher Bundestag" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 957461d, Beschreibung = "Bundesministerium der Justiz und für Verbraucherschutz" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 168882d, Beschreibung = "Bundesrechnungshof" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 44650d, Beschreibung = "Bundespräsident und Bundespräsidialamt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 41189d, Beschreibung = "Bundesrat" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 37170d, Beschreibung = "Bundesverfassungsgericht" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 31537d, Beschreibung = "Der Bundesbeauftragte für den Datenschutz und die Informationsfreiheit" });
            // This entry is spelled Der Unabhängige Kontrollrat, while 2022–2024 use Unabhängiger
            // Kontrollrat without the article.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 4690d, Beschreibung = "Der Unabhängige Kontrollrat" });

            // Update runs on the 24 entries, one fewer than in 2022–2024.
            _ret.Update();
            return _ret;
        }

        /// <summary>
        /// Builds the 2020 budget with 23 entries, then Update. Unlike 2021–2024, no Kontrollrat
        /// entry is added.
        /// </summary>
        private static BundeshaushaltJahr GetHaushalt2020()
        {
            BundeshaushaltJahr _ret = new BundeshaushaltJahr();
            _ret.Jahr = 2020;
            // Unlike 2021–2024, no new list is assigned to Details before this first Add; the
            // entries go into whatever list the new BundeshaushaltJahr already holds in Details.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 170682386d, Beschreibung = "Bundesministerium für Arbeit und Soziales" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 93600711d, Beschreibung = "Allgemeine Finanzverwaltung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 45645981d, Beschreibung = "Bundesministerium der Verteidigung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 41250354d, Beschreibung = "Bundesministerium für Gesundheit" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 36783457d, Beschreibung = "Bundesministerium für Verkehr und digitale Infrastruktur" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 20308692d, Beschreibung = "Bundesministerium für Bildung und Forschung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 16732027d, Beschreibung = "Bundesschuld" });
            // Same combined Innern/Bau description as 2021, so text-based lookups written for 2021
            // also match this year.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 15668285d, Beschreibung = "Bundesministerium des Innern, für Bau und Heimat" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 13628263d, Beschreibung = "Bundesministerium für Familie, Senioren, Frauen und Jugend" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 12434082d, Beschreibung = "Bundesministerium für wirtschaftliche Zusammenarbeit und Entwicklung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 10568355d, Beschreibung = "Bundesministerium für Wirtschaft und Energie" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 7916447d, Beschreibung = "Bundesministerium der Finanzen" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 7018276d, Beschreibung = "Bundesministerium für Ernährung und Landwirtschaft" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 6623861d, Beschreibung = "Auswärtiges Amt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 4385165d, Beschreibung = "Bundeskanzlerin und Bundeskanzleramt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 3020884d, Beschreibung = "Bundesministerium für Umwelt, Naturschutz und nukleare Sicherheit" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 1032811d, Beschreibung = "Deutscher Bundestag" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 919734d, Beschreibung = "Bundesministerium der Justiz und für Verbraucherschutz" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 163135d, Beschreibung = "Bundesrechnungshof" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 44691d, Beschreibung = "Bundespräsident und Bundespräsidialamt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 39449d, Beschreibung = "Bundesrat" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 35866d, Beschreibung = "Bundesverfassungsgericht" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 26846d, Beschreibung = "Der Bundesbeauftragte für den Datenschutz und die Informationsfreiheit" });

            // Called after the 23rd entry; the returned object is then used by GetHaushalt and
            // GetChart.
            _ret.Update();
            return _ret;
        }

        /// <summary>
        /// Builds the 2019 budget: 23 entries with the same descriptions as 2020, added to the
        /// Details list the object already holds, then Update.
        /// </summary>
        private static BundeshaushaltJahr GetHaushalt2019()
        {
            BundeshaushaltJahr _ret = new BundeshaushaltJahr();
            _ret.Jahr = 2019;
            // The order differs from 2020: Bundesschuld comes fourth and Allgemeine
            // Finanzverwaltung eighth. The order is only that of these lines.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 145260251d, Beschreibung = "Bundesministerium für Arbeit und Soziales" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 43227814d, Beschreibung = "Bundesministerium der Verteidigung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 29285670d, Beschreibung = "Bundesministerium für Verkehr und digitale Infrastruktur" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 18380128d, Beschreibung = "Bundesschuld" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 18269753d, Beschreibung = "Bundesministerium für Bildung und Forschung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 15849448d, Beschreibung = "Bundesministerium des Innern, für Bau und Heimat" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 15207134d, Beschreibung = "Bundesministerium für Gesundheit" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 14887981d, Beschreibung = "Allgemeine Finanzverwaltung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 10448322d, Beschreibung = "Bundesministerium für Familie, Senioren, Frauen und Jugend" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 10245686d, Beschreibung = "Bundesministerium für wirtschaftliche Zusammenarbeit und Entwicklung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 8187754d, Beschreibung = "Bundesministerium für Wirtschaft und Energie" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 7180433d, Beschreibung = "Bundesministerium der Finanzen" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 6323822d, Beschreibung = "Bundesministerium für Ernährung und Landwirtschaft" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 5825844d, Beschreibung = "Auswärtiges Amt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 3241723d, Beschreibung = "Bundeskanzlerin und Bundeskanzleramt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 2287100d, Beschreibung = "Bundesministerium für Umwelt, Naturschutz und nukleare Sicherheit" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 990906d, Beschreibung = "Deutscher Bundestag" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 895322d, Beschreibung = "Bundesministerium der Justiz und für Verbraucherschutz" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 162035d, Beschreibung = "Bundesrechnungshof" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 47639d, Beschreibung = "Bundespräsident und Bundespräsidialamt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 37501d, Beschreibung = "Bundesrat" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 34363d, Beschreibung = "Bundesverfassungsgericht" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 25218d, Beschreibung = "Der Bundesbeauftragte für den Datenschutz und die Informationsfreiheit" });

            // Update again comes after the last of the 23 Adds.
            _ret.Update();
            return _ret;
        }

        /// <summary>
        /// Builds the 2018 budget, the earliest year GetHaushalt knows: 23 entries added to the
        /// existing Details list, then Update.
        /// </summary>
        private static BundeshaushaltJahr GetHaushalt2018()
        {
            BundeshaushaltJahr _ret = new BundeshaushaltJahr();
            _ret.Jahr = 2018;
            // The descriptions are the same 23 strings as in 2019 and 2020; only the Wert values
            // and some positions change.
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 139179759d, Beschreibung = "Bundesministerium für Arbeit und Soziales" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 38519574d, Beschreibung = "Bundesministerium der Verteidigung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 27852061d, Beschreibung = "Bundesministerium für Verkehr und digitale Infrastruktur" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 19414052d, Beschreibung = "Bundesschuld" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 18816541d, Beschreibung = "Allgemeine Finanzverwaltung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 17617030d, Beschreibung = "Bundesministerium für Bildung und Forschung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 15207134d, Beschreibung = "Bundesministerium für Gesundheit" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 14133574d, Beschreibung = "Bundesministerium des Innern, für Bau und Heimat" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 10226146d, Beschreibung = "Bundesministerium für Familie, Senioren, Frauen und Jugend" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 9441832d, Beschreibung = "Bundesministerium für wirtschaftliche Zusammenarbeit und Entwicklung" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 8115031d, Beschreibung = "Bundesministerium für Wirtschaft und Energie" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 6554911d, Beschreibung = "Bundesministerium der Finanzen" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 6019156d, Beschreibung = "Bundesministerium für Ernährung und Landwirtschaft" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 5450625d, Beschreibung = "Auswärtiges Amt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 3038050d, Beschreibung = "Bundeskanzlerin und Bundeskanzleramt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 1978824d, Beschreibung = "Bundesministerium für Umwelt, Naturschutz und nukleare Sicherheit" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 973693d, Beschreibung = "Deutscher Bundestag" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 792348d, Beschreibung = "Bundesministerium der Justiz und für Verbraucherschutz" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 148779d, Beschreibung = "Bundesrechnungshof" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 41851d, Beschreibung = "Bundespräsident und Bundespräsidialamt" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 30812d, Beschreibung = "Bundesrat" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 30444d, Beschreibung = "Bundesverfassungsgericht" });
            _ret.Details.Add(new BundeshaushaltJahrDetail { Wert = 17773d, Beschreibung = "Der Bundesbeauftragte für den Datenschutz und die Informationsfreiheit" });

            // Update last, as in each year builder, so 2018 returns to callers in the same state
            // as every other supported year.
            _ret.Update();
            return _ret;
        }

        #endregion

        #endregion

        #region Chart

        /// <summary>
        /// Builds a pie chart of federal spending for one year. Every supported branch sets two
        /// titles and the source line, clears the elements, and adds ten slices in the same order,
        /// from Bundesschuld to Wirtschaft u. Technologie. Each label holds the name and the amount
        /// in Mrd. € on two lines. Years outside 2010–2024 fall through every branch, so the
        /// returned object keeps whatever titles and elements a new PieChartDaten has.
        /// </summary>
        public static PieChartDaten GetChart(int jahr)
        {
            // Only the Bundesschuld slice uses red; all nine other slices share this one gray, so
            // the debt share stands out.
            fpColor _rot = fpColors.Red;
            // The three equal components 128,128,128 give a mid gray.
            fpColor _grau = new fpColor(128, 128, 128);

            // A new chart object per call, so callers never share element lists between calls.
            PieChartDaten _ret = new PieChartDaten();
            // For 2010–2017 titles, labels and values are fixed literals; only 2018–2024 are
            // computed from GetHaushalt.
            if (jahr == 2010)
            {
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr 2010 nach Einzelplänen";
                // The total in this title is a literal; the 2010 slices add up to it:
                // 38.9+6.5+30.3+16.1+26.3+10.9+31.1+10.1+143.2+6.1 = 319.5.
                _ret.Titel2 = "geplante Gesamtausgaben 319,5 Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                // Clearing first makes sure the chart ends up with exactly the ten slices added
                // below, whatever the new object started with.
                _ret.Elemente.Clear();
                // The text before \n is the slice name and the part after it the amount, so the
                // label shows on two lines. The number passed separately is the slice size used
                // for the pie, and it is not parsed from the label.
                _ret.AddElement("Bundesschuld \n38,9 Mrd. €", 38.9, _rot);    //rot
                _ret.AddElement("Familie \n6,5 Mrd. €", 6.5, _grau);
                // Sonstige is a single slice, and none of the ten slices is derived from the
                // others.
                _ret.AddElement("Sonstige \n30,3 Mrd. €", 30.3, _grau);
                _ret.AddElement("Gesundheit \n16,1 Mrd. €", 16.1, _grau);
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n26,3 Mrd. €", 26.3, _grau);
                _ret.AddElement("Bildung u. Forschung \n10,9 Mrd. €", 10.9, _grau);
                _ret.AddElement("Verteidigung \n31,1 Mrd. €", 31.1, _grau);
                _ret.AddElement("Allgemeine Finanzverwaltung \n10,1 Mrd. €", 10.1, _grau);
                _ret.AddElement("Arbeit u. Soziales \n143,2 Mrd. €", 143.2, _grau);
                _ret.AddElement("Wirtschaft u. Technologie \n6,1 Mrd. €", 6.1, _grau);
            }
            else if (jahr == 2011)
            {
                // 2011 uses two decimals in both labels and values, while the other fixed years
                // use one. The label text and the value are written separately and must be kept in
                // step by hand.
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr 2011 nach Einzelplänen";
                _ret.Titel2 = "geplante Gesamtausgaben 305,8 Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                _ret.Elemente.Clear();
                _ret.AddElement("Bundesschuld \n37,32 Mrd. €", 37.32, _rot);    //rot
                _ret.AddElement("Familie \n6,42 Mrd. €", 6.42, _grau);
                _ret.AddElement("Sonstige \n29,67 Mrd. €", 29.67, _grau);
                _ret.AddElement("Gesundheit \n15,91 Mrd. €", 15.91, _grau);
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n25,39 Mrd. €", 25.39, _grau);
                _ret.AddElement("Bildung u. Forschung \n11,62 Mrd. €", 11.62, _grau);
                _ret.AddElement("Verteidigung \n31,51 Mrd. €", 31.51, _grau);
                _ret.AddElement("Allgemeine Finanzverwaltung \n11,01 Mrd. €", 11.01, _grau);
                _ret.AddElement("Arbeit u. Soziales \n131,23 Mrd. €", 131.23, _grau);
                _ret.AddElement("Wirtschaft u. Technologie \n6,12 Mrd. €", 6.12, _grau);
            }
            else if (jahr == 2012)
            {
                // Same layout as 2010 and 2011 with the 2012 figures; only the literals change.
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr 2012 nach Einzelplänen";
                _ret.Titel2 = "geplante Gesamtausgaben 306,2 Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                _ret.Elemente.Clear();
                _ret.AddElement("Bundesschuld \n38,3 Mrd. €", 38.3, _rot);    //rot
                _ret.AddElement("Familie \n6,8 Mrd. €", 6.8, _grau);
                _ret.AddElement("Sonstige \n30,0 Mrd. €", 30.0, _grau);
                _ret.AddElement("Gesundheit \n14,5 Mrd. €", 14.5, _grau);
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n25,9 Mrd. €", 25.9, _grau);
                _ret.AddElement("Bildung u. Forschung \n12,9 Mrd. €", 12.9, _grau);
                _ret.AddElement("Verteidigung \n31,9 Mrd. €", 31.9, _grau);
                _ret.AddElement("Allgemeine Finanzverwaltung \n13,3 Mrd. €", 13.3, _grau);
                _ret.AddElement("Arbeit u. Soziales \n126,5 Mrd. €", 126.5, _grau);
                _ret.AddElement("Wirtschaft u. Technologie \n6,1 Mrd. €", 6.1, _grau);
            }
            else if (jahr == 2013)
            {
                // Same ten slices for 2013. A changed amount must be edited in both the label
                // string and the numeric argument.
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr 2013 nach Einzelplänen";
                _ret.Titel2 = "geplante Gesamtausgaben 302,0 Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                _ret.Elemente.Clear();
                _ret.AddElement("Bundesschuld \n38,3 Mrd. €", 38.3, _rot);    //rot
                _ret.AddElement("Familie \n6,8 Mrd. €", 6.8, _grau);
                _ret.AddElement("Sonstige \n26,5 Mrd. €", 26.5, _grau);
                _ret.AddElement("Gesundheit \n11,9 Mrd. €", 11.9, _grau);
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n26,4 Mrd. €", 26.4, _grau);
                _ret.AddElement("Bildung u. Forschung \n12,9 Mrd. €", 12.9, _grau);
                _ret.AddElement("Verteidigung \n33,2 Mrd. €", 33.2, _grau);
                _ret.AddElement("Allgemeine Finanzverwaltung \n20,2 Mrd. €", 20.2, _grau);
                _ret.AddElement("Arbeit u. Soziales \n119,2 Mrd. €", 119.2, _grau);
                _ret.AddElement("Wirtschaft u. Technologie \n6,1 Mrd. €", 6.1, _grau);
            }
            else if (jahr == 2014)
            {
                // Same ten slices for 2014.
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr 2014 nach Einzelplänen";
                _ret.Titel2 = "geplante Gesamtausgaben 295,4 Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                _ret.Elemente.Clear();
                _ret.AddElement("Bundesschuld \n30,4 Mrd. €", 30.4, _rot);    //rot
                _ret.AddElement("Familie \n7,6 Mrd. €", 7.6, _grau);
                _ret.AddElement("Sonstige \n31,0 Mrd. €", 31.0, _grau);
                _ret.AddElement("Gesundheit \n11,2 Mrd. €", 11.2, _grau);
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n25,4 Mrd. €", 25.4, _grau);
                _ret.AddElement("Bildung u. Forschung \n13,9 Mrd. €", 13.9, _grau);
                _ret.AddElement("Verteidigung \n32,8 Mrd. €", 32.8, _grau);
                // The integer literal 16 is converted to 16.0 for the double parameter, so the
                // slice is the same size as 16.0 would give.
                _ret.AddElement("Allgemeine Finanzverwaltung \n16,0 Mrd. €", 16, _grau);
                _ret.AddElement("Arbeit u. Soziales \n120,8 Mrd. €", 120.8, _grau);
                _ret.AddElement("Wirtschaft u. Technologie \n6,2 Mrd. €", 6.2, _grau);
            }
            else if (jahr == 2015)
            {
                // Same ten slices for 2015.
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr 2015 nach Einzelplänen";
                _ret.Titel2 = "geplante Gesamtausgaben 299,1 Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                _ret.Elemente.Clear();
                _ret.AddElement("Bundesschuld \n26,7 Mrd. €", 26.7, _rot);    //rot
                _ret.AddElement("Familie \n8,5 Mrd. €", 8.5, _grau);
                _ret.AddElement("Sonstige \n32,1 Mrd. €", 32.1, _grau);
                _ret.AddElement("Gesundheit \n12,0 Mrd. €", 12.0, _grau);
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n23,2 Mrd. €", 23.2, _grau);
                _ret.AddElement("Bildung u. Forschung \n13,9 Mrd. €", 13.9, _grau);
                _ret.AddElement("Verteidigung \n32,9 Mrd. €", 32.9, _grau);
                _ret.AddElement("Allgemeine Finanzverwaltung \n17,7 Mrd. €", 17.7, _grau);
                _ret.AddElement("Arbeit u. Soziales \n125,6 Mrd. €", 125.6, _grau);
                _ret.AddElement("Wirtschaft u. Technologie \n6,5 Mrd. €", 6.5, _grau);
            }
            else if (jahr == 2016)
            {
                // Same ten slices for 2016.
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr 2016 nach Einzelplänen";
                _ret.Titel2 = "geplante Gesamtausgaben 316,9 Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                _ret.Elemente.Clear();
                _ret.AddElement("Bundesschuld \n25,2 Mrd. €", 25.2, _rot);    //rot
                _ret.AddElement("Familie \n9,1 Mrd. €", 9.1, _grau);
                _ret.AddElement("Sonstige \n40,7 Mrd. €", 40.7, _grau);
                _ret.AddElement("Gesundheit \n14,5 Mrd. €", 14.5, _grau);
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n24,5 Mrd. €", 24.5, _grau);
                _ret.AddElement("Bildung u. Forschung \n16,4 Mrd. €", 16.4, _grau);
                _ret.AddElement("Verteidigung \n34,2 Mrd. €", 34.2, _grau);
                _ret.AddElement("Allgemeine Finanzverwaltung \n14,9 Mrd. €", 14.9, _grau);
                _ret.AddElement("Arbeit u. Soziales \n129,8 Mrd. €", 129.8, _grau);
                _ret.AddElement("Wirtschaft u. Technologie \n7,6 Mrd. €", 7.6, _grau);
            }
            else if (jahr == 2017)
            {
                // Same ten slices for 2017, the last year with fixed literals.
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr 2017 nach Einzelplänen";
                _ret.Titel2 = "geplante Gesamtausgaben 329,1 Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                _ret.Elemente.Clear();
                _ret.AddElement("Bundesschuld \n19,9 Mrd. €", 19.9, _rot);    //rot
                _ret.AddElement("Familie \n9,5 Mrd. €", 9.5, _grau);
                _ret.AddElement("Sonstige \n45,7 Mrd. €", 45.7, _grau);
                _ret.AddElement("Gesundheit \n15,1 Mrd. €", 15.1, _grau);
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n27,9 Mrd. €", 27.9, _grau);
                _ret.AddElement("Bildung u. Forschung \n17,6 Mrd. €", 17.6, _grau);
                _ret.AddElement("Verteidigung \n37,0 Mrd. €", 37.0, _grau);
                _ret.AddElement("Allgemeine Finanzverwaltung \n11,2 Mrd. €", 11.2, _grau);
                _ret.AddElement("Arbeit u. Soziales \n137,5 Mrd. €", 137.5, _grau);
                _ret.AddElement("Wirtschaft u. Technologie \n7,7 Mrd. €", 7.7, _grau);
            }
            else if (jahr == 2018 || jahr == 2019 || jahr == 2020 || jahr == 2021 || jahr == 2022 || jahr == 2023 || jahr == 2024)
            {
                // Builds the whole year's budget on each call, including all Adds and Update, and
                // then reads only its totals.
                var _summe1 = GetHaushalt(jahr);
                // The year in the title comes from the parameter, so it always matches the year
                // requested.
                _ret.Titel1 = "Ausgabenstruktur des Bundes im Jahr " + jahr.ToString() + " nach Einzelplänen";
                // ToString("0.0") rounds to one decimal using the current culture, so the
                // separator is a comma under a German culture (as in the fixed titles above) and a
                // point under an invariant or English culture.
                _ret.Titel2 = "geplante Gesamtausgaben " + _summe1.Summe.ToString("0.0") + " Mrd. € (evtl. zzgl. Nachtragshaushalt)";
                _ret.Quelle = "Quelle: Bundesministerium der Finanzen";
                _ret.Elemente.Clear();
                // The label shows the rounded figure, but the slice gets the unrounded double. A
                // value such as 38.93 is labelled 38.9 yet drawn at its full size.
                _ret.AddElement("Bundesschuld \n" + _summe1.Bundesschuld.ToString("0.0") + " Mrd. €", _summe1.Bundesschuld, _rot);    //rot
                _ret.AddElement("Familie \n" + _summe1.Familie.ToString("0.0") + " Mrd. €", _summe1.Familie, _grau);
                // Sonstige comes straight from the BundeshaushaltJahr result; GetChart itself sums
                // nothing, so any totals come from the object GetHaushalt returned.
                _ret.AddElement("Sonstige \n" + _summe1.Sonstige.ToString("0.0") + " Mrd. €", _summe1.Sonstige, _grau);
                _ret.AddElement("Gesundheit \n" + _summe1.Gesundheit.ToString("0.0") + " Mrd. €", _summe1.Gesundheit, _grau);
                // The label keeps the older wording Verkehr. Bau u. Stadtentwicklung for all
                // years, even though the property read is Verkehr.
                _ret.AddElement("Verkehr. Bau u. Stadtentwicklung \n" + _summe1.Verkehr.ToString("0.0") + " Mrd. €", _summe1.Verkehr, _grau);
                _ret.AddElement("Bildung u. Forschung \n" + _summe1.BildungForschung.ToString("0.0") + " Mrd. €", _summe1.BildungForschung, _grau);
                _ret.AddElement("Verteidigung \n" + _summe1.Verteidigung.ToString("0.0") + " Mrd. €", _summe1.Verteidigung, _grau);
                _ret.AddElement("Allgemeine Finanzverwaltung \n" + _summe1.AllgemeineFinanzverwaltung.ToString("0.0") + " Mrd. €", _summe1.AllgemeineFinanzverwaltung, _grau);
                // Like the other slices, this one takes its size and its label number from the
                // same property, so the two agree up to rounding.
                _ret.AddElement("Arbeit u. Soziales \n" + _summe1.ArbeitSoziales.ToString("0.0") + " Mrd. €", _summe1.ArbeitSoziales, _grau);
                // The label keeps the name Wirtschaft u. Technologie for all years; the value
                // comes from WirtschaftTechnologie.
                _ret.AddElement("Wirtschaft u. Technologie \n" + _summe1.WirtschaftTechnologie.ToString("0.0") + " Mrd. €", _summe1.WirtschaftTechnologie, _grau);
            }
            // For a year such as 2009 or 2025 no branch runs, so the object comes back with no
            // titles set and its element list never cleared.
            return _ret;
        }

        #endregion
    }
}
