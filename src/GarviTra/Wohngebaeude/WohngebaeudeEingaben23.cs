/*
 * Holds the inputs for a residential building quote as one flat set of public auto-properties,
 * grouped by region into cover, object data, building type, areas, equipment, sums insured,
 * neighbourhood, base conditions, discounts, miscellaneous and combination discounts, plus a last
 * block outside any region. There are no methods, so values go in and out only through setters and
 * getters, with no required call order and no validation or cross-field checks. Every property
 * carries the same MMXMLParser attribute with the arguments 0, 1 and an empty string. Choice
 * fields use enum types from GarviTra.Wohngebaeude.Enums and start at their zero value. Free-form
 * and numeric-looking fields are strings that start empty, except ort and strasse, which start as
 * null.
 */
using GarviTra.Wohngebaeude.Enums;
using Newtonsoft.Json;

namespace GarviTra.Wohngebaeude
{
    /// <summary>
    /// Inherits from Input and declares no constructor, so a fresh instance has every enum property
    /// at the member with numeric value 0 and every string at its initializer value.
    /// </summary>
    public class WohngebaeudeEingaben23 : Input
    {
        #region Angaben zur Deckung

        /// <summary>
        /// Versicherungsschutz
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eversicherungsschutz versicherungsschutz { get; set; }

        /// <summary>
        /// geplanter Beginn des Vertrages
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public ebeginn beginn { get; set; }
        #endregion
        #region Objektdaten

        /// <summary>
        /// Gebäudetyp
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public egebaeude gebaeude { get; set; }

        /// <summary>
        /// Bauart
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public ebauart bauart { get; set; }

        /// <summary>
        /// Nutzung
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eSelbstgenutzt Selbstgenutzt { get; set; }

        /// <summary>
        /// Dach aus feuerfestem harten Material?
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public edachart dachart { get; set; }

        /// <summary>
        /// Wohnraum im ausgebauten Dachgeschoss?
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public edachgeschoss dachgeschoss { get; set; }

        [MMXMLParser(0, 1, "")]
        public egeschosse geschosse { get; set; }

        /// <summary>
        /// Unlike almost every other string here, ort has no initializer and stays null until set,
        /// so code reading it must handle null as well as an empty string.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string ort { get; set; }

        /// <summary>
        /// Also null by default; the address is spread over ort, strasse, plz and hnr as separate
        /// strings, and nothing here checks that they belong together.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string strasse { get; set; }

        [MMXMLParser(0, 1, "")]
        public ew14_selbst w14_selbst { get; set; }

        [MMXMLParser(0, 1, "")]
        public egrund grund { get; set; }
        #endregion
        #region Gebäudeart

        /// <summary>
        /// Held as a plain string rather than an enum, so any text is accepted, and the empty
        /// default looks the same as a value explicitly set to empty.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string neubau { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string neubau_text1 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string plz { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string bauart_text_link { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string bauart_link { get; set; } = "";

        /// <summary>
        /// The year is kept as text, so a value such as "1975" is not parsed or range-checked here,
        /// and non-numeric input is stored as given.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string baujahr { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string sanierung { get; set; } = "";

        /// <summary>
        /// san_h, san_w, san_d, san_e and san_k are independent strings with the same empty
        /// default; this class does not tie them to sanierung or sanierung_speziell.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string san_h { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string san_w { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string san_d { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string san_e { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string sanierung_speziell { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string san_k { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string flaechenangaben { get; set; } = "";
        #endregion
        #region Flächenangaben

        /// <summary>
        /// Area and count fields in this region are strings, so an entry such as "120,5" with a
        /// decimal comma is kept exactly as typed, with no conversion, unit or range check.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string wohneh { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string wohnfl_dg { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string wohnfl_og { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string kellerfl { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string wohnfl_kg { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string gewerbefl { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Garagen { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Carports { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Nebengebaeude { get; set; } = "";

        /// <summary>
        /// Stored as text like the areas, so no currency, sign or magnitude check happens here.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string wert { get; set; } = "";
        #endregion
        #region Ausstattung

        /// <summary>
        /// Equipment choices are enums; an instance never given a value reports the member with
        /// numeric value 0 for each of them, not an unset marker.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eDach Dach { get; set; }

        [MMXMLParser(0, 1, "")]
        public eAussenwaende Aussenwaende { get; set; }

        [MMXMLParser(0, 1, "")]
        public eDeckenWaende DeckenWaende { get; set; }

        [MMXMLParser(0, 1, "")]
        public eFussboeden Fussboeden { get; set; }

        [MMXMLParser(0, 1, "")]
        public eFenster Fenster { get; set; }

        [MMXMLParser(0, 1, "")]
        public eTueren Tueren { get; set; }

        [MMXMLParser(0, 1, "")]
        public eSanitaer Sanitaer { get; set; }

        [MMXMLParser(0, 1, "")]
        public eWaermepumpe Waermepumpe { get; set; }

        [MMXMLParser(0, 1, "")]
        public eSolaranlage Solaranlage { get; set; }

        [MMXMLParser(0, 1, "")]
        public eFussbodenheizung Fussbodenheizung { get; set; }

