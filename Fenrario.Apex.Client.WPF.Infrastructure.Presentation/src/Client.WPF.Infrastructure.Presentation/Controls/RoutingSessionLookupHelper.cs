/*
 * Sets a public, writable instance property named IsRollingSession on any object through
 * reflection, and does nothing for a null object or when no such writable property exists.
 */
using System.Reflection;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    internal static class RoutingSessionLookupHelper
    {
        internal static void SetIsRollingSessionProperty(object viewModel, bool value)
        {
            if (viewModel == null)
            {
                return;
            }

            var prop = viewModel.GetType().GetProperty(
                "IsRollingSession",
                BindingFlags.Instance | BindingFlags.Public);

            if (prop != null && prop.CanWrite)
            {
                prop.SetValue(viewModel, value, null);
            }
        }
    }
}
