/*
 * Writes parsed text into the caller's variables by ref, leaving them unchanged when the input is
 * unusable.
 */
using System;

namespace Finanzplaner.Schnittstellen
{
    public partial class EingabenZuweiser
    {

        private System.Globalization.CultureInfo
            deutscheKultur = new System.Globalization.CultureInfo("de");
        public EingabenZuweiser() { }

        public void getDoubleValue(ref double d, string s)
        {
            double parsed;
            // Currency style with German culture reads input like "1.234,56 €" as 1234.56; if
            // parsing fails, d keeps its old value.
            if (double.TryParse(s, System.Globalization.NumberStyles.Currency,
                deutscheKultur, out parsed))
            {
                d = parsed;
            }
        }

        public bool getAlter(string s, ref Alter alter)
        {
            try
            {
                Alter a = AlterConverter.Convert(s);
                // A default Alter result keeps the old value but still returns true; only an
                // exception returns false.
                if (a != new Alter())
                {
                    alter = a;
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
