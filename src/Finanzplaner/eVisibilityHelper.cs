/// <summary>
/// Wandelt einen Wahrheitswert in die Sichtbarkeit der Oberfläche: true sichtbar, false
/// ausgeblendet. Liegt im globalen Namensraum, weil Aufrufer es mit "using static
/// eVisibilityHelper" einbinden.
/// </summary>
public static class eVisibilityHelper
{
    public static Finanzplaner.eVisibility SetzeVisibility(this bool sichtbar)
    {
        return sichtbar ? Finanzplaner.eVisibility.Visible : Finanzplaner.eVisibility.Collapsed;
    }
}
