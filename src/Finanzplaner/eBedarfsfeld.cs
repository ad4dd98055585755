using Finanzplaner.Allgemein;

namespace Finanzplaner
{
	/// <summary>
	///    # Krankheit und Pflege: arbeitsunfähig -> zus Einkommen, Pflege -> zusätzl Kosten (ambulant/stationär)
	///    # Haftung und Rechtsschutz / Vermögensschutz: Haftung mit Schwerpunkt Privatbereich
	///    # Unfallkosten: Fahren-Laufen-Schwimmen, bei Behinderung: Krankenhaustagegeld..., unfallbedingte hohe Kosten (Rehabilitation...)
	///    # Arbeitskraftverlust: kurzfristiger Verlust des Einkommens und langfristig auch im Ruhestand....
	///    # Reisen/Zahnbehandlung im Ausland:  
	///    # Mobilität: KFZ-Versicherung
	///    # Zahnzusatzversicherung: z.B. 75% der Zahlungen für Zahnersatz, Implantate, Zahnreinigung ....
	///    # Wohnung/Ein- und Mehrfamilienhaus: Gebäude-, Hausrat-, Umweltschäden ...
	///    # Partner*in und ggf. Kinder: (Todes- und Invaliditätsschutz, Ehe benachteiligt => Schutz für alleinlebende Restpartner*in) => siehe 1.1.4
	///    # Vermögensbilanz: (SV-Guthaben DRV ermitteln, Nicht-SV-Guthaben BAV, Privat ermitteln, Vermögenswerte berücksichtigen (Immobilien, KFZ+Wert ...)
	///    (Ablauf Schuldenfreiheit, Schulden im Ruhestand, Wealth-Planning)
	///    # Arbeitgeberversorgung
	///    # Sparen und Anlegen (weitere Anlagen berücksichtigen)...
	/// </summary>
	public enum eBedarfsfeld
	{
		/// <summary>
		/// Values 0 to 8 follow the display order of the need fields. The summary above lists
		/// topics in a different order and also covers some that have no member here.
		/// </summary>
		[StringValue("Krankheit und Pflege (K & P)")]
		KrankheitUndPflege = 0,
		[StringValue("Haftung und Rechtsschutz / Vermögensschutz (H & R)")]
		HaftungUndRechtsschutzVermoegensschutz = 1,

		[StringValue("Arbeitskraftverlust (AKV)")]
		Arbeitskraftverlust = 2,

		[StringValue("Partner*in und ggf. Kinder (P & K)")]
		PartnerKinder = 3,

		[StringValue("Mobilität und Reisen (M & R)")]
		MobilitaetReisen = 4,

		[StringValue("Haus und Wohnung (H & W)")]
		HausWohnung = 5,


		[StringValue("Liquidität und Vermögensbilanz (L & V)")]
		LiquiditaetVermoegensbilanz = 6,

		[StringValue("Vorsorge für das Alter (AV)")]
		VorsorgeFuerDasAlter = 7,

		[StringValue("Sparen und Vermögensbildung (S & V)")]
		SparenUndVermoegensbildung = 8


	}
}
