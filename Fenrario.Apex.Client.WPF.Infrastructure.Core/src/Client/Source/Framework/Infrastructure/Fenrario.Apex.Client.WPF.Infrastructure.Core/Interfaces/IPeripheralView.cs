namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;
    using DevExpress.Xpf.Layout.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;

    /// <summary>
    /// Defines the base IPeripheralView interface that is designed to act as a Peripheral.
    /// Peripherals function as Views that can be rendered both within and outside the Workspace
    /// regions in the DockManager. They are "floaters" that do not fit within the main Workspace 
    /// workflow.
    /// </summary>
    public interface IPeripheralView : IViewActivationAware, IRegionView
    {
        /// <summary>
        /// Gets the Title of the View, which is used by the DevExpress docking surrounds to give the
        /// view a title in the Header item.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Gets the AllowedDockPoints for the View, which are used when ensuring a view can be re-docked after a user attaches it elsewhere.
        /// An example of this would be allowing views to only redock into a Tabbed Manifest layout - Not in a LayoutGroup or AutoHideGroup.
        /// </summary>
        List<DockType> AllowedDockPoints { get; }

        /// <summary>
        /// Gets a value indicating whether or not peripherals may attach to this view.
        /// </summary>
        bool AllowDockingWithin { get; }

        /// <summary>
        /// Gets the DefaultDockLocation of the Root IPeripheralView in this ViewGroup.
        /// This value is substituted into the persisted layout for specific Workspaces until the users overrides these RootPeripheralView Dock Points
        /// in the UI.
        /// SEE ALSO: RootPeripheralViewControlNames
        /// </summary>
        DockType DefaultDockLocation { get; }

        /// <summary>
        /// Gets or sets the PeripheralViewPerspective for this peripheral in the active Workspace.
        /// </summary>
        PeripheralViewPerspective Perspective { get; set; }

        /// <summary>
        /// Gets the view's configuration data
        /// </summary>
        string ConfigurationData { get; }

        /// <summary>
        /// Gets a value indicating whether this peripheral is fixed.
        /// A fixed peripheral is a peripheral that has a Root View or Views attached that are greater
        /// than one and should be preseved.
        /// E.G. TOP is a fixed Peripheral - BOTTOM is not a fixed peripheral.
        /// </summary>
        bool IsFixed { get; }
    }
}
