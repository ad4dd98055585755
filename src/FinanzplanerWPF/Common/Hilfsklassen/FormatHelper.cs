/*
 * Maps each eStringFormat value to a composite format string with a single {0} placeholder, for
 * use with string.Format or a WPF binding's StringFormat. Numeric codes use the culture-aware N
 * specifier or custom patterns, followed by a unit or suffix text. Date codes use the standard
 * short date or custom month patterns. Any value not listed falls back to plain {0}.
 */
using Finanzplaner.Common;
using System.Windows;
using System.Windows.Controls;

namespace FinanzplanerWPF.Common.Hilfsklassen
{
    public class FormatHelper 
    {
        public FormatHelper() { }

        /// <summary>
        /// Liefert Formatierungsstring mit 
        /// Parameter = eStringFormat
        /// </summary>
        /// <param name="s"></param>
        public static string GetFormat(eStringFormat s)
        {
            // Example: Euro2 with 1234.5 under a German culture gives "1.234,50 €". N inserts
            // group separators and rounds to the stated number of decimals.
            switch (s)
            {
                case eStringFormat.Double0:
                    return "{0:N0}";
                case eStringFormat.Double1:
                    return "{0:N1}";
                case eStringFormat.Double2:
                    return "{0:N2}";
                case eStringFormat.Double3:
                    return "{0:N3}";
                case eStringFormat.Double4:
                    return "{0:N4}";
                case eStringFormat.Double5:
                    return "{0:N5}";
                case eStringFormat.Euro0:
                    return "{0:N0} €";
                // The HideZero variants return the same string as their plain counterparts, so
                // this method itself formats zero like any other value.
                case eStringFormat.Euro0HideZero:
                    return "{0:N0} €";
                case eStringFormat.Euro2:
                    return "{0:N2} €";
                case eStringFormat.Euro2MwSt:
                    return "{0:N2} € zzgl. MwSt.";
                case eStringFormat.Euro2MwStStern:
                    return "(*) {0:N2} € zzgl. MwSt.";
                case eStringFormat.Euro2HideZero:
                    return "{0:N2} €";
                case eStringFormat.Euro3:
                    return "{0:N3} €";
                // Custom pattern with literal text: 4.6 formats as "5 Jahre", because the single 0
                // placeholder rounds to a whole number.
                case eStringFormat.IntJahre:
                    return "{0:0 Jahre}";
                case eStringFormat.IntMonate:
                    return "{0:0 Monate}";
                case eStringFormat.IntTage:
                    return "{0:0 Tage}";
                case eStringFormat.KT:
                    return "{0:0 KT}";
                case eStringFormat.Prozent0:
                    return "{0:N0} %";
                case eStringFormat.Prozent0HideZero:
                    return "{0:N0} %";
                case eStringFormat.Prozent1:
                    return "{0:N1} %";
                // A trailing zero decimal is dropped: 12.0 gives "12 %", and 12.34 gives "12,3 %"
                // under a German culture.
                case eStringFormat.Prozent1A:
                    return "{0:0.#} %";
                case eStringFormat.Prozent2:
                    return "{0:N2} %";
                case eStringFormat.Prozent2HideZero:
                    return "{0:N2} %";
                case eStringFormat.Prozent3:
                    return "{0:N3} %";
                case eStringFormat.Prozent4:
                    return "{0:N4} %";
                case eStringFormat.ProzentDynamisch:
                    return "{0:00#} %";
                case eStringFormat.DM2:
                    return "{0:N2} DM";
                case eStringFormat.ShortDate:
                    return "{0:d}";
                // ShortDateEmpty returns the same short date pattern as ShortDate.
                case eStringFormat.ShortDateEmpty:
                    return "{0:d}";
                // The slash is the custom date separator, so it is replaced by the current
                // culture's separator instead of being printed literally.
                case eStringFormat.MMyyyy:
                    return "{0:MM/yyyy}";
                case eStringFormat.MMyyyyFull:
                    return "{0:MMMM/yyyy}";
                case eStringFormat.Int:
                    return "{0}";
                case eStringFormat.Keins:
                    return "{0}";
                case eStringFormat.QM:
                    return "{0:N0} qm";
                case eStringFormat.QM2:
                    return "{0:N2} qm";
                case eStringFormat.Mitarbeiter:
                    return "{0:N0} Mitarbeiter";
                // Unlisted values get {0}, which shows the value's default string form with no
                // rounding or unit.
                default:
                    return "{0}";

            }
        }



    }


}
