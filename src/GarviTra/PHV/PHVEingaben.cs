/*
 * Holds the entries of a calculation form as properties, most carrying the MMXMLParser attribute
 * and most given starting values. The constructor creates one PHVUIErgebnisse object and five
 * HundEingaben objects. The setters of single, Hundn, ausfall, delikt and oel_v write display
 * flags into that shared Ergebnisse object, so it must not be null when they run. Starting values
 * held in backing fields are assigned directly and run none of the setter logic, so a flag
 * reflects an entry only once that entry's setter has been called. Update derives the dog flags
 * from Hundn and from each dog's mischling_hund value.
 */
using GarviTra.PHV.Enums;

namespace GarviTra.PHV
{
    public class PHVEingaben : Input
    {
        public PHVEingaben()
        {
            // Created first because the flag-writing setters and Update all dereference it;
            // putting null here through the public setter makes those setters throw a
            // NullReferenceException.
            Ergebnisse = new PHVUIErgebnisse();
            // All five dog objects exist from the start, so Update can read mischling_hund on each
            // of them without null checks, even for dogs that are hidden.
            Hund1 = new HundEingaben();
            Hund2 = new HundEingaben();
            Hund3 = new HundEingaben();
            Hund4 = new HundEingaben();
            Hund5 = new HundEingaben();
        }

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until Hundn is set, and Update has
        /// not run for that starting value.
        /// </summary>
        private eHundn _Hundn;

        /// <summary>
        /// Assigned directly, so the flag logic in the single setter does not run for this default.
        /// </summary>
        private esingle _single = esingle.Single_SPACE_ohne_SPACE_Kinder;
        private eJaNeinOptional _ausfall = eJaNeinOptional.Nein;

