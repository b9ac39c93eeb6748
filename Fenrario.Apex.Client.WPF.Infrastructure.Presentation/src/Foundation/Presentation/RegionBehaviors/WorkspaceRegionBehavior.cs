/*
 * Hosts Prism region views that implement IWorkspaceView inside a DevExpress DockLayoutManager,
 * putting each one in a DocumentPanel. A panel is either rebuilt from a saved
 * WorkspaceViewPerspective (a docked layout tree or a float group) or placed in a default document
 * group or new float window. When a view closes, its panel's placement is stored as a perspective
 * in PresentationPersistableSettings, keyed by view type, and later PrepareContainerForView calls
 * for that type look it up there. CreateActiveViewPerspectives walks the docked tree and float
 * groups to give every visible panel a perspective, and it shares the _perspectiveIndex counter
 * with the save path. The behavior also replaces the dock context menu with duplicate, restore and
 * enterprise-layout items driven by the active view's flags and purchased features, cancels
 * floating for one view type, and forwards activation to a view only once it has loaded.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Base;
using DevExpress.Xpf.Docking.Customization;
using DevExpress.Xpf.Docking.VisualElements;
using DevExpress.Xpf.Layout.Core;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.Regions.Behaviors;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.RegionBehaviors
{
    /// <summary>
    /// Implements default dock manager behavior for defaut workspace regions
    /// Directly inherits from <see cref="DXDockLayoutManagerRegionBehavior"/>
    /// </summary>
    public class WorkspaceRegionBehavior : DXDockLayoutManagerRegionBehavior
    {
        #region Constants

        /// <summary>
        /// Key equal to the class's simple name, "WorkspaceRegionBehavior".
        /// </summary>
        public static readonly string BehaviorKey = typeof(WorkspaceRegionBehavior).Name;
        /// <summary>
        /// Name of the single top-level LayoutGroup created under LayoutRoot when a layout is
        /// restored into an empty manager; layout walks treat a group with this name as a wrapper,
        /// not as a saved level to rebuild or rename.
        /// </summary>
        private static readonly string MasterGroupName = "MasterGroup";
        /// <summary>
        /// Fallback 600 x 400 size for panels and float groups when no usable size is supplied.
        /// </summary>
        static readonly Size _defaultFloatSize = new Size(600.0, 400.0);

        #endregion

        #region Fields

        /// <summary>
        /// Sequence number passed into each new WorkspaceViewPerspective.
        /// CreateActiveViewPerspectives resets it to 0, and both CreatePerspective and
        /// SaveWorkspaceViewPerspective post-increment it; e.g. three panels found give 0, 1, 2,
        /// and a later close gets 3.
        /// </summary>
        private int _perspectiveIndex ;

        #endregion

        #region OnBehaviorAttach

        /// <summary>
        /// Wires the host DockLayoutManager's events, so hostControl must already be set when the
        /// base calls this.
        /// </summary>
        protected override void OnBehaviorAttach()
        {
            // Rebuilds the panel context menu each time it opens; see hostControl_ShowingMenu.
            hostControl.ShowingMenu += hostControl_ShowingMenu;

            // View Activation
            hostControl.DockItemActivated += hostControl_DockItemActivated;
            
            //helps prevent a control like the geocoder view from being docked outside of the Workspace view
            hostControl.DockOperationStarting += HostControl_DockOperationStarting;

            // Change margin to 0
            hostControl.LayoutRoot.Margin = new Thickness(0);
        }

        #endregion

        #region PrepareContainerForView

        /// <summary>
        /// Default View Configuration:
        ///  1. If View Perspective is defined then match the perspective to the layout and associate the view to the layout
        ///  2. If View Perspective is not defined (meaning first time use) create and save the new perspective.        
        /// </summary>
        /// <param name="view">New view to be associated to the Dock manager</param>
        protected override void PrepareContainerForView(IRegionView view)
        {
            // Only IWorkspaceView instances can be placed; any other view is logged and gets no
            // panel at all.
            var iWorkspaceView = view as IWorkspaceView;
            if (iWorkspaceView == null)
            {
                CustomLogger.LogError(String.Format("Unable to prepare container for View type {0}. View needs to implement IWorkspaceView", view.GetType()));
                return;
            }

            DocumentPanel parent;
            // The stored perspective is looked up by the view's concrete type, while a perspective
            // already held by the view instance wins over it.
            var defaultWorkspaceViewPerspective = GetDefaultWorkspaceViewPerspective(iWorkspaceView);
            // Neither the view nor the settings hold a perspective: a new float window if the view
            // asks to start floating, otherwise a panel in the default document group.
            if (iWorkspaceView.Perspective == null && defaultWorkspaceViewPerspective == null)
            {
                if (iWorkspaceView.InitiallyFloating)
                {
                    parent = GetDefaultFloatPanel(iWorkspaceView);
                }
                else
                {
                    parent = GetDefaultDocumentPanel();
                }
            }
            else if (iWorkspaceView.Perspective == null
                && defaultWorkspaceViewPerspective != null
                && defaultWorkspaceViewPerspective.PerspectiveType == DockManagerAwareViewPerspectiveType.Layout)
            {
                // A stored Layout perspective is not rebuilt when the view has none of its own;
                // the view goes into the default document group instead.
                parent = GetDefaultDocumentPanel();
            }
            else                                       
            {
                // If there is no perspective, use the default one
                if (iWorkspaceView.Perspective == null)
                {
                    // Reached only when the stored perspective exists and is not a Layout one, so
                    // the view adopts the saved float placement.
                    iWorkspaceView.Perspective = defaultWorkspaceViewPerspective;
                }

                // From here the view's own perspective decides: Layout rebuilds the docked tree,
                // anything else builds a float group.
                if (iWorkspaceView.Perspective.PerspectiveType == DockManagerAwareViewPerspectiveType.Layout)
                {
                    parent = GetLayoutPanelByViewPerspective(iWorkspaceView.Perspective);
                }
                else
                {
                    parent = GetFloatPanelByViewPerspective(iWorkspaceView.Perspective);
                }
            }

            // The panel caption follows the view model's TitleInfo.Title through a binding;
            // CloseView clears this binding again.
            var viewModel = GetViewModel(iWorkspaceView);
            if (viewModel != null)
            {
                // Bind "Title" of the new layout element to the TitleInfo of the View Model
                parent.SetBinding(ContentItem.CaptionProperty, new Binding() { Source = viewModel, Path = new PropertyPath("TitleInfo.Title") });
            }

            // Set the 'Content' property of Panel to the View instance
            parent.Content = iWorkspaceView;
            // Marks the panel as created by this behavior, the same flag CreateLayoutGroup sets on
            // rebuilt groups.
            parent.SetValue(isGeneratedProperty, true);

            // Every newly prepared view becomes the active dock item.
            hostControl.DockController.Activate(parent, true);

            // Lets the view ask to be brought forward later; CloseView removes this handler.
            iWorkspaceView.RequestBringToFront += PanelContent_RequestBringToFront;
        }

        #endregion

        #region CreateActiveViewPerspectives

        /// <summary>
        /// Creates new perspectives for already visible views
        /// </summary>
        protected override void CreateActiveViewPerspectives()
        {
            // Restarts numbering so one pass over the layout yields indices from 0 in visiting
            // order.
            _perspectiveIndex = 0;

            // When the root holds only the MasterGroup wrapper, the walk starts inside it, because
            // SearchPanelsAndCreateViewPerspectives renames every nested LayoutGroup it visits and
            // the wrapper must keep its name.
            if (hostControl.LayoutRoot.Items.Count == 1 &&
                hostControl.LayoutRoot.Items[0].Name == MasterGroupName)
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
            // Float groups are walked after the docked tree, so docked panels get the lower
            // indices.
            foreach (LayoutGroup floatPanel in hostControl.FloatGroups)
            {
                SearchPanelsAndCreateViewPerspectives(floatPanel);
            }
        }

        #endregion

        #region CloseView

        /// <summary>
        /// The placement is captured before base.CloseView runs, so it reflects the panel as it
        /// stood when the close began.
        /// </summary>
        protected override void CloseView(IRegionView view)
        {
            IWorkspaceView workspaceView = view as IWorkspaceView;
            BaseLayoutItem panel =  GetContainerItemByView(view);
            if (panel != null)
            {
                // Saved unless the view started floating and is now docked; e.g. InitiallyFloating
                // true and IsFloating false skips the save, while InitiallyFloating false always
                // saves.
                if (workspaceView.InitiallyFloating == false || panel.IsFloating)
                {
                    SaveWorkspaceViewPerspective(panel, workspaceView);
                }
            }

            // Detaches the handler added in PrepareContainerForView.
            workspaceView.RequestBringToFront -= PanelContent_RequestBringToFront;

            base.CloseView(view);

            // After the base close, the panel's content and caption binding are cleared so it
            // keeps no reference to the view or its view model.
            var contentItem = panel as ContentItem;
            if (contentItem != null)
            {
                contentItem.Content = null;
                System.Windows.Data.BindingOperations.ClearBinding(contentItem, BaseLayoutItem.CaptionProperty);
            }
        }

        /// <summary>
        /// Resolves the persisted settings from the Unity container and returns the perspective
        /// stored for the view's concrete type, which may be null; PrepareContainerForView handles
        /// that case.
        /// </summary>
        private WorkspaceViewPerspective GetDefaultWorkspaceViewPerspective(IWorkspaceView workspaceView)
        {
            PresentationPersistableSettings presentationPersistableSettings = Container.Resolve<PresentationPersistableSettings>();
            return presentationPersistableSettings.WorkspaceViewPerspectives.GetPerspective(workspaceView.GetType());
        }

        /// <summary>
        /// Builds a perspective from the panel's current state, assigns it to the view and stores
        /// it in the settings under the view type, replacing the one that PrepareContainerForView
        /// would load next time.
        /// </summary>
        private void SaveWorkspaceViewPerspective(BaseLayoutItem panel, IWorkspaceView workspaceView)
        {

            //When app is closing, this action is disabled
            if (!ApplicationPropertiesTool.IsUserLoggedIn )
            {
                // With no logged-in user nothing is stored and the view's Perspective is left
                // unchanged.
                return;
            }
            // The identifier is the type name without backticks, e.g. a generic "ListView`1" gives
            // "ListView1"; because the view also keeps this perspective, re-preparing the same
            // instance uses it directly.
            workspaceView.Perspective =
                (new WorkspaceViewPerspective(
                    _perspectiveIndex++,
                    workspaceView.GetType().Name.Replace("`", ""),
                    Region.Name,
                    workspaceView.GetType(),
                    workspaceView.ConfigurationData,
                    panel, workspaceView.IsLocked));

            // Unlike GetDefaultWorkspaceViewPerspective, this uses TryResolve and logs a warning
            // when no collection is available.
            WorkspaceViewPerspectiveCollection collection = Container.TryResolve<PresentationPersistableSettings>().WorkspaceViewPerspectives;
            if (collection != null)
            {
                collection.SavePerspective(workspaceView.GetType(), workspaceView.Perspective);
            }
            else
            {
                CustomLogger.LogWarning("Unable to resolve PresentationPersistableSettings");

            }
        }

        #endregion

        #region GetFirstDocumentGroup

        /// <summary>
        /// Depth-first search. The DocumentGroup test must come before the LayoutGroup test because
        /// DocumentGroup derives from LayoutGroup. The first nested LayoutGroup met ends the search
        /// with whatever its subtree yields, null included, without checking later siblings.
        /// </summary>
        private DocumentGroup GetFirstDocumentGroup(LayoutGroup rootGroup)
        {
            foreach (var item in rootGroup.Items)
            {
                if (item is DocumentGroup)
                {
                    return item as DocumentGroup;
                }

                if (item is LayoutGroup)
                {
                    return GetFirstDocumentGroup(item as LayoutGroup);
                }
            }
            return null;
        }
        #endregion

        #region GetActiveDocumentGroup

        /// <summary>
        /// Depth-first search for the first DocumentGroup holding an active panel; unlike
        /// GetFirstDocumentGroup it moves on to later siblings when a nested group yields null.
        /// </summary>
        private DocumentGroup GetActiveDocumentGroup(LayoutGroup rootGroup)
        {
            foreach (var item in rootGroup.Items)
            {
                if (item is DocumentGroup)
                {
                    if (ContainsActivePanel(item as DocumentGroup))
                    {
                        return item as DocumentGroup;
                    }
                }
                else if (item is LayoutGroup)
                {
                    DocumentGroup activeDocumentGroup = GetActiveDocumentGroup(item as LayoutGroup);
                    if (activeDocumentGroup != null)
                    {
                        return activeDocumentGroup;
                    }
                }
            }
            return null;
        }
        #endregion
        #region Contains Active Panel
        /// <summary>
        /// Returns true if the document group contains the active panel
        /// </summary>
        /// <param name="documentGroup"></param>
        /// <returns></returns>
        private bool ContainsActivePanel(DocumentGroup documentGroup)
        {
            // Each item is cast to DocumentPanel and its IsActive flag tested; an empty group
            // returns false.
            foreach (var item in documentGroup.Items)
            {
                if (((DocumentPanel)item).IsActive)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Search panels, create view perspectives

        /// <summary>
        /// Recursively visits the group's items. Every nested LayoutGroup, DocumentGroups included,
        /// gets a fresh name from GetUniqueName before its children are visited. Each DocumentPanel
        /// holding an IWorkspaceView gets a perspective, and other item types are skipped.
        /// </summary>
        private void SearchPanelsAndCreateViewPerspectives(LayoutGroup group)
        {
            foreach (var item in group.Items)
            {
                if (item is LayoutGroup)
                {
                    LayoutGroup layoutGroup = item as LayoutGroup;
                    layoutGroup.Name = GetUniqueName(typeof(LayoutGroup));
                    SearchPanelsAndCreateViewPerspectives(layoutGroup);
                }
                else if (item is DocumentPanel)
                {
                    DocumentPanel documentPanel = item as DocumentPanel;
                    // Panels with any other content are logged and get no perspective.
                    if (documentPanel.Content is IWorkspaceView)
                    {
                        CreatePerspective(documentPanel, documentPanel.Content as IWorkspaceView);
                    }
                    else
                    {
                        CustomLogger.LogError("DocumentPanel's content should contain IWorkspaceView Type");
                    }
                }
            }
        }
        #endregion

        #region Create Perspective
        /// <summary>
        /// The perspective is only assigned to the view, not saved to settings. Its identifier uses
        /// the base uniqueNameIndexer, e.g. 5 gives "WorkspaceViewPerspective5", and both counters
        /// advance by one.
        /// </summary>
        private void CreatePerspective(DocumentPanel panel, IWorkspaceView view)
        {
            if (panel != null)
            {
                view.Perspective = new WorkspaceViewPerspective(_perspectiveIndex++, "WorkspaceViewPerspective" + uniqueNameIndexer++.ToString(), Region.Name,
                    view.GetType(), view.ConfigurationData, panel, view.IsLocked);
            }
        }
        #endregion

        #region Get Default Float/Document panels
        /// <summary>
        /// Picks the document group that holds the active panel, then the first document group in
        /// the tree, and only if neither exists docks a new one on the left.
        /// </summary>
        private DocumentPanel GetDefaultDocumentPanel()
        {
            // Always activate a document when adding a panel
            DocumentGroup documentGroup = GetActiveDocumentGroup(hostControl.LayoutRoot);
            if (documentGroup == null)
            {
                documentGroup = GetFirstDocumentGroup(hostControl.LayoutRoot);
                if (documentGroup == null)
                {
                    documentGroup = hostControl.DockController.AddDocumentGroup(DockType.Left);
                    documentGroup.ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPageHeaders;
                    //If documentGroup is closed, the windows properties become unreachable. So destroy window information
                    documentGroup.DestroyOnClosingChildren = true;
                }
            }
            DocumentPanel panel = hostControl.DockController.AddDocumentPanel(documentGroup);
            // Activation happens here and again in PrepareContainerForView, after content is set.
            hostControl.DockController.Activate(panel);
            
            // Set default Float Size
            panel.FloatSize = _defaultFloatSize;

            return panel;
        }

        /// <summary>
        /// Builds the layout group if view perspective is found for the panel
        /// </summary>
        /// <param name="perspective">Saved Perspective for the view</param>
        /// <returns>Document panel with perspective's layout</returns>
        private DocumentPanel GetLayoutPanelByViewPerspective(WorkspaceViewPerspective perspective)
        {
            // items tracks the child collection of the level being walked, and layoutGroup ends as
            // the deepest group reached or created.
            BaseLayoutItemCollection items = null;
            LayoutGroup parentLayoutGroup = null;
            LayoutGroup layoutGroup = new LayoutGroup();
            DocumentPanel panel = null;
            int selectedTabIndex = 0;

            // Empty root: a MasterGroup wrapper is created. When the saved tree has more than one
            // level, its settings are copied from entry 1 if that entry is the MasterGroup, else
            // from entry 0; e.g. [root, MasterGroup, G1, Doc] copies entry 1. It is renamed to
            // MasterGroupName either way.
            if (hostControl.LayoutRoot.Items.Count < 1)
            {
                if (perspective.LayoutParentageTree.Count > 1)
                {
                    if (perspective.LayoutParentageTree[1].Name == MasterGroupName)
                    {
                        parentLayoutGroup = CreateLayoutGroup(perspective.LayoutParentageTree[1]);
                    }
                    else
                    {
                        parentLayoutGroup = CreateLayoutGroup(perspective.LayoutParentageTree[0]);
                    }
                }
                else
                {
                    parentLayoutGroup = new LayoutGroup();
                }

                parentLayoutGroup.Name = MasterGroupName;
                parentLayoutGroup.SetValue(isGeneratedProperty, true);
                hostControl.LayoutRoot.Items.Add(parentLayoutGroup);
            }
            else
            {
                // Non-empty root: the first root item is taken as the wrapper to rebuild under.
                parentLayoutGroup = (hostControl.LayoutRoot.Items[0] as LayoutGroup);
            }

            items = parentLayoutGroup.Items;

            // Each named saved level other than the root and MasterGroup either reuses a generated
            // sibling with the same name or is inserted new, and the walk descends into it. If the
            // match is not a LayoutGroup, items becomes null and the remaining levels are skipped.
            // selectedTabIndex keeps the last processed level's value.
            foreach (LayoutTreeItem layout in perspective.LayoutParentageTree)
            {
                if (!string.IsNullOrEmpty(layout.Name)
                    && layout.Name != LayoutRootName
                    && layout.Name != MasterGroupName
                    && items != null)
                {
                    selectedTabIndex = layout.SelectedTabIndex;
                    layoutGroup = CreateLayoutGroup(layout);                    

                    // Besides finding the index, GetLayoutItemIndex copies the saved
                    // SelectedTabIndex onto a matched group.
                    int index = GetLayoutItemIndex(items, layoutGroup);
                    if (index >= 0)
                    {
                        if (items[index] is LayoutGroup)
                        {
                            layoutGroup = items[index] as LayoutGroup;
                            items = layoutGroup.Items;
                        }
                        else
                        {
                            items = null;
                        }
                    }
                    else
                    {
                        // New groups go in at position 0, ahead of existing siblings.
                        items.Insert(0, layoutGroup);
                        items = layoutGroup.Items;
                    }
                }
            }

            // A restored panel is built only when the deepest level is a DocumentGroup. Otherwise,
            // such as when no saved level was usable and layoutGroup is still the unattached
            // initial group, the default document panel is used.
            if (layoutGroup is DocumentGroup)
            {
                ((DocumentGroup)layoutGroup).ClosePageButtonShowMode = ClosePageButtonShowMode.InAllTabPageHeaders;
                layoutGroup.DestroyOnClosingChildren = true;
                panel = new DocumentPanel();
                // The panel is inserted as the first tab of the restored group.
                hostControl.DockController.Insert(layoutGroup as DocumentGroup, panel, 0);

                panel.FloatSize = new Size(perspective.FloatSize.Width, perspective.FloatSize.Height);
                panel.HeaderBarContainerControlName = perspective.HeaderBarContainerControlName;
                panel.SetValue(DocumentPanel.MDIStateProperty, perspective.MDIState);
                // Name is the identifier as stored; the float path strips backticks from it.
                panel.Name = perspective.Identifier;

                // Tab selection is set after the insert so it refers to the group's final item
                // list.
                layoutGroup.SelectedTabIndex = selectedTabIndex;
            }
            else
            {
                panel = GetDefaultDocumentPanel();
            }

            // Return the new document panel
            return panel;
        }

        /// <summary>
        /// Builds the floating window if the view perspective is found for the panel
        /// </summary>
        /// <param name="perspective">Saved Perspective for the view</param>
        /// <returns>Document panel with perspective's floating layout</returns>
        private DocumentPanel GetFloatPanelByViewPerspective(WorkspaceViewPerspective perspective)
        {
            // Rebuilds the float window from the saved FloatParentTreeItem, restores its bounds,
            // places one new DocumentPanel in it and registers it with the host's FloatGroups.
            FloatGroup panel;
            DocumentPanel documentPanel = new DocumentPanel();
            panel = CreateFloatGroup(perspective.FloatParentTreeItem);
            panel.SetValue(DocumentPanel.RestoreBoundsProperty, perspective.FloatParentTreeItem.Boundary);
            panel.ShowCaption = true;

            // Set floating size
            documentPanel.FloatSize = new Size(perspective.FloatSize.Width, perspective.FloatSize.Height);
            // Set the header control name
            documentPanel.HeaderBarContainerControlName = perspective.HeaderBarContainerControlName;
            // Pass mdi state on to child
            documentPanel.SetValue(DocumentPanel.MDIStateProperty, perspective.MDIState);
            documentPanel.Name = perspective.Identifier.Replace("`", "");
            panel.Add(documentPanel);
            // Registered before CheckFloatScreenBounds examines the group.
            hostControl.FloatGroups.Add(panel);

            // Check the floating group against the screen bounds
            CheckFloatScreenBounds(panel);

            // Return the new document panel
            return documentPanel;
        }

        /// <summary>
        /// Creates and adds floating panel to the floating group to the host control
        /// </summary>
        /// <param name="workspaceView">Saved Perspective for the view</param>
        /// <returns>Document panel with default floating layout</returns>
        private DocumentPanel GetDefaultFloatPanel(IWorkspaceView workspaceView)
        {
            // Create new floating group
            FloatGroup floatGroup = new FloatGroup();
            // A zero in either dimension discards both, e.g. an InitialFloatSize of 800 x 0 gives
            // 600 x 400.
            if (workspaceView.InitialFloatSize.Height == 0 || workspaceView.InitialFloatSize.Width == 0)
            {
                // Set default size
                floatGroup.ItemWidth = new GridLength(_defaultFloatSize.Width);
                floatGroup.ItemHeight = new GridLength(_defaultFloatSize.Height);
                floatGroup.FloatSize = _defaultFloatSize;
            }
            else
            {
                floatGroup.ItemWidth = new GridLength(workspaceView.InitialFloatSize.Width);
                floatGroup.ItemHeight = new GridLength(workspaceView.InitialFloatSize.Height);
                floatGroup.FloatSize = workspaceView.InitialFloatSize;
            }

            floatGroup.ShowCaption = true;

            // Create the new document panel
            DocumentPanel panel = new DocumentPanel();
            // Set panel with default size
            panel.FloatSize = _defaultFloatSize;
            // The panel always gets the default size, whatever size the float group received.
            panel.ShowCaption = true;

            // Add the document panel to the float group 
            floatGroup.Add(panel);
            hostControl.FloatGroups.Add(floatGroup);

            // Check the floating group against the screen bounds
            CheckFloatScreenBounds(floatGroup);
                
            // Return the new document panel
            return panel;
        }

        #endregion

        #region CreateLayoutGroup / GetLayoutItemIndex
        /// <summary>
        /// Only a Type string equal to "LayoutGroup" yields a plain LayoutGroup; any other value,
        /// empty included, yields a DocumentGroup. Name, splitter, orientation, sizes and tab index
        /// are copied from the tree item.
        /// </summary>
        private LayoutGroup CreateLayoutGroup(LayoutTreeItem treeItem)
        {
            LayoutGroup layoutGroup;
            if (treeItem.Type == (typeof(LayoutGroup)).Name)
            {
                layoutGroup = new LayoutGroup();
            }
            else
            {
                layoutGroup = new DocumentGroup();
            }

            layoutGroup.Name = treeItem.Name;
            layoutGroup.AllowSplitters = treeItem.AllowSplitter;
            layoutGroup.Orientation = treeItem.Orientation;

            // Sizes go through ConvertFromLayoutSize starting from a default GridLength.
            layoutGroup.ItemWidth = GridLengthExtensions.ConvertFromLayoutSize(new GridLength(), treeItem.Width);
            layoutGroup.ItemHeight = GridLengthExtensions.ConvertFromLayoutSize(new GridLength(), treeItem.Height);
            layoutGroup.SelectedTabIndex = treeItem.SelectedTabIndex;
            // The generated flag is what lets GetLayoutItemIndex match this group on a later
            // restore.
            layoutGroup.SetValue(isGeneratedProperty, true);

            return layoutGroup;
        }

        /// <summary>
        /// Matches only on name plus the generated flag, so a same-named group without the flag is
        /// never reused. A matched LayoutGroup takes the probe's SelectedTabIndex, and the method
        /// returns -1 when nothing matches.
        /// </summary>
        private int GetLayoutItemIndex(BaseLayoutItemCollection layoutItems, LayoutGroup layoutItem)
        {
            for (int i = 0; i < layoutItems.Count; i++)
            {
                if (layoutItems[i].Name == layoutItem.Name
                    && (bool)layoutItems[i].GetValue(isGeneratedProperty))
                {
                    LayoutGroup group = layoutItems[i] as LayoutGroup;
                    if (group != null)
                    {
                        group.SelectedTabIndex = layoutItem.SelectedTabIndex;
                    }
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region DuplicateExecute / DuplicateCanExecute
        private void DuplicateExecute()
        {
            // Acts on whatever is the active dock item when the command runs.
            IWorkspaceView view = GetContainedView(hostControl.DockController.ActiveItem) as IWorkspaceView;
            view.DuplicateView();
        }

        private bool DuplicateCanExecute()
        {
            IWorkspaceView view = null;

            // While the host is disposing, the active item is not queried and the command reports
            // false.
            if (!hostControl.IsDisposing)
            {
                view = GetContainedView(hostControl.DockController.ActiveItem) as IWorkspaceView;
            }

            if (view == null)
            {
                return false;
            }
            return view.AllowDuplication;
        }
        #endregion

        #region RestoreLayoutExecute/ RestoreLayoutCanExecute

        private void RestoreDefaultLayoutExecute()
        {
            // With no active workspace view there is nothing to restore.
            IWorkspaceView view = GetContainedView(hostControl.DockController.ActiveItem) as IWorkspaceView;
            if (view == null)
            {
                return;
            }

            // Only a Yes answer proceeds; the wait service spans the restore through the using
            // block.
            if (Container.Resolve<IUserMessageService>().AskQuestion(
                    ProjectResources.RestoreDefaultLayoutConfirmation,
                    ProjectResources.RestoreDefaultLayoutMenuItemCaption) == MessageBoxResult.Yes)
            {
                using (new ApplicationWaitService())
                {
                    view.RestoreDefaultLayout();
                }
            }
        }

        private bool RestoreDefaultLayoutCanExecute()
        {
            IWorkspaceView view = null;

            if (!hostControl.IsDisposing)
            {
                view = GetContainedView(hostControl.DockController.ActiveItem) as IWorkspaceView;
            }

            if (view == null)
            {
                return false;
            }
            return view.AllowRestoreDefaultLayout;
        }

        #endregion

        #region SaveEnterpriseLayoutExecute

        private void SaveEnterpriseLayoutExecute()
        {
            // Unlike restoring the default layout, saving asks no confirmation.
            IEnterpriseWorkspaceView view = GetContainedView(hostControl.DockController.ActiveItem) as IEnterpriseWorkspaceView;

            if (view == null)
            {
                return;
            }

            using (new ApplicationWaitService())
            {
                view.SaveEnterpriseLayout();
            }
        }

        #endregion

        #region RestoreEnterpriseLayoutExecute/ RestoreEnterpriseLayoutCanExecute

        private void RestoreEnterpriseLayoutExecute()
        {
            // Same pattern as save: the active view must implement IEnterpriseWorkspaceView.
            IEnterpriseWorkspaceView view = GetContainedView(hostControl.DockController.ActiveItem) as IEnterpriseWorkspaceView;

            if (view == null)
            {
                return;
            }

            using (new ApplicationWaitService())
            {
                view.RestoreEnterpriseLayout();
            }
        }

        private bool RestoreEnterpriseLayoutCanExecute()
        {
            // False while disposing, with no enterprise-capable active view, or when the view
            // reports it cannot restore.
            IEnterpriseWorkspaceView view = null;

            if (!hostControl.IsDisposing)
            {
                view = GetContainedView(hostControl.DockController.ActiveItem) as IEnterpriseWorkspaceView;
            }

            if (view == null)
            {
                return false;
            }
            return view.CanRestoreEnterpriseLayout;
        }

        #endregion

        #region DeleteEnterpriseLayoutExecute/ DeleteEnterpriseLayoutCanExecute

        private void DeleteEnterpriseLayoutExecute()
        {
            // Runs the view's delete under the wait service without confirmation.
            IEnterpriseWorkspaceView view = GetContainedView(hostControl.DockController.ActiveItem) as IEnterpriseWorkspaceView;

            if (view == null)
            {
                return;
            }

            using (new ApplicationWaitService())
            {
                view.DeleteEnterpriseLayout();
            }
        }

        private bool DeleteEnterpriseLayoutCanExecute()
        {
            // False while disposing, with no enterprise-capable active view, or when the view
            // reports it cannot delete.
            IEnterpriseWorkspaceView view = null;

            if (!hostControl.IsDisposing)
            {
                view = GetContainedView(hostControl.DockController.ActiveItem) as IEnterpriseWorkspaceView;
            }

            if (view == null)
            {
                return false;
            }
            return view.CanDeleteEnterpriseLayout;
        }

        #endregion

        #region PanelContent_RequestBringToFront
        /// <summary>
        /// The sender is taken as the view; its container is activated and then raised to the
        /// front.
        /// </summary>
        private void PanelContent_RequestBringToFront(object sender, EventArgs args)
        {
            BaseLayoutItem panel = GetContainerItemByView(sender as IRegionView);
            hostControl.DockController.Activate(panel, true);
            hostControl.BringToFront(panel);
        }
        #endregion

        #region hostControl_ShowingMenu

        void hostControl_ShowingMenu(object sender, ShowingMenuEventArgs e)
        {
            e.ActionList.Clear();  // Disable Default Actions

            // Removes the built-in AutoHide, Float, Close and CloseAll entries with their links;
            // Rename is removed through RemoveBarItemAction instead.
            e.ActionList.Add(new RemoveBarItemAndLinkAction()
            {
                ItemName = MenuItemHelper.MenuItemsUniqueNames[MenuItems.AutoHide]
            });
            e.ActionList.Add(new RemoveBarItemAndLinkAction()
            {
                ItemName = MenuItemHelper.MenuItemsUniqueNames[MenuItems.Float]
            });
            e.ActionList.Add(new RemoveBarItemAndLinkAction()
            {
                ItemName = MenuItemHelper.MenuItemsUniqueNames[MenuItems.Close]
            });
            e.ActionList.Add(new RemoveBarItemAndLinkAction()
            {
                ItemName = MenuItemHelper.MenuItemsUniqueNames[MenuItems.CloseAll]
            });
            e.ActionList.Add(new RemoveBarItemAction()
            {
                ItemName = MenuItemHelper.MenuItemsUniqueNames[MenuItems.Rename]
            });

            // Custom items are added only when the target is not a GroupPane and the event comes
            // from a DockLayoutManager. They are chosen from the manager's active item, which can
            // differ from the element the menu opened on.
            if (e.TargetElement is GroupPane == false && e.Source is DockLayoutManager)
            {                
                // Find the Floating Clone Menu

                DockLayoutManager manager = e.Source as DockLayoutManager;
                IWorkspaceView view = GetContainedView(manager.DockController.ActiveItem) as IWorkspaceView;

                // Duplicate and restore-default items appear only when the view's flags allow
                // them; their CanExecute rechecks the same flags.
                if (view != null)
                {
                    // Add the duplicate floating panel Button if it is not already added
                    if (view.AllowDuplication)
                    {
                        e.ActionList.Add(new BarButtonItem()
                        {
                            Name = "duplicate",
                            Content = ProjectResources.DuplicateMenuItemCaption,
                            Command = new DelegateCommandEx(DuplicateExecute, DuplicateCanExecute, true)
                        });
                    }

                    // Add the restore panel layout Button
                    if (view.AllowRestoreDefaultLayout)
                    {
                        e.ActionList.Add(new BarButtonItem()
                        {
                            Name = "restoreDefaultLayout",
                            Content = ProjectResources.RestoreDefaultLayoutMenuItemCaption,
                            Command = new DelegateCommandEx(RestoreDefaultLayoutExecute, RestoreDefaultLayoutCanExecute, false)
                        });
                    }
                }

                // Add the save enterprise layout menu item
                IEnterpriseWorkspaceView workspaceView = view as IEnterpriseWorkspaceView;
                
                // Enterprise items need a view implementing IEnterpriseWorkspaceView; a null view
                // also ends up here as null.
                if (workspaceView != null)
                {
                    if (workspaceView.AllowSaveEnterpriseLayout)
                    {
                        // The caption is rendered through a PurchasableContentControl bound to the
                        // Additional1 feature, with a right margin of 20.
                        var saveEnterpriseLayoutItemFactory = new FrameworkElementFactory(typeof(PurchasableContentControl));
                        saveEnterpriseLayoutItemFactory.SetValue(PurchasableContentControl.PurchasableFeatureProperty, PurchasableFeaturesEx.Additional1);
                        saveEnterpriseLayoutItemFactory.SetValue(PurchasableContentControl.ContentMarginProperty, new Thickness(0, 2, 20, 0));
                        saveEnterpriseLayoutItemFactory.SetValue(ContentControl.ContentProperty, ProjectResources.SaveEnterpriseLayoutMenuItemCaption);

                        var saveEnterpriseLayoutMenuItem =
                            new BarButtonItem
                            {
                                Name = "saveEnterpriseLayout",
                                ContentTemplate = new DataTemplate { VisualTree = saveEnterpriseLayoutItemFactory }
                            };

                        // Without the purchased feature the item is still shown but gets no
                        // command.
                        if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.Additional1))
                        {
                            // Save gets no CanExecute delegate, unlike restore and delete.
                            saveEnterpriseLayoutMenuItem.Command = new DelegateCommandEx(SaveEnterpriseLayoutExecute, false);
                        }

                        e.ActionList.Add(saveEnterpriseLayoutMenuItem);
                    }

                    if (workspaceView.AllowRestoreEnterpriseLayout)
                    {
                        var restoreEnterpriseLayoutItemFactory = new FrameworkElementFactory(typeof(PurchasableContentControl));
                        restoreEnterpriseLayoutItemFactory.SetValue(PurchasableContentControl.PurchasableFeatureProperty, PurchasableFeaturesEx.Additional1);
                        restoreEnterpriseLayoutItemFactory.SetValue(PurchasableContentControl.ContentMarginProperty, new Thickness(0, 2, 20, 0));
                        restoreEnterpriseLayoutItemFactory.SetValue(ContentControl.ContentProperty, ProjectResources.RestoreEnterpriseLayoutMenuItemCaption);

                        var restoreEnterpriseLayoutMenuItem =
                            new BarButtonItem
                            {
                                Name = "restoreEnterpriseLayout",
                                ContentTemplate = new DataTemplate { VisualTree = restoreEnterpriseLayoutItemFactory }
                            };

                        if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.Additional1))
                        {
                            // Restore uses RestoreEnterpriseLayoutCanExecute, so the item can be
                            // shown yet disabled when the view reports it cannot restore.
                            restoreEnterpriseLayoutMenuItem.Command = new DelegateCommandEx(RestoreEnterpriseLayoutExecute, RestoreEnterpriseLayoutCanExecute, false);
                        }
                        
                        e.ActionList.Add(restoreEnterpriseLayoutMenuItem);
                    }

                    if (workspaceView.AllowDeleteEnterpriseLayout)
                    {
                        var deleteEnterpriseLayoutItemFactory = new FrameworkElementFactory(typeof(PurchasableContentControl));
                        deleteEnterpriseLayoutItemFactory.SetValue(PurchasableContentControl.PurchasableFeatureProperty, PurchasableFeaturesEx.Additional1);
                        deleteEnterpriseLayoutItemFactory.SetValue(PurchasableContentControl.ContentMarginProperty, new Thickness(0, 2, 20, 0));
                        deleteEnterpriseLayoutItemFactory.SetValue(ContentControl.ContentProperty, ProjectResources.DeleteEnterpriseLayoutMenuItemCaption);

                        var deleteEnterpriseLayoutMenuItem =
                            new BarButtonItem
                            {
                                Name = "deleteEnterpriseLayout",
                                ContentTemplate = new DataTemplate { VisualTree = deleteEnterpriseLayoutItemFactory }
                            };

                        if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.Additional1))
                        {
                            // Delete uses DeleteEnterpriseLayoutCanExecute, so the item can be
                            // shown yet disabled when the view reports it cannot delete.
                            deleteEnterpriseLayoutMenuItem.Command = new DelegateCommandEx(DeleteEnterpriseLayoutExecute, DeleteEnterpriseLayoutCanExecute, false);
                        }

                        e.ActionList.Add(deleteEnterpriseLayoutMenuItem);
                    }
                }  
            }          
        }
        #endregion

        /// <summary>
        /// Cancels Float operations for panels whose content type's simple name is "GeocoderView";
        /// the check is by name string, so any type with that simple name is affected.
        /// </summary>
        private void HostControl_DockOperationStarting(object sender, DockOperationStartingEventArgs e)
        {
            //This method will prevent the user from undocking and dragging a view
            if (e.DockOperation == DockOperation.Float)
            {
                var documentPanel = e.Item as DocumentPanel;
                if ( documentPanel?.Content != null 
                    && documentPanel.Content.GetType().Name == "GeocoderView")
                {
                        e.Cancel = true; 
                }
            }
        }

        #region hostControl_DockItemActivated

        /// <summary>
        /// Handles Dock Manager item activation events
        /// Until a view is fully loaded, its View model won't get notified about activation event
        /// </summary>
        void hostControl_DockItemActivated(object sender, DockItemActivatedEventArgs e)
        {
            // Only handle the original event and not the bubbled one
            if (e.Source != sender)
            {
                // The event also arrives bubbled from other sources; only the one raised by the
                // host itself is handled.
                return;
            }

            BaseLayoutItem item = e.Item;
            if (item != null)
            {
                // Two-phase handling: the first activation of an item holding an IWorkspaceView
                // only sets isViewLoaded, and later activations call OnActivate. E.g. a new
                // panel's first activation sets the flag, and the second notifies the view.
                if ((bool)item.GetValue(isViewLoaded))
                {
                    ContentItem c = e.Item as ContentItem;
                    // A loaded item whose content has been cleared, as CloseView does, is ignored.
                    if (c == null || c.Content ==  null)
                    {
                        return;
                    }

                    IWorkspaceView view = GetContainedView(item) as IWorkspaceView;
                    if (view == null)
                    {
                        CustomLogger.LogError(String.Format("GetContainedView did not return view of type IWorkspaceView for item name {0} of type {1}. Unable to activate Dock Item", item.Name, item.GetType().Name));                        
                        return;
                    }

                    // OnActivate is called only when RegionTool returns a non-empty result for the
                    // view.
                    if (!string.IsNullOrEmpty(RegionTool.ViewExistsInRegion(view)))
                    {
                        view.OnActivate();
                    }
                }
                else if (GetContainedView(item) is IWorkspaceView)
                {
                    // Attach on Activation listener if it wasn't set before and return
                    item.SetValue(isViewLoaded, true);
                }
            }
        }
        #endregion
    }
}
