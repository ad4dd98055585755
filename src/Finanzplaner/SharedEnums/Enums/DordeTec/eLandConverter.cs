/*
 * Maps country values to two-letter codes and back through two static read-only dictionaries. They
 * are filled once, when the type is first used, and are never changed after that, so calls need no
 * set order and share no changing state. Convert(eLand) reads dictLaendercodes and Convert(String)
 * reads dictLaender, each with one indexer lookup. A round trip normally gives back the input:
 * eLand.Oesterreich becomes "at", and "at" becomes eLand.Oesterreich again. Samoa is the
 * exception, because two codes lead to it while only one code comes back out.
 */
using System.Collections.Generic;
using System;

using Finanzplaner.Allgemein;

namespace Finanzplaner.SharedEnums.Enums.DordeTec
{
    /// <summary>
    /// Converts between eLand and two-letter lowercase country codes in both directions, using two
    /// hand-kept dictionaries that must mirror each other.
    /// </summary>
    public sealed class eLandConverter
    {
        /// <summary>
        /// Every entry here needs its reverse entry in dictLaender. A duplicate key throws
        /// TypeInitializationException on first use of the class, and a member left out makes
        /// Convert(eLand) throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<eLand, String> dictLaendercodes = new Dictionary<eLand, string>() {

            {eLand.Deutschland,  "de" },
            {eLand.Oesterreich,  "at" },
            {eLand.Schweiz,  "ch" },
            {eLand.GrossbritannienUK,  "gb" },

            {eLand.Afghanistan,  "af" },
            {eLand.Aegypten,  "eg" },
            {eLand.Albanien,  "al" },
            {eLand.Algerien,  "dz" },
            {eLand.Andorra,  "ad" },
            {eLand.Angola,  "ao" },
            {eLand.Anguilla,  "ai" },
            {eLand.AntiguaUndBarbuda,  "ag" },
            {eLand.AequatorialGuinea,  "gq" },
            {eLand.Argentinien,  "ar" },
            {eLand.Armenien,  "am" },
            {eLand.Aruba,  "aw" },
            {eLand.Aserbaidschan,  "az" },
            {eLand.Aethiopien,  "et" },
            {eLand.Australien,  "au" },

            {eLand.Bahamas,  "bs" },
            {eLand.Bahrain,  "bh" },
            {eLand.Bangladesh,  "bd" },
            {eLand.Barbados,  "bb" },
            {eLand.Belgien,  "be" },
            {eLand.Belize,  "bz" },
            {eLand.Benin,  "bj" },
            {eLand.Bermudas,  "bm" },
            {eLand.Bhutan,  "bt" },
            {eLand.Birma,  "mm" },
            {eLand.Bolivien,  "bo" },
            {eLand.BosnienHerzegowina,  "ba" },
            {eLand.Botswana,  "bw" },
            {eLand.BouvetInseln,  "bv" },
            {eLand.Brasilien,  "br" },
            {eLand.BritischIndischerOzean,  "io" },
            {eLand.Brunei,  "bn" },
            {eLand.Bulgarien,  "bg" },
            {eLand.BurkinaFaso,  "bf" },
            {eLand.Burundi,  "bi" },

            {eLand.Chile,  "cl" },
            {eLand.China,  "cn" },
            {eLand.ChristmasIsland,  "cx" },
            {eLand.CookInseln,  "ck" },
            {eLand.CostaRica,  "cr" },

            {eLand.Daenemark,  "dk" },
            {eLand.Djibuti,  "dj" },
            {eLand.Dominika,  "dm" },
            {eLand.DominikanischeRepublik,  "do" },

            {eLand.Ecuador,  "ec" },
            {eLand.ElSalvador,  "sv" },
            {eLand.Elfenbeinkueste,  "ci" },
            {eLand.Eritrea,  "er" },
            {eLand.Estland,  "ee" },

            {eLand.FalklandInseln,  "fk" },
            {eLand.FaeroeerInseln,  "fo" },
            {eLand.Fidschi,  "fj" },
            {eLand.Finnland,  "fi" },
            {eLand.Frankreich,  "fr" },
            {eLand.FranzoesischGuyana,  "gf" },
            {eLand.FranzoesischPolynesien,  "pf" },
            {eLand.FranzoesischesSuedTerritorium,  "tf" },

