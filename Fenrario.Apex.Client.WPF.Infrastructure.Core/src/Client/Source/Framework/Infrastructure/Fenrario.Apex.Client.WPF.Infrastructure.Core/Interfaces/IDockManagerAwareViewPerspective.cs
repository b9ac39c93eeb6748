namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Collections.Generic;

    /// <summary>
    /// Interface that should be implemented by ViewPerspectives that are assigned at a DockManager level, meaning they are not specific to a Workspace, but a container that exists in
    /// the DockManager configuration like a TabGroup, AutoHide pane, or FloatGroup
    /// </summary>
    public interface IDockManagerAwareViewPerspective : IViewPerspective
    {
        /// <summary>
        /// Gets the position in the tree that the TabGroup or FloatGroup resides.
        /// </summary>
        /// <remarks>For TabGroups, the index denotes its position in the first-level LayoutPanel.</remarks>
        int Index { get; }

        /// <summary>
        /// Gets the type of the perspective - TabGroup, AutoHidePane, AutoHidePaneItem, or FloatGroup.
        /// </summary>
        DockManagerAwareViewPerspectiveType PerspectiveType { get; }

        /// <summary>
        /// Gets or sets the list of LayoutParentage, which is the scaffholding of the DockManager config where the DockManager aware view resides.
        /// </summary>
        IList<LayoutTreeItem> LayoutParentageTree { get; set; }

        /// <summary>
        /// Gets or sets the FloatGroup the view resides in.
        /// </summary>
        FloatTreeItem FloatParentTreeItem { get; set; }

        /// <summary>
        /// Gets or sets the AutoHidePane the view resides in.
        /// </summary>
        AutoHideTreeItem AutoHideParentTreeItem { get; set; }

        /// <summary>
        /// Gets the items persisted height within the Layout Group.
        /// </summary>
        LayoutSize Height { get; }

        /// <summary>
        /// Gets the items persisted width within the Layout Group.
        /// </summary>
        LayoutSize Width { get; }

        /// <summary>
        /// Gets the items persisted FloatSize within a Float Group.
        /// </summary>
        FloatSize FloatSize { get; }

        /// <summary>
        /// Gets the name of the control that provides the Header, or HeaderBar for this item - often, but not always, the same as the ContainerControl.
        /// </summary>
        string HeaderBarContainerControlName { get; }
    }
}
