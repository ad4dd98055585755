namespace Finanzplaner.EvtatorService {
    
    
    /// <summary>
    /// Ein Support-Ticket: Betreff, Text (HTML), Absender, Anhänge (Dateiname, Inhalt) und die Angaben zur Installation.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos", Name="CreateZendeskTicketRequest")]
    public class CreateZendeskTicketRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AlwaysSpamMeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BetriebssystemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EMailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<System.Tuple<string, byte[]>> FilesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Finanzplaner_versionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FreischaltstatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Geoeffnete_fensterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NachnameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Net_versionenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProduktnummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Registrierung_fonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Registrierung_mailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Registrierung_nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Finanzplaner.EvtatorService.eSupportMailTypeEvtatorService SupportTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vermittler_fonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vermittler_mailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Vermittler_nameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VornameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Windows_login_userField;
        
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
        public bool AlwaysSpamMe {
            get {
                return this.AlwaysSpamMeField;
            }
            set {
                if ((this.AlwaysSpamMeField.Equals(value) != true)) {
                    this.AlwaysSpamMeField = value;
                    this.RaisePropertyChanged("AlwaysSpamMe");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Betriebssystem {
            get {
                return this.BetriebssystemField;
            }
            set {
                if ((object.ReferenceEquals(this.BetriebssystemField, value) != true)) {
                    this.BetriebssystemField = value;
                    this.RaisePropertyChanged("Betriebssystem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                if ((object.ReferenceEquals(this.ContentField, value) != true)) {
                    this.ContentField = value;
                    this.RaisePropertyChanged("Content");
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
        public System.Collections.Generic.List<System.Tuple<string, byte[]>> Files {
            get {
                return this.FilesField;
            }
            set {
                if ((object.ReferenceEquals(this.FilesField, value) != true)) {
                    this.FilesField = value;
                    this.RaisePropertyChanged("Files");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Finanzplaner_version {
            get {
                return this.Finanzplaner_versionField;
            }
            set {
                if ((object.ReferenceEquals(this.Finanzplaner_versionField, value) != true)) {
                    this.Finanzplaner_versionField = value;
                    this.RaisePropertyChanged("Finanzplaner_version");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Freischaltstatus {
            get {
                return this.FreischaltstatusField;
            }
            set {
                if ((object.ReferenceEquals(this.FreischaltstatusField, value) != true)) {
                    this.FreischaltstatusField = value;
                    this.RaisePropertyChanged("Freischaltstatus");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Geoeffnete_fenster {
            get {
                return this.Geoeffnete_fensterField;
            }
            set {
                if ((object.ReferenceEquals(this.Geoeffnete_fensterField, value) != true)) {
                    this.Geoeffnete_fensterField = value;
                    this.RaisePropertyChanged("Geoeffnete_fenster");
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
        public string Net_versionen {
            get {
                return this.Net_versionenField;
            }
            set {
                if ((object.ReferenceEquals(this.Net_versionenField, value) != true)) {
                    this.Net_versionenField = value;
                    this.RaisePropertyChanged("Net_versionen");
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
        public string Registrierung_fon {
            get {
                return this.Registrierung_fonField;
            }
            set {
                if ((object.ReferenceEquals(this.Registrierung_fonField, value) != true)) {
                    this.Registrierung_fonField = value;
                    this.RaisePropertyChanged("Registrierung_fon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Registrierung_mail {
            get {
                return this.Registrierung_mailField;
            }
            set {
                if ((object.ReferenceEquals(this.Registrierung_mailField, value) != true)) {
                    this.Registrierung_mailField = value;
                    this.RaisePropertyChanged("Registrierung_mail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Registrierung_name {
            get {
                return this.Registrierung_nameField;
            }
            set {
                if ((object.ReferenceEquals(this.Registrierung_nameField, value) != true)) {
                    this.Registrierung_nameField = value;
                    this.RaisePropertyChanged("Registrierung_name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Finanzplaner.EvtatorService.eSupportMailTypeEvtatorService SupportType {
            get {
                return this.SupportTypeField;
            }
            set {
                if ((this.SupportTypeField.Equals(value) != true)) {
                    this.SupportTypeField = value;
                    this.RaisePropertyChanged("SupportType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Token {
            get {
                return this.TokenField;
            }
            set {
                if ((this.TokenField.Equals(value) != true)) {
                    this.TokenField = value;
                    this.RaisePropertyChanged("Token");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vermittler_fon {
            get {
                return this.Vermittler_fonField;
            }
            set {
                if ((object.ReferenceEquals(this.Vermittler_fonField, value) != true)) {
                    this.Vermittler_fonField = value;
                    this.RaisePropertyChanged("Vermittler_fon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vermittler_mail {
            get {
                return this.Vermittler_mailField;
            }
            set {
                if ((object.ReferenceEquals(this.Vermittler_mailField, value) != true)) {
                    this.Vermittler_mailField = value;
                    this.RaisePropertyChanged("Vermittler_mail");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vermittler_name {
            get {
                return this.Vermittler_nameField;
            }
            set {
                if ((object.ReferenceEquals(this.Vermittler_nameField, value) != true)) {
                    this.Vermittler_nameField = value;
                    this.RaisePropertyChanged("Vermittler_name");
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
        public string Windows_login_user {
            get {
                return this.Windows_login_userField;
            }
            set {
                if ((object.ReferenceEquals(this.Windows_login_userField, value) != true)) {
                    this.Windows_login_userField = value;
                    this.RaisePropertyChanged("Windows_login_user");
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
