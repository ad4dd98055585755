namespace Finanzplaner.EvtaTia
{
    /// <summary>
    /// Die Sparten des Sachmoduls (SUH) im Kundencenter. KeineSparte öffnet das Modul ohne Sparte.
    /// </summary>
    public enum SUHSparte
    {
        KeineSparte,
        Privathaftpflicht,
        Rechtsschutz,
        Unfall,
        Wohngebaeude,
        Hausrat,
        Tierhalter
    }
}
