/*
 * Groups one LohnOptimierungOption for each salary-optimisation item. Every property starts with
 * its own empty option, so none is null after construction and no two items share an instance.
 */
using Finanzplaner.Allgemein;
using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Stored default costs for each salary-optimisation item of LohnOptimierungen. Daten applies
    /// them to Kunde and Partner of a new case; of the Honorarpauschale only KostenEuro is used
    /// (as HonorarKostenAG).
    /// </summary>
    public sealed class LohnOptimierungenOptionen : ViewModelBase
    {
        /// <summary>
        /// These are auto-properties, so replacing an option raises no PropertyChanged here, while
        /// changes to KostenProzent or KostenEuro inside an option are announced by that option.
        /// </summary>
        [XMLParser]
        public LohnOptimierungOption Arbeitskleidung { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption bKV { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Erholungsbeihilfe { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Essensgutscheine { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Fahrtkostenzuschuss { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Fehlgeldentschaedigungen { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption GaragenGeld { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Gesundheitsfuersorge { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Handykostenzuschuss { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Honorarpauschale { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Internetpauschale { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Kinderbetreuungszuschuss { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Sachzuwendung37b { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption VerpflegungsmehraufwandPauschalSteuer { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption VerpflegungsmehraufwandSteuerfrei { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption WarenUndBezingutschein { get; set; } = new LohnOptimierungOption();

        [XMLParser]
        public LohnOptimierungOption Werbeflaechenmietvertrag { get; set; } = new LohnOptimierungOption();

        /// <summary>
        /// Any of these properties accepts null when assigned; nothing here checks for it or
        /// creates a replacement option.
        /// </summary>
        [XMLParser]
        public LohnOptimierungOption Werkzeuggeld { get; set; } = new LohnOptimierungOption();
    }
}
