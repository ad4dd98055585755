using System.Collections.Generic;

namespace Finanzplaner.Allgemein.Charts
{
    /// <summary>
    /// Das BU-Schema als Folge seiner Balken (Lebensarbeitseinkommen, die Fälle der Absicherung);
    /// die Ergebnisse der Biometrie-Rechner halten es neben der BarChartDescription des Schemas.
    /// </summary>
    public sealed class BUSchemaChartModel
    {
        public List<BUSchemaChartDetail> Details { get; set; } = new List<BUSchemaChartDetail>();
    }
}
