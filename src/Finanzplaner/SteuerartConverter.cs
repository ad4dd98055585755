using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the kinds of taxation of capital income (eSteuerart) to their display texts and
    /// back, gives the short texts of the report tables and the choice lists of the tax dialogs.
    /// </summary>
    public sealed class SteuerartConverter : EnumConverterBase<eSteuerart>
    {
        private static List<string> _items = new List<String>();

        static SteuerartConverter()
        {
            eSteuerart[] values = (eSteuerart[])Enum.GetValues(typeof(eSteuerart));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                _items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public SteuerartConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eSteuerart)i);
        }

        public override eSteuerart ConvertFromBase(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// The five kinds the table calculators offer: none, flat-rate tax, a taxable share, and
        /// the fund taxation from 2018 (accumulating and distributing).
        /// </summary>
        public static List<string> EnumsItems5
        {
            get
            {
                return new List<string>()
                {
                    Convert(eSteuerart.Keine),
                    Convert(eSteuerart.Abgeltungssteuer),
                    Convert(eSteuerart.Normal),
                    Convert(eSteuerart.FondsbesteuerungAb2018Thesaurierend),
                    Convert(eSteuerart.FondsbesteuerungAb2018Ausschuettend)
                };
            }
        }

        /// <summary>
        /// The five kinds of EnumsItems5 and the taxation of annuities by their Ertragsanteil, for
        /// the payout of a capital as a pension.
        /// </summary>
        public static List<string> EnumsItems5inklErtragsanteil
        {
            get
            {
                List<string> liste = EnumsItems5;
                liste.Insert(2, Convert(eSteuerart.Ertragsanteil));
                return liste;
            }
        }

        public static string Convert(eSteuerart e)
        {
            return _items[(int)e];
        }

        public static eSteuerart Convert(string s)
        {
            int index = s.StringtoEnum(_items);
            return (eSteuerart)index;
        }

        /// <summary>
        /// Short text for the narrow columns of the report tables.
        /// </summary>
        public static string ConvertToShort(eSteuerart e)
        {
            switch (e)
            {
                case eSteuerart.Keine:
                    return "keine";
                case eSteuerart.Abgeltungssteuer:
                    return "AgSt.";
                case eSteuerart.Ertragsanteil:
                    return "Ertragsant.";
                case eSteuerart.Halbeinkuenfteverfahren:
                    return "HEV";
                case eSteuerart.HalbeinkuenfteverfahrenAgST:
                    return "HEV (AgSt.)";
                case eSteuerart.Normal:
                    return "stpfl. Ant.";
                case eSteuerart.Vollsteuerpflichtig:
                    return "voll stpfl.";
                case eSteuerart.VollsteuerpflichtigbAV:
                    return "voll (bAV)";
                case eSteuerart.FondsbesteuerungAb2018Thesaurierend:
                    return "Fonds thes.";
                case eSteuerart.FondsbesteuerungAb2018Ausschuettend:
                    return "Fonds aussch.";
                case eSteuerart.FondspoliceAb2018HEK:
                    return "FP (HEV)";
                default:
                    return "FP (AgSt.)";
            }
        }
    }
}
