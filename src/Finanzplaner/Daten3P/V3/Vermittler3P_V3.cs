/*
 * Holds the contact, address and registration details of an intermediary as a plain data object.
 * Every member is a private field behind a get/set property with no checks, conversions or
 * defaults, so each value starts as null and is stored exactly as assigned. Each property carries
 * a Fall3PProp attribute whose DatenTyp text records the member's type next to it. Nested objects
 * hold register entries and interface credentials. The class has no methods, so there is no call
 * order to keep.
 */
using Finanzplaner.Daten3P.V3.Enums;
using System;
using System.Collections.Generic;

namespace Finanzplaner.Daten3P.V3
{
    /// <summary>
    /// Not sealed and not derived from ListElement3P_V3, unlike the list element types beside it,
    /// so an instance has no inherited FP24ID and cannot be matched or converted the way those
    /// elements are.
    /// </summary>
    public class Vermittler3P_V3

    {
        /// <summary>
        /// The empty constructor leaves every field at its default: null for strings, nullable
        /// values, lists and object references alike.
        /// </summary>
        public Vermittler3P_V3()
        { }

        #region Vermittler
        /// <summary>
        /// A null Anrede means no salutation is set; the nullable enum keeps that apart from every
        /// defined member of eAnrede3P_V3, including whichever member has the value zero.
        /// </summary>
        private eAnrede3P_V3? anrede;
        [Fall3PProp(DatenTyp = "eAnrede3P_V3 (nullbar)")]
        public eAnrede3P_V3? Anrede
        {
            get { return anrede; }
            set { anrede = value; }
        }

        /// <summary>
        /// The string properties from here to Mobil are free text: the setters do no trimming,
        /// length or format check, so null, an empty string and whitespace are all kept exactly as
        /// given.
        /// </summary>
        private string titel;
        [Fall3PProp(DatenTyp="String")]
        public string Titel
        {
            get { return titel; }
            set { titel = value; }
        }

        private string vorname;
        [Fall3PProp(DatenTyp = "String")]
        public string Vorname
        {
            get { return vorname; }
            set { vorname = value; }
        }

        private string nachname;
        [Fall3PProp(DatenTyp = "String")]
        public string Nachname
        {
            get { return nachname; }
            set { nachname = value; }
        }

        private string internet;
        [Fall3PProp(DatenTyp = "String")]
        public string Internet
        {
            get { return internet; }
            set { internet = value; }
        }

        private string position;
        [Fall3PProp(DatenTyp = "String")]
        public string Position
        {
            get { return position; }
            set { position = value; }
        }

        private string strasse;
        [Fall3PProp(DatenTyp = "String")]
        public string Strasse
        {
            get { return strasse; }
            set { strasse = value; }
        }

        private string hausnummer;
        [Fall3PProp(DatenTyp = "String")]
        public string Hausnummer
        {
            get { return hausnummer; }
            set { hausnummer = value; }
        }

        /// <summary>
        /// Kept as a string, so a value such as "01067" keeps its leading zero, which a numeric
        /// type would drop.
        /// </summary>
        private string plz;
        [Fall3PProp(DatenTyp = "String")]
        public string PLZ
        {
            get { return plz; }
            set { plz = value; }
        }

        private string ort;
        [Fall3PProp(DatenTyp = "String")]
        public string Ort
        {
            get { return ort; }
            set { ort = value; }
        }

        /// <summary>
        /// Telefon, Fax and Mobil are separate unformatted strings; the class neither normalises
        /// nor compares them, so the same number may appear in more than one of them.
        /// </summary>
        private string telefon;
        [Fall3PProp(DatenTyp = "String")]
        public string Telefon
        {
            get { return telefon; }
            set { telefon = value; }
        }

        private string fax;
        [Fall3PProp(DatenTyp = "String")]
        public string Fax
        {
            get { return fax; }
            set { fax = value; }
        }

        private string mobil;
        [Fall3PProp(DatenTyp = "String")]
        public string Mobil
        {
            get { return mobil; }
            set { mobil = value; }
        }

        /// <summary>
        /// The six nullable flags from here to ImmobiliendarlehenvermittlerGemP34iGewO are
        /// independent of each other: the class sets no rule between them, so any combination,
        /// including several true at once, is stored. Null stays distinct from false, so an
        /// unanswered flag is not read as a no.
        /// </summary>
        private bool? versicherungsmaklerGemP34dAbs1GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VersicherungsmaklerGemP34dAbs1GewO
        {
            get { return versicherungsmaklerGemP34dAbs1GewO; }
            set { versicherungsmaklerGemP34dAbs1GewO = value; }
        }

        private bool? versicherungsvertreterGemP34dAbs1GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VersicherungsvertreterGemP34dAbs1GewO
        {
            get { return versicherungsvertreterGemP34dAbs1GewO; }
            set { versicherungsvertreterGemP34dAbs1GewO = value; }
        }

        private bool? vermittlerGemP34fAbs1SNr1GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VermittlerGemP34fAbs1SNr1GewO
        {
            get { return vermittlerGemP34fAbs1SNr1GewO; }
            set { vermittlerGemP34fAbs1SNr1GewO = value; }
        }

