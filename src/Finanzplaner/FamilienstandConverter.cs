using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// What a marital status means for a case: text, one or two persons in the household, joint
    /// taxation.
    /// </summary>
    public static class FamilienstandConverter
    {
        /// <summary>
        /// The display text, e.g. "verheiratet".
        /// </summary>
        public static string Convert(this eFamilienstand familienstand)
        {
            return StringValueEnumConverter.GetStringValueOfEnumItem(familienstand);
        }

        /// <summary>
        /// The status whose display text is s; any other text throws.
        /// </summary>
        public static eFamilienstand Convert(string s)
        {
            foreach (eFamilienstand familienstand in System.Enum.GetValues(typeof(eFamilienstand)))
            {
                if (Convert(familienstand) == s)
                {
                    return familienstand;
                }
            }
            throw new System.ArgumentException("Unbekannter Familienstand: " + s);
        }

        /// <summary>
        /// Familienstand aus einer Fenmelia-CSV-Datei: der Anzeigetext; ein anderer Text wirft.
        /// </summary>
        public static eFamilienstand ConvertFromFenmeliaCSV(string s)
        {
            return Convert(s);
        }

        /// <summary>
        /// Client and partner form one household: married, civil partnership or living together.
        /// Separated, divorced, widowed and single households have one person.
        /// </summary>
        public static bool is2Personen(this eFamilienstand familienstand)
        {
            return familienstand == eFamilienstand.verheiratet
                || familienstand == eFamilienstand.eingetrageneLebenspartnerschaft
                || familienstand == eFamilienstand.eheaehnlicheGemeinschaft;
        }

        public static bool is1Person(this eFamilienstand familienstand)
        {
            return !is2Personen(familienstand);
        }

        /// <summary>
        /// Married or civil partners (joint taxation is possible); a couple living together
        /// without marriage is not.
        /// </summary>
        public static bool isVerheiratetOrLebenspartnerschaft(this eFamilienstand familienstand)
        {
            return familienstand == eFamilienstand.verheiratet
                || familienstand == eFamilienstand.eingetrageneLebenspartnerschaft;
        }

        /// <summary>
        /// Married and civil partners are taxed by the splitting table, everyone else by the basic table.
        /// </summary>
        public static eSteuerTabelle ToSteuertabelle(eFamilienstand familienstand)
        {
            return isVerheiratetOrLebenspartnerschaft(familienstand) ? eSteuerTabelle.Splittingtabelle : eSteuerTabelle.Grundtabelle;
        }

        /// <summary>
        /// Der Familienstand als Text für das Kundencenter von Evtatia, z. B. "verheiratet".
        /// </summary>
        public static string ConvertToEvtaTia(eFamilienstand familienstand)
        {
            return Convert(familienstand);
        }
    }
}
