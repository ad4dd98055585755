/*
 * Turns a person's service history into a pension rate for one of three pension types. Berechnen
 * counts days from career start to the forecast date, adds extra service time and subtracts
 * part-time and absence periods. It then adds either the planned time until the chosen retirement
 * date or a weighted Zurechnungszeit from GetZurechnungszeitBeiDU. The day total times a per-year
 * factor gives Versorgungssatz, and each step appends an HTML paragraph to HinweisText. The two
 * Regelaltersgrenze methods map a birth date or a retirement start to an Alter by fixed brackets.
 */
using System;
using System.Collections.Generic;

namespace Finanzplaner.Rechner
{
    public sealed class PensionsHelper
    {
        //https://de.wikipedia.org/wiki/Besoldung_in_Deutschland
        //https://de.wikipedia.org/wiki/Regelaltersgrenze
        //https://de.wikipedia.org/wiki/?title=Versorgung_in_Deutschland#Berechnungsbeispiel

        public PensionsHelper()
        {
        }

        public static PensionsHelperErgebnis Berechnen(Finanzplaner.Kundenverwaltung.Erwachsener person,  DateTime prognosedatum, ePensiontyp pensionstyp)
        {
            PensionsHelperErgebnis ergebnis = new PensionsHelperErgebnis();

            // Tage de Hauptdienstzeit
            double tage = 0;
            // If IsNotMinValue fails for the start date, the main service stays at 0 days and only
            // the extra, part-time and absence periods count.
            if (person.Rentenangaben.Eintritt_in_das_Berufsleben.IsNotMinValue())
            {
                TimeSpan dauer = prognosedatum - person.Rentenangaben.Eintritt_in_das_Berufsleben;
                tage = dauer.TotalDays;
            }

            // Tage de Zusatzzeiten
            double tageZusatzzeit = person.Rentenangaben.RuhegehaltsfaehigeZusatzzeiten.MonateGesamt * 365 / 12d;
            // Tage de Teilzeit
            double tageTeilzeit = person.Rentenangaben.Teilzeit.MonateGesamt * ((38.5 - person.Rentenangaben.TeilzeitWochenstunden) / 38.5) * 365 / 12d;
            // Tage de Ausfallzeit
            double tageAusfallzeit = person.Rentenangaben.Ausfallzeiten.MonateGesamt * 365 / 12d;

            // Tage de Hauptdienstzeit und Zusatzzeiten - Teilzeittage - Ausfallzeittage
            tage = tage + tageZusatzzeit - (tageTeilzeit + tageAusfallzeit);

            // Months convert at 365/12 days each, and part-time removes only the reduced share of
            // hours. For example, 24 months at 19.25 weekly hours remove 24 × 0.5 × 30.42 ≈ 365
            // days. The int cast applies to tage before the division, so 10000 days become 27
            // years and 145 days.
            DauerJT dauerDienstzeit = new DauerJT { Jahre = (int)tage / 365, Tage = (int)tage % 365 };

            ergebnis.HinweisText = "<p>Bis heute ergibt sich eine anrechenbare Dienstzeit von " + dauerDienstzeit.ToShortString();
            ergebnis.DauerDienstzeitBisHeute = dauerDienstzeit.DeepCopy();

            // The bracketed note lists only the nonzero adjustments, joined by commas.
            if (tageZusatzzeit != 0 || tageTeilzeit != 0 || tageAusfallzeit != 0)
            {
                ergebnis.HinweisText += " (inkl ";
                List<string> hinweis_Zusatzzeiten = new List<string>();
                if (tageZusatzzeit != 0)
                {
                    hinweis_Zusatzzeiten.Add("hinzurechnungsfähige Dienstzeit " + person.Rentenangaben.RuhegehaltsfaehigeZusatzzeiten.ToShortString(true));
                }
                if (tageTeilzeit != 0)
                {
                    hinweis_Zusatzzeiten.Add("abzgl. Teilzeit " + person.Rentenangaben.Teilzeit.ToShortString(true) + " bei " + person.Rentenangaben.TeilzeitWochenstunden + " pro Woche");
                }
                if (tageAusfallzeit != 0)
                {
                    hinweis_Zusatzzeiten.Add("Ausfallzeiten " + person.Rentenangaben.Ausfallzeiten.ToShortString(true));
                }
                ergebnis.HinweisText += string.Join(", ", hinweis_Zusatzzeiten);
                ergebnis.HinweisText += ")";
            }
            ergebnis.HinweisText += ".</p>";

            double dienstzeitGesamt = 0d;

            if (pensionstyp == ePensiontyp.Ruhegehalt)
            {
                // Remaining days run from the forecast date to the desired start, less planned
                // part-time and absences computed like the past ones. A start date before the
                // forecast date makes this negative.
                TimeSpan dauer= person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt - prognosedatum;
                double tage_bis_Rente = dauer.TotalDays;

                double tageTeilzeit_Geplant = person.Rentenangaben.TeilzeitGeplant.MonateGesamt * ((38.5 - person.Rentenangaben.TeilzeitWochenstundenGeplant) / 38.5) * 365 / 12d;
                double tageAusfallzeit_Geplant = person.Rentenangaben.AusfallzeitenGeplant.MonateGesamt * 365 / 12d;

                tage_bis_Rente -= (tageTeilzeit_Geplant + tageAusfallzeit_Geplant);
                DauerJT dauer_bis_Rente = new DauerJT { Jahre = (int)tage_bis_Rente / 365, Tage = (int)tage_bis_Rente % 365 };

                ergebnis.HinweisText += "<p>Bis zum Ruhestandsbeginn sind noch " + dauer_bis_Rente.ToShortString() + " zu berücksichtigen";
                if (tageAusfallzeit_Geplant != 0 && tageTeilzeit_Geplant != 0)
                {
                    ergebnis.HinweisText += " (inkl. geplanter Ausfallzeiten und Teilzeit)";
                }
                else if (tageAusfallzeit_Geplant != 0)
                {
                    ergebnis.HinweisText += " (inkl. geplanter Ausfallzeiten)";
                }
                else if (tageTeilzeit_Geplant != 0)
                {
                    ergebnis.HinweisText += " (inkl. geplanter Teilzeit)";
                }
                ergebnis.HinweisText += ".</p>";

                dienstzeitGesamt = tage + tage_bis_Rente;

                //https://de.wikipedia.org/wiki/?title=Versorgung_in_Deutschland#Berechnungsbeispiel

                ergebnis.RuhegehaltssatzFaktor = 1.79375d;
                // Counts calendar months and ignores days: from month 5 of one year to month 2
                // three years later gives 36 − 3 = 33.
                ergebnis.MonatebisRente = person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Year * 12 + person.Rentenangaben.Ergebnisse.GewuenschterRentenbeginnZeitpunkt.Month - (prognosedatum.Year * 12 + prognosedatum.Month);
            }
            else if (pensionstyp == ePensiontyp.Dienstunfall)
            {
                // Only a third of the Zurechnungszeit counts here; 3650 days give 1216.67, stored
                // as 3 years and 121 days.
                ergebnis.Zurechnungszeit = GetZurechnungszeitBeiDU(prognosedatum, person);
                double zuzurechnen = ergebnis.Zurechnungszeit.TageGesamt / 3d;
                ergebnis.ZurechnungszeitBeruecksichtigt = new DauerJT { Jahre = (int)zuzurechnen / 365, Tage = (int)zuzurechnen % 365 };
                if (ergebnis.Zurechnungszeit.TageGesamt > 0 )
                {
                    ergebnis.HinweisText += "<p>Da der Eintritt der Dienstunfähigkeit vor dem " + GetFaktor(person.Gehaltsangaben.BesoldungBundesland).ToString("0") + ". Lebensjahr liegt, wird eine Zurechnungszeit in Höhe von " + ergebnis.Zurechnungszeit.ToShortString() + " berücksichtigt. Diese fließt mit dem Faktor 1/3 in die Berechnung ein: " + ergebnis.ZurechnungszeitBeruecksichtigt.ToShortString() + "</p>";
                }
                dienstzeitGesamt = tage + ergebnis.ZurechnungszeitBeruecksichtigt.TageGesamt;
                ergebnis.RuhegehaltssatzFaktor = 1.875d;
            }
            else if (pensionstyp == ePensiontyp.Dienstunfaehigkeit)
            {
                ergebnis.Zurechnungszeit = GetZurechnungszeitBeiDU(prognosedatum, person);
                // Two thirds count for this type; 3650 days give 2433.33, stored as 6 years and
                // 243 days.
                double day = ergebnis.Zurechnungszeit.TageGesamt * 2d / 3d;
                ergebnis.ZurechnungszeitBeruecksichtigt = new DauerJT { Jahre = (int)day / 365, Tage = (int)day % 365 };
                if (ergebnis.Zurechnungszeit.TageGesamt > 0)
                {
                    ergebnis.HinweisText += "<p>Da der Eintritt der Dienstunfähigkeit vor dem " + GetFaktor(person.Gehaltsangaben.BesoldungBundesland).ToString("0") + ". Lebensjahr liegt, wird eine Zurechnungszeit in Höhe von " + ergebnis.Zurechnungszeit.ToShortString() + " berücksichtigt. Diese fließt mit dem Faktor 2/3 in die Berechnung ein: " + ergebnis.ZurechnungszeitBeruecksichtigt.ToShortString() + "</p>";
                }
                dienstzeitGesamt = tage + ergebnis.ZurechnungszeitBeruecksichtigt.TageGesamt;
                ergebnis.RuhegehaltssatzFaktor = 1.79375d;
            }

            // If pensionstyp matches none of the three branches, dienstzeitGesamt and
            // RuhegehaltssatzFaktor stay 0, so Versorgungssatz is 0. Example: 14600 days (40
            // years) at 1.79375 give 71.75.
            ergebnis.DauerDienstzeit = new DauerJT { Jahre = (int)dienstzeitGesamt / 365, Tage = (int)dienstzeitGesamt % 365 };
            ergebnis.Versorgungssatz = ergebnis.RuhegehaltssatzFaktor * (dienstzeitGesamt / 365d);

            ergebnis.HinweisText += "<p>Die zu berücksichtigende Gesamtdienstzeit beträgt " + ergebnis.DauerDienstzeit.ToShortString() + ".</p>";
            ergebnis.HinweisText += "<p>Es ergibt sich ein Versorgungssatz von " + ergebnis.Versorgungssatz.ToString("0.00") + "% (" + ergebnis.RuhegehaltssatzFaktor.ToString("0.00###") + "% / Jahr x " + (dienstzeitGesamt / 365d).ToString("#.##") + " Jahre).</p>";

            if (pensionstyp == ePensiontyp.Dienstunfall)
            {
                // The 20 is added after the paragraph with the base rate is written, so that
                // paragraph shows the rate without it; a base of 30 becomes 50.
                ergebnis.Versorgungssatz += 20d;
                ergebnis.HinweisText += "<p>Ist ein Beamter infolge eines Dienstunfalls dienstunfähig und in den Ruhestand versetzt worden, erhöht sich der bis dahin erdiente Ruhegehaltssatz um 20 Prozent. Dieser beträgt dann " + ergebnis.Versorgungssatz.toProzentString(true) + ".</p>";
            }

            return ergebnis;
        }

