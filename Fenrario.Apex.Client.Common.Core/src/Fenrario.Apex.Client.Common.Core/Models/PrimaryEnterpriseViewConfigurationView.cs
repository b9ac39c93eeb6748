namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents a primary enterprise view configuration view
    /// </summary>
    public class PrimaryEnterpriseViewConfigurationView
    {
        /// <summary>
        /// The description is fixed at construction. Its setter is protected, so only derived types
        /// can change it later.
        /// </summary>
        public PrimaryEnterpriseViewConfigurationView(string configurationViewDescription)
        {
            ConfigurationViewDescription = configurationViewDescription;
        }

        /// <summary>
        /// Gets the configuration view description
        /// </summary>
        public string ConfigurationViewDescription { get; protected set; }
    }
}
