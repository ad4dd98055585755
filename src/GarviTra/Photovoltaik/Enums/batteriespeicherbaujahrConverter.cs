/*
 * Keeps a static string list for ebatteriespeicherbaujahr and converts enum values to strings and
 * back through it. The static constructor builds the list once.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class batteriespeicherbaujahrConverter
{
    private static List<string> _liste;

    static batteriespeicherbaujahrConverter()
    {
        _liste = [];
        var enumValues = (ebatteriespeicherbaujahr[])System.Enum.GetValues(typeof(ebatteriespeicherbaujahr));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    /// <summary>
    /// Skips the first entry and returns a new list on each read; with four values it holds
    /// _liste[1] to _liste[3].
    /// </summary>
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(ebatteriespeicherbaujahr e)
    {
        return _liste[(int)e];
    }
    public static ebatteriespeicherbaujahr Convert(string s)
    {
        return (ebatteriespeicherbaujahr)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
