/*
 * Maps ewobetrieben values to strings and back. The static constructor builds _liste once, in
 * GetValues order, for all four public members.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class wobetriebenConverter
{
    private static List<string> _liste;

    static wobetriebenConverter()
    {
        _liste = [];
        var enumValues = (ewobetrieben[])System.Enum.GetValues(typeof(ewobetrieben));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(ewobetrieben e)
    {
        return _liste[(int)e];
    }
    public static ewobetrieben Convert(string s)
    {
        // Passes the string and the full list to FastStringEnumHelper.StringtoEnum and casts its
        // result to ewobetrieben.
        return (ewobetrieben)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
