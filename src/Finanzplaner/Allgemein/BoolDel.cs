namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Fragt, ob die vorhandene Datei überschrieben werden darf.
    /// </summary>
    public delegate bool BoolDel(string dateiname);
}
