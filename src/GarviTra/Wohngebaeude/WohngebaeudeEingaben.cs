/*
 * Holds one set of inputs as settable properties, each tagged MMXMLParser(0, 1, "") to record an
 * optional, single occurrence with no comment. Choices are enums, yes/no switches use
 * eJaNeinOptional, and free text and numbers are kept as strings. Initializers set most starting
 * values before the constructor body runs; properties without one start at their type's default.
 * Nothing here checks or links fields, so any rule between them must be kept by the code that
 * fills or reads the object.
 */
namespace GarviTra.Wohngebaeude
{
    using Enums;
    using Finanzplaner.SharedEnums.Enums;

    /// <summary>
    /// Input has no members, so this class shares only the base type with HundEingaben.
    /// </summary>
    public class WohngebaeudeEingaben : Input
    {
        /// <summary>
        /// The initializer sets wg, and the constructor sets it again after initializers run, so a
        /// new instance starts with wg.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public eversicherungsschutz versicherungsschutz { get; set; } = eversicherungsschutz.wg;

        /// <summary>
        /// Enum properties without an initializer start at their enum's zero value, which need not
        /// be a named member.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public egebaeude gebaeude { get; set; }

        [MMXMLParser(0, 1,"")]
        public ebauart bauart { get; set; } 

        [MMXMLParser(0, 1,"")]
        public edachgeschoss dachgeschoss { get; set; } 

        [MMXMLParser(0, 1,"")]
        public egeschosse geschosse { get; set; }

        [MMXMLParser(0, 1,"")]
        public ew14_selbst w14_selbst { get; set; }

        [MMXMLParser(0, 1,"")]
        public egrund grund { get; set; }

        /// <summary>
        /// String properties start as "", so reading them before assignment gives an empty string
        /// rather than null. ort and strasse further down are the exceptions.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public string tabellenkopf_1 { get; set; } = "";

        [MMXMLParser(0, 1,"")]
        public eDach Dach { get; set; } 

        [MMXMLParser(0, 1,"")]
        public eAussenwaende Aussenwaende { get; set; } 

        [MMXMLParser(0, 1,"")]
        public eDeckenWaende DeckenWaende { get; set; } 

        [MMXMLParser(0, 1,"")]
        public eFussboeden Fussboeden { get; set; } 

        [MMXMLParser(0, 1,"")]
        public eFenster Fenster { get; set; } 

        [MMXMLParser(0, 1,"")]
        public eTueren Tueren { get; set; } 

        [MMXMLParser(0, 1,"")]
        public eSanitaer Sanitaer { get; set; }

        /// <summary>
        /// neubau, baujahr, plz and the area fields below are plain strings. Any number or year in
        /// them stays unparsed text here, and "" and "0" are different states for a reader.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string neubau { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string neubau_text1 { get; set; } = "";

        /// <summary>
        /// The initializer picks the member NUMBER_2018 of ebeginn.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public ebeginn beginn { get; set; } = ebeginn.NUMBER_2018;

        [MMXMLParser(0, 1, "")]
        public string plz { get; set; } = "";

        [MMXMLParser(0, 1,"")]
        public eWaermepumpe Waermepumpe { get; set; }

        [MMXMLParser(0, 1,"")]
        public eSolaranlage Solaranlage { get; set; }

