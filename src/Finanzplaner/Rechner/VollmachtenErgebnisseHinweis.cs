namespace Finanzplaner.Rechner
{
    /// <summary>Eine Zeile einer zweispaltigen Hinweisliste im Druck der Vorsorgeverfügungen.</summary>
    public sealed class VollmachtenErgebnisseHinweis
    {
        public string Text1 { get; set; } = "";

        public string Text2 { get; set; } = "";
    }
}
