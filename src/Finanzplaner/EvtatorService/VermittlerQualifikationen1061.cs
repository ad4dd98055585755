namespace Finanzplaner.EvtatorService {
    using System.Runtime.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="VermittlerQualifikationen1061", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061")]
    public class VermittlerQualifikationen1061 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RegisterNummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SachkundevorhandenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int VermittlerQualifikationenIdField;
        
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
        public int VermittlerQualifikationenId {
            get {
                return this.VermittlerQualifikationenIdField;
            }
            set {
                if ((this.VermittlerQualifikationenIdField.Equals(value) != true)) {
                    this.VermittlerQualifikationenIdField = value;
                    this.RaisePropertyChanged("VermittlerQualifikationenId");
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
