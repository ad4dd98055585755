/*
 * Splits contracts into two types, property insurance or retirement provision, with
 * Sachversicherung as the default 0.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVersicherungsTyp
    {
        [StringValue("Sachversicherung")]
        Sachversicherung = 0,
        [StringValue("Altersvorsorge")]
        Altersvorsorge = 1
    }
}
