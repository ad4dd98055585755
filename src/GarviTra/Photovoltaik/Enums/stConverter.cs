/*
 * Converts est values to strings and back, through a static list that the static constructor fills
 * once.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class stConverter
{
    private static List<string> _liste;

    static stConverter()
    {
        _liste = [];
        var enumValues = (est[])System.Enum.GetValues(typeof(est));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(est e)
    {
        // Uses the numeric value as the index, so value 3 returns _liste[3], the fourth string;
        // this presumes values start at 0 without gaps.
        return _liste[(int)e];
    }
    public static est Convert(string s)
    {
        return (est)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
