namespace Finanzplaner.EvtatorService {
    /// <summary>
    /// Diese Liste enthält alle Vermittlerstatus im Format 1062
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eVermittlerstatus1062", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062")]
    public enum eVermittlerstatus1062 : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Versicherungsmakler = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Versicherungsvertreter_ungebunden = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gebundener_Versicherungsvertreter = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Produktakzessorischer_Versicherungsvetreter = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Versicherungsberater = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Finanzanlagenvermittler = 5,
    }
    
    /// <summary>
    /// Diese Liste enthält alle Vermittlerstatus im Format 1070
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eVermittlerstatus1070", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1070")]
    public enum eVermittlerstatus1070 : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Versicherungsmakler = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Versicherungsvertreter_ungebunden = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gebundener_Versicherungsvertreter = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Produktakzessorischer_Versicherungsvetreter = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Versicherungsberater = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Finanzanlagenvermittler = 5,
    }
}
