namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

    /// <summary>
    /// Interface that should be implemented by user workspaces the administrators can permit or disallow to call.
    /// </summary>
    public interface IEnterpriseWorkspaceView : IWorkspaceView, IViewActivationAware, IRegionView, ICloseableView
    {
        /// <summary>
        /// Gets a value indicating whether this workspace allows to save layout for everyone.
        /// </summary>
        bool AllowSaveEnterpriseLayout { get; }

        /// <summary>
        /// Gets a value indicating whether this workspace allows to restore default layout for everyone.
        /// </summary>
        bool AllowRestoreEnterpriseLayout { get; }

        /// <summary>
        /// Gets a value indicating whether this workspace allows to delete local layout.
        /// </summary>
        bool AllowDeleteEnterpriseLayout { get; }

        /// <summary>
        /// Gets a value indicating whether this workspace can restore enterprise layout.
        /// </summary>
        bool CanRestoreEnterpriseLayout { get; }

        /// <summary>
        /// Gets a value indicating whether this workspace can delete local layout.
        /// </summary>
        bool CanDeleteEnterpriseLayout { get; }

        /// <summary>
        /// Saves the enterprise layout.
        /// </summary>
        void SaveEnterpriseLayout();

        /// <summary>
        /// Restores the enterprise layout.
        /// </summary>
        void RestoreEnterpriseLayout();

        /// <summary>
        /// Deletes the local layout.
        /// </summary>
        void DeleteEnterpriseLayout();
    }
}
