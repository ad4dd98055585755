/*
 * Carries the data of one intermediary as independently settable properties: name and contact
 * details, trade-licence flags, register entries, a certificate number, qualifications, an
 * employee ID and three sets of interface login data. The class has no base type beyond object, no
 * validation and no behaviour. Every value starts null and changes only through its setter. Every
 * property carries a Fall3PProp attribute whose only non-empty argument is DatenTyp.
 */
using System;
using System.Collections.Generic;

using Finanzplaner.Daten3P.Enums;

namespace Finanzplaner.Daten3P
{
	public class Vermittler3P
	{
		/// <summary>
		/// The constructor assigns nothing, so every field, including the nullable enum, reads as
		/// null until it is set.
		/// </summary>
		private eAnrede3P? _anrede;
		private String _titel;
		private String _vorname;
		private String _nachname;
		private String _internet;
		private String _position;
		private String _strasse;
		private String _hausnummer;
		private String _plz;
		private String _ort;
		private String _telefon;
		private String _fax;
		private String _mobil;
		/// <summary>
		/// The six nullable flags have three states. A test such as == true treats an unset flag
		/// like false, so callers must choose how null is handled. This field backs
		/// VersicherungsmaklerGemP34dAbs1GewO.
		/// </summary>
		private Boolean? _gewoImmobilienMakler34d;
		/// <summary>
		/// Backs VersicherungsvertreterGemP34dAbs1GewO.
		/// </summary>
		private Boolean? _gewoImmobilienVertreter34d;
		private Boolean? _gewoVermittlung34f1S1;
		private Boolean? _gewoVermittlung34f1S2;
		private Boolean? _gewoVermittlung34f1S3;
		private Boolean? _gewoImmobiliendarlehenVermittlung34i;

		/// <summary>
		/// _ihk backs IHK. The next two fields back
		/// ZustaendigeStelleEintragungFinanzanlagenvermittler and
		/// ZustaendigeStelleEintragungImmobiliendarlehensvermittler, in that order, regardless of
		/// their own names.
		/// </summary>
		private Registereintrag3P _ihk;
		private Registereintrag3P _insurTechConsultantGesetzlicherVertreter;
		private Registereintrag3P _insurTechNichtOrginaerFuerEVP;

		private String _definoZertifikatsnummer;
		/// <summary>
		/// Never initialized here, so Qualifikationen is null rather than an empty list until one
		/// is assigned. Callers must check it before enumerating.
		/// </summary>
		private List<String> _qualifikationen;

		private String _employeeOidDorroVio;

		/// <summary>
		/// The three login-data holders back SmartInsurTechLoginData,
		/// SmartInsurTechConsultLoginData and EvtatiaLoginData, and each stays null until assigned.
		/// </summary>
		private SchnittstellenZugangsdaten3P _schnittstelleSmartInsurTech;
		private SchnittstellenZugangsdaten3P _schnittstelleSmartInsurTechConsult;
		private SchnittstellenZugangsdaten3P _schnittstelleEvtatia;


		#region Konstruktoren

		/// <summary>
		/// The parameterless public constructor lets callers create an empty instance and fill it
		/// one property at a time.
		/// </summary>
		public Vermittler3P()
		{
		}

		#endregion Konstruktoren


