/*
 * Holds an intermediary's contact, address, trade-registration and interface-login data as a plain
 * set of properties with no logic of its own. Every property is a getter and setter over a private
 * backing field. Each property carries a Fall3PProp attribute whose DatenTyp string names its type
 * in readable form, so code that reads the attributes sees that text next to the value. No
 * constructor or initializer sets anything, so every reference starts as null and every nullable
 * flag starts unset.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Finanzplaner.Daten3P.VI
{
    /// <summary>
    /// Callers fill the object field by field, and nothing checks required fields or links between
    /// fields. An address may, for example, have Strasse without PLZ.
    /// </summary>
    public class Vermittler3P_VI
    {
        #region ZentraleProperties
        /// <summary>
        /// Null means no salutation was given. Keeping it apart from the enum members means an
        /// unset value can't be mistaken for a real choice.
        /// </summary>
        private Daten3P.VI.Enums.eAnrede3P_VI? _Anrede;
        /// <summary>
        /// The DatenTyp text marks the value as nullable. It is not derived from the property type,
        /// so keep it in step by hand if the type changes.
        /// </summary>
        [Fall3PProp(DatenTyp = "eAnrede3P_VI (nullbar)")]
        public Daten3P.VI.Enums.eAnrede3P_VI? Anrede
        {
            get { return _Anrede; }
            set { _Anrede = value; }
        }

        /// <summary>
        /// Strings here are stored as given: empty, whitespace and null all pass through unchanged,
        /// with no trimming or format checks.
        /// </summary>
        private string _Titel;
        [Fall3PProp(DatenTyp = "String")]
        public string Titel
        {
            get { return _Titel; }
            set { _Titel = value; }
        }

        private string _Vorname;
        [Fall3PProp(DatenTyp = "String")]
        public string Vorname
        {
            get { return _Vorname; }
            set { _Vorname = value; }
        }

        private string _Nachname;
        [Fall3PProp(DatenTyp = "String")]
        public string Nachname
        {
            get { return _Nachname; }
            set { _Nachname = value; }
        }

        private string _Internet;
        [Fall3PProp(DatenTyp = "String")]
        public string Internet
        {
            get { return _Internet; }
            set { _Internet = value; }
        }

        private string _Position;
        [Fall3PProp(DatenTyp = "String")]
        public string Position
        {
            get { return _Position; }
            set { _Position = value; }
        }

        private string _Strasse;
        [Fall3PProp(DatenTyp = "String")]
        public string Strasse
        {
            get { return _Strasse; }
            set { _Strasse = value; }
        }

        /// <summary>
        /// The house number is a string, not a number, so values that contain letters are kept
        /// exactly as entered.
        /// </summary>
        private string _Hausnummer;
        [Fall3PProp(DatenTyp = "String")]
        public string Hausnummer
        {
            get { return _Hausnummer; }
            set { _Hausnummer = value; }
        }

        /// <summary>
        /// The postcode is text too, so leading zeros stay intact.
        /// </summary>
        private string _PLZ;
        [Fall3PProp(DatenTyp = "String")]
        public string PLZ
        {
            get { return _PLZ; }
            set { _PLZ = value; }
        }

        private string _Ort;
        [Fall3PProp(DatenTyp = "String")]
        public string Ort
        {
            get { return _Ort; }
            set { _Ort = value; }
        }

        private string _Telefon;
        [Fall3PProp(DatenTyp = "String")]
        public string Telefon
        {
            get { return _Telefon; }
            set { _Telefon = value; }
        }

        private string _Fax;
        [Fall3PProp(DatenTyp = "String")]
        public string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }

        private string _Mobil;
        [Fall3PProp(DatenTyp = "String")]
        public string Mobil
        {
            get { return _Mobil; }
            set { _Mobil = value; }
        }

        /// <summary>
        /// These six flags are bool? rather than bool, so each has three states: true, false, and
        /// null for not answered. Code that reads them must treat null separately from false.
        /// </summary>
        private bool? _VersicherungsmaklerGemP34dAbs1GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VersicherungsmaklerGemP34dAbs1GewO
        {
            get { return _VersicherungsmaklerGemP34dAbs1GewO; }
            set { _VersicherungsmaklerGemP34dAbs1GewO = value; }
        }

        private bool? _VersicherungsvertreterGemP34dAbs1GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VersicherungsvertreterGemP34dAbs1GewO
        {
            get { return _VersicherungsvertreterGemP34dAbs1GewO; }
            set { _VersicherungsvertreterGemP34dAbs1GewO = value; }
        }

        private bool? _VermittlerGemP34fAbs1SNr1GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VermittlerGemP34fAbs1SNr1GewO
        {
            get { return _VermittlerGemP34fAbs1SNr1GewO; }
            set { _VermittlerGemP34fAbs1SNr1GewO = value; }
        }

        private bool? _VermittlerGemP34fAbs1SNr2GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VermittlerGemP34fAbs1SNr2GewO
        {
            get { return _VermittlerGemP34fAbs1SNr2GewO; }
            set { _VermittlerGemP34fAbs1SNr2GewO = value; }
        }

        private bool? _VermittlerGemP34fAbs1SNr3GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VermittlerGemP34fAbs1SNr3GewO
        {
            get { return _VermittlerGemP34fAbs1SNr3GewO; }
            set { _VermittlerGemP34fAbs1SNr3GewO = value; }
        }

        private bool? _ImmobiliendarlehenvermittlerGemP34iGewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? ImmobiliendarlehenvermittlerGemP34iGewO
        {
            get { return _ImmobiliendarlehenvermittlerGemP34iGewO; }
            set { _ImmobiliendarlehenvermittlerGemP34iGewO = value; }
        }

        /// <summary>
        /// The same Registereintrag3P_VI type serves the IHK entry and the two responsible-office
        /// entries. Each one is null until set, so callers must check it before reading its
        /// members.
        /// </summary>
        private Registereintrag3P_VI _IHK;
        [Fall3PProp(DatenTyp = "Registereintrag3P")]
        public Registereintrag3P_VI IHK
        {
            get { return _IHK; }
            set { _IHK = value; }
        }

        private Registereintrag3P_VI _ZustaendigeStelleEintragungFinanzanlagenvermittler;
        [Fall3PProp(DatenTyp = "Registereintrag3P")]
        public Registereintrag3P_VI ZustaendigeStelleEintragungFinanzanlagenvermittler
        {
            get { return _ZustaendigeStelleEintragungFinanzanlagenvermittler; }
            set { _ZustaendigeStelleEintragungFinanzanlagenvermittler = value; }
        }

        private Registereintrag3P_VI _ZustaendigeStelleEintragungImmobiliendarlehensvermittler;
        [Fall3PProp(DatenTyp = "Registereintrag3P")]
        public Registereintrag3P_VI ZustaendigeStelleEintragungImmobiliendarlehensvermittler
        {
            get { return _ZustaendigeStelleEintragungImmobiliendarlehensvermittler; }
            set { _ZustaendigeStelleEintragungImmobiliendarlehensvermittler = value; }
        }

        private string _DefinoZertifikatsnummer;
        [Fall3PProp(DatenTyp = "String")]
        public string DefinoZertifikatsnummer
        {
            get { return _DefinoZertifikatsnummer; }
            set { _DefinoZertifikatsnummer = value; }
        }

        /// <summary>
        /// The getter hands out the stored list itself, so adding to it changes this object.
        /// Assigning replaces the reference, and the list is null until it is assigned.
        /// </summary>
        private List<string> _Qualifikationen;
        [Fall3PProp(DatenTyp = "Liste von String")]
        public List<string> Qualifikationen
        {
            get { return _Qualifikationen; }
            set { _Qualifikationen = value; }
        }

        private string _EmployeeOidDorroVio;
        [Fall3PProp(DatenTyp = "String")]
        public string EmployeeOidDorroVio
        {
            get { return _EmployeeOidDorroVio; }
            set { _EmployeeOidDorroVio = value; }
        }

        /// <summary>
        /// Three properties each hold a SchnittstellenZugangsdaten3P_VI, one per interface. Nothing
        /// copies data between them, but assigning one instance to two properties makes both share
        /// it.
        /// </summary>
        private SchnittstellenZugangsdaten3P_VI _SmartInsurTechLoginData;
        [Fall3PProp(DatenTyp = "SchnittstellenZugangsdaten3P")]
        public SchnittstellenZugangsdaten3P_VI SmartInsurTechLoginData
        {
            get { return _SmartInsurTechLoginData; }
            set { _SmartInsurTechLoginData = value; }
        }

        private SchnittstellenZugangsdaten3P_VI _SmartInsurTechConsultLoginData;
        [Fall3PProp(DatenTyp = "SchnittstellenZugangsdaten3P")]
        public SchnittstellenZugangsdaten3P_VI SmartInsurTechConsultLoginData
        {
            get { return _SmartInsurTechConsultLoginData; }
            set { _SmartInsurTechConsultLoginData = value; }
        }

        private SchnittstellenZugangsdaten3P_VI _EvtatiaLoginData;
        [Fall3PProp(DatenTyp = "SchnittstellenZugangsdaten3P")]
        public SchnittstellenZugangsdaten3P_VI EvtatiaLoginData
        {
            get { return _EvtatiaLoginData; }
            set { _EvtatiaLoginData = value; }
        }

        #endregion
    }

}
