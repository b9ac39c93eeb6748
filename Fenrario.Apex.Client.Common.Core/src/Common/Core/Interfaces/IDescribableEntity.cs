/*
 * Contract for entities exposing a read-only string Identifier.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IDescribableEntity
    {
        string Identifier { get; }
    }
}
