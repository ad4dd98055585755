namespace Finanzplaner.EvtatorService {
    
    
    /// <summary>
    /// Client of the Evtator service (licence, support tickets, print statistics, update search);
    /// EvtatorConnector builds it with the binding and address.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class EvtatorServiceClient : System.ServiceModel.ClientBase<Finanzplaner.EvtatorService.IEvtatorService>, Finanzplaner.EvtatorService.IEvtatorService {
        
        public EvtatorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Finanzplaner.EvtatorService.SearchUpdateResponse1061 SearchUpdate1061(Finanzplaner.EvtatorService.SearchUpdateRequest1061 request) {
            return base.Channel.SearchUpdate1061(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.SearchUpdateResponse1061> SearchUpdate1061Async(Finanzplaner.EvtatorService.SearchUpdateRequest1061 request) {
            return base.Channel.SearchUpdate1061Async(request);
        }
        
        public Finanzplaner.EvtatorService.SearchUpdateResponse1062 SearchUpdate1062(Finanzplaner.EvtatorService.SearchUpdateRequest1062 request) {
            return base.Channel.SearchUpdate1062(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.SearchUpdateResponse1062> SearchUpdate1062Async(Finanzplaner.EvtatorService.SearchUpdateRequest1062 request) {
            return base.Channel.SearchUpdate1062Async(request);
        }
        
        public Finanzplaner.EvtatorService.SearchUpdateResponse1070 SearchUpdate1070(Finanzplaner.EvtatorService.SearchUpdateRequest1070 request) {
            return base.Channel.SearchUpdate1070(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.SearchUpdateResponse1070> SearchUpdate1070Async(Finanzplaner.EvtatorService.SearchUpdateRequest1070 request) {
            return base.Channel.SearchUpdate1070Async(request);
        }
        
        public Finanzplaner.EvtatorService.CreateZendeskTicketResponse CreateZendeskTicket(Finanzplaner.EvtatorService.CreateZendeskTicketRequest request) {
            return base.Channel.CreateZendeskTicket(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.CreateZendeskTicketResponse> CreateZendeskTicketAsync(Finanzplaner.EvtatorService.CreateZendeskTicketRequest request) {
            return base.Channel.CreateZendeskTicketAsync(request);
        }
        
        public Finanzplaner.EvtatorService.UpdateDruckStatsResponse UpdateDruckStats(Finanzplaner.EvtatorService.UpdateDruckStatsRequest request) {
            return base.Channel.UpdateDruckStats(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.UpdateDruckStatsResponse> UpdateDruckStatsAsync(Finanzplaner.EvtatorService.UpdateDruckStatsRequest request) {
            return base.Channel.UpdateDruckStatsAsync(request);
        }
        
        public Finanzplaner.EvtatorService.AddFPOfflineLicenseResponse AddFPOfflineLicense(Finanzplaner.EvtatorService.AddFPOfflineLicenseRequest request) {
            return base.Channel.AddFPOfflineLicense(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.AddFPOfflineLicenseResponse> AddFPOfflineLicenseAsync(Finanzplaner.EvtatorService.AddFPOfflineLicenseRequest request) {
            return base.Channel.AddFPOfflineLicenseAsync(request);
        }
        
        public Finanzplaner.EvtatorService.EditFPOfflineLicenseResponse EditFPOfflineLicense(Finanzplaner.EvtatorService.EditFPOfflineLicenseRequest request) {
            return base.Channel.EditFPOfflineLicense(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.EditFPOfflineLicenseResponse> EditFPOfflineLicenseAsync(Finanzplaner.EvtatorService.EditFPOfflineLicenseRequest request) {
            return base.Channel.EditFPOfflineLicenseAsync(request);
        }
        
        public Finanzplaner.EvtatorService.GetFPOfflineAccessResponse GetFPOfflineAccess(Finanzplaner.EvtatorService.GetFPOfflineAccessRequest request) {
            return base.Channel.GetFPOfflineAccess(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.GetFPOfflineAccessResponse> GetFPOfflineAccessAsync(Finanzplaner.EvtatorService.GetFPOfflineAccessRequest request) {
            return base.Channel.GetFPOfflineAccessAsync(request);
        }
        
        public Finanzplaner.EvtatorService.ReleaseFPOfflineAccessResponse ReleaseFPOfflineAccess(Finanzplaner.EvtatorService.ReleaseFPOfflineAccessRequest request) {
            return base.Channel.ReleaseFPOfflineAccess(request);
        }
        
        public System.Threading.Tasks.Task<Finanzplaner.EvtatorService.ReleaseFPOfflineAccessResponse> ReleaseFPOfflineAccessAsync(Finanzplaner.EvtatorService.ReleaseFPOfflineAccessRequest request) {
            return base.Channel.ReleaseFPOfflineAccessAsync(request);
        }
        
    }
}
