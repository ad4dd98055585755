namespace Finanzplaner.Rechner
{
    /// <summary>Der Titelkasten über den Säulen des Vorsorge-Diagramms (VollmachtenChartModel).</summary>
    public class KastenOben
    {
        public string Headline { get; set; } = "";

        public string SubHeadline { get; set; } = "";
    }
}
