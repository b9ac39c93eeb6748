using System;
using System.Collections.Generic;
using System.Windows;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Layout.Core;
using Microsoft.Practices.Prism.Regions;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// The WorkspaceDockingManager view class
    /// </summary>
    public class WorkspaceContainerView : BaseDockLayoutManager, IWorkspaceContainerView
    {
        #region Constructor

        /// <summary>
        /// Default constructor
        /// </summary>
        public WorkspaceContainerView()
        {
            this.Name = "WorkspaceDockManager";
            this.FloatingMode = FloatingMode.Desktop;
            this.ClosedPanelsBarVisibility = DevExpress.Xpf.Docking.Base.ClosedPanelsBarVisibility.Auto;
            this.VerticalAlignment = VerticalAlignment.Stretch;
            // Closing a panel removes it from the layout instead of keeping it in the
            // closed-panels bar.
            this.ClosingBehavior = ClosingBehavior.ImmediatelyRemove;
            // Registers this dock manager as the Prism region "WorkspaceRegion", so views that are
            // added to that region by name are placed in this container.
            this.SetValue(RegionManager.RegionNameProperty, "WorkspaceRegion");
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Contains the view title
        /// </summary>
        public string Title
        {
            // The title is the type name, "WorkspaceContainerView", not a localized caption.
            get { return typeof(WorkspaceContainerView).Name; }
        }

        /// <summary>
        /// Contains a list of dock points where a document can be placed
        /// </summary>
        public List<DockType> AllowedDockPoints
        {
            // A new empty list on every call: no dock points are offered, and callers may change
            // the list without affecting later calls.
            get { return new List<DockType>(); }
        }

        /// <summary>
        /// Tells us if docking is permitted within
        /// </summary>
        public bool AllowDockingWithin
        {
            get { return false; }
        }

        /// <summary>
        /// Contains the documents default dock location
        /// </summary>
        public DockType DefaultDockLocation
        {
            get { return DockType.None; }
        }

        /// <summary>
        /// Tells us what peripheral view perspective we are dealing with
        /// </summary>
        public PeripheralViewPerspective Perspective { get; set; }

        /// <summary>
        /// Allows this view to be considered a fixed member of the workspace dockmanager
        /// </summary>
        public bool IsFixed
        {
            // Always true, so the workspace treats this container as a permanent member.
            get { return true; }
        }

        /// <summary>
        /// Returns the configuration for the peripheral view (used for saving purposes)
        /// </summary>
        public string ConfigurationData
        {
            // This container saves no configuration of its own, so an empty string is returned.
            get { return String.Empty; }
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Bring to front event
        /// </summary>
        public event EventHandler RequestBringToFront;

        /// <summary>
        /// Handles bring to front events
        /// </summary>
        /// <param name="parameter"></param>
        public void BringToFront(object parameter)
        {
        }

        /// <summary>
        /// Compare views to ensure we don't add doubles
        /// </summary>
        /// <param name="viewType"></param>
        /// <param name="parameter"></param>
        /// <returns>bool</returns>
        public bool CompareViews(Type viewType, object parameter)
        {
            // True when viewType is this class or a base class or interface of it. The parameter
            // is ignored, so any request for a matching type counts as a duplicate.
            if (viewType.IsAssignableFrom(this.GetType()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Initializes the view
        /// </summary>
        /// <param name="parameter"></param>
        public void Initialize(object parameter)
        {
        }

        public string DescribeViewForDiagnostics()
        {
            return null;
        }

        #endregion
    }
}
