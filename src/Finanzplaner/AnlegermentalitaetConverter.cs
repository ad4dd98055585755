/*
 * Maps eAnlegermentalitaet values to display texts and back, and supplies the choice lists for
 * several selection fields. The static constructor fills the shared _items list once, in the order
 * Enum.GetValues returns the values. Both Convert overloads then treat a list position as the
 * enum's integer value, and the EnumConverterBase overrides just forward to them. Each Items
 * property builds a fresh list with bitteAuswaehlen first, followed by one group of related
 * values.
 */
using Finanzplaner.Allgemein;
using System;
using System.Collections.Generic;

namespace Finanzplaner
{
    public sealed class AnlegermentalitaetConverter : EnumConverterBase<eAnlegermentalitaet>
    {
        private static List<string> _items = new List<String>();

        static AnlegermentalitaetConverter()
            {
                _items = new List<string>();
                // Enum.GetValues returns the values sorted by their underlying number. The
                // position of each text in _items therefore matches the enum's integer value only
                // while the values run 0, 1, 2 … without gaps.
                eAnlegermentalitaet[] values = (eAnlegermentalitaet[])Enum.GetValues(typeof(eAnlegermentalitaet));
                for (int i = 0; i <= values.GetUpperBound(0); i++)
                {
                    _items.Add(FastStringEnumHelper.stringValueOf(values[i]));
                }
            }

            public AnlegermentalitaetConverter()
            {

            }


            /// <summary>
            /// Casts the stored integer to the enum and looks up its text. An integer outside 0 to
            /// _items.Count−1 makes the List indexer throw ArgumentOutOfRangeException.
            /// </summary>
            public override string ConvertFromBase(int i)
            {
                return Convert((eAnlegermentalitaet)i);

            }


            public override eAnlegermentalitaet ConvertFromBase(string s)
            {
                return Convert(s);
            }



        public static List<string> ItemsVerfuegbarkeit
        {
            get
            {
                // A new list is built on every read, so a view that changes its copy leaves other
                // callers unaffected. The order here is the order shown to the user, not the enum
                // order.
                return new List<string>()
                {
                    Convert(eAnlegermentalitaet.bitteAuswaehlen),
                    Convert(eAnlegermentalitaet.mitSicherheitNicht),
                    Convert(eAnlegermentalitaet.eventuell),
                    Convert(eAnlegermentalitaet.sehrwahrscheinlich)
                };
            }
        }

        public static List<string> ItmesMentalitaet
        {
            get
            {
                return new List<string>()
                {
                    Convert(eAnlegermentalitaet.bitteAuswaehlen),
                    Convert(eAnlegermentalitaet.Menatlitaet1),
                    Convert(eAnlegermentalitaet.Menatlitaet2),
                    Convert(eAnlegermentalitaet.Menatlitaet3),
                    Convert(eAnlegermentalitaet.Menatlitaet4)
                };
            }
        }


        public static List<string> ItmesRendite
        {
            get
            {
                return new List<string>()
                {
                    Convert(eAnlegermentalitaet.bitteAuswaehlen),
                    Convert(eAnlegermentalitaet.Rendite1),
                    Convert(eAnlegermentalitaet.Rendite2),
                    Convert(eAnlegermentalitaet.Rendite3),
                    Convert(eAnlegermentalitaet.Rendite4)
                };
            }
        }

        public static List<string> ItmesHarzIV
        {
            get
            {
                return new List<string>()
                {
                    Convert(eAnlegermentalitaet.bitteAuswaehlen),
                    Convert(eAnlegermentalitaet.HarzIV1),
                    Convert(eAnlegermentalitaet.HarzIV2),
                    Convert(eAnlegermentalitaet.HarzIV3)
                };
            }
        }


        public static string Convert(eAnlegermentalitaet e)
            {
                return _items[(int)e];

            }

            public static eAnlegermentalitaet Convert(string s)
            {
                // The index that StringtoEnum returns for s within _items is cast straight to the
                // enum, with no placeholder texts handled first.
                int index = s.StringtoEnum(_items);
                return (eAnlegermentalitaet)index;
            }
        }
}
