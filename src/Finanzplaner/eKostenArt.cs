/*
 * Enumerates the cost, fee and bonus kinds a cost entry can take, and StringValueAttribute gives
 * each of the 42 members a descriptive text. Numeric values run from 0 in declaration order.
 * Stored numbers keep their meaning only while no member is inserted or moved, which is why the
 * block marked by the existing summaries sits after einmaligerBonus.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner
{
    public enum eKostenArt
    {
        /// <summary>
        /// Value 0, so default(eKostenArt) and any unset field read as keine, not as
        /// Abschlusskostenbeitrag.
        /// </summary>
        [StringValueAttribute("keine")] keine,
        /// <summary>
        /// Values 1 to 14 cover these kinds in this order: the alpha charges in percent and euro,
        /// the three beta charges, gamma, fixed costs, the three Ausgabeaufschlag variants, TER,
        /// Transaktionskosten, Performancegebuehren and SonstigeKosten.
        /// </summary>
        [StringValueAttribute("Abschlusskosten in % (alpha-Kosten)")] AbschlusskostenInProzent,
        [StringValueAttribute("Abschlusskosten in Euro (alpha-Kosten)")] AbschlusskostenInEuro,
        [StringValueAttribute("Verwaltungskosten Sparrate (beta-Kosten)")] VerwaltungskostenAufSparrate,
        [StringValueAttribute("Verwaltungskosten Anfangskapital (beta-Kosten)")] VerwaltungskostenAnfangskapital,
        [StringValueAttribute("Verwaltungskosten auf austehende Beitragssumme (beta-Kosten)")] VerwaltungskostenAusstehendeBeitragssumme,
        [StringValueAttribute("Kosten vom gebildeten Kapital p. a. (gamma-Kosten)")] GammaKosten,
        [StringValueAttribute("Fixkosten / Stückkosten")] FixKosten,
        [StringValueAttribute("Ausgabeaufschlag Anfangskapital")] AusgabeaufschlagAnfangskapital,
        [StringValueAttribute("Ausgabeaufschlag Sparrate")] AusgabeaufschlagSparrate,
        [StringValueAttribute("Ausgabeaufschlag Umschichtung")] AusgabeaufschlagUmschichtung,
        [StringValueAttribute("TER (Management- und Depotgebühren)")] TER,
        [StringValueAttribute("Transaktionskosten")] Transaktionskosten,
        [StringValueAttribute("Performancegebühren")] Performancegebuehren,
        [StringValueAttribute("Sonstige Kosten (Transaktionskosten, Market Impact Kosten, Performancegebühren)")] SonstigeKosten,
        /// <summary>
        /// Values 15 to 19 are the Honorar kinds. The extern and intern percent members have the
        /// same text apart from the bracketed word.
        /// </summary>
        [StringValueAttribute("Honorar in Euro")] HonorarInEuro,
        [StringValueAttribute("Honorar in % auf Vertragsguthaben (extern)")] HonorarInProzentExtern,
        [StringValueAttribute("Honorar in % auf Vertragsguthaben (intern)")] HonorarInProzentIntern,
        [StringValueAttribute("Honorar auf Einzahlung in %")] HonorarInProzentSparleistung,
        [StringValueAttribute("Honorar auf Gesamteinzahlung")] HonorarAufEinzahlung,
        /// <summary>
        /// laufenderBonus is 20 and einmaligerBonus is 21. The appended block after them starts at
        /// 22.
        /// </summary>
        [StringValueAttribute("laufender Bonus")] laufenderBonus,
        [StringValueAttribute("einmaliger Bonus")] einmaligerBonus,
        /// <summary>
        /// Default kind of a new cost entry; it takes neither a euro nor a percent amount. Appended
        /// last so the stored numbers of the kinds above stay as they were.
        /// </summary>
        [StringValueAttribute("Abschlusskostenbeitrag")] Abschlusskostenbeitrag,
        /// <summary>
        /// Kinds of the cost entry list (KostenChildListe) and the bonus list (BonusChild). Appended
        /// last so the stored numbers of the kinds above stay as they were.
        /// </summary>
        [StringValueAttribute("Managementkosten Anlagen (Abschluss)")] ManagementkostenAnlagenAbschluss,
        /// <summary>
        /// Value 24. The appended block runs on to Verwaltungskosten at 41.
        /// </summary>
        [StringValueAttribute("Allgemeine Verwaltungskosten")] AllgemeineVerwaltungskosten,
        /// <summary>
        /// Abschlusskosten (25) has separate members for the second year (28) and from the third
        /// year (29). These are distinct from the percent and euro kinds 1 and 2.
        /// </summary>
        [StringValueAttribute("Abschlusskosten")] Abschlusskosten,
        [StringValueAttribute("Inkassokosten")] Inkassokosten,
        [StringValueAttribute("Anlagemanagementkosten")] AnlageManagementKosten,
        [StringValueAttribute("Abschlusskosten im zweiten Jahr")] Abschlusskosten_zweite_Jahr,
        [StringValueAttribute("Abschlusskosten ab dem dritten Jahr")] Abschlusskosten_ab_dritten_Jahr,
        [StringValueAttribute("Staffelprovisionen")] Staffelprovisionen,
        /// <summary>
        /// AusgabeaufschlagFonds (31) and AusgabeaufschlagVwV (32) are separate from the
        /// Ausgabeaufschlag kinds 8 to 10.
        /// </summary>
        [StringValueAttribute("Ausgabeaufschlag Fonds")] AusgabeaufschlagFonds,
        [StringValueAttribute("Ausgabeaufschlag VwV")] AusgabeaufschlagVwV,
        [StringValueAttribute("Ausschüttung Festbetrag")] AusschüttungFestbetrag,
        [StringValueAttribute("Ausschüttungsringtausch")] Ausschüttungsringtausch,
        [StringValueAttribute("Verwaltungsvergütung")] Verwaltungsvergütung,
        [StringValueAttribute("Pauschalhonorar einmalig")] Pauschalhonorar_Einmalig,
        [StringValueAttribute("Provision / Honorar auf Anlagebetrag")] Provisions_Honorar_Anlagebetrag,
        [StringValueAttribute("Anlagemanagementkosten Prognose")] AnlageManagementKostenPrognose,
        /// <summary>
        /// The two Rate members, 39 and 40, split provision or fee rates between the second year
        /// and the years from the third on.
        /// </summary>
        [StringValueAttribute("Provision / Honorar Rate im zweiten Jahr")] ProvisionsHonorar_Rate_2_Jahr,
        [StringValueAttribute("Provision / Honorar Rate ab dem dritten Jahr")] ProvisionsHonorar_Rate_ab_3_Jahr,
        [StringValueAttribute("Verwaltungskosten")] Verwaltungskosten
    }
}
