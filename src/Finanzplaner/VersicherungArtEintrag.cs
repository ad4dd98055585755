using System;

namespace Finanzplaner
{
    /// <summary>
    /// Ein Eintrag der Vertragsart-Auswahl beim Anlegen eines Vertrags: entweder eine
    /// Versicherungssparte (neue sonstige Versicherung) oder eine Vorsorgeart (neue Vorsorge).
    /// Ein neuer Eintrag hat keins von beiden, dann wird nichts angelegt.
    /// </summary>
    public sealed class VersicherungArtEintrag
    {
        public VersicherungArtEintrag()
        {
            Versicherungssparte = eVersicherungssparte.Undefiniert;
            Vorsorgeart = eVorsorgeart.Undefiniert;
            Bezeichnung = "";
            Gruppe = "";
        }

        public VersicherungArtEintrag(eVersicherungssparte sparte, string gruppe) : this()
        {
            Versicherungssparte = sparte;
            Bezeichnung = VersicherungsspartenConverter.Convert(sparte).Trim();
            Gruppe = gruppe;
        }

        public VersicherungArtEintrag(eVorsorgeart art, string gruppe) : this()
        {
            Vorsorgeart = art;
            Bezeichnung = VorsorgeartConverter.Convert(art);
            Gruppe = gruppe;
        }

        public eVersicherungssparte Versicherungssparte { get; set; }
        public eVorsorgeart Vorsorgeart { get; set; }

        /// <summary>
        /// Anzeigetext der Sparte bzw. Vorsorgeart.
        /// </summary>
        public string Bezeichnung { get; set; }

        /// <summary>
        /// Überschrift der Gruppe, z.B. "Sachversicherungen".
        /// </summary>
        public string Gruppe { get; set; }

        /// <summary>
        /// Jedes (kleingeschriebene) Suchwort muss in Bezeichnung oder Gruppe vorkommen; leere
        /// Wörter passen immer.
        /// </summary>
        public bool CheckFilter(string[] woerter)
        {
            string text = (Bezeichnung + " " + Gruppe).ToLower();
            foreach (string wort in woerter)
            {
                if (wort.Length > 0 && !text.Contains(wort))
                {
                    return false;
                }
            }
            return true;
        }

        public VersicherungArtEintrag DeepCopy()
        {
            return new VersicherungArtEintrag
            {
                Versicherungssparte = Versicherungssparte,
                Vorsorgeart = Vorsorgeart,
                Bezeichnung = Bezeichnung,
                Gruppe = Gruppe
            };
        }
    }
}