        public PHVUIErgebnisse Ergebnisse { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sb { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public string plz { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string gebdatum { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string alter { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional rsausfall { get; set; } = eJaNeinOptional.Nein;

        /// <summary>
        /// Backing field for delikt; its starting Nein does not reach ZeigeKinderEingaben until the
        /// setter is called.
        /// </summary>
        private eJaNeinOptional _delikt = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public edeliktverssumme deliktverssumme { get; set; } = edeliktverssumme.NUMBER_0;

        [MMXMLParser(0, 1, "")]
        public edeliktsb deliktsb { get; set; } = edeliktsb.NUMBER_0;

        [MMXMLParser(0, 1, "")]
        public string rabattangaben { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public elaufzeit laufzeit { get; set; } = elaufzeit.NUMBER_3;

        [MMXMLParser(0, 1, "")]
        public evorvers5 vorvers5 { get; set; } = evorvers5._MINUS_;

        [MMXMLParser(0, 1, "")]
        public eschaeden5 schaeden5 { get; set; } = eschaeden5._MINUS_;

        [MMXMLParser(0, 1, "")]
        public string telefonberatung { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string fehlendeadresse { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string subheader_kombirabatt { get; set; } = "";

        [MMXMLParser(0, 1, "")]
        public string kombirabatt_infotext { get; set; } = "";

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

        [MMXMLParser(0, 1, "")]
        public evs_v vs_v { get; set; } = evs_v.NUMBER_3000000;

        [MMXMLParser(0, 1, "")]
        public evsm_v vsm_v { get; set; } = evsm_v.NUMBER_0;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional ew_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional unbgru_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional einlw_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional fewoi_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional fewoa_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public efach_v fach_v { get; set; } = efach_v.nein;

        [MMXMLParser(0, 1, "")]
        public etier_v tier_v { get; set; } = etier_v.nein;

        /// <summary>
        /// Backing field for oel_v; the starting value means no tank, but ZeigeEingabeOeltank is
        /// only written once the oel_v setter runs.
        /// </summary>
        private eoel_v _oel_v = eoel_v.kein_SPACE_Tank_SPACE_vorhanden;

        [MMXMLParser(0, 1, "")]
        public eoelwo_v oelwo_v { get; set; } = eoelwo_v.unterirdisch;

        [MMXMLParser(0, 1, "")]
        public eallm_v allm_v { get; set; } = eallm_v.nein;

        [MMXMLParser(0, 1, "")]
        public eabwa_v abwa_v { get; set; } = eabwa_v.nein;

        [MMXMLParser(0, 1, "")]
        public egewsa_v gewsa_v { get; set; } = egewsa_v.nein;

        [MMXMLParser(0, 1, "")]
        public einet_v inet_v { get; set; } = einet_v.nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional gef_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional geli_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sv_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional sva_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional svd_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional welt_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional elt_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional ehr_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional tagmu_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public eregr_v regr_v { get; set; } = eregr_v.nein;

        [MMXMLParser(0, 1, "")]
        public ebau_v bau_v { get; set; } = ebau_v.NUMBER_0;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional surf_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public etiere_v tiere_v { get; set; } = etiere_v.nein;

        [MMXMLParser(0, 1, "")]
        public ewafa_v wafa_v { get; set; } = ewafa_v.nein;

        [MMXMLParser(0, 1, "")]
        public eflug_v flug_v { get; set; } = eflug_v.nein;

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional drohne_v { get; set; } = eJaNeinOptional.Nein;

        [MMXMLParser(0, 1, "")]
        public ejagd_v jagd_v { get; set; } = ejagd_v.nein;

        [MMXMLParser(0, 1, "")]
        public efoto_v foto_v { get; set; } = efoto_v.nein;

        [MMXMLParser(0, 1, "")]
        public esingle single
        {
            get => _single;
            // Both Kinder variants show the children section; every other value hides it and also
            // clears ZeigeKinderEingaben. The delikt setter writes that same flag, so whichever of
            // the two setters runs last decides it.
            set
            {
                _single = value;
                if (_single == esingle.Familie_SLASH_Lebensgemeinschaft_SPACE_mit_SPACE_Kinder ||
                    _single == esingle.Single_SPACE_mit_SPACE_Kinder)
                    Ergebnisse.ZeigeKinder = true;
                else
                {
                    Ergebnisse.ZeigeKinder = false;
                    Ergebnisse.ZeigeKinderEingaben = false;
                }
            }
        }

        [MMXMLParser(0, 1, "")]
        public ebeamte beamte { get; set; }

        /// <summary>
        /// Has no initializer, so unlike the string entries above it starts as null rather than
        /// empty.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public string ort { get; set; }

        [MMXMLParser(0, 1, "")]
        public eHundn Hundn
        {
            get => _Hundn;
            // Every assignment reruns Update, even when the value is unchanged, so the dog flags
            // follow the count at once.
            set
            {
                _Hundn = value;
                Update();
            }
        }

        [MMXMLParser(0, 1, "")]
        public HundEingaben Hund1 { get; set; }

        [MMXMLParser(0, 1, "")]
        public HundEingaben Hund2 { get; set; }

        [MMXMLParser(0, 1, "")]
        public HundEingaben Hund3 { get; set; }

        [MMXMLParser(0, 1, "")]
        public HundEingaben Hund4 { get; set; }

        [MMXMLParser(0, 1, "")]
        public HundEingaben Hund5 { get; set; }

        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional ausfall
        {
            get => _ausfall;
            // Only Ja shows the Ausfalldeckung block, and any other value hides it. The rsausfall
            // property above is plain and does not touch this flag.
            set
            {
                _ausfall = value;
                if (value == eJaNeinOptional.Ja)
                    Ergebnisse.ZeigeRechtschutzAusfalldeckung = true;
                else
                    Ergebnisse.ZeigeRechtschutzAusfalldeckung = false;
            }
        }



        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional delikt
        {
            get => _delikt;
            // With single set to Single_SPACE_ohne_SPACE_Kinder, a later delikt of Ja still turns
            // ZeigeKinderEingaben on while ZeigeKinder stays false.
            set
            {
                _delikt = value;
                if (value == eJaNeinOptional.Ja)
                    Ergebnisse.ZeigeKinderEingaben = true;
                else
                    Ergebnisse.ZeigeKinderEingaben = false;
            }
        }

        /// <summary>
        /// This property and the next three have no initializer, so each starts at its enum's zero
        /// value, as beamte does.
        /// </summary>
        [MMXMLParser(0, 1, "")]
        public eJaNeinOptional kombirabatte { get; set; }

        [MMXMLParser(0, 1, "")]
        public eHauptP_add HauptP_add { get; set; }

        [MMXMLParser(0, 1, "")]
        public evsv_v vsv_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public esgwe_v sgwe_v { get; set; }

        [MMXMLParser(0, 1, "")]
        public eoel_v oel_v
        {
            get => _oel_v;
            // Only kein_SPACE_Tank_SPACE_vorhanden hides the oil tank entries; any other value
            // shows them. oelwo_v keeps its own value either way.
            set
            {
                _oel_v = value;
                if (_oel_v == eoel_v.kein_SPACE_Tank_SPACE_vorhanden)
                    Ergebnisse.ZeigeEingabeOeltank = false;
                else
                    Ergebnisse.ZeigeEingabeOeltank = true;
            }
        }

        /// <summary>
        /// Clears all five dog flags, then shows the first N dogs for Hundn NUMBER_1 to NUMBER_5.
        /// Any other Hundn value leaves every dog hidden. For example, NUMBER_3 shows dogs 1 to 3
        /// and hides dogs 4 and 5.
        /// </summary>
        public void Update()
        {
            Ergebnisse.ZeigeEingabenHund1 = false;
            Ergebnisse.ZeigeEingabenHund2 = false;
            Ergebnisse.ZeigeEingabenHund3 = false;
            Ergebnisse.ZeigeEingabenHund4 = false;
            Ergebnisse.ZeigeEingabenHund5 = false;

            if (_Hundn == eHundn.NUMBER_1)
            {
                Ergebnisse.ZeigeEingabenHund1 = true;
            }
            else if (_Hundn == eHundn.NUMBER_2)
            {
                Ergebnisse.ZeigeEingabenHund1 = true;
                Ergebnisse.ZeigeEingabenHund2 = true;
            }
            else if (_Hundn == eHundn.NUMBER_3)
            {
                Ergebnisse.ZeigeEingabenHund1 = true;
                Ergebnisse.ZeigeEingabenHund2 = true;
                Ergebnisse.ZeigeEingabenHund3 = true;
            }
            else if (_Hundn == eHundn.NUMBER_4)
            {
                Ergebnisse.ZeigeEingabenHund1 = true;
                Ergebnisse.ZeigeEingabenHund2 = true;
                Ergebnisse.ZeigeEingabenHund3 = true;
                Ergebnisse.ZeigeEingabenHund4 = true;
                Ergebnisse.ZeigeEingabenHund5 = false;
            }
            else if (_Hundn == eHundn.NUMBER_5)
            {
                Ergebnisse.ZeigeEingabenHund1 = true;
                Ergebnisse.ZeigeEingabenHund2 = true;
                Ergebnisse.ZeigeEingabenHund3 = true;
                Ergebnisse.ZeigeEingabenHund4 = true;
                Ergebnisse.ZeigeEingabenHund5 = true;
            }


            // A mischling flag needs its dog to be shown and its mischling_hund to be Ja; with
            // NUMBER_3, a Hund4 set to Ja still yields false. These values are read only when
            // Update runs, so changing a dog's mischling_hund later changes no flag until Hundn is
            // set again or Update is called.
            Ergebnisse.ZeigeEingabenHund1Mischling = Ergebnisse.ZeigeEingabenHund1 && (Hund1.mischling_hund == eJaNeinOptional.Ja);
            Ergebnisse.ZeigeEingabenHund2Mischling = Ergebnisse.ZeigeEingabenHund2 && (Hund2.mischling_hund == eJaNeinOptional.Ja);
            Ergebnisse.ZeigeEingabenHund3Mischling = Ergebnisse.ZeigeEingabenHund3 && (Hund3.mischling_hund == eJaNeinOptional.Ja);
            Ergebnisse.ZeigeEingabenHund4Mischling = Ergebnisse.ZeigeEingabenHund4 && (Hund4.mischling_hund == eJaNeinOptional.Ja);
            Ergebnisse.ZeigeEingabenHund5Mischling = Ergebnisse.ZeigeEingabenHund5 && (Hund5.mischling_hund == eJaNeinOptional.Ja);
        }


    }
}
