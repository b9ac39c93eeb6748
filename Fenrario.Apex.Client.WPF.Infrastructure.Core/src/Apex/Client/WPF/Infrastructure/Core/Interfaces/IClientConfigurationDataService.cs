namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Saves and restores IClientConfigurationData; Restore receives the instance to restore into
    /// and also returns one.
    /// </summary>
    public interface IClientConfigurationDataService
    {
        /// <summary>
        /// Saves the client configuration data to the provider.
        /// </summary>
        /// <param name="configuration">Configuration data.</param>
        void Save(IClientConfigurationData configuration);

        /// <summary>
        /// Restores client configuration from the data service.
        /// </summary>
        /// <param name="configuration">The location where the configuration will be restored.</param>
        IClientConfigurationData Restore(IClientConfigurationData configuration);
    }
}
