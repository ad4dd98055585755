/*
 * Converts enutzungsausfall values to strings and back, using one list that the static constructor
 * builds from System.Enum.GetValues.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class nutzungsausfallConverter
{
    private static List<string> _liste;

    static nutzungsausfallConverter()
    {
        _liste = [];
        var enumValues = (enutzungsausfall[])System.Enum.GetValues(typeof(enutzungsausfall));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    public static List<string> EnumItems => _liste;
    /// <summary>
    /// Drops the first entry via GetRange(1, Count - 1) and returns a new list each time; three
    /// values yield entries 1 and 2.
    /// </summary>
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(enutzungsausfall e)
    {
        return _liste[(int)e];
    }
    public static enutzungsausfall Convert(string s)
    {
        return (enutzungsausfall)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
