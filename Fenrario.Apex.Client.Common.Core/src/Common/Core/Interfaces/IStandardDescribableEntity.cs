/*
 * Adds a read-only Description to IDescribableEntity's Identifier.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IStandardDescribableEntity : IDescribableEntity
    {
        string Description { get; }
    }
}
