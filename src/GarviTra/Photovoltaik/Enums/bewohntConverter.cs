/*
 * Converts ebewohnt values to display strings and back through _liste. The static constructor
 * fills it with one entry per value, in GetValues order.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class bewohntConverter
{
    private static List<string> _liste;

    static bewohntConverter()
    {
        _liste = [];
        var enumValues = (ebewohnt[])System.Enum.GetValues(typeof(ebewohnt));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    /// <summary>
    /// Omits the first entry via GetRange(1, Count - 1); with three values the result is _liste[1]
    /// and _liste[2].
    /// </summary>
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(ebewohnt e)
    {
        return _liste[(int)e];
    }
    public static ebewohnt Convert(string s)
    {
        return (ebewohnt)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
