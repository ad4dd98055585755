namespace GarviTra.Hausrat
{
	/// <summary>
	/// Hausrat Eingaben
	/// </summary>
	public class HausratEingaben : Input
	{

		/// <summary>Geburtsdatum</summary>
		[MMXMLParser(0, 1, "")]
		public string geburtsdatum { get; set; } = "" ;


		/// <summary>Ort</summary>
		[MMXMLParser(0, 1, "")]
		public string ort { get; set; } 


		/// <summary>Straße</summary>
		[MMXMLParser(0, 1, "")]
		public string strasse { get; set; } 


		/// <summary>Hausnummer</summary>
		[MMXMLParser(0, 1, "")]
		public string hnr { get; set; } = "" ;


		/// <summary>Postleitzahl</summary>
		[MMXMLParser(0, 1, "")]
		public string plz { get; set; } = "" ;


		/// <summary>etage</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.eetage etage { get; set; } 


		/// <summary>uver_v</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.euver_v uver_v { get; set; } 


		/// <summary>ues_v</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.eues_v ues_v { get; set; } 


		/// <summary>whg</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.ewhg whg { get; set; } 


		/// <summary>Wohnfläche</summary>
		[MMXMLParser(0, 1, "")]
		public string wohnfl { get; set; } = "" ;


		/// <summary>wohnfl_kg</summary>
		[MMXMLParser(0, 1, "")]
		public string wohnfl_kg { get; set; } = "" ;


		/// <summary>Kellerfläche</summary>
		[MMXMLParser(0, 1, "")]
		public string kellerfl { get; set; } = "" ;


		/// <summary>glas</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional glas { get; set; } 


		/// <summary>ceran</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.eceran ceran { get; set; } 


		/// <summary>elementarschutz hinzunehmen?</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional elem { get; set; } 


		/// <summary>Grobe Fahrlässigkeit mitversichern?</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional grob { get; set; } 


		/// <summary>HauptP_add</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.eHauptP_add HauptP_add { get; set; } 


		/// <summary>rauch_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional rauch_v { get; set; } 


		/// <summary>kfz_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional kfz_v { get; set; } 


		/// <summary>bank_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional bank_v { get; set; } 


		/// <summary>dgar_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional dgar_v { get; set; } 


		/// <summary>dkle_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional dkle_v { get; set; } 


		/// <summary>was_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional was_v { get; set; } 


		/// <summary>seng_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional seng_v { get; set; } 


		/// <summary>waver_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional waver_v { get; set; } 


		/// <summary>arb_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional arb_v { get; set; } 


		/// <summary>hot_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional hot_v { get; set; } 


		/// <summary>bauart</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.ebauart bauart { get; set; } 


		/// <summary>Welche Laufzeit soll der Vertrag haben</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.elaufzeit laufzeit { get; set; } 


		/// <summary>selbst</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional selbst { get; set; } 


		/// <summary>Schadenfreiheit?</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.eschaeden5 schaeden5 { get; set; } 


		/// <summary>vorvers5</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.evorvers5 vorvers5 { get; set; } 


		/// <summary>papierlos</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.epapierlos papierlos { get; set; } 


		/// <summary>Kombi-/mehrfachrabatt ?</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional kombirabatte { get; set; } 


		/// <summary>KrPHV</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrPHV { get; set; } 


		/// <summary>KrTIE</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrTIE { get; set; } 


		/// <summary>KrHUG</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrHUG { get; set; } 


		/// <summary>KrOEL</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrOEL { get; set; } 


		/// <summary>Wohngebäudeversicherung</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrWG { get; set; } 


		/// <summary>KrWGGLS</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrWGGLS { get; set; } 


		/// <summary>Hausratversicherung</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrHR { get; set; } 


		/// <summary>KrHRGLS</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrHRGLS { get; set; } 


		/// <summary>Unfallversicherung</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrUNF { get; set; } 


		/// <summary>Rechtsschutzversicherung</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional KrRS { get; set; } 


		/// <summary>evors_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional evors_v { get; set; } 


		/// <summary>dieb_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional dieb_v { get; set; } 


		/// <summary>dkfz_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional dkfz_v { get; set; } 


		/// <summary>sich_v</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.esich_v sich_v { get; set; } 


		/// <summary>meld_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional meld_v { get; set; } 


		/// <summary>bewo_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional bewo_v { get; set; } 


		/// <summary>tres_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional tres_v { get; set; } 


		/// <summary>feu_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional feu_v { get; set; } 


		/// <summary>reis_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional reis_v { get; set; } 


		/// <summary>all_v</summary>
		[MMXMLParser(0, 1, "")]
		public eJaNeinOptional all_v { get; set; } 


		/// <summary>alter</summary>
		[MMXMLParser(0, 1, "")]
		public string alter { get; set; } = "" ;


		/// <summary>beamte</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.ebeamte beamte { get; set; } = Enums.ebeamte.Normal ;


		/// <summary>verssummeauto</summary>
		[MMXMLParser(0, 1, "")]
		public Enums.everssummeauto verssummeauto { get; set; } = Enums.everssummeauto.auto ;


		/// <summary>verssumme</summary>
		[MMXMLParser(0, 1, "")]
		public string verssumme { get; set; } = "" ;


		/// <summary>fahrrad</summary>
		[MMXMLParser(0, 1, "")]
		public string fahrrad { get; set; } = "" ;


		/// <summary>aquariumliter</summary>
		[MMXMLParser(0, 1, "")]
		public string aquariumliter { get; set; } = "" ;


		/// <summary>bauart_text_link</summary>
		[MMXMLParser(0, 1, "")]
		public string bauart_text_link { get; set; } = "" ;


		/// <summary>bauart_link</summary>
		[MMXMLParser(0, 1, "")]
		public string bauart_link { get; set; } = "" ;


		/// <summary>rabattangaben</summary>
		[MMXMLParser(0, 1, "")]
		public string rabattangaben { get; set; } = "" ;


		/// <summary>telefonberatung</summary>
		[MMXMLParser(0, 1, "")]
		public string telefonberatung { get; set; } = "" ;


		/// <summary>fehlendeadresse</summary>
		[MMXMLParser(0, 1, "")]
		public string fehlendeadresse { get; set; } = "" ;


		/// <summary>subheader_kombirabatt</summary>
		[MMXMLParser(0, 1, "")]
		public string subheader_kombirabatt { get; set; } = "" ;


		/// <summary>kombirabatt_infotext</summary>
		[MMXMLParser(0, 1, "")]
		public string kombirabatt_infotext { get; set; } = "" ;


		/// <summary>werts_v</summary>
		[MMXMLParser(0, 1, "")]
		public string werts_v { get; set; } = "" ;


	}
}
