/*
 * Maps efeuer values to strings and back through one static list, filled once by the static
 * constructor.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class feuerConverter
{
    private static List<string> _liste;

    static feuerConverter()
    {
        _liste = [];
        var enumValues = (efeuer[])System.Enum.GetValues(typeof(efeuer));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    /// <summary>
    /// Returns a fresh list without the first entry; an enum with a single value would give an
    /// empty list.
    /// </summary>
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(efeuer e)
    {
        return _liste[(int)e];
    }
    public static efeuer Convert(string s)
    {
        return (efeuer)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
