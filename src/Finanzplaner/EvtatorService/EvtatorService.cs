namespace Finanzplaner.EvtatorService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1070", Name="Vermittler1070")]
    public class Vermittler1070 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private bool DruckeFinanzdienstleistungsinstituteField;
        
        [OptionalField()]
        private string EMailField;
        
        [OptionalField()]
        private string ErgaenzendeDatenField;
        
        [OptionalField()]
        private Finanzplaner.EvtatorService.VermittlerQualifikationen1070 FinanzanlagenvermittlerField;
        
        [OptionalField()]
        private string FirmaField;
        
        [OptionalField()]
        private Finanzplaner.EvtatorService.VermittlerQualifikationen1070 HonorarFinanzanlagenberaterField;
        
        [OptionalField()]
        private Finanzplaner.EvtatorService.VermittlerQualifikationen1070 ImmobiliardarlehensvermittlerField;
        
        [OptionalField()]
        private string InternetField;
        
        [OptionalField()]
        private string NachnameField;
        
        [OptionalField()]
        private string OrtField;
        
        [OptionalField()]
        private string PLZField;
        
        [OptionalField()]
        private string StrasseField;
        
        [OptionalField()]
        private string TelefaxField;
        
        [OptionalField()]
        private string TelefonField;
        
        [OptionalField()]
        private string VornameField;
        
        [OptionalField()]
        private Finanzplaner.EvtatorService.eAnrede1070 anredeField;
        
        [OptionalField()]
        private bool beteiligung_vermittlerField;
        
        [OptionalField()]
        private bool beteiligung_versichererField;
        
        [OptionalField()]
        private string beteiligungen_vermittlerField;
        
        [OptionalField()]
        private string beteiligungen_versichererField;
        
        [OptionalField()]
        private bool findienstleisterField;
        
        [OptionalField()]
        private string geschaeftsfuehrerField;
        
        [OptionalField()]
        private string handelsregisterField;
        
        [OptionalField()]
        private string landField;
        
        [OptionalField()]
        private string mobilField;
        
        [OptionalField()]
        private string qualifikationField;
        
        [OptionalField()]
        private Finanzplaner.EvtatorService.Anschrift1070 reg_AnschriftField;
        
        [OptionalField()]
        private string reg_firmaField;
        
        [OptionalField()]
        private string reg_internetField;
        
        [OptionalField()]
        private string reg_k_faxField;
        
        [OptionalField()]
        private string reg_k_infohotlineField;
        
        [OptionalField()]
        private string reg_k_mailField;
        
        [OptionalField()]
        private string reg_k_telefonField;
        
        [OptionalField()]
        private string reg_telefonField;
        
        [OptionalField()]
        private bool registereintragField;
        
        [OptionalField()]
        private string registernummerField;
        
        [OptionalField()]
        private string steuernummerField;
        
        [OptionalField()]
        private Finanzplaner.EvtatorService.eVermittlerstatus1070 vermittlerstatusField;
        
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
        public Finanzplaner.EvtatorService.VermittlerQualifikationen1070 Finanzanlagenvermittler {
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
        public Finanzplaner.EvtatorService.VermittlerQualifikationen1070 HonorarFinanzanlagenberater {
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
        public Finanzplaner.EvtatorService.VermittlerQualifikationen1070 Immobiliardarlehensvermittler {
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
        public Finanzplaner.EvtatorService.eAnrede1070 anrede {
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
        public Finanzplaner.EvtatorService.Anschrift1070 reg_Anschrift {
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
        public Finanzplaner.EvtatorService.eVermittlerstatus1070 vermittlerstatus {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1070", Name="VermittlerQualifikationen1070")]
    public class VermittlerQualifikationen1070 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private string RegisterNummerField;
        
        [OptionalField()]
        private bool SachkundevorhandenField;
        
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1070", Name="Anschrift1070")]
    public class Anschrift1070 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private Finanzplaner.EvtatorService.eBundesland1070 BundeslandField;
        
        [OptionalField()]
        private string HausnummerField;
        
        [OptionalField()]
        private string LandField;
        
        [OptionalField()]
        private string OrtField;
        
        [OptionalField()]
        private string PLZField;
        
        [OptionalField()]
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
        public Finanzplaner.EvtatorService.eBundesland1070 Bundesland {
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1070", Name="SearchUpdateResponse1070")]
    public class SearchUpdateResponse1070 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private string DownloadPathField;
        
        [OptionalField()]
        private Finanzplaner.EvtatorService.eSearchUpdateError1070 ErrorField;
        
        [OptionalField()]
        private bool UpdateAvailableField;
        
        [OptionalField()]
        private string VersionField;
        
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
        public string DownloadPath {
            get {
                return this.DownloadPathField;
            }
            set {
                if ((object.ReferenceEquals(this.DownloadPathField, value) != true)) {
                    this.DownloadPathField = value;
                    this.RaisePropertyChanged("DownloadPath");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Finanzplaner.EvtatorService.eSearchUpdateError1070 Error {
            get {
                return this.ErrorField;
            }
            set {
                if ((this.ErrorField.Equals(value) != true)) {
                    this.ErrorField = value;
                    this.RaisePropertyChanged("Error");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateAvailable {
            get {
                return this.UpdateAvailableField;
            }
            set {
                if ((this.UpdateAvailableField.Equals(value) != true)) {
                    this.UpdateAvailableField = value;
                    this.RaisePropertyChanged("UpdateAvailable");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Version {
            get {
                return this.VersionField;
            }
            set {
                if ((object.ReferenceEquals(this.VersionField, value) != true)) {
                    this.VersionField = value;
                    this.RaisePropertyChanged("Version");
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
