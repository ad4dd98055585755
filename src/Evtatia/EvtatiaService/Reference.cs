namespace Evtatia.EvtatiaService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public partial class person {
        
        private int user_kunde_idField;
        
        private int personen_idField;
        
        private int knz_haushaltsoberhauptField;
        
        private string login_nameField;
        
        private int user_idField;
        
        private string session_idField;
        
        private int knz_tempField;
        
        private int knz_leadField;
        
        private int anrede_idField;
        
        private string titelField;
        
        private string vornameField;
        
        private string nachnameField;
        
        private string tel2Field;
        
        private string emailField;
        
        private string faxField;
        
        private string strasseField;
        
        private string ortField;
        
        private string plzField;
        
        private string tel1Field;
        
        private string bemerkungField;
        
        private int berufsstatus_idField;
        
        private string berufField;
        
        private string firmaField;
        
        private decimal jahresbruttoeinkommenField;
        
        private decimal jahresnettoeinkommenField;
        
        private decimal gehaelteranzahlField;
        
        private int kinderanzahlField;
        
        private System.DateTime geburtstagField;
        
        private int knz_mannField;
        
        private int knz_verheiratetField;
        
        private System.DateTime angelegt_amField;
        
        private System.DateTime geaendert_amField;
        
        /// <remarks/>
        public int user_kunde_id {
            get {
                return this.user_kunde_idField;
            }
            set {
                this.user_kunde_idField = value;
            }
        }
        
        /// <remarks/>
        public int personen_id {
            get {
                return this.personen_idField;
            }
            set {
                this.personen_idField = value;
            }
        }
        
        /// <remarks/>
        public int knz_haushaltsoberhaupt {
            get {
                return this.knz_haushaltsoberhauptField;
            }
            set {
                this.knz_haushaltsoberhauptField = value;
            }
        }
        
        /// <remarks/>
        public string login_name {
            get {
                return this.login_nameField;
            }
            set {
                this.login_nameField = value;
            }
        }
        
        /// <remarks/>
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
        
        /// <remarks/>
        public string session_id {
            get {
                return this.session_idField;
            }
            set {
                this.session_idField = value;
            }
        }
        
        /// <remarks/>
        public int knz_temp {
            get {
                return this.knz_tempField;
            }
            set {
                this.knz_tempField = value;
            }
        }
        
        /// <remarks/>
        public int knz_lead {
            get {
                return this.knz_leadField;
            }
            set {
                this.knz_leadField = value;
            }
        }
        
        /// <remarks/>
        public int anrede_id {
            get {
                return this.anrede_idField;
            }
            set {
                this.anrede_idField = value;
            }
        }
        
        /// <remarks/>
        public string titel {
            get {
                return this.titelField;
            }
            set {
                this.titelField = value;
            }
        }
        
        /// <remarks/>
        public string vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        /// <remarks/>
        public string nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
            }
        }
        
        /// <remarks/>
        public string tel2 {
            get {
                return this.tel2Field;
            }
            set {
                this.tel2Field = value;
            }
        }
        
        /// <remarks/>
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <remarks/>
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        /// <remarks/>
        public string strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        /// <remarks/>
        public string ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        /// <remarks/>
        public string plz {
            get {
                return this.plzField;
            }
            set {
                this.plzField = value;
            }
        }
        
        /// <remarks/>
        public string tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
            }
        }
        
        /// <remarks/>
        public string bemerkung {
            get {
                return this.bemerkungField;
            }
            set {
                this.bemerkungField = value;
            }
        }
        
        /// <remarks/>
        public int berufsstatus_id {
            get {
                return this.berufsstatus_idField;
            }
            set {
                this.berufsstatus_idField = value;
            }
        }
        
        /// <remarks/>
        public string beruf {
            get {
                return this.berufField;
            }
            set {
                this.berufField = value;
            }
        }
        
        /// <remarks/>
        public string firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
        
        /// <remarks/>
        public decimal jahresbruttoeinkommen {
            get {
                return this.jahresbruttoeinkommenField;
            }
            set {
                this.jahresbruttoeinkommenField = value;
            }
        }
        
        /// <remarks/>
        public decimal jahresnettoeinkommen {
            get {
                return this.jahresnettoeinkommenField;
            }
            set {
                this.jahresnettoeinkommenField = value;
            }
        }
        
        /// <remarks/>
        public decimal gehaelteranzahl {
            get {
                return this.gehaelteranzahlField;
            }
            set {
                this.gehaelteranzahlField = value;
            }
        }
        
        /// <remarks/>
        public int kinderanzahl {
            get {
                return this.kinderanzahlField;
            }
            set {
                this.kinderanzahlField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime geburtstag {
            get {
                return this.geburtstagField;
            }
            set {
                this.geburtstagField = value;
            }
        }
        
        /// <remarks/>
        public int knz_mann {
            get {
                return this.knz_mannField;
            }
            set {
                this.knz_mannField = value;
            }
        }
        
        /// <remarks/>
        public int knz_verheiratet {
            get {
                return this.knz_verheiratetField;
            }
            set {
                this.knz_verheiratetField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime angelegt_am {
            get {
                return this.angelegt_amField;
            }
            set {
                this.angelegt_amField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime geaendert_am {
            get {
                return this.geaendert_amField;
            }
            set {
                this.geaendert_amField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public partial class PersonInfo {
        
        private int anredeIdField;
        
        private string vornameField;
        
        private string nachnameField;
        
        private System.DateTime geburtstagField;
        
        /// <remarks/>
        public int AnredeId {
            get {
                return this.anredeIdField;
            }
            set {
                this.anredeIdField = value;
            }
        }
        
        /// <remarks/>
        public string Vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        /// <remarks/>
        public string Nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Geburtstag {
            get {
                return this.geburtstagField;
            }
            set {
                this.geburtstagField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public partial class Wiedervorlage {
        
        private int wiedervorlage_idField;
        
        private string bezeichnungField;
        
        private int aenderungs_user_idField;
        
        private int knz_verfuegbarField;
        
        private int wiedervorlage_status_idField;
        
        private int wiedervorlage_kategorie_idField;
        
        private int user_idField;
        
        private int zustaendig_idField;
        
        private int user_kunde_idField;
        
        private int personen_idField;
        
        private int kundenwunsch_idField;
        
        private int produkt_idField;
        
        private System.DateTime faelligkeitField;
        
        private System.DateTime faelligkeit_bisField;
        
        private string zeitField;
        
        private string zeit_bisField;
        
        private string prioritaetField;
        
        private string infoField;
        
        private string sparteField;
        
        /// <remarks/>
        public int wiedervorlage_id {
            get {
                return this.wiedervorlage_idField;
            }
            set {
                this.wiedervorlage_idField = value;
            }
        }
        
        /// <remarks/>
        public string bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
        /// <remarks/>
        public int aenderungs_user_id {
            get {
                return this.aenderungs_user_idField;
            }
            set {
                this.aenderungs_user_idField = value;
            }
        }
        
        /// <remarks/>
        public int knz_verfuegbar {
            get {
                return this.knz_verfuegbarField;
            }
            set {
                this.knz_verfuegbarField = value;
            }
        }
        
        /// <remarks/>
        public int wiedervorlage_status_id {
            get {
                return this.wiedervorlage_status_idField;
            }
            set {
                this.wiedervorlage_status_idField = value;
            }
        }
        
        /// <remarks/>
        public int wiedervorlage_kategorie_id {
            get {
                return this.wiedervorlage_kategorie_idField;
            }
            set {
                this.wiedervorlage_kategorie_idField = value;
            }
        }
        
        /// <remarks/>
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
        
        /// <remarks/>
        public int zustaendig_id {
            get {
                return this.zustaendig_idField;
            }
            set {
                this.zustaendig_idField = value;
            }
        }
        
        /// <remarks/>
        public int user_kunde_id {
            get {
                return this.user_kunde_idField;
            }
            set {
                this.user_kunde_idField = value;
            }
        }
        
        /// <remarks/>
        public int personen_id {
            get {
                return this.personen_idField;
            }
            set {
                this.personen_idField = value;
            }
        }
        
        /// <remarks/>
        public int kundenwunsch_id {
            get {
                return this.kundenwunsch_idField;
            }
            set {
                this.kundenwunsch_idField = value;
            }
        }
        
        /// <remarks/>
        public int produkt_id {
            get {
                return this.produkt_idField;
            }
            set {
                this.produkt_idField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime faelligkeit {
            get {
                return this.faelligkeitField;
            }
            set {
                this.faelligkeitField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime faelligkeit_bis {
            get {
                return this.faelligkeit_bisField;
            }
            set {
                this.faelligkeit_bisField = value;
            }
        }
        
        /// <remarks/>
        public string zeit {
            get {
                return this.zeitField;
            }
            set {
                this.zeitField = value;
            }
        }
        
        /// <remarks/>
        public string zeit_bis {
            get {
                return this.zeit_bisField;
            }
            set {
                this.zeit_bisField = value;
            }
        }
        
        /// <remarks/>
        public string prioritaet {
            get {
                return this.prioritaetField;
            }
            set {
                this.prioritaetField = value;
            }
        }
        
        /// <remarks/>
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        public string sparte {
            get {
                return this.sparteField;
            }
            set {
                this.sparteField = value;
            }
        }
    }
}
