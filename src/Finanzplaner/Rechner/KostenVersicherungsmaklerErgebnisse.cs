using System;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Repräsentiert das Ergebnis einer Kostenrechnung für einen Versicherungsmakler.
    /// </summary>
    [Serializable]
    public sealed class KostenVersicherungsmaklerErgebnisse
    {
        /// <summary>
        /// Gesamtkosten des Geschäftsbetriebs.
        /// </summary>
        public double SummeGeschaeftsbetrieb { get; set; }

        /// <summary>
        /// Jährliche Kosten des Geschäftsbetriebs.
        /// </summary>
        public double SummeGeschaeftsbetriebJaehrlich { get; set; }

        /// <summary>
        /// Gesamtkosten der privaten Versicherungen.
        /// </summary>
        public double SummePrivateVersicherung { get; set; }

        /// <summary>
        /// Jährliche Kosten der privaten Versicherungen.
        /// </summary>
        public double SummePrivateVersicherungJaehrlich { get; set; }

        /// <summary>
        /// Gesamtkosten der privaten Ausgaben.
        /// </summary>
        public double SummePrivatausgaben { get; set; }

        /// <summary>
        /// Jährliche Kosten der privaten Ausgaben.
        /// </summary>
        public double SummePrivatausgabenJaehrlich { get; set; }

        /// <summary>
        /// Höhe der Einkommensteuer.
        /// </summary>
        public double Einkommensteuer { get; set; }

        /// <summary>
        /// Jaehrliche Einkommensteuer.
        /// </summary>
        public double EinkommensteuerJaehrlich { get; set; }

        /// <summary>
        /// Jaehrliche Einnahmen aus anderen Quellen.
        /// </summary>
        public double NettoAusAnderenQuellenJaehrlich { get; set; }

        /// <summary>
        /// Erforderlicher Bruttoumsatz.
        /// </summary>
        public double ErforderlicherBruttoUmsatz { get; set; }

        /// <summary>
        /// Jährlicher, erforderlicher Bruttoumsatz.
        /// </summary>
        public double ErforderlicherBruttoUmsatzJaehrlich { get; set; }

        /// <summary>
        /// Jährliche Einnahmen aus dem vorhandenen Bestand.
        /// </summary>
        public double vorhandeneEinnahmenAusBestandJaehrlich { get; set; }

        /// <summary>
        /// Erforderlicher Umsatz aus Neugeschäft.
        /// </summary>
        public double ErforderlicherUmsatzAusNeugeschaeft { get; set; }

        /// <summary>
        /// Jährlicher, erforderlicher Umsatz aus Neugeschäft.
        /// </summary>
        public double ErforderlicherUmsatzAusNeugeschaeftJaehrlich { get; set; }

        /// <summary>
        /// benötigter Bruttolohn.
        /// </summary>
        public double BenötigterBruttoLohn { get; set; }
    }
}
