/*
 * Keeps one browser flag, UseEOWP, which defaults to true. It is saved and restored through the
 * client configuration data service, reporting the identifier BrowserPreferences and schema
 * version 1.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    public class BrowserPreferences : IClientConfigurationData
    {
        private readonly IClientConfigurationDataService _clientConfigurationDataService;

        public BrowserPreferences(IClientConfigurationDataService clientConfigurationDataService)
        {
            _clientConfigurationDataService = clientConfigurationDataService;

            UseEOWP = true;
        }

        public bool UseEOWP { get; set; }

        #region ClientConfigurationData Members

        public string Identifier
        {
            get { return "BrowserPreferences"; }
        }

        public long SchemaVersion
        {
            get { return 1; }
        }

        //This constructor is required due to how DataContractSerialization works.
        private BrowserPreferences()
        {
        }

        public void Serialize()
        {
            _clientConfigurationDataService.Save(this);
        }

        /// <summary>
        /// When Restore gives back nothing of this type, the flag returns to its default of true
        /// instead of keeping its current value.
        /// </summary>
        public void Deserialize()
        {
            BrowserPreferences schema = _clientConfigurationDataService.Restore(this) as BrowserPreferences;

            if(schema != null)
            {
                this.UseEOWP = schema.UseEOWP;
            }
            else
            {
                this.UseEOWP = true;
            }
        }

        #endregion
    }
}
