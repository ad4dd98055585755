/*
 * Holds the user's selections for the oil tank liability comparison: four enum choices, four
 * strings and eleven yes/no flags. Each property is marked with MMXMLParser(0, 1, "") and gets a
 * default from its initializer, so a property that nothing assigns keeps that default.
 */
using GarviTra.Oeltankhaftpflicht.Enums;

namespace GarviTra.Oeltankhaftpflicht;

public class OeltankhaftpflichtEingaben : Input
{
    [MMXMLParser(0, 1, "")]
    public eliter liter { get; set; } = eliter.NUMBER_10000;

    [MMXMLParser(0, 1, "")]
    public estandort standort { get; set; } = estandort.unterirdisch;

    [MMXMLParser(0, 1, "")]
    public elaufzeit laufzeit { get; set; } = elaufzeit.NUMBER_1;

    [MMXMLParser(0, 1, "")]
    public eschaeden5 schaeden5 { get; set; } = eschaeden5.NUMBER_0;

    /// <summary>
    /// The four string properties start empty rather than null. PhotovoltaikTooltips has entries
    /// under the same names with a TT suffix.
    /// </summary>
    [MMXMLParser(0, 1, "")]
    public string telefonberatung { get; set; } = "";

    [MMXMLParser(0, 1, "")]
    public string fehlendeadresse { get; set; } = "";

    [MMXMLParser(0, 1, "")]
    public string subheader_kombirabatt { get; set; } = "";

    [MMXMLParser(0, 1, "")]
    public string kombirabatt_infotext { get; set; } = "";

    /// <summary>
    /// kombirabatte and the ten Kr flags below all start as Nein, so each flag reads Nein until
    /// input changes it.
    /// </summary>
    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional kombirabatte { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrPHV { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrTIE { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrHUG { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrOEL { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrWG { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrWGGLS { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrHR { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrHRGLS { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrUNF { get; set; } = eJaNeinOptional.Nein;

    [MMXMLParser(0, 1, "")]
    public eJaNeinOptional KrRS { get; set; } = eJaNeinOptional.Nein;
}