        /// <summary>
        /// Brackets by birth year only. Up to the first cutoff the result is Alter(65). In the next
        /// bracket the second argument rises by 1 for each year past that cutoff, and in the third
        /// Alter(66) takes a second argument rising by 2 per year. All later years get Alter(67).
        /// </summary>
        public static Alter GetRegelaltersgrenze(DateTime geburtsdatum)
        {
            if (geburtsdatum.Year <= 1946)
            {
                return new Alter(65);
            }
            else if (geburtsdatum.Year <= 1958)
            {
                return new Alter(65, (geburtsdatum.Year - 1946));
            }
            else if (geburtsdatum.Year <= 1963)
            {
                return new Alter(66, (geburtsdatum.Year - 1958) * 2);
            }
            return new Alter(67);
        }

        /// <summary>
        /// Compares the retirement start against successive cutoffs; each later bracket raises the
        /// second argument of Alter(64, …) by 2, and any start from the last cutoff on gets
        /// Alter(65).
        /// </summary>
        public static Alter GetRegelaltersgrenzeDienstunfaehigkeit(DateTime ruhestandsbeginn)
        {
            //https://de.wikipedia.org/wiki/Regelaltersgrenze
            if (ruhestandsbeginn < new DateTime(2020, 1, 1))
            {
                return new Alter(64, 2);
            }
            else if (ruhestandsbeginn < new DateTime(2021, 1, 1))
            {
                return new Alter(64, 4);
            }
            else if (ruhestandsbeginn < new DateTime(2022, 1, 1))
            {
                return new Alter(64, 6);
            }
            else if (ruhestandsbeginn < new DateTime(2023, 1, 1))
            {
                return new Alter(64, 8);
            }
            else if (ruhestandsbeginn < new DateTime(2024, 1, 1))
            {
                return new Alter(64, 10);
            }
            else
            {
                return new Alter(65);
            }
        }

