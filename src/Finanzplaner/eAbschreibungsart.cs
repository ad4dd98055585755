using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    /// <summary>
    /// Kinds of depreciation of a rented property, each with the rate the income tax law gives it
    /// (see VermieteteImmobilieAbschreibungErlaeuterung for the sections).
    /// </summary>
    public enum eAbschreibungsart
    {
        [StringValueAttribute("linear 2 % (Fertigstellung nach 1924)")] linear20,
        [StringValueAttribute("linear 3 % (Neubau ab 2023)")] linear3Neubau,
        [StringValueAttribute("linear 4 % (Betriebsgebäude, Bauantrag vor 2001)")] linear4,
        [StringValueAttribute("linear 3 % (Betriebsgebäude)")] linear3,
        [StringValueAttribute("degressiv 5 % (Neubau)")] degressiv,
        [StringValueAttribute("erhöhte Abschreibung (Sanierungsgebiet/Denkmal)")] erheohte,
        [StringValueAttribute("9 % (selbstgenutztes Baudenkmal)")] linear90
    }
}
