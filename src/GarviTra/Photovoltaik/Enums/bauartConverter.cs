/*
 * Two-way conversion between ebauart and strings, backed by _liste. The static constructor fills
 * it with one string per value, in GetValues order.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class bauartConverter
{
    private static List<string> _liste;

    static bauartConverter()
    {
        _liste = [];
        var enumValues = (ebauart[])System.Enum.GetValues(typeof(ebauart));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    /// <summary>
    /// Returns the shared list itself, so a caller that adds or removes items changes every later
    /// conversion.
    /// </summary>
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(ebauart e)
    {
        return _liste[(int)e];
    }
    public static ebauart Convert(string s)
    {
        return (ebauart)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
