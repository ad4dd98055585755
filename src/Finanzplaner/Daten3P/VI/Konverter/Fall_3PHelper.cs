using Finanzplaner.Allgemein;
using System;

namespace Finanzplaner.Daten3P.VI.Konverter
{
    /// <summary>
    /// Hilfsfunktionen der VI-Konverter (Fall3P_VI &lt;-&gt; Fall). Gleiche Regeln wie der
    /// V3-Helper, aber mit der VI-Richtung <see cref="eDirection"/>.
    /// </summary>
    public sealed partial class Fall_3PHelper
    {
        #region Fall

        /// <summary>
        /// Only the double overloads of SetGet and ConvertToKern read this flag. int, bool, string
        /// and date values are transferred even when they are zero or false.
        /// </summary>
        readonly bool dontImportZero;

        /// <summary>
        /// Die Einstellung gibt an, ob 0 Beträge aus der Eingabe in 
        /// die Kern Plausi rhein importiert werden sollen
        /// oder ob die Beträge mit 0 importiert werden sollen.
        /// </summary>
        /// <param name="dontImportZero">Die Einstellung gibt an, ob 0 Beträge aus der Eingabe in die Kern Plausi rhein importiert werden sollen oder ob die Beträge mit 0 importiert werden sollen.</param>
        public Fall_3PHelper(bool dontImportZero)
        {
            this.dontImportZero = dontImportZero;
        }

        /// <summary>
        /// Entfernt alle Zeichen aus einem Strang um eine Number
        /// zu extrahieren. Sollte der String z.B. 480€ sein wäre die
        /// Number dann 480.
        /// </summary>
        public static int ExtractInt32(string s)
        {
            // Diese Methode muss so geschrieben werden, da der String auch 480.8 sein kann und somit nicht einfach so geparst wird.
            int Number = 0;
            s = s.Trim();

            // Plain integers such as "480" or "-12" parse directly; only otherwise are the digits
            // collected.
            if (!Int32.TryParse(s, out Number))
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // All digits before the first decimal point are joined in order and every other
                // character is dropped, so "480€" gives 480, "480.8" gives 480 and "1 200 €" gives
                // 1200. A string without digits gives 0. More digits than an int can hold make
                // Convert.ToInt32 throw an OverflowException.
                for (int i = 0; i < s.Length; i++)
                {
                    if (Char.IsDigit(s[i]))
                    {
                        // A minus is kept only when it stands directly before the first digit:
                        // "-480€" gives -480, but "- 480" gives 480.
                        if (sb.Length == 0 && i > 0 && s[i - 1] == '-')
                            sb.Append('-');
                        sb.Append(s[i]);
                    }
                    else if (s[i] == '.')
                        break;
                }
                Number = sb.Length == 0 ? 0 : Convert.ToInt32(sb.ToString());

            }
            return Number;
        }

        #region SetGet

        /// <summary>
        /// Convention for all SetGet overloads: wert3P is the 3P value and wertKern the kern value. ToKern
        /// copies wert3P into the kern only when wert3P is set, so a null 3P value leaves the kern value
        /// untouched. The other direction always writes wertKern into the 3P side.
        /// </summary>
        public static void SetGet(string wert3P, string wertKern, Action<string> setze3P, Action<string> setzeKern, eDirection direction = eDirection.toKern)
        {
            if (direction == eDirection.toKern)
            {
                if (wert3P == null)
                {
                    return;
                }
                setzeKern(wert3P);
            }
            else
            {
                setze3P(wertKern);
            }
        }

        public void SetGet(double? wert3P, double wertKern, Action<double?> setze3P, Action<double> setzeKern, eDirection direction = eDirection.toKern)
        {
            if (direction == eDirection.toKern)
            {
                // With dontImportZero, a 3P amount of exactly 0 is treated like a missing one and
                // the kern keeps its current value.
                if (!wert3P.HasValue || (dontImportZero && wert3P == 0))
                {
                    return;
                }
                setzeKern((double)wert3P);
            }
            else
            {
                setze3P(wertKern);
            }
        }

        public static void SetGet(bool? wert3P, bool wertKern, Action<bool> setze3P, Action<bool> setzeKern, eDirection direction = eDirection.toKern)
        {
            if (direction == eDirection.toKern)
            {
                if (!wert3P.HasValue)
                {
                    return;
                }
                setzeKern((bool)wert3P);
            }
            else
            {
                setze3P(wertKern);
            }
        }

        public static void SetGet(int? wert3P, int wertKern, Action<int> setze3P, Action<int> setzeKern, eDirection direction = eDirection.toKern)
        {
            if (direction == eDirection.toKern)
            {
                if (!wert3P.HasValue)
                {
                    return;
                }
                setzeKern((int)wert3P);
            }
            else
            {
                setze3P(wertKern);
            }
        }

        public static void SetGet(DateTime? wert3P, DateTime wertKern, Action<DateTime?> setze3P, Action<DateTime> setzeKern, eDirection direction = eDirection.toKern)
        {
            if (direction == eDirection.toKern)
            {
                if (!wert3P.HasValue)
                {
                    return;
                }
                setzeKern((DateTime)wert3P);
            }
            else
            {
                setze3P(wertKern);
            }
        }

