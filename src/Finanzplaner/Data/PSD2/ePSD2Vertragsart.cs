/*
 * Lists contract categories, each with a German display text in a StringValue attribute. Numbers
 * follow declaration order, from unbekannt (0) to Kredit (42).
 */
using Finanzplaner.Allgemein;
using System.Runtime.Serialization.Json;
using System.Xml.Serialization;

namespace Finanzplaner.Data.PSD2
{
    public enum ePSD2Vertragsart
    {
        /// <summary>
        /// unbekannt is 0, so a default or unset value reads as this entry.
        /// </summary>
        [StringValue("unbekannt")]
        unbekannt,

        [StringValue("Unfallversicherung")]
        Unfallversicherung,

        /// <summary>
        /// Member names spell umlauts out (ae, oe, ue) while the StringValue texts keep them; for
        /// example, Gebaeudeversicherung shows as "Gebäudeversicherung", so a lookup by member name
        /// and a lookup by text give different strings.
        /// </summary>
        [StringValue("Gebäudeversicherung")]
        Gebaeudeversicherung,

        [StringValue("Betriebshaftpflichtversicherung")]
        Betriebshaftpflichtversicherung,

        /// <summary>
        /// The text adds a hyphen, "KFZ-Versicherung", so it cannot be rebuilt from the member
        /// name.
        /// </summary>
        [StringValue("KFZ-Versicherung")]
        KFZVersicherung,

        [StringValue("Pflegepflichtversicherung")]
        Pflegepflichtversicherung,

        [StringValue("Pflegeversicherung")]
        Pflegeversicherung,

        [StringValue("Warenkreditversicherung")]
        Warenkreditversicherung,

        [StringValue("Hausratversicherung")]
        Hausratversicherung,

        [StringValue("Vermögensschadenhaftpflichtversicherung")]
        Vermoegensschadenhaftpflichtversicherung,

        [StringValue("Sterbegeldversicherung")]
        Sterbegeldversicherung,

        [StringValue("Geräteversicherung")]
        Geraeteversicherung,

        [StringValue("Schadensregulierung")]
        Schadensregulierung,

        [StringValue("Rückerstattung PKV")]
        RueckerstattungPKV,

        [StringValue("Zahlung von Versicherung")]
        ZahlungVonVersicherung,

        [StringValue("Kinderkrankengeld")]
        Kinderkrankengeld,

        [StringValue("Rechtsschutzversicherung")]
        Rechtsschutzversicherung,

        [StringValue("Privathaftpflicht")]
        Privathaftpflicht,

        [StringValue("Kapitallebensversicherung")]
        Kapitallebensversicherung,

        [StringValue("Lebensversicherung")]
        Lebensversicherung,

        [StringValue("Risikolebensversicherung")]
        Risikolebensversicherung,

        [StringValue("Berufsunfähigkeitsversicherung")]
        Berufsunfaehigkeitsversicherung,

        [StringValue("Versicherungszahlung Bündelpaket")]
        VersicherungszahlungBuendelpaket,

        [StringValue("Versorgungswerk")]
        Versorgungswerk,

        [StringValue("Pensionskasse")]
        Pensionskasse,

        [StringValue("PKV")]
        PKV,

        [StringValue("Sachversicherung")]
        Sachversicherung,

        [StringValue("Ausgabe Selbstbeteiligung")]
        AusgabeSelbstbeteiligung,

        /// <summary>
        /// This combined category (28) exists beside the single entries Kapitallebensversicherung
        /// (18), Risikolebensversicherung (20) and Berufsunfaehigkeitsversicherung (21). The enum
        /// is not a flags type, so one value cannot hold several of them.
        /// </summary>
        [StringValue("Risiko- und Kapitallebensversicherung, Berufsunfähigkeitsversicherung")]
        RisikoUndKapitallebensversicherungOderBerufsunfaehigkeitsversicherung,

        [StringValue("Riesterrente")]
        Riesterrente,

        [StringValue("Zusatzversicherung")]
        Zusatzversicherung,

        [StringValue("Reiseversicherung")]
        Reiseversicherung,

        [StringValue("Brillenversicherung")]
        Brillenversicherung,

        [StringValue("Gesetzliche Unfallversicherung")]
        GesetzlicheUnfallversicherung,

        [StringValue("Krankenkasse / Krankengeld")]
        KrankenkasseKrankengeld,

        [StringValue("Betriebliche Altersvorsorge")]
        BetrieblicheAltersvorsorge,

        [StringValue("Berufshalftpflichtversicherung")]
        Berufshalftpflichtversicherung,

        [StringValue("Gesetzliche Krankenversicherung")]
        GesetzlicheKrankenversicherung,

        [StringValue("Tierkrankenversicherung")]
        Tierkrankenversicherung,

        [StringValue("Tierhalterhaftpflicht")]
        Tierhalterhaftpflicht,

        /// <summary>
        /// Like the combined entry above, value 40 covers Tierkrankenversicherung (38) and
        /// Tierhalterhaftpflicht (39) as one separate category.
        /// </summary>
        [StringValue("Tierkrankenversicherung und/oder Tierhalterhaftpflicht")]
        TierkrankenversicherungUndOderTierhalterhaftpflicht,

        [StringValue("Konsumentenkredit")]
        Konsumentenkredit,

        /// <summary>
        /// Last member, 42; inserting a member earlier in the list shifts this number and every
        /// number after the insertion point.
        /// </summary>
        [StringValue("Kredit")]
        Kredit
    }
}
