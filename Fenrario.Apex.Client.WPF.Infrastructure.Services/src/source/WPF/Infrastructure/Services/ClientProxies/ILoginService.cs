using System;
using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://fenrario.com/apex/", ConfigurationName="Fenrario.Apex.Client.WPF.Infrastructure.Services.ILoginService")]
    public interface ILoginService
    {
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LoginAdmin", ReplyAction="http://fenrario.com/apex/ILoginService/LoginAdminResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LoginAdminTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LoginAdminListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginAdminResult LoginAdmin(string emailAddress, string password);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/GetIdPBasedOnEmailAddress", ReplyAction="http://fenrario.com/apex/ILoginService/GetIdPBasedOnEmailAddressResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/GetIdPBasedOnEmailAddressTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/GetIdPBasedOnEmailAddressListOf_ValidationFailure" +
            "Fault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Nullable<Fenrario.Apex.Client.Common.Core.Models.SingleSignOnMode> GetIdPBasedOnEmailAddress(string emailAddress);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LoginAdminWithAppInfo", ReplyAction="http://fenrario.com/apex/ILoginService/LoginAdminWithAppInfoResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LoginAdminWithAppInfoTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LoginAdminWithAppInfoListOf_ValidationFailur" +
            "eFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginAdminResult LoginAdminWithAppInfo(string emailAddress, string password, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LoginAdminGP2", ReplyAction="http://fenrario.com/apex/ILoginService/LoginAdminGP2Response")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LoginAdminGP2TransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LoginAdminGP2ListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginAdminResult LoginAdminGP2(string token, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LoginAdminSingleSignOn", ReplyAction="http://fenrario.com/apex/ILoginService/LoginAdminSingleSignOnResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LoginAdminSingleSignOnTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LoginAdminSingleSignOnListOf_ValidationFail" +
            "ureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginAdminResult LoginAdminSingleSignOn(string token, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/Login", ReplyAction="http://fenrario.com/apex/ILoginService/LoginResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LoginTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LoginListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginResult Login(string emailAddress, string password, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/Logout", ReplyAction="http://fenrario.com/apex/ILoginService/LogoutResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LogoutTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LogoutListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        void Logout(Fenrario.Apex.Client.Common.Core.Models.SessionHeader sessionHeader);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LookupPasswordPolicy", ReplyAction="http://fenrario.com/apex/ILoginService/LookupPasswordPolicyResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LookupPasswordPolicyTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LookupPasswordPolicyListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.PasswordPolicy LookupPasswordPolicy(string emailAddress);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LookupAdminPasswordPolicy", ReplyAction="http://fenrario.com/apex/ILoginService/LookupAdminPasswordPolicyResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LookupAdminPasswordPolicyTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LookupAdminPasswordPolicyListOf_ValidationFailu" +
            "reFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.PasswordPolicy LookupAdminPasswordPolicy(string emailAddress);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/ChangePassword", ReplyAction="http://fenrario.com/apex/ILoginService/ChangePasswordResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.PasswordPolicyViolation[]), Action="http://fenrario.com/apex/ILoginService/ChangePasswordListOf_PasswordPolicyViolationFau" +
            "lt", Name="ArrayOfPasswordPolicyViolation", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/ChangePasswordTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/ChangePasswordListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        void ChangePassword(string emailAddress, string password, string newPassword);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/ChangeAdminPassword", ReplyAction="http://fenrario.com/apex/ILoginService/ChangeAdminPasswordResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.PasswordPolicyViolation[]), Action="http://fenrario.com/apex/ILoginService/ChangeAdminPasswordListOf_PasswordPolicyViolationF" +
            "ault", Name="ArrayOfPasswordPolicyViolation", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/ChangeAdminPasswordTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/ChangeAdminPasswordListOf_ValidationFailureFault" +
            "", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        void ChangeAdminPassword(string emailAddress, string password, string newPassword);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/ForgotPassword", ReplyAction="http://fenrario.com/apex/ILoginService/ForgotPasswordResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/ForgotPasswordTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/ForgotPasswordListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        void ForgotPassword(string emailAddress);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/ForgotAdminPassword", ReplyAction="http://fenrario.com/apex/ILoginService/ForgotAdminPasswordResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/ForgotAdminPasswordTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/ForgotAdminPasswordListOf_ValidationFailureFa" +
            "ult", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        void ForgotAdminPassword(string emailAddress);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LookupMobileDevice", ReplyAction="http://fenrario.com/apex/ILoginService/LookupMobileDeviceResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LookupMobileDeviceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LookupMobileDeviceListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LookupMobileDeviceResult LookupMobileDevice(string deviceIdentifier);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LookupMobileDeviceForActiveCustomers", ReplyAction="http://fenrario.com/apex/ILoginService/LookupMobileDeviceForActiveCustomersResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LookupMobileDeviceForActiveCustomersTransferEr" +
            "rorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LookupMobileDeviceForActiveCustomersListOf_" +
            "ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LookupMobileDeviceResult LookupMobileDeviceForActiveCustomers(string deviceIdentifier, bool performAdditionalErrHandling);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDevice", ReplyAction="http://fenrario.com/apex/ILoginService/LookupTelematicsDeviceResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDeviceTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDeviceListOf_ValidationFailureFa" +
            "ult", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LookupTelematicsDeviceResult LookupTelematicsDevice(string identifier, string providerType);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDevices", ReplyAction="http://fenrario.com/apex/ILoginService/LookupTelematicsDevicesResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDevicesTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDevicesListOf_ValidationFailu" +
            "reFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LookupTelematicsDeviceResult[] LookupTelematicsDevices(string providerType, long customerEntityKey);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDevicesByChunks", ReplyAction="http://fenrario.com/apex/ILoginService/LookupTelematicsDevicesByChunksResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDevicesByChunksTransferErrorCo" +
            "deFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LookupTelematicsDevicesByChunksListOf_Valida" +
            "tionFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LookupTelematicsDeviceResult[] LookupTelematicsDevicesByChunks(string providerType, long customerEntityKey, int currentPage);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LoginSupport", ReplyAction="http://fenrario.com/apex/ILoginService/LoginSupportResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LoginSupportTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LoginSupportListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginResult LoginSupport(Fenrario.Apex.Client.Common.Core.Models.AdminUserSession adminSession, long customerEntityKey, string emailAddress, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/UserHasReplacementPsswd", ReplyAction="http://fenrario.com/apex/ILoginService/UserHasReplacementPsswdResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/UserHasReplacementPsswdTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/UserHasReplacementPsswdListOf_ValidationFailu" +
            "reFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        bool UserHasReplacementPsswd(string emailAddress);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LoginSingleSignOn", ReplyAction="http://fenrario.com/apex/ILoginService/LoginSingleSignOnResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LoginSingleSignOnTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LoginSingleSignOnListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginResult LoginSingleSignOn(string authTokenString, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LoginSingleSignOnGP2", ReplyAction="http://fenrario.com/apex/ILoginService/LoginSingleSignOnGP2Response")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LoginSingleSignOnGP2TransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LoginSingleSignOnGP2ListOf_ValidationFailureF" +
            "ault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginResult LoginSingleSignOnGP2(string authTokenString, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo);
        
        [OperationContract(Action="http://fenrario.com/apex/ILoginService/LookupLoginResult", ReplyAction="http://fenrario.com/apex/ILoginService/LookupLoginResultResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action="http://fenrario.com/apex/ILoginService/LookupLoginResultTransferErrorCodeFault", Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action="http://fenrario.com/apex/ILoginService/LookupLoginResultListOf_ValidationFailureFault", Name="ListOf_ValidationFailure", Namespace="http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.LoginResult LookupLoginResult(Fenrario.Apex.Client.Common.Core.Models.SessionHeader sessionHeader, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo);

        [OperationContract(Action = "http://fenrario.com/apex/ILoginService/RetrieveCustomerByQuavitecCompanyLoginId", ReplyAction = "http://fenrario.com/apex/ILoginService/RetrieveCustomerByQuavitecCompanyLoginIdResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action = "http://fenrario.com/apex/ILoginService/RetrieveCustomerByQuavitecCompanyLoginIdTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action = "http://fenrario.com/apex/ILoginService/RetrieveCustomerByQuavitecCompanyLoginIdListOf_V" +
            "alidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.Customer RetrieveCustomerByQuavitecCompanyLoginId(string quavitecCompanyLoginId);

        [OperationContract(Action = "http://fenrario.com/apex/ILoginService/GetCustomerInfo", ReplyAction = "http://fenrario.com/apex/ILoginService/GetCustomerInfoResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action = "http://fenrario.com/apex/ILoginService/GetCustomerInfoTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action = "http://fenrario.com/apex/ILoginService/GetCustomerInfoListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.CustomerInfoResultDto GetCustomerInfo(System.Guid belbemexOneCompanyGuid);

        [OperationContract(Action = "http://fenrario.com/apex/ILoginService/IsFederatedSsoUser", ReplyAction = "http://fenrario.com/apex/ILoginService/IsFederatedSsoUserResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action = "http://fenrario.com/apex/ILoginService/IsFederatedSsoUserTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action = "http://fenrario.com/apex/ILoginService/IsFederatedSsoUserListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.com/apex/DataContracts/")]
        bool IsFederatedSsoUser(string emailAddress);

        [OperationContract(Action = "http://fenrario.com/apex/ILoginService/IsFederatedSsoCustomer", ReplyAction = "http://fenrario.com/apex/ILoginService/IsFederatedSsoCustomerResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action = "http://fenrario.com/apex/ILoginService/IsFederatedSsoCustomerTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action = "http://fenrario.com/apex/ILoginService/IsFederatedSsoCustomerListOf_ValidationFai" +
            "lureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.com/apex/DataContracts/")]
        bool IsFederatedSsoCustomer(string emailAddress);

        [OperationContract(Action = "http://fenrario.com/apex/ILoginService/SetPassword", ReplyAction = "http://fenrario.com/apex/ILoginService/SetPasswordResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action = "http://fenrario.com/apex/ILoginService/SetPasswordTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action = "http://fenrario.com/apex/ILoginService/SetPasswordListOf_ValidationFailureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.com/apex/DataContracts/")]
        bool SetPassword(string emailAddress, string password);

        [OperationContract(Action = "http://fenrario.com/apex/ILoginService/ValidateUserCredentials", ReplyAction = "http://fenrario.com/apex/ILoginService/ValidateUserCredentialsResponse")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.TransferErrorCode), Action = "http://fenrario.com/apex/ILoginService/ValidateUserCredentialsTransferErrorCodeFault", Name = "TransferErrorCode", Namespace = "http://fenrario.com/apex/DataContracts/")]
        [FaultContract(typeof(Fenrario.Apex.Client.Common.Core.Models.ValidationFailure[]), Action = "http://fenrario.com/apex/ILoginService/ValidateUserCredentialsListOf_ValidationFa" +
            "ilureFault", Name = "ListOf_ValidationFailure", Namespace = "http://fenrario.com/apex/DataContracts/")]
        Fenrario.Apex.Client.Common.Core.Models.AuthResponse ValidateUserCredentials(string username, string password);
    }
}
