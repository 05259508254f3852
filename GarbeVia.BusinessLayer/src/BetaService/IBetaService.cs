namespace GarbeVia.BusinessLayer.BetaService
{
    using System.Data;
    using System.CodeDom.Compiler;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System;
    
    
    /// <summary>
    /// <para xml:lang="cs">Rozhranie predpisuje implementáciu sluzby.</para>
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BetaService.IBetaService", SessionMode=System.ServiceModel.SessionMode.Required)]
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IBetaService
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetChanges", ReplyAction="http://tempuri.org/IBetaService/GetChangesResponse")]
        DataSet GetChanges(System.DateTime syncTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/CreateUser", ReplyAction="http://tempuri.org/IBetaService/CreateUserResponse")]
        void CreateUser(ServiceUser user, ServiceCompany company);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetChangesForDocuments", ReplyAction="http://tempuri.org/IBetaService/GetChangesForDocumentsResponse")]
        DataSet GetChangesForDocuments(System.DateTime syncTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetChangesForBetaOrders", ReplyAction="http://tempuri.org/IBetaService/GetChangesForBetaOrdersResponse")]
        DataSet GetChangesForBetaOrders(System.DateTime syncTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetChangesForBetaOrdersMetaIdsOnly", ReplyAction="http://tempuri.org/IBetaService/GetChangesForBetaOrdersMetaIdsOnlyResponse")]
        DataSet GetChangesForBetaOrdersMetaIdsOnly(System.DateTime syncTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetChangesForBetaOrdersByStack", ReplyAction="http://tempuri.org/IBetaService/GetChangesForBetaOrdersByStackResponse")]
        DataSet GetChangesForBetaOrdersByStack(string[] metadataIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetChangesForOthers", ReplyAction="http://tempuri.org/IBetaService/GetChangesForOthersResponse")]
        DataSet GetChangesForOthers(System.DateTime syncTime);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/Login", ReplyAction="http://tempuri.org/IBetaService/LoginResponse")]
        ServiceUser Login(string userName, byte[] passwordHash);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetUserCompany", ReplyAction="http://tempuri.org/IBetaService/GetUserCompanyResponse")]
        ServiceCompany GetUserCompany(ServiceUser user);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/InsertToServer", ReplyAction="http://tempuri.org/IBetaService/InsertToServerResponse")]
        void InsertToServer(DataSet changes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetServerTime", ReplyAction="http://tempuri.org/IBetaService/GetServerTimeResponse")]
        System.DateTime GetServerTime();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetAdvertisement", ReplyAction="http://tempuri.org/IBetaService/GetAdvertisementResponse")]
        KeyValuePair<string, byte[]> GetAdvertisement();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/SendEmail", ReplyAction="http://tempuri.org/IBetaService/SendEmailResponse")]
        void SendEmail(string[] recipients, string[] ccRecipients, string[] bccRecipients, string subject, string body, KeyValuePair<string, byte[]>[] attachements);
        
        [System.ServiceModel.OperationContractAttribute(IsTerminating=true, Action="http://tempuri.org/IBetaService/Logout", ReplyAction="http://tempuri.org/IBetaService/LogoutResponse")]
        void Logout();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/CreateUserV2", ReplyAction="http://tempuri.org/IBetaService/CreateUserV2Response")]
        void CreateUserV2(ServiceUser user, ServiceCompany company, string plainPassword);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/GetCurrentVersionInfo", ReplyAction="http://tempuri.org/IBetaService/GetCurrentVersionInfoResponse")]
        ServiceVersionInfo GetCurrentVersionInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/UserExists", ReplyAction="http://tempuri.org/IBetaService/UserExistsResponse")]
        bool UserExists(string userName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/EmailExists", ReplyAction="http://tempuri.org/IBetaService/EmailExistsResponse")]
        bool EmailExists(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/CompanyEmailExists", ReplyAction="http://tempuri.org/IBetaService/CompanyEmailExistsResponse")]
        bool CompanyEmailExists(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IBetaService/SendOrder", ReplyAction="http://tempuri.org/IBetaService/SendOrderResponse")]
        void SendOrder(string subject, string body, byte[] order);

        [OperationContract(Action = "http://tempuri.org/IBetaService/GetAllCompanies", ReplyAction = "http://tempuri.org/IBetaService/GetAllCompaniesResponse")]
        DataSet GetAllCompanies();

        [OperationContract(Action = "http://tempuri.org/IBetaService/GetBetaOrderById", ReplyAction = "http://tempuri.org/IBetaService/GetBetaOrderByIdResponse")]
        DataSet GetBetaOrderById(Guid orderId);
        [OperationContract(Action = "http://tempuri.org/IBetaService/GetUsersOverview", ReplyAction = "http://tempuri.org/IBetaService/GetUsersOverviewResponse")]
        DataSet GetUsersOverview();
        [OperationContract(Action = "http://tempuri.org/IBetaService/ChangeUserPassword", ReplyAction = "http://tempuri.org/IBetaService/ChangeUserPasswordResponse")]
        void ChangeUserPassword(Guid userId, Byte[] newPassword, string plainPassword);
    }

}
