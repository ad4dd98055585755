namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Aufrufe der 3P-Enum-Konverter als Erweiterungsmethoden (z. B. ArtDerVorsorge.ToVorsorgeart(ist)),
    /// wie die VI-Klassen sie schreiben. Jede Methode reicht an den zugehörigen Konverter weiter.
    /// </summary>
    public static class Konverter3PErweiterungen
    {
        public static eVorsorgeart ToVorsorgeart(this eGesetzlicheAltersvorsorge3P_VI? wert3p, eVorsorgeart istWert)
            => GesetzlicheAltersvorsorge3pConverter.ToVorsorgeart(wert3p, istWert);

        /// <summary>
        /// Die gesetzliche Vorsorgeart zu einer Vorsorgeart des Kerns (null, wenn es keine gesetzliche ist).
        /// </summary>
        public static eGesetzlicheAltersvorsorge3P_VI? FromVorsorgeart(this eVorsorgeart vorsorgeart)
            => GesetzlicheAltersvorsorge3pConverter.FromVorsorgeart(vorsorgeart);

        public static eVorsorgeart ToVorsorgeart(this eAltersvorsorge3P_VI? wert3p, eVorsorgeart istWert)
            => Altersvorsorge3pConverter.ToVorsorgeart(wert3p, istWert);

        public static eVorsorgeart ToVorsorgeart(this eGeldanlage3P_VI? wert3p, eVorsorgeart istWert)
            => Geldanlage3pConverter.ToVorsorgeart(wert3p, istWert);

        public static eZuordnung ToZuordnung(this ePerson3P_VI? person3p, eZuordnung istWert)
            => Person3pConverter.ToZuordnung(person3p, istWert);

        public static ePerson3P_VI? FromZuordnung(this eZuordnung zuordnung)
            => Person3pConverter.FromZuordnung(zuordnung);

        public static eWertangabe ToWertangabe(this eWertangabe3P_VI? wertangabe3p, eWertangabe istWert)
            => Wertangabe3pConverter.ToWertangabe(wertangabe3p, istWert);

        public static eWertangabe3P_VI? FromWertangabe(this eWertangabe wertangabe)
            => Wertangabe3pConverter.FromWertangabe(wertangabe);
    }
}
