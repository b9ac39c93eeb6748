/*
 * A Route subtype with no members of its own, distinct only by type.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models
{
    public class CanceledStopRoute : Route
    {
    }
}
