/*
 * Holds the pet-owner form inputs and keeps a companion TierhalterUIErgebnisse object of
 * visibility flags in step with them. Each input is a property marked with MMXMLParser. Most are
 * plain auto-properties, but the setters of artdestieres, anzahldertiere, the six mischling_hund
 * properties and schaeden5 also write flags into Ergebnisse. artdestieres and anzahldertiere both
 * go through Update, which decides whether the dog or the horse inputs are shown and how many
 * per-dog input blocks appear. The flags are written only from setters, so they reflect only those
 * inputs that have been assigned since the Ergebnisse object was created.
 */
using GarviTra.Tierhalter.Enums;
using Finanzplaner.SharedEnums;

namespace GarviTra.Tierhalter
{
	public class TierhalterEingaben : Input
	{
		/// <summary>
		/// Receives the flags written by the setters below. It is created once in the constructor
		/// but has a public setter, so a replacement object gets no flags until the next
		/// flag-writing setter or Update call runs.
		/// </summary>
		public TierhalterUIErgebnisse Ergebnisse {get;set;}
		/// <summary>
		/// Property initializers run before this body and assign the backing fields directly, not
		/// through the setters. Construction therefore never calls Update, and the flags keep
		/// whatever values a new TierhalterUIErgebnisse starts with.
		/// </summary>
		public TierhalterEingaben()
		{
			// Must exist before any flag-writing setter runs, because every such setter
			// dereferences Ergebnisse without a null check.
			Ergebnisse = new TierhalterUIErgebnisse();
		}
		/// <summary>
		/// Recomputes the animal-type flags from the current artdestieres and anzahldertiere. For a
		/// dog, the first N per-dog flags are switched on and the rest off, where N is the selected
		/// count. For example, NUMBER_3 sets Hund1 to Hund3 true and Hund4 to Hund6 false, and
		/// Unbekannt turns all six off. A count value that matches no branch leaves the six flags
		/// as they were.
		/// </summary>
		public void Update()
		{
			// The horse branch and the fallback branch change only the two group flags. The
			// per-dog flags therefore keep their last values while dogs are not selected, and they
			// are recomputed once artdestieres is set back to Hund.
			if(artdestieres == eartdestieres.Hund)
			{
				Ergebnisse.ZeigeEingabenHunde = true;
				Ergebnisse.ZeigeEingabenPferd = false;
				if(anzahldertiere == eanzahldertiere.Unbekannt) //0
				{
					Ergebnisse.ZeigeEingabenHund1 = false;
					Ergebnisse.ZeigeEingabenHund2 = false;
					Ergebnisse.ZeigeEingabenHund3 = false;
					Ergebnisse.ZeigeEingabenHund4 = false;
					Ergebnisse.ZeigeEingabenHund5 = false;
					Ergebnisse.ZeigeEingabenHund6 = false;
				}
				else if (anzahldertiere == eanzahldertiere.NUMBER_1) //1
				{
					Ergebnisse.ZeigeEingabenHund1 = true;
					Ergebnisse.ZeigeEingabenHund2 = false;
					Ergebnisse.ZeigeEingabenHund3 = false;
					Ergebnisse.ZeigeEingabenHund4 = false;
					Ergebnisse.ZeigeEingabenHund5 = false;
					Ergebnisse.ZeigeEingabenHund6 = false;
				}
				else if (anzahldertiere == eanzahldertiere.NUMBER_2) //2
				{
					Ergebnisse.ZeigeEingabenHund1 = true;
					Ergebnisse.ZeigeEingabenHund2 = true;
					Ergebnisse.ZeigeEingabenHund3 = false;
					Ergebnisse.ZeigeEingabenHund4 = false;
					Ergebnisse.ZeigeEingabenHund5 = false;
					Ergebnisse.ZeigeEingabenHund6 = false;
				}
				else if (anzahldertiere == eanzahldertiere.NUMBER_3) //3
				{
					Ergebnisse.ZeigeEingabenHund1 = true;
					Ergebnisse.ZeigeEingabenHund2 = true;
					Ergebnisse.ZeigeEingabenHund3 = true;
					Ergebnisse.ZeigeEingabenHund4 = false;
					Ergebnisse.ZeigeEingabenHund5 = false;
					Ergebnisse.ZeigeEingabenHund6 = false;
				}
				else if (anzahldertiere == eanzahldertiere.NUMBER_4) //4
				{
					Ergebnisse.ZeigeEingabenHund1 = true;
					Ergebnisse.ZeigeEingabenHund2 = true;
					Ergebnisse.ZeigeEingabenHund3 = true;
					Ergebnisse.ZeigeEingabenHund4 = true;
					Ergebnisse.ZeigeEingabenHund5 = false;
					Ergebnisse.ZeigeEingabenHund6 = false;
				}
				else if (anzahldertiere == eanzahldertiere.NUMBER_5) //5
				{
					Ergebnisse.ZeigeEingabenHund1 = true;
					Ergebnisse.ZeigeEingabenHund2 = true;
					Ergebnisse.ZeigeEingabenHund3 = true;
					Ergebnisse.ZeigeEingabenHund4 = true;
					Ergebnisse.ZeigeEingabenHund5 = true;
					Ergebnisse.ZeigeEingabenHund6 = false;
				}
				else if (anzahldertiere == eanzahldertiere.NUMBER_6) //6
				{
					Ergebnisse.ZeigeEingabenHund1 = true;
					Ergebnisse.ZeigeEingabenHund2 = true;
					Ergebnisse.ZeigeEingabenHund3 = true;
					Ergebnisse.ZeigeEingabenHund4 = true;
					Ergebnisse.ZeigeEingabenHund5 = true;
					Ergebnisse.ZeigeEingabenHund6 = true;
				}
			}
			else if (artdestieres == eartdestieres.Pferd)
			{
				Ergebnisse.ZeigeEingabenHunde = false;
				Ergebnisse.ZeigeEingabenPferd = true;
			}
            else
            {
				// Any other animal type hides both input groups.
				Ergebnisse.ZeigeEingabenHunde = false;
				Ergebnisse.ZeigeEingabenPferd = false;
			}
		}

