using System.Text;

namespace Finanzplaner.Allgemein
{
    public static class TextEncodings
    {
        public static Encoding GetDefaultEncoding()
        {
            // The files were written on Windows in code page 1252 (the ANSI code page of a German
            // system); asked for by number, so umlauts also match off Windows.
            return Encoding.GetEncoding(1252);
        }
    }
}
