/*
 * Holds the same kind of form entries as a flat set of properties, almost all carrying the
 * MMXMLParser attribute, with no constructor and no setter logic. Assigning a value here writes no
 * display flag anywhere. Ergebnisse is neither created nor marked for the parser, so it stays null
 * until code assigns it. Dog data lives per slot in plain properties rather than in HundEingaben
 * objects. Only the string entries have starting values; every other property starts at its type's
 * default.
 */
using GarviTra.PHV.Enums;

namespace GarviTra.PHV
{
    public class PHVEingaben34 : Input
    {
        /// <summary>
        /// Every string entry from here to kombirabatt_infotext starts empty rather than null.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string plz { get; set; } = "";

        /// <summary>
        /// Each dog slot, numbered 1 to 5, has a plain and an a-suffixed breed string, and nothing
        /// in this class ties how many of them are used to Hundn.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier1 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier1a { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier2 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier2a { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier3 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier3a { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier4 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier4a { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier5 { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string Rasse_Tier5a { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string gebdatum { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string alter { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string rabattangaben { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string telefonberatung { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string fehlendeadresse { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string subheader_kombirabatt { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string kombirabatt_infotext { get; set; } = "";

        /// <summary>
        /// Has no parser attribute and no initializer, so it is null unless assigned, and reading
        /// flags through it without a check throws.
        /// </summary>
        public PHVUIErgebnisse Ergebnisse { get; set; }

        /// <summary>
        /// From here on no property has an initializer, so each enum starts at its zero value. That
        /// value need not match the starting values PHVEingaben assigns, such as laufzeit NUMBER_3
        /// or vs_v NUMBER_3000000 there.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public esingle single { get; set; }

        [MMXMLParser(0, 1, "")]
        public ebeamte beamte { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sb { get; set; }

        /// <summary>
        /// Typed as the eort enum here, while PHVEingaben keeps ort as a string, so a value cannot
        /// pass between the two classes without conversion.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eort ort { get; set; }

        /// <summary>
        /// A plain auto-property: setting it runs nothing like the Update in PHVEingaben, so no dog
        /// flags follow from it in this class.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eHundn Hundn { get; set; }

        /// <summary>
        /// One mischling entry per dog slot, matching the HundEingaben.mischling_hund that
        /// PHVEingaben reads in Update; here each entry is independent of Hundn.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional mischling_hund1 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional mischling_hund2 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional mischling_hund3 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional mischling_hund4 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional mischling_hund5 { get; set; }

        /// <summary>
        /// ausfall and delikt are plain here and toggle no Ergebnisse flags, unlike the setters
        /// with the same names in PHVEingaben.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional ausfall { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional rsausfall { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional delikt { get; set; }

        [MMXMLParser(0, 1, "")]
        public edeliktverssumme deliktverssumme { get; set; }

        [MMXMLParser(0, 1, "")]
        public edeliktsb deliktsb { get; set; }

        [MMXMLParser(0, 1, "")]
        public elaufzeit laufzeit { get; set; }

        [MMXMLParser(0, 1, "")]
        public evorvers5 vorvers5 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eschaeden5 schaeden5 { get; set; }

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
        public eHauptP_add HauptP_add { get; set; }

        [MMXMLParser(0, 1, "")]
        public evs_v vs_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public evsv_v vsv_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public evsm_v vsm_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public esgwe_v sgwe_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional ew_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional unbgru_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional einlw_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional fewoi_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional fewoa_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public efach_v fach_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public etier_v tier_v { get; set; }

        /// <summary>
        /// Has no setter logic, and its zero value is not necessarily
        /// kein_SPACE_Tank_SPACE_vorhanden, the default PHVEingaben uses.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eoel_v oel_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eoelwo_v oelwo_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eallm_v allm_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eabwa_v abwa_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public egewsa_v gewsa_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public einet_v inet_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional gef_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional geli_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sv_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sva_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional svd_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional welt_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional elt_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional ehr_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional tagmu_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eregr_v regr_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public ebau_v bau_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional surf_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public etiere_v tiere_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public ewafa_v wafa_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eflug_v flug_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional drohne_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public ejagd_v jagd_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public efoto_v foto_v { get; set; }
    }
}
