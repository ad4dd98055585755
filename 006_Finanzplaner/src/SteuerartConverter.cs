namespace Finanzplaner
{
    using System;
    using System.Collections.Generic;
    using Finanzplaner.Allgemein;

    /// <summary>
    /// Steuerart und ihr Anzeigetext ("Abgeltungssteuer", "steuerpflichtiger Anteil" ...), dazu eine
    /// Kurzform für Tabellenspalten und die Auswahllisten der Steuererfassung.
    /// </summary>
    public sealed class SteuerartConverter : EnumConverterBase<eSteuerart>
    {
        #region class EnumConverterBase<XEnumType> : IValueConverter
        public override string ConvertFromBase(int i)
        {
            return Convert((eSteuerart)i);
        }

        public override eSteuerart ConvertFromBase(string s)
        {
            return Convert(s);
        }
        #endregion

        /// <summary>
        /// Die fünf Standard-Steuerarten der Steuererfassung.
        /// </summary>
        public static List<string> EnumsItems5
        {
            get
            {
                return new List<string>()
                {
                    Convert(eSteuerart.Keine),
                    Convert(eSteuerart.Abgeltungssteuer),
                    Convert(eSteuerart.Halbeinkuenfteverfahren),
                    Convert(eSteuerart.Normal),
                    Convert(eSteuerart.Vollsteuerpflichtig)
                };
            }
        }

        /// <summary>
        /// Die fünf Standard-Steuerarten und die Ertragsanteilbesteuerung (für Auszahlungen).
        /// </summary>
        public static List<string> EnumsItems5inklErtragsanteil
        {
            get
            {
                List<string> l = EnumsItems5;
                l.Insert(2, Convert(eSteuerart.Ertragsanteil));
                return l;
            }
        }

        public static string Convert(eSteuerart e)
        {
            return FastStringEnumHelper.stringValueOf(e);
        }

        /// <summary>
        /// Anzeigetext (auch ohne Beachtung der Groß-/Kleinschreibung) oder Name des Werts.
        /// </summary>
        public static eSteuerart Convert(string s)
        {
            string t = (s ?? "").Trim();
            foreach (eSteuerart e in Enum.GetValues(typeof(eSteuerart)))
            {
                if (string.Equals(Convert(e), t, StringComparison.OrdinalIgnoreCase) || string.Equals(e.ToString(), t, StringComparison.OrdinalIgnoreCase))
                {
                    return e;
                }
            }
            throw new ArgumentException("Ungültige Steuerart: " + s, "s");
        }

        /// <summary>
        /// Kurzform für schmale Tabellenspalten, z.B. "AgSt." für Abgeltungssteuer.
        /// </summary>
        public static string ConvertToShort(eSteuerart e)
        {
            switch (e)
            {
                case eSteuerart.Keine: return "keine";
                case eSteuerart.Abgeltungssteuer: return "AgSt.";
                case eSteuerart.Ertragsanteil: return "Ertragsanteil";
                case eSteuerart.Halbeinkuenfteverfahren: return "HEV";
                case eSteuerart.HalbeinkuenfteverfahrenAgST: return "HEV (AgSt.)";
                case eSteuerart.Normal: return "stpfl. Anteil";
                case eSteuerart.Vollsteuerpflichtig: return "voll stpfl.";
                case eSteuerart.VollsteuerpflichtigbAV: return "voll stpfl. (bAV)";
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend: return "Fonds thes.";
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend: return "Fonds aussch.";
                case eSteuerart.FondspoliceAb2018HEK: return "Fondspolice (HEV)";
                case eSteuerart.FondspoliceAb2018AgSt: return "Fondspolice (AgSt.)";
            }
            return Convert(e);
        }
    }
}
