/*
 * Supplies German help texts for tax-related inputs, mostly about the advance lump sum on fund
 * investments and the saver's allowance. BasisZins and Sparerpauschbetrag look up current-year
 * values in Rechengroessen on every read and embed them in their text. The other properties return
 * fixed literals.
 */
using System;

namespace Finanzplaner.Rechner
{
    public sealed class HilfeSteuern
    {
        #region Konstruktor

        public HilfeSteuern()
        {
        }

        #endregion

        #region Eigenschaften

        public string BasisZins
        {
            get
            {
                // The extra note is produced only when the current year's rate is below zero. For
                // a zero or positive rate, an empty string follows the period in the last
                // paragraph.
                string hinweisz = Rechengroessen.Basiszins(DateTime.Today.Year) < 0d ? "Da der Basiszins negativ ist, wird keine Vorabpauschale mit 0,00 % berechnet." : string.Empty;

                // The rate is looked up a second time here instead of reusing the result of the
                // check above. The value is formatted by toProzentString before it is placed into
                // the text.
                return "<p>Der Basiszins leitet sich aus der langfristigen Rendite öffentlicher Anleihen ab. Er orientiert sich am Zinssatz, den die Deutsche Bundesbank anhand der Zinsstrukturdaten jeweils auf den ersten Börsentag des Jahres errechnet.</p>"
                       + "<p>Das Bundesministerium für Finanzen veröffentlicht den maßgeblichen Zinssatz im <a href=\"https://www.bundesfinanzministerium.de/Content/DE/Downloads/BMF_Schreiben/Steuerarten/Investmentsteuer/2023-01-04-basiszins-zur-berechnung-der-vorabpauschale-gemaess-paragraf-18-absatz-4-InvStG-basiszins-zum-2-januar-2023.html\" target =\"_blank\">Bundessteuerblatt</a>.</p>"
                       + "<p>Aktuell beträgt der Basiszins " + Rechengroessen.Basiszins(DateTime.Today.Year).toProzentString(true) + ". " + hinweisz + "</p>";
            }
        }

        public string Fondsart
        {
            get
            {
                // The partial exemption rates for each fund type are literals in the text and are
                // not looked up from Rechengroessen.
                return "<p>Wählen Sie hier die Fondsart aus. Diese bestimmt wie hoch die Teilfreistellung bei der Berechnung der Vorabpauschale ist."
                       + "<ul>"
                       + "<li>Aktienfonds (Teilfreistellung = 30 %)</li>"
                       + "<li>Mischfonds mit mindestens 25 % Aktienquote (Teilfreistellung = 15 %)</li>"
                       + "<li>offenen Immobilienfonds mit Schwerpunkt Inland (Teilfreistellung = 60 %)</li>"
                       + "<li>offenen Immobilienfonds mit Schwerpunkt Ausland (Teilfreistellung = 80 %)</li>"
                       + "</ul>"
                       + "</p>";
            }
        }

        public string Sparerpauschbetrag
        {
            get
            {
                // This is the allowance for a person assessed alone. The figure shown for joint
                // assessment is simply twice this value, so 1000 would be shown as 2000.
                double sparer = Rechengroessen.SparerPauschbetrag(DateTime.Today.Year);

                // The year shown in parentheses is taken from today's date, just like the year
                // used for the lookup above.
                return "<p>Erfassen Sie hier den Sparerpauschbetrag, der bei der Berechnung verwendet werden soll."
                       + "</p>"
                       + "<p>Bei einzelveranlagten Personen beträgt dieser " + sparer.toEuroStringOhneCents() + ", bei zusammenveranlagten Personen " + (2d * sparer).toEuroStringOhneCents() + " (in " + DateTime.Today.Year.ToString() + ")."
                       + "</p>"
                       + "<p>Wenn bereits ein Teil des Sparerpauschbetrags verwendet wird, muss dieser anteilig gekürzt werden."
                       + "</p>";
            }
        }

        public string AnteilDividenden
        {
            get
            {
                return "<p>Geben Sie hier den Anteil der Dividendenrendite an der Gesamtrendite (inkl der Rendite aus Kursgewinnen an)."
                       + "</p>"
                       + "<p>"
                       + "<b>Beispiel:</b><br />"
                       + "Die Gesamtrendite vor Steuern beträgt 8 % p. a.. Davon sind 3 % Dividendenrendite und 5 % Rendite aus Kursgewinnen, so beträgt der Anteil der Dividendenrendite (3 / 8) 37,5 % und der Anteil der Rendite aus Kursgewinnen (5 / 8) 62,5 %."
                       + "</p>";
            }
        }

        public string SteuervorschriftBeiAuszahlung
        {
            get
            {
                // Unlike the other properties, this one returns plain text without paragraph tags.
                return "Die \"Auszahlung\" bezieht sich auf alle Auszahlungen aus dem Vertrag, unabhängig von der Anspar- bzw. Auszahlungsphase.";
            }
        }

        #endregion
    }
}
