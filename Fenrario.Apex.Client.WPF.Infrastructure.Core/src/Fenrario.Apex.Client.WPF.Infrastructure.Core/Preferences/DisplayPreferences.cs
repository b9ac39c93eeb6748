/*
 * Keeps one display flag, DisableWindowsAeroTheme, which defaults to false. It is saved and
 * restored through the client configuration data service, reporting the identifier
 * DisplayPreferences and schema version 1.
 */
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core
{
    public class DisplayPreferences : IClientConfigurationData
    {
        private readonly IClientConfigurationDataService _clientConfigurationDataService;

        public DisplayPreferences(IClientConfigurationDataService clientConfigurationDataService)
        {
            _clientConfigurationDataService = clientConfigurationDataService;

            DisableWindowsAeroTheme = false;
        }

        public bool DisableWindowsAeroTheme { get; set; }

        #region ClientConfigurationData Members

        public string Identifier
        {
            get { return "DisplayPreferences"; }
        }

        public long SchemaVersion
        {
            get { return 1; }
        }

        //This constructor is required due to how DataContractSerialization works.
        private DisplayPreferences()
        {
        }

        public void Serialize()
        {
            _clientConfigurationDataService.Save(this);
        }

        public void Deserialize()
        {
            // Restore is handed this object and its result is cast back to this type. When nothing
            // of this type comes back, the flag returns to its default of false instead of keeping
            // its current value.
            DisplayPreferences schema = _clientConfigurationDataService.Restore(this) as DisplayPreferences;

            if(schema != null)
            {
                this.DisableWindowsAeroTheme = schema.DisableWindowsAeroTheme;
            }
            else
            {
                this.DisableWindowsAeroTheme = false;
            }

        }

        #endregion
    }
}