        [MMXMLParser(0, 1, "")]
        public ePhotovoltaikanlagen Photovoltaikanlagen { get; set; }

        [MMXMLParser(0, 1, "")]
        public eSchwimmbad Schwimmbad { get; set; }

        [MMXMLParser(0, 1, "")]
        public eWhirlpool Whirlpool { get; set; }

        [MMXMLParser(0, 1, "")]
        public eSauna Sauna { get; set; }


        /// <summary>
        /// A second group of enum fields alongside Fussboeden, Fenster and Sanitaer, with its own
        /// types including eHeizung1; the two groups are separate properties and the class does not
        /// keep them in step.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eFussboeden1 Fussboeden1 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eFenster1 Fenster1 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eSanitaer1 Sanitaer1 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eHeizung1 Heizung1 { get; set; }

        [MMXMLParser(0, 1, "")]
        public string w14_show { get; set; } = "";


        /// <summary>
        /// Zuschlaege and Abschlaege are strings, not numbers, so this class computes no total or
        /// sign for them.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string Zuschlaege { get; set; }= "";


        [MMXMLParser(0, 1, "")]
        public string solarVs { get; set; } = "";


        /// <summary>
        /// phoKwp and phoVs are text fields separate from the Photovoltaikanlagen enum; setting the
        /// enum neither fills nor clears them, and the same holds for solarVs and Solaranlage.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string phoKwp { get; set; } = "";


        [MMXMLParser(0, 1, "")]
        public string phoVs { get; set; } = "";


        [MMXMLParser(0, 1, "")]
        public string Abschlaege { get; set; }= "";
        #endregion
        #region Versicherungssummen

        [MMXMLParser(0, 1, "")]
        public eFeuerschutz Feuerschutz { get; set; }

        [MMXMLParser(0, 1, "")]
        public eLeitungswasser Leitungswasser { get; set; }

        [MMXMLParser(0, 1, "")]
        public eSturmHagel SturmHagel { get; set; }

        /// <summary>
        /// Many yes/no options in this class share the eJaNeinOptional type, so they all start at
        /// that enum's zero member together until each is set.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional elementar { get; set; }

        [MMXMLParser(0, 1, "")]
        public string zusatzeinschluesse { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string zusatzeinschluesseInfo { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public eueberschwemmung ueberschwemmung { get; set; }

        /// <summary>
        /// Each string ending in _bsp sits next to an option with the same stem but is stored on
        /// its own with an empty default; changing the option does not touch it.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string Feuerschutz_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Leitungswasser_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string SturmHagel_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string elementar_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string ueberschwemmung_bsp { get; set; } = "";
        #endregion
        #region Benachbarung

        [MMXMLParser(0, 1, "")]
        public string PLZ_show { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string hnr { get; set; } = "";
        #endregion
        #region Grundbedingungen

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional glas { get; set; }

        [MMXMLParser(0, 1, "")]
        public string glas_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional einliegerwhg { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional grob { get; set; }
        #endregion
        #region Rabatte


        [MMXMLParser(0, 1, "")]
        public eselbst selbst { get; set; }

        [MMXMLParser(0, 1, "")]
        public evorvers5 vorvers5 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eschaeden5 schaeden5 { get; set; }

        [MMXMLParser(0, 1, "")]
        public string rabattangaben { get; set; } = "";
        #endregion
        #region Sonstiges

        [MMXMLParser(0, 1, "")]
        public elaufzeit laufzeit { get; set; }

        [MMXMLParser(0, 1, "")]
        public string tabellenkopf_1 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string tabellenkopf_2 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string tabellenkopf_3 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string fehlendeadresse { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string telefonberatung { get; set; } = "";
        #endregion
        #region Kombinationsrabatte

        [MMXMLParser(0, 1, "")]
        public ebeamte beamte { get; set; }

        /// <summary>
        /// kombirabatte and the Kr-prefixed flags below are independent properties; this class does
        /// not clear or set the single flags when kombirabatte changes.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional kombirabatte { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrPHV { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrTIE { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrHUG { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrOEL { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrWG { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrWGGLS { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrHR { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrHRGLS { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrUNF { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional KrRS { get; set; }

        [MMXMLParser(0, 1, "")]
        public string subheader_kombirabatt { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string kombirabatt_infotext { get; set; } = "";
        #endregion

        /// <summary>
        /// The properties from here to the end lie outside any region; regions only fold code in
        /// the editor and make no difference to the attribute or to how the properties behave.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eHauptP_add HauptP_add { get; set; }

        [MMXMLParser(0, 1, "")]
        public eaufr_v aufr_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eues_v ues_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public enutz_v nutz_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public ebewo_v bewo_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional feu_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional denk_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sons_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional rueck_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public ekost_v kost_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public ezui_v zui_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public ezua_v zua_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional abi_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional aba_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional rohr_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional wave_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional kfz_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional graf_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional einb_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional gart_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional urla_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional baum_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sachv_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional erd_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eall_v all_v { get; set; }

    }
}
