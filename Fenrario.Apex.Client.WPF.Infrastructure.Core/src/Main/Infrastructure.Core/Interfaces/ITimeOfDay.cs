/*
 * Declares a class with no members; instances carry no data or behaviour.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    public class ITimeOfDay
    {
    }
}
