/*
 * Keeps one string per eschaeden5 value in _liste and uses it to convert in both directions. The
 * static constructor builds the list once.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class schaeden5Converter
{
    private static List<string> _liste;

    static schaeden5Converter()
    {
        _liste = [];
        var enumValues = (eschaeden5[])System.Enum.GetValues(typeof(eschaeden5));
        // Adds strings in GetValues order, so a list position matches the numeric value only while
        // the values run from 0 upward without gaps.
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(eschaeden5 e)
    {
        return _liste[(int)e];
    }
    public static eschaeden5 Convert(string s)
    {
        return (eschaeden5)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
