/*
 * Declares the same pet-owner inputs as TierhalterEingaben, with the same names, types and
 * MMXMLParser attributes, but only as plain auto-properties. There is no Ergebnisse property, no
 * Update method and no setter logic, so assigning artdestieres, anzahldertiere, a mischling_hund
 * value or schaeden5 only stores the value. Strings start empty, while no enum property has an
 * initializer. Each enum property therefore starts at the enum's zero value, which need not match
 * the explicit defaults in TierhalterEingaben.
 */
using GarviTra.Tierhalter.Enums;
using Finanzplaner.SharedEnums;

namespace GarviTra.Tierhalter
{
#pragma warning disable CS1591
	/// <summary>
	/// Derives from the same Input base as TierhalterEingaben. The two classes are separate types,
	/// so a value set on an instance of one is not seen by an instance of the other.
	/// </summary>
	public class TierhalterEingabenGenerated : Input
	{
		[MMXMLParser (0, 1, "")]
		public string Info_zu_Hunderassen { get; set; } = "";
		
		[MMXMLParser (0, 1, "")]
		public string TIE { get; set; } = "";

			// Personendaten
			[MMXMLParser (0, 1, "")]
			public ebeamte beamte { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public string alter { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public ealter2 alter2 { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional sb { get; set; }

			// Tierangaben
			[MMXMLParser (0, 1, "")]
			public eartdestieres artdestieres { get; set; }
		
			/// <summary>
			/// In TierhalterEingaben this starts at NUMBER_1 and a change triggers Update. Here it
			/// starts at default(eanzahldertiere), and a change has no other effect.
			/// </summary>
			[MMXMLParser(0, 1, "")]
			public eanzahldertiere anzahldertiere { get; set; }

       // Hunde
            [MMXMLParser (0, 1, "")]
            public string Rasse_Tier1 { get; set; } = "";
		
			/// <summary>
			/// Stores the crossbreed answer only; nothing here corresponds to the flag that
			/// TierhalterEingaben sets for Ja. The same applies to dogs 2 to 6.
			/// </summary>
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional mischling_hund1 { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier1a { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier2 { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional mischling_hund2 { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier2a { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier3 { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional mischling_hund3 { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier3a { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier4 { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional mischling_hund4 { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier4a { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier5 { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional mischling_hund5 { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier5a { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier6 { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional mischling_hund6 { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public string Rasse_Tier6a { get; set; } = "";

			// Angebotsdaten
			[MMXMLParser (0, 1, "")]
			public elaufzeit laufzeit { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public evorvers5 vorvers5 { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public string rabattangaben { get; set; } = "";
		
		/// <summary>
		/// Has no mapping to ZeigeSchaden flags; the value is kept as given, including counts that
		/// TierhalterEingaben would use to show the per-year claim inputs.
		/// </summary>
		[MMXMLParser (0, 1, "")]
		public eschaeden5 schaeden5 { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public eschaden1jahr schaden1jahr { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public eschaden2jahr schaden2jahr { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public eschaden3jahr schaden3jahr { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public eschaden4jahr schaden4jahr { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public epapierlos papierlos { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional chipnr { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional lebensnr { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public string telefonberatung { get; set; } = "";
		
		[MMXMLParser (0, 1, "")]
		public string fehlendeadresse { get; set; } = "";

			// Kombirabatt
			[MMXMLParser (0, 1, "")]
			public string subheader_kombirabatt { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public string kombirabatt_infotext { get; set; } = "";
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional kombirabatte { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrPHV { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrTIE { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrHUG { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrOEL { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrWG { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrWGGLS { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrHR { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrHRGLS { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrUNF { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional KrRS { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eHauptP_add HauptP_add { get; set; }

		// Risikoangaben (haeufig Tarif.v Ausgaben)
			[MMXMLParser (0, 1, "")]
			public evs_v vs_v { get; set; }
		
			/// <summary>
			/// The risk inputs from here down have no initializers. An instance on which they are
			/// never assigned holds each enum's zero value, while TierhalterEingaben starts them at
			/// named members such as NUMBER_0 or nein.
			/// </summary>
			[MMXMLParser (0, 1, "")]
			public evsv_v vsv_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public evsm_v vsm_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public evsmbeh_v vsmbeh_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public evsmp_v vsmp_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public evsmbep_v vsmbep_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional sport_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional pferderennen_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public evors_v vors_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional verein_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional kutsch_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eschul_v schul_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eflur_v flur_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public efremd_v fremd_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional reitpass_v { get; set; }
		
			[MMXMLParser (0, 1, "")]
			public eJaNeinOptional tier_nebenberuf_v { get; set; }



    	/// <summary>
    	/// Free-text risk inputs; like every string here they start empty, matching
    	/// TierhalterEingaben.
    	/// </summary>
    	[MMXMLParser(0, 1, "")]
    	public string beitragsrelevant_v { get; set; } = "";
    	[MMXMLParser(0, 1, "")]
    	public string leistungsrelevant_v { get; set; } = "";
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional pferd_stockmass_v { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional hund_schule_v { get; set; }
		
		[MMXMLParser (0, 1, "")]
		public epferd_reiten_v pferd_reiten_v { get; set; }
		
		/// <summary>
		/// Stores the value only. The horse-related inputs are not tied to artdestieres in this
		/// class, so they keep their values whatever animal type is set.
		/// </summary>
		[MMXMLParser (0, 1, "")]
		public eJaNeinOptional pferd_reitbeteiligung_v { get; set; }
    	
    	// RISKOAENDERUNG

    	
		[MMXMLParser (0, 1, "")]
		public erasse_pferd_v rasse_pferd_v { get; set; }
    }
#pragma warning restore CS1591
}
