using System.Globalization;
using System.Text.RegularExpressions;

namespace Finanzplaner.WPF.Common
{
    /// <summary>
    /// Brings search texts and the texts searched into one form, so that an ordinal Contains
    /// finds a term regardless of case and line breaks: lower case (German culture), every run of
    /// white space one blank, no blanks at either end.
    /// </summary>
    public static class FilterHelper
    {
        private static readonly CultureInfo Deutsch = new CultureInfo("de-DE");

        public static string FormatSuchstring(string text)
        {
            if (string.IsNullOrEmpty(text))
                return "";
            return Regex.Replace(text, @"\s+", " ").Trim().ToLower(Deutsch);
        }
    }
}
