/*
 * Maps emontageort values to strings and back. The static constructor fills _liste once, in
 * GetValues order, before either Convert runs.
 */
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace GarviTra.Photovoltaik.Enums;

public sealed class montageortConverter
{
    private static List<string> _liste;

    static montageortConverter()
    {
        _liste = [];
        var enumValues = (emontageort[])System.Enum.GetValues(typeof(emontageort));
        for (var i = 0; i <= enumValues.GetUpperBound(0); i++)
            _liste.Add(FastStringEnumHelper.stringValueOf(enumValues[i]));
    }
    /// <summary>
    /// Exposes the shared list, not a copy, so edits by callers affect both Convert overloads.
    /// </summary>
    public static List<string> EnumItems => _liste;
    public static List<string> EnumItemsPflicht => _liste.GetRange(1, _liste.Count - 1);
    public static string Convert(emontageort e)
    {
        return _liste[(int)e];
    }
    public static emontageort Convert(string s)
    {
        return (emontageort)FastStringEnumHelper.StringtoEnum(s, _liste);
    }
}
