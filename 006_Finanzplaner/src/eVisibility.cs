namespace Finanzplaner
{
    /// <summary>
    /// Visibility kept in the app's own enum, named like WPF's; Visible is 0 and thus the default.
    /// </summary>
    public enum eVisibility
    {
        Visible,
        Collapsed,
        Hidden
    }
}
