/*
 * Defines the option sets for a legal-protection insurance form, each as an enum whose members
 * carry a StringValue attribute holding the German display text for that choice. The identifiers
 * spell that text with markers in place of characters C# names cannot hold: _SPACE_ for a space,
 * _MINUS_ for a hyphen, _KLAMMERAUF_ and _KLAMMERZU_ for parentheses, _KOMMA_ for a comma, _SLASH_
 * for a slash, and _ae_, _oe_, _ue_ for umlauts. Every enum declares Unbekannt first, so it has
 * integer value 0 and is what default(T) yields. No members have explicit values, so each one's
 * number is its position, and names such as NUMBER_0 say nothing about that number.
 */
using Finanzplaner.Allgemein;

namespace GarviTra.Rechtsschutz.Enums
{
    #region Staffel
    /// <summary>
    /// Member values run Unbekannt 0, NUMBER_100000 1, NUMBER_100001 2, NUMBER_50000 3, so the
    /// 50.000 EUR option is highest; comparing members numerically does not rank the amounts.
    /// </summary>
    public enum ekaution_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("100.000 EUR (EU)")]
        NUMBER_100000,
        /// <summary>
        /// Stands for every amount above 100.000 EUR rather than the single figure in its name.
        /// </summary>
        [StringValue("mehr als 100.000 EUR")]
        NUMBER_100001,
        [StringValue("50.000 EUR")]
        NUMBER_50000
    }

    /// <summary>
    /// NUMBER_1 has integer value 1 but NUMBER_3, the three-year term, has value 2, so casting to
    /// int never gives the number of years.
    /// </summary>
    public enum elaufzeit
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("1 Jahr")]
        NUMBER_1,
        [StringValue("3 Jahre")]
        NUMBER_3
    }

    /// <summary>
    /// Has only Unbekannt and one yes member, so a no answer has no member of its own here.
    /// </summary>
    public enum eohneberuf
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        /// <summary>
        /// The text begins with a space, so any exact string match against it must include that
        /// space.
        /// </summary>
        [StringValue(" ja")]
        ja_SPACE_
    }

    /// <summary>
    /// ja is 1 and nein is 2; espezialstraf_v lists the same answers the other way round.
    /// </summary>
    public enum epapierlos
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("ja")]
        ja,
        [StringValue("nein")]
        nein
    }
    /// <summary>
    /// Same layout as epapierlos: Unbekannt 0, ja 1, nein 2.
    /// </summary>
    public enum epferd_reiten_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("ja")]
        ja,
        [StringValue("nein")]
        nein
    }
    /// <summary>
    /// Sonstige is the catch-all and sits second with value 1. The named breeds follow in
    /// alphabetical order of their display text from value 2. Inserting a breed anywhere but the
    /// end shifts the number of every later member.
    /// </summary>
    public enum erasse_pferd_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Sonstige")]
        Sonstige,
        [StringValue("Abaco-Wildpferd")]
        Abaco_MINUS_Wildpferd,
        [StringValue("Abessinier")]
        Abessinier,
        [StringValue("Achetta")]
        Achetta,
        [StringValue("Aegidienberger")]
        Aegidienberger,
        [StringValue("Ainos-Pony")]
        Ainos_MINUS_Pony,
        [StringValue("Albaner")]
        Albaner,
        [StringValue("American Classik Shetlandpony")]
        American_SPACE_Classik_SPACE_Shetlandpony,
        [StringValue("American Cream Draft Horse")]
        American_SPACE_Cream_SPACE_Draft_SPACE_Horse,
        [StringValue("American Indian Horse")]
        American_SPACE_Indian_SPACE_Horse,
        [StringValue("American Miniature Horse")]
        American_SPACE_Miniature_SPACE_Horse,
        [StringValue("American Paint Pony")]
        American_SPACE_Paint_SPACE_Pony,
        [StringValue("American Shetland Pony")]
        American_SPACE_Shetland_SPACE_Pony,
        [StringValue("American Walking Pony")]
        American_SPACE_Walking_SPACE_Pony,
        [StringValue("American Welara pony")]
        American_SPACE_Welara_SPACE_pony,
        [StringValue("Andino")]
        Andino,
        [StringValue("Anglo-Araber")]
        Anglo_MINUS_Araber,
        [StringValue("Arenberg-Nordkirchner Pony")]
        Arenberg_MINUS_Nordkirchner_SPACE_Pony,
        [StringValue("Arravani")]
        Arravani,
        [StringValue("Assateague-Pony")]
        Assateague_MINUS_Pony,
        [StringValue("Asturcon-Australian Pony")]
        Asturcon_MINUS_Australian_SPACE_Pony,
        /// <summary>
        /// The parenthesised text becomes _SPACE__KLAMMERAUF_ ... _KLAMMERZU_ in the identifier,
        /// two underscores where the space marker meets the bracket marker.
        /// </summary>
        [StringValue("Aveligneser (Italienischer Hafinger)")]
        Aveligneser_SPACE__KLAMMERAUF_Italienischer_SPACE_Hafinger_KLAMMERZU_,
        [StringValue("Azoren-Pony")]
        Azoren_MINUS_Pony,
        [StringValue("Baise")]
        Baise,
        [StringValue("Balearen Pony")]
        Balearen_SPACE_Pony,
        [StringValue("Bali Pony")]
        Bali_SPACE_Pony,
        [StringValue("Banker-Pony")]
        Banker_MINUS_Pony,
        [StringValue("Bardigiano")]
        Bardigiano,
        [StringValue("Barock-Pony")]
        Barock_MINUS_Pony,
        [StringValue("Baschkire Basuto-Pony")]
        Baschkire_SPACE_Basuto_MINUS_Pony,
        [StringValue("Batak Pony (Deli Pony)")]
        Batak_SPACE_Pony_SPACE__KLAMMERAUF_Deli_SPACE_Pony_KLAMMERZU_,
        [StringValue("Belgisches Reitpony")]
        Belgisches_SPACE_Reitpony,
        [StringValue("Bergmann Pony")]
        Bergmann_SPACE_Pony,
        [StringValue("Bhutia")]
        Bhutia,
        [StringValue("Bosniake")]
        Bosniake,
        [StringValue("Bosnisches Gebirgspferd")]
        Bosnisches_SPACE_Gebirgspferd,
        [StringValue("British Riding Pony")]
        British_SPACE_Riding_SPACE_Pony,
        [StringValue("British Spotted Pony")]
        British_SPACE_Spotted_SPACE_Pony,
        [StringValue("Burenpferd")]
        Burenpferd,
        [StringValue("Carmague")]
        Carmague,
        [StringValue("Cavallino di Monterufoli")]
        Cavallino_SPACE_di_SPACE_Monterufoli,
        [StringValue("Cayuse Pony")]
        Cayuse_SPACE_Pony,
        [StringValue("Cheju Pony")]
        Cheju_SPACE_Pony,
        [StringValue("Chickasaw Pony")]
        Chickasaw_SPACE_Pony,
        [StringValue("China Pony")]
        China_SPACE_Pony,
        [StringValue("Chincoteague")]
        Chincoteague,
        [StringValue("Cob")]
        Cob,
        [StringValue("Connemara-Pony")]
        Connemara_MINUS_Pony,
        [StringValue("Criollo")]
        Criollo,
        [StringValue("Dales-Pony")]
        Dales_MINUS_Pony,
        [StringValue("Dartmoor-Pony")]
        Dartmoor_MINUS_Pony,
        [StringValue("Deutsches Classic-Pony")]
        Deutsches_SPACE_Classic_MINUS_Pony,
        [StringValue("Deutsches Part-Bred Shetland Pony")]
        Deutsches_SPACE_Part_MINUS_Bred_SPACE_Shetland_SPACE_Pony,
        [StringValue("Deutsches Reitpony")]
        Deutsches_SPACE_Reitpony,
        /// <summary>
        /// Shows both markers at once: _ue_ for the umlaut and _SPACE__SLASH__SPACE_ for " / ".
        /// </summary>
        [StringValue("Dülmener Wildpferd / Grubenpony")]
        D_ue_lmener_SPACE_Wildpferd_SPACE__SLASH__SPACE_Grubenpony,
        [StringValue("Edelblut (Arabo-Haflinger)")]
        Edelblut_SPACE__KLAMMERAUF_Arabo_MINUS_Haflinger_KLAMMERZU_,
        [StringValue("Exmoor-Pony")]
        Exmoor_MINUS_Pony,
        [StringValue("Falabella")]
        Falabella,
        /// <summary>
        /// Two umlauts in one word, each replaced by its own marker.
        /// </summary>
        [StringValue("Färöerpony")]
        F_ae_r_oe_erpony,
        [StringValue("Fell Pony")]
        Fell_SPACE_Pony,
        [StringValue("Finnischer Klepper")]
        Finnischer_SPACE_Klepper,
        [StringValue("Fjord")]
        Fjord,
        [StringValue("Flores Pony")]
        Flores_SPACE_Pony,
        [StringValue("Galiceno Pony")]
        Galiceno_SPACE_Pony,
        [StringValue("Garrano Gotland-Pony")]
        Garrano_SPACE_Gotland_MINUS_Pony,
        [StringValue("Hackney")]
        Hackney,
        [StringValue("Haflinger")]
        Haflinger,
        [StringValue("Highland-Pony")]
        Highland_MINUS_Pony,
        [StringValue("Hokkaido")]
        Hokkaido,
        [StringValue("Holländisches Reitpony")]
        Holl_ae_ndisches_SPACE_Reitpony,
        [StringValue("Huzule")]
        Huzule,
        [StringValue("Isländer")]
        Isl_ae_nder,
        [StringValue("Java")]
        Java,
        [StringValue("Kasak")]
        Kasak,
        [StringValue("Kaspisches Gebirgspferd")]
        Kaspisches_SPACE_Gebirgspferd,
        [StringValue("Kaspisches Kleinpferd")]
        Kaspisches_SPACE_Kleinpferd,
        [StringValue("Knabstrupper")]
        Knabstrupper,
        [StringValue("Konik")]
        Konik,
        [StringValue("Kurdisches Halbblut")]
        Kurdisches_SPACE_Halbblut,
        [StringValue("Landais Pony")]
        Landais_SPACE_Pony,
        [StringValue("Lehmkuhlener Pony")]
        Lehmkuhlener_SPACE_Pony,
        [StringValue("Lewitzer")]
        Lewitzer,
        [StringValue("Liebenthaler Pferd")]
        Liebenthaler_SPACE_Pferd,
        [StringValue("Mbayer")]
        Mbayer,
        /// <summary>
        /// The accented character in the display text is written as _FRANZ1_ in the identifier,
        /// unlike the umlaut markers used elsewhere.
        /// </summary>
        [StringValue("Mérens")]
        M_FRANZ1_rens,
        [StringValue("Minishetlandpony")]
        Minishetlandpony,
        [StringValue("Misaki")]
        Misaki,
        [StringValue("Mongolen Pony")]
        Mongolen_SPACE_Pony,
        [StringValue("Mongolisches Wildpferd")]
        Mongolisches_SPACE_Wildpferd,
        [StringValue("Mpar")]
        Mpar,
        [StringValue("Mustang")]
        Mustang,
        [StringValue("Nanfan")]
        Nanfan,
        [StringValue("Neufundland Pony")]
        Neufundland_SPACE_Pony,
        [StringValue("New-Forest-Pony")]
        New_MINUS_Forest_MINUS_Pony,
        [StringValue("Niederländisches Reitpony")]
        Niederl_ae_ndisches_SPACE_Reitpony,
        [StringValue("Nigerianisches Pony")]
        Nigerianisches_SPACE_Pony,
        [StringValue("Norwegisches Fjordpferd")]
        Norwegisches_SPACE_Fjordpferd,
        [StringValue("Palomino")]
        Palomino,
        [StringValue("Panjepferd")]
        Panjepferd,
        [StringValue("Paso Fino")]
        Paso_SPACE_Fino,
        [StringValue("Paso Peruano")]
        Paso_SPACE_Peruano,
        [StringValue("Pindos Pony")]
        Pindos_SPACE_Pony,
        [StringValue("Pinto")]
        Pinto,
        [StringValue("Polo-Pony")]
        Polo_MINUS_Pony,
        [StringValue("Pony of the Americas")]
        Pony_SPACE_of_SPACE_the_SPACE_Americas,
        [StringValue("Pottok-Pony")]
        Pottok_MINUS_Pony,
        /// <summary>
        /// The display text has a hyphen followed by a space, which the identifier spells as
        /// _MINUS__SPACE_.
        /// </summary>
        [StringValue("Przewalski- Pony")]
        Przewalski_MINUS__SPACE_Pony,
        [StringValue("Quba")]
        Quba,
        [StringValue("Riwoque")]
        Riwoque,
        [StringValue("Rocky Mountain Horse")]
        Rocky_SPACE_Mountain_SPACE_Horse,
        [StringValue("Sable Island Pony")]
        Sable_SPACE_Island_SPACE_Pony,
        [StringValue("Sandelholz-Pony")]
        Sandelholz_MINUS_Pony,
        [StringValue("Sardisches Pony")]
        Sardisches_SPACE_Pony,
        [StringValue("Schwarzwälder Fuchs")]
        Schwarzw_ae_lder_SPACE_Fuchs,
        [StringValue("Schweike")]
        Schweike,
        [StringValue("Senner")]
        Senner,
        [StringValue("Shetlandpony")]
        Shetlandpony,
        [StringValue("Skyros Pony")]
        Skyros_SPACE_Pony,
        [StringValue("Sorraia")]
        Sorraia,
        [StringValue("Spiti")]
        Spiti,
        [StringValue("Sumba")]
        Sumba,
        [StringValue("Taishu")]
        Taishu,
        [StringValue("Tarpan")]
        Tarpan,
        [StringValue("Tibet")]
        Tibet,
        [StringValue("Tigerscheckpony")]
        Tigerscheckpony,
        [StringValue("Timor")]
        Timor,
        [StringValue("Tinker")]
        Tinker,
        [StringValue("Tokara Pony")]
        Tokara_SPACE_Pony,
        [StringValue("Wjatka-Pony")]
        Wjatka_MINUS_Pony,
        [StringValue("Welsh Cob")]
        Welsh_SPACE_Cob,
        [StringValue("Welsh Mountain")]
        Welsh_SPACE_Mountain,
        [StringValue("Welsh Partbred")]
        Welsh_SPACE_Partbred,
        [StringValue("Welsh Riding Pony")]
        Welsh_SPACE_Riding_SPACE_Pony,
        [StringValue("Welsh-Pony")]
        Welsh_MINUS_Pony,
        [StringValue("Yonaguni Pony")]
        Yonaguni_SPACE_Pony,
        [StringValue("Zamaitukapony")]
        Zamaitukapony
    }
    /// <summary>
    /// ja carries the text "ja (EU)", so the identifier drops the bracketed part; evds0391_v and
    /// everkplus_v use the same three members and texts.
    /// </summary>
    public enum esbeinmal_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("nein")]
        nein,
        [StringValue("ja (EU)")]
        ja
    }
    /// <summary>
    /// The year enums eschaden1jahr to eschaden4jahr declare identical members but are separate
    /// types, so a value moves between them only by cast or by name.
    /// </summary>
    public enum eschaden1jahr
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        /// <summary>
        /// _MINUS_ holds the text "-- Bitte wählen --", a prompt entry with value 1 that is neither
        /// unknown nor a year.
        /// </summary>
        [StringValue("-- Bitte wählen --")]
        _MINUS_,
        /// <summary>
        /// Years are listed newest first, so values rise as years fall: NUMBER_2018 is 2 and
        /// NUMBER_2014 is 6.
        /// </summary>
        [StringValue("2018")]
        NUMBER_2018,
        [StringValue("2017")]
        NUMBER_2017,
        [StringValue("2016")]
        NUMBER_2016,
        [StringValue("2015")]
        NUMBER_2015,
        [StringValue("2014")]
        NUMBER_2014
    }
    /// <summary>
    /// Same members, texts and numbers as eschaden1jahr.
    /// </summary>
    public enum eschaden2jahr
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("-- Bitte wählen --")]
        _MINUS_,
        [StringValue("2018")]
        NUMBER_2018,
        [StringValue("2017")]
        NUMBER_2017,
        [StringValue("2016")]
        NUMBER_2016,
        [StringValue("2015")]
        NUMBER_2015,
        [StringValue("2014")]
        NUMBER_2014
    }
    /// <summary>
    /// Same members, texts and numbers as eschaden1jahr.
    /// </summary>
    public enum eschaden3jahr
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("-- Bitte wählen --")]
        _MINUS_,
        [StringValue("2018")]
        NUMBER_2018,
        [StringValue("2017")]
        NUMBER_2017,
        [StringValue("2016")]
        NUMBER_2016,
        [StringValue("2015")]
        NUMBER_2015,
        [StringValue("2014")]
        NUMBER_2014
    }
    /// <summary>
    /// Same members, texts and numbers as eschaden1jahr.
    /// </summary>
    public enum eschaden4jahr
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("-- Bitte wählen --")]
        _MINUS_,
        [StringValue("2018")]
        NUMBER_2018,
        [StringValue("2017")]
        NUMBER_2017,
        [StringValue("2016")]
        NUMBER_2016,
        [StringValue("2015")]
        NUMBER_2015,
        [StringValue("2014")]
        NUMBER_2014
    }
    /// <summary>
    /// After Unbekannt and the prompt entry the counts 0 to 4 follow, so each count's integer value
    /// is the count plus two, for example NUMBER_3 is 5.
    /// </summary>
    public enum eschaeden5
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("-- Bitte wählen --")]
        _MINUS_,
        [StringValue("0")]
        NUMBER_0,
        [StringValue("1")]
        NUMBER_1,
        [StringValue("2")]
        NUMBER_2,
        [StringValue("3")]
        NUMBER_3,
        [StringValue("4")]
        NUMBER_4
    }
    /// <summary>
    /// The two yes members differ only in whether payment is involved; their identifiers mirror the
    /// text with _KOMMA__SPACE_ for ", ".
    /// </summary>
    public enum eschul_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("nein")]
        nein,
        [StringValue("ja, unentgeltlich")]
        ja_KOMMA__SPACE_unentgeltlich,
        [StringValue("ja, auch gegen Entgelt")]
        ja_KOMMA__SPACE_auch_SPACE_gegen_SPACE_Entgelt
    }
    /// <summary>
    /// ohne_SPACE_SB does not spell its own display text, and members are not in order of amount:
    /// NUMBER_0_MINUS_250 is 1, ohne_SPACE_SB 2, NUMBER_100_MINUS_150 3, NUMBER_250 4.
    /// </summary>
    public enum eselbst
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Selbstbeteiligung EUR 0-250")]
        NUMBER_0_MINUS_250,
        [StringValue("ohne Selbstbeteiligung")]
        ohne_SPACE_SB,
        [StringValue("Selbstbeteiligung EUR 100-150")]
        NUMBER_100_MINUS_150,
        [StringValue("Selbstbeteiligung EUR 250")]
        NUMBER_250
    }

    /// <summary>
    /// Built like eohneberuf, with one yes member whose text starts with a space.
    /// </summary>
    public enum esingrab
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue(" ja")]
        ja_SPACE_
    }
    /// <summary>
    /// Identifiers are lower case while the display texts are capitalised; nein is 1 and ja is 2.
    /// </summary>
    public enum espezialstraf_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Nein")]
        nein,
        [StringValue("Ja")]
        ja
    }
    /// <summary>
    /// NUMBER_1 holds "Ja" and NUMBER_0 holds "Nein", but their integer values are 1 and 2; the
    /// digit in the name is not the numeric value. All six etarif_ enums share this layout.
    /// </summary>
    public enum etarif_beruf
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Ja")]
        NUMBER_1,
        [StringValue("Nein")]
        NUMBER_0
    }
    /// <summary>
    /// Same layout as etarif_beruf: Unbekannt 0, "Ja" 1, "Nein" 2.
    /// </summary>
    public enum etarif_miete
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Ja")]
        NUMBER_1,
        [StringValue("Nein")]
        NUMBER_0
    }
    /// <summary>
    /// Same layout as etarif_beruf: Unbekannt 0, "Ja" 1, "Nein" 2.
    /// </summary>
    public enum etarif_privat
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Ja")]
        NUMBER_1,
        [StringValue("Nein")]
        NUMBER_0
    }
    /// <summary>
    /// Same layout as etarif_beruf: Unbekannt 0, "Ja" 1, "Nein" 2.
    /// </summary>
    public enum etarif_verkehr
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Ja")]
        NUMBER_1,
        [StringValue("Nein")]
        NUMBER_0
    }
    /// <summary>
    /// Same layout as etarif_beruf: Unbekannt 0, "Ja" 1, "Nein" 2.
    /// </summary>
    public enum etarif_verkehr_familie
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Ja")]
        NUMBER_1,
        [StringValue("Nein")]
        NUMBER_0
    }
    /// <summary>
    /// Same layout as etarif_beruf: Unbekannt 0, "Ja" 1, "Nein" 2.
    /// </summary>
    public enum etarif_vermieter
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Ja")]
        NUMBER_1,
        [StringValue("Nein")]
        NUMBER_0
    }
    /// <summary>
    /// Each name gives the top of its revenue band, for example NUMBER_15000 for 10.001 to 15.000
    /// EUR; the open last band ab 50.001 EUR uses NUMBER_9999999. Bands ascend with values 1 to 5.
    /// </summary>
    public enum eumsatzselbst
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("1 - 10.000 EUR")]
        NUMBER_10000,
        [StringValue("10.001 - 15.000 EUR")]
        NUMBER_15000,
        [StringValue("15.001 - 20.000 EUR")]
        NUMBER_20000,
        [StringValue("20.001 - 50.000 EUR")]
        NUMBER_50000,
        [StringValue("ab 50.001 EUR")]
        NUMBER_9999999
    }
    /// <summary>
    /// After nein the members go from advice-only cover to court costs, numbered 2 to 4 in that
    /// order.
    /// </summary>
    public enum eunterhalt_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("Nein")]
        nein,
        [StringValue("mindestens Beratungsleistung")]
        beratung,
        [StringValue("mindestens außergerichtlich")]
        aussergerichtlich,
        [StringValue("Übernahme gerichtliche Kosten")]
        gerichtlich
    }

    /// <summary>
    /// Same members and texts as esbeinmal_v.
    /// </summary>
    public enum evds0391_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("nein")]
        nein,
        [StringValue("ja (EU)")]
        ja
    }
    /// <summary>
    /// Same members and texts as esbeinmal_v.
    /// </summary>
    public enum everkplus_v
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("nein")]
        nein,
        [StringValue("ja (EU)")]
        ja
    }
    /// <summary>
    /// The option for no rented units is NUMBER_0 with value 1, so each member's integer value is
    /// the unit count plus one, for example NUMBER_6 is 7; counts above six have no member.
    /// </summary>
    public enum evermiet
    {
        [StringValue("Unbekannt")]
        Unbekannt,
        [StringValue("nein")]
        NUMBER_0,
        [StringValue("1 vermietete WE")]
        NUMBER_1,
        /// <summary>
        /// From two units on the text uses the plural WEs, so the display text cannot be built from
        /// the count alone.
        /// </summary>
        [StringValue("2 vermietete WEs")]
        NUMBER_2,
        [StringValue("3 vermietete WEs")]
        NUMBER_3,
        [StringValue("4 vermietete WEs")]
        NUMBER_4,
        [StringValue("5 vermietete WEs")]
        NUMBER_5,
        [StringValue("6 vermietete WEs")]
        NUMBER_6
    }
    #endregion
}
