namespace Finanzplaner.evtatia_demo {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.service-host.example/PersistenzService")]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.service-host.example/PersistenzService")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReturnStatusUsersuche))]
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.service-host.example/PersistenzService")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReturnStatusUsersuche : ReturnStatus {
        
        private System.Data.DataTable suchergebnisField;
        
        private bool bestaetigungErforderlichField;
        
        public System.Data.DataTable Suchergebnis {
            get {
                return this.suchergebnisField;
            }
            set {
                this.suchergebnisField = value;
            }
        }
        
        public bool BestaetigungErforderlich {
            get {
                return this.bestaetigungErforderlichField;
            }
            set {
                this.bestaetigungErforderlichField = value;
            }
        }
    }
}