        // Personendaten
            [MMXMLParser(0, 1, "")]
        	public string Info_zu_Hunderassen { get; set; } = "";
        	[MMXMLParser(0, 1, "")]
        	public string TIE { get; set; } = "";
        	[MMXMLParser(0, 1, "")]
        	public ebeamte beamte { get; set; } = ebeamte.Normal;
        	[MMXMLParser(0, 1, "")]
        	public string alter { get; set; } = "";
        	[MMXMLParser(0, 1, "")]
        	public ealter2 alter2 { get; set; }
        	[MMXMLParser(0, 1, "")]
        	public eJaNeinOptional sb { get; set; } = eJaNeinOptional.Nein;
        
        // Tierangaben
            private eartdestieres _artdestieres = eartdestieres.Hund;
            /// <summary>
            /// The setter calls Update on every assignment, even when the value is unchanged.
            /// Assigning artdestieres thus recomputes all flags from both animal inputs.
            /// </summary>
            [MMXMLParser(0, 1, "")]
            public eartdestieres artdestieres { get { return _artdestieres; } set { _artdestieres = value; Update(); } }
            
            /// <summary>
            /// Starts at NUMBER_1 without any flag being written; the first dog block is shown only
            /// after a setter has run Update.
            /// </summary>
            private eanzahldertiere _anzahldertiere = eanzahldertiere.NUMBER_1;
            /// <summary>
            /// Update runs only when the count actually changes, so reassigning the default
            /// NUMBER_1 on a fresh object leaves the per-dog flags untouched. Setting artdestieres
            /// afterwards still recomputes them with the stored count.
            /// </summary>
            [MMXMLParser(0, 1, "")]
            public eanzahldertiere anzahldertiere { get { return _anzahldertiere; }
            	set {  if (value != _anzahldertiere) { _anzahldertiere = value; Update(); } }  }
        
        // Hunde
            [MMXMLParser(0, 1, "")]
            public string Rasse_Tier1 { get; set; } = "";
            
