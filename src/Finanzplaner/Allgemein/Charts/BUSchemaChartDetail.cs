namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Ein Balken des BU-Schemas (Steuerelement BU): der grüne Wert (gedecktes Einkommen), der
    /// rote Wert (Lücke), die Beschriftung der x-Achse und die Texte oben und unten im Balken.
    /// </summary>
    public sealed class BUSchemaChartDetail
    {
        public double WertGruen { get; set; }

        public double WertRot { get; set; }

        public string xAchseBeschriftung { get; set; } = "";

        public string TextOben { get; set; } = "";

        public string TextUnten { get; set; } = "";
    }
}
