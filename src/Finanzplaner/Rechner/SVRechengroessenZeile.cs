using System;
using Finanzplaner.Allgemein;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// One row of the comparison tables of the social-insurance figures: a value in two years, the
    /// difference and the average yearly increase, both from the comparison year (Wert2) to the
    /// chosen year (Wert1).
    /// </summary>
    public sealed class SVRechengroeßenZeile
    {
        public SVRechengroeßenZeile()
        {
        }

        public SVRechengroeßenZeile(string beschreibung, double wert1, double wert2, int jahre, bool istProzent)
        {
            Beschreibung = beschreibung;
            Wert1 = wert1;
            Wert2 = wert2;
            IstProzent = istProzent;
            Differenz = wert1 - wert2;
            Steigerung = Veraenderung(wert2, wert1, Math.Abs(jahre), true);
        }

        public string Beschreibung { get; set; }
        public bool IsBold { get; set; }
        public double Wert1 { get; set; }
        public double Wert2 { get; set; }
        public double Differenz { get; set; }

        /// <summary>
        /// Average increase per year in percent from Wert2 to Wert1.
        /// </summary>
        public double Steigerung { get; set; }

        /// <summary>
        /// The values are rates in percent, not amounts in euro.
        /// </summary>
        public bool IstProzent { get; set; }

        public string Wert1String()
        {
            return Text(Wert1);
        }

        public string Wert2String()
        {
            return Text(Wert2);
        }

        public string WertDiffString()
        {
            return Text(Differenz);
        }

        private string Text(double wert)
        {
            return IstProzent ? wert.toProzentString() : wert.toEuroString();
        }

        public SVRechengroeßenZeile DeepCopy()
        {
            return (SVRechengroeßenZeile)MemberwiseClone();
        }

        /// <summary>
        /// Difference y - x, or with prozent the average yearly increase in percent over jahre
        /// years (0 when x is 0 or no years lie between).
        /// </summary>
        internal static double Veraenderung(double x, double y, int jahre, bool prozent)
        {
            if (!prozent)
                return y - x;
            if (x <= 0.0 || y <= 0.0 || jahre == 0)
                return 0.0;
            return (Math.Pow(y / x, 1.0 / jahre) - 1.0) * 100.0;
        }
    }
}
