/*
 * An internal class with only an empty constructor; it holds no state.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Reporting.EntityActions
{
    internal class ReportEntityContextMenuActions
    {
        public ReportEntityContextMenuActions()
        {
        }
    }
}
