namespace Finanzplaner
{
    /// <summary>
    /// What a person's sex means for display and correspondence.
    /// </summary>
    public static class GeschlechtConverter
    {
        /// <summary>
        /// The short form shown behind a name: "m", "w" or "d".
        /// </summary>
        public static string ConvertShort(eGeschlecht geschlecht)
        {
            switch (geschlecht)
            {
                case eGeschlecht.Weiblich:
                    return "w";
                case eGeschlecht.Divers:
                    return "d";
                default:
                    return "m";
            }
        }

        /// <summary>
        /// The salutation that belongs to the sex: Herr, Frau or Divers.
        /// </summary>
        public static eAnrede ConvertToAnrede(eGeschlecht geschlecht)
        {
            switch (geschlecht)
            {
                case eGeschlecht.Weiblich:
                    return eAnrede.Frau;
                case eGeschlecht.Divers:
                    return eAnrede.Divers;
                default:
                    return eAnrede.Herr;
            }
        }

        /// <summary>
        /// Die Anrede-ID im Kundencenter von Evtatia (Herr 3, Frau 4), über die Anrede, die zum Geschlecht gehört.
        /// </summary>
        public static int ConvertToEvtaTia(eGeschlecht geschlecht)
        {
            return global::Evtatia.EvtatiaExtensionMethods.ToEvtatia(ConvertToAnrede(geschlecht));
        }
    }
}
