namespace Finanzplaner.EvtatorService {
    
    
    /// <summary>
    /// Antwort der Online-Freischaltung: Fehler (None = freigeschaltet) und die Intervalle für Heartbeat und Verbindungsverlust.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.Freischaltungen", Name="GetFPOfflineAccessResponse")]
    public class GetFPOfflineAccessResponse : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Finanzplaner.EvtatorService.eGetFPOfflineAccessError ErrorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorTextField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int HearbeatTimerIntervalInMinutesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int LostConnectionTimerIntervalInMinutesField;
        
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
        public Finanzplaner.EvtatorService.eGetFPOfflineAccessError Error {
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
        public string ErrorText {
            get {
                return this.ErrorTextField;
            }
            set {
                if ((object.ReferenceEquals(this.ErrorTextField, value) != true)) {
                    this.ErrorTextField = value;
                    this.RaisePropertyChanged("ErrorText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HearbeatTimerIntervalInMinutes {
            get {
                return this.HearbeatTimerIntervalInMinutesField;
            }
            set {
                if ((this.HearbeatTimerIntervalInMinutesField.Equals(value) != true)) {
                    this.HearbeatTimerIntervalInMinutesField = value;
                    this.RaisePropertyChanged("HearbeatTimerIntervalInMinutes");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int LostConnectionTimerIntervalInMinutes {
            get {
                return this.LostConnectionTimerIntervalInMinutesField;
            }
            set {
                if ((this.LostConnectionTimerIntervalInMinutesField.Equals(value) != true)) {
                    this.LostConnectionTimerIntervalInMinutesField = value;
                    this.RaisePropertyChanged("LostConnectionTimerIntervalInMinutes");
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
