namespace Evtatia.EvtatiaService {
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Ergebnis einer Änderung im Kundencenter (<see cref="ReturnStatus.StatusCode" />).
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ws.evtatia-server.example/PersistenzService")]
    public enum ReturnCodes {
        
        /// <remarks/>
        OK,
        
        /// <remarks/>
        Error,
    }
}