            {eLand.Gabun,  "ga" },
            {eLand.Gambia,  "gm" },
            {eLand.Georgien,  "ge" },
            {eLand.Ghana,  "gh" },
            {eLand.Gibraltar,  "gi" },
            {eLand.Grenada,  "gd" },
            {eLand.Griechenland,  "gr" },
            {eLand.Groenland,  "gl" },
            {eLand.Guadeloupe,  "gp" },
            {eLand.Guam,  "gu" },
            {eLand.Guatemala,  "gt" },
            {eLand.Guinea,  "gn" },
            {eLand.GuineaBissau,  "gw" },
            {eLand.Guyana,  "gy" },

            {eLand.Haiti,  "ht" },
            {eLand.HeardUndMcDonaldIslands,  "hm" },
            {eLand.Honduras,  "hn" },
            {eLand.HongKong,  "hk" },

            {eLand.Indien,  "in" },
            {eLand.Indonesien,  "id" },
            {eLand.Irak,  "iq" },
            {eLand.Iran,  "ir" },
            {eLand.Irland,  "ie" },
            {eLand.Island,  "is" },
            {eLand.Israel,  "il" },
            {eLand.Italien,  "it" },

            {eLand.Jamaika,  "jm" },
            {eLand.Japan,  "jp" },
            {eLand.Jemen,  "ye" },
            {eLand.Jordanien,  "jo" },

            {eLand.KaimanInseln,  "ky" },
            {eLand.Kambodscha,  "kh" },
            {eLand.Kamerun,  "cm" },
            {eLand.Kanada,  "ca" },
            {eLand.KapVerde,  "cv" },
            {eLand.Kasachstan,  "kz" },
            {eLand.Kenia,  "ke" },
            {eLand.Kirgisistan,  "kg" },
            {eLand.Kiribati,  "ki" },
            {eLand.Kokosinseln,  "cc" },
            {eLand.Kolumbien,  "co" },
            {eLand.Komoren,  "km" },
            {eLand.Kongo,  "cg" },
            {eLand.KongoDemokratischeRepublik,  "cd" },
            {eLand.Kosovo,  "xk" },
            {eLand.Kroatien,  "hr" },
            {eLand.Kuba,  "cu" },
            {eLand.Kuwait,  "kw" },

            {eLand.Laos,  "la" },
            {eLand.Lesotho,  "ls" },
            {eLand.Lettland,  "lv" },
            {eLand.Libanon,  "lb" },
            {eLand.Liberia,  "lr" },
            {eLand.Libyen,  "ly" },
            {eLand.Liechtenstein,  "li" },
            {eLand.Litauen,  "lt" },
            {eLand.Luxemburg,  "lu" },

            {eLand.Macao,  "mo" },
            {eLand.Madagaskar,  "mg" },
            {eLand.Malawi,  "mw" },
            {eLand.Malaysia,  "my" },
            {eLand.Malediven,  "mv" },
            {eLand.Mali,  "ml" },
            {eLand.Malta,  "mt" },
            {eLand.Marianen,  "mp" },
            {eLand.Marokko,  "ma" },
            {eLand.MarshallInseln,  "mh" },
            {eLand.Martinique,  "mq" },
            {eLand.Mauretanien,  "mr" },
            {eLand.Mauritius,  "mu" },
            {eLand.Mayotte,  "yt" },
            {eLand.Mexiko,  "mx" },
            {eLand.Mikronesien,  "fm" },
            {eLand.Mocambique,  "mz" },
            {eLand.Moldavien,  "md" },
            {eLand.Monaco,  "mc" },
            {eLand.Mongolei,  "mn" },
            {eLand.Montenegro,  "me" },
            {eLand.Montserrat,  "ms" },

