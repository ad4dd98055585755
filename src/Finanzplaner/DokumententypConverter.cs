/*
 * Maps eDokumententyp values to display texts and back, lists the document types a user can
 * choose, and tells which types hold pictures. The static _items list is filled once in enum
 * order, so a value's integer is its index for Convert(e). Convert(string) first maps three
 * alternative texts to their enum values and only then asks StringtoEnum. EnumItems leaves out
 * UserAvatar, CompanyLogo and DashboardTitleImage, the types IsPicture reports as pictures, so
 * those can be converted but not picked.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public class DokumententypConverter : EnumConverterBase<eDokumententyp>
    {
        private static List<string> _items = new List<String>();

        static DokumententypConverter()
        {
            DokumententypConverter._items = new List<string>();
            eDokumententyp[] values = (eDokumententyp[])Enum.GetValues(typeof(eDokumententyp));
            for (int i = 0; i <= values.GetUpperBound(0); i++)
            {
                DokumententypConverter._items.Add(FastStringEnumHelper.stringValueOf(values[i]));
            }
        }


        public DokumententypConverter()
        {
        }




 
        /// <summary>
        /// Example: a stored 2 becomes the enum value with integer 2 and returns _items[2].
        /// </summary>
        public override string ConvertFromBase(int i)
        {
            return Convert((eDokumententyp)i);

        }




        public override eDokumententyp ConvertFromBase(string s)
        {
            return Convert(s);
        }



        public static List<string> EnumItems
        { 
            get
            {
                return new List<string>()
                {
                    Convert(eDokumententyp.Angebot),
                    Convert(eDokumententyp.Personalausweis),
                    Convert(eDokumententyp.Fuehrerschein),
                    Convert(eDokumententyp.Gehaltsnachweis),
                    Convert(eDokumententyp.Steuerunterlagen),
                    Convert(eDokumententyp.Fremdvertragsunterlagen),
                    Convert(eDokumententyp.Loesungskonzept),
                    Convert(eDokumententyp.Beratungsdokumentation),
                    Convert(eDokumententyp.BeschhwerdeReklamationAbgeschlossen),
                    Convert(eDokumententyp.UnterlagenZuLaufendenVertraegen),
                    Convert(eDokumententyp.Antrag),
                    Convert(eDokumententyp.RentenAuskunftInformation),
                    Convert(eDokumententyp.Ausdruck),
                    Convert(eDokumententyp.Datenerfassungsbogen)

                };
            }
        }






        /// <summary>
        /// Returns true only for UserAvatar, CompanyLogo and DashboardTitleImage; every other type
        /// returns false.
        /// </summary>
        public static bool IsPicture(eDokumententyp dokumentenTyp)
        {
            if (dokumentenTyp == eDokumententyp.UserAvatar)
                return true;
            if (dokumentenTyp == eDokumententyp.CompanyLogo)
                return true;
            if (dokumentenTyp == eDokumententyp.DashboardTitleImage)
                return true;

            return false;



        }

        public static string Convert(eDokumententyp e)
        {
            return DokumententypConverter._items[(int)e];

        }

        public static eDokumententyp Convert(string s)
        {
            // Ausweisdokument, Gehaltsabrechnung and Steuerbescheid are accepted as alternative
            // names for Personalausweis, Gehaltsnachweis and Steuerunterlagen before the _items
            // lookup.
            if (s == "Ausweisdokument")
                return eDokumententyp.Personalausweis;

            if (s == "Gehaltsabrechnung")
                return eDokumententyp.Gehaltsnachweis;

            if (s == "Steuerbescheid")
                return eDokumententyp.Steuerunterlagen;

            int index = s.StringtoEnum(_items);
            return (eDokumententyp)index;
        }

    }





}
