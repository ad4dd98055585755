/*
 * Offers the choices for narrowing a list of contracts, each paired with a German label through
 * StringValue. The numbers run from 0 to 31 without gaps, and the explicit values keep each
 * member's number fixed when a member is inserted or moved. Some labels are worded differently
 * from their names, so readable text has to come from the attribute and not from ToString.
 */
using Finanzplaner.Allgemein;


namespace Finanzplaner
{
    public enum eVersicherungenFilter
    { 
        /// <summary>
        /// AlleAnzeigen is 0 and so the default, the choice that shows everything.
        /// </summary>
        [StringValue("Alle anzeigen")]
        AlleAnzeigen = 0,
        [StringValue("Pflegeversorgung")]
        PflegeVersicherungen = 1,
        [StringValue("Berufs- / Erwerbsunfähigkeit")]
        EUBUVertraege = 2,
        [StringValue("Lohn-/Einkommenssicherung im Krankheitsfall")]
        LohnEinkommenssicherungImKrankheitsfall = 3,
        /// <summary>
        /// Todesfallleistungen carries the label "Hinterbliebenenversorgung", so searching by label
        /// will not find the member name.
        /// </summary>
        [StringValue("Hinterbliebenenversorgung")]
        Todesfallleistungen = 4,
        [StringValue("Unfallabsicherung")]
        Unfallversicherungen = 5,
        [StringValue("Haftpflichtversicherungen")]
        Haftpflichtversicherungen = 6,
        [StringValue("Personenversicherungen")]
        Personenversicherungen = 7,
        [StringValue("Sachversicherungen")]
        Sachversicherungen = 8,
        [StringValue("Altersversorgung")]
        Altersvorsorgen = 9,
        [StringValue("Geldanlagen")]
        Geldanlagen = 10,
        [StringValue("Beteiligungen")]
        Beteiligungen = 11,
        [StringValue("Absicherung Allgemeines Haftungsrisiko")]
        AbsicherungPrivateHaftung = 12,
        /// <summary>
        /// From AbsicherungKFZ (13) to AbsicherungbesondereTaetigkeitenUndEhrenamt (22), every
        /// label begins with "Absicherung Haftungsrisiko", one label per source of liability.
        /// </summary>
        [StringValue("Absicherung Haftungsrisiko KFZ")]
        AbsicherungKFZ = 13,
        [StringValue("Absicherung Haftungsrisiko Wasserfahrzeuge")]
        AbsicherungWasserfahrzeuge = 14,
        [StringValue("Absicherung Haftungsrisiko Luftfahrzeuge")]
        AbsicherungLuftfahrzeuge = 15,
        [StringValue("Absicherung Haftungsrisiko private Tierhaltung")]
        AbsicherungPrivateTierhaltung = 16,
        [StringValue("Absicherung Haftungsrisiko Gewässerschäden")]
        AbsicherungGewaesserschaeden = 17,
        [StringValue("Absicherung Haftungsrisiko Bau und Sanierung")]
        AbsicherungBauSanierung = 18,
        [StringValue("Absicherung Haftungsrisiko Photovoltaikanlage")]
        AbsicherungPhotovoltaik = 19,
        [StringValue("Absicherung Haftungsrisiko Jagd")]
        AbsicherungJagd = 20,
        [StringValue("Absicherung Haftungsrisiko Haus und Grundbesitz")]
        AbsicherungHausUndGrund = 21,
        [StringValue("Absicherung Haftungsrisiko aus ausgeübter Tätigkeit und Ehrenamt")]
        AbsicherungbesondereTaetigkeitenUndEhrenamt = 22,
        [StringValue("Absicherung Kostenrisiko aus Rechtsdurchsetzung")]
        AbsicherungKostenrisikoAusRechtsdurchsetzung = 23,
        [StringValue("Absicherung Hausrat")]
        AbsicherungHausrat = 24,
        [StringValue("Absicherung Invalidität/EM/BU von Kindern")]
        AbsicherungKinderinvaliditaet = 25,
        [StringValue("Absicherung Wohngebäude")]
        AbsicherungWohngebaeude = 26,
        /// <summary>
        /// The name contains ä, which C# accepts in identifiers, so code that names this member
        /// must spell it the same way.
        /// </summary>
        [StringValue("Absicherung Liquiditätsreserve")]
        AbsicherungLiquiditätsreserve = 27,
        [StringValue("Riesterverträge")]
        Riestervertraege = 28,
        [StringValue("Absicherung Zahlungsunfähigkeit")]
        AbsicherungZahlungsunfaehigkeit = 29,
        [StringValue("Absicherung Kostenrisiko Krankheit")]
        AbsicherungKostenrisikoKrankheit = 30,
        /// <summary>
        /// LVRV is the highest value, so a new filter needs 32 or above to avoid sharing a number.
        /// </summary>
        [StringValue("Lebens-/Rentenversicherungen")]
        LVRV = 31
    }
}