            {eLand.Namibia,  "na" },
            {eLand.Nauru,  "nr" },
            {eLand.Nepal,  "np" },
            {eLand.Neukaledonien,  "nc" },
            {eLand.Neuseeland,  "nz" },
            {eLand.Nicaragua,  "ni" },
            {eLand.Niederlande,  "nl" },
            {eLand.NiederlaendischeAntillen,  "an" },
            {eLand.Niger,  "ne" },
            {eLand.Nigeria,  "ng" },
            {eLand.Niue,  "nu" },
            {eLand.NordKorea,  "kp" },
            {eLand.Nordmazedonien,  "mk" },
            {eLand.NorfolkInseln,  "nf" },
            {eLand.Norwegen,  "no" },

            {eLand.Oman,  "om" },

            {eLand.Pakistan,  "pk" },
            {eLand.Palaestina,  "ps" },
            {eLand.Palau,  "pw" },
            {eLand.Panama,  "pa" },
            {eLand.PapuaNeuguinea,  "pg" },
            {eLand.Paraguay,  "py" },
            {eLand.Peru,  "pe" },
            {eLand.Philippinen,  "ph" },
            {eLand.Pitcairn,  "pn" },
            {eLand.Polen,  "pl" },
            {eLand.Portugal,  "pt" },
            {eLand.PuertoRico,  "pr" },

            {eLand.Qatar,  "qa" },

            {eLand.Reunion,  "re" },
            {eLand.Ruanda,  "rw" },
            {eLand.Rumaenien,  "ro" },
            {eLand.Russland,  "ru" },

            {eLand.SaintLucia,  "lc" },
            {eLand.Sambia,  "zm" },
            {eLand.Samoa,  "ws" },
            {eLand.SanMarino,  "sm" },
            {eLand.SaoTome,  "st" },
            {eLand.SaudiArabien,  "sa" },
            {eLand.Schweden,  "se" },
            {eLand.Schlumpfhausen, "su" },
            {eLand.Senegal,  "sn" },
            {eLand.Serbien,  "rs" },
            {eLand.Seychellen,  "sc" },
            {eLand.SierraLeone,  "sl" },
            {eLand.Singapur,  "sg" },
            {eLand.Slowakei,  "sk" },
            {eLand.Slowenien,  "si" },
            {eLand.SolomonInseln,  "sb" },
            {eLand.Somalia,  "so" },
            {eLand.Spanien,  "es" },
            {eLand.SriLanka,  "lk" },
            {eLand.StHelena,  "sh" },
            {eLand.SuedKorea,  "kr" },
            {eLand.Suedafrika,  "za" },
            {eLand.Sudan,  "sd" },
            {eLand.Surinam,  "sr" },
            {eLand.Swasiland,  "sz" },
            {eLand.Syrien,  "sy" },

            {eLand.Tadschikistan,  "tj" },
            {eLand.Taiwan,  "tw" },
            {eLand.Tansania,  "tz" },
            {eLand.Thailand,  "th" },
            {eLand.Togo,  "tg" },
            {eLand.Tokelau,  "tk" },
            {eLand.Tonga,  "to" },
            {eLand.TrinidadTobago,  "tt" },
            {eLand.Tschad,  "td" },
            {eLand.TschechischeRepublik,  "cz" },
            {eLand.Tunesien,  "tn" },
            {eLand.Tuerkei,  "tr" },
            {eLand.Turkmenistan,  "tm" },
            {eLand.Tuvalu,  "tv" },

            {eLand.Uganda,  "ug" },
            {eLand.Ukraine,  "ua" },
            {eLand.Ungarn,  "hu" },
            {eLand.Uruguay,  "uy" },
            {eLand.Usbekistan,  "uz" },

            {eLand.Vanuatu,  "vu" },
            {eLand.Vatikan,  "va" },
            {eLand.Venezuela,  "ve" },
            {eLand.VereinigteArabischeEmirate,  "ae" },
            {eLand.VereinigteStaatenVonAmerika,  "us" },
            {eLand.Vietnam,  "vn" },

            {eLand.WallisEtFutuna,  "wf" },
            {eLand.Weissrussland,  "by" },
            {eLand.Westsahara,  "eh" },

            {eLand.ZentralafrikanischeRepublik,  "cf" },
            {eLand.Zimbabwe,  "zw" },
            {eLand.Zypern,  "cy" },
            {eLand.Suedsudan,  "ss" },

        };

