/*
 * Enums for historical index charts, each member carrying a display text through StringValue.
 */
using Finanzplaner.Allgemein;

namespace Finanzplaner.HistorischeCharts
{
    /// <summary>
    /// Members count up implicitly from 0, so Dow_Jones_Industrial is 10 and
    /// ursprüngliche_Einzahlung is 11. The explicit 12 on Summe_mtl_Auszahlungen matches that
    /// sequence, but a member inserted above it would also get 12 and clash.
    /// </summary>
    public enum eBeschriftung
    {
        [StringValue("Inflations- Ausgleich")]
        Inflationsausgleich = 0,
        [StringValue("Einzahlung")]
        Einzahlung,
        [StringValue("Aktien Deutschland DAX")]
        Aktien_Deutschland_DAX,
        [StringValue("Aktien Europa MSCI Europe")]
        Aktien_Europa_MSCI_Europe,
        [StringValue("Aktien_Welt_MSCI_World")]
        Aktien_Welt_MSCI_World,
        [StringValue("Festgeld bis 50.000 Euro")]
        Festgeld_bis_50000_Euro,
        [StringValue("Goldpreis")]
        Goldpreis,
        [StringValue("Sparbuch (gesetzl. Künd.)")]
        Sparbuch,
        [StringValue("Immobilien- Fonds Europa")]
        Immobilienfonds_Europa,
        [StringValue("Renten Deutschland REX")]
        Renten_Deutschland_REX,
        [StringValue("Dow Jones Industrial")]
        Dow_Jones_Industrial,
        [StringValue("ursprüngl. Einzahlung")]
        ursprüngliche_Einzahlung,
        [StringValue("Summe mtl. Auszahlungen")]
        Summe_mtl_Auszahlungen = 12
    }

    /// <summary>
    /// The labels fix the example amounts: a one-off 10,000, a monthly 100, or a 100,000 payout
    /// plan with 500 taken each month.
    /// </summary>
    public enum eTyp
    {
        [StringValue("Entwicklung einer Einmalanlage 10.000 Euro")]
        Einmalanlage = 0,
        [StringValue("Entwicklung einer mtl. Sparrate von 100 Euro")]
        Sparplan,
        [StringValue("Entwicklung eines Auszahlplans von 100.000 Euro, 500 Euro mtl. Entnahme")]
        Auszahlplan
    }

    /// <summary>
    /// Value n stands for 5 × (n + 1) years; for example, _20_Jahre is 3, giving 5 × 4 = 20. The
    /// range is 5 to 35.
    /// </summary>
    public enum eZeitraum
    {
        [StringValue("5 Jahre")]
        _05_Jahre = 0,
        [StringValue("10 Jahre")]
        _10_Jahre,
        [StringValue("15 Jahre")]
        _15_Jahre,
        [StringValue("20 Jahre")]
        _20_Jahre,
        [StringValue("25 Jahre")]
        _25_Jahre,
        [StringValue("30 Jahre")]
        _30_Jahre,
        [StringValue("35 Jahre")]
        _35_Jahre
    }
}
