namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Support request categories; the member names are lowercase identifiers used as they stand.
    /// </summary>
    public enum eSupportMailType
    {
        result_help,
        vorschlag_help,
        tech_problem,
        frage_berechnung,
        frage_produkt,
        crash,
        druck,
        druck_crash
    }
}
