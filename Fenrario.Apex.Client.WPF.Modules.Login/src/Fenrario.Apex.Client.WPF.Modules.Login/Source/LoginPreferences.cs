using System;
using System.Collections.Generic;
using System.Configuration;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Login
{
    /// <summary>
    /// Rel 2.1 GP2
    /// Each component of the client needs to serialize its data as it is not
    /// reasonable to devise a universal preferences class.  Since we are
    /// serializing on class basis we can implment IClientConfigurationData
    /// to use serialization services.
    /// </summary>
    public class LoginPreferences : IClientConfigurationData
    {
        /// <summary>
        /// Serializer instance for this class.  When this value is non-null
        /// serialization is done and the instance is the responsibility of
        /// the caller.
        /// </summary>
        IClientConfigurationDataService
            _clientConfigurationDataService = null;

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="clientConfigurationDataService"></param>
        public LoginPreferences(IClientConfigurationDataService clientConfigurationDataService)
        {
            // Serialize and Deserialize both use this service, so only instances built with this
            // constructor can save or restore themselves.
            _clientConfigurationDataService = clientConfigurationDataService;
            // do not deserialize on construction because this intance may become the
            // deserialzed instance below.
            Default();
        }

        /// <summary>
        /// Default ctor
        /// </summary>
        public LoginPreferences()
        {
            // This leaves the service null, so the instance can hold data but cannot call
            // Serialize or Deserialize.
            Default();
        }

        /// <summary>
        /// Describe this instance
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("EmailAddress: {0}, Remember: {1}, ServerName: {2}, FavoriteServerName: {3}",
                EmailAddress,
                Remember,
                ServerName,
                FavoriteServerNames.ToString("|"));
        }

        /// <summary>
        /// Populate with "factory" defaults.
        /// </summary>
        public void Default()
        {
            // Only the login fields are reset here; the diagnostics time, the planning
            // acknowledgement and the GP2 token fields keep their current values, which are their
            // type defaults on a new instance.
            EmailAddress = String.Empty;
            EncryptedPassword = null;
            Remember = false;

            // The LoginServerName app setting overrides the built-in host only when the key is
            // present; an empty value is still used as the server name.
            ServerName = ConfigurationManager.AppSettings["LoginServerName"]
                ?? ServerHostNames.FenrarioAnywhereLoginServerName;

            // An existing list is kept, so calling Default again does not clear the favorite
            // servers.
            if (FavoriteServerNames == null)
            {
                FavoriteServerNames = new List<string>();
            }
        }

        /// <summary>
        /// Login name (email address).
        /// </summary>
        public string EmailAddress { get; set; }

        /// <summary>
        /// Password as a DPAPI encrypted blob.
        /// </summary>
        public byte[] EncryptedPassword { get; set; }

        /// <summary>
        /// Remember credentials
        /// </summary>
        public bool Remember { get; set; }

        /// <summary>
        /// The most recently used server name.
        /// </summary>
        public string ServerName { get; set; }

        /// <summary>
        /// A list of hostnames of AnyX login servers.
        /// </summary>
        public List<string> FavoriteServerNames { get; set; }

        /// <summary>
        /// The last time the diagnostic email was sent.
        /// </summary>
        public DateTime LastDiagnosticsUpdate { get; set; }

        /// <summary>
        /// The moment at which the user acknowledged the current planning
        /// anniversary state and may progress past the disabled login server
        /// and sync buttons.
        /// </summary>
        public DateTime AcknowledgedPlanningAnniversaryDateTime { get; set; }

        /// <summary>
        /// The DPAPI-encrypted JWT AnyGP2 Token
        /// </summary>
        public byte[] EncryptedGP2Token { get; set; }

        /// <summary>
        /// The DPAPI-encrypted JWT AnyGP2 Token
        /// </summary>
        public byte[] EncryptedRefreshGP2Token { get; set; }

        /// <summary>
        /// The DateTime when next auto GP2 token generation should take place
        /// </summary>
        public DateTime? GP2TokenRenewalDateTime { get; set; }

        #region IClientConfigurationData

        /// <summary>
        /// Part of the IClientConfigurationData contract which describes this
        /// data to serialization services.
        /// </summary>
        public string Identifier
        {
            get { return "LoginPreferences"; }
        }

        /// <summary>
        /// Version of this class, for upgrading outmoded serializations.
        /// When this value changes code should be added to Deserialize()
        /// to migrate property changes.
        /// </summary>
        public long SchemaVersion
        {
            get { return 1; }
        }

        /// <summary>
        /// Serialize this instance
        /// </summary>
        public void Serialize()
        {
            _clientConfigurationDataService.Save(this);
        }

        /// <summary>
        /// Deserialize this instance
        /// </summary>
        public void Deserialize()
        {
            // Restore may return null, another instance, or this instance; each case is handled
            // below.
            LoginPreferences
                instance = (LoginPreferences)_clientConfigurationDataService.Restore(this);

            if (instance != null)
            {
                EmailAddress = instance.EmailAddress;
                EncryptedPassword = instance.EncryptedPassword;
                Remember = instance.Remember;
                // The list is shared with the restored instance, not copied.
                FavoriteServerNames = instance.FavoriteServerNames;
                LastDiagnosticsUpdate = instance.LastDiagnosticsUpdate;
                AcknowledgedPlanningAnniversaryDateTime = instance.AcknowledgedPlanningAnniversaryDateTime;
                EncryptedGP2Token = instance.EncryptedGP2Token;
                GP2TokenRenewalDateTime = instance.GP2TokenRenewalDateTime;
                EncryptedRefreshGP2Token = instance.EncryptedRefreshGP2Token;

                // A missing UseAdvancedLogin key converts to false; a value other than true or
                // false makes Convert throw a FormatException.
                if (Convert.ToBoolean(ConfigurationManager.AppSettings["UseAdvancedLogin"]))
                {
                    ServerName = instance.ServerName;
                }
                else
                {
                    // Without advanced login the saved server name is dropped and the same choice
                    // as Default is made.
                    ServerName = ConfigurationManager.AppSettings["LoginServerName"]
                        ?? ServerHostNames.FenrarioAnywhereLoginServerName;
                }
            }

            // When Restore returns null or another instance, nothing is written back.
            if (instance == this)
            {
                // We over-wrote our properties above with deserialized values but
                // there is no deserialized replacement instance.  We are done.
                // Serialize our default properties.
                Serialize();
            }
        }

        #endregion IClientConfigurationData
    }
}
