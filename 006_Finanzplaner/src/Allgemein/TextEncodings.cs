using System.Text;

namespace Finanzplaner.Allgemein
{
    public static class TextEncodings
    {
        public static Encoding GetDefaultEncoding()
        {
            // On .NET Framework this is the machine's ANSI code page, so it differs between
            // systems.
            return Encoding.Default;
        }
    }
}
