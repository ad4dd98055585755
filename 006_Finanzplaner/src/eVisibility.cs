namespace Finanzplaner
{
    /// <summary>
    /// Two-state visibility kept in the app's own enum; Visible is 0 and thus the default.
    /// </summary>
    public enum eVisibility
    {
        Visible,
        Collapsed
    }
}
