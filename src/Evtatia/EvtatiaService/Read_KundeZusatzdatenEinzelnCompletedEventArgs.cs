namespace Evtatia.EvtatiaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void Read_KundeZusatzdatenEinzelnCompletedEventHandler(object sender, Read_KundeZusatzdatenEinzelnCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Read_KundeZusatzdatenEinzelnCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal Read_KundeZusatzdatenEinzelnCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public UserKundeZusatzdaten Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((UserKundeZusatzdaten)(this.results[0]));
            }
        }
    }
}
