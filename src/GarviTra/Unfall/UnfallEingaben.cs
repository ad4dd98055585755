/*
 * Holds one set of form inputs as mutable properties, nearly all marked with MMXMLParser; strings
 * default to an empty string and enums to a fixed default member. The constructor allocates
 * Ergebnisse and the five UnfallEingabenPerson objects, so none of them is null after
 * construction. The only logic is the anz setter. It stores the chosen count and rewrites the
 * Ergebnisse flags that decide whether persons two to five are shown.
 */
using Finanzplaner;
using GarviTra.Unfall.Enums;

namespace GarviTra.Unfall
{
	public class UnfallEingaben : Input
	{
		/// <summary>
		/// Unlike every other public property here, this one carries no MMXMLParser attribute. The
		/// anz setter writes its ZeigePerson flags, so it must not be null when anz is assigned.
		/// Replacing it does not recompute the flags until anz is set again.
		/// </summary>
		public UnfallUIErgebnisse Ergebnisse { get; set; }

		/// <summary>
		/// Person1 to Person5 are created by the constructor. Whether Person2 to Person5 are shown
		/// follows from anz, while Person1 has no flag in this class.
		/// </summary>
		[MMXMLParser()]
		public UnfallEingabenPerson Person1 { get; set; }

		[MMXMLParser()]
		public UnfallEingabenPerson Person2 { get; set; }

		[MMXMLParser()]
		public UnfallEingabenPerson Person3 { get; set; }

		[MMXMLParser()]
		public UnfallEingabenPerson Person4 { get; set; }

		[MMXMLParser()]
		public UnfallEingabenPerson Person5 { get; set; }

		[MMXMLParser()]
		public string UNF
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string UNFEING
		{
			get;
			set;
		} = "";
		/// <summary>
		/// Backing field for anz. Its initializer does not run the anz setter, so no ZeigePerson
		/// flag is set from it at construction.
		/// </summary>
		private eanz _anz = eanz.NUMBER_1;
		[MMXMLParser()]
		public string PLZAntragssteller
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public ebeamte Tarifgruppe
		{
			get;
			set;
		} = ebeamte.Normal;
		[MMXMLParser()]
		public elaufzeit Laufzeit
		{
			get;
			set;
		} = elaufzeit.NUMBER_1;
		/// <summary>
		/// The besondere_zwN and gliedertaxe_zwN strings come in nine numbered pairs, each starting
		/// as an empty string.
		/// </summary>
		[MMXMLParser()]
		public string besondere_zw1
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw1
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string besondere_zw2
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw2
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string besondere_zw3
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw3
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string besondere_zw4
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw4
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string besondere_zw5
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw5
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string besondere_zw6
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw6
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string besondere_zw7
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw7
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string besondere_zw8
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw8
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string besondere_zw9
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string gliedertaxe_zw9
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string telefonberatung
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string fehlendeadresse
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string subheader_kombirabatt
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public string kombirabatt_infotext
		{
			get;
			set;
		} = "";
	
		[MMXMLParser()]
		public eJaNeinOptional kombirabatte
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrPHV
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrTIE
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrHUG
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrOEL
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrWG
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrWGGLS
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrHR
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrHRGLS
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrUNF
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional KrRS
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eHauptP_add HauptP_add
		{
			get;
			set;
		} = eHauptP_add._MINUS__MINUS__MINUS_;
		[MMXMLParser()]
		public string eins
		{
			get;
			set;
		} = "";
		[MMXMLParser()]
		public eberg_v berg_v
		{
			get;
			set;
		} = eberg_v.nein;
		[MMXMLParser()]
		public egift_v gift_v
		{
			get;
			set;
		} = egift_v.nein;
		[MMXMLParser()]
		public ealk_v alk_v
		{
			get;
			set;
		} = ealk_v.nein;
		[MMXMLParser()]
		public estral_v stral_v
		{
			get;
			set;
		} = estral_v.nein;
		[MMXMLParser()]
		public etauch_v tauch_v
		{
			get;
			set;
		} = etauch_v.nein;
		[MMXMLParser()]
		public erett_v rett_v
		{
			get;
			set;
		} = erett_v.nein;
		[MMXMLParser()]
		public ekgif_v kgif_v
		{
			get;
			set;
		} = ekgif_v.nein;
		[MMXMLParser()]
		public eJaNeinOptional schul_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional sofo_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional haus_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional zahn_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional insekt_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional leiupd_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional nahr_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional gtax_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional mitw_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional frist_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional kap_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional ngeld_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional kraft_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional eigen_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		[MMXMLParser()]
		public eJaNeinOptional room_v
		{
			get;
			set;
		} = eJaNeinOptional.Nein;
		/// <summary>
		/// Property initializers have already run when this body starts. It only allocates the
		/// nested objects and does not assign anz, so the ZeigePerson flags keep whatever values a
		/// new UnfallUIErgebnisse has.
		/// </summary>
		public UnfallEingaben()
		{
			Ergebnisse = new UnfallUIErgebnisse();
			Person1 = new UnfallEingabenPerson();
			Person2 = new UnfallEingabenPerson();
			Person3 = new UnfallEingabenPerson();
			Person4 = new UnfallEingabenPerson();
			Person5 = new UnfallEingabenPerson();
		}

		[MMXMLParser()]
		public eanz anz
		{
			// Example: assigning eanz.NUMBER_3 stores it, clears all four flags, then sets
			// ZeigePersonZwei and ZeigePersonDrei, leaving Vier and Fuenf false.
			set
			{
				// A new value is stored only when it differs, but the flag update below runs on
				// every assignment, even a repeated one.
				if (value != _anz)
				{
					_anz = value;
				}

				// Clearing all four first means that lowering the count, say from NUMBER_5 to
				// NUMBER_2, hides persons three to five. Any value outside NUMBER_2 to NUMBER_5,
				// such as NUMBER_1, leaves all four false.
				Ergebnisse.ZeigePersonZwei = false;
				Ergebnisse.ZeigePersonDrei = false;
				Ergebnisse.ZeigePersonVier = false;
				Ergebnisse.ZeigePersonFuenf = false;
				// Each branch switches on every person up to the chosen count, so the shown
				// persons always form an unbroken run starting at person two.
				if (_anz == eanz.NUMBER_2)
				{
					Ergebnisse.ZeigePersonZwei = true;
				}
				else if (_anz == eanz.NUMBER_3)
				{
					Ergebnisse.ZeigePersonZwei = true;
					Ergebnisse.ZeigePersonDrei = true;
				}
				else if (_anz == eanz.NUMBER_4)
				{
					Ergebnisse.ZeigePersonZwei = true;
					Ergebnisse.ZeigePersonDrei = true;
					Ergebnisse.ZeigePersonVier = true;
				}
				else if (_anz == eanz.NUMBER_5)
				{
					Ergebnisse.ZeigePersonZwei = true;
					Ergebnisse.ZeigePersonDrei = true;
					Ergebnisse.ZeigePersonVier = true;
					Ergebnisse.ZeigePersonFuenf = true;
				}
			}
			// Returns the stored field without reading or changing Ergebnisse.
			get
			{
				return _anz;
			}
		}
	}
}
