/*
 * Static helpers that place Prism views into regions based on the interface each view implements,
 * and later find, deactivate, remove or describe them. AddView picks a region from the view's
 * interface, initializes the view, then adds and activates it. RemoveView, DeactivateView and
 * ViewExistsInRegion work the region out again from the view through GetRegionNameByViewType. All
 * methods share one region manager and one logger, both resolved when the class is first used. A
 * missing region or an unsupported view is logged and leads to an early return, a null or a false
 * result rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools
{
    /// <summary>
    /// Collection of helper methods for using Prism's <see cref="IRegionManager"/> and related systems. 
    /// </summary>
    public static class RegionTool
    {
        /// <summary>
        /// Both fields are set in the static initializer, so the service locator must already
        /// supply IRegionManager and ICustomLogger before any member of this class is first used;
        /// otherwise the type fails to initialize.
        /// </summary>
        private static readonly IRegionManager _regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
        private static readonly ICustomLogger _logger = ServiceLocator.Current.GetInstance<ICustomLogger>();

        // regions names
        public const string WorkspaceRegion = "WorkspaceRegion";
        /// <summary>
        /// These names are the keys used to look regions up in the region manager, so they must
        /// match the names the regions were registered under.
        /// </summary>
        public const string PeripheralRegion = "PeripheralRegion";
        public const string ModalDialogRegion = "ModalDialogRegion";
        public const string DialogRegion = "DialogRegion";

        /// <summary>
        /// Removes a <see cref="IRegionView"/> from its designated <see cref="IRegion"/>.
        /// </summary>
        public static void RemoveView(IRegionView view)
        {
            using (_logger.CreateDebugScope(MethodInfo.GetCurrentMethod()))
            {
                var region = GetRegionNameByViewType(view);

                // Only the view's designated region is checked; a view of an unsupported type, or
                // one not present in that region, is logged and left alone.
                if (string.IsNullOrEmpty(ViewExistsInRegion(view)))
                {
                    _logger.LogError("Cannot remove view. It does not exist in a region", true);
                    return;
                }

                // Exceptions thrown by the region during removal are logged and swallowed, so
                // callers such as RemoveAllViews keep going.
                try
                {
                    _regionManager.Regions[region].Remove(view);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex.ToString(), true);
                }
            }
        }

        /// <summary>
        /// Removes all views from all regions.
        /// </summary>
        public static void RemoveAllViews()
        {
            if (RegionsCollectionExists())
            {
                foreach (var region in _regionManager.Regions)
                {
                    var views = region.Views;
                    if (views != null)
                    {
                        // The views are copied to an array first because RemoveView changes the
                        // region's collection while this loop walks it.
                        foreach (IRegionView view in views.ToArray())
                        {
                            // Peripheral views marked IsFixed stay in place; every other view,
                            // including non-peripheral ones, is removed.
                            var peripheralView = view as IPeripheralView;
                            if (peripheralView == null || !peripheralView.IsFixed)
                                RemoveView(view);
                        }
                    }
                }
            }
            else
            {
                _logger.LogError("Cannot remove all views. Regions collection does not exist", true);
            }
        }

        /// <summary>
        /// Gets the collection of all views for the specified region.
        /// </summary>
        public static IViewsCollection GetViews(string regionName)
        {
            // Returns null rather than an empty collection when the region is missing, so callers
            // must check for null, as WorkspaceContainerViewExists does.
            if (RegionExists(regionName))
            {
                return _regionManager.Regions[regionName].Views;
            }
            else
            {
                _logger.LogError(string.Format("Cannot get views collection for {0} as the region does not exist", regionName), true);
                return null;
            }
        }

        /// <summary>
        /// Gets the collection of active views for the specified region.
        /// </summary>
        /// <remarks>Use this instead of GetViews() if you are seeing missing views for regions.</remarks>
        public static IViewsCollection GetActiveViews(string regionName)
        {
            // Same as GetViews but limited to views the region has activated, and a missing region
            // is logged only as a warning.
            if (RegionExists(regionName))
            {
                return _regionManager.Regions[regionName].ActiveViews;
            }
            else
            {
                _logger.LogWarning(string.Format("Cannot get active views collection for {0} as the region does not exist", regionName));
                return null;
            }
        }
        
        /// <summary>
        /// Returns the region's name the specified view is found in. Null if not found.
        /// </summary>
        public static string ViewExistsInRegion(IRegionView view)
        {
            // Only the region that the view's type maps to is searched, so a view placed in any
            // other region reports null here.
            var region = GetRegionNameByViewType(view);

            if (RegionExists(region) && _regionManager.Regions[region].Views != null && _regionManager.Regions[region].Views.Contains(view))
            {
                return region;
            }
            return null;
        }

        /// <summary>
        /// Returns True if View with given <see cref="Type"/> exists in given <paramref name="regionName"/>.
        /// </summary>
        public static bool ViewTypeExistsInRegion(Type viewType, string regionName)
        {
            // Only active views are scanned, and views that don't implement IViewActivationAware
            // never count as a match.
            var views = GetActiveViews(regionName);
            if (views != null)
            {
                foreach (var view in views)
                {
                    if (view is IViewActivationAware && ((IViewActivationAware)view).CompareViews(viewType, null))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        
        /// <summary>
        /// Activates an instance of a given view in the view's designated region.
        /// </summary>
        public static void AddView(IRegionView view, object parameter = null)
        {
            // IPeripheralView is tested first here, so a view implementing it together with
            // another of these interfaces is added to PeripheralRegion; dialog views receive no
            // parameter.
            if (view is IPeripheralView)
            {
                AddViewToPeripheralRegion(view as IPeripheralView, parameter);
            }
            else if (view is IWorkspaceView)
            {
                AddViewToWorkspaceRegion(view as IWorkspaceView, parameter);
            }
            else if (view is IDialogView)
            {
                AddViewToModalDialogRegion(view as IDialogView);
            }
            else
            {
                _logger.LogError("View cannot be added. Incorrect interface", true);
            }
        }
        
        /// <summary>
        /// Deactivates given view in its designated region.
        /// </summary>
        public static void DeactivateView(IRegionView view)
        {
            // A null or empty result covers both a view of an unsupported type and a view that is
            // not in its designated region.
            var region = ViewExistsInRegion(view);
            if(string.IsNullOrEmpty(region)) {
                _logger.LogError("Cannot deactivate view. Not found in any region", true);
                return;
            }

            _regionManager.Regions[region].Deactivate(view);
        }

        /// <summary>
        /// Returns true if RegionManager has a region with the specified name.
        /// </summary>
        public static bool RegionExists(string regionName)
        {
            // Each miss is logged as a warning, so callers such as GetViews log a second message
            // for the same missing region.
            if (_regionManager.Regions != null && _regionManager.Regions.ContainsRegionWithName(regionName))
            {
                return true;
            }
            _logger.LogWarning(string.Format("Region {0} does not exist in Region Manager", regionName));

            return false;
        }

        /// <summary>
        /// Returns multi-lined description of all active region views for diagnostics.
        /// </summary>
        public static string DescribeAllViewsForDiagnostics()
        {
            if (RegionsCollectionExists())
            {
                var sb = new StringBuilder();
                // The output starts with a line break; for example, two described views give a
                // blank line, then "*** View 1 Open in WorkspaceRegion: ..." on its own line, then
                // "*** View 2 Open in PeripheralRegion: ..." with no trailing newline.
                sb.AppendLine();
                var viewNum = 0;

                foreach (var region in _regionManager.Regions)
                {
                    var views = region.Views;
                    if (views != null)
                    {
                        foreach (IRegionView view in views)
                        {
                            var desc = view.DescribeViewForDiagnostics();
                            // Views with a blank description are skipped and don't take a number,
                            // so the numbering stays consecutive.
                            if (!string.IsNullOrWhiteSpace(desc))
                            {
                                var viewStr = string.Format("*** View {0} Open in {1}: {2}", ++viewNum, region.Name, desc);
                                // The last-entry test compares against the last view of the last
                                // region; if that view was skipped for a blank description, the
                                // entry written before it keeps its newline.
                                if (ReferenceEquals(region, _regionManager.Regions.Last())
                                    && ReferenceEquals(view, views.Last()))
                                {
                                    sb.Append(viewStr); //don't append a newline if this is the last view
                                }
                                else
                                {
                                    sb.AppendLine(viewStr);
                                }
                            }
                        }
                    }
                }

                if (viewNum == 0)
                {
                    sb.Append("*** No Open Views");
                }

                return sb.ToString();
            }

            // When the regions collection is null, nothing is described and an empty string is
            // returned.
            return string.Empty;
        }

        /// <summary>
        /// Returns the name of the <see cref="IRegion"/> a <see cref="IRegionView"/> should belong to.
        /// </summary>
        private static string GetRegionNameByViewType(IRegionView view)
        {
            // Because IWorkspaceView is checked first, a view implementing it together with
            // another view interface resolves to WorkspaceRegion.
            if (view is IWorkspaceView) //Check for more base interface before more specific ones
                return WorkspaceRegion;
            else if (view is IPeripheralView)
                return PeripheralRegion;
            else if (view is IDialogView)
                return ModalDialogRegion;

            // Unsupported types get an empty region name after the error is logged.
            _logger.LogError(string.Format("Invalid implementation for view of type {0}. Not region assigned for this type.", view.GetType().ToString()), true);
            return string.Empty;
        }

        private static void AddViewToModalDialogRegion(IDialogView view)
        {
            // The close request is hooked before the view is added, so when the dialog's view
            // model raises RequestClose the handler deactivates the view through DeactivateView.
            if (view.DialogViewModel != null)
                view.DialogViewModel.RequestClose += DialogViewModel_RequestClose;

            AddViewToRegion(ModalDialogRegion, view);

            RemoveView(view);
        }

        private static void AddViewToWorkspaceRegion(IWorkspaceView view, object parameter = null)
        {
            // Before a workspace view is added, a workspace container view resolved from the
            // service locator is put into PeripheralRegion if no view there is one; that container
            // is initialized with a null parameter.
            if (!WorkspaceContainerViewExists())
                AddViewToPeripheralRegion(ServiceLocator.Current.GetInstance<IWorkspaceContainerView>());

            // Initialize runs before the view enters the region, so the view is set up by the time
            // the region activates it.
            view.Initialize(parameter);

            AddViewToRegion(WorkspaceRegion, view);
        }

        private static void AddViewToPeripheralRegion(IPeripheralView view, object parameter = null)
        {
            view.Initialize(parameter);

            AddViewToRegion(PeripheralRegion, view);
        }

        private static void AddViewToRegion(string regionName, IRegionView view)
        {
            // If the region is missing, the view has already been initialized but is never added,
            // and only the warning from RegionExists records this.
            if (RegionExists(regionName))
            {
                _regionManager.AddToRegion(regionName, view);
                // AddToRegion places the view, and Activate then marks it active in the region,
                // which is what GetActiveViews and ViewTypeExistsInRegion read.
                _regionManager.Regions[regionName].Activate(view);
            }
        }

        private static bool RegionsCollectionExists()
        {
            if (_regionManager.Regions != null)
            {
                return true;
            }
            _logger.LogError("RegionManager's Regions collection cannot be null", true);            
            return false;
        }

        private static bool WorkspaceContainerViewExists()
        {
            // Every view in PeripheralRegion is searched, active or not; a missing region gives
            // false, which makes AddViewToWorkspaceRegion add a container.
            var peripheralViews = GetViews(PeripheralRegion);
            if (peripheralViews != null)
            {
                foreach (var peripheralView in peripheralViews)
                {
                    if ((IPeripheralView)peripheralView is IWorkspaceContainerView)
                        return true;
                }
            }
            return false;
        }

        private static void DialogViewModel_RequestClose(object view)
        {
            // The argument is the object the view model passes with RequestClose; anything that
            // isn't an IRegionView is logged and ignored, and an IRegionView is deactivated.
            var regionView = view as IRegionView;
            if (regionView == null)
            {
                _logger.LogError("View requested to be closed must implement IRegionView", true);
                return;
            }

            DeactivateView(regionView);
        }
    }
}