		/// <summary>
		/// NameGUI, PfadGUI, Kommentar, MaxValue and MinValue are all empty strings here, as in
		/// most of this class. These properties therefore declare no GUI placement and no value
		/// range.
		/// </summary>
		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "eAnrede3P (nullbar)", MaxValue = "", MinValue = "")]
		public eAnrede3P? Anrede
		{
			get { return this._anrede; }
			set { this._anrede = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Titel
		{
			get { return this._titel; }
			set { this._titel = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Vorname
		{
			get { return this._vorname; }
			set { this._vorname = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Nachname
		{
			get { return this._nachname; }
			set { this._nachname = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Internet
		{
			get { return this._internet; }
			set { this._internet = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Position
		{
			get { return this._position; }
			set { this._position = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Strasse
		{
			get { return this._strasse; }
			set { this._strasse = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Hausnummer
		{
			get { return this._hausnummer; }
			set { this._hausnummer = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String PLZ
		{
			get { return this._plz; }
			set { this._plz = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Ort
		{
			get { return this._ort; }
			set { this._ort = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Telefon
		{
			get { return this._telefon; }
			set { this._telefon = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Fax
		{
			get { return this._fax; }
			set { this._fax = value; }
		}


		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String Mobil
		{
			get { return this._mobil; }
			set { this._mobil = value; }
		}

		/// <summary>
		/// The Boolean properties omit MaxValue and MinValue entirely instead of passing empty
		/// strings.
		/// </summary>
		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Boolean (nullbar)")]
		public Boolean? VersicherungsmaklerGemP34dAbs1GewO
		{
			// Reads and writes _gewoImmobilienMakler34d, so a field and its property must be
			// renamed together to stay paired.
			get { return this._gewoImmobilienMakler34d; }
			set { this._gewoImmobilienMakler34d = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Boolean (nullbar)")]
		public Boolean? VersicherungsvertreterGemP34dAbs1GewO
		{
			get { return this._gewoImmobilienVertreter34d; }
			set { this._gewoImmobilienVertreter34d = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Boolean (nullbar)")]
		public Boolean? VermittlerGemP34fAbs1SNr1GewO
		{
			get { return this._gewoVermittlung34f1S1; }
			set { this._gewoVermittlung34f1S1 = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Boolean (nullbar)")]
		public Boolean? VermittlerGemP34fAbs1SNr2GewO
		{
			get { return this._gewoVermittlung34f1S2; }
			set { this._gewoVermittlung34f1S2 = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Boolean (nullbar)")]
		public Boolean? VermittlerGemP34fAbs1SNr3GewO
		{
			get { return this._gewoVermittlung34f1S3; }
			set { this._gewoVermittlung34f1S3 = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Boolean (nullbar)")]
		public Boolean? ImmobiliendarlehenvermittlerGemP34iGewO
		{
			get { return this._gewoImmobiliendarlehenVermittlung34i; }
			set { this._gewoImmobiliendarlehenVermittlung34i = value; }
		}

		/// <summary>
		/// Holds the caller's Registereintrag3P reference, so later changes to that object show
		/// through this property.
		/// </summary>
		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Registereintrag3P", MaxValue = "", MinValue = "")]
		public Registereintrag3P IHK
		{
			get { return this._ihk; }
			set { this._ihk = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Registereintrag3P", MaxValue = "", MinValue = "")]
		public Registereintrag3P ZustaendigeStelleEintragungFinanzanlagenvermittler
		{
			// Getter and setter both use _insurTechConsultantGesetzlicherVertreter.
			get { return this._insurTechConsultantGesetzlicherVertreter; }
			set { this._insurTechConsultantGesetzlicherVertreter = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Registereintrag3P", MaxValue = "", MinValue = "")]
		public Registereintrag3P ZustaendigeStelleEintragungImmobiliendarlehensvermittler
		{
			// Getter and setter both use _insurTechNichtOrginaerFuerEVP.
			get { return this._insurTechNichtOrginaerFuerEVP; }
			set { this._insurTechNichtOrginaerFuerEVP = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String DefinoZertifikatsnummer
		{
			get { return this._definoZertifikatsnummer; }
			set { this._definoZertifikatsnummer = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "Liste von String", MaxValue = "", MinValue = "")]
		public List<String> Qualifikationen
		{
			// Returns the stored list itself, so adding to the result changes this object's
			// qualifications. The setter likewise keeps the caller's list, not a copy.
			get { return this._qualifikationen; }
			set { this._qualifikationen = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "String", MaxValue = "", MinValue = "")]
		public String EmployeeOidDorroVio
		{
			get { return this._employeeOidDorroVio; }
			set { this._employeeOidDorroVio = value; }
		}


		/// <summary>
		/// Stores the reference it is given. Null clears the login data for this interface.
		/// </summary>
		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "SchnittstellenZugangsdaten3P", MaxValue = "", MinValue = "")]
		public SchnittstellenZugangsdaten3P SmartInsurTechLoginData
		{
			get { return this._schnittstelleSmartInsurTech; }
			set { this._schnittstelleSmartInsurTech = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "SchnittstellenZugangsdaten3P", MaxValue = "", MinValue = "")]
		public SchnittstellenZugangsdaten3P SmartInsurTechConsultLoginData
		{
			get { return this._schnittstelleSmartInsurTechConsult; }
			set { this._schnittstelleSmartInsurTechConsult = value; }
		}

		[Fall3PProp(NameGUI = "", PfadGUI = "", Kommentar = "", DatenTyp = "SchnittstellenZugangsdaten3P", MaxValue = "", MinValue = "")]
		public SchnittstellenZugangsdaten3P EvtatiaLoginData
		{
			// Like the other two login-data properties, this returns null until assigned.
			get { return this._schnittstelleEvtatia; }
			set { this._schnittstelleEvtatia = value; }
		}
	}
}
