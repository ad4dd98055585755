/*
 * Two-way conversion between ehoehe and strings, via a static list filled once in
 * System.Enum.GetValues order.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class hoeheConverter
{
    private static List<string> _liste;

    static hoeheConverter()
    {
        _liste = [];
        var enumValues = (ehoehe[])System.Enum.GetValues(typeof(ehoehe));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(ehoehe e)
    {
        return _liste[(int)e];
    }
    public static ehoehe Convert(string s)
    {
        // Delegates the lookup to FastStringEnumHelper.StringtoEnum with the full list, first
        // entry included, and casts its result to ehoehe.
        return (ehoehe)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
