using Finanzplaner.Allgemein;
using Finanzplaner.Daten3P.V3.Enums;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.SharedEnums;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Daten3P.V3.Konverter
{
    public sealed class Fall_3PHelper
    {
        #region Fall

        /// <summary>
        /// Only the double overloads of SetGet and ConvertToKern read this flag. int, bool, string
        /// and date values are transferred even when they are zero or false.
        /// </summary>
        readonly bool dontImportZero;
        public bool IsMIRINIA;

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


        [Obsolete("Verwenden Sie bitte stattdessen die Methoden 'ConvertFall3PToKern(Fall3P_V3, Fall, bool)' und 'ConvertFall3PFromKern(Fall3P_V3, Fall, bool)'.")]
        public static void SetGetFallFromFall3P(Fall3P_V3 fall3p, Fall fall, eDirection direction, bool dontImportZero = false)
        {
            // dontImportZero only reaches the ToKern path; conversion from the kern ignores it.
            if (direction == eDirection.toKern)
                ConvertFall3PToKern(fall3p, fall, dontImportZero);
            else
                ConvertFall3PFromKern(fall3p, fall);
        }

        /// <summary>
        /// Konvertiert Fall3P nach Fall.
        /// </summary>
        /// <param name="fall3p">ON = darf nicht null sein.</param>
        /// <param name="fall">ON = darf nicht null sein.</param>
        /// <param name="dontImportZero">Die Einstellung gibt an, ob 0 Beträge aus der Eingabe in die Kern Plausi rhein importiert werden sollen oder ob die Beträge mit 0 importiert werden sollen.</param>
        public static void ConvertFall3PToKern(Fall3P_V3 fall3p, Fall fall, bool dontImportZero = false)
        {
            // Null for either argument is ignored silently instead of throwing.
            if (fall3p == null || fall == null)
            {
                return;
            }

            var helper = new Fall_3PHelper(dontImportZero);
            fall3p.ConvertToKern(fall, helper);
        }


        /// <summary>
        /// Konvertiert fall nach fall3p.
        /// </summary>
        /// <param name="fall3p">ON = darf nicht null sein.</param>
        /// <param name="fall">ON = darf nicht null sein.</param>
        public static void ConvertFall3PFromKern(Fall3P_V3 fall3p, Fall fall)
        {
            ConvertFall3PFromKernIntern(fall3p, fall);
        }

        /// <summary>
        /// Konvertiert fall nach fall3p.
        /// </summary>
        /// <param name="fall3p">ON = darf nicht null sein.</param>
        /// <param name="fall">ON = darf nicht null sein.</param>
        private static Fall3P_V3 ConvertFall3PFromKernIntern(Fall3P_V3 fall3p, Fall fall)
        {
            if (fall3p == null || fall == null)
            {
                return null;
            }

            var helper = new Fall_3PHelper(false);
            // fall3p is filled in place and returned; the result of ConvertFromKern is not used.
            _ = fall3p.ConvertFromKern(fall, helper);
            return fall3p;
        }

        public static Fall3P_V3 ConvertFall3PFromKern(Fall fall)
        {
            return ConvertFall3PFromKernIntern(new Fall3P_V3(), fall);
        }


        /// <summary>
        /// Without IsMIRINIA the finish date is DateTime.MinValue; with it, it is today's date at
        /// midnight. IsMIRINIA must therefore be set before the AddNew methods are called.
        /// </summary>
        DateTime MiriniaFinishTimeConvert()
        {
            if (IsMIRINIA == false)
                return DateTime.MinValue;
            return System.DateTime.Today;
        }
        /// <summary>
        /// Appends a new entry to the kern list and returns it for the caller to fill; the list on
        /// fall must exist. Hochrechnung is switched off for entries created here.
        /// </summary>
        public Vorsorge AddNewVorsorgeToKernFromMIRINIA(Fall fall)
        {
            var v = new Vorsorge() { BerechneHochrechnung = false , MiriniaFinishDate = MiriniaFinishTimeConvert() };
            fall.Vorsorgen.Liste.Add(v);
            return v;
        }

        public SonstigeVersicherung AddNewSonstigeVersicherungToKernFromMIRINIA(Fall fall)
        {
            var v = new SonstigeVersicherung() { MiriniaFinishDate = MiriniaFinishTimeConvert() };
            fall.SonstigeVersicherungen.Liste.Add(v);
            return v;
        }

        public Rechner.Beteiligung AddNewBeteiligungToKernFromMIRINIA(Fall fall)
        {
            var v = new Rechner.Beteiligung() { MiriniaFinishDate = MiriniaFinishTimeConvert() };
            fall.Beteiligungen.Liste.Add(v);
            return v;
        }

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


    public class Fall3PHelperMirinia
    {
        public Fall3PHelperMirinia()
        {
        }
        /// <summary>
        /// Setzt alle Defaultwerte von Eingaben am 3P Objekt, welche dann auch in den Kern übertragen werden.
        /// </summary>
        public static void PrepareEingaben(Fall3P_V3 fall)
        {
            // Must run before the conversion to the kern so the defaults are imported with the
            // rest. Null lists and null entries are skipped.
            if (fall == null)
                return;

            if (fall.Kinder != null)
            {
                foreach (Kind3P_V3 item in fall.Kinder)
                {
                    if (item != null)
                    {
                        if (item.AuslandsaufenthaltAusgeschlossen == null)
                            item.AuslandsaufenthaltAusgeschlossen = false;
                    }
                }
            }

            if (fall.Immobilien != null)
            {
                foreach (var item in fall.Immobilien)
                {
                    if (item != null)
                    {
                        if (item.ImmobilieImRuhestandEntschuldet == null)
                            item.ImmobilieImRuhestandEntschuldet = false;

                        // keineAngabe is treated like a missing value and is also replaced by
                        // keinOeltank.
                        if (item.Oeltank == null || item.Oeltank == eImmobilieOeltank3P_V3.keineAngabe)
                            item.Oeltank = eImmobilieOeltank3P_V3.keinOeltank;

                        if (item.PhotovoltaikanlageVorhanden == null)
                            item.PhotovoltaikanlageVorhanden = false;
                    }
                }
            }

            if (fall.Darlehen != null)
            {
                foreach (var item in fall.Darlehen)
                {
                    // A missing or zero loan amount is taken from the current outstanding balance
                    // when that is set and non-zero. For example, Darlehensbetrag null with
                    // AktuelleRestschuld 50000 gives Darlehensbetrag 50000. If both are null or 0,
                    // nothing changes.
                    if (item != null && (item.Darlehensbetrag == null || item.Darlehensbetrag == 0))
                    {
                        if (item.AktuelleRestschuld != null && item.AktuelleRestschuld != 0)
                            item.Darlehensbetrag = item.AktuelleRestschuld;
                    }
                }
            }
        }
    }

    public class Mapper : IDisposable
    {
        private eDirection _direction;
        private bool _disposed;
        private List<(object kern, object kern3p)> _mappings = new List<(object kern, object kern3p)>();

        public Mapper(eDirection direction)
        {
            this._direction = direction;
        }

        public void MapEntries(eDirection direction)
        {
            for (int i = 0; i < this._mappings.Count; i++)
            {
                (object kern, object kern3p) m = this._mappings[i];
                Map(m.kern, m.kern3p, (o) => m.kern = o, (o) => m.kern3p = o, direction);
                this._mappings[i] = m;
            }
        }

        private static void Map<T>(T k, T k3p, Action<T> setKern, Action<T> setKern3p, eDirection direction)
        {
            if (direction == eDirection.toKern)
            {
                if (k == null)
                    return;

                setKern3p(k);
            }
            else
                setKern(k3p);
        }

        public void Add(object kern, object kern3p)
        {
            this._mappings.Add((kern, kern3p));
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
            }

            this._disposed = true;
        }

        public void Dispose()
        {
            // Pending mappings are processed when the Mapper is disposed, using the direction
            // passed to the constructor. Pairs added inside a using block are therefore handled at
            // its end.
            this.MapEntries(this._direction);
            this.Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
    }
}
