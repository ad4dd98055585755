#pragma warning disable 1591

namespace Finanzplaner.EvtatorService {
    [System.Serializable()]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061",
         Name="Registrierung1061")]
    public class Registrierung1061 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AktivField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private eAnrede1061 AnredeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AnzahlGleichzeitigerNutzerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BICField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BLZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int DemostartsVerbleibendField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DruckEntgeltoptimierungField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DruckEntgeltoptimierungMVField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DruckSVBAVField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirmaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FreischaltcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IBANField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InternetField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsServerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KontoinhaberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KontonummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KreditinstitutField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NachnameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrtField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OsStringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PLZField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProduktnummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int RegistrierungIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegistrierungsstatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StrasseField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TageVerbleibendField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefaxField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TelefonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VornameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _bidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _cidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _midField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string _os_stringField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string geschaeftsfuehrerField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string handelsregisterField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isFreigeschaltetBasicField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isFreigeschaltetProField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool isFreigeschaltetStdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string landField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string mobilField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string steuernummerField;
        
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
        public bool Aktiv {
            get {
                return this.AktivField;
            }
            set {
                if ((this.AktivField.Equals(value) != true)) {
                    this.AktivField = value;
                    this.RaisePropertyChanged("Aktiv");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eAnrede1061 Anrede {
            get {
                return this.AnredeField;
            }
            set {
                if ((this.AnredeField.Equals(value) != true)) {
                    this.AnredeField = value;
                    this.RaisePropertyChanged("Anrede");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnzahlGleichzeitigerNutzer {
            get {
                return this.AnzahlGleichzeitigerNutzerField;
            }
            set {
                if ((this.AnzahlGleichzeitigerNutzerField.Equals(value) != true)) {
                    this.AnzahlGleichzeitigerNutzerField = value;
                    this.RaisePropertyChanged("AnzahlGleichzeitigerNutzer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BIC {
            get {
                return this.BICField;
            }
            set {
                if ((object.ReferenceEquals(this.BICField, value) != true)) {
                    this.BICField = value;
                    this.RaisePropertyChanged("BIC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BLZ {
            get {
                return this.BLZField;
            }
            set {
                if ((object.ReferenceEquals(this.BLZField, value) != true)) {
                    this.BLZField = value;
                    this.RaisePropertyChanged("BLZ");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int DemostartsVerbleibend {
            get {
                return this.DemostartsVerbleibendField;
            }
            set {
                if ((this.DemostartsVerbleibendField.Equals(value) != true)) {
                    this.DemostartsVerbleibendField = value;
                    this.RaisePropertyChanged("DemostartsVerbleibend");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DruckEntgeltoptimierung {
            get {
                return this.DruckEntgeltoptimierungField;
            }
            set {
                if ((this.DruckEntgeltoptimierungField.Equals(value) != true)) {
                    this.DruckEntgeltoptimierungField = value;
                    this.RaisePropertyChanged("DruckEntgeltoptimierung");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DruckEntgeltoptimierungMV {
            get {
                return this.DruckEntgeltoptimierungMVField;
            }
            set {
                if ((this.DruckEntgeltoptimierungMVField.Equals(value) != true)) {
                    this.DruckEntgeltoptimierungMVField = value;
                    this.RaisePropertyChanged("DruckEntgeltoptimierungMV");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DruckSVBAV {
            get {
                return this.DruckSVBAVField;
            }
            set {
                if ((this.DruckSVBAVField.Equals(value) != true)) {
                    this.DruckSVBAVField = value;
                    this.RaisePropertyChanged("DruckSVBAV");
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
        public string Freischaltcode {
            get {
                return this.FreischaltcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.FreischaltcodeField, value) != true)) {
                    this.FreischaltcodeField = value;
                    this.RaisePropertyChanged("Freischaltcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string IBAN {
            get {
                return this.IBANField;
            }
            set {
                if ((object.ReferenceEquals(this.IBANField, value) != true)) {
                    this.IBANField = value;
                    this.RaisePropertyChanged("IBAN");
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
        public bool IsServer {
            get {
                return this.IsServerField;
            }
            set {
                if ((this.IsServerField.Equals(value) != true)) {
                    this.IsServerField = value;
                    this.RaisePropertyChanged("IsServer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kontoinhaber {
            get {
                return this.KontoinhaberField;
            }
            set {
                if ((object.ReferenceEquals(this.KontoinhaberField, value) != true)) {
                    this.KontoinhaberField = value;
                    this.RaisePropertyChanged("Kontoinhaber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kontonummer {
            get {
                return this.KontonummerField;
            }
            set {
                if ((object.ReferenceEquals(this.KontonummerField, value) != true)) {
                    this.KontonummerField = value;
                    this.RaisePropertyChanged("Kontonummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Kreditinstitut {
            get {
                return this.KreditinstitutField;
            }
            set {
                if ((object.ReferenceEquals(this.KreditinstitutField, value) != true)) {
                    this.KreditinstitutField = value;
                    this.RaisePropertyChanged("Kreditinstitut");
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
        public string OsString {
            get {
                return this.OsStringField;
            }
            set {
                if ((object.ReferenceEquals(this.OsStringField, value) != true)) {
                    this.OsStringField = value;
                    this.RaisePropertyChanged("OsString");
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
        public string Produktnummer {
            get {
                return this.ProduktnummerField;
            }
            set {
                if ((object.ReferenceEquals(this.ProduktnummerField, value) != true)) {
                    this.ProduktnummerField = value;
                    this.RaisePropertyChanged("Produktnummer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int RegistrierungId {
            get {
                return this.RegistrierungIdField;
            }
            set {
                if ((this.RegistrierungIdField.Equals(value) != true)) {
                    this.RegistrierungIdField = value;
                    this.RaisePropertyChanged("RegistrierungId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Registrierungsstatus {
            get {
                return this.RegistrierungsstatusField;
            }
            set {
                if ((this.RegistrierungsstatusField.Equals(value) != true)) {
                    this.RegistrierungsstatusField = value;
                    this.RaisePropertyChanged("Registrierungsstatus");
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
        public int TageVerbleibend {
            get {
                return this.TageVerbleibendField;
            }
            set {
                if ((this.TageVerbleibendField.Equals(value) != true)) {
                    this.TageVerbleibendField = value;
                    this.RaisePropertyChanged("TageVerbleibend");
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
        public string _bid {
            get {
                return this._bidField;
            }
            set {
                if ((object.ReferenceEquals(this._bidField, value) != true)) {
                    this._bidField = value;
                    this.RaisePropertyChanged("_bid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _cid {
            get {
                return this._cidField;
            }
            set {
                if ((object.ReferenceEquals(this._cidField, value) != true)) {
                    this._cidField = value;
                    this.RaisePropertyChanged("_cid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _mid {
            get {
                return this._midField;
            }
            set {
                if ((object.ReferenceEquals(this._midField, value) != true)) {
                    this._midField = value;
                    this.RaisePropertyChanged("_mid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string _os_string {
            get {
                return this._os_stringField;
            }
            set {
                if ((object.ReferenceEquals(this._os_stringField, value) != true)) {
                    this._os_stringField = value;
                    this.RaisePropertyChanged("_os_string");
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
        public string handelsregister
        {
            get
            {
                return this.handelsregisterField;
            }
            set
            {
                if ((object.ReferenceEquals(this.handelsregisterField, value) != true))
                {
                    this.handelsregisterField = value;
                    this.RaisePropertyChanged("handelsregister");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isFreigeschaltetBasic {
            get {
                return this.isFreigeschaltetBasicField;
            }
            set {
                if ((this.isFreigeschaltetBasicField.Equals(value) != true)) {
                    this.isFreigeschaltetBasicField = value;
                    this.RaisePropertyChanged("isFreigeschaltetBasic");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isFreigeschaltetPro {
            get {
                return this.isFreigeschaltetProField;
            }
            set {
                if ((this.isFreigeschaltetProField.Equals(value) != true)) {
                    this.isFreigeschaltetProField = value;
                    this.RaisePropertyChanged("isFreigeschaltetPro");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool isFreigeschaltetStd {
            get {
                return this.isFreigeschaltetStdField;
            }
            set {
                if ((this.isFreigeschaltetStdField.Equals(value) != true)) {
                    this.isFreigeschaltetStdField = value;
                    this.RaisePropertyChanged("isFreigeschaltetStd");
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
