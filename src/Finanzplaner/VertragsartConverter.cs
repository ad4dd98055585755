using System;

namespace Finanzplaner
{
    /// <summary>
    /// Texte der Vertragsarten für die Zuordnungsdateien und die Auswahl des EvreNex-Imports.
    /// Ein Wert, der keine Vertragsart ist, wirft eine Ausnahme; daran erkennt die Auswahl ihr Ende.
    /// </summary>
    public sealed class VertragsartConverter
    {
        public static string Convert(eVertragsart e)
        {
            switch (e)
            {
                case eVertragsart.Huks:
                    return "sonstige Versicherung";
                case eVertragsart.Vorsorge:
                    return "Vorsorge";
                case eVertragsart.Darlehen:
                    return "Darlehen";
                default:
                    throw new Exception("Fehler public static string Convert(eVertragsart e)");
            }
        }

        public static eVertragsart Convert(string s)
        {
            switch (s)
            {
                case "sonstige Versicherung":
                    return eVertragsart.Huks;
                case "Vorsorge":
                    return eVertragsart.Vorsorge;
                case "Darlehen":
                    return eVertragsart.Darlehen;
                default:
                    throw new Exception("Fehler public static eVertragsart Convert(string s): " + s);
            }
        }
    }
}
