#pragma warning disable 1591

namespace Finanzplaner.evtatia_demo {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using System.Data;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="KundenServiceSoap", Namespace="http://www.evtatia-services.de/")]
    public class KundenService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback Get_RisikoChanceAuswahlOperationCompleted;
        
        private System.Threading.SendOrPostCallback Set_RisikoChanceAuswahlOperationCompleted;
        
        private System.Threading.SendOrPostCallback Read_KundeZusatzdatenEinzelnOperationCompleted;
        
        private System.Threading.SendOrPostCallback Read_KundeZusatzdatenAlleOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_KundeZusatzdatenOperationCompleted;
        
        private System.Threading.SendOrPostCallback Change_KundeZusatzdatenOperationCompleted;
        
        private System.Threading.SendOrPostCallback Remove_KundeZusatzdatenOperationCompleted;
        
        private System.Threading.SendOrPostCallback Bereinige_Haushalt_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Read_KundeEinzelnOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_KundeIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_PersonenOperationCompleted;
        
        private System.Threading.SendOrPostCallback Read_KundeAlleOperationCompleted;
        
        private System.Threading.SendOrPostCallback Read_KundenVonBisOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_KundeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Change_KundeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Change_KundeOhnePersonOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAccessOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_Login_SSOOperationCompleted;
        
        private System.Threading.SendOrPostCallback Read_GeaendertePersonenOperationCompleted;
        
        private System.Threading.SendOrPostCallback getPersonOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_Kunde_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_Kunde_SSO_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Change_Kunde_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_KundeID_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_KundeID_SSO_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_ProduktKundeZuordnungOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_PersonenID_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_Person_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Change_Person_ByPKZOperationCompleted;
        
        private System.Threading.SendOrPostCallback Read_EinzelnePersonOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_KundenwunschdetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_KundenWunschZuKundeOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_KundenWunschZuKunde_TypisiertOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_DokumenteZuKundenwunschOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_KundenWunschDokumentZuKundeOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_KundenWunschPersonOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_KundenWunschOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_KundenWunschMitDokumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback Change_KundenWunschOperationCompleted;
        
        private System.Threading.SendOrPostCallback Remove_KundenWunschOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_KundenwunschOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_kundenwunschMitDokumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback get_DokumentOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_KundenwunschDetailsOperationCompleted;
        
        private System.Threading.SendOrPostCallback Add_WiedervorlageOperationCompleted;
        
        private System.Threading.SendOrPostCallback Change_WiedervorlageOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_WiedervorlageOperationCompleted;
        
        private System.Threading.SendOrPostCallback Get_LastWiedervorlageIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_DokumenteOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_DokumentInfosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_DokumenteInZeitraumOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_DokumentInfosInZeitraumOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_DokumenteZuKategorienOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReadAll_DokumenteZuKategorien_OhneSessionIDOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public KundenService() {
            this.Url = global::Finanzplaner.Properties.Settings.Default.Finanzplaner_WPF_Kern_evtatia_demo_KundenService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event Get_RisikoChanceAuswahlCompletedEventHandler Get_RisikoChanceAuswahlCompleted;
        
        /// <remarks/>
        public event Set_RisikoChanceAuswahlCompletedEventHandler Set_RisikoChanceAuswahlCompleted;
        
        /// <remarks/>
        public event Read_KundeZusatzdatenEinzelnCompletedEventHandler Read_KundeZusatzdatenEinzelnCompleted;
        
        /// <remarks/>
        public event Read_KundeZusatzdatenAlleCompletedEventHandler Read_KundeZusatzdatenAlleCompleted;
        
        /// <remarks/>
        public event Add_KundeZusatzdatenCompletedEventHandler Add_KundeZusatzdatenCompleted;
        
        /// <remarks/>
        public event Change_KundeZusatzdatenCompletedEventHandler Change_KundeZusatzdatenCompleted;
        
        /// <remarks/>
        public event Remove_KundeZusatzdatenCompletedEventHandler Remove_KundeZusatzdatenCompleted;
        
        /// <remarks/>
        public event Bereinige_Haushalt_ByPKZCompletedEventHandler Bereinige_Haushalt_ByPKZCompleted;
        
        /// <remarks/>
        public event Read_KundeEinzelnCompletedEventHandler Read_KundeEinzelnCompleted;
        
        /// <remarks/>
        public event Get_KundeIDCompletedEventHandler Get_KundeIDCompleted;
        
        /// <remarks/>
        public event ReadAll_PersonenCompletedEventHandler ReadAll_PersonenCompleted;
        
        /// <remarks/>
        public event Read_KundeAlleCompletedEventHandler Read_KundeAlleCompleted;
        
        /// <remarks/>
        public event Read_KundenVonBisCompletedEventHandler Read_KundenVonBisCompleted;
        
        /// <remarks/>
        public event Add_KundeCompletedEventHandler Add_KundeCompleted;
        
        /// <remarks/>
        public event Change_KundeCompletedEventHandler Change_KundeCompleted;
        
        /// <remarks/>
        public event Change_KundeOhnePersonCompletedEventHandler Change_KundeOhnePersonCompleted;
        
        /// <remarks/>
        public event GetAccessCompletedEventHandler GetAccessCompleted;
        
        /// <remarks/>
        public event Get_Login_SSOCompletedEventHandler Get_Login_SSOCompleted;
        
        /// <remarks/>
        public event Read_GeaendertePersonenCompletedEventHandler Read_GeaendertePersonenCompleted;
        
        /// <remarks/>
        public event getPersonCompletedEventHandler getPersonCompleted;
        
        /// <remarks/>
        public event Add_Kunde_ByPKZCompletedEventHandler Add_Kunde_ByPKZCompleted;
        
        /// <remarks/>
        public event Add_Kunde_SSO_ByPKZCompletedEventHandler Add_Kunde_SSO_ByPKZCompleted;
        
        /// <remarks/>
        public event Change_Kunde_ByPKZCompletedEventHandler Change_Kunde_ByPKZCompleted;
        
        /// <remarks/>
        public event Get_KundeID_ByPKZCompletedEventHandler Get_KundeID_ByPKZCompleted;
        
        /// <remarks/>
        public event Get_KundeID_SSO_ByPKZCompletedEventHandler Get_KundeID_SSO_ByPKZCompleted;
        
        /// <remarks/>
        public event Get_ProduktKundeZuordnungCompletedEventHandler Get_ProduktKundeZuordnungCompleted;
        
        /// <remarks/>
        public event Get_PersonenID_ByPKZCompletedEventHandler Get_PersonenID_ByPKZCompleted;
        
        /// <remarks/>
        public event Add_Person_ByPKZCompletedEventHandler Add_Person_ByPKZCompleted;
        
        /// <remarks/>
        public event Change_Person_ByPKZCompletedEventHandler Change_Person_ByPKZCompleted;
        
        /// <remarks/>
        public event Read_EinzelnePersonCompletedEventHandler Read_EinzelnePersonCompleted;
        
        /// <remarks/>
        public event Get_KundenwunschdetailsCompletedEventHandler Get_KundenwunschdetailsCompleted;
        
        /// <remarks/>
        public event ReadAll_KundenWunschZuKundeCompletedEventHandler ReadAll_KundenWunschZuKundeCompleted;
        
        /// <remarks/>
        public event ReadAll_KundenWunschZuKunde_TypisiertCompletedEventHandler ReadAll_KundenWunschZuKunde_TypisiertCompleted;
        
        /// <remarks/>
        public event ReadAll_DokumenteZuKundenwunschCompletedEventHandler ReadAll_DokumenteZuKundenwunschCompleted;
        
        /// <remarks/>
        public event ReadAll_KundenWunschDokumentZuKundeCompletedEventHandler ReadAll_KundenWunschDokumentZuKundeCompleted;
        
        /// <remarks/>
        public event Add_KundenWunschPersonCompletedEventHandler Add_KundenWunschPersonCompleted;
        
        /// <remarks/>
        public event Add_KundenWunschCompletedEventHandler Add_KundenWunschCompleted;
        
        /// <remarks/>
        public event Add_KundenWunschMitDokumentCompletedEventHandler Add_KundenWunschMitDokumentCompleted;
        
        /// <remarks/>
        public event Change_KundenWunschCompletedEventHandler Change_KundenWunschCompleted;
        
        /// <remarks/>
        public event Remove_KundenWunschCompletedEventHandler Remove_KundenWunschCompleted;
        
        /// <remarks/>
        public event get_KundenwunschCompletedEventHandler get_KundenwunschCompleted;
        
        /// <remarks/>
        public event get_kundenwunschMitDokumentCompletedEventHandler get_kundenwunschMitDokumentCompleted;
        
        /// <remarks/>
        public event get_DokumentCompletedEventHandler get_DokumentCompleted;
        
        /// <remarks/>
        public event ReadAll_KundenwunschDetailsCompletedEventHandler ReadAll_KundenwunschDetailsCompleted;
        
        /// <remarks/>
        public event Add_WiedervorlageCompletedEventHandler Add_WiedervorlageCompleted;
        
        /// <remarks/>
        public event Change_WiedervorlageCompletedEventHandler Change_WiedervorlageCompleted;
        
        /// <remarks/>
        public event ReadAll_WiedervorlageCompletedEventHandler ReadAll_WiedervorlageCompleted;
        
        /// <remarks/>
        public event Get_LastWiedervorlageIDCompletedEventHandler Get_LastWiedervorlageIDCompleted;
        
        /// <remarks/>
        public event ReadAll_DokumenteCompletedEventHandler ReadAll_DokumenteCompleted;
        
        /// <remarks/>
        public event ReadAll_DokumentInfosCompletedEventHandler ReadAll_DokumentInfosCompleted;
        
        /// <remarks/>
        public event ReadAll_DokumenteInZeitraumCompletedEventHandler ReadAll_DokumenteInZeitraumCompleted;
        
        /// <remarks/>
        public event ReadAll_DokumentInfosInZeitraumCompletedEventHandler ReadAll_DokumentInfosInZeitraumCompleted;
        
        /// <remarks/>
        public event ReadAll_DokumenteZuKategorienCompletedEventHandler ReadAll_DokumenteZuKategorienCompleted;
        
        /// <remarks/>
        public event ReadAll_DokumenteZuKategorien_OhneSessionIDCompletedEventHandler ReadAll_DokumenteZuKategorien_OhneSessionIDCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_RisikoChanceAuswahl", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable Get_RisikoChanceAuswahl(int nUserKundeID, int nPersonenID, Login oLogin) {
            object[] results = this.Invoke("Get_RisikoChanceAuswahl", new object[] {
                        nUserKundeID,
                        nPersonenID,
                        oLogin});
            return ((System.Data.DataTable)(results[0]));
        }
        
        /// <remarks/>
        public void Get_RisikoChanceAuswahlAsync(int nUserKundeID, int nPersonenID, Login oLogin) {
            this.Get_RisikoChanceAuswahlAsync(nUserKundeID, nPersonenID, oLogin, null);
        }
        
        /// <remarks/>
        public void Get_RisikoChanceAuswahlAsync(int nUserKundeID, int nPersonenID, Login oLogin, object userState) {
            if ((this.Get_RisikoChanceAuswahlOperationCompleted == null)) {
                this.Get_RisikoChanceAuswahlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_RisikoChanceAuswahlOperationCompleted);
            }
            this.InvokeAsync("Get_RisikoChanceAuswahl", new object[] {
                        nUserKundeID,
                        nPersonenID,
                        oLogin}, this.Get_RisikoChanceAuswahlOperationCompleted, userState);
        }
        
        private void OnGet_RisikoChanceAuswahlOperationCompleted(object arg) {
            if ((this.Get_RisikoChanceAuswahlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_RisikoChanceAuswahlCompleted(this, new Get_RisikoChanceAuswahlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Set_RisikoChanceAuswahl", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Set_RisikoChanceAuswahl(int nUserKundeID, int nPersonenID, System.Data.DataTable dtRisikoChanceAuswahl, Login oLogin) {
            object[] results = this.Invoke("Set_RisikoChanceAuswahl", new object[] {
                        nUserKundeID,
                        nPersonenID,
                        dtRisikoChanceAuswahl,
                        oLogin});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Set_RisikoChanceAuswahlAsync(int nUserKundeID, int nPersonenID, System.Data.DataTable dtRisikoChanceAuswahl, Login oLogin) {
            this.Set_RisikoChanceAuswahlAsync(nUserKundeID, nPersonenID, dtRisikoChanceAuswahl, oLogin, null);
        }
        
        /// <remarks/>
        public void Set_RisikoChanceAuswahlAsync(int nUserKundeID, int nPersonenID, System.Data.DataTable dtRisikoChanceAuswahl, Login oLogin, object userState) {
            if ((this.Set_RisikoChanceAuswahlOperationCompleted == null)) {
                this.Set_RisikoChanceAuswahlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSet_RisikoChanceAuswahlOperationCompleted);
            }
            this.InvokeAsync("Set_RisikoChanceAuswahl", new object[] {
                        nUserKundeID,
                        nPersonenID,
                        dtRisikoChanceAuswahl,
                        oLogin}, this.Set_RisikoChanceAuswahlOperationCompleted, userState);
        }
        
        private void OnSet_RisikoChanceAuswahlOperationCompleted(object arg) {
            if ((this.Set_RisikoChanceAuswahlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Set_RisikoChanceAuswahlCompleted(this, new Set_RisikoChanceAuswahlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Read_KundeZusatzdatenEinzeln", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserKundeZusatzdaten Read_KundeZusatzdatenEinzeln(int user_kunde_id, int personen_id, string session_id, Login login) {
            object[] results = this.Invoke("Read_KundeZusatzdatenEinzeln", new object[] {
                        user_kunde_id,
                        personen_id,
                        session_id,
                        login});
            return ((UserKundeZusatzdaten)(results[0]));
        }
        
        /// <remarks/>
        public void Read_KundeZusatzdatenEinzelnAsync(int user_kunde_id, int personen_id, string session_id, Login login) {
            this.Read_KundeZusatzdatenEinzelnAsync(user_kunde_id, personen_id, session_id, login, null);
        }
        
        /// <remarks/>
        public void Read_KundeZusatzdatenEinzelnAsync(int user_kunde_id, int personen_id, string session_id, Login login, object userState) {
            if ((this.Read_KundeZusatzdatenEinzelnOperationCompleted == null)) {
                this.Read_KundeZusatzdatenEinzelnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRead_KundeZusatzdatenEinzelnOperationCompleted);
            }
            this.InvokeAsync("Read_KundeZusatzdatenEinzeln", new object[] {
                        user_kunde_id,
                        personen_id,
                        session_id,
                        login}, this.Read_KundeZusatzdatenEinzelnOperationCompleted, userState);
        }
        
        private void OnRead_KundeZusatzdatenEinzelnOperationCompleted(object arg) {
            if ((this.Read_KundeZusatzdatenEinzelnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Read_KundeZusatzdatenEinzelnCompleted(this, new Read_KundeZusatzdatenEinzelnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Read_KundeZusatzdatenAlle", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserKundeZusatzdaten[] Read_KundeZusatzdatenAlle(string session_id, Login login) {
            object[] results = this.Invoke("Read_KundeZusatzdatenAlle", new object[] {
                        session_id,
                        login});
            return ((UserKundeZusatzdaten[])(results[0]));
        }
        
        /// <remarks/>
        public void Read_KundeZusatzdatenAlleAsync(string session_id, Login login) {
            this.Read_KundeZusatzdatenAlleAsync(session_id, login, null);
        }
        
        /// <remarks/>
        public void Read_KundeZusatzdatenAlleAsync(string session_id, Login login, object userState) {
            if ((this.Read_KundeZusatzdatenAlleOperationCompleted == null)) {
                this.Read_KundeZusatzdatenAlleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRead_KundeZusatzdatenAlleOperationCompleted);
            }
            this.InvokeAsync("Read_KundeZusatzdatenAlle", new object[] {
                        session_id,
                        login}, this.Read_KundeZusatzdatenAlleOperationCompleted, userState);
        }
        
        private void OnRead_KundeZusatzdatenAlleOperationCompleted(object arg) {
            if ((this.Read_KundeZusatzdatenAlleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Read_KundeZusatzdatenAlleCompleted(this, new Read_KundeZusatzdatenAlleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_KundeZusatzdaten", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnStatus Add_KundeZusatzdaten(UserKundeZusatzdaten kundeZusatzdaten, Login login) {
            object[] results = this.Invoke("Add_KundeZusatzdaten", new object[] {
                        kundeZusatzdaten,
                        login});
            return ((ReturnStatus)(results[0]));
        }
        
        /// <remarks/>
        public void Add_KundeZusatzdatenAsync(UserKundeZusatzdaten kundeZusatzdaten, Login login) {
            this.Add_KundeZusatzdatenAsync(kundeZusatzdaten, login, null);
        }
        
        /// <remarks/>
        public void Add_KundeZusatzdatenAsync(UserKundeZusatzdaten kundeZusatzdaten, Login login, object userState) {
            if ((this.Add_KundeZusatzdatenOperationCompleted == null)) {
                this.Add_KundeZusatzdatenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_KundeZusatzdatenOperationCompleted);
            }
            this.InvokeAsync("Add_KundeZusatzdaten", new object[] {
                        kundeZusatzdaten,
                        login}, this.Add_KundeZusatzdatenOperationCompleted, userState);
        }
        
        private void OnAdd_KundeZusatzdatenOperationCompleted(object arg) {
            if ((this.Add_KundeZusatzdatenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_KundeZusatzdatenCompleted(this, new Add_KundeZusatzdatenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Change_KundeZusatzdaten", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ReturnStatus Change_KundeZusatzdaten(UserKundeZusatzdaten kundeZusatzdaten, Login login) {
            object[] results = this.Invoke("Change_KundeZusatzdaten", new object[] {
                        kundeZusatzdaten,
                        login});
            return ((ReturnStatus)(results[0]));
        }
        
        /// <remarks/>
        public void Change_KundeZusatzdatenAsync(UserKundeZusatzdaten kundeZusatzdaten, Login login) {
            this.Change_KundeZusatzdatenAsync(kundeZusatzdaten, login, null);
        }
        
        /// <remarks/>
        public void Change_KundeZusatzdatenAsync(UserKundeZusatzdaten kundeZusatzdaten, Login login, object userState) {
            if ((this.Change_KundeZusatzdatenOperationCompleted == null)) {
                this.Change_KundeZusatzdatenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChange_KundeZusatzdatenOperationCompleted);
            }
            this.InvokeAsync("Change_KundeZusatzdaten", new object[] {
                        kundeZusatzdaten,
                        login}, this.Change_KundeZusatzdatenOperationCompleted, userState);
        }
        
        private void OnChange_KundeZusatzdatenOperationCompleted(object arg) {
            if ((this.Change_KundeZusatzdatenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Change_KundeZusatzdatenCompleted(this, new Change_KundeZusatzdatenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Remove_KundeZusatzdaten", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Remove_KundeZusatzdaten(UserKundeZusatzdaten[] KundeZusatzdatenList, Login login) {
            object[] results = this.Invoke("Remove_KundeZusatzdaten", new object[] {
                        KundeZusatzdatenList,
                        login});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Remove_KundeZusatzdatenAsync(UserKundeZusatzdaten[] KundeZusatzdatenList, Login login) {
            this.Remove_KundeZusatzdatenAsync(KundeZusatzdatenList, login, null);
        }
        
        /// <remarks/>
        public void Remove_KundeZusatzdatenAsync(UserKundeZusatzdaten[] KundeZusatzdatenList, Login login, object userState) {
            if ((this.Remove_KundeZusatzdatenOperationCompleted == null)) {
                this.Remove_KundeZusatzdatenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemove_KundeZusatzdatenOperationCompleted);
            }
            this.InvokeAsync("Remove_KundeZusatzdaten", new object[] {
                        KundeZusatzdatenList,
                        login}, this.Remove_KundeZusatzdatenOperationCompleted, userState);
        }
        
        private void OnRemove_KundeZusatzdatenOperationCompleted(object arg) {
            if ((this.Remove_KundeZusatzdatenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Remove_KundeZusatzdatenCompleted(this, new Remove_KundeZusatzdatenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Bereinige_Haushalt_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Bereinige_Haushalt_ByPKZ(Login SfLogin, ProduktKundenZuordnung[] PkzHaushaltsmitglieder) {
            object[] results = this.Invoke("Bereinige_Haushalt_ByPKZ", new object[] {
                        SfLogin,
                        PkzHaushaltsmitglieder});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void Bereinige_Haushalt_ByPKZAsync(Login SfLogin, ProduktKundenZuordnung[] PkzHaushaltsmitglieder) {
            this.Bereinige_Haushalt_ByPKZAsync(SfLogin, PkzHaushaltsmitglieder, null);
        }
        
        /// <remarks/>
        public void Bereinige_Haushalt_ByPKZAsync(Login SfLogin, ProduktKundenZuordnung[] PkzHaushaltsmitglieder, object userState) {
            if ((this.Bereinige_Haushalt_ByPKZOperationCompleted == null)) {
                this.Bereinige_Haushalt_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBereinige_Haushalt_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Bereinige_Haushalt_ByPKZ", new object[] {
                        SfLogin,
                        PkzHaushaltsmitglieder}, this.Bereinige_Haushalt_ByPKZOperationCompleted, userState);
        }
        
        private void OnBereinige_Haushalt_ByPKZOperationCompleted(object arg) {
            if ((this.Bereinige_Haushalt_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Bereinige_Haushalt_ByPKZCompleted(this, new Bereinige_Haushalt_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Read_KundeEinzeln", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserKunde Read_KundeEinzeln(int user_kunde_id, string session_id, Login login) {
            object[] results = this.Invoke("Read_KundeEinzeln", new object[] {
                        user_kunde_id,
                        session_id,
                        login});
            return ((UserKunde)(results[0]));
        }
        
        /// <remarks/>
        public void Read_KundeEinzelnAsync(int user_kunde_id, string session_id, Login login) {
            this.Read_KundeEinzelnAsync(user_kunde_id, session_id, login, null);
        }
        
        /// <remarks/>
        public void Read_KundeEinzelnAsync(int user_kunde_id, string session_id, Login login, object userState) {
            if ((this.Read_KundeEinzelnOperationCompleted == null)) {
                this.Read_KundeEinzelnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRead_KundeEinzelnOperationCompleted);
            }
            this.InvokeAsync("Read_KundeEinzeln", new object[] {
                        user_kunde_id,
                        session_id,
                        login}, this.Read_KundeEinzelnOperationCompleted, userState);
        }
        
        private void OnRead_KundeEinzelnOperationCompleted(object arg) {
            if ((this.Read_KundeEinzelnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Read_KundeEinzelnCompleted(this, new Read_KundeEinzelnCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_KundeID", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Get_KundeID(Login login, UserKunde kunde) {
            object[] results = this.Invoke("Get_KundeID", new object[] {
                        login,
                        kunde});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void Get_KundeIDAsync(Login login, UserKunde kunde) {
            this.Get_KundeIDAsync(login, kunde, null);
        }
        
        /// <remarks/>
        public void Get_KundeIDAsync(Login login, UserKunde kunde, object userState) {
            if ((this.Get_KundeIDOperationCompleted == null)) {
                this.Get_KundeIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_KundeIDOperationCompleted);
            }
            this.InvokeAsync("Get_KundeID", new object[] {
                        login,
                        kunde}, this.Get_KundeIDOperationCompleted, userState);
        }
        
        private void OnGet_KundeIDOperationCompleted(object arg) {
            if ((this.Get_KundeIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_KundeIDCompleted(this, new Get_KundeIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_Personen", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KundePerson[] ReadAll_Personen(Login login, string startName) {
            object[] results = this.Invoke("ReadAll_Personen", new object[] {
                        login,
                        startName});
            return ((KundePerson[])(results[0]));
        }
        
        /// <remarks/>
        public void ReadAll_PersonenAsync(Login login, string startName) {
            this.ReadAll_PersonenAsync(login, startName, null);
        }
        
        /// <remarks/>
        public void ReadAll_PersonenAsync(Login login, string startName, object userState) {
            if ((this.ReadAll_PersonenOperationCompleted == null)) {
                this.ReadAll_PersonenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_PersonenOperationCompleted);
            }
            this.InvokeAsync("ReadAll_Personen", new object[] {
                        login,
                        startName}, this.ReadAll_PersonenOperationCompleted, userState);
        }
        
        private void OnReadAll_PersonenOperationCompleted(object arg) {
            if ((this.ReadAll_PersonenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_PersonenCompleted(this, new ReadAll_PersonenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Read_KundeAlle", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserKunde[] Read_KundeAlle(string session_id, string primary_order_field, Login login) {
            object[] results = this.Invoke("Read_KundeAlle", new object[] {
                        session_id,
                        primary_order_field,
                        login});
            return ((UserKunde[])(results[0]));
        }
        
        /// <remarks/>
        public void Read_KundeAlleAsync(string session_id, string primary_order_field, Login login) {
            this.Read_KundeAlleAsync(session_id, primary_order_field, login, null);
        }
        
        /// <remarks/>
        public void Read_KundeAlleAsync(string session_id, string primary_order_field, Login login, object userState) {
            if ((this.Read_KundeAlleOperationCompleted == null)) {
                this.Read_KundeAlleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRead_KundeAlleOperationCompleted);
            }
            this.InvokeAsync("Read_KundeAlle", new object[] {
                        session_id,
                        primary_order_field,
                        login}, this.Read_KundeAlleOperationCompleted, userState);
        }
        
        private void OnRead_KundeAlleOperationCompleted(object arg) {
            if ((this.Read_KundeAlleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Read_KundeAlleCompleted(this, new Read_KundeAlleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Read_KundenVonBis", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UserKunde[] Read_KundenVonBis(string session_id, string primary_order_field, int von_kunde, int bis_kunde, Login login) {
            object[] results = this.Invoke("Read_KundenVonBis", new object[] {
                        session_id,
                        primary_order_field,
                        von_kunde,
                        bis_kunde,
                        login});
            return ((UserKunde[])(results[0]));
        }
        
        /// <remarks/>
        public void Read_KundenVonBisAsync(string session_id, string primary_order_field, int von_kunde, int bis_kunde, Login login) {
            this.Read_KundenVonBisAsync(session_id, primary_order_field, von_kunde, bis_kunde, login, null);
        }
        
        /// <remarks/>
        public void Read_KundenVonBisAsync(string session_id, string primary_order_field, int von_kunde, int bis_kunde, Login login, object userState) {
            if ((this.Read_KundenVonBisOperationCompleted == null)) {
                this.Read_KundenVonBisOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRead_KundenVonBisOperationCompleted);
            }
            this.InvokeAsync("Read_KundenVonBis", new object[] {
                        session_id,
                        primary_order_field,
                        von_kunde,
                        bis_kunde,
                        login}, this.Read_KundenVonBisOperationCompleted, userState);
        }
        
        private void OnRead_KundenVonBisOperationCompleted(object arg) {
            if ((this.Read_KundenVonBisCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Read_KundenVonBisCompleted(this, new Read_KundenVonBisCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_Kunde", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_Kunde(UserKunde kunde, Login login) {
            object[] results = this.Invoke("Add_Kunde", new object[] {
                        kunde,
                        login});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Add_KundeAsync(UserKunde kunde, Login login) {
            this.Add_KundeAsync(kunde, login, null);
        }
        
        /// <remarks/>
        public void Add_KundeAsync(UserKunde kunde, Login login, object userState) {
            if ((this.Add_KundeOperationCompleted == null)) {
                this.Add_KundeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_KundeOperationCompleted);
            }
            this.InvokeAsync("Add_Kunde", new object[] {
                        kunde,
                        login}, this.Add_KundeOperationCompleted, userState);
        }
        
        private void OnAdd_KundeOperationCompleted(object arg) {
            if ((this.Add_KundeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_KundeCompleted(this, new Add_KundeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Change_Kunde", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Change_Kunde(UserKunde kunde, Login login) {
            object[] results = this.Invoke("Change_Kunde", new object[] {
                        kunde,
                        login});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Change_KundeAsync(UserKunde kunde, Login login) {
            this.Change_KundeAsync(kunde, login, null);
        }
        
        /// <remarks/>
        public void Change_KundeAsync(UserKunde kunde, Login login, object userState) {
            if ((this.Change_KundeOperationCompleted == null)) {
                this.Change_KundeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChange_KundeOperationCompleted);
            }
            this.InvokeAsync("Change_Kunde", new object[] {
                        kunde,
                        login}, this.Change_KundeOperationCompleted, userState);
        }
        
        private void OnChange_KundeOperationCompleted(object arg) {
            if ((this.Change_KundeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Change_KundeCompleted(this, new Change_KundeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Change_KundeOhnePerson", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Change_KundeOhnePerson(UserKunde kunde, Login login) {
            object[] results = this.Invoke("Change_KundeOhnePerson", new object[] {
                        kunde,
                        login});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Change_KundeOhnePersonAsync(UserKunde kunde, Login login) {
            this.Change_KundeOhnePersonAsync(kunde, login, null);
        }
        
        /// <remarks/>
        public void Change_KundeOhnePersonAsync(UserKunde kunde, Login login, object userState) {
            if ((this.Change_KundeOhnePersonOperationCompleted == null)) {
                this.Change_KundeOhnePersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChange_KundeOhnePersonOperationCompleted);
            }
            this.InvokeAsync("Change_KundeOhnePerson", new object[] {
                        kunde,
                        login}, this.Change_KundeOhnePersonOperationCompleted, userState);
        }
        
        private void OnChange_KundeOhnePersonOperationCompleted(object arg) {
            if ((this.Change_KundeOhnePersonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Change_KundeOhnePersonCompleted(this, new Change_KundeOhnePersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/GetAccess", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Login GetAccess(Login login) {
            object[] results = this.Invoke("GetAccess", new object[] {
                        login});
            return ((Login)(results[0]));
        }
        
        /// <remarks/>
        public void GetAccessAsync(Login login) {
            this.GetAccessAsync(login, null);
        }
        
        /// <remarks/>
        public void GetAccessAsync(Login login, object userState) {
            if ((this.GetAccessOperationCompleted == null)) {
                this.GetAccessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAccessOperationCompleted);
            }
            this.InvokeAsync("GetAccess", new object[] {
                        login}, this.GetAccessOperationCompleted, userState);
        }
        
        private void OnGetAccessOperationCompleted(object arg) {
            if ((this.GetAccessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAccessCompleted(this, new GetAccessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_Login_SSO", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Login Get_Login_SSO(Login oLogin) {
            object[] results = this.Invoke("Get_Login_SSO", new object[] {
                        oLogin});
            return ((Login)(results[0]));
        }
        
        /// <remarks/>
        public void Get_Login_SSOAsync(Login oLogin) {
            this.Get_Login_SSOAsync(oLogin, null);
        }
        
        /// <remarks/>
        public void Get_Login_SSOAsync(Login oLogin, object userState) {
            if ((this.Get_Login_SSOOperationCompleted == null)) {
                this.Get_Login_SSOOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_Login_SSOOperationCompleted);
            }
            this.InvokeAsync("Get_Login_SSO", new object[] {
                        oLogin}, this.Get_Login_SSOOperationCompleted, userState);
        }
        
        private void OnGet_Login_SSOOperationCompleted(object arg) {
            if ((this.Get_Login_SSOCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_Login_SSOCompleted(this, new Get_Login_SSOCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Read_GeaendertePersonen", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public person[] Read_GeaendertePersonen(System.DateTime vonDatum, System.DateTime bisDatum, Login login) {
            object[] results = this.Invoke("Read_GeaendertePersonen", new object[] {
                        vonDatum,
                        bisDatum,
                        login});
            return ((person[])(results[0]));
        }
        
        /// <remarks/>
        public void Read_GeaendertePersonenAsync(System.DateTime vonDatum, System.DateTime bisDatum, Login login) {
            this.Read_GeaendertePersonenAsync(vonDatum, bisDatum, login, null);
        }
        
        /// <remarks/>
        public void Read_GeaendertePersonenAsync(System.DateTime vonDatum, System.DateTime bisDatum, Login login, object userState) {
            if ((this.Read_GeaendertePersonenOperationCompleted == null)) {
                this.Read_GeaendertePersonenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRead_GeaendertePersonenOperationCompleted);
            }
            this.InvokeAsync("Read_GeaendertePersonen", new object[] {
                        vonDatum,
                        bisDatum,
                        login}, this.Read_GeaendertePersonenOperationCompleted, userState);
        }
        
        private void OnRead_GeaendertePersonenOperationCompleted(object arg) {
            if ((this.Read_GeaendertePersonenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Read_GeaendertePersonenCompleted(this, new Read_GeaendertePersonenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/getPerson", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public person getPerson() {
            object[] results = this.Invoke("getPerson", new object[0]);
            return ((person)(results[0]));
        }
        
        /// <remarks/>
        public void getPersonAsync() {
            this.getPersonAsync(null);
        }
        
        /// <remarks/>
        public void getPersonAsync(object userState) {
            if ((this.getPersonOperationCompleted == null)) {
                this.getPersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetPersonOperationCompleted);
            }
            this.InvokeAsync("getPerson", new object[0], this.getPersonOperationCompleted, userState);
        }
        
        private void OngetPersonOperationCompleted(object arg) {
            if ((this.getPersonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getPersonCompleted(this, new getPersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_Kunde_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_Kunde_ByPKZ(UserKunde oUserKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            object[] results = this.Invoke("Add_Kunde_ByPKZ", new object[] {
                        oUserKunde,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Add_Kunde_ByPKZAsync(UserKunde oUserKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            this.Add_Kunde_ByPKZAsync(oUserKunde, oLogin, oProduktkundezuordnung, oUserkundezusatzdaten, null);
        }
        
        /// <remarks/>
        public void Add_Kunde_ByPKZAsync(UserKunde oUserKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten, object userState) {
            if ((this.Add_Kunde_ByPKZOperationCompleted == null)) {
                this.Add_Kunde_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_Kunde_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Add_Kunde_ByPKZ", new object[] {
                        oUserKunde,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten}, this.Add_Kunde_ByPKZOperationCompleted, userState);
        }
        
        private void OnAdd_Kunde_ByPKZOperationCompleted(object arg) {
            if ((this.Add_Kunde_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_Kunde_ByPKZCompleted(this, new Add_Kunde_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_Kunde_SSO_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_Kunde_SSO_ByPKZ(UserKunde oUserKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            object[] results = this.Invoke("Add_Kunde_SSO_ByPKZ", new object[] {
                        oUserKunde,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Add_Kunde_SSO_ByPKZAsync(UserKunde oUserKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            this.Add_Kunde_SSO_ByPKZAsync(oUserKunde, oLogin, oProduktkundezuordnung, oUserkundezusatzdaten, null);
        }
        
        /// <remarks/>
        public void Add_Kunde_SSO_ByPKZAsync(UserKunde oUserKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten, object userState) {
            if ((this.Add_Kunde_SSO_ByPKZOperationCompleted == null)) {
                this.Add_Kunde_SSO_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_Kunde_SSO_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Add_Kunde_SSO_ByPKZ", new object[] {
                        oUserKunde,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten}, this.Add_Kunde_SSO_ByPKZOperationCompleted, userState);
        }
        
        private void OnAdd_Kunde_SSO_ByPKZOperationCompleted(object arg) {
            if ((this.Add_Kunde_SSO_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_Kunde_SSO_ByPKZCompleted(this, new Add_Kunde_SSO_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Change_Kunde_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Change_Kunde_ByPKZ(UserKunde oKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            object[] results = this.Invoke("Change_Kunde_ByPKZ", new object[] {
                        oKunde,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Change_Kunde_ByPKZAsync(UserKunde oKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            this.Change_Kunde_ByPKZAsync(oKunde, oLogin, oProduktkundezuordnung, oUserkundezusatzdaten, null);
        }
        
        /// <remarks/>
        public void Change_Kunde_ByPKZAsync(UserKunde oKunde, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten, object userState) {
            if ((this.Change_Kunde_ByPKZOperationCompleted == null)) {
                this.Change_Kunde_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChange_Kunde_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Change_Kunde_ByPKZ", new object[] {
                        oKunde,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten}, this.Change_Kunde_ByPKZOperationCompleted, userState);
        }
        
        private void OnChange_Kunde_ByPKZOperationCompleted(object arg) {
            if ((this.Change_Kunde_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Change_Kunde_ByPKZCompleted(this, new Change_Kunde_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_KundeID_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Get_KundeID_ByPKZ(Login oLogin, UserKunde oKunde, ProduktKundenZuordnung oProduktkundezuordnung) {
            object[] results = this.Invoke("Get_KundeID_ByPKZ", new object[] {
                        oLogin,
                        oKunde,
                        oProduktkundezuordnung});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void Get_KundeID_ByPKZAsync(Login oLogin, UserKunde oKunde, ProduktKundenZuordnung oProduktkundezuordnung) {
            this.Get_KundeID_ByPKZAsync(oLogin, oKunde, oProduktkundezuordnung, null);
        }
        
        /// <remarks/>
        public void Get_KundeID_ByPKZAsync(Login oLogin, UserKunde oKunde, ProduktKundenZuordnung oProduktkundezuordnung, object userState) {
            if ((this.Get_KundeID_ByPKZOperationCompleted == null)) {
                this.Get_KundeID_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_KundeID_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Get_KundeID_ByPKZ", new object[] {
                        oLogin,
                        oKunde,
                        oProduktkundezuordnung}, this.Get_KundeID_ByPKZOperationCompleted, userState);
        }
        
        private void OnGet_KundeID_ByPKZOperationCompleted(object arg) {
            if ((this.Get_KundeID_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_KundeID_ByPKZCompleted(this, new Get_KundeID_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_KundeID_SSO_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Get_KundeID_SSO_ByPKZ(Login oLogin, UserKunde oUserKunde, ProduktKundenZuordnung oProduktkundezuordnung) {
            object[] results = this.Invoke("Get_KundeID_SSO_ByPKZ", new object[] {
                        oLogin,
                        oUserKunde,
                        oProduktkundezuordnung});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void Get_KundeID_SSO_ByPKZAsync(Login oLogin, UserKunde oUserKunde, ProduktKundenZuordnung oProduktkundezuordnung) {
            this.Get_KundeID_SSO_ByPKZAsync(oLogin, oUserKunde, oProduktkundezuordnung, null);
        }
        
        /// <remarks/>
        public void Get_KundeID_SSO_ByPKZAsync(Login oLogin, UserKunde oUserKunde, ProduktKundenZuordnung oProduktkundezuordnung, object userState) {
            if ((this.Get_KundeID_SSO_ByPKZOperationCompleted == null)) {
                this.Get_KundeID_SSO_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_KundeID_SSO_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Get_KundeID_SSO_ByPKZ", new object[] {
                        oLogin,
                        oUserKunde,
                        oProduktkundezuordnung}, this.Get_KundeID_SSO_ByPKZOperationCompleted, userState);
        }
        
        private void OnGet_KundeID_SSO_ByPKZOperationCompleted(object arg) {
            if ((this.Get_KundeID_SSO_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_KundeID_SSO_ByPKZCompleted(this, new Get_KundeID_SSO_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_ProduktKundeZuordnung", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ProduktKundenZuordnung Get_ProduktKundeZuordnung(Login login, int user_kunde_id, int personen_id, int produkt_id) {
            object[] results = this.Invoke("Get_ProduktKundeZuordnung", new object[] {
                        login,
                        user_kunde_id,
                        personen_id,
                        produkt_id});
            return ((ProduktKundenZuordnung)(results[0]));
        }
        
        /// <remarks/>
        public void Get_ProduktKundeZuordnungAsync(Login login, int user_kunde_id, int personen_id, int produkt_id) {
            this.Get_ProduktKundeZuordnungAsync(login, user_kunde_id, personen_id, produkt_id, null);
        }
        
        /// <remarks/>
        public void Get_ProduktKundeZuordnungAsync(Login login, int user_kunde_id, int personen_id, int produkt_id, object userState) {
            if ((this.Get_ProduktKundeZuordnungOperationCompleted == null)) {
                this.Get_ProduktKundeZuordnungOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_ProduktKundeZuordnungOperationCompleted);
            }
            this.InvokeAsync("Get_ProduktKundeZuordnung", new object[] {
                        login,
                        user_kunde_id,
                        personen_id,
                        produkt_id}, this.Get_ProduktKundeZuordnungOperationCompleted, userState);
        }
        
        private void OnGet_ProduktKundeZuordnungOperationCompleted(object arg) {
            if ((this.Get_ProduktKundeZuordnungCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_ProduktKundeZuordnungCompleted(this, new Get_ProduktKundeZuordnungCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_PersonenID_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Get_PersonenID_ByPKZ(Login oLogin, UserKunde oKunde, ProduktKundenZuordnung oProduktkundezuordnung) {
            object[] results = this.Invoke("Get_PersonenID_ByPKZ", new object[] {
                        oLogin,
                        oKunde,
                        oProduktkundezuordnung});
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void Get_PersonenID_ByPKZAsync(Login oLogin, UserKunde oKunde, ProduktKundenZuordnung oProduktkundezuordnung) {
            this.Get_PersonenID_ByPKZAsync(oLogin, oKunde, oProduktkundezuordnung, null);
        }
        
        /// <remarks/>
        public void Get_PersonenID_ByPKZAsync(Login oLogin, UserKunde oKunde, ProduktKundenZuordnung oProduktkundezuordnung, object userState) {
            if ((this.Get_PersonenID_ByPKZOperationCompleted == null)) {
                this.Get_PersonenID_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_PersonenID_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Get_PersonenID_ByPKZ", new object[] {
                        oLogin,
                        oKunde,
                        oProduktkundezuordnung}, this.Get_PersonenID_ByPKZOperationCompleted, userState);
        }
        
        private void OnGet_PersonenID_ByPKZOperationCompleted(object arg) {
            if ((this.Get_PersonenID_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_PersonenID_ByPKZCompleted(this, new Get_PersonenID_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_Person_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_Person_ByPKZ(KundePerson oKundePerson, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            object[] results = this.Invoke("Add_Person_ByPKZ", new object[] {
                        oKundePerson,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void Add_Person_ByPKZAsync(KundePerson oKundePerson, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            this.Add_Person_ByPKZAsync(oKundePerson, oLogin, oProduktkundezuordnung, oUserkundezusatzdaten, null);
        }
        
        /// <remarks/>
        public void Add_Person_ByPKZAsync(KundePerson oKundePerson, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten, object userState) {
            if ((this.Add_Person_ByPKZOperationCompleted == null)) {
                this.Add_Person_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_Person_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Add_Person_ByPKZ", new object[] {
                        oKundePerson,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten}, this.Add_Person_ByPKZOperationCompleted, userState);
        }
        
        private void OnAdd_Person_ByPKZOperationCompleted(object arg) {
            if ((this.Add_Person_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_Person_ByPKZCompleted(this, new Add_Person_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Change_Person_ByPKZ", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Change_Person_ByPKZ(KundePerson oKundePerson, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            object[] results = this.Invoke("Change_Person_ByPKZ", new object[] {
                        oKundePerson,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void Change_Person_ByPKZAsync(KundePerson oKundePerson, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten) {
            this.Change_Person_ByPKZAsync(oKundePerson, oLogin, oProduktkundezuordnung, oUserkundezusatzdaten, null);
        }

        /// <remarks/>
        public void Change_Person_ByPKZAsync(KundePerson oKundePerson, Login oLogin, ProduktKundenZuordnung oProduktkundezuordnung, UserKundeZusatzdaten oUserkundezusatzdaten, object userState) {
            if ((this.Change_Person_ByPKZOperationCompleted == null)) {
                this.Change_Person_ByPKZOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChange_Person_ByPKZOperationCompleted);
            }
            this.InvokeAsync("Change_Person_ByPKZ", new object[] {
                        oKundePerson,
                        oLogin,
                        oProduktkundezuordnung,
                        oUserkundezusatzdaten}, this.Change_Person_ByPKZOperationCompleted, userState);
        }

        private void OnChange_Person_ByPKZOperationCompleted(object arg) {
            if ((this.Change_Person_ByPKZCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Change_Person_ByPKZCompleted(this, new Change_Person_ByPKZCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Read_EinzelnePerson", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KundePerson Read_EinzelnePerson(int nKundenID, int nPersonenID, Login objLogin) {
            object[] results = this.Invoke("Read_EinzelnePerson", new object[] {
                        nKundenID,
                        nPersonenID,
                        objLogin});
            return ((KundePerson)(results[0]));
        }

        /// <remarks/>
        public void Read_EinzelnePersonAsync(int nKundenID, int nPersonenID, Login objLogin) {
            this.Read_EinzelnePersonAsync(nKundenID, nPersonenID, objLogin, null);
        }

        /// <remarks/>
        public void Read_EinzelnePersonAsync(int nKundenID, int nPersonenID, Login objLogin, object userState) {
            if ((this.Read_EinzelnePersonOperationCompleted == null)) {
                this.Read_EinzelnePersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRead_EinzelnePersonOperationCompleted);
            }
            this.InvokeAsync("Read_EinzelnePerson", new object[] {
                        nKundenID,
                        nPersonenID,
                        objLogin}, this.Read_EinzelnePersonOperationCompleted, userState);
        }

        private void OnRead_EinzelnePersonOperationCompleted(object arg) {
            if ((this.Read_EinzelnePersonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Read_EinzelnePersonCompleted(this, new Read_EinzelnePersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_Kundenwunschdetails", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KundenwunschDetails Get_Kundenwunschdetails() {
            object[] results = this.Invoke("Get_Kundenwunschdetails", new object[0]);
            return ((KundenwunschDetails)(results[0]));
        }

        /// <remarks/>
        public void Get_KundenwunschdetailsAsync() {
            this.Get_KundenwunschdetailsAsync(null);
        }

        /// <remarks/>
        public void Get_KundenwunschdetailsAsync(object userState) {
            if ((this.Get_KundenwunschdetailsOperationCompleted == null)) {
                this.Get_KundenwunschdetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_KundenwunschdetailsOperationCompleted);
            }
            this.InvokeAsync("Get_Kundenwunschdetails", new object[0], this.Get_KundenwunschdetailsOperationCompleted, userState);
        }

        private void OnGet_KundenwunschdetailsOperationCompleted(object arg) {
            if ((this.Get_KundenwunschdetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_KundenwunschdetailsCompleted(this, new Get_KundenwunschdetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_KundenWunschZuKunde", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Kundenwunsch[] ReadAll_KundenWunschZuKunde(int user_kunde_id, string session_id, int produkt_id, Login login) {
            object[] results = this.Invoke("ReadAll_KundenWunschZuKunde", new object[] {
                        user_kunde_id,
                        session_id,
                        produkt_id,
                        login});
            return ((Kundenwunsch[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_KundenWunschZuKundeAsync(int user_kunde_id, string session_id, int produkt_id, Login login) {
            this.ReadAll_KundenWunschZuKundeAsync(user_kunde_id, session_id, produkt_id, login, null);
        }

        /// <remarks/>
        public void ReadAll_KundenWunschZuKundeAsync(int user_kunde_id, string session_id, int produkt_id, Login login, object userState) {
            if ((this.ReadAll_KundenWunschZuKundeOperationCompleted == null)) {
                this.ReadAll_KundenWunschZuKundeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_KundenWunschZuKundeOperationCompleted);
            }
            this.InvokeAsync("ReadAll_KundenWunschZuKunde", new object[] {
                        user_kunde_id,
                        session_id,
                        produkt_id,
                        login}, this.ReadAll_KundenWunschZuKundeOperationCompleted, userState);
        }

        private void OnReadAll_KundenWunschZuKundeOperationCompleted(object arg) {
            if ((this.ReadAll_KundenWunschZuKundeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_KundenWunschZuKundeCompleted(this, new ReadAll_KundenWunschZuKundeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_KundenWunschZuKunde_Typisiert", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Kundenwunsch[] ReadAll_KundenWunschZuKunde_Typisiert(int user_kunde_id, string session_id, int produkt_id, Login login) {
            object[] results = this.Invoke("ReadAll_KundenWunschZuKunde_Typisiert", new object[] {
                        user_kunde_id,
                        session_id,
                        produkt_id,
                        login});
            return ((Kundenwunsch[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_KundenWunschZuKunde_TypisiertAsync(int user_kunde_id, string session_id, int produkt_id, Login login) {
            this.ReadAll_KundenWunschZuKunde_TypisiertAsync(user_kunde_id, session_id, produkt_id, login, null);
        }

        /// <remarks/>
        public void ReadAll_KundenWunschZuKunde_TypisiertAsync(int user_kunde_id, string session_id, int produkt_id, Login login, object userState) {
            if ((this.ReadAll_KundenWunschZuKunde_TypisiertOperationCompleted == null)) {
                this.ReadAll_KundenWunschZuKunde_TypisiertOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_KundenWunschZuKunde_TypisiertOperationCompleted);
            }
            this.InvokeAsync("ReadAll_KundenWunschZuKunde_Typisiert", new object[] {
                        user_kunde_id,
                        session_id,
                        produkt_id,
                        login}, this.ReadAll_KundenWunschZuKunde_TypisiertOperationCompleted, userState);
        }

        private void OnReadAll_KundenWunschZuKunde_TypisiertOperationCompleted(object arg) {
            if ((this.ReadAll_KundenWunschZuKunde_TypisiertCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_KundenWunschZuKunde_TypisiertCompleted(this, new ReadAll_KundenWunschZuKunde_TypisiertCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_DokumenteZuKundenwunsch", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dokument[] ReadAll_DokumenteZuKundenwunsch(int[] arrDokumentIds, string user_id, int kundenwunsch_id, Login login) {
            object[] results = this.Invoke("ReadAll_DokumenteZuKundenwunsch", new object[] {
                        arrDokumentIds,
                        user_id,
                        kundenwunsch_id,
                        login});
            return ((Dokument[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_DokumenteZuKundenwunschAsync(int[] arrDokumentIds, string user_id, int kundenwunsch_id, Login login) {
            this.ReadAll_DokumenteZuKundenwunschAsync(arrDokumentIds, user_id, kundenwunsch_id, login, null);
        }

        /// <remarks/>
        public void ReadAll_DokumenteZuKundenwunschAsync(int[] arrDokumentIds, string user_id, int kundenwunsch_id, Login login, object userState) {
            if ((this.ReadAll_DokumenteZuKundenwunschOperationCompleted == null)) {
                this.ReadAll_DokumenteZuKundenwunschOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_DokumenteZuKundenwunschOperationCompleted);
            }
            this.InvokeAsync("ReadAll_DokumenteZuKundenwunsch", new object[] {
                        arrDokumentIds,
                        user_id,
                        kundenwunsch_id,
                        login}, this.ReadAll_DokumenteZuKundenwunschOperationCompleted, userState);
        }

        private void OnReadAll_DokumenteZuKundenwunschOperationCompleted(object arg) {
            if ((this.ReadAll_DokumenteZuKundenwunschCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_DokumenteZuKundenwunschCompleted(this, new ReadAll_DokumenteZuKundenwunschCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_KundenWunschDokumentZuKunde", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public kundenwunschMitDokument[] ReadAll_KundenWunschDokumentZuKunde(int user_kunde_id, string session_id, int produkt_id, Login login) {
            object[] results = this.Invoke("ReadAll_KundenWunschDokumentZuKunde", new object[] {
                        user_kunde_id,
                        session_id,
                        produkt_id,
                        login});
            return ((kundenwunschMitDokument[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_KundenWunschDokumentZuKundeAsync(int user_kunde_id, string session_id, int produkt_id, Login login) {
            this.ReadAll_KundenWunschDokumentZuKundeAsync(user_kunde_id, session_id, produkt_id, login, null);
        }

        /// <remarks/>
        public void ReadAll_KundenWunschDokumentZuKundeAsync(int user_kunde_id, string session_id, int produkt_id, Login login, object userState) {
            if ((this.ReadAll_KundenWunschDokumentZuKundeOperationCompleted == null)) {
                this.ReadAll_KundenWunschDokumentZuKundeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_KundenWunschDokumentZuKundeOperationCompleted);
            }
            this.InvokeAsync("ReadAll_KundenWunschDokumentZuKunde", new object[] {
                        user_kunde_id,
                        session_id,
                        produkt_id,
                        login}, this.ReadAll_KundenWunschDokumentZuKundeOperationCompleted, userState);
        }

        private void OnReadAll_KundenWunschDokumentZuKundeOperationCompleted(object arg) {
            if ((this.ReadAll_KundenWunschDokumentZuKundeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_KundenWunschDokumentZuKundeCompleted(this, new ReadAll_KundenWunschDokumentZuKundeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_KundenWunschPerson", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_KundenWunschPerson(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, int personen_id, Login login) {
            object[] results = this.Invoke("Add_KundenWunschPerson", new object[] {
                        kundenwunsch,
                        kundenwunsch_details,
                        session_id,
                        user_kunde_id,
                        personen_id,
                        login});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void Add_KundenWunschPersonAsync(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, int personen_id, Login login) {
            this.Add_KundenWunschPersonAsync(kundenwunsch, kundenwunsch_details, session_id, user_kunde_id, personen_id, login, null);
        }

        /// <remarks/>
        public void Add_KundenWunschPersonAsync(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, int personen_id, Login login, object userState) {
            if ((this.Add_KundenWunschPersonOperationCompleted == null)) {
                this.Add_KundenWunschPersonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_KundenWunschPersonOperationCompleted);
            }
            this.InvokeAsync("Add_KundenWunschPerson", new object[] {
                        kundenwunsch,
                        kundenwunsch_details,
                        session_id,
                        user_kunde_id,
                        personen_id,
                        login}, this.Add_KundenWunschPersonOperationCompleted, userState);
        }

        private void OnAdd_KundenWunschPersonOperationCompleted(object arg) {
            if ((this.Add_KundenWunschPersonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_KundenWunschPersonCompleted(this, new Add_KundenWunschPersonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_KundenWunsch", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_KundenWunsch(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, Login login) {
            object[] results = this.Invoke("Add_KundenWunsch", new object[] {
                        kundenwunsch,
                        kundenwunsch_details,
                        session_id,
                        user_kunde_id,
                        login});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void Add_KundenWunschAsync(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, Login login) {
            this.Add_KundenWunschAsync(kundenwunsch, kundenwunsch_details, session_id, user_kunde_id, login, null);
        }

        /// <remarks/>
        public void Add_KundenWunschAsync(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, Login login, object userState) {
            if ((this.Add_KundenWunschOperationCompleted == null)) {
                this.Add_KundenWunschOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_KundenWunschOperationCompleted);
            }
            this.InvokeAsync("Add_KundenWunsch", new object[] {
                        kundenwunsch,
                        kundenwunsch_details,
                        session_id,
                        user_kunde_id,
                        login}, this.Add_KundenWunschOperationCompleted, userState);
        }

        private void OnAdd_KundenWunschOperationCompleted(object arg) {
            if ((this.Add_KundenWunschCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_KundenWunschCompleted(this, new Add_KundenWunschCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_KundenWunschMitDokument", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_KundenWunschMitDokument(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, int personen_id, Login login, string filename, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] filedata) {
            object[] results = this.Invoke("Add_KundenWunschMitDokument", new object[] {
                        kundenwunsch,
                        kundenwunsch_details,
                        session_id,
                        user_kunde_id,
                        personen_id,
                        login,
                        filename,
                        filedata});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void Add_KundenWunschMitDokumentAsync(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, int personen_id, Login login, string filename, byte[] filedata) {
            this.Add_KundenWunschMitDokumentAsync(kundenwunsch, kundenwunsch_details, session_id, user_kunde_id, personen_id, login, filename, filedata, null);
        }

        /// <remarks/>
        public void Add_KundenWunschMitDokumentAsync(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, int user_kunde_id, int personen_id, Login login, string filename, byte[] filedata, object userState) {
            if ((this.Add_KundenWunschMitDokumentOperationCompleted == null)) {
                this.Add_KundenWunschMitDokumentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_KundenWunschMitDokumentOperationCompleted);
            }
            this.InvokeAsync("Add_KundenWunschMitDokument", new object[] {
                        kundenwunsch,
                        kundenwunsch_details,
                        session_id,
                        user_kunde_id,
                        personen_id,
                        login,
                        filename,
                        filedata}, this.Add_KundenWunschMitDokumentOperationCompleted, userState);
        }

        private void OnAdd_KundenWunschMitDokumentOperationCompleted(object arg) {
            if ((this.Add_KundenWunschMitDokumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_KundenWunschMitDokumentCompleted(this, new Add_KundenWunschMitDokumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Change_KundenWunsch", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Change_KundenWunsch(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, Login login) {
            object[] results = this.Invoke("Change_KundenWunsch", new object[] {
                        kundenwunsch,
                        kundenwunsch_details,
                        session_id,
                        login});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void Change_KundenWunschAsync(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, Login login) {
            this.Change_KundenWunschAsync(kundenwunsch, kundenwunsch_details, session_id, login, null);
        }

        /// <remarks/>
        public void Change_KundenWunschAsync(Kundenwunsch kundenwunsch, KundenwunschDetails[] kundenwunsch_details, string session_id, Login login, object userState) {
            if ((this.Change_KundenWunschOperationCompleted == null)) {
                this.Change_KundenWunschOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChange_KundenWunschOperationCompleted);
            }
            this.InvokeAsync("Change_KundenWunsch", new object[] {
                        kundenwunsch,
                        kundenwunsch_details,
                        session_id,
                        login}, this.Change_KundenWunschOperationCompleted, userState);
        }

        private void OnChange_KundenWunschOperationCompleted(object arg) {
            if ((this.Change_KundenWunschCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Change_KundenWunschCompleted(this, new Change_KundenWunschCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Remove_KundenWunsch", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Remove_KundenWunsch(int user_kunde_id, string session_id, int kundenwunsch_id, Login login) {
            object[] results = this.Invoke("Remove_KundenWunsch", new object[] {
                        user_kunde_id,
                        session_id,
                        kundenwunsch_id,
                        login});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void Remove_KundenWunschAsync(int user_kunde_id, string session_id, int kundenwunsch_id, Login login) {
            this.Remove_KundenWunschAsync(user_kunde_id, session_id, kundenwunsch_id, login, null);
        }

        /// <remarks/>
        public void Remove_KundenWunschAsync(int user_kunde_id, string session_id, int kundenwunsch_id, Login login, object userState) {
            if ((this.Remove_KundenWunschOperationCompleted == null)) {
                this.Remove_KundenWunschOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemove_KundenWunschOperationCompleted);
            }
            this.InvokeAsync("Remove_KundenWunsch", new object[] {
                        user_kunde_id,
                        session_id,
                        kundenwunsch_id,
                        login}, this.Remove_KundenWunschOperationCompleted, userState);
        }

        private void OnRemove_KundenWunschOperationCompleted(object arg) {
            if ((this.Remove_KundenWunschCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Remove_KundenWunschCompleted(this, new Remove_KundenWunschCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/get_Kundenwunsch", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Kundenwunsch get_Kundenwunsch(string cLoginname) {
            object[] results = this.Invoke("get_Kundenwunsch", new object[] {
                        cLoginname});
            return ((Kundenwunsch)(results[0]));
        }

        /// <remarks/>
        public void get_KundenwunschAsync(string cLoginname) {
            this.get_KundenwunschAsync(cLoginname, null);
        }

        /// <remarks/>
        public void get_KundenwunschAsync(string cLoginname, object userState) {
            if ((this.get_KundenwunschOperationCompleted == null)) {
                this.get_KundenwunschOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_KundenwunschOperationCompleted);
            }
            this.InvokeAsync("get_Kundenwunsch", new object[] {
                        cLoginname}, this.get_KundenwunschOperationCompleted, userState);
        }

        private void Onget_KundenwunschOperationCompleted(object arg) {
            if ((this.get_KundenwunschCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_KundenwunschCompleted(this, new get_KundenwunschCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/get_kundenwunschMitDokument", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public kundenwunschMitDokument get_kundenwunschMitDokument(string cLoginname) {
            object[] results = this.Invoke("get_kundenwunschMitDokument", new object[] {
                        cLoginname});
            return ((kundenwunschMitDokument)(results[0]));
        }

        /// <remarks/>
        public void get_kundenwunschMitDokumentAsync(string cLoginname) {
            this.get_kundenwunschMitDokumentAsync(cLoginname, null);
        }

        /// <remarks/>
        public void get_kundenwunschMitDokumentAsync(string cLoginname, object userState) {
            if ((this.get_kundenwunschMitDokumentOperationCompleted == null)) {
                this.get_kundenwunschMitDokumentOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_kundenwunschMitDokumentOperationCompleted);
            }
            this.InvokeAsync("get_kundenwunschMitDokument", new object[] {
                        cLoginname}, this.get_kundenwunschMitDokumentOperationCompleted, userState);
        }

        private void Onget_kundenwunschMitDokumentOperationCompleted(object arg) {
            if ((this.get_kundenwunschMitDokumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_kundenwunschMitDokumentCompleted(this, new get_kundenwunschMitDokumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/get_Dokument", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Dokument get_Dokument(string cLoginname) {
            object[] results = this.Invoke("get_Dokument", new object[] {
                        cLoginname});
            return ((Dokument)(results[0]));
        }

        /// <remarks/>
        public void get_DokumentAsync(string cLoginname) {
            this.get_DokumentAsync(cLoginname, null);
        }

        /// <remarks/>
        public void get_DokumentAsync(string cLoginname, object userState) {
            if ((this.get_DokumentOperationCompleted == null)) {
                this.get_DokumentOperationCompleted = new System.Threading.SendOrPostCallback(this.Onget_DokumentOperationCompleted);
            }
            this.InvokeAsync("get_Dokument", new object[] {
                        cLoginname}, this.get_DokumentOperationCompleted, userState);
        }

        private void Onget_DokumentOperationCompleted(object arg) {
            if ((this.get_DokumentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.get_DokumentCompleted(this, new get_DokumentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_KundenwunschDetails", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public KundenwunschDetails[] ReadAll_KundenwunschDetails(Login login, int kundenwunsch_id, int user_kunde_id, string session_id) {
            object[] results = this.Invoke("ReadAll_KundenwunschDetails", new object[] {
                        login,
                        kundenwunsch_id,
                        user_kunde_id,
                        session_id});
            return ((KundenwunschDetails[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_KundenwunschDetailsAsync(Login login, int kundenwunsch_id, int user_kunde_id, string session_id) {
            this.ReadAll_KundenwunschDetailsAsync(login, kundenwunsch_id, user_kunde_id, session_id, null);
        }

        /// <remarks/>
        public void ReadAll_KundenwunschDetailsAsync(Login login, int kundenwunsch_id, int user_kunde_id, string session_id, object userState) {
            if ((this.ReadAll_KundenwunschDetailsOperationCompleted == null)) {
                this.ReadAll_KundenwunschDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_KundenwunschDetailsOperationCompleted);
            }
            this.InvokeAsync("ReadAll_KundenwunschDetails", new object[] {
                        login,
                        kundenwunsch_id,
                        user_kunde_id,
                        session_id}, this.ReadAll_KundenwunschDetailsOperationCompleted, userState);
        }

        private void OnReadAll_KundenwunschDetailsOperationCompleted(object arg) {
            if ((this.ReadAll_KundenwunschDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_KundenwunschDetailsCompleted(this, new ReadAll_KundenwunschDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Add_Wiedervorlage", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Add_Wiedervorlage(Login oLogin, Wiedervorlage oWiedervorlage) {
            object[] results = this.Invoke("Add_Wiedervorlage", new object[] {
                        oLogin,
                        oWiedervorlage});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void Add_WiedervorlageAsync(Login oLogin, Wiedervorlage oWiedervorlage) {
            this.Add_WiedervorlageAsync(oLogin, oWiedervorlage, null);
        }

        /// <remarks/>
        public void Add_WiedervorlageAsync(Login oLogin, Wiedervorlage oWiedervorlage, object userState) {
            if ((this.Add_WiedervorlageOperationCompleted == null)) {
                this.Add_WiedervorlageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAdd_WiedervorlageOperationCompleted);
            }
            this.InvokeAsync("Add_Wiedervorlage", new object[] {
                        oLogin,
                        oWiedervorlage}, this.Add_WiedervorlageOperationCompleted, userState);
        }

        private void OnAdd_WiedervorlageOperationCompleted(object arg) {
            if ((this.Add_WiedervorlageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Add_WiedervorlageCompleted(this, new Add_WiedervorlageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Change_Wiedervorlage", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Change_Wiedervorlage(Login oLogin, Wiedervorlage oWiedervorlage) {
            object[] results = this.Invoke("Change_Wiedervorlage", new object[] {
                        oLogin,
                        oWiedervorlage});
            return ((string)(results[0]));
        }

        /// <remarks/>
        public void Change_WiedervorlageAsync(Login oLogin, Wiedervorlage oWiedervorlage) {
            this.Change_WiedervorlageAsync(oLogin, oWiedervorlage, null);
        }

        /// <remarks/>
        public void Change_WiedervorlageAsync(Login oLogin, Wiedervorlage oWiedervorlage, object userState) {
            if ((this.Change_WiedervorlageOperationCompleted == null)) {
                this.Change_WiedervorlageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnChange_WiedervorlageOperationCompleted);
            }
            this.InvokeAsync("Change_Wiedervorlage", new object[] {
                        oLogin,
                        oWiedervorlage}, this.Change_WiedervorlageOperationCompleted, userState);
        }

        private void OnChange_WiedervorlageOperationCompleted(object arg) {
            if ((this.Change_WiedervorlageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Change_WiedervorlageCompleted(this, new Change_WiedervorlageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_Wiedervorlage", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Wiedervorlage[] ReadAll_Wiedervorlage(Login oLogin, System.DateTime dFaelligkeitVon, System.DateTime dFaelligkeitBis) {
            object[] results = this.Invoke("ReadAll_Wiedervorlage", new object[] {
                        oLogin,
                        dFaelligkeitVon,
                        dFaelligkeitBis});
            return ((Wiedervorlage[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_WiedervorlageAsync(Login oLogin, System.DateTime dFaelligkeitVon, System.DateTime dFaelligkeitBis) {
            this.ReadAll_WiedervorlageAsync(oLogin, dFaelligkeitVon, dFaelligkeitBis, null);
        }

        /// <remarks/>
        public void ReadAll_WiedervorlageAsync(Login oLogin, System.DateTime dFaelligkeitVon, System.DateTime dFaelligkeitBis, object userState) {
            if ((this.ReadAll_WiedervorlageOperationCompleted == null)) {
                this.ReadAll_WiedervorlageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_WiedervorlageOperationCompleted);
            }
            this.InvokeAsync("ReadAll_Wiedervorlage", new object[] {
                        oLogin,
                        dFaelligkeitVon,
                        dFaelligkeitBis}, this.ReadAll_WiedervorlageOperationCompleted, userState);
        }

        private void OnReadAll_WiedervorlageOperationCompleted(object arg) {
            if ((this.ReadAll_WiedervorlageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_WiedervorlageCompleted(this, new ReadAll_WiedervorlageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/Get_LastWiedervorlageID", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int Get_LastWiedervorlageID(Login oLogin, Wiedervorlage oWiedervorlage) {
            object[] results = this.Invoke("Get_LastWiedervorlageID", new object[] {
                        oLogin,
                        oWiedervorlage});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void Get_LastWiedervorlageIDAsync(Login oLogin, Wiedervorlage oWiedervorlage) {
            this.Get_LastWiedervorlageIDAsync(oLogin, oWiedervorlage, null);
        }

        /// <remarks/>
        public void Get_LastWiedervorlageIDAsync(Login oLogin, Wiedervorlage oWiedervorlage, object userState) {
            if ((this.Get_LastWiedervorlageIDOperationCompleted == null)) {
                this.Get_LastWiedervorlageIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGet_LastWiedervorlageIDOperationCompleted);
            }
            this.InvokeAsync("Get_LastWiedervorlageID", new object[] {
                        oLogin,
                        oWiedervorlage}, this.Get_LastWiedervorlageIDOperationCompleted, userState);
        }

        private void OnGet_LastWiedervorlageIDOperationCompleted(object arg) {
            if ((this.Get_LastWiedervorlageIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.Get_LastWiedervorlageIDCompleted(this, new Get_LastWiedervorlageIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_Dokumente", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public clsFile[] ReadAll_Dokumente(Login UcLogin, string SessionID) {
            object[] results = this.Invoke("ReadAll_Dokumente", new object[] {
                        UcLogin,
                        SessionID});
            return ((clsFile[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_DokumenteAsync(Login UcLogin, string SessionID) {
            this.ReadAll_DokumenteAsync(UcLogin, SessionID, null);
        }

        /// <remarks/>
        public void ReadAll_DokumenteAsync(Login UcLogin, string SessionID, object userState) {
            if ((this.ReadAll_DokumenteOperationCompleted == null)) {
                this.ReadAll_DokumenteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_DokumenteOperationCompleted);
            }
            this.InvokeAsync("ReadAll_Dokumente", new object[] {
                        UcLogin,
                        SessionID}, this.ReadAll_DokumenteOperationCompleted, userState);
        }

        private void OnReadAll_DokumenteOperationCompleted(object arg) {
            if ((this.ReadAll_DokumenteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_DokumenteCompleted(this, new ReadAll_DokumenteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_DokumentInfos", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public clsFile[] ReadAll_DokumentInfos(Login UcLogin, string SessionID) {
            object[] results = this.Invoke("ReadAll_DokumentInfos", new object[] {
                        UcLogin,
                        SessionID});
            return ((clsFile[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_DokumentInfosAsync(Login UcLogin, string SessionID) {
            this.ReadAll_DokumentInfosAsync(UcLogin, SessionID, null);
        }

        /// <remarks/>
        public void ReadAll_DokumentInfosAsync(Login UcLogin, string SessionID, object userState) {
            if ((this.ReadAll_DokumentInfosOperationCompleted == null)) {
                this.ReadAll_DokumentInfosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_DokumentInfosOperationCompleted);
            }
            this.InvokeAsync("ReadAll_DokumentInfos", new object[] {
                        UcLogin,
                        SessionID}, this.ReadAll_DokumentInfosOperationCompleted, userState);
        }

        private void OnReadAll_DokumentInfosOperationCompleted(object arg) {
            if ((this.ReadAll_DokumentInfosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_DokumentInfosCompleted(this, new ReadAll_DokumentInfosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_DokumenteInZeitraum", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public clsFile[] ReadAll_DokumenteInZeitraum(Login UcLogin, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession) {
            object[] results = this.Invoke("ReadAll_DokumenteInZeitraum", new object[] {
                        UcLogin,
                        VonDatum,
                        BisDatum,
                        NurLetzteSession});
            return ((clsFile[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_DokumenteInZeitraumAsync(Login UcLogin, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession) {
            this.ReadAll_DokumenteInZeitraumAsync(UcLogin, VonDatum, BisDatum, NurLetzteSession, null);
        }

        /// <remarks/>
        public void ReadAll_DokumenteInZeitraumAsync(Login UcLogin, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession, object userState) {
            if ((this.ReadAll_DokumenteInZeitraumOperationCompleted == null)) {
                this.ReadAll_DokumenteInZeitraumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_DokumenteInZeitraumOperationCompleted);
            }
            this.InvokeAsync("ReadAll_DokumenteInZeitraum", new object[] {
                        UcLogin,
                        VonDatum,
                        BisDatum,
                        NurLetzteSession}, this.ReadAll_DokumenteInZeitraumOperationCompleted, userState);
        }

        private void OnReadAll_DokumenteInZeitraumOperationCompleted(object arg) {
            if ((this.ReadAll_DokumenteInZeitraumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_DokumenteInZeitraumCompleted(this, new ReadAll_DokumenteInZeitraumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_DokumentInfosInZeitraum", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public clsFile[] ReadAll_DokumentInfosInZeitraum(Login UcLogin, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession) {
            object[] results = this.Invoke("ReadAll_DokumentInfosInZeitraum", new object[] {
                        UcLogin,
                        VonDatum,
                        BisDatum,
                        NurLetzteSession});
            return ((clsFile[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_DokumentInfosInZeitraumAsync(Login UcLogin, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession) {
            this.ReadAll_DokumentInfosInZeitraumAsync(UcLogin, VonDatum, BisDatum, NurLetzteSession, null);
        }

        /// <remarks/>
        public void ReadAll_DokumentInfosInZeitraumAsync(Login UcLogin, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession, object userState) {
            if ((this.ReadAll_DokumentInfosInZeitraumOperationCompleted == null)) {
                this.ReadAll_DokumentInfosInZeitraumOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_DokumentInfosInZeitraumOperationCompleted);
            }
            this.InvokeAsync("ReadAll_DokumentInfosInZeitraum", new object[] {
                        UcLogin,
                        VonDatum,
                        BisDatum,
                        NurLetzteSession}, this.ReadAll_DokumentInfosInZeitraumOperationCompleted, userState);
        }

        private void OnReadAll_DokumentInfosInZeitraumOperationCompleted(object arg) {
            if ((this.ReadAll_DokumentInfosInZeitraumCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_DokumentInfosInZeitraumCompleted(this, new ReadAll_DokumentInfosInZeitraumCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_DokumenteZuKategorien", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public clsFile[] ReadAll_DokumenteZuKategorien(Login UcLogin, string SessionID, int[] DokumentTypIds, System.DateTime VonDatum, System.DateTime BisDatum) {
            object[] results = this.Invoke("ReadAll_DokumenteZuKategorien", new object[] {
                        UcLogin,
                        SessionID,
                        DokumentTypIds,
                        VonDatum,
                        BisDatum});
            return ((clsFile[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_DokumenteZuKategorienAsync(Login UcLogin, string SessionID, int[] DokumentTypIds, System.DateTime VonDatum, System.DateTime BisDatum) {
            this.ReadAll_DokumenteZuKategorienAsync(UcLogin, SessionID, DokumentTypIds, VonDatum, BisDatum, null);
        }

        /// <remarks/>
        public void ReadAll_DokumenteZuKategorienAsync(Login UcLogin, string SessionID, int[] DokumentTypIds, System.DateTime VonDatum, System.DateTime BisDatum, object userState) {
            if ((this.ReadAll_DokumenteZuKategorienOperationCompleted == null)) {
                this.ReadAll_DokumenteZuKategorienOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_DokumenteZuKategorienOperationCompleted);
            }
            this.InvokeAsync("ReadAll_DokumenteZuKategorien", new object[] {
                        UcLogin,
                        SessionID,
                        DokumentTypIds,
                        VonDatum,
                        BisDatum}, this.ReadAll_DokumenteZuKategorienOperationCompleted, userState);
        }

        private void OnReadAll_DokumenteZuKategorienOperationCompleted(object arg) {
            if ((this.ReadAll_DokumenteZuKategorienCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_DokumenteZuKategorienCompleted(this, new ReadAll_DokumenteZuKategorienCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.evtatia-services.de/ReadAll_DokumenteZuKategorien_OhneSessionID", RequestNamespace="http://www.evtatia-services.de/", ResponseNamespace="http://www.evtatia-services.de/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public clsFile[] ReadAll_DokumenteZuKategorien_OhneSessionID(Login UcLogin, int[] DokumentTypIds, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession) {
            object[] results = this.Invoke("ReadAll_DokumenteZuKategorien_OhneSessionID", new object[] {
                        UcLogin,
                        DokumentTypIds,
                        VonDatum,
                        BisDatum,
                        NurLetzteSession});
            return ((clsFile[])(results[0]));
        }

        /// <remarks/>
        public void ReadAll_DokumenteZuKategorien_OhneSessionIDAsync(Login UcLogin, int[] DokumentTypIds, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession) {
            this.ReadAll_DokumenteZuKategorien_OhneSessionIDAsync(UcLogin, DokumentTypIds, VonDatum, BisDatum, NurLetzteSession, null);
        }

        /// <remarks/>
        public void ReadAll_DokumenteZuKategorien_OhneSessionIDAsync(Login UcLogin, int[] DokumentTypIds, System.DateTime VonDatum, System.DateTime BisDatum, bool NurLetzteSession, object userState) {
            if ((this.ReadAll_DokumenteZuKategorien_OhneSessionIDOperationCompleted == null)) {
                this.ReadAll_DokumenteZuKategorien_OhneSessionIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadAll_DokumenteZuKategorien_OhneSessionIDOperationCompleted);
            }
            this.InvokeAsync("ReadAll_DokumenteZuKategorien_OhneSessionID", new object[] {
                        UcLogin,
                        DokumentTypIds,
                        VonDatum,
                        BisDatum,
                        NurLetzteSession}, this.ReadAll_DokumenteZuKategorien_OhneSessionIDOperationCompleted, userState);
        }

        private void OnReadAll_DokumenteZuKategorien_OhneSessionIDOperationCompleted(object arg) {
            if ((this.ReadAll_DokumenteZuKategorien_OhneSessionIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadAll_DokumenteZuKategorien_OhneSessionIDCompleted(this, new ReadAll_DokumenteZuKategorien_OhneSessionIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if ((wsUri.Port >= 1024)) {
                if ((string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0)) {
                    return true;
                }
            }
            return false;
        }
    }
}

#pragma warning restore 1591
