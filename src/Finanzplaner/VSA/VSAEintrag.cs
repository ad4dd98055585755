namespace Finanzplaner.VSA
{
    /// <summary>
    /// One asset of the asset-structure analysis as the report lists it: its kind, description,
    /// owner, the value counted (half of it for a jointly owned asset when one person is
    /// analysed) and the split into the four asset classes as fractions (0.3 = 30 %).
    /// </summary>
    public sealed class VSAEintrag
    {
        public string Vorsorge { get; set; }

        public string Beschreibung { get; set; }

        public eZuordnung Zuordnung { get; set; }

        public double Wert { get; set; }

        public double AnteilNominel { get; set; }

        public double AnteilProduktiv { get; set; }

        public double AnteilRohstoff { get; set; }

        public double AnteilIntrinsich { get; set; }
    }
}
