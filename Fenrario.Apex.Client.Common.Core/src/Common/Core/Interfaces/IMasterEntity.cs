/*
 * Contract for entities exposing their detail entities' keys as an array.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IMasterEntity
    {
        long[] DetailEntityKeys { get; }
    }
}
