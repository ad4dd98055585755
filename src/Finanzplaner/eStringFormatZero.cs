using System.Windows;
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
       /// <summary>
       /// darstellungsart bei zero float oder double
       /// </summary>
    public enum eStringFormatZero
    {
        /// <summary>
        /// value is 0 and therefore the default display for zero.
        /// </summary>
        value,line,empty,

        // Dieselben drei Darstellungen stehen in den Dateien unter weiteren Namen:
        // Null als Wert ("0,00 €")
        Standard = value, STANDARD = value, Normal = value, normal = value, NormalWithCents = value,
        DefaultWerte = value, None = value, none = value, Keine = value, Zero = value, Ja = value,
        show_zero = value, show_always = value, show_cents_if_exists = value, zeropoint = value,
        fractional_part = value, WithNull_NoNegative = value, KeineNachkommaStellen = value,
        no_cents = value, denny_digits_if_denny_number_is_zero = value, OhneEuro = value,
        Percent = value, Miete = value,
        // Null als Strich ("-")
        Strich = line, Dash = line, ReplaceWithDash = line,
        // Null als leerer Text
        Empty = empty, Leer = empty, LEER = empty, ZeroIsEmpty = empty, KeinZero = empty,
        leer_wenn_0Euro = empty, show_empty = empty, GIB_NICHT_AN = empty,
    }
}
