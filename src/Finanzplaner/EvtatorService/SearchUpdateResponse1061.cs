namespace Finanzplaner.EvtatorService {
    
    
    /// <summary>
    /// Antwort der Update-Suche im Format 1061: ob es eine neuere Version gibt, welche und wo sie liegt.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061", Name="SearchUpdateResponse1061")]
    public class SearchUpdateResponse1061 : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DownloadPathField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Finanzplaner.EvtatorService.eSearchUpdateError1061 ErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateAvailableField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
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
        public Finanzplaner.EvtatorService.eSearchUpdateError1061 Error {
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
