/*
 * Converts elw values to strings and back through _liste, which the static constructor fills once
 * with one string per value.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class lwConverter
{
    private static List<string> _liste;

    static lwConverter()
    {
        _liste = [];
        var enumValues = (elw[])System.Enum.GetValues(typeof(elw));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    /// <summary>
    /// Builds a new list of all entries but the first on every read; five values give entries 1 to
    /// 4.
    /// </summary>
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(elw e)
    {
        return _liste[(int)e];
    }
    public static elw Convert(string s)
    {
        return (elw)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