            /// <summary>
            /// The Nein default is not mirrored into ZeigeEingabenHund1Mischling until the setter
            /// runs.
            /// </summary>
            private eJaNeinOptional _mischling_hund1 = eJaNeinOptional.Nein;
            [MMXMLParser(0, 1, "")]
            public eJaNeinOptional mischling_hund1
            {
                get { return _mischling_hund1; }
                // Every assignment rewrites the crossbreed flag: Ja shows the extra first-dog
                // input, while Nein or any other eJaNeinOptional value hides it. Dogs 2 to 6
                // follow the same pattern, and each setter writes only its own numbered flag.
                set { _mischling_hund1 = value;
                    if (value == eJaNeinOptional.Ja)
                        Ergebnisse.ZeigeEingabenHund1Mischling = true;
                    else
                        Ergebnisse.ZeigeEingabenHund1Mischling = false;
                }
            }
            
        	[MMXMLParser(0, 1, "")]
        	public string Rasse_Tier1a { get; set; } = "";
        	
            [MMXMLParser(0, 1, "")]
        	public string Rasse_Tier2 { get; set; } = "";
        	
            private eJaNeinOptional _mischling_hund2 = eJaNeinOptional.Nein;
            [MMXMLParser(0, 1, "")]
            public eJaNeinOptional mischling_hund2
            {
                get { return _mischling_hund2; }
                set { _mischling_hund2 = value;
                    if (value == eJaNeinOptional.Ja)
                        Ergebnisse.ZeigeEingabenHund2Mischling = true;
                    else
                        Ergebnisse.ZeigeEingabenHund2Mischling = false;
                }
            }
            
        	[MMXMLParser(0, 1, "")]
        	public string Rasse_Tier2a { get; set; } = "";
        	
            [MMXMLParser(0, 1, "")]
        	public string Rasse_Tier3 { get; set; } = "";
        	
            private eJaNeinOptional _mischling_hund3 = eJaNeinOptional.Nein;
            [MMXMLParser(0, 1, "")]
            public eJaNeinOptional mischling_hund3
            {
                get { return _mischling_hund3; }
                set { _mischling_hund3 = value;
                    if (value == eJaNeinOptional.Ja)
                        Ergebnisse.ZeigeEingabenHund3Mischling = true;
                    else
                        Ergebnisse.ZeigeEingabenHund3Mischling = false;
                }
            }
            
            [MMXMLParser(0, 1, "")]
        	public string Rasse_Tier3a { get; set; } = "";
        	
            [MMXMLParser(0, 1, "")]
        	public string Rasse_Tier4 { get; set; } = "";
        	
            private eJaNeinOptional _mischling_hund4 = eJaNeinOptional.Nein;
            [MMXMLParser(0, 1, "")]
            public eJaNeinOptional mischling_hund4
            {
                get { return _mischling_hund4; }
                set { _mischling_hund4 = value;
                    if (value == eJaNeinOptional.Ja)
                        Ergebnisse.ZeigeEingabenHund4Mischling = true;
                    else
                        Ergebnisse.ZeigeEingabenHund4Mischling = false;
                }
            }
            
        	[MMXMLParser(0, 1, "")]
        	public string Rasse_Tier4a { get; set; } = "";
        	
            [MMXMLParser(0, 1, "")]
        	public string Rasse_Tier5 { get; set; } = "";
        	
            private eJaNeinOptional _mischling_hund5 = eJaNeinOptional.Nein;
            [MMXMLParser(0, 1, "")]
            public eJaNeinOptional mischling_hund5
            {
                get { return _mischling_hund5; }
                set { _mischling_hund5 = value;
                    if (value == eJaNeinOptional.Ja)
                        Ergebnisse.ZeigeEingabenHund5Mischling = true;
                    else
                        Ergebnisse.ZeigeEingabenHund5Mischling = false;
                }
            }
            
        	[MMXMLParser(0, 1, "")]
        	public string Rasse_Tier5a { get; set; } = "";
        	
            [MMXMLParser(0, 1, "")]
        	public string Rasse_Tier6 { get; set; } = "";
			
