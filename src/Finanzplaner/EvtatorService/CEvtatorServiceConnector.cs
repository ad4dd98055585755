using System;
using Finanzplaner.Common;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.Common.Exceptions;
using Finanzplaner.Schnittstellen.DruckStats;
using Finanzplaner.Schnittstellen.Freischaltungen;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace Finanzplaner.EvtatorService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "EvtatorService.IEvtatorService")]
    public interface IEvtatorService
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/SearchUpdate1061", ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1061Response")]
        EvtatorService.SearchUpdateResponse1061 SearchUpdate1061(EvtatorService.SearchUpdateRequest1061 request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/SearchUpdate1061", ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1061Response")]
        System.Threading.Tasks.Task<EvtatorService.SearchUpdateResponse1061> SearchUpdate1061Async(EvtatorService.SearchUpdateRequest1061 request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/SearchUpdate1062", ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1062Response")]
        EvtatorService.SearchUpdateResponse1062 SearchUpdate1062(EvtatorService.SearchUpdateRequest1062 request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/SearchUpdate1062", ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1062Response")]
        System.Threading.Tasks.Task<EvtatorService.SearchUpdateResponse1062> SearchUpdate1062Async(EvtatorService.SearchUpdateRequest1062 request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/SearchUpdate1070", ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1070Response")]
        EvtatorService.SearchUpdateResponse1070 SearchUpdate1070(EvtatorService.SearchUpdateRequest1070 request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/SearchUpdate1070", ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1070Response")]
        System.Threading.Tasks.Task<EvtatorService.SearchUpdateResponse1070> SearchUpdate1070Async(EvtatorService.SearchUpdateRequest1070 request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/CreateZendeskTicket", ReplyAction = "http://tempuri.org/IEvtatorService/CreateZendeskTicketResponse")]
        EvtatorService.CreateZendeskTicketResponse CreateZendeskTicket(EvtatorService.CreateZendeskTicketRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/CreateZendeskTicket", ReplyAction = "http://tempuri.org/IEvtatorService/CreateZendeskTicketResponse")]
        System.Threading.Tasks.Task<EvtatorService.CreateZendeskTicketResponse> CreateZendeskTicketAsync(EvtatorService.CreateZendeskTicketRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/UpdateDruckStats", ReplyAction = "http://tempuri.org/IEvtatorService/UpdateDruckStatsResponse")]
        EvtatorService.UpdateDruckStatsResponse UpdateDruckStats(EvtatorService.UpdateDruckStatsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/UpdateDruckStats", ReplyAction = "http://tempuri.org/IEvtatorService/UpdateDruckStatsResponse")]
        System.Threading.Tasks.Task<EvtatorService.UpdateDruckStatsResponse> UpdateDruckStatsAsync(EvtatorService.UpdateDruckStatsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/AddFPOfflineLicense", ReplyAction = "http://tempuri.org/IEvtatorService/AddFPOfflineLicenseResponse")]
        EvtatorService.AddFPOfflineLicenseResponse AddFPOfflineLicense(EvtatorService.AddFPOfflineLicenseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/AddFPOfflineLicense", ReplyAction = "http://tempuri.org/IEvtatorService/AddFPOfflineLicenseResponse")]
        System.Threading.Tasks.Task<EvtatorService.AddFPOfflineLicenseResponse> AddFPOfflineLicenseAsync(EvtatorService.AddFPOfflineLicenseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/EditFPOfflineLicense", ReplyAction = "http://tempuri.org/IEvtatorService/EditFPOfflineLicenseResponse")]
        EvtatorService.EditFPOfflineLicenseResponse EditFPOfflineLicense(EvtatorService.EditFPOfflineLicenseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/EditFPOfflineLicense", ReplyAction = "http://tempuri.org/IEvtatorService/EditFPOfflineLicenseResponse")]
        System.Threading.Tasks.Task<EvtatorService.EditFPOfflineLicenseResponse> EditFPOfflineLicenseAsync(EvtatorService.EditFPOfflineLicenseRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/GetFPOfflineAccess", ReplyAction = "http://tempuri.org/IEvtatorService/GetFPOfflineAccessResponse")]
        EvtatorService.GetFPOfflineAccessResponse GetFPOfflineAccess(EvtatorService.GetFPOfflineAccessRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/GetFPOfflineAccess", ReplyAction = "http://tempuri.org/IEvtatorService/GetFPOfflineAccessResponse")]
        System.Threading.Tasks.Task<EvtatorService.GetFPOfflineAccessResponse> GetFPOfflineAccessAsync(EvtatorService.GetFPOfflineAccessRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/ReleaseFPOfflineAccess", ReplyAction = "http://tempuri.org/IEvtatorService/ReleaseFPOfflineAccessResponse")]
        EvtatorService.ReleaseFPOfflineAccessResponse ReleaseFPOfflineAccess(EvtatorService.ReleaseFPOfflineAccessRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IEvtatorService/ReleaseFPOfflineAccess", ReplyAction = "http://tempuri.org/IEvtatorService/ReleaseFPOfflineAccessResponse")]
        System.Threading.Tasks.Task<EvtatorService.ReleaseFPOfflineAccessResponse> ReleaseFPOfflineAccessAsync(EvtatorService.ReleaseFPOfflineAccessRequest request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eGetFPOfflineAccessError", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.Freischaltungen")]
    public enum eGetFPOfflineAccessError : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WrongToken = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidCredentials = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LicenseIsInUse = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Locked = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBAccessError = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 6,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eAddFPOfflineLicenseError", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.Freischaltungen")]
    public enum eAddFPOfflineLicenseError : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WrongToken = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DBAccessError = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EMailExists = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eAnrede1061", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061")]
    public enum eAnrede1061 : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Herr = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Frau = 1,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eBundesland1061", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061")]
    public enum eBundesland1061 : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        undefiniert = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BadenWuerttemberg = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bayern = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BerlinOst = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BerlinWest = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Brandenburg = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bremen = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hamburg = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hessen = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MecklenburgVorpommern = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Niedersachsen = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NordrheinWestfalen = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RheinlandPfalz = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Saarland = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sachsen = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SachsenAnhalt = 15,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SchleswigHolstein = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Thueringen = 17,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ost = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        West = 19,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eBundesland1062", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062")]
    public enum eBundesland1062 : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        undefiniert = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BadenWuerttemberg = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bayern = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BerlinOst = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BerlinWest = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Brandenburg = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bremen = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hamburg = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hessen = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MecklenburgVorpommern = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Niedersachsen = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NordrheinWestfalen = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RheinlandPfalz = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Saarland = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sachsen = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SachsenAnhalt = 15,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SchleswigHolstein = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Thueringen = 17,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ost = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        West = 19,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="eCreateZendeskTicketError", Namespace="http://schemas.datacontract.org/2004/07/EvtatorService.dtos")]
    public enum eCreateZendeskTicketError : int
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WrongToken = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RemoteServiceUnavailable = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidMailAddress = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Undefined = 4,
    }

}
