namespace Finanzplaner
{
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Einkommensteuertabelle (Grund- oder Splittingtabelle) als Text: der Name der Tabelle und
    /// der Name des Tarifs, nach dem die Steuer gerechnet ist ("Grundtarif", "Splittingtarif").
    /// </summary>
    public static class SteuerTabelleConverter
    {
        public static string Convert(eSteuerTabelle e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        public static string ConvertToTarifString(eSteuerTabelle e)
        {
            return e == eSteuerTabelle.Splittingtabelle ? "Splittingtarif" : "Grundtarif";
        }
    }
}
