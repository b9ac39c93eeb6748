/*
 * A view settings entry identified by a settable string.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IPersistableViewSettings
    {
        string Identifier { get; set; }
    }
}