        private bool? vermittlerGemP34fAbs1SNr2GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VermittlerGemP34fAbs1SNr2GewO
        {
            get { return vermittlerGemP34fAbs1SNr2GewO; }
            set { vermittlerGemP34fAbs1SNr2GewO = value; }
        }

        private bool? vermittlerGemP34fAbs1SNr3GewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? VermittlerGemP34fAbs1SNr3GewO
        {
            get { return vermittlerGemP34fAbs1SNr3GewO; }
            set { vermittlerGemP34fAbs1SNr3GewO = value; }
        }

        private bool? immobiliendarlehenvermittlerGemP34iGewO;
        [Fall3PProp(DatenTyp = "Boolean (nullbar)")]
        public bool? ImmobiliendarlehenvermittlerGemP34iGewO
        {
            get { return immobiliendarlehenvermittlerGemP34iGewO; }
            set { immobiliendarlehenvermittlerGemP34iGewO = value; }
        }

        /// <summary>
        /// The three Registereintrag3P_V3 references start as null. Each getter hands out the
        /// stored instance itself, so editing a returned entry changes this object's data without
        /// going through the setter.
        /// </summary>
        private Registereintrag3P_V3 iHK;
        [Fall3PProp(DatenTyp = "Registereintrag3P")]
        public Registereintrag3P_V3 IHK
        {
            get { return iHK; }
            set { iHK = value; }
        }

        private Registereintrag3P_V3 zustaendigeStelleEintragungFinanzanlagenvermittler;
        [Fall3PProp(DatenTyp = "Registereintrag3P")]
        public Registereintrag3P_V3 ZustaendigeStelleEintragungFinanzanlagenvermittler
        {
            get { return zustaendigeStelleEintragungFinanzanlagenvermittler; }
            set { zustaendigeStelleEintragungFinanzanlagenvermittler = value; }
        }

        private Registereintrag3P_V3 zustaendigeStelleEintragungImmobiliendarlehensvermittler;
        [Fall3PProp(DatenTyp = "Registereintrag3P")]
        public Registereintrag3P_V3 ZustaendigeStelleEintragungImmobiliendarlehensvermittler
        {
            get { return zustaendigeStelleEintragungImmobiliendarlehensvermittler; }
            set { zustaendigeStelleEintragungImmobiliendarlehensvermittler = value; }
        }

        /// <summary>
        /// Stored as an opaque string; nothing in the class parses or validates it.
        /// </summary>
        private string definoZertifikatsnummer;
        [Fall3PProp(DatenTyp = "String")]
        public string DefinoZertifikatsnummer
        {
            get { return definoZertifikatsnummer; }
            set { definoZertifikatsnummer = value; }
        }

        /// <summary>
        /// The class never creates the list, so Qualifikationen is null until assigned. The setter
        /// keeps the caller's list object rather than a copy, so later Add or Remove calls on that
        /// list show up here.
        /// </summary>
        private List<string> qualifikationen;
        [Fall3PProp(DatenTyp = "Liste von String")]
        public List<string> Qualifikationen
        {
            get { return qualifikationen; }
            set { qualifikationen = value; }
        }

        /// <summary>
        /// Another opaque string with no check; an empty string and null are both accepted and stay
        /// distinct.
        /// </summary>
        private string employeeOidDorroVio;
        [Fall3PProp(DatenTyp = "String")]
        public string EmployeeOidDorroVio
        {
            get { return employeeOidDorroVio; }
            set { employeeOidDorroVio = value; }
        }

        /// <summary>
        /// Logindaten für den Zugriff auf smartinsurtech
        /// </summary>
        private SchnittstellenZugangsdaten3P_V3 smartInsurTechLoginData;
        /// <summary>
        /// Like the register entries, each of the three credential objects is held by reference and
        /// is null until assigned. Null therefore means no credentials are set for that interface.
        /// </summary>
        [Fall3PProp(DatenTyp = "SchnittstellenZugangsdaten3P")]
        public SchnittstellenZugangsdaten3P_V3 SmartInsurTechLoginData
        {
            get { return smartInsurTechLoginData; }
            set { smartInsurTechLoginData = value; }
        }

        /// <summary>
        /// Logindaten für den Zugriff auf smartinsurtech-consult
        /// </summary>
        private SchnittstellenZugangsdaten3P_V3 smartInsurTechConsultLoginData;
        [Fall3PProp(DatenTyp = "SchnittstellenZugangsdaten3P")]
        public SchnittstellenZugangsdaten3P_V3 SmartInsurTechConsultLoginData
        {
            get { return smartInsurTechConsultLoginData; }
            set { smartInsurTechConsultLoginData = value; }
        }

        /// <summary>
        /// Logindaten für den Zugriff auf den Evtatia GVU-Gateway
        /// </summary>
        private SchnittstellenZugangsdaten3P_V3 evtatiaLoginData;
        [Fall3PProp(DatenTyp = "SchnittstellenZugangsdaten3P")]
        public SchnittstellenZugangsdaten3P_V3 EvtatiaLoginData
        {
            get { return evtatiaLoginData; }
            set { evtatiaLoginData = value; }
        }
        #endregion
    }
}
