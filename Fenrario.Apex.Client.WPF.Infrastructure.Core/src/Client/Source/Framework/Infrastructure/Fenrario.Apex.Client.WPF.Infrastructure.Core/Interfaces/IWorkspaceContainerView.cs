namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Interface for the peripheral that holds the workspace region, the container of the workspace views.
    /// </summary>
    public interface IWorkspaceContainerView : IPeripheralView
    {
    }
}
