/*
 * Holds proxy settings that are saved and restored through the client configuration data service
 * at schema version 2. Deserialize copies the stored values when a stored record with a URL
 * exists. Otherwise AssignDefaults takes host and port from the system proxy that applies to the
 * login service endpoint named in the application config file, falling back to an empty host on
 * port 80. ToString gives a short summary for display.
 */
using System;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Win32;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    public class ProxyPreferences : IClientConfigurationData
    {
        private IClientConfigurationDataService _clientConfigurationDataService;
        private const int _defaultPort = 80;

        public ProxyPreferences(IClientConfigurationDataService clientConfigurationDataService)
        {
            _clientConfigurationDataService = clientConfigurationDataService;
        }

        public string UserName { get; set; }
        public byte[] EncryptedPassword { get; set; }
        public string URL { get; set; }
        public int Port { get; set; }
        public bool Enabled { get; set; }
        public bool UseDefaultSettings { get; set; }
        public bool UseCustomProxySettings { get; set; }

        /// <summary>
        /// Leaves the proxy disabled and clears the user name and password; only host and port come
        /// from the detected system proxy.
        /// </summary>
        private void AssignDefaults()
        {
            Uri defaultUri = GetDefaultProxyUri();

            if (defaultUri != null)
            {
                URL = defaultUri.Host;
                Port = defaultUri.Port;
            }
            else
            {
                URL = string.Empty;
                Port = _defaultPort;
            }

            Enabled = false;
            UseDefaultSettings = false;
            UserName = string.Empty;
            EncryptedPassword = null;
        }

        private Uri GetDefaultProxyUri()
        {
            // Reads the application's config file as XML and takes the address of the last
            // endpoint element whose name attribute is BasicHttpBinding_ILoginService. A config
            // file that fails to load, no matching endpoint, or no proxy for that address all
            // yield null.
            string loginServiceEndpointString = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;

            XmlDocument document = new XmlDocument();

            try
            {
                document.Load(loginServiceEndpointString);
            }
            catch
            {
                return null;
            }

            XmlNodeList nodeList = document.GetElementsByTagName("endpoint");

            string urlString = string.Empty;

            foreach(XmlNode node in nodeList)
            {
                if (node.OuterXml.Replace(' ', '\0').Contains("name=") &&
                node.OuterXml.Replace(' ', '\0').Contains("address=") &&
                node.Attributes["name"].Value == "BasicHttpBinding_ILoginService")
                {
                    urlString = node.Attributes["address"].Value;
                }
            }
            
            if(urlString == string.Empty)
            {
                return null;
            }

            Uri uri = new Uri(urlString);
            // Example: if no proxy applies, GetProxy hands back the endpoint address itself, the
            // AbsoluteUri comparison matches and null is returned. If a proxy on port 8080
            // applies, that proxy's host and port 8080 go to AssignDefaults.
            Uri resultUri = WebRequest.GetSystemWebProxy().GetProxy(uri);

            if (resultUri.AbsoluteUri == urlString)
            {
                // Return null because GetProxy returns the original uri object if no proxy is required.
                return null;
            }

            return resultUri;
        }

        #region ClientConfigurationData Members

        public string Identifier
        {
            get { return "ProxyPreferences"; }
        }

        public long SchemaVersion
        {
            get { return 2; }
        }

        //This constructor is required due to how DataContractSerialization works.
        public ProxyPreferences()
        {
        }

        public void Serialize()
        {
            _clientConfigurationDataService.Save(this);
        }

        public void Deserialize()
        {
            ProxyPreferences schema = _clientConfigurationDataService.Restore(this) as ProxyPreferences;

            // A stored record without a URL is handled like no record at all, so the defaults are
            // applied.
            if(schema != null && schema.URL != null)
            {
                this.Enabled = schema.Enabled;
                this.UserName = schema.UserName;
                this.EncryptedPassword = schema.EncryptedPassword;
                this.URL = schema.URL;
                this.Port = schema.Port;

                // Schema versions 2 and beyond.
                if (schema.SchemaVersion >= 2)
                {
                    this.UseDefaultSettings = schema.UseDefaultSettings;
                    this.UseCustomProxySettings = schema.UseCustomProxySettings;
                }
            }
            else
            {
                AssignDefaults();
            }
        }

        /// <summary>
        /// An enabled proxy reports system default settings before custom settings; an enabled
        /// proxy with neither flag set gives an empty string.
        /// </summary>
        public override string ToString()
        {
            if(!Enabled)
            {
                return "No Proxy";
            }
            else if(UseDefaultSettings)
            {
                return "Default System Proxy";
            }
            else if(UseCustomProxySettings)
            {
                return "Proxy User: " + UserName + ",  Proxy Url: " + URL + ", Proxy Port: " + Port;
            }

            return string.Empty;
        }

        #endregion

    }
}
