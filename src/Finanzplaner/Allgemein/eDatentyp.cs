/*
 * Kinds of value a field can hold; unbekannt is 0 and so the default.
 */
namespace Finanzplaner.Allgemein
{
    public enum eDatentyp
    {
        unbekannt,
        Prozent,
        Euro,
        Text,
        Zahl
    }
}
