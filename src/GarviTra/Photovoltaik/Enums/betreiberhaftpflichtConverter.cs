/*
 * Translates ebetreiberhaftpflicht values to strings and back, using a list that the static
 * constructor builds once from System.Enum.GetValues.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class betreiberhaftpflichtConverter
{
    private static List<string> _liste;

    static betreiberhaftpflichtConverter()
    {
        _liste = [];
        var enumValues = (ebetreiberhaftpflicht[])System.Enum.GetValues(typeof(ebetreiberhaftpflicht));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(ebetreiberhaftpflicht e)
    {
        return _liste[(int)e];
    }
    /// <summary>
    /// Hands the string and the full list, first entry included, to
    /// FastStringEnumHelper.StringtoEnum and casts its result to ebetreiberhaftpflicht.
    /// </summary>
    public static ebetreiberhaftpflicht Convert(string s)
    {
        return (ebetreiberhaftpflicht)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