        /// <summary>
        /// These keys are lowercase only, and the lookup is case-sensitive, so "DE" does not match
        /// "de".
        /// </summary>
        private static readonly Dictionary<String, eLand> dictLaender = new Dictionary<string, eLand>() {

            {"de",  eLand.Deutschland},
            {"at",  eLand.Oesterreich},
            {"ch",  eLand.Schweiz},
            {"gb",  eLand.GrossbritannienUK},

            {"af",  eLand.Afghanistan},
            {"eg",  eLand.Aegypten},
            {"al",  eLand.Albanien},
            {"dz",  eLand.Algerien},
            {"ad",  eLand.Andorra},
            {"ao",  eLand.Angola},
            {"ai",  eLand.Anguilla},
            {"ag",  eLand.AntiguaUndBarbuda},
            {"gq",  eLand.AequatorialGuinea},
            {"ar",  eLand.Argentinien},
            {"am",  eLand.Armenien},
            {"aw",  eLand.Aruba},
            {"az",  eLand.Aserbaidschan},
            {"et",  eLand.Aethiopien},
            {"au",  eLand.Australien},

            {"bs",  eLand.Bahamas},
            {"bh",  eLand.Bahrain},
            {"bd",  eLand.Bangladesh},
            {"bb",  eLand.Barbados},
            {"be",  eLand.Belgien},
            {"bz",  eLand.Belize},
            {"bj",  eLand.Benin},
            {"bm",  eLand.Bermudas},
            {"bt",  eLand.Bhutan},
            {"mm",  eLand.Birma},
            {"bo",  eLand.Bolivien},
            {"ba",  eLand.BosnienHerzegowina},
            {"bw",  eLand.Botswana},
            {"bv",  eLand.BouvetInseln},
            {"br",  eLand.Brasilien},
            {"io",  eLand.BritischIndischerOzean},
            {"bn",  eLand.Brunei},
            {"bg",  eLand.Bulgarien},
            {"bf",  eLand.BurkinaFaso},
            {"bi",  eLand.Burundi},

            {"cl",  eLand.Chile},
            {"cn",  eLand.China},
            {"cx",  eLand.ChristmasIsland},
            {"ck",  eLand.CookInseln},
            {"cr",  eLand.CostaRica},

            {"dk",  eLand.Daenemark},
            {"dj",  eLand.Djibuti},
            {"dm",  eLand.Dominika},
            {"do",  eLand.DominikanischeRepublik},

            {"ec",  eLand.Ecuador},
            {"sv",  eLand.ElSalvador},
            {"ci",  eLand.Elfenbeinkueste},
            {"er",  eLand.Eritrea},
            {"ee",  eLand.Estland},

            {"fk",  eLand.FalklandInseln},
            {"fo",  eLand.FaeroeerInseln},
            {"fj",  eLand.Fidschi},
            {"fi",  eLand.Finnland},
            {"fr",  eLand.Frankreich},
            {"gf",  eLand.FranzoesischGuyana},
            {"pf",  eLand.FranzoesischPolynesien},
            {"tf",  eLand.FranzoesischesSuedTerritorium},

            {"ga",  eLand.Gabun},
            {"gm",  eLand.Gambia},
            {"ge",  eLand.Georgien},
            {"gh",  eLand.Ghana},
            {"gi",  eLand.Gibraltar},
            {"gd",  eLand.Grenada},
            {"gr",  eLand.Griechenland},
            {"gl",  eLand.Groenland},
            {"gp",  eLand.Guadeloupe},
            {"gu",  eLand.Guam},
            {"gt",  eLand.Guatemala},
            {"gn",  eLand.Guinea},
            {"gw",  eLand.GuineaBissau},
            {"gy",  eLand.Guyana},

            {"ht",  eLand.Haiti},
            {"hm",  eLand.HeardUndMcDonaldIslands},
            {"hn",  eLand.Honduras},
            {"hk",  eLand.HongKong},

            {"in",  eLand.Indien},
            {"id",  eLand.Indonesien},
            {"iq",  eLand.Irak},
            {"ir",  eLand.Iran},
            {"ie",  eLand.Irland},
            {"is",  eLand.Island},
            {"il",  eLand.Israel},
            {"it",  eLand.Italien},

            {"jm",  eLand.Jamaika},
            {"jp",  eLand.Japan},
            {"ye",  eLand.Jemen},
            {"jo",  eLand.Jordanien},

            {"ky",  eLand.KaimanInseln},
            {"kh",  eLand.Kambodscha},
            {"cm",  eLand.Kamerun},
            {"ca",  eLand.Kanada},
            {"cv",  eLand.KapVerde},
            {"kz",  eLand.Kasachstan},
            {"ke",  eLand.Kenia},
            {"kg",  eLand.Kirgisistan},
            {"ki",  eLand.Kiribati},
            {"cc",  eLand.Kokosinseln},
            {"co",  eLand.Kolumbien},
            {"km",  eLand.Komoren},
            {"cg",  eLand.Kongo},
            {"cd",  eLand.KongoDemokratischeRepublik},
            {"xk",  eLand.Kosovo},
            {"hr",  eLand.Kroatien},
            {"cu",  eLand.Kuba},
            {"kw",  eLand.Kuwait},

            {"la",  eLand.Laos},
            {"ls",  eLand.Lesotho},
            {"lv",  eLand.Lettland},
            {"lb",  eLand.Libanon},
            {"lr",  eLand.Liberia},
            {"ly",  eLand.Libyen},
            {"li",  eLand.Liechtenstein},
            {"lt",  eLand.Litauen},
            {"lu",  eLand.Luxemburg},

            {"mo",  eLand.Macao},
            {"mg",  eLand.Madagaskar},
            {"mw",  eLand.Malawi},
            {"my",  eLand.Malaysia},
            {"mv",  eLand.Malediven},
            {"ml",  eLand.Mali},
            {"mt",  eLand.Malta},
            {"mp",  eLand.Marianen},
            {"ma",  eLand.Marokko},
            {"mh",  eLand.MarshallInseln},
            {"mq",  eLand.Martinique},
            {"mr",  eLand.Mauretanien},
            {"mu",  eLand.Mauritius},
            {"yt",  eLand.Mayotte},
            {"mx",  eLand.Mexiko},
            {"fm",  eLand.Mikronesien},
            {"mz",  eLand.Mocambique},
            {"md",  eLand.Moldavien},
            {"mc",  eLand.Monaco},
            {"mn",  eLand.Mongolei},
            {"me",  eLand.Montenegro},
            {"ms",  eLand.Montserrat},

            {"na",  eLand.Namibia},
            {"nr",  eLand.Nauru},
            {"np",  eLand.Nepal},
            {"nc",  eLand.Neukaledonien},
            {"nz",  eLand.Neuseeland},
            {"ni",  eLand.Nicaragua},
            {"nl",  eLand.Niederlande},
            {"an",  eLand.NiederlaendischeAntillen},
            {"ne",  eLand.Niger},
            {"ng",  eLand.Nigeria},
            {"nu",  eLand.Niue},
            {"kp",  eLand.NordKorea},
            {"mk",  eLand.Nordmazedonien},
            {"nf",  eLand.NorfolkInseln},
            {"no",  eLand.Norwegen},

            {"om",  eLand.Oman},

            {"pk",  eLand.Pakistan},
            {"ps",  eLand.Palaestina},
            {"pw",  eLand.Palau},
            {"pa",  eLand.Panama},
            {"pg",  eLand.PapuaNeuguinea},
            {"py",  eLand.Paraguay},
            {"pe",  eLand.Peru},
            {"ph",  eLand.Philippinen},
            {"pn",  eLand.Pitcairn},
            {"pl",  eLand.Polen},
            {"pt",  eLand.Portugal},
            {"pr",  eLand.PuertoRico},

            {"qa",  eLand.Qatar},

            {"re",  eLand.Reunion},
            {"rw",  eLand.Ruanda},
            {"ro",  eLand.Rumaenien},
            {"ru",  eLand.Russland},

            {"lc",  eLand.SaintLucia},
            {"zm",  eLand.Sambia},
            // "as" (American Samoa) was once written for Samoa and is still read from stored data.
            {"as",  eLand.Samoa},
            {"ws",  eLand.Samoa},
            {"sm",  eLand.SanMarino},
            {"st",  eLand.SaoTome},
            {"sa",  eLand.SaudiArabien},
            {"se",  eLand.Schweden},
            {"su",  eLand.Schlumpfhausen},
            {"sn",  eLand.Senegal},
            {"rs",  eLand.Serbien},
            {"sc",  eLand.Seychellen},
            {"sl",  eLand.SierraLeone},
            {"sg",  eLand.Singapur},
            {"sk",  eLand.Slowakei},
            {"si",  eLand.Slowenien},
            {"sb",  eLand.SolomonInseln},
            {"so",  eLand.Somalia},
            {"es",  eLand.Spanien},
            {"lk",  eLand.SriLanka},
            {"sh",  eLand.StHelena},
            {"kr",  eLand.SuedKorea},
            {"za",  eLand.Suedafrika},
            {"sd",  eLand.Sudan},
            {"sr",  eLand.Surinam},
            {"sz",  eLand.Swasiland},
            {"sy",  eLand.Syrien},

            {"tj",  eLand.Tadschikistan},
            {"tw",  eLand.Taiwan},
            {"tz",  eLand.Tansania},
            {"th",  eLand.Thailand},
            {"tg",  eLand.Togo},
            {"tk",  eLand.Tokelau},
            {"to",  eLand.Tonga},
            {"tt",  eLand.TrinidadTobago},
            {"td",  eLand.Tschad},
            {"cz",  eLand.TschechischeRepublik},
            {"tn",  eLand.Tunesien},
            {"tr",  eLand.Tuerkei},
            {"tm",  eLand.Turkmenistan},
            {"tv",  eLand.Tuvalu},

            {"ug",  eLand.Uganda},
            {"ua",  eLand.Ukraine},
            {"hu",  eLand.Ungarn},
            {"uy",  eLand.Uruguay},
            {"uz",  eLand.Usbekistan},

            {"vu",  eLand.Vanuatu},
            {"va",  eLand.Vatikan},
            {"ve",  eLand.Venezuela},
            {"ae",  eLand.VereinigteArabischeEmirate},
            {"us",  eLand.VereinigteStaatenVonAmerika},
            {"vn",  eLand.Vietnam},

            {"wf",  eLand.WallisEtFutuna},
            {"by",  eLand.Weissrussland},
            {"eh",  eLand.Westsahara},

            {"cf",  eLand.ZentralafrikanischeRepublik},
            {"zw",  eLand.Zimbabwe},
            {"cy",  eLand.Zypern},
            {"ss",  eLand.Suedsudan}
        };

