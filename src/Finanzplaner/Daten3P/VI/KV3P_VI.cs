/*
 * Holds a person's health-insurance data on the 3P side and copies it to and from the kern objects
 * KV and Kind. Each property is a plain nullable field. Its Fall3PProp attribute carries the
 * label, GUI path and comment, and for amounts also a MinValue/MaxValue pair. All four conversion
 * methods follow one pattern: for each field they hand both current values and a setter for each
 * side to Fall_3PHelper.SetGet. ConvertToKern passes no direction, ConvertFromKern passes
 * eDirection.fromKern, and the helper decides which side is written. The insurance type does not
 * go through SetGet but through Krankenversicherung3pConverter.
 */
namespace Finanzplaner.Daten3P.VI
{
    using System;
    using Finanzplaner.Kundenverwaltung;
    using Finanzplaner.Daten3P.VI.Enums;
    using Finanzplaner.Daten3P.VI.Konverter;

    public sealed class KV3P_VI : IConvertibleToKern<KV>, IConvertibleToKern<KV, Fall_3PHelper>, IConvertibleFromKern<KV, KV3P_VI>, IConvertibleFromKern<KV, KV3P_VI, Fall_3PHelper>
        , IConvertibleToKern<Kind>, IConvertibleToKern<Kind, Fall_3PHelper>, IConvertibleFromKern<Kind, KV3P_VI>, IConvertibleFromKern<Kind, KV3P_VI, Fall_3PHelper>
    {
        public KV3P_VI() { }
        
		
		/// <summary>
		/// Null means no type is set; ConvertToKern passes it, together with the kern's current
		/// type, to Krankenversicherung3pConverter.ToKrankenversicherung.
		/// </summary>
		private eKrankenversicherung3P_VI? versicherungstyp;
		
		[Fall3PProp(NameGUI="Kranken­versicherungs­typ", UseForComparisonBav=true, PfadGUI="Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...", Kommentar="Der Krankenversicherungsstatus der Person (pflichtvers., freiwillig gesetzlich vers., privat vers. ...).", DatenTyp="eKrankenversicherung3P_VI (nullbar)", UseForComparisonRp=true)]
		public eKrankenversicherung3P_VI? Versicherungstyp
		{
			get { return versicherungstyp; }
			set { versicherungstyp = value; }
		} 
		
		/// <summary>
		/// The attribute declares 0 to 5000 per month, but the setter stores any value unchecked,
		/// including null and negative numbers.
		/// </summary>
		private double? pKV_BeitragBasisleistungen;
		
		[Fall3PProp(NameGUI="PKV-Beitrag Basis-/...leistungen mtl.", MaxValue="5000", PfadGUI="Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...", Kommentar="Mtl. Beitrag zu den Basisleistungen (inkl. eines eventuell vorhandenen AG-Zuschusses; ausgeblendet, wenn keine priv. KV).", DatenTyp="Double (nullbar)", MinValue="0")]
		public double? PKV_BeitragBasisleistungen
		{
			get { return pKV_BeitragBasisleistungen; }
			set { pKV_BeitragBasisleistungen = value; }
		} 
		
		private double? pKV_BeitragKomfortleistungen;
		
		[Fall3PProp(NameGUI="PKV-Beitrag .../Komfort­leistungen mtl.", MaxValue="5000", PfadGUI="Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...", Kommentar="Mtl. Beitrag zu den Komfortleistungen (inkl. eines eventuell vorhandenen AG-Zuschusses); ausgeblendet, wenn keine priv. KV).", DatenTyp="Double (nullbar)", MinValue="0")]
		public double? PKV_BeitragKomfortleistungen
		{
			get { return pKV_BeitragKomfortleistungen; }
			set { pKV_BeitragKomfortleistungen = value; }
		} 
		
		/// <summary>
		/// The declared range here is 0 to 500, a tenth of the range of the two PKV contribution
		/// fields above.
		/// </summary>
		private double? pKV_BeitragPflege;
		
		[Fall3PProp(NameGUI="Pflege-Gesamt­beitrag mtl.", MaxValue="500", PfadGUI="Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...", Kommentar="Mtl. Beitrag zur Pflegeversicherung (inkl. eines eventuell vorhandenen AG-Zuschusses; ausgeblendet, wenn keine priv. KV).", DatenTyp="Double (nullbar)", MinValue="0")]
		public double? PKV_BeitragPflege
		{
			get { return pKV_BeitragPflege; }
			set { pKV_BeitragPflege = value; }
		} 
		
		/// <summary>
		/// The declared range is 0 to 2000; like the other GKV fields it is copied only for KV,
		/// never for Kind.
		/// </summary>
		private double? gKV_Zusatzbeitrag;
		
		[Fall3PProp(NameGUI=".../GKV Zusatz­beitrag", MaxValue="2000", PfadGUI="Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...", Kommentar="Arbeitnehmer-Zusatzbeitrag (ausgeblendet, wenn keine gesetzl. KV).", DatenTyp="Double (nullbar)", MinValue="0")]
		public double? GKV_Zusatzbeitrag
		{
			get { return gKV_Zusatzbeitrag; }
			set { gKV_Zusatzbeitrag = value; }
		} 
		
		/// <summary>
		/// A three-state flag where null means unset, which is distinct from false; it and
		/// Beschreibung use the static SetGet overload, while the double? fields go through the
		/// helper instance.
		/// </summary>
		private bool? gKV_KinderlosAb23;
		
		[Fall3PProp(NameGUI="Kinderlos, ab 23 Jahre", PfadGUI="Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...", Kommentar="Gibt an, ob die Person keine Kinder hat und älter als 23 Jahre ist (ausgeblendet, wenn keine gesetzl. KV oder Kinder vorhanden sind).", DatenTyp="Boolean (nullbar)")]
		public bool? GKV_KinderlosAb23
		{
			get { return gKV_KinderlosAb23; }
			set { gKV_KinderlosAb23 = value; }
		} 
		
		private string beschreibung;
		
		[Fall3PProp(NameGUI="Kranken­versicherung", PfadGUI="Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...", Kommentar="Name der Krankenkasse.", DatenTyp="String")]
		public string Beschreibung
		{
			get { return beschreibung; }
			set { beschreibung = value; }
		} 
		
		/// <summary>
		/// The attribute lists the type as Double, yet the property is nullable and is transferred
		/// like the other amounts through the helper instance.
		/// </summary>
		private double? gKV_Beitragssatz;
		
		[Fall3PProp(NameGUI="Beitragssatz Kranken­versicherung", PfadGUI="Beruf / Einkommen / KV | 1. Beruf / Einkommen / KV | Krankenversicherung ...", Kommentar="Beitragssatz GKV / fast immer 14,6 (Stand Ende 2023)", DatenTyp="Double", DatenTypErfassungsstecke=Comparer.eValueType.EuroMitCent)]
		public double? GKV_Beitragssatz
		{
			get { return gKV_Beitragssatz; }
			set { gKV_Beitragssatz = value; }
		} 
		
        /// <summary>
        /// Writes this object's values into kv; if kv or helper is null nothing happens and nothing
        /// signals it, so a skipped call looks the same as a completed one.
        /// </summary>
        public void ConvertToKern(KV kv, Fall_3PHelper helper)
        {
			if (kv != null && helper != null)
			{
				helper.SetGet(this.PKV_BeitragBasisleistungen, kv.PKV_BeitragBasisleistungen, f => this.PKV_BeitragBasisleistungen = f, f => kv.PKV_BeitragBasisleistungen = f);
				helper.SetGet(this.PKV_BeitragKomfortleistungen, kv.PKV_BeitragKomfortleistungen, f => this.PKV_BeitragKomfortleistungen = f, f => kv.PKV_BeitragKomfortleistungen = f);
				helper.SetGet(this.PKV_BeitragPflege, kv.PKV_BeitragPflege, f => this.PKV_BeitragPflege = f, f => kv.PKV_BeitragPflege = f);
				helper.SetGet(this.GKV_Zusatzbeitrag, kv.GKV_Zusatzbeitrag, f => this.GKV_Zusatzbeitrag = f, f => kv.GKV_Zusatzbeitrag = f);
				helper.SetGet(this.GKV_Beitragssatz, kv.GKV_Beitragssatz, f => this.GKV_Beitragssatz = f, f => kv.GKV_Beitragssatz = f);
				// bool? and string values go through static overloads of SetGet, which need no
				// helper instance.
				Fall_3PHelper.SetGet(this.GKV_KinderlosAb23, kv.GKV_KinderlosAb23, f => this.GKV_KinderlosAb23 = f, f => kv.GKV_KinderlosAb23 = f);
				Fall_3PHelper.SetGet(this.Beschreibung, kv.Beschreibung, f => this.Beschreibung = f, f => kv.Beschreibung = f);
		        // The type is assigned to kv directly rather than via SetGet: the converter
		        // receives this object's type and kv's current one, and its result always replaces
		        // kv.Versicherungstyp.
		        kv.Versicherungstyp = Enums.Krankenversicherung3pConverter.ToKrankenversicherung(this.Versicherungstyp, kv.Versicherungstyp);
			}
        }
		
        /// <summary>
        /// Fills this object from kv and returns this; it returns null instead when kv or helper is
        /// null, so callers must check the result before using it.
        /// </summary>
        public KV3P_VI ConvertFromKern(KV kv, Fall_3PHelper helper)
        {
			if (kv != null && helper != null)
			{
				helper.SetGet(this.PKV_BeitragBasisleistungen, kv.PKV_BeitragBasisleistungen, f => this.PKV_BeitragBasisleistungen = f, f => kv.PKV_BeitragBasisleistungen = f, eDirection.fromKern);
				helper.SetGet(this.PKV_BeitragKomfortleistungen, kv.PKV_BeitragKomfortleistungen, f => this.PKV_BeitragKomfortleistungen = f, f => kv.PKV_BeitragKomfortleistungen = f, eDirection.fromKern);
				helper.SetGet(this.PKV_BeitragPflege, kv.PKV_BeitragPflege, f => this.PKV_BeitragPflege = f, f => kv.PKV_BeitragPflege = f, eDirection.fromKern);
				helper.SetGet(this.GKV_Zusatzbeitrag, kv.GKV_Zusatzbeitrag, f => this.GKV_Zusatzbeitrag = f, f => kv.GKV_Zusatzbeitrag = f, eDirection.fromKern);
				helper.SetGet(this.GKV_Beitragssatz, kv.GKV_Beitragssatz, f => this.GKV_Beitragssatz = f, f => kv.GKV_Beitragssatz = f, eDirection.fromKern);
				Fall_3PHelper.SetGet(this.GKV_KinderlosAb23, kv.GKV_KinderlosAb23, f => this.GKV_KinderlosAb23 = f, f => kv.GKV_KinderlosAb23 = f, eDirection.fromKern);
				Fall_3PHelper.SetGet(this.Beschreibung, kv.Beschreibung, f => this.Beschreibung = f, f => kv.Beschreibung = f, eDirection.fromKern);
		        // Unlike the SetGet fields, the type is overwritten on every call with whatever
		        // the converter maps from kv's type.
		        this.Versicherungstyp = Enums.Krankenversicherung3pConverter.FromKrankenversicherung(kv.Versicherungstyp);
				return this;
			}
			return null;
        }
        /// <summary>
        /// Child variant: only the three PKV amounts and the type reach Kind, so Zusatzbeitrag,
        /// Beitragssatz, KinderlosAb23 and Beschreibung stay untouched on both sides. The kern
        /// property is named Krankenversicherungstyp here rather than Versicherungstyp.
        /// </summary>
        public void ConvertToKern(Kind k, Fall_3PHelper helper)
        {
			if (k != null && helper != null)
			{
				helper.SetGet(this.PKV_BeitragBasisleistungen, k.PKV_BeitragBasisleistungen, f => this.PKV_BeitragBasisleistungen = f, f => k.PKV_BeitragBasisleistungen = f);
				helper.SetGet(this.PKV_BeitragKomfortleistungen, k.PKV_BeitragKomfortleistungen, f => this.PKV_BeitragKomfortleistungen = f, f => k.PKV_BeitragKomfortleistungen = f);
				helper.SetGet(this.PKV_BeitragPflege, k.PKV_BeitragPflege, f => this.PKV_BeitragPflege = f, f => k.PKV_BeitragPflege = f);
		        k.Krankenversicherungstyp = Enums.Krankenversicherung3pConverter.ToKrankenversicherung(this.Versicherungstyp, k.Krankenversicherungstyp);
			}
        }
		
        /// <summary>
        /// Mirror of the Kind overload of ConvertToKern, using eDirection.fromKern; as with KV, it
        /// returns null when k or helper is null.
        /// </summary>
        public KV3P_VI ConvertFromKern(Kind k, Fall_3PHelper helper)
        {
			if (k != null && helper != null)
			{
				helper.SetGet(this.PKV_BeitragBasisleistungen, k.PKV_BeitragBasisleistungen, f => this.PKV_BeitragBasisleistungen = f, f => k.PKV_BeitragBasisleistungen = f, eDirection.fromKern);
				helper.SetGet(this.PKV_BeitragKomfortleistungen, k.PKV_BeitragKomfortleistungen, f => this.PKV_BeitragKomfortleistungen = f, f => k.PKV_BeitragKomfortleistungen = f, eDirection.fromKern);
				helper.SetGet(this.PKV_BeitragPflege, k.PKV_BeitragPflege, f => this.PKV_BeitragPflege = f, f => k.PKV_BeitragPflege = f, eDirection.fromKern);
		        this.Versicherungstyp = Enums.Krankenversicherung3pConverter.FromKrankenversicherung(k.Krankenversicherungstyp);
				return this;
			}
			return null;
        }
    } // KV3P_VI
} // Finanzplaner.Daten3P.VI
