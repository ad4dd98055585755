/*
 * Supplies fixed German help texts, as HTML fragments, for the income entry view. Every property
 * is read-only and returns a string literal, except HinweisBundeland, which builds its text from
 * the current year and two contribution ceilings computed each time it is read.
 */
using Finanzplaner.Rechner;
using Finanzplaner.SharedEnums;
using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// The class holds no state, so one instance can serve any number of reads, and all instances
    /// return identical texts for the same date.
    /// </summary>
    public sealed class HilfeEinkommenView
    {
        /// <summary>
        /// Returns the same literal on every read; the text has no computed figures, so it never
        /// goes out of date with the calendar.
        /// </summary>
        public string zvEHinweis
        {
            get { return "<p>Das an dieser Stelle gezeigte zu versteuernde Jahreseinkommen kann sich bei der späteren Erfassung von Beiträgen zu Vorsorgen der Schicht 1,2,3 noch ändern, sofern sich diese Altersvorsorgeaufwendungen steuermindernd und/oder SV-mindernd auswirken.</p>";}
        }

        public string HinweisRVpflichtigesBrutto
        {
            get { return "<p>Tragen Sie hier den rentenversicherungspflichtigen Jahresarbeitslohn (beitragspflichtige Einnahmen im Sinne SGB VI) des Vorjahres ein. Dieser wird gem. § 86 EStG benötigt um den Mindesteigenbeitrag für den Erhalt der vollen Riester-Zulage zu ermitteln. Bei Beamten, Richtern und Soldaten werden die Besoldung und Amtsbezüge des Vorjahres als Bemessungsgrundlage herangezogen.</p>"; }
        }

        public string EinkommenUnterschiedNetto
        {
           
            // The quotation marks around the quoted income label are escaped with backslashes, so
            // the HTML text ends up with plain double quotes.
            get { return "<p><b>Durchschnittliche monatliche Nettogehalt</b></p><p>Das durchschnittliche monatliche Nettogehalt wird auf Basis des Programmablaufplans ermittelt und berücksichtigt keine Sonderzahlungen.</p><p><b>Durchschnittliche monatliche Nettoeinkünfte</b></p><p>Die durchschnittlichen monatlichen Nettoeinkünfte werden unterhalb der angezeigten \"weiteren positiven / negativen Einkünfte\" berücksichtigt und zusätzlich angezeigt als folgende Punkte: <ul><li>weitere Einkünfte (z.B, aus Vermietung und Verpachtung, Kapitalvermögen,...)</li><li>Werbungskosten</li><li>Kindergeld</li><li>Abschreibungen (z .B. aus vermieteten Immobilien, Zinsen aus Darlehen)</li><li>Belastungen aus Darlehen</li><li>Beiträge zur PKV</li><li>Beiträgen zu Altersvorsorgeverträgen</li></ul></p><p>Somit können erhebliche Abweichungen zwischen beiden Werten entstehen.</p>";}
        }

        public string NettoeinkommenHinweis
        {
            get { return "<p>Das an dieser Stelle angezeigte Nettoeinkommen berücksichtigt die Summe aller Einkünfte und die bisher erfassten steuermindernden Faktoren. Es kann sich bei der späteren Erfassung von Beiträge zu Vorsorgen der Schicht 1, 2 und 3 noch ändern, sofern sich diese Altersvorsorgeaufwendungen steuer- und/oder SV-mindernd auswirken.</p>"; }
        }

        /// <summary>
        /// This is the only getter in the class whose output depends on Rechengroessen and on the
        /// date, so it is the only one whose text changes without a code edit.
        /// </summary>
        public string HinweisBundeland
        {
            // DateTime.Today is read on each get, so the year and both ceilings follow the current
            // date. West and Ost are computed with the same arguments except the region (0 and 0.0
            // are the same value), so the two amounts stay comparable. &shy; marks soft hyphens so
            // the long German words can break in narrow tooltips.
            get { DateTime now = DateTime.Today; return "<p>Tragen Sie hier das Bundes&shy;land ein, in dem die regelmäßige Arbeits&shy;stätte liegt.</p><p>Aus dem Bundes&shy;land ergibt sich die Beitrags&shy;bemessungs&shy;grenze zur Renten&shy;versicherung (in <b>" + now.Year.ToString() + "</b> sind dies <b>" + Rechengroessen.BBG_zur_SV(now.Year, eBundesland.West, 0, 12).toEuroString(eStringFormatZero.value, false) + "</b> West und <b>" + Rechengroessen.BBG_zur_SV(now.Year, eBundesland.Ost, 0.0, 12).toEuroString(eStringFormatZero.value, false) + "</b> Ost), sowie die Höhe der Pflege&shy;versicherung als Sonderregelung für das Bundesland Sachsen.</p>"; }
        }

        public string HinweisKirchensteuerpflichtig
        {
            // The 8 and 9 percent church-tax rates are written into the text itself rather than
            // read from a calculation, so any change to either rate has to be edited here.
            get { return "<p>Tragen Sie hier ein ob Kirchensteuerpflicht besteht. In den Bundesländern <b>Bayern</b> und <b>Baden Württemberg</b> beträgt der Beitragssatz <b>8%</b> der Einkommens- bzw. Lohnsteuer. In den übrigen Bundeländern beträgt der Satz <b>9%</b>.</p><p>Das besondere Kirchgeld für glaubensverschiedene Ehen wird derzeitig nicht berücksichtigt.</p>"; }
        }

        /// <summary>
        /// An expression-bodied getter that returns a fixed HTML paragraph; with no setter, the
        /// text cannot be replaced at runtime.
        /// </summary>
        public string HinweisSterbetafel { get { return "<p>Hier können Sie auswählen, welche Sterbetafel zur Bestimmung der Lebenserwartung genutzt werden soll. Wenn kein fiktives Lebensende manuell vorgegeben wird, bassiert die Berechnung der Renten immer auf der Sterbetafel Unisex.</p>"; } }
    }
}
