/*
 * Supplies fixed German tooltip texts for the input fields of the house and landowner liability
 * form, one read-only static property per field. Each property name is the field name plus the
 * suffix "TT", and each getter returns a new reference to the same string literal on every call,
 * with no state or call order involved.
 */
namespace GarviTra.HausUndGrundbesitzerhaftpflicht
{
	/// <summary>
	/// Static, so callers read texts directly, such as
	/// HausUndGrundbesitzerhaftpflichtTooltips.leerstandTT, without creating an instance.
	/// </summary>
	public static class HausUndGrundbesitzerhaftpflichtTooltips
	{
		public static string eigentumsartTT { get {return "Alleineigentum oder Gemeinschaft von Wohneigentümern, Hausverwaltungen etc. "; } }
		public static string risikoartTT { get {return "Wählen Sie hier die Art des zu versichernden Objektes. "; } }
		public static string bruttomieteTT { get {return "Jahresbruttomiete ist die Miete incl. aller Nebenkosten "; } }
		public static string gewerbeflaecheTT { get {return "Gewerbefläche qm "; } }
		/// <summary>
		/// Counting rule shown to the user: a single-family house with one granny flat counts as
		/// two units.
		/// </summary>
		public static string wesTT { get {return "Eine WE ist eine abgeschlossene Wohnung. Ein Einfamilienhaus mit Einliegerwohnung sind 2 WEs. "; } }
		/// <summary>
		/// Worked rule from the text: a tenant using 250 qm gives 250/100 = 2.5, rounded up to 3
		/// commercial units; 100 qm gives exactly 1.
		/// </summary>
		public static string anzgewehTT { get {return "Eine Gewerbeeinheit ist max. 100 qm gross. Wenn ein Mieter mehr als 100qm nutzt ermittelt man die Einheiten Aufrunden(qm/100). "; } }
		public static string anzefhTT { get {return "Wieviel vermietet EFH möchten Sie versichern? "; } }
		public static string mstrasseTT { get {return "Tragen Sie hier die Meter der Straßenfront ein. "; } }
		public static string anzetwTT { get {return "Es müssen alle ETW in einem Haus versichert sein, die Ihnen gehören. "; } }
		public static string flaecheTT { get {return "Wieviel qm Grundfläche hat das Grundstück "; } }
		public static string garagenTT { get {return "Geben Sie hier bitte die Anzahl und Garagen oder Stellplätze an, die sich auf den zu versichernden Grundstück befinden. "; } }
		/// <summary>
		/// The text warns that vacancy may change the premium, so it goes with the leerstand
		/// selection.
		/// </summary>
		public static string leerstandTT { get {return "Aufgrund des Leerstandes muss der Antrag individuell geprüft werden. Es kann zu Beitragsabweichungen kommen. "; } }
		public static string laufzeitTT { get {return "Laufzeiten von mehr als einem Jahr führen bei vielen Anbietern zu Beitragsnachlässen zwischen 5% und 10%. "; } }
		public static string schaeden5TT { get {return "Bei Schadenfreiheit gibt es für bei einigen Tarife einen Nachlass. "; } }
		/// <summary>
		/// This and the next three getters return a single space rather than an empty string, so
		/// their fields have no real help text.
		/// </summary>
		public static string telefonberatungTT { get {return " "; } }	
		public static string fehlendeadresseTT { get {return " "; } }	
		public static string subheader_kombirabattTT { get {return " "; } }	
		public static string kombirabatt_infotextTT { get {return " "; } }	
		/// <summary>
		/// Explains the multi-contract discount; the Kr* properties below belong to the individual
		/// contract checkboxes.
		/// </summary>
		public static string kombirabatteTT { get {return "Welche Verträge haben Sie schon oder haben vor, sie zu versichern? Je mehr Verträge Sie bei einer Gesellschaft haben, umso günstiger wird der Preis. "; } }
		/// <summary>
		/// The ten Kr* getters return identical sentences, but each is its own literal, so editing
		/// one leaves the others unchanged.
		/// </summary>
		public static string KrPHVTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrTIETT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrHUGTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrOELTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrWGTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrWGGLSTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrHRTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrHRGLSTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrUNFTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
		public static string KrRSTT { get {return "Klicken Sie hier, wenn Sie diese Versicherung schon besitzen oder diese neu beantragen möchten. "; } }	
	}
}
