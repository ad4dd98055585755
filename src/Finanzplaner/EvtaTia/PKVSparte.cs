namespace Finanzplaner.EvtaTia
{
    /// <summary>
    /// Die Sparten des PKV-Moduls im Kundencenter. KeineSparte öffnet das Modul ohne Sparte.
    /// </summary>
    public enum PKVSparte
    {
        KeineSparte,
        Vollversicherung,
        Zusatzversicherung
    }
}
