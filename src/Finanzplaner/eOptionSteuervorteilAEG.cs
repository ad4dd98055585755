using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// The three comparison options come first, with values 0 to 2, so the default is the 2004
    /// comparison rather than Nein. Nein is 3, Ja is 4 and Voller_Vorsorgeaufwand, appended later, 5.
    /// </summary>
    public enum eOptionSteuervorteilAEG
    {
        [StringValueAttribute("als Vergleich zum \"alten\" Recht 2004")] AlsVergleichZumAltenRecht2004,
        [StringValueAttribute("als Vergleich zum \"alten\" Recht aus 2010")] AlsVergleichZumAltenRecht2010,
        [StringValueAttribute("als Vergleich zum ersten Vertragsjahr")] AlsVergleichZumErstenVertragsjahr,
        [StringValueAttribute("Nein")] Nein,
        [StringValueAttribute("Ja")] Ja,
        [StringValueAttribute("voller Vorsorgeaufwand")] Voller_Vorsorgeaufwand
    }
}
