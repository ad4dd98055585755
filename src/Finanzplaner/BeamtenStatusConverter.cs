/*
 * Maps eBeamtenStatus values to display texts and back using the static _items list, which is
 * filled once in enum order so each value's integer is its index. Text input first checks for
 * keine Auswahl, which returns keineAngabe, and then asks StringtoEnum for the index. EnumItems
 * lists keineAngabe followed by the four status kinds, and PrintListe writes that list to the
 * debug output.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Allgemein;

using Finanzplaner.ViewModel;

namespace Finanzplaner
{
    public class BeamtenStatusConverter : EnumConverterBase<eBeamtenStatus>
    {
        private static List<string> _items = new List<String>();

        static BeamtenStatusConverter()
        {
            BeamtenStatusConverter._items = new List<string>();
            eBeamtenStatus[] values = (eBeamtenStatus[])Enum.GetValues(typeof(eBeamtenStatus));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                BeamtenStatusConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }


        public BeamtenStatusConverter()
        {
        }



        public override string ConvertFromBase(int i)
        {
            return Convert((eBeamtenStatus)i);

        }


        public override eBeamtenStatus ConvertFromBase(string s)
        {
            // The same keine Auswahl check also sits in Convert(string), so both entry points give
            // keineAngabe for it.
            if (s == "keine Auswahl")
                return eBeamtenStatus.keineAngabe;

            return Convert(s);
        }


        /// <summary>
        /// Writes each entry as index --&gt; text and skips empty ones; the index is the position
        /// in EnumItems, not the enum's integer. Debug.WriteLine only produces output in builds
        /// where DEBUG is defined.
        /// </summary>
        public static void PrintListe()
        {
            List<string> liste = EnumItems;
            for(int i = 0; i < liste.Count; i++)
            {
                if (liste[i] != "")
                    System.Diagnostics.Debug.WriteLine(i.ToString() + " --> " + liste[i]);
            }
        }


        public static List<string> EnumItems
        { 
            get
            {
                return new List<string>()
                {
                    Convert(eBeamtenStatus.keineAngabe),
                    Convert(eBeamtenStatus.aufWiderruf),
                    Convert(eBeamtenStatus.aufProbe),
                    Convert(eBeamtenStatus.aufZeit),
                    Convert(eBeamtenStatus.aufLebenszeit)
                };
            }
        }


        public static string Convert(eBeamtenStatus e)
        {
            return BeamtenStatusConverter._items[(int)e];

        }

        public static eBeamtenStatus Convert(string s)
        {
            if (s == "keine Auswahl")
                return eBeamtenStatus.keineAngabe;

            int index = s.StringtoEnum(_items);
            return (eBeamtenStatus)index;
        }

    }





}