        /// <summary>
        /// Age threshold for the Zurechnungszeit: 62 for Bayern and 60 for every other value. It is
        /// also printed in the notice text.
        /// </summary>
        private static int GetFaktor(eBundeslandBesoldungstabelle bd)
        {
            if (bd == eBundeslandBesoldungstabelle.Bayern)
            {
                return 62; 
            }
            return 60;
        }

        /// <summary>
        /// Returns the days from the forecast date until the birthday at the threshold age. It
        /// returns an empty duration if the person's stored age has already reached the threshold
        /// or that birthday is not after the forecast date. Example: with threshold 60 and that
        /// birthday 3650 days ahead, the result is 10 years and 0 days.
        /// </summary>
        private static DauerJT GetZurechnungszeitBeiDU(DateTime prognosedatum, Finanzplaner.Kundenverwaltung.Erwachsener person)
        {
            int faktor = GetFaktor(person.Gehaltsangaben.BesoldungBundesland);
            if (person.Ergebnisse.Alter.Jahre >= faktor)
            {               
                return new DauerJT();
            }
            double day = (person.Geburtsdatum.AddYears(faktor) - prognosedatum).TotalDays;
            if (day <= 0)
            {
                return new DauerJT();
            }
            return new DauerJT { Jahre= (int)day / 365, Tage = (int)day % 365 };
        }
    }
}