        /// <summary>
        /// For kern amounts that may be empty (null): like the double overload, a null or, with
        /// dontImportZero, a zero 3P amount leaves the kern value untouched.
        /// </summary>
        public void SetGet(double? wert3P, double? wertKern, Action<double?> setze3P, Action<double?> setzeKern, eDirection direction = eDirection.toKern)
        {
            if (direction == eDirection.toKern)
            {
                if (!wert3P.HasValue || (dontImportZero && wert3P == 0))
                {
                    return;
                }
                setzeKern(wert3P);
            }
            else
            {
                setze3P(wertKern);
            }
        }

        /// <summary>
        /// For kern amounts held as text: toKern writes the number as text, fromKern reads the text
        /// as a number (current culture); a text that is no number gives null.
        /// </summary>
        public void SetGet(double? wert3P, string wertKern, Action<double?> setze3P, Action<string> setzeKern, eDirection direction = eDirection.toKern)
        {
            if (direction == eDirection.toKern)
            {
                if (!wert3P.HasValue || (dontImportZero && wert3P == 0))
                {
                    return;
                }
                setzeKern(wert3P.Value.ToString(System.Globalization.CultureInfo.CurrentCulture));
            }
            else
            {
                setze3P(double.TryParse(wertKern, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.CurrentCulture, out double d) ? d : (double?)null);
            }
        }

        public static void SetGet(bool? wert3P, bool? wertKern, Action<bool?> setze3P, Action<bool?> setzeKern, eDirection direction = eDirection.toKern)
        {
            if (direction == eDirection.toKern)
            {
                if (!wert3P.HasValue)
                {
                    return;
                }
                setzeKern(wert3P);
            }
            else
            {
                setze3P(wertKern);
            }
        }

        #endregion SetGet

        #region ConvertToKern

        /// <summary>
        /// One-way counterparts of the ToKern branch of SetGet, with the same skipping of null and,
        /// for double, of zero.
        /// </summary>
        public static void ConvertToKern(string wert3P, Action<string> setzeKern)
        {
            if (wert3P != null)
            {
                setzeKern(wert3P);
            }

        }

        public void ConvertToKern(double? wert3P, Action<double> setzeKern)
        {
            if (wert3P.HasValue && (!dontImportZero || wert3P != 0))
            {
                setzeKern((double)wert3P);
            }
        }

        public static void ConvertToKern(bool? wert3P, Action<bool> setzeKern)
        {
            if (wert3P.HasValue)
            {
                setzeKern((bool)wert3P);
            }
        }

        public static void ConvertToKern(int? wert3P, Action<int> setzeKern)
        {
            if (wert3P.HasValue)
            {
                setzeKern((int)wert3P);
            }
        }

        public static void ConvertToKern(DateTime? wert3P, Action<DateTime> setzeKern)
        {
            if (wert3P.HasValue)
            {
                setzeKern((DateTime)wert3P);
            }
        }


        /// <summary>
        /// Übergibt eine fremde ID (z.B. von Evtatia) unverändert an den Kern;
        /// Fehler beim Setzen werden protokolliert.
        /// </summary>
        public static void ConvertEvtatiaIDToKern(string wert3P, Action<string> setzeKern)
        {
            if (wert3P != null)
            {
                try
                {
                    setzeKern(wert3P);
                }
                catch (Exception ex)
                {
                    // The exception is logged and not rethrown, so a failing setter does not abort
                    // the surrounding conversion.
                    Logger.LogExecption(ex);
                }
            }
        }

        #endregion ConvertTokern


        public static class NullableBoolConverter
        {
            /// <summary>
            /// Konvertiert einen nullable bool in ein eJaNeinUnbekannt
            /// </summary>
            public static eJaNeinUnbekannt ToJaNeinUnbekannt(bool? b, eJaNeinUnbekannt istWert)
            {
                // A missing value keeps the current value istWert instead of turning it into
                // unbekannt.
                if (!b.HasValue)
                    return istWert;
                return b.Value ? eJaNeinUnbekannt.Ja : eJaNeinUnbekannt.Nein;
            }

            /// <summary>Konvertiert ein eJaNeinUnbekannt in einen nullable bool</summary>
            public static bool? FromJaNeinUnbekannt(eJaNeinUnbekannt e)
            {
                switch (e)
                {
                    case eJaNeinUnbekannt.Ja:
                        return true;
                    case eJaNeinUnbekannt.Nein:
                        return false;
                    case eJaNeinUnbekannt.keineAngabe:
                    case eJaNeinUnbekannt.keineAngabeAbkuerzung:
                    case eJaNeinUnbekannt.unbekannt:
                        return null;
                    // Values not listed above throw, so a new eJaNeinUnbekannt member must be
                    // added to this switch.
                    default:
                        throw new ArgumentException(string.Format("failed to convert eJaNeinUnbekannt: {0}", e), nameof(e));
                }
            }

        }

        #endregion Fall
    }
}
