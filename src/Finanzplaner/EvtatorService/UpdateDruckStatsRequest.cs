namespace Finanzplaner.EvtatorService {
    
    
    /// <summary>
    /// Die Nutzungs- und Druckstatistik einer Installation (Zähler als CSV).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos", Name="UpdateDruckStatsRequest")]
    public class UpdateDruckStatsRequest : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPaperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPaperLastMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPaperPenultimateMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPdfField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPdfLastMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPdfPenultimateMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPreviewField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPreviewLastMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVPreviewPenultimateMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVRechnerStartsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVRechnerStartsLastMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CSVRechnerStartsPenultimateMonthField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FPProdukttypField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDemoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDranevel24Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ProduktnummerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Guid TokenField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UsernameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VermittlerstatusField;
        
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
        public string CSVPaper {
            get {
                return this.CSVPaperField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPaperField, value) != true)) {
                    this.CSVPaperField = value;
                    this.RaisePropertyChanged("CSVPaper");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVPaperLastMonth {
            get {
                return this.CSVPaperLastMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPaperLastMonthField, value) != true)) {
                    this.CSVPaperLastMonthField = value;
                    this.RaisePropertyChanged("CSVPaperLastMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVPaperPenultimateMonth {
            get {
                return this.CSVPaperPenultimateMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPaperPenultimateMonthField, value) != true)) {
                    this.CSVPaperPenultimateMonthField = value;
                    this.RaisePropertyChanged("CSVPaperPenultimateMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVPdf {
            get {
                return this.CSVPdfField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPdfField, value) != true)) {
                    this.CSVPdfField = value;
                    this.RaisePropertyChanged("CSVPdf");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVPdfLastMonth {
            get {
                return this.CSVPdfLastMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPdfLastMonthField, value) != true)) {
                    this.CSVPdfLastMonthField = value;
                    this.RaisePropertyChanged("CSVPdfLastMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVPdfPenultimateMonth {
            get {
                return this.CSVPdfPenultimateMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPdfPenultimateMonthField, value) != true)) {
                    this.CSVPdfPenultimateMonthField = value;
                    this.RaisePropertyChanged("CSVPdfPenultimateMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVPreview {
            get {
                return this.CSVPreviewField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPreviewField, value) != true)) {
                    this.CSVPreviewField = value;
                    this.RaisePropertyChanged("CSVPreview");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVPreviewLastMonth {
            get {
                return this.CSVPreviewLastMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPreviewLastMonthField, value) != true)) {
                    this.CSVPreviewLastMonthField = value;
                    this.RaisePropertyChanged("CSVPreviewLastMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVPreviewPenultimateMonth {
            get {
                return this.CSVPreviewPenultimateMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVPreviewPenultimateMonthField, value) != true)) {
                    this.CSVPreviewPenultimateMonthField = value;
                    this.RaisePropertyChanged("CSVPreviewPenultimateMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVRechnerStarts {
            get {
                return this.CSVRechnerStartsField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVRechnerStartsField, value) != true)) {
                    this.CSVRechnerStartsField = value;
                    this.RaisePropertyChanged("CSVRechnerStarts");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVRechnerStartsLastMonth {
            get {
                return this.CSVRechnerStartsLastMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVRechnerStartsLastMonthField, value) != true)) {
                    this.CSVRechnerStartsLastMonthField = value;
                    this.RaisePropertyChanged("CSVRechnerStartsLastMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CSVRechnerStartsPenultimateMonth {
            get {
                return this.CSVRechnerStartsPenultimateMonthField;
            }
            set {
                if ((object.ReferenceEquals(this.CSVRechnerStartsPenultimateMonthField, value) != true)) {
                    this.CSVRechnerStartsPenultimateMonthField = value;
                    this.RaisePropertyChanged("CSVRechnerStartsPenultimateMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FPProdukttyp {
            get {
                return this.FPProdukttypField;
            }
            set {
                if ((object.ReferenceEquals(this.FPProdukttypField, value) != true)) {
                    this.FPProdukttypField = value;
                    this.RaisePropertyChanged("FPProdukttyp");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDemo {
            get {
                return this.IsDemoField;
            }
            set {
                if ((this.IsDemoField.Equals(value) != true)) {
                    this.IsDemoField = value;
                    this.RaisePropertyChanged("IsDemo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsDranevel24 {
            get {
                return this.IsDranevel24Field;
            }
            set {
                if ((this.IsDranevel24Field.Equals(value) != true)) {
                    this.IsDranevel24Field = value;
                    this.RaisePropertyChanged("IsDranevel24");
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
        public string Username {
            get {
                return this.UsernameField;
            }
            set {
                if ((object.ReferenceEquals(this.UsernameField, value) != true)) {
                    this.UsernameField = value;
                    this.RaisePropertyChanged("Username");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Vermittlerstatus {
            get {
                return this.VermittlerstatusField;
            }
            set {
                if ((object.ReferenceEquals(this.VermittlerstatusField, value) != true)) {
                    this.VermittlerstatusField = value;
                    this.RaisePropertyChanged("Vermittlerstatus");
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
