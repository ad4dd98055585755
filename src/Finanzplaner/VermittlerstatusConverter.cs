using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Der Anzeigetext des Vermittlerstatus mit seinem GewO-Paragraphen, z. B. für die
    /// Beratungsdokumentation und die Statistik.
    /// </summary>
    public static class VermittlerstatusConverter
    {
        public static string Convert(eVermittlerstatus status)
        {
            return StringValueEnumConverter.GetStringValueOfEnumItem(status);
        }
    }
}
