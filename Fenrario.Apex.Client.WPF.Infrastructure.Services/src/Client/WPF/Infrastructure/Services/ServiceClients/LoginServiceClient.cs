namespace Fenrario.Apex.Client.WPF.Infrastructure.Services {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class LoginServiceClient : System.ServiceModel.ClientBase<ILoginService>, ILoginService {
        
        public LoginServiceClient() {
        }
        
        public LoginServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public LoginServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoginServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public LoginServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Login administrator user and return a session id.
        /// </summary>
        /// <param name="emailAddress">Email address of administrative user for which session is being opened in string format.</param>
        /// <param name="password">Password of administrative user for which session is being opened in string format.</param>
        /// <returns>Returns the administrator login result.</returns>
        public Fenrario.Apex.Client.Common.Core.Models.LoginAdminResult LoginAdmin(string emailAddress, string password) {
            return base.Channel.LoginAdmin(emailAddress, password);
        }


        public System.Nullable<Fenrario.Apex.Client.Common.Core.Models.SingleSignOnMode> GetIdPBasedOnEmailAddress(string emailAddress) {
            return base.Channel.GetIdPBasedOnEmailAddress(emailAddress);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LoginAdminResult LoginAdminWithAppInfo(string emailAddress, string password, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo) {
            return base.Channel.LoginAdminWithAppInfo(emailAddress, password, appInfo);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LoginAdminResult LoginAdminGP2(string token, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo) {
            return base.Channel.LoginAdminGP2(token, appInfo);
        }        
        
        public Fenrario.Apex.Client.Common.Core.Models.LoginAdminResult LoginAdminSingleSignOn(string token, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo) {
            return base.Channel.LoginAdminSingleSignOn(token, appInfo);
        }

        public Fenrario.Apex.Client.Common.Core.Models.LoginResult Login(string emailAddress, string password, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo) {
            return base.Channel.Login(emailAddress, password, cultureOptions, appInfo);
        }
        
        public void Logout(Fenrario.Apex.Client.Common.Core.Models.SessionHeader sessionHeader) {
            base.Channel.Logout(sessionHeader);
        }

        public Fenrario.Apex.Client.Common.Core.Models.PasswordPolicy LookupPasswordPolicy(string emailAddress) {
            return base.Channel.LookupPasswordPolicy(emailAddress);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.PasswordPolicy LookupAdminPasswordPolicy(string emailAddress) {
            return base.Channel.LookupAdminPasswordPolicy(emailAddress);
        }
        
        public void ChangePassword(string emailAddress, string password, string newPassword) {
            base.Channel.ChangePassword(emailAddress, password, newPassword);
        }
        
        public void ChangeAdminPassword(string emailAddress, string password, string newPassword) {
            base.Channel.ChangeAdminPassword(emailAddress, password, newPassword);
        }
        
        public void ForgotPassword(string emailAddress) {
            base.Channel.ForgotPassword(emailAddress);
        }
        
        public void ForgotAdminPassword(string emailAddress) {
            base.Channel.ForgotAdminPassword(emailAddress);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LookupMobileDeviceResult LookupMobileDevice(string deviceIdentifier) {
            return base.Channel.LookupMobileDevice(deviceIdentifier);
        }

        public Fenrario.Apex.Client.Common.Core.Models.LookupMobileDeviceResult LookupMobileDeviceForActiveCustomers(string deviceIdentifier, bool performAdditionalErrHandling) {
            return base.Channel.LookupMobileDeviceForActiveCustomers(deviceIdentifier, performAdditionalErrHandling);
        }
        /// <summary>
        /// Lookup telematics device by using it's identifier and provider type.
        /// </summary>
        /// <param name="identifier">An alphanumeric identifier string of the telematics device.</param>
        /// <param name="providerType">A provider type.</param>
        /// <returns>The telematics device lookup result.</returns>
        public Fenrario.Apex.Client.Common.Core.Models.LookupTelematicsDeviceResult LookupTelematicsDevice(string identifier, string providerType) {
            return base.Channel.LookupTelematicsDevice(identifier, providerType);
        }

        public Fenrario.Apex.Client.Common.Core.Models.LookupTelematicsDeviceResult[] LookupTelematicsDevices(string providerType, long customerEntityKey) {
            return base.Channel.LookupTelematicsDevices(providerType, customerEntityKey);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LookupTelematicsDeviceResult[] LookupTelematicsDevicesByChunks(string providerType, long customerEntityKey, int currentPage) {
            return base.Channel.LookupTelematicsDevicesByChunks(providerType, customerEntityKey, currentPage);
        }

        /// <summary>
        /// Log into the system as a support user for the specified customer. The support user will have the same permissions as
        /// the System Administrator for the specified customer.
        /// </summary>
        /// <param name="adminSession">The current administrator's session id.</param>
        /// <param name="customerEntityKey">The primary key of the customer being accessed (e.g. 111, 112, ...).</param>
        /// <param name="emailAddress">email address of the support identity</param>
        /// <param name="cultureOptions">language culture options</param>
        /// <param name="appInfo">The information about the support application</param>
        /// <returns>Portal login information for the specified support identity and customer.</returns>
        public Fenrario.Apex.Client.Common.Core.Models.LoginResult LoginSupport(Fenrario.Apex.Client.Common.Core.Models.AdminUserSession adminSession, long customerEntityKey, string emailAddress, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo) {
            return base.Channel.LoginSupport(adminSession, customerEntityKey, emailAddress, cultureOptions, appInfo);
        }
        
        public bool UserHasReplacementPsswd(string emailAddress) {
            return base.Channel.UserHasReplacementPsswd(emailAddress);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LoginResult LoginSingleSignOn(string authTokenString, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo) {
            return base.Channel.LoginSingleSignOn(authTokenString, cultureOptions, appInfo);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LoginResult LoginSingleSignOnGP2(string authTokenString, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo) {
            return base.Channel.LoginSingleSignOnGP2(authTokenString, cultureOptions, appInfo);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.LoginResult LookupLoginResult(Fenrario.Apex.Client.Common.Core.Models.SessionHeader sessionHeader, Fenrario.Apex.Client.Common.Core.Models.CultureOptions cultureOptions, Fenrario.Apex.Client.Common.Core.Models.ClientApplicationInfo appInfo) {
            return base.Channel.LookupLoginResult(sessionHeader, cultureOptions, appInfo);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.Customer RetrieveCustomerByQuavitecCompanyLoginId(string quavitecCompanyLoginId) {
            return base.Channel.RetrieveCustomerByQuavitecCompanyLoginId(quavitecCompanyLoginId);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.CustomerInfoResultDto GetCustomerInfo(System.Guid belbemexOneCompanyGuid) {
            return base.Channel.GetCustomerInfo(belbemexOneCompanyGuid);
        }
        
        public bool IsFederatedSsoUser(string emailAddress) {
            return base.Channel.IsFederatedSsoUser(emailAddress);
        }
        
        public bool IsFederatedSsoCustomer(string emailAddress) {
            return base.Channel.IsFederatedSsoCustomer(emailAddress);
        }
        
        public bool SetPassword(string emailAddress, string password) {
            return base.Channel.SetPassword(emailAddress, password);
        }
        
        public Fenrario.Apex.Client.Common.Core.Models.AuthResponse ValidateUserCredentials(string username, string password) {
            return base.Channel.ValidateUserCredentials(username, password);
        }
    }
}
