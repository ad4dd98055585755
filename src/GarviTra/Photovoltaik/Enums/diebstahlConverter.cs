/*
 * Converts ediebstahl values to strings and back. The static constructor builds _liste once, in
 * GetValues order, for both Convert overloads and both list properties.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class diebstahlConverter
{
    private static List<string> _liste;

    static diebstahlConverter()
    {
        _liste = [];
        var enumValues = (ediebstahl[])System.Enum.GetValues(typeof(ediebstahl));
        // GetUpperBound(0) is the last array index, so the loop visits every value exactly once.
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(ediebstahl e)
    {
        return _liste[(int)e];
    }
    public static ediebstahl Convert(string s)
    {
        return (ediebstahl)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
