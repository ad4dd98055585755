/*
 * Holds view-model data for the cost section of the table calculator: one bindable string
 * summarising the costs taken into account, plus fixed help texts for the individual cost inputs.
 */
using Finanzplaner.ViewModel;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner.TabellenRechner
{
    public sealed class KostenErgebnisse : ViewModelBase
    {
        /// <summary>
        /// Holds "keine Kosten" until a different value is assigned.
        /// </summary>
        string _KostenBeruecksichtigt = "keine Kosten";
        [XMLParser(0, 1, "")]
        public string KostenBeruecksichtigt
        {
            get { return _KostenBeruecksichtigt; }
            // Raises PropertyChanged only when the new value differs, so assigning the current
            // value again notifies no one.
            set 
            {
                if (_KostenBeruecksichtigt != value)
                {
                    _KostenBeruecksichtigt = value;
                    OnPropertyChanged("KostenBeruecksichtigt");
                }
            }
        }
        /// <summary>
        /// Each help text is a constant with \r\n line breaks. These properties have no setter and
        /// never raise change notifications.
        /// </summary>
        public string HinweisGammakosten
        {
            get { return "Die Kosten werden jährlich am Jahresende vom gebildeten Kapital erhoben.\r\nz. B. 5 € je 1.000 € Deckungskapital entsprechen 0,5%."; }
        }
        public string HinweisTER
        {
            get { return "Hier können Sie die TER (Total Expense Ratio) erfassen. Diese enthält die Verwaltungs-\r\nsowie Managementgebühren. Die Kosten werden vom gebildeten Kapital berechnet\r\nNicht enthalten sind weitere Kosten wie z. B. Ausgabeaufschläge,\r\nBank- Depotgebühren, Performance-Gebühren und Transaktionskosten.\r\nDiese müssen separat erfasst werden."; }
        }
        public string HinweisSonstigeKosten
        {
            get { return "Hier können Sie zusätzlich zur TER und Ausgabeaufschlägen anfallende Kosten erfassen.\r\nDies sind z .B. Transaktionskosten, Market Impact Kosten, Performancegebühren."; }
        }
        /// <summary>
        /// The embedded example works through the charge: 100,00 € divided by 1,05 gives 95,24 €
        /// net, leaving 4,76 € of monthly cost.
        /// </summary>
        public string HinweisBetakostenSparrate
        {
            get { return "Hier können Sie Ausgabeaufschläge (Agio) berücksichtigen.\r\nAus einer monatlichen Rate von 100,00 € wird bei einem Agio von 5%\r\n95,24 € (100,00 € / 1,05) als Nettoeinzahlung berücksichtigt.\r\nEs fallen dann monatlich 100,00 € - 95,24 € = 4,76 € an Kosten an."; }
        }
    }
}
