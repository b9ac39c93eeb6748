/*
 * Places peripheral views into a dock layout manager, choosing between LayoutRoot, an auto-hide
 * group or a float group from the view's saved perspective, or else a fixed panel or the view's
 * default dock location. Capturing perspectives walks the layout tree (the root or a lone master
 * group, then auto-hide groups, then float groups) and gives each peripheral panel a new
 * perspective. The counter _perspectiveIndex is shared across that walk and reset at its start. A
 * LayoutRoot collection handler swaps sizes between ItemWidth/ItemHeight and FloatSize as items
 * enter and leave the root. A docking handler cancels docks that the target or the view forbids.
 */
using System;
using System.Collections.Specialized;
using System.Windows;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.RegionBehaviors
{
    /// <summary>
    /// DXDockLayoutManagerRegionBehavior for peripheral views, adds elements to LayoutRoot instead of Documents 
    /// </summary>
    public class PeripheralRegionBehavior : DXDockLayoutManagerRegionBehavior
    {
        public static readonly string BehaviorKey = typeof(PeripheralRegionBehavior).Name;
        /// <summary>
        /// Index handed to each perspective created during one CreateActiveViewPerspectives pass;
        /// it is reset to zero at the start of that pass.
        /// </summary>
        private int _perspectiveIndex;
        /// <summary>
        /// Name marking a single top-level group whose children are walked in place of LayoutRoot.
        /// </summary>
        private static readonly string MasterGroupName = "MasterGroup";

        /// <summary>
        /// DockItemDocking and DockItemEndDocking are both routed to one handler, so the same
        /// cancel checks run for each event.
        /// </summary>
        protected override void OnBehaviorAttach()
        {
            hostControl.LayoutRoot.Items.CollectionChanged += HostControlLayoutRoot_CollectionChanged;
            hostControl.DockItemEndDocking += HostControl_DockItemEndDocking;
            hostControl.DockItemDocking += HostControl_DockItemEndDocking;
        }

        /// <summary>
        /// Perspective type Layout goes to LayoutRoot and AutoHide to a new auto-hide group; any
        /// other type is treated as floating.
        /// </summary>
        protected override void PrepareContainerForView(IRegionView view)
        {
            var peripheralView = view as IPeripheralView;
            LayoutPanel panel = null;
            // A view that is not an IPeripheralView is logged and gets no container.
            if (peripheralView == null)
            {
                CustomLogger.LogError(String.Format("Unable to prepare container for View type {0}. View needs to implement IWorkspaceView", view.GetType()));
                return;
            }

            if (peripheralView.Perspective != null)
            {
                if (peripheralView.Perspective.PerspectiveType == DockManagerAwareViewPerspectiveType.Layout)
                {
                    panel = GetLayoutPanelByViewPerspective(peripheralView.Perspective);
                }
                else if (peripheralView.Perspective.PerspectiveType == DockManagerAwareViewPerspectiveType.AutoHide)
                {
                    panel = GetAutoHideLayoutPanelByViewPerspective(peripheralView.Perspective);
                }
                else
                {
                    panel = GetFloatPanelByViewPerspective(peripheralView.Perspective);
                }
            }

            // Panel is null here only when the view has no perspective, since each lookup method
            // shown always creates a panel.
            if (panel == null)
            {
                if (peripheralView.IsFixed)
                {
                    // The collection handler skips FixedLayoutPanel, so this panel's size is not
                    // rewritten from FloatSize when it enters the root.
                    panel = new FixedLayoutPanel();
                    hostControl.LayoutRoot.Items.Add(panel);
                }
                else
                {
                    panel = hostControl.DockController.AddPanel(peripheralView.DefaultDockLocation);
                }
            }

            // Title overwrites any Name set from the perspective identifier by the float or
            // auto-hide paths.
            panel.Name = peripheralView.Title;
            panel.Caption = peripheralView.Title;
            panel.Content = peripheralView;
            panel.SetValue(isGeneratedProperty, true);

            hostControl.DockController.Activate(panel);
            // Lets the view later ask for its panel to be activated and raised; see
            // PanelContent_RequestBringToFront.
            peripheralView.RequestBringToFront += PanelContent_RequestBringToFront;
        }

        protected override void CreateActiveViewPerspectives()
        {
            // Indices count from 0 in the order panels are met: the root tree first, then
            // auto-hide groups, then float groups.
            _perspectiveIndex = 0;
            // Walking from inside a lone MasterGroup keeps its name, because the walk renames
            // every nested group it meets. If that single item is not a LayoutGroup, nothing in
            // the root is searched.
            if (hostControl.LayoutRoot.Items.Count == 1 && hostControl.LayoutRoot.Items[0].Name == MasterGroupName)
            {
                var masterGroup = hostControl.LayoutRoot.Items[0] as LayoutGroup;
                if (masterGroup != null)
                {
                    SearchPanelsAndCreateViewPerspectives(masterGroup);
                }
            }
            else
            {
                SearchPanelsAndCreateViewPerspectives(hostControl.LayoutRoot);
            }

            foreach (LayoutGroup group in hostControl.AutoHideGroups)
            {
                SearchPanelsAndCreateViewPerspectives(group);
            }

            foreach (LayoutGroup group in hostControl.FloatGroups)
            {
                SearchPanelsAndCreateViewPerspectives(group);
            }
        }

        /// <summary>
        /// Creates a panel sized by the perspective and adds it to LayoutRoot
        /// </summary>
        private LayoutPanel GetLayoutPanelByViewPerspective(PeripheralViewPerspective perspective)
        {
            // Unhooked during the add because the handler would replace the ItemWidth and
            // ItemHeight just converted from the perspective with pixel lengths built from
            // FloatSize.
            hostControl.LayoutRoot.Items.CollectionChanged -= HostControlLayoutRoot_CollectionChanged;

            LayoutPanel layoutPanel = null;
            if (perspective.IsFixed)
            {
                layoutPanel = new FixedLayoutPanel();
            }
            else
            {
                layoutPanel = new LayoutPanel();
            }
            layoutPanel.ItemHeight = GridLengthExtensions.ConvertFromLayoutSize(new GridLength(), perspective.Height);
            layoutPanel.ItemWidth = GridLengthExtensions.ConvertFromLayoutSize(new GridLength(), perspective.Width);
            // FloatSize mirrors the numeric lengths, e.g. 300 and 200 give a 300x200 float size.
            layoutPanel.FloatSize = new Size(layoutPanel.ItemWidth.Value, layoutPanel.ItemHeight.Value);
            hostControl.LayoutRoot.Items.Add(layoutPanel);

            // Rehooked so later additions to the root get the normal size handling.
            hostControl.LayoutRoot.Items.CollectionChanged += HostControlLayoutRoot_CollectionChanged;
            return layoutPanel;
        }

        /// <summary>
        /// Builds the panel inside a float group rebuilt from the perspective's parent tree item.
        /// It registers that group with the host and then passes it to CheckFloatScreenBounds.
        /// </summary>
        private LayoutPanel GetFloatPanelByViewPerspective(IDockManagerAwareViewPerspective perspective)
        {
            var layoutPanel = new LayoutPanel();
            var parentGroup = CreateFloatGroup(perspective.FloatParentTreeItem);

            layoutPanel.FloatSize = new Size(perspective.FloatSize.Width, perspective.FloatSize.Height);
            layoutPanel.HeaderBarContainerControlName = perspective.HeaderBarContainerControlName;
            layoutPanel.Name = perspective.Identifier;
            parentGroup.Add(layoutPanel);
            hostControl.FloatGroups.Add(parentGroup);
            CheckFloatScreenBounds(parentGroup);
            return layoutPanel;
        }

        /// <summary>
        /// Builds the panel inside an auto-hide group rebuilt from the perspective's tree item and
        /// registers that group with the host.
        /// </summary>
        private LayoutPanel GetAutoHideLayoutPanelByViewPerspective(PeripheralViewPerspective perspective)
        {
            LayoutPanel layoutPanel = new LayoutPanel();
            var parentGroup = CreateAutoHideGroup(perspective.AutoHideParentTreeItem);

            layoutPanel.HeaderBarContainerControlName = perspective.HeaderBarContainerControlName;
            layoutPanel.Name = perspective.Identifier;
            parentGroup.Add(layoutPanel);
            hostControl.AutoHideGroups.Add(parentGroup);
            return layoutPanel;
        }

        private AutoHideGroup CreateAutoHideGroup(AutoHideTreeItem treeItem)
        {
            AutoHideGroup group = new AutoHideGroup();
            group.Name = treeItem.Name;
            // Copies the stored size, auto-hide size and dock side onto the new group.
            group.ItemWidth = GridLengthExtensions.ConvertFromLayoutSize(new GridLength(), treeItem.Width);
            group.ItemHeight = GridLengthExtensions.ConvertFromLayoutSize(new GridLength(), treeItem.Height);
            group.AutoHideSize = treeItem.AutoHideSize;
            group.DockType = treeItem.DockType;

            return group;
        }

        /// <summary>
        /// Depth-first walk: each nested group gets a fresh unique name before descent. Panels
        /// holding a peripheral view get a perspective, other panels are logged, and items that are
        /// neither are skipped.
        /// </summary>
        private void SearchPanelsAndCreateViewPerspectives(LayoutGroup group)
        {
            foreach (BaseLayoutItem item in group.Items)
            {
                if (item is LayoutGroup)
                {
                    var g = item as LayoutGroup;
                    g.Name = GetUniqueName(typeof(LayoutGroup));
                    SearchPanelsAndCreateViewPerspectives(g);
                }
                else if (item is LayoutPanel)
                {
                    var p = item as LayoutPanel;
                    if (p.Content is IPeripheralView)
                    {
                        CreatePerspective(p, p.Content as IPeripheralView);
                    }
                    else
                    {
                        CustomLogger.LogError("LayoutPanel's content should contain IPeripheralView Type");
                    }
                }
            }
        }

        /// <summary>
        /// Both counters post-increment, e.g. with _perspectiveIndex at 0 the perspective gets
        /// index 0 and the counter moves to 1. With a null panel no perspective is made and neither
        /// counter moves.
        /// </summary>
        private void CreatePerspective(LayoutPanel panel, IPeripheralView view)
        {
            if (panel != null)
            {
                view.Perspective = new PeripheralViewPerspective(_perspectiveIndex++, "PeripheralViewPerspective" + uniqueNameIndexer++.ToString(),
                    Region.Name, view.GetType(), view.IsFixed, panel);
            }
        }

        /// <summary>
        /// The sender is the view raising the request; its container is found through
        /// GetContainerItemByView, then activated and brought to front.
        /// </summary>
        private void PanelContent_RequestBringToFront(object sender, EventArgs args)
        {
            BaseLayoutItem item = GetContainerItemByView(sender as IRegionView);
            hostControl.DockController.Activate(item);
            hostControl.BringToFront(item);
        }

        /// <summary>
        /// Set custom width and height to original width and height
        /// </summary>
        private void HostControlLayoutRoot_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // On Add, non-fixed items take their lengths from FloatSize. On Remove, FloatSize is
            // taken from the current lengths, so a panel leaving the root with ItemWidth 250 later
            // floats 250 wide. Replace, Move and Reset are ignored.
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (BaseLayoutItem item in e.NewItems)
                {
                    // Exact type comparison, so only FixedLayoutPanel itself is exempt and types
                    // derived from it are not.
                    if (item.GetType() != typeof(FixedLayoutPanel))
                    {
                        item.ItemWidth = new GridLength(item.FloatSize.Width);
                        item.ItemHeight = new GridLength(item.FloatSize.Height);
                    }
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (BaseLayoutItem item in e.OldItems)
                {
                    if (item.GetType() != typeof(FixedLayoutPanel))
                    {
                        item.FloatSize = new Size(item.ItemWidth.Value, item.ItemHeight.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Cancels docking onto fixed panels, onto disallowed dock points or into panels that do not allow docking within
        /// </summary>
        private void HostControl_DockItemEndDocking(object sender, DockItemDockingEventArgs e)
        {
            // No return after this; later checks only ever set Cancel to true, so this
            // cancellation stands.
            if (e.DockTarget is FixedLayoutPanel)
            {
                e.Cancel = true;
            }

            // Items that are not panels, or whose content is not a peripheral view, are limited
            // only by the fixed-target check above.
            if (e.Item is LayoutPanel)
            {
                var currentPanel = (e.Item as LayoutPanel).Content as IPeripheralView;

                if (currentPanel != null)
                {
                    // Docking to the root or to no target requires the dock type to be listed in
                    // the view's AllowedDockPoints.
                    if ((e.DockTarget == hostControl.LayoutRoot) || (e.DockTarget == null))
                    {
                        if (!currentPanel.AllowedDockPoints.Contains(e.DockType))
                        {
                            e.Cancel = true;
                            return;
                        }
                    }

                    else
                    {
                        // Docking onto another panel is cancelled only when that panel holds a
                        // peripheral view whose AllowDockingWithin is false; other targets pass.
                        var targetLayoutPanel = e.DockTarget as LayoutPanel;
                        var targetPanel = targetLayoutPanel != null ? targetLayoutPanel.Content as IPeripheralView : null;
                        if ((targetPanel != null) && (targetPanel.AllowDockingWithin == false))
                        {
                            e.Cancel = true;
                        }
                    }
                }
            }
        }
    }
}
