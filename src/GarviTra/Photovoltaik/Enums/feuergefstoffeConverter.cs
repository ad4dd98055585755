/*
 * Keeps the string form of every efeuergefstoffe value in _liste and converts in both directions
 * with it. The static constructor builds the list once.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class feuergefstoffeConverter
{
    private static List<string> _liste;

    static feuergefstoffeConverter()
    {
        _liste = [];
        var enumValues = (efeuergefstoffe[])System.Enum.GetValues(typeof(efeuergefstoffe));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(efeuergefstoffe e)
    {
        // Looks up by numeric value, so value 1 returns the second entry; this presumes values
        // start at 0 with no gaps.
        return _liste[(int)e];
    }
    public static efeuergefstoffe Convert(string s)
    {
        return (efeuergefstoffe)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
