#pragma warning disable 1591

namespace Finanzplaner.EvtatorService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Vermittler1062", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062")]
    public class Vermittler1062 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Customer1062 CustomerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DruckeFinanzdienstleistungsinstituteField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErgaenzendeDatenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VermittlerQualifikationen1062 FinanzanlagenvermittlerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirmaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VermittlerQualifikationen1062 HonorarFinanzanlagenberaterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private VermittlerQualifikationen1062 ImmobiliardarlehensvermittlerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InternetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NachnameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PLZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrasseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Vermittler1062IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VornameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private eAnrede1062 anredeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool beteiligung_vermittlerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool beteiligung_versichererField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string beteiligungen_vermittlerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string beteiligungen_versichererField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool findienstleisterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string geschaeftsfuehrerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string handelsregisterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string landField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mobilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string qualifikationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Anschrift1062 reg_AnschriftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reg_firmaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reg_internetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reg_k_faxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reg_k_infohotlineField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reg_k_mailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reg_k_telefonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string reg_telefonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool registereintragField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string registernummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string steuernummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private eVermittlerstatus1062 vermittlerstatusField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Customer1062 Customer {
            get {
                return this.CustomerField;
            }
            set {
                if ((object.ReferenceEquals(this.CustomerField, value) != true)) {
                    this.CustomerField = value;
                    this.RaisePropertyChanged("Customer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DruckeFinanzdienstleistungsinstitute {
            get {
                return this.DruckeFinanzdienstleistungsinstituteField;
            }
            set {
                if ((this.DruckeFinanzdienstleistungsinstituteField.Equals(value) != true)) {
                    this.DruckeFinanzdienstleistungsinstituteField = value;
                    this.RaisePropertyChanged("DruckeFinanzdienstleistungsinstitute");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EMail {
            get {
                return this.EMailField;
            }
            set {
                if ((object.ReferenceEquals(this.EMailField, value) != true)) {
                    this.EMailField = value;
                    this.RaisePropertyChanged("EMail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ErgaenzendeDaten {
            get {
                return this.ErgaenzendeDatenField;
            }
            set {
                if ((object.ReferenceEquals(this.ErgaenzendeDatenField, value) != true)) {
                    this.ErgaenzendeDatenField = value;
                    this.RaisePropertyChanged("ErgaenzendeDaten");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VermittlerQualifikationen1062 Finanzanlagenvermittler {
            get {
                return this.FinanzanlagenvermittlerField;
            }
            set {
                if ((object.ReferenceEquals(this.FinanzanlagenvermittlerField, value) != true)) {
                    this.FinanzanlagenvermittlerField = value;
                    this.RaisePropertyChanged("Finanzanlagenvermittler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Firma {
            get {
                return this.FirmaField;
            }
            set {
                if ((object.ReferenceEquals(this.FirmaField, value) != true)) {
                    this.FirmaField = value;
                    this.RaisePropertyChanged("Firma");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VermittlerQualifikationen1062 HonorarFinanzanlagenberater {
            get {
                return this.HonorarFinanzanlagenberaterField;
            }
            set {
                if ((object.ReferenceEquals(this.HonorarFinanzanlagenberaterField, value) != true)) {
                    this.HonorarFinanzanlagenberaterField = value;
                    this.RaisePropertyChanged("HonorarFinanzanlagenberater");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public VermittlerQualifikationen1062 Immobiliardarlehensvermittler {
            get {
                return this.ImmobiliardarlehensvermittlerField;
            }
            set {
                if ((object.ReferenceEquals(this.ImmobiliardarlehensvermittlerField, value) != true)) {
                    this.ImmobiliardarlehensvermittlerField = value;
                    this.RaisePropertyChanged("Immobiliardarlehensvermittler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Internet {
            get {
                return this.InternetField;
            }
            set {
                if ((object.ReferenceEquals(this.InternetField, value) != true)) {
                    this.InternetField = value;
                    this.RaisePropertyChanged("Internet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nachname {
            get {
                return this.NachnameField;
            }
            set {
                if ((object.ReferenceEquals(this.NachnameField, value) != true)) {
                    this.NachnameField = value;
                    this.RaisePropertyChanged("Nachname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ort {
            get {
                return this.OrtField;
            }
            set {
                if ((object.ReferenceEquals(this.OrtField, value) != true)) {
                    this.OrtField = value;
                    this.RaisePropertyChanged("Ort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PLZ {
            get {
                return this.PLZField;
            }
            set {
                if ((object.ReferenceEquals(this.PLZField, value) != true)) {
                    this.PLZField = value;
                    this.RaisePropertyChanged("PLZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Strasse {
            get {
                return this.StrasseField;
            }
            set {
                if ((object.ReferenceEquals(this.StrasseField, value) != true)) {
                    this.StrasseField = value;
                    this.RaisePropertyChanged("Strasse");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telefax {
            get {
                return this.TelefaxField;
            }
            set {
                if ((object.ReferenceEquals(this.TelefaxField, value) != true)) {
                    this.TelefaxField = value;
                    this.RaisePropertyChanged("Telefax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Telefon {
            get {
                return this.TelefonField;
            }
            set {
                if ((object.ReferenceEquals(this.TelefonField, value) != true)) {
                    this.TelefonField = value;
                    this.RaisePropertyChanged("Telefon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Vermittler1062Id {
            get {
                return this.Vermittler1062IdField;
            }
            set {
                if ((this.Vermittler1062IdField.Equals(value) != true)) {
                    this.Vermittler1062IdField = value;
                    this.RaisePropertyChanged("Vermittler1062Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vorname {
            get {
                return this.VornameField;
            }
            set {
                if ((object.ReferenceEquals(this.VornameField, value) != true)) {
                    this.VornameField = value;
                    this.RaisePropertyChanged("Vorname");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eAnrede1062 anrede {
            get {
                return this.anredeField;
            }
            set {
                if ((this.anredeField.Equals(value) != true)) {
                    this.anredeField = value;
                    this.RaisePropertyChanged("anrede");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool beteiligung_vermittler {
            get {
                return this.beteiligung_vermittlerField;
            }
            set {
                if ((this.beteiligung_vermittlerField.Equals(value) != true)) {
                    this.beteiligung_vermittlerField = value;
                    this.RaisePropertyChanged("beteiligung_vermittler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool beteiligung_versicherer {
            get {
                return this.beteiligung_versichererField;
            }
            set {
                if ((this.beteiligung_versichererField.Equals(value) != true)) {
                    this.beteiligung_versichererField = value;
                    this.RaisePropertyChanged("beteiligung_versicherer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string beteiligungen_vermittler {
            get {
                return this.beteiligungen_vermittlerField;
            }
            set {
                if ((object.ReferenceEquals(this.beteiligungen_vermittlerField, value) != true)) {
                    this.beteiligungen_vermittlerField = value;
                    this.RaisePropertyChanged("beteiligungen_vermittler");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string beteiligungen_versicherer {
            get {
                return this.beteiligungen_versichererField;
            }
            set {
                if ((object.ReferenceEquals(this.beteiligungen_versichererField, value) != true)) {
                    this.beteiligungen_versichererField = value;
                    this.RaisePropertyChanged("beteiligungen_versicherer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool findienstleister {
            get {
                return this.findienstleisterField;
            }
            set {
                if ((this.findienstleisterField.Equals(value) != true)) {
                    this.findienstleisterField = value;
                    this.RaisePropertyChanged("findienstleister");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string geschaeftsfuehrer {
            get {
                return this.geschaeftsfuehrerField;
            }
            set {
                if ((object.ReferenceEquals(this.geschaeftsfuehrerField, value) != true)) {
                    this.geschaeftsfuehrerField = value;
                    this.RaisePropertyChanged("geschaeftsfuehrer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string handelsregister {
            get {
                return this.handelsregisterField;
            }
            set {
                if ((object.ReferenceEquals(this.handelsregisterField, value) != true)) {
                    this.handelsregisterField = value;
                    this.RaisePropertyChanged("handelsregister");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string land {
            get {
                return this.landField;
            }
            set {
                if ((object.ReferenceEquals(this.landField, value) != true)) {
                    this.landField = value;
                    this.RaisePropertyChanged("land");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string mobil {
            get {
                return this.mobilField;
            }
            set {
                if ((object.ReferenceEquals(this.mobilField, value) != true)) {
                    this.mobilField = value;
                    this.RaisePropertyChanged("mobil");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string qualifikation {
            get {
                return this.qualifikationField;
            }
            set {
                if ((object.ReferenceEquals(this.qualifikationField, value) != true)) {
                    this.qualifikationField = value;
                    this.RaisePropertyChanged("qualifikation");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Anschrift1062 reg_Anschrift {
            get {
                return this.reg_AnschriftField;
            }
            set {
                if ((object.ReferenceEquals(this.reg_AnschriftField, value) != true)) {
                    this.reg_AnschriftField = value;
                    this.RaisePropertyChanged("reg_Anschrift");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reg_firma {
            get {
                return this.reg_firmaField;
            }
            set {
                if ((object.ReferenceEquals(this.reg_firmaField, value) != true)) {
                    this.reg_firmaField = value;
                    this.RaisePropertyChanged("reg_firma");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reg_internet {
            get {
                return this.reg_internetField;
            }
            set {
                if ((object.ReferenceEquals(this.reg_internetField, value) != true)) {
                    this.reg_internetField = value;
                    this.RaisePropertyChanged("reg_internet");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reg_k_fax {
            get {
                return this.reg_k_faxField;
            }
            set {
                if ((object.ReferenceEquals(this.reg_k_faxField, value) != true)) {
                    this.reg_k_faxField = value;
                    this.RaisePropertyChanged("reg_k_fax");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reg_k_infohotline {
            get {
                return this.reg_k_infohotlineField;
            }
            set {
                if ((object.ReferenceEquals(this.reg_k_infohotlineField, value) != true)) {
                    this.reg_k_infohotlineField = value;
                    this.RaisePropertyChanged("reg_k_infohotline");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reg_k_mail {
            get {
                return this.reg_k_mailField;
            }
            set {
                if ((object.ReferenceEquals(this.reg_k_mailField, value) != true)) {
                    this.reg_k_mailField = value;
                    this.RaisePropertyChanged("reg_k_mail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reg_k_telefon {
            get {
                return this.reg_k_telefonField;
            }
            set {
                if ((object.ReferenceEquals(this.reg_k_telefonField, value) != true)) {
                    this.reg_k_telefonField = value;
                    this.RaisePropertyChanged("reg_k_telefon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reg_telefon {
            get {
                return this.reg_telefonField;
            }
            set {
                if ((object.ReferenceEquals(this.reg_telefonField, value) != true)) {
                    this.reg_telefonField = value;
                    this.RaisePropertyChanged("reg_telefon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool registereintrag {
            get {
                return this.registereintragField;
            }
            set {
                if ((this.registereintragField.Equals(value) != true)) {
                    this.registereintragField = value;
                    this.RaisePropertyChanged("registereintrag");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string registernummer {
            get {
                return this.registernummerField;
            }
            set {
                if ((object.ReferenceEquals(this.registernummerField, value) != true)) {
                    this.registernummerField = value;
                    this.RaisePropertyChanged("registernummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string steuernummer {
            get {
                return this.steuernummerField;
            }
            set {
                if ((object.ReferenceEquals(this.steuernummerField, value) != true)) {
                    this.steuernummerField = value;
                    this.RaisePropertyChanged("steuernummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eVermittlerstatus1062 vermittlerstatus {
            get {
                return this.vermittlerstatusField;
            }
            set {
                if ((this.vermittlerstatusField.Equals(value) != true)) {
                    this.vermittlerstatusField = value;
                    this.RaisePropertyChanged("vermittlerstatus");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstalledProgram1062", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062")]
    public class InstalledProgram1062 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int InstalledProgram1062IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string pathField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int InstalledProgram1062Id {
            get {
                return this.InstalledProgram1062IdField;
            }
            set {
                if ((this.InstalledProgram1062IdField.Equals(value) != true)) {
                    this.InstalledProgram1062IdField = value;
                    this.RaisePropertyChanged("InstalledProgram1062Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string path {
            get {
                return this.pathField;
            }
            set {
                if ((object.ReferenceEquals(this.pathField, value) != true)) {
                    this.pathField = value;
                    this.RaisePropertyChanged("path");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VermittlerQualifikationen1062", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062")]
    public class VermittlerQualifikationen1062 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegisterNummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SachkundevorhandenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VermittlerQualifikationen1062IdField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RegisterNummer {
            get {
                return this.RegisterNummerField;
            }
            set {
                if ((object.ReferenceEquals(this.RegisterNummerField, value) != true)) {
                    this.RegisterNummerField = value;
                    this.RaisePropertyChanged("RegisterNummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Sachkundevorhanden {
            get {
                return this.SachkundevorhandenField;
            }
            set {
                if ((this.SachkundevorhandenField.Equals(value) != true)) {
                    this.SachkundevorhandenField = value;
                    this.RaisePropertyChanged("Sachkundevorhanden");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int VermittlerQualifikationen1062Id {
            get {
                return this.VermittlerQualifikationen1062IdField;
            }
            set {
                if ((this.VermittlerQualifikationen1062IdField.Equals(value) != true)) {
                    this.VermittlerQualifikationen1062IdField = value;
                    this.RaisePropertyChanged("VermittlerQualifikationen1062Id");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Anschrift1062", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062")]
    public class Anschrift1062 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int Anschrift1062IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private eBundesland1062 BundeslandField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string HausnummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LandField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PLZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrasseField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Anschrift1062Id {
            get {
                return this.Anschrift1062IdField;
            }
            set {
                if ((this.Anschrift1062IdField.Equals(value) != true)) {
                    this.Anschrift1062IdField = value;
                    this.RaisePropertyChanged("Anschrift1062Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eBundesland1062 Bundesland {
            get {
                return this.BundeslandField;
            }
            set {
                if ((this.BundeslandField.Equals(value) != true)) {
                    this.BundeslandField = value;
                    this.RaisePropertyChanged("Bundesland");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Hausnummer {
            get {
                return this.HausnummerField;
            }
            set {
                if ((object.ReferenceEquals(this.HausnummerField, value) != true)) {
                    this.HausnummerField = value;
                    this.RaisePropertyChanged("Hausnummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Land {
            get {
                return this.LandField;
            }
            set {
                if ((object.ReferenceEquals(this.LandField, value) != true)) {
                    this.LandField = value;
                    this.RaisePropertyChanged("Land");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ort {
            get {
                return this.OrtField;
            }
            set {
                if ((object.ReferenceEquals(this.OrtField, value) != true)) {
                    this.OrtField = value;
                    this.RaisePropertyChanged("Ort");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PLZ {
            get {
                return this.PLZField;
            }
            set {
                if ((object.ReferenceEquals(this.PLZField, value) != true)) {
                    this.PLZField = value;
                    this.RaisePropertyChanged("PLZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Strasse {
            get {
                return this.StrasseField;
            }
            set {
                if ((object.ReferenceEquals(this.StrasseField, value) != true)) {
                    this.StrasseField = value;
                    this.RaisePropertyChanged("Strasse");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
