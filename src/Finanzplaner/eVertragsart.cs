/*
 * Sorts contracts into three kinds. Unlike the neighbouring enums, its members carry no
 * StringValue label.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVertragsart
    {
        Huks = 0,
        Vorsorge = 1,
        Darlehen = 2
    }
}
