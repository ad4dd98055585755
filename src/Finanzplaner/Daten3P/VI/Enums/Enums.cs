using Finanzplaner.Allgemein;

namespace Finanzplaner.Daten3P.VI.Enums
{
    /// <summary>
    /// Payment frequency of a contract. The StringValue texts are the labels shown to the user;
    /// keineAngabe is 0, so an unset field reads as "no information" rather than as a real
    /// frequency.
    /// </summary>
    public enum eZahlweise3P_VI
    {
        /// <summary>
        /// default value, keine Angabe ueber Zahlung vorhanden
        /// </summary>
        [StringValue("keine Angabe")]
        keineAngabe=0,
        /// <summary>
        /// wird 12 mal pro Jahr gezahlt
        /// </summary>
        [StringValue("monatlich")]
        monatlich,
        /// <summary>
        /// wird 6 mal pro Jahr gezahlt
        /// </summary>
        [StringValue("2-monatlich")]
        zweimonatlich,
        /// <summary>
        /// wird 4 mal pro Jahr gezahlt
        /// </summary>
        [StringValue("1/4 jährlich")]
        quartalsweise,
        /// <summary>
        /// wird 2 mal pro Jahr gezahlt
        /// </summary>
        [StringValue("1/2 jährlich")]
        halbjaehrlich,
        /// <summary>
        /// wird 1 mal pro Jahr gezahlt
        /// </summary>
        [StringValue("jährlich")]
        jaehrlich,
        /// <summary>
        /// wird alle 2 Jahre einmal gezahlt
        /// </summary>
        [StringValue("zweijährlich")]
        zweijaehrlich,
        /// <summary>
        /// wird alle 3 Jahre einmal gezahlt
        /// </summary>
        [StringValue("dreijährlich")]
        dreijaehrlich,
        /// <summary>
        /// wird 1 mal gezahlt
        /// </summary>
        [StringValue("einmalig")]
        einmalig,
        /// <summary>
        /// wird nicht gezahlt, da der Vertrag bereits beitragsfrei gestellt ist
        /// </summary>
        [StringValue("beitragsfrei")]
        beitragsfrei,
    }

    /// <summary>
    /// Says whether an entry belongs to the client or to the partner; Kunde is 0, so an unset value
    /// falls to the client.
    /// </summary>
    public enum eZuordnung3P_VI
    {
        [StringValue("Kunde")]
        Kunde=0,
        [StringValue("Partner")]
        Partner=1,

    }

}
