namespace Finanzplaner
{
    /// <summary>
    /// The screen a calculator dialog is opened from; as a number it is the tab the dialog shows
    /// first (the customer management opens the interfaces dialog on its first tab).
    /// </summary>
    public enum eRechnerTyp
    {
        Kundenverwaltung
    }
}
