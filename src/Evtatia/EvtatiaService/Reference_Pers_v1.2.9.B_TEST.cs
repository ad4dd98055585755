namespace Evtatia.EvtatiaService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Xml.Schema;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class KundenwunschDetails {
        
        private int kundenwunsch_idField;
        
        private int merkmal_idField;
        
        private int produkt_idField;
        
        private string wertField;
        
        private string bezeichnungField;
        
        private string pkv_variableField;
        
        private string infoField;
        
        private int datentyp_idField;
        
        private string property_nameField;
        
        public int kundenwunsch_id {
            get {
                return this.kundenwunsch_idField;
            }
            set {
                this.kundenwunsch_idField = value;
            }
        }
        
        public int merkmal_id {
            get {
                return this.merkmal_idField;
            }
            set {
                this.merkmal_idField = value;
            }
        }
        
        public int produkt_id {
            get {
                return this.produkt_idField;
            }
            set {
                this.produkt_idField = value;
            }
        }
        
        public string wert {
            get {
                return this.wertField;
            }
            set {
                this.wertField = value;
            }
        }
        
        public string bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
        public string pkv_variable {
            get {
                return this.pkv_variableField;
            }
            set {
                this.pkv_variableField = value;
            }
        }
        
        public string info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        public int datentyp_id {
            get {
                return this.datentyp_idField;
            }
            set {
                this.datentyp_idField = value;
            }
        }
        
        public string property_name {
            get {
                return this.property_nameField;
            }
            set {
                this.property_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(kundenwunschMitDokument))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class Kundenwunsch {
        
        private int kundenwunsch_idField;
        
        private int produkt_idField;
        
        private int user_idField;
        
        private int user_kunde_idField;
        
        private int personen_idField;
        
        private int gruppe_idField;
        
        private string bezeichnungField;
        
        private int knz_anonymField;
        
        private string bemerkungField;
        
        private System.DateTime datumField;
        
        private bool knz_tempField;
        
        private bool knz_nichtsichtbarField;
        
        public int kundenwunsch_id {
            get {
                return this.kundenwunsch_idField;
            }
            set {
                this.kundenwunsch_idField = value;
            }
        }
        
        public int produkt_id {
            get {
                return this.produkt_idField;
            }
            set {
                this.produkt_idField = value;
            }
        }
        
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
        
        public int user_kunde_id {
            get {
                return this.user_kunde_idField;
            }
            set {
                this.user_kunde_idField = value;
            }
        }
        
        public int personen_id {
            get {
                return this.personen_idField;
            }
            set {
                this.personen_idField = value;
            }
        }
        
        public int gruppe_id {
            get {
                return this.gruppe_idField;
            }
            set {
                this.gruppe_idField = value;
            }
        }
        
        public string bezeichnung {
            get {
                return this.bezeichnungField;
            }
            set {
                this.bezeichnungField = value;
            }
        }
        
        public int knz_anonym {
            get {
                return this.knz_anonymField;
            }
            set {
                this.knz_anonymField = value;
            }
        }
        
        public string bemerkung {
            get {
                return this.bemerkungField;
            }
            set {
                this.bemerkungField = value;
            }
        }
        
        public System.DateTime datum {
            get {
                return this.datumField;
            }
            set {
                this.datumField = value;
            }
        }
        
        public bool knz_temp {
            get {
                return this.knz_tempField;
            }
            set {
                this.knz_tempField = value;
            }
        }
        
        public bool knz_nichtsichtbar {
            get {
                return this.knz_nichtsichtbarField;
            }
            set {
                this.knz_nichtsichtbarField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class kundenwunschMitDokument : Kundenwunsch {
        
        private int[] arrDokumentIdsField;
        
        public int[] arrDokumentIds {
            get {
                return this.arrDokumentIdsField;
            }
            set {
                this.arrDokumentIdsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class Kommunikation {
        
        private int kommunikation_idField;
        
        private string emailField;
        
        private string tel1Field;
        
        private string tel2Field;
        
        private string faxField;
        
        public int kommunikation_id {
            get {
                return this.kommunikation_idField;
            }
            set {
                this.kommunikation_idField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
            }
        }
        
        public string tel2 {
            get {
                return this.tel2Field;
            }
            set {
                this.tel2Field = value;
            }
        }
        
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class Adresse {
        
        private int adresse_idField;
        
        private string strasseField;
        
        private string hausnummerField;
        
        private string plzField;
        
        private string ortField;
        
        private int bundesland_idField;
        
        public int adresse_id {
            get {
                return this.adresse_idField;
            }
            set {
                this.adresse_idField = value;
            }
        }
        
        public string strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        public string hausnummer {
            get {
                return this.hausnummerField;
            }
            set {
                this.hausnummerField = value;
            }
        }
        
        public string plz {
            get {
                return this.plzField;
            }
            set {
                this.plzField = value;
            }
        }
        
        public string ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        public int bundesland_id {
            get {
                return this.bundesland_idField;
            }
            set {
                this.bundesland_idField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class KundePerson {
        
        private int user_kunde_idField;
        
        private int knz_haushaltsoberhauptField;
        
        private int personen_idField;
        
        private int anrede_idField;
        
        private int berufsstatus_idField;
        
        private string vornameField;
        
        private string nachnameField;
        
        private string firmaField;
        
        private string bemerkungField;
        
        private string titelField;
        
        private string berufField;
        
        private System.DateTime geburtstagField;
        
        private System.DateTime angelegt_amField;
        
        private System.DateTime geaendert_amField;
        
        private decimal jahresbruttoeinkommenField;
        
        private decimal jahresnettoeinkommenField;
        
        private decimal gehaelteranzahlField;
        
        private int knz_mannField;
        
        private int knz_verheiratetField;
        
        private int has_kundenwunschField;
        
        private Adresse adresseField;
        
        private Kommunikation kommunikationField;
        
        private int satz_idField;
        
        private int anzahl_kinderField;
        
        private string nameInternField;
        
        private string idsInternField;
        
        private bool istGesperrtField;
        
        private System.Guid kundePersonIdField;
        
        public int user_kunde_id {
            get {
                return this.user_kunde_idField;
            }
            set {
                this.user_kunde_idField = value;
            }
        }
        
        public int knz_haushaltsoberhaupt {
            get {
                return this.knz_haushaltsoberhauptField;
            }
            set {
                this.knz_haushaltsoberhauptField = value;
            }
        }
        
        public int personen_id {
            get {
                return this.personen_idField;
            }
            set {
                this.personen_idField = value;
            }
        }
        
        public int anrede_id {
            get {
                return this.anrede_idField;
            }
            set {
                this.anrede_idField = value;
            }
        }
        
        public int berufsstatus_id {
            get {
                return this.berufsstatus_idField;
            }
            set {
                this.berufsstatus_idField = value;
            }
        }
        
        public string vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        public string nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
            }
        }
        
        public string firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
        
        public string bemerkung {
            get {
                return this.bemerkungField;
            }
            set {
                this.bemerkungField = value;
            }
        }
        
        public string titel {
            get {
                return this.titelField;
            }
            set {
                this.titelField = value;
            }
        }
        
        public string beruf {
            get {
                return this.berufField;
            }
            set {
                this.berufField = value;
            }
        }
        
        public System.DateTime geburtstag {
            get {
                return this.geburtstagField;
            }
            set {
                this.geburtstagField = value;
            }
        }
        
        public System.DateTime angelegt_am {
            get {
                return this.angelegt_amField;
            }
            set {
                this.angelegt_amField = value;
            }
        }
        
        public System.DateTime geaendert_am {
            get {
                return this.geaendert_amField;
            }
            set {
                this.geaendert_amField = value;
            }
        }
        
        public decimal jahresbruttoeinkommen {
            get {
                return this.jahresbruttoeinkommenField;
            }
            set {
                this.jahresbruttoeinkommenField = value;
            }
        }
        
        public decimal jahresnettoeinkommen {
            get {
                return this.jahresnettoeinkommenField;
            }
            set {
                this.jahresnettoeinkommenField = value;
            }
        }
        
        public decimal gehaelteranzahl {
            get {
                return this.gehaelteranzahlField;
            }
            set {
                this.gehaelteranzahlField = value;
            }
        }
        
        public int knz_mann {
            get {
                return this.knz_mannField;
            }
            set {
                this.knz_mannField = value;
            }
        }
        
        public int knz_verheiratet {
            get {
                return this.knz_verheiratetField;
            }
            set {
                this.knz_verheiratetField = value;
            }
        }
        
        public int has_kundenwunsch {
            get {
                return this.has_kundenwunschField;
            }
            set {
                this.has_kundenwunschField = value;
            }
        }
        
        public Adresse adresse {
            get {
                return this.adresseField;
            }
            set {
                this.adresseField = value;
            }
        }
        
        public Kommunikation kommunikation {
            get {
                return this.kommunikationField;
            }
            set {
                this.kommunikationField = value;
            }
        }
        
        public int satz_id {
            get {
                return this.satz_idField;
            }
            set {
                this.satz_idField = value;
            }
        }
        
        public int anzahl_kinder {
            get {
                return this.anzahl_kinderField;
            }
            set {
                this.anzahl_kinderField = value;
            }
        }
        
        public string NameIntern {
            get {
                return this.nameInternField;
            }
            set {
                this.nameInternField = value;
            }
        }
        
        public string IdsIntern {
            get {
                return this.idsInternField;
            }
            set {
                this.idsInternField = value;
            }
        }
        
        public bool IstGesperrt {
            get {
                return this.istGesperrtField;
            }
            set {
                this.istGesperrtField = value;
            }
        }
        
        public System.Guid KundePersonId {
            get {
                return this.kundePersonIdField;
            }
            set {
                this.kundePersonIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class ReturnStatus {
        
        private ReturnCodes statusCodeField;
        
        private string noteField;
        
        private string errorTextField;
        
        private int returnValueField;
        
        private int returnValue2Field;
        
        private int countField;
        
        private object returnObjectField;
        
        public ReturnCodes StatusCode {
            get {
                return this.statusCodeField;
            }
            set {
                this.statusCodeField = value;
            }
        }
        
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        public string ErrorText {
            get {
                return this.errorTextField;
            }
            set {
                this.errorTextField = value;
            }
        }
        
        public int ReturnValue {
            get {
                return this.returnValueField;
            }
            set {
                this.returnValueField = value;
            }
        }
        
        public int ReturnValue2 {
            get {
                return this.returnValue2Field;
            }
            set {
                this.returnValue2Field = value;
            }
        }
        
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
        
        public object ReturnObject {
            get {
                return this.returnObjectField;
            }
            set {
                this.returnObjectField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class UserKunde {
        
        private int user_kunde_idField;
        
        private int user_idField;
        
        private int anrede_idField;
        
        private int berufsstatus_idField;
        
        private string session_idField;
        
        private string vornameField;
        
        private string nachnameField;
        
        private string firmaField;
        
        private string emailField;
        
        private string tel1Field;
        
        private string tel2Field;
        
        private string faxField;
        
        private string strasseField;
        
        private string ortField;
        
        private string plzField;
        
        private string bemerkungField;
        
        private string titelField;
        
        private string berufField;
        
        private System.DateTime geburtstagField;
        
        private System.DateTime angelegt_amField;
        
        private decimal jahresbruttoeinkommenField;
        
        private decimal jahresnettoeinkommenField;
        
        private decimal gehaelteranzahlField;
        
        private int kinderanzahlField;
        
        private int knz_tempField;
        
        private int knz_mannField;
        
        private int knz_verheiratetField;
        
        private int knz_leadField;
        
        private int has_kundenwunschField;
        
        private int personenIdOberhauptField;
        
        private string nameInternField;
        
        public int user_kunde_id {
            get {
                return this.user_kunde_idField;
            }
            set {
                this.user_kunde_idField = value;
            }
        }
        
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
        
        public int anrede_id {
            get {
                return this.anrede_idField;
            }
            set {
                this.anrede_idField = value;
            }
        }
        
        public int berufsstatus_id {
            get {
                return this.berufsstatus_idField;
            }
            set {
                this.berufsstatus_idField = value;
            }
        }
        
        public string session_id {
            get {
                return this.session_idField;
            }
            set {
                this.session_idField = value;
            }
        }
        
        public string vorname {
            get {
                return this.vornameField;
            }
            set {
                this.vornameField = value;
            }
        }
        
        public string nachname {
            get {
                return this.nachnameField;
            }
            set {
                this.nachnameField = value;
            }
        }
        
        public string firma {
            get {
                return this.firmaField;
            }
            set {
                this.firmaField = value;
            }
        }
        
        public string email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        public string tel1 {
            get {
                return this.tel1Field;
            }
            set {
                this.tel1Field = value;
            }
        }
        
        public string tel2 {
            get {
                return this.tel2Field;
            }
            set {
                this.tel2Field = value;
            }
        }
        
        public string fax {
            get {
                return this.faxField;
            }
            set {
                this.faxField = value;
            }
        }
        
        public string strasse {
            get {
                return this.strasseField;
            }
            set {
                this.strasseField = value;
            }
        }
        
        public string ort {
            get {
                return this.ortField;
            }
            set {
                this.ortField = value;
            }
        }
        
        public string plz {
            get {
                return this.plzField;
            }
            set {
                this.plzField = value;
            }
        }
        
        public string bemerkung {
            get {
                return this.bemerkungField;
            }
            set {
                this.bemerkungField = value;
            }
        }
        
        public string titel {
            get {
                return this.titelField;
            }
            set {
                this.titelField = value;
            }
        }
        
        public string beruf {
            get {
                return this.berufField;
            }
            set {
                this.berufField = value;
            }
        }
        
        public System.DateTime geburtstag {
            get {
                return this.geburtstagField;
            }
            set {
                this.geburtstagField = value;
            }
        }
        
        public System.DateTime angelegt_am {
            get {
                return this.angelegt_amField;
            }
            set {
                this.angelegt_amField = value;
            }
        }
        
        public decimal jahresbruttoeinkommen {
            get {
                return this.jahresbruttoeinkommenField;
            }
            set {
                this.jahresbruttoeinkommenField = value;
            }
        }
        
        public decimal jahresnettoeinkommen {
            get {
                return this.jahresnettoeinkommenField;
            }
            set {
                this.jahresnettoeinkommenField = value;
            }
        }
        
        public decimal gehaelteranzahl {
            get {
                return this.gehaelteranzahlField;
            }
            set {
                this.gehaelteranzahlField = value;
            }
        }
        
        public int kinderanzahl {
            get {
                return this.kinderanzahlField;
            }
            set {
                this.kinderanzahlField = value;
            }
        }
        
        public int knz_temp {
            get {
                return this.knz_tempField;
            }
            set {
                this.knz_tempField = value;
            }
        }
        
        public int knz_mann {
            get {
                return this.knz_mannField;
            }
            set {
                this.knz_mannField = value;
            }
        }
        
        public int knz_verheiratet {
            get {
                return this.knz_verheiratetField;
            }
            set {
                this.knz_verheiratetField = value;
            }
        }
        
        public int knz_lead {
            get {
                return this.knz_leadField;
            }
            set {
                this.knz_leadField = value;
            }
        }
        
        public int has_kundenwunsch {
            get {
                return this.has_kundenwunschField;
            }
            set {
                this.has_kundenwunschField = value;
            }
        }
        
        public int PersonenIdOberhaupt {
            get {
                return this.personenIdOberhauptField;
            }
            set {
                this.personenIdOberhauptField = value;
            }
        }
        
        public string NameIntern {
            get {
                return this.nameInternField;
            }
            set {
                this.nameInternField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class ProduktKundenZuordnung {
        
        private int user_kunde_idField;
        
        private int personen_idField;
        
        private int produkt_idField;
        
        private int user_idField;
        
        private string produkt_kunde_idField;
        
        private string produkt_personen_idField;
        
        private string produkt_vermittler_idField;
        
        private string produkt_xid1Field;
        
        private string produkt_xid2Field;
        
        private string produkt_xid3Field;
        
        public int user_kunde_id {
            get {
                return this.user_kunde_idField;
            }
            set {
                this.user_kunde_idField = value;
            }
        }
        
        public int personen_id {
            get {
                return this.personen_idField;
            }
            set {
                this.personen_idField = value;
            }
        }
        
        public int produkt_id {
            get {
                return this.produkt_idField;
            }
            set {
                this.produkt_idField = value;
            }
        }
        
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
        
        public string produkt_kunde_id {
            get {
                return this.produkt_kunde_idField;
            }
            set {
                this.produkt_kunde_idField = value;
            }
        }
        
        public string produkt_personen_id {
            get {
                return this.produkt_personen_idField;
            }
            set {
                this.produkt_personen_idField = value;
            }
        }
        
        public string produkt_vermittler_id {
            get {
                return this.produkt_vermittler_idField;
            }
            set {
                this.produkt_vermittler_idField = value;
            }
        }
        
        public string produkt_xid1 {
            get {
                return this.produkt_xid1Field;
            }
            set {
                this.produkt_xid1Field = value;
            }
        }
        
        public string produkt_xid2 {
            get {
                return this.produkt_xid2Field;
            }
            set {
                this.produkt_xid2Field = value;
            }
        }

        public string produkt_xid3 {
            get {
                return this.produkt_xid3Field;
            }
            set {
                this.produkt_xid3Field = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class clsFile {
        
        private byte[] oFiledataField;
        
        private string sFilenameField;
        
        private string sFilenameExternField;
        
        private int iBerechnungsIDField;
        
        private int kundenwunsch_idField;
        
        private int produkt_idField;
        
        private int nDkmntTypIDField;
        
        private int antragsnummer_idField;
        
        private int nKnzTmpField;
        
        private System.DateTime dCreatedField;
        
        private string sSessionIDField;
        
        private int nDokumentIDField;
        
        private int nUserKundeIDField;
        
        private int nPersonenIDField;
        
        private int nSubProduktIDField;
        
        private bool isEAntragField;
        
        private bool isAntragEingereichtField;
        
        private string beschreibungField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] oFiledata {
            get {
                return this.oFiledataField;
            }
            set {
                this.oFiledataField = value;
            }
        }
        
        public string sFilename {
            get {
                return this.sFilenameField;
            }
            set {
                this.sFilenameField = value;
            }
        }
        
        public string sFilenameExtern {
            get {
                return this.sFilenameExternField;
            }
            set {
                this.sFilenameExternField = value;
            }
        }
        
        public int iBerechnungsID {
            get {
                return this.iBerechnungsIDField;
            }
            set {
                this.iBerechnungsIDField = value;
            }
        }
        
        public int kundenwunsch_id {
            get {
                return this.kundenwunsch_idField;
            }
            set {
                this.kundenwunsch_idField = value;
            }
        }
        
        public int produkt_id {
            get {
                return this.produkt_idField;
            }
            set {
                this.produkt_idField = value;
            }
        }
        
        public int nDkmntTypID {
            get {
                return this.nDkmntTypIDField;
            }
            set {
                this.nDkmntTypIDField = value;
            }
        }
        
        public int antragsnummer_id {
            get {
                return this.antragsnummer_idField;
            }
            set {
                this.antragsnummer_idField = value;
            }
        }
        
        public int nKnzTmp {
            get {
                return this.nKnzTmpField;
            }
            set {
                this.nKnzTmpField = value;
            }
        }
        
        public System.DateTime dCreated {
            get {
                return this.dCreatedField;
            }
            set {
                this.dCreatedField = value;
            }
        }
        
        public string sSessionID {
            get {
                return this.sSessionIDField;
            }
            set {
                this.sSessionIDField = value;
            }
        }
        
        public int nDokumentID {
            get {
                return this.nDokumentIDField;
            }
            set {
                this.nDokumentIDField = value;
            }
        }
        
        public int nUserKundeID {
            get {
                return this.nUserKundeIDField;
            }
            set {
                this.nUserKundeIDField = value;
            }
        }
        
        public int nPersonenID {
            get {
                return this.nPersonenIDField;
            }
            set {
                this.nPersonenIDField = value;
            }
        }
        
        public int nSubProduktID {
            get {
                return this.nSubProduktIDField;
            }
            set {
                this.nSubProduktIDField = value;
            }
        }
        
        public bool IsEAntrag {
            get {
                return this.isEAntragField;
            }
            set {
                this.isEAntragField = value;
            }
        }
        
        public bool IsAntragEingereicht {
            get {
                return this.isAntragEingereichtField;
            }
            set {
                this.isAntragEingereichtField = value;
            }
        }
        
        public string Beschreibung {
            get {
                return this.beschreibungField;
            }
            set {
                this.beschreibungField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class Login {
        
        private string login_nameField;
        
        private string login_passwortField;
        
        private string login_statusField;
        
        private int gruppe_idField;
        
        private int untergruppe_idField;
        
        private int produkt_idField;
        
        private int user_idField;
        
        public string login_name {
            get {
                return this.login_nameField;
            }
            set {
                this.login_nameField = value;
            }
        }
        
        public string login_passwort {
            get {
                return this.login_passwortField;
            }
            set {
                this.login_passwortField = value;
            }
        }
        
        public string login_status {
            get {
                return this.login_statusField;
            }
            set {
                this.login_statusField = value;
            }
        }
        
        public int gruppe_id {
            get {
                return this.gruppe_idField;
            }
            set {
                this.gruppe_idField = value;
            }
        }
        
        public int untergruppe_id {
            get {
                return this.untergruppe_idField;
            }
            set {
                this.untergruppe_idField = value;
            }
        }
        
        public int produkt_id {
            get {
                return this.produkt_idField;
            }
            set {
                this.produkt_idField = value;
            }
        }
        
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public class Dokument {
        
        private int user_idField;
        
        private int dokument_idField;
        
        private int kundenwunsch_idField;
        
        private int produkt_idField;
        
        private string dokumenttypField;
        
        private string dateitypField;
        
        private string content_base64Field;
        
        private System.DateTime createdField;
        
        public int user_id {
            get {
                return this.user_idField;
            }
            set {
                this.user_idField = value;
            }
        }
        
        public int dokument_id {
            get {
                return this.dokument_idField;
            }
            set {
                this.dokument_idField = value;
            }
        }
        
        public int kundenwunsch_id {
            get {
                return this.kundenwunsch_idField;
            }
            set {
                this.kundenwunsch_idField = value;
            }
        }
        
        public int produkt_id {
            get {
                return this.produkt_idField;
            }
            set {
                this.produkt_idField = value;
            }
        }
        
        public string dokumenttyp {
            get {
                return this.dokumenttypField;
            }
            set {
                this.dokumenttypField = value;
            }
        }
        
        public string dateityp {
            get {
                return this.dateitypField;
            }
            set {
                this.dateitypField = value;
            }
        }
        
        public string content_base64 {
            get {
                return this.content_base64Field;
            }
            set {
                this.content_base64Field = value;
            }
        }
        
        public System.DateTime created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
    }
}
