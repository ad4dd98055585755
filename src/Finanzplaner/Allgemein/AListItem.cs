namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Ein Eintrag einer Auswahlliste, über seine Guid auffindbar.
    /// </summary>
    public class AListItem
    {
        public AListItem(string guid)
        {
            this.Guid = guid;
        }

        public string Guid { get; private set; }
    }
}
