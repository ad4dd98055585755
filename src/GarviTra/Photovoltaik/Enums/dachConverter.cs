/*
 * Two-way mapping between edach and strings, held in a static list that the static constructor
 * builds before first use.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class dachConverter
{
    private static List<string> _liste;

    static dachConverter()
    {
        _liste = [];
        var enumValues = (edach[])System.Enum.GetValues(typeof(edach));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(edach e)
    {
        // The index equals the numeric enum value, so this relies on the values running from 0
        // upward without gaps.
        return _liste[(int)e];
    }
    public static edach Convert(string s)
    {
        return (edach)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
