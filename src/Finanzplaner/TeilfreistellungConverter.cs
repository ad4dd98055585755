using System;
using System.Collections.Generic;
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Converts the fund types of the investment-tax reform 2018 (eTeilfreistellung) to their
    /// display texts and back, and gives the partial exemption of each type in percent
    /// (§ 20 InvStG: shares 30, mixed 15, domestic real estate 60, foreign real estate 80, other 0).
    /// </summary>
    public sealed class TeilfreistellungConverter : EnumConverterBase<eTeilfreistellung>
    {
        private static List<string> _items = new List<String>();

        static TeilfreistellungConverter()
        {
            eTeilfreistellung[] values = (eTeilfreistellung[])Enum.GetValues(typeof(eTeilfreistellung));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                _items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }

        public TeilfreistellungConverter()
        {
        }

        public override string ConvertFromBase(int i)
        {
            return Convert((eTeilfreistellung)i);
        }

        public override eTeilfreistellung ConvertFromBase(string s)
        {
            return Convert(s);
        }

        public static List<string> EnumItems
        {
            get { return new List<string>(_items); }
        }

        public static string Convert(eTeilfreistellung e)
        {
            return _items[(int)e];
        }

        public static eTeilfreistellung Convert(string s)
        {
            int index = s.StringtoEnum(_items);
            return (eTeilfreistellung)index;
        }

        /// <summary>
        /// Partial exemption of the fund type in percent.
        /// </summary>
        public static double GetWert(eTeilfreistellung e)
        {
            switch (e)
            {
                case eTeilfreistellung.Aktienfonds:
                    return 30.0;
                case eTeilfreistellung.Mischfonds:
                    return 15.0;
                case eTeilfreistellung.ImmobilienfondsInnland:
                    return 60.0;
                case eTeilfreistellung.ImmobilienfondsAusland:
                    return 80.0;
                default:
                    return 0.0;
            }
        }
    }
}
