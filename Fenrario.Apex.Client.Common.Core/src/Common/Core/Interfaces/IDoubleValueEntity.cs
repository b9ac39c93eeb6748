/*
 * Contract for entities carrying one readable and writable double Value.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IDoubleValueEntity
    {
        double Value { get; set; }
    }
}