        /// <summary>
        /// Uebersetzt den Enum-Wert in das 2kurze Ländercode
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static String Convert(eLand e)
        {
            // This throws KeyNotFoundException for any eLand member that has no entry in the
            // dictionary.
            return dictLaendercodes[e];
        }

        /// <summary>
        /// Übersetzt das 2kurze Ländercode ind en Enum
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static eLand Convert(String s)
        {
            // A missing or wrong-case code is rethrown as ArgumentException with the original
            // error as the inner exception. A null argument also ends up here, because the
            // dictionary throws ArgumentNullException for a null key, and the message then shows
            // empty quotes.
            try
            {
                // The indexer matches the whole string exactly, so " de" or "de " with spaces also
                // fails and goes to the catch below. Trace for a code that is not one-to-one: "as"
                // and "ws" both return eLand.Samoa, but Convert(eLand.Samoa) returns only "ws". So
                // Convert(Convert("as")) gives "ws", not "as".
                return dictLaender[s];
            }
            catch (Exception ex)
            {
                // The catch takes any exception from the lookup, so callers see only
                // ArgumentException here. Its InnerException holds the original error, which is
                // KeyNotFoundException for an unknown code or ArgumentNullException for null.
                // Example: Convert("xx") throws ArgumentException with the message Unexpected
                // value "xx". and a KeyNotFoundException inside it.
                throw new ArgumentException("Unexpected value \"" + s + "\".", ex);
            }
        }
    }
}
