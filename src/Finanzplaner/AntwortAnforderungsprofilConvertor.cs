using Finanzplaner.Allgemein;
using System.Collections.Generic;

namespace Finanzplaner
{
    /// <summary>
    /// Texte der Antworten des Anforderungsprofils und die Auswahllisten je Frageart. Das
    /// Anforderungsprofil vergleicht die Antworten über diese Texte mit seiner Antwortmatrix. Wie
    /// AnlagetypConverter nur statisch, ohne EnumConverterBase, damit die Regelprüfung ohne WPF läuft.
    /// </summary>
    public static class AntwortAnforderungsprofilConvertor
    {
        private static List<string> _EnumValues;

        static AntwortAnforderungsprofilConvertor()
        {
            _EnumValues = new List<string>();

            // Convert indexes this list by (int)e; the enum runs 0..13 without gaps.
            foreach (eAntwortAnforderungsprofil value in System.Enum.GetValues(typeof(eAntwortAnforderungsprofil)))
            {
                _EnumValues.Add(FastStringEnumHelper.stringValueOf(value));
            }
        }

        /// <summary>Beruflicher Status.</summary>
        public static List<string> EnumItemsBeruf
        {
            get
            {
                return Liste(eAntwortAnforderungsprofil.keineAnwort, eAntwortAnforderungsprofil.Arbeitnehmer, eAntwortAnforderungsprofil.Beamter,
                    eAntwortAnforderungsprofil.SelbstaendigerFreiber, eAntwortAnforderungsprofil.RV_freieGGF, eAntwortAnforderungsprofil.EV_pflSelbstaendiger);
            }
        }

        /// <summary>Auszahlung vor oder ab Alter 60 / 62.</summary>
        public static List<string> EnumItemsAlter
        {
            get { return Liste(eAntwortAnforderungsprofil.keineAnwort, eAntwortAnforderungsprofil.JaVorAlter62, eAntwortAnforderungsprofil.NeinAbAlter62); }
        }

        /// <summary>Fragen nach der Wichtigkeit eines Merkmals.</summary>
        public static List<string> EnumItemsWichtig
        {
            get { return Liste(eAntwortAnforderungsprofil.keineAnwort, eAntwortAnforderungsprofil.JaSehrWichtig, eAntwortAnforderungsprofil.NeinUnwichtig); }
        }

        /// <summary>Verfügbarkeit des Kapitals, ggf. mit Verlust.</summary>
        public static List<string> EnumItemsVerfuegbarkeit
        {
            get { return Liste(eAntwortAnforderungsprofil.keineAnwort, eAntwortAnforderungsprofil.JaMitVerlust, eAntwortAnforderungsprofil.NeinUnwichtig); }
        }

        public static List<string> EnumItemsJaNein
        {
            get { return Liste(eAntwortAnforderungsprofil.keineAnwort, eAntwortAnforderungsprofil.Ja, eAntwortAnforderungsprofil.Nein); }
        }

        public static string Convert(eAntwortAnforderungsprofil e)
        {
            return _EnumValues[(int)e];
        }

        public static eAntwortAnforderungsprofil Convert(string s)
        {
            return (eAntwortAnforderungsprofil)FastStringEnumHelper.StringtoEnum(s, _EnumValues);
        }

        private static List<string> Liste(params eAntwortAnforderungsprofil[] werte)
        {
            var liste = new List<string>();
            foreach (eAntwortAnforderungsprofil wert in werte)
            {
                liste.Add(Convert(wert));
            }
            return liste;
        }
    }
}
