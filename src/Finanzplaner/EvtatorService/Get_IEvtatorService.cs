namespace Finanzplaner.EvtatorService
{
  using System.CodeDom.Compiler;
  using System.Runtime.Serialization;
  using System.ServiceModel;
  using System.Threading.Tasks;

  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos",
    Name = "eCreateZendeskTicketError")]
  public enum eCreateZendeskTicketError
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] RemoteServiceUnavailable,
    [EnumMember] InvalidMailAddress,
    [EnumMember] Undefined,
    // Name des Programms für None; ohne [EnumMember], damit auf der Leitung "None" steht.
    KeinFehler = None,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos",
    Name = "eSupportMailTypeEvtatorService")]
  public enum eSupportMailTypeEvtatorService
  {
    [EnumMember] result_help,
    [EnumMember] vorschlag_help,
    [EnumMember] tech_problem,
    [EnumMember] frage_berechnung,
    [EnumMember] frage_produkt,
    [EnumMember] crash,
    [EnumMember] druck,
    [EnumMember] druck_crash,
    // Namen des Programms (mailer) für die Werte des Dienstes; ohne [EnumMember], damit auf der
    // Leitung die Namen des Dienstes stehen.
    AbsturzProgramm = crash,
    AbsturzDruck = druck_crash,
    FrageDruck = druck,
    FrageBerechnung = frage_berechnung,
    FrageProdukt = frage_produkt,
    FrageSonstiges = result_help,
    AndereVersicherungFehlt = tech_problem,
    VerbesserungsvorschlagBei = vorschlag_help,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos",
    Name = "eUpdateDruckStatsError")]
  public enum eUpdateDruckStatsError
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] GotEmptyFields,
    [EnumMember] Undefined,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.Freischaltungen",
    Name = "eAddFPOfflineLicenseError")]
  public enum eAddFPOfflineLicenseError
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] DBAccessError,
    [EnumMember] EMailExists,
    [EnumMember] Undefined,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.Freischaltungen",
    Name = "eEditFPOfflineLicenseError")]
  public enum eEditFPOfflineLicenseError
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] LicenseNotFound,
    [EnumMember] DBAccessError,
    [EnumMember] Undefined,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.Freischaltungen",
    Name = "eGetFPOfflineAccessError")]
  public enum eGetFPOfflineAccessError
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] InvalidCredentials,
    [EnumMember] LicenseIsInUse,
    [EnumMember] Locked,
    [EnumMember] DBAccessError,
    [EnumMember] Undefined,
    // Nur im Programm: die Anfrage selbst ist gescheitert (keine Antwort des Dienstes).
    ExceptionBeimAbfrageDerDaten,
    // Name des Programms für None; ohne [EnumMember], damit auf der Leitung "None" steht.
    KeinFehler = None,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.Freischaltungen",
    Name = "eReleaseFPOfflineAccessError")]
  public enum eReleaseFPOfflineAccessError
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] InvalidCredentials,
    [EnumMember] LicenseIsNotInUse,
    [EnumMember] DBAccessError,
    [EnumMember] Undefined,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061",
    Name = "eAnrede1061")]
  public enum eAnrede1061
  {
    [EnumMember] Herr,
    [EnumMember] Frau,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061",
    Name = "eBundesland1061")]
  public enum eBundesland1061
  {
    [EnumMember] undefiniert,
    [EnumMember] BadenWuerttemberg,
    [EnumMember] Bayern,
    [EnumMember] BerlinOst,
    [EnumMember] BerlinWest,
    [EnumMember] Brandenburg,
    [EnumMember] Bremen,
    [EnumMember] Hamburg,
    [EnumMember] Hessen,
    [EnumMember] MecklenburgVorpommern,
    [EnumMember] Niedersachsen,
    [EnumMember] NordrheinWestfalen,
    [EnumMember] RheinlandPfalz,
    [EnumMember] Saarland,
    [EnumMember] Sachsen,
    [EnumMember] SachsenAnhalt,
    [EnumMember] SchleswigHolstein,
    [EnumMember] Thueringen,
    [EnumMember] Ost,
    [EnumMember] West,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061",
    Name = "eSearchUpdateError1061")]
  public enum eSearchUpdateError1061
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] DBConnectionError,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1061",
    Name = "eVermittlerstatus1061")]
  public enum eVermittlerstatus1061
  {
    [EnumMember] Versicherungsmakler,
    [EnumMember] Versicherungsvertreter_ungebunden,
    [EnumMember] Gebundener_Versicherungsvertreter,
    [EnumMember] Produktakzessorischer_Versicherungsvetreter,
    [EnumMember] Versicherungsberater,
    [EnumMember] Finanzanlagenvermittler,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062",
    Name = "eAnrede1062")]
  public enum eAnrede1062
  {
    [EnumMember] Herr,
    [EnumMember] Frau,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062",
    Name = "eBundesland1062")]
  public enum eBundesland1062
  {
    [EnumMember] undefiniert,
    [EnumMember] BadenWuerttemberg,
    [EnumMember] Bayern,
    [EnumMember] BerlinOst,
    [EnumMember] BerlinWest,
    [EnumMember] Brandenburg,
    [EnumMember] Bremen,
    [EnumMember] Hamburg,
    [EnumMember] Hessen,
    [EnumMember] MecklenburgVorpommern,
    [EnumMember] Niedersachsen,
    [EnumMember] NordrheinWestfalen,
    [EnumMember] RheinlandPfalz,
    [EnumMember] Saarland,
    [EnumMember] Sachsen,
    [EnumMember] SachsenAnhalt,
    [EnumMember] SchleswigHolstein,
    [EnumMember] Thueringen,
    [EnumMember] Ost,
    [EnumMember] West,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1062",
    Name = "eSearchUpdateError1062")]
  public enum eSearchUpdateError1062
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] DBConnectionError,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1070",
    Name = "eAnrede1070")]
  public enum eAnrede1070
  {
    [EnumMember] Herr,
    [EnumMember] Frau,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1070",
    Name = "eBundesland1070")]
  public enum eBundesland1070
  {
    [EnumMember] undefiniert,
    [EnumMember] BadenWuerttemberg,
    [EnumMember] Bayern,
    [EnumMember] BerlinOst,
    [EnumMember] BerlinWest,
    [EnumMember] Brandenburg,
    [EnumMember] Bremen,
    [EnumMember] Hamburg,
    [EnumMember] Hessen,
    [EnumMember] MecklenburgVorpommern,
    [EnumMember] Niedersachsen,
    [EnumMember] NordrheinWestfalen,
    [EnumMember] RheinlandPfalz,
    [EnumMember] Saarland,
    [EnumMember] Sachsen,
    [EnumMember] SachsenAnhalt,
    [EnumMember] SchleswigHolstein,
    [EnumMember] Thueringen,
    [EnumMember] Ost,
    [EnumMember] West,
  }
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(
    Namespace = "http://schemas.datacontract.org/2004/07/EvtatorService.dtos.N1070",
    Name = "eSearchUpdateError1070")]
  public enum eSearchUpdateError1070
  {
    [EnumMember] None,
    [EnumMember] WrongToken,
    [EnumMember] DBConnectionError,
  }

  [GeneratedCode("System.ServiceModel", "4.0.0.0")]
  [ServiceContractAttribute(ConfigurationName = "EvtatorService2.IEvtatorService")]
  public interface IEvtatorService
  {
    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/SearchUpdate1061",
      ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1061Response")]
    SearchUpdateResponse1061 SearchUpdate1061(SearchUpdateRequest1061 request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/SearchUpdate1061",
      ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1061Response")]
    Task<SearchUpdateResponse1061> SearchUpdate1061Async(SearchUpdateRequest1061 request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/SearchUpdate1062",
      ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1062Response")]
    SearchUpdateResponse1062 SearchUpdate1062(SearchUpdateRequest1062 request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/SearchUpdate1062",
      ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1062Response")]
    Task<SearchUpdateResponse1062> SearchUpdate1062Async(SearchUpdateRequest1062 request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/SearchUpdate1070",
      ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1070Response")]
    SearchUpdateResponse1070 SearchUpdate1070(SearchUpdateRequest1070 request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/SearchUpdate1070",
      ReplyAction = "http://tempuri.org/IEvtatorService/SearchUpdate1070Response")]
    Task<SearchUpdateResponse1070> SearchUpdate1070Async(SearchUpdateRequest1070 request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/CreateZendeskTicket",
      ReplyAction = "http://tempuri.org/IEvtatorService/CreateZendeskTicketResponse")]
    CreateZendeskTicketResponse CreateZendeskTicket(CreateZendeskTicketRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/CreateZendeskTicket",
      ReplyAction = "http://tempuri.org/IEvtatorService/CreateZendeskTicketResponse")]
    Task<CreateZendeskTicketResponse> CreateZendeskTicketAsync(
      CreateZendeskTicketRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/UpdateDruckStats",
      ReplyAction = "http://tempuri.org/IEvtatorService/UpdateDruckStatsResponse")]
    UpdateDruckStatsResponse UpdateDruckStats(UpdateDruckStatsRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/UpdateDruckStats",
      ReplyAction = "http://tempuri.org/IEvtatorService/UpdateDruckStatsResponse")]
    Task<UpdateDruckStatsResponse> UpdateDruckStatsAsync(UpdateDruckStatsRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/AddFPOfflineLicense",
      ReplyAction = "http://tempuri.org/IEvtatorService/AddFPOfflineLicenseResponse")]
    AddFPOfflineLicenseResponse AddFPOfflineLicense(AddFPOfflineLicenseRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/AddFPOfflineLicense",
      ReplyAction = "http://tempuri.org/IEvtatorService/AddFPOfflineLicenseResponse")]
    Task<AddFPOfflineLicenseResponse> AddFPOfflineLicenseAsync(
      AddFPOfflineLicenseRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/EditFPOfflineLicense",
      ReplyAction = "http://tempuri.org/IEvtatorService/EditFPOfflineLicenseResponse")]
    EditFPOfflineLicenseResponse EditFPOfflineLicense(EditFPOfflineLicenseRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/EditFPOfflineLicense",
      ReplyAction = "http://tempuri.org/IEvtatorService/EditFPOfflineLicenseResponse")]
    Task<EditFPOfflineLicenseResponse> EditFPOfflineLicenseAsync(
      EditFPOfflineLicenseRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/GetFPOfflineAccess",
      ReplyAction = "http://tempuri.org/IEvtatorService/GetFPOfflineAccessResponse")]
    GetFPOfflineAccessResponse GetFPOfflineAccess(GetFPOfflineAccessRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/GetFPOfflineAccess",
      ReplyAction = "http://tempuri.org/IEvtatorService/GetFPOfflineAccessResponse")]
    Task<GetFPOfflineAccessResponse> GetFPOfflineAccessAsync(GetFPOfflineAccessRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/ReleaseFPOfflineAccess",
      ReplyAction = "http://tempuri.org/IEvtatorService/ReleaseFPOfflineAccessResponse")]
    ReleaseFPOfflineAccessResponse ReleaseFPOfflineAccess(ReleaseFPOfflineAccessRequest request);

    [OperationContract(
      Action = "http://tempuri.org/IEvtatorService/ReleaseFPOfflineAccess",
      ReplyAction = "http://tempuri.org/IEvtatorService/ReleaseFPOfflineAccessResponse")]
    Task<ReleaseFPOfflineAccessResponse> ReleaseFPOfflineAccessAsync(
      ReleaseFPOfflineAccessRequest request);
  }
}
