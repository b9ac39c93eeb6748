/*
 * Workspace view contract that combines activation, region and close behavior with duplication,
 * default-layout restore, perspective membership and initial floating size, each action paired
 * with an Allow flag.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    public interface IWorkspaceView : IViewActivationAware, IRegionView, ICloseableView
    {
        void DuplicateView();
        bool AllowDuplication { get;  }
        bool AllowRestoreDefaultLayout { get; }
        void RestoreDefaultLayout();
        void OnActivate();

        string ConfigurationData { get; }
        WorkspaceViewPerspective Perspective { get; set; }
        bool InitiallyFloating { get; set; }
        Size InitialFloatSize { get; set; }
        bool ExcludeFromPerspectives { get; set; }
        /// <summary>
        /// Nullable, so callers must handle an unknown lock state as well as true and false.
        /// </summary>
        bool? IsLocked { get;  }
    }
}
