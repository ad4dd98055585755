namespace Finanzplaner.EvtatorService {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Anschrift1061", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061")]
    public class Anschrift1061 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AnschriftIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private eBundesland1061 BundeslandField;
        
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
        public int AnschriftId {
            get {
                return this.AnschriftIdField;
            }
            set {
                if ((this.AnschriftIdField.Equals(value) != true)) {
                    this.AnschriftIdField = value;
                    this.RaisePropertyChanged("AnschriftId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public eBundesland1061 Bundesland {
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
