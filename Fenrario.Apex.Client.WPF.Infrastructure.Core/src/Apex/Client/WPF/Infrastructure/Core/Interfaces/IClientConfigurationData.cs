namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Contract for a piece of client configuration that serializes itself through the client
    /// configuration data service, keyed by Identifier and versioned by SchemaVersion.
    /// </summary>
    public interface IClientConfigurationData
    {
        /// <summary>
        /// Gets the unique identifier for this piece of configuration data.
        /// </summary>
        string Identifier { get; }

        /// <summary>
        /// Gets a schema version for the serialized data.
        /// </summary>
        long SchemaVersion { get; }

        /// <summary>
        /// Serialize the data to the client configuration data service.
        /// </summary>
        void Serialize();

        /// <summary>
        /// Deserialize the data from the client configuration data service.
        /// </summary>
        void Deserialize();
    }
}
