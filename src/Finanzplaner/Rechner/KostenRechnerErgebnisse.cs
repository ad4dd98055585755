/*
 * Collects the results of a cost calculation: rows per year, a summary row, two bar charts, a
 * count and a summary text, plus fixed notice texts. The constructor creates only Jahre and
 * JahreSumme. The charts, Anzahl and Fazit stay null or zero until something assigns them. Each
 * notice property builds the same German text on every read and ignores the stored results.
 */
using Finanzplaner.Allgemein.Charts;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Rechner
{
    public sealed class KostenRechnerErgebnisse
    {
        /// <summary>
        /// Jahre and JahreSumme exist from construction on, so rows can be added or read without a
        /// null check.
        /// </summary>
        public KostenRechnerErgebnisse()
        {
            this.Jahre = new FpList<KostenRechnerErgebnisseJahr>();
            this.JahreSumme = new KostenRechnerErgebnisseJahr();
        }

        public BarChartDescription ChartVergleich { get; set; }
        public int Anzahl { get; set; }
        public FpList<KostenRechnerErgebnisseJahr> Jahre { get; set; }
        public KostenRechnerErgebnisseJahr JahreSumme { get; set; }
        public BarChartDescription ChartVerlauf { get; set; }
        public string Fazit { get; set; }
        /// <summary>
        /// Ends with the model's assumption: interest compounds at the end of each payment period,
        /// while withdrawals and deposits fall at its start.
        /// </summary>
        public string WichtigerHinweis
        {
            get
            {
                return "Bei allen finanzmathematischen Berechnungen handelt es sich um modellhafte Darstellungen. " +
                    "Den modellhaften Darstellungen liegen keine realen Versicherungstarifdaten zu Grunde. Renditeangaben erfolgen nur zur Berechnung der modellhaften Annahmen. " +
                    "Grundsätzlich bedeuten höhere Renditen zwar höhere Anlagechancen, damit verbunden aber auch höhere Anlage- und Verlustrisiken. " +
                    "Sämtliche Erträge und Renditen, alle steuerlichen Informationen sowie Investitions-, Ertrags- und Wirtschaftlichkeitsberechnungen sind lediglich als Beispiel anzusehen und werden ausdrücklich nicht zugesichert. Es erfolgt keine steuerliche Beratung. Für steuerliche Beratung wenden Sie sich bitte an Ihren Steuerberater.\r\n" +
                    "Annahme: Aufzinsung gem. Zahlweise nachschüssig, Entnahmen / Einzahlungen gem. Zahlweise vorschüssig.";
            }
        }
        /// <summary>
        /// Explains effective costs as the reduction in return, in percentage points, caused by all
        /// entered one-off and running costs and fees over the calculation period.
        /// </summary>
        public string HinweisEffektivkosten
        {
            get
            {
                return "Die Auswirkung der Kosten und / oder Honorare auf die Wertentwicklung der berechneten Anlage stellen wir mit Hilfe der Effektivkosten dar. " +
                "Bei der Berechnung der Effektivkosten werden sämtliche Kosten und / oder Honorare der Anlage, die über die Kostenerfassung eingegeben wurden, über den Berechnungszeitraum in eine " +
                "Renditeminderung umgerechnet. Einbezogen werden alle vorab quantifizierbaren und eindeutig zuordenbaren Kosten und/ oder Honorare, so, wie sie in der Kostenerfassung angegeben wurden. Dies sind neben den laufenden Kosten insbesondere auch die möglicherweise einmalig zu " +
                "Vertragsbeginn anfallenden Kosten und/ oder Honorare. Die Verwaltungsgebühren der Fonds werden gemäß dem zugrunde liegenden Angebot(Produktdatenblatt, Verkaufsprospekt, etc.) und in dem Maße berücksichtigt, wie sie in dem jeweiligen Szenario und nach jetzigem Kenntnisstand anfallen. Die Effektivkosten stellen somit die Minderung der Wertentwicklung durch Kosten in Prozentpunkten dar. ";
            }
        }
        /// <summary>
        /// Explains why computed effective costs often exceed those in the underlying offers:
        /// performance fees and transaction costs are often not stated there.
        /// </summary>
        public string HinweisEffektivkosten2
        {
            get
            {
                return "Bitte beachten Sie folgende Hinweise:\r\n\r\n" +
                "Häufig sind die in unseren Berechnungen ermittelten Effektivkosten höher als die in den zugrunde liegenden Angeboten ausgewiesenen Effektivkosten, denn ggf." +
                "anfallende Performance Fees oder Transaktionskosten werden in vielen Angeboten nicht genannt und nicht berücksichtigt und fallen aber häufig zusätzlich an. Die Überprüfung, ob diese Kosten in dem dieser Berechnung zugrundeliegenden Angebot anfallen, ist nicht Gegenstand unserer Berechnung. Soweit diese Kosten jedoch aus dem Angebot ersichtlich sind oder aus anderen zuverlässigen Quellen recherchiert werden konnten, haben wir diese Kosten in die Analyseberechnung einbezogen.\r\n\r\n" +
                "Welche Kosten konkret in der Analyseberechnung berücksichtigt wurden, entnehmen Sie bitte dem Ausdruck des Kostenrechners.";
            }
        }
        /// <summary>
        /// Warns that results can differ slightly because sources give rates with two, three or
        /// four decimals.
        /// </summary>
        public string HinweisRundung
        {
            get
            {
                return "Bitte beachten Sie, dass die Renditeangaben, Kostensätze, Effektivkosten und Effektivzins in den unterschiedlichen Quellen teils mit zwei, drei oder vier Nachkommastellen angegeben sind.\r\n" +
                    "Somit können hier ermittelte Ergebnisse aufgrund von Rundungsabweichungen geringfügig abweichen.";
            }
        }
    }
}
