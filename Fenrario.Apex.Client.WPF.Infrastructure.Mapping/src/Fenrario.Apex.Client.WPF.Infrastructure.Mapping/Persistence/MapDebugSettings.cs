/*
 * Carries a single public flag, BreakForDebugger, which starts false.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence
{
    public class MapDebugSettings
    {
        public bool BreakForDebugger = false;
    }
}