        [MMXMLParser(0, 1, "")]
        public string bauart_text_link { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string bauart_link { get; set; } = "";

        /// <summary>
        /// Selbstgenutzt starts at nein through its initializer, while Fussbodenheizung and the
        /// equipment enums after it have no initializer.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public eSelbstgenutzt Selbstgenutzt { get; set; } = eSelbstgenutzt.nein;

        [MMXMLParser(0, 1,"")]
        public eFussbodenheizung Fussbodenheizung { get; set; }

        [MMXMLParser(0, 1, "")]
        public string baujahr { get; set; } = "";

        [MMXMLParser(0, 1,"")]
        public ePhotovoltaikanlagen Photovoltaikanlagen { get; set; }

        [MMXMLParser(0, 1,"")]
        public eSchwimmbad Schwimmbad { get; set; }

        [MMXMLParser(0, 1,"")]
        public eWhirlpool Whirlpool { get; set; }

        [MMXMLParser(0, 1,"")]
        public eSauna Sauna { get; set; } 

        [MMXMLParser(0, 1,"")]
        public eFussboeden1 Fussboeden1 { get; set; }

        [MMXMLParser(0, 1,"")]
        public eFenster1 Fenster1 { get; set; }

        [MMXMLParser(0, 1,"")]
        public eSanitaer1 Sanitaer1 { get; set; }

        [MMXMLParser(0, 1,"")]
        public eHeizung1 Heizung1 { get; set; }

        /// <summary>
        /// The sanierung and san_ strings are independent properties; nothing in this class ties
        /// one to another.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string sanierung { get; set; } = "";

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

        /// <summary>
        /// dachart starts at Sonstiges through its initializer.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public edachart dachart { get; set; } = edachart.Sonstiges;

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



        [MMXMLParser(0, 1, "")]
        public string wert { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string tabellenkopf_2 { get; set; } = "";

        /// <summary>
        /// Feuerschutz, Leitungswasser and SturmHagel each start at ja, and each is paired with a
        /// _bsp string that starts empty.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public eFeuerschutz Feuerschutz { get; set; } = eFeuerschutz.ja;

        [MMXMLParser(0, 1, "")]
        public string Feuerschutz_bsp { get; set; } = "";

        [MMXMLParser(0, 1,"")]
        public eLeitungswasser Leitungswasser { get; set; } = eLeitungswasser.ja;

        [MMXMLParser(0, 1, "")]
        public string Leitungswasser_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public eSturmHagel SturmHagel { get; set; } = eSturmHagel.ja;

        [MMXMLParser(0, 1, "")]
        public string SturmHagel_bsp { get; set; } = "";

        /// <summary>
        /// ueberschwemmung has no initializer and starts at its zero value, while elementar below
        /// is set to Ja.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public eueberschwemmung ueberschwemmung { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional elementar { get; set; } = eJaNeinOptional.Ja;

        [MMXMLParser(0, 1, "")]
        public string elementar_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string ueberschwemmung_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string w14_show { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Zuschlaege { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string solarVs { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string phoKwp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string phoVs { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Abschlaege { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string tabellenkopf_3 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string zusatzeinschluesse { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string zusatzeinschluesseInfo { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string PLZ_show { get; set; } = "";

        /// <summary>
        /// ort and strasse have no initializer, so unlike the strings around them they are null
        /// until set. Readers must handle null here, not just empty text.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string ort { get; set; }

        [MMXMLParser(0, 1, "")]
        public string strasse { get; set; }

        [MMXMLParser(0, 1, "")]
        public string hnr { get; set; } = "";

        /// <summary>
        /// glas, einliegerwhg and grob start at Nein.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional glas { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public string glas_bsp { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional einliegerwhg { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional grob { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public string rabattangaben { get; set; } = "";

        /// <summary>
        /// These five enums start at the named members set in their initializers: NUMBER_0,
        /// _MINUS_, _MINUS_, NUMBER_1 and Normal.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public eselbst selbst { get; set; } = eselbst.NUMBER_0;

        [MMXMLParser(0, 1,"")]
        public evorvers5 vorvers5 { get; set; } = evorvers5._MINUS_;

        [MMXMLParser(0, 1,"")]
        public eschaeden5 schaeden5 { get; set; } = eschaeden5._MINUS_;

        [MMXMLParser(0, 1,"")]
        public elaufzeit laufzeit { get; set; } = elaufzeit.NUMBER_1;

        [MMXMLParser(0, 1,"")]
        public ebeamte beamte { get; set; } = ebeamte.Normal;

        [MMXMLParser(0, 1, "")]
        public string telefonberatung { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string fehlendeadresse { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string subheader_kombirabatt { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string kombirabatt_infotext { get; set; } = "";

        /// <summary>
        /// kombirabatte and each Kr switch below start at Nein. They are separate properties, so
        /// setting kombirabatte changes no Kr value in this class.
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

        /// <summary>
        /// The initializer picks the member _MINUS__MINUS__MINUS_ of eHauptP_add.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public eHauptP_add HauptP_add { get; set; } = eHauptP_add._MINUS__MINUS__MINUS_;

        [MMXMLParser(0, 1,"")]
        public eaufr_v aufr_v { get; set; } = eaufr_v.nein;

        /// <summary>
        /// Each eJaNeinOptional switch from abi_v through erd_v starts at Nein through its own
        /// initializer.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional abi_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional aba_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional rohr_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional wave_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional kfz_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional graf_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional einb_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional gart_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional urla_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional baum_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sachv_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional erd_v { get; set; } = eJaNeinOptional.Nein;

        /// <summary>
        /// ues_v, nutz_v, bewo_v, kost_v, zui_v and zua_v have no initializer and start at their
        /// enums' zero values. all_v is set to nein.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public eues_v ues_v { get; set; }

        [MMXMLParser(0, 1,"")]
        public enutz_v nutz_v { get; set; }

        [MMXMLParser(0, 1,"")]
        public eall_v all_v { get; set; } = eall_v.nein;

        [MMXMLParser(0, 1,"")]
        public ebewo_v bewo_v { get; set; }

        /// <summary>
        /// feu_v, denk_v, sons_v and rueck_v have no initializer, so they start at
        /// eJaNeinOptional's zero value. The switches above are set to Nein explicitly, and the two
        /// agree only if Nein has the value 0.
        /// </summary>
        [MMXMLParser(0, 1,"")]
        public eJaNeinOptional feu_v { get; set; }

        [MMXMLParser(0, 1,"")]
        public eJaNeinOptional denk_v { get; set; }

        [MMXMLParser(0, 1,"")]
        public eJaNeinOptional sons_v { get; set; }

        [MMXMLParser(0, 1,"")]
        public eJaNeinOptional rueck_v { get; set; }

        [MMXMLParser(0, 1,"")]
        public ekost_v kost_v { get; set; }

        [MMXMLParser(0, 1,"")]
        public ezui_v zui_v { get; set; }

        [MMXMLParser(0, 1,"")]
        public ezua_v zua_v { get; set; }

        /// <summary>
        /// The body runs after every property initializer, so only versicherungsschutz is touched
        /// here. An object initializer at the call site runs later still and can override any
        /// value.
        /// </summary>
        public WohngebaeudeEingaben()
        {
            versicherungsschutz = eversicherungsschutz.wg;
        }
    }
}
