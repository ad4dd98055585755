/*
 * Two-way conversion between emontagevon and strings, through a static list built once in the
 * static constructor.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class montagevonConverter
{
    private static List<string> _liste;

    static montagevonConverter()
    {
        _liste = [];
        var enumValues = (emontagevon[])System.Enum.GetValues(typeof(emontagevon));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(emontagevon e)
    {
        // Indexes _liste by the enum's numeric value, so the values must run 0, 1, 2 and so on
        // without gaps; value 0 gives the first string.
        return _liste[(int)e];
    }
    public static emontagevon Convert(string s)
    {
        return (emontagevon)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
