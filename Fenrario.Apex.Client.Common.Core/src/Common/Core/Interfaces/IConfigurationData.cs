/*
 * Identified, versioned configuration data tied to an entity key, converted to and from a string
 * by Serialize and Deserialize.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IConfigurationData
    {
        string Identifier { get; set; }

        string Serialize();

        void Deserialize(string xml);

        long Version { get; set; }

        long EntityKey { get; set; }

        long SchemaVersion { get; }
    }
}