            private eJaNeinOptional _mischling_hund6 = eJaNeinOptional.Nein;
            [MMXMLParser(0, 1, "")]
            public eJaNeinOptional mischling_hund6
            {
                get { return _mischling_hund6; }
                set { _mischling_hund6 = value;
                    if (value == eJaNeinOptional.Ja)
                        Ergebnisse.ZeigeEingabenHund6Mischling = true;
                    else
                        Ergebnisse.ZeigeEingabenHund6Mischling = false;
                }
            }
            
        	[MMXMLParser(0, 1, "")]
        	public string Rasse_Tier6a { get; set; } = "";

			// Angebotsdaten
			[MMXMLParser (0, 1, "")]
			public elaufzeit laufzeit { get; set; } = elaufzeit.NUMBER_1;
		
			[MMXMLParser (0, 1, "")]
			public evorvers5 vorvers5 { get; set; } = evorvers5.nein;
		
			/// <summary>
			/// Backing field for schaeden5, declared apart from its property. It starts at _MINUS_,
			/// which the setter treats as all-hidden, but no flags are written at construction.
			/// </summary>
			private eschaeden5 _schaeden5 = eschaeden5._MINUS_;
		
			[MMXMLParser (0, 1, "")]
			public string rabattangaben { get; set; } = "";

		[MMXMLParser (0, 1, "")]
		public eschaeden5 schaeden5 { 
			get { return _schaeden5;} 
			// Maps the selected claim count to the four ZeigeSchaden flags, switching on the first
			// N and off the rest. For example, NUMBER_2 sets ZeigeSchaden1 and ZeigeSchaden2 true
			// and ZeigeSchaden3 and ZeigeSchaden4 false, while _MINUS_ and NUMBER_0 both hide all
			// four. A value that matches no branch is still stored but leaves all four flags
			// unchanged.
			set { _schaeden5 = value;
                if (value == eschaeden5._MINUS_ ||
					value == eschaeden5.NUMBER_0)
				{
					Ergebnisse.ZeigeSchaden1 = false;
					Ergebnisse.ZeigeSchaden2 = false;
					Ergebnisse.ZeigeSchaden3 = false;
					Ergebnisse.ZeigeSchaden4 = false;
				}
				else if (value == eschaeden5.NUMBER_1)
				{
					Ergebnisse.ZeigeSchaden1 = true;
					Ergebnisse.ZeigeSchaden2 = false;
					Ergebnisse.ZeigeSchaden3 = false;
					Ergebnisse.ZeigeSchaden4 = false;
				}
				else if (value == eschaeden5.NUMBER_2)
				{
					Ergebnisse.ZeigeSchaden1 = true;
					Ergebnisse.ZeigeSchaden2 = true;
					Ergebnisse.ZeigeSchaden3 = false;
					Ergebnisse.ZeigeSchaden4 = false;
				}
				else if (value == eschaeden5.NUMBER_3)
				{
					Ergebnisse.ZeigeSchaden1 = true;
					Ergebnisse.ZeigeSchaden2 = true;
					Ergebnisse.ZeigeSchaden3 = true;
					Ergebnisse.ZeigeSchaden4 = false;
				}
				else if (value == eschaeden5.NUMBER_4)
				{
					Ergebnisse.ZeigeSchaden1 = true;
					Ergebnisse.ZeigeSchaden2 = true;
					Ergebnisse.ZeigeSchaden3 = true;
					Ergebnisse.ZeigeSchaden4 = true;
				}
			}
		}

		/// <summary>
		/// The four per-year claim inputs are plain properties. Their values are not checked
		/// against schaeden5, so hidden ones keep whatever was last assigned.
		/// </summary>
		[MMXMLParser (0, 1, "")]
		public eschaden1jahr schaden1jahr { get; set; } = eschaden1jahr._MINUS_;
		
		[MMXMLParser (0, 1, "")]
		public eschaden2jahr schaden2jahr { get; set; } = eschaden2jahr._MINUS_;
		
		[MMXMLParser (0, 1, "")]
		public eschaden3jahr schaden3jahr { get; set; } = eschaden3jahr._MINUS_;

