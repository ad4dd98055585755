/// <summary>
/// Die Sichtbarkeit unter dem Namen, mit dem die Rechner sie aufrufen ("using static
/// eVisibilityHelper" bzw. eVisibilityHelper.SetzeVisibility); gerechnet wird in
/// Finanzplaner.VisibilityExtensions.
/// </summary>
public static class eVisibilityHelper
{
    public static Finanzplaner.eVisibility SetzeVisibility(this bool sichtbar)
    {
        return Finanzplaner.VisibilityExtensions.SetzeVisibility(sichtbar);
    }
}
