/*
 * Converts between ebatteriespeicher values and their strings through one list, which the static
 * constructor fills once in System.Enum.GetValues order.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class batteriespeicherConverter
{
    private static List<string> _liste;

    static batteriespeicherConverter()
    {
        _liste = [];
        var enumValues = (ebatteriespeicher[])System.Enum.GetValues(typeof(ebatteriespeicher));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(ebatteriespeicher e)
    {
        // Uses the numeric value as the index, which matches only while the values run 0, 1, 2 and
        // so on without gaps; value 2 returns _liste[2].
        return _liste[(int)e];
    }
    public static ebatteriespeicher Convert(string s)
    {
        return (ebatteriespeicher)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