		[MMXMLParser (0, 1, "")]
		public eschaden4jahr schaden4jahr { get; set; } = eschaden4jahr._MINUS_;
		
		[MMXMLParser (0, 1, "")]
		public epapierlos papierlos { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional chipnr { get; set; } = eJaNeinOptional.Nein;
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional lebensnr { get; set; } = eJaNeinOptional.Nein;
		
		[MMXMLParser (0, 1, "")]
		public string telefonberatung { get; set; } = "";
		
		[MMXMLParser (0, 1, "")]
		public string fehlendeadresse { get; set; } = "";

			// Kombirabatt
			[MMXMLParser (0, 1, "")]
			public string subheader_kombirabatt { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public string kombirabatt_infotext { get; set; } = "";
		
			/// <summary>
			/// Plain yes/no inputs with no setter logic; unlike the mischling setters, assigning
			/// them changes nothing in Ergebnisse.
			/// </summary>
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional kombirabatte { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrPHV { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrTIE { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrHUG { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrOEL { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrWG { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrWGGLS { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrHR { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrHRGLS { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrUNF { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrRS { get; set; } = eJaNeinOptional.Nein;
		
			/// <summary>
			/// Has no initializer, so it starts at default(eHauptP_add), the member whose
			/// underlying value is 0. The same holds for alter2, papierlos and rasse_pferd_v.
			/// </summary>
			[MMXMLParser (0, 1, "")]
			public eHauptP_add HauptP_add { get; set; }

		// Risikoangaben (haeufig Tarif.v Ausgaben)
			[MMXMLParser (0, 1, "")]
			public evs_v vs_v { get; set; } = evs_v.NUMBER_1000000;
		
			/// <summary>
			/// The risk inputs from here on are plain auto-properties with fixed defaults and no
			/// effect on Ergebnisse.
			/// </summary>
			[MMXMLParser (0, 1, "")]
			public evsv_v vsv_v { get; set; } = evsv_v.NUMBER_0;
		
			[MMXMLParser (0, 1, "")]
			public evsm_v vsm_v { get; set; } = evsm_v.NUMBER_0;
		
			[MMXMLParser (0, 1, "")]
			public evsmbeh_v vsmbeh_v { get; set; } = evsmbeh_v.NUMBER_0;
		
			[MMXMLParser (0, 1, "")]
			public evsmp_v vsmp_v { get; set; } = evsmp_v.NUMBER_0;
		
			[MMXMLParser (0, 1, "")]
			public evsmbep_v vsmbep_v { get; set; } = evsmbep_v.NUMBER_0;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional sport_v { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional pferderennen_v { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public evors_v vors_v { get; set; } = evors_v.nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional verein_v { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional kutsch_v { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eschul_v schul_v { get; set; } = eschul_v.nein;
		
			[MMXMLParser (0, 1, "")]
			public eflur_v flur_v { get; set; } = eflur_v.nein;
		
			[MMXMLParser (0, 1, "")]
			public efremd_v fremd_v { get; set; } = efremd_v.nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional reitpass_v { get; set; } = eJaNeinOptional.Nein;
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional tier_nebenberuf_v { get; set; } = eJaNeinOptional.Nein;



    	/// <summary>
    	/// Free-text input that defaults to the empty string rather than null, like every string
    	/// property in this class.
    	/// </summary>
    	[MMXMLParser(0, 1, "")]
    	public string beitragsrelevant_v { get; set; } = "";
    	[MMXMLParser(0, 1, "")]
    	public string leistungsrelevant_v { get; set; } = "";
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional pferd_stockmass_v { get; set; } = eJaNeinOptional.Nein;
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional hund_schule_v { get; set; } = eJaNeinOptional.Nein;
		
		[MMXMLParser (0, 1, "")]
		public epferd_reiten_v pferd_reiten_v { get; set; } = epferd_reiten_v.nein;
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional pferd_reitbeteiligung_v { get; set; } = eJaNeinOptional.Nein;
    	
    	// RISKOAENDERUNG

    	
		[MMXMLParser (0, 1, "")]
		public erasse_pferd_v rasse_pferd_v { get; set; }
    }
}
