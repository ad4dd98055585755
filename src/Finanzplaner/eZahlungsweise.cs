namespace Finanzplaner
{
    /// <summary>
    /// Payment frequency; Einmal is 0, so an unset field reads as a one-off payment.
    /// </summary>
    public enum eZahlungsweise
    {
        [Finanzplaner.Allgemein.StringValue("einmalig")]
        Einmal,
        [Finanzplaner.Allgemein.StringValue("wöchentlich")]
        Woche,
        [Finanzplaner.Allgemein.StringValue("monatlich")]
        Monat,
        [Finanzplaner.Allgemein.StringValue("2-monatlich")]
        ZweiMonate,
        [Finanzplaner.Allgemein.StringValue("1/4 jährlich")]
        Quartal,
        [Finanzplaner.Allgemein.StringValue("1/2 jährlich")]
        Halbjahr,
        [Finanzplaner.Allgemein.StringValue("jährlich")]
        Jahr,
        [Finanzplaner.Allgemein.StringValue("zweijährlich")]
        Zweijahr,
        [Finanzplaner.Allgemein.StringValue("dreijährlich")]
        Dreijahr,
        /// <summary>
        /// Beitragsfrei marks a premium-free contract, not a frequency, and yields no payment
        /// interval.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("beitragsfrei")]
        Beitragsfrei,
        /// <summary>
        /// No frequency chosen; setters that need one replace it with their default.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("keine")]
        None,
        /// <summary>
        /// Einmalzahlungen, die sich in Abständen wiederholen (Auswahl der sonstigen Versicherungen);
        /// wie Einmal ohne festen Zahlungsabstand.
        /// </summary>
        [Finanzplaner.Allgemein.StringValue("periodische Einmalzahlung")]
        PeriodischeEinmalzahlung
    }
}
