using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Views.Common;
using System;
using System.ComponentModel;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Views
{

    /// <summary>
    /// Interaction logic for StreetEditView.xaml
    /// </summary>
    public partial class StreetEditView : BaseDialogView,
        ITabbed
    {
        private readonly IMapService _mapService;

        #region Constructors
        /// <summary>
        /// Instantiates a new instance of StreetEditView
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="mapService"></param>
        public StreetEditView(StreetEditViewModel viewModel, IMapService mapService)
        {
            InitializeComponent();

            // In the designer no view model is assigned, so ViewModel stays null there.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = viewModel;

                //Make window resizable
                IsResizingAllowed = true;

            }

            // Assigned in every mode, including the designer.
            _mapService = mapService;
        }

        #endregion Constructors

        public override void Close()
        {
            // The map view is closed before the dialog itself.
            BaseMapView.Close();
            base.Close();
        }

        private void ArcEditLayer_MovingCoordinate(Coordinate coordinate)
        {
            // A node being dragged stops counting as an endpoint. If it snaps again, it is added
            // back.
            ViewModel.ArcEditEndpointNodes.Remove(coordinate);
        }

        private Fenrario.Base.Spatial.Coordinate? ArcEditLayer_PreviewNewCoordinate(PreviewNewCoordinateArgs previewArgs)
        {
            // Snapping depends on the current viewport and zoom level, so the same point may snap
            // differently at another zoom.
            return SnapToClosestArc.PreviewNewCoordinate(previewArgs, ViewModel.CurrentViewport, ViewModel.CurrentZoomLevel, _mapService);
        }

        private void ArcEditLayer_AddSnapToNode(Fenrario.Base.Spatial.Coordinate snapToCoordinate)
        {
            // Wraps the spatial coordinate in the model Coordinate that the endpoint list holds.
            ViewModel.ArcEditEndpointNodes.Add(new Coordinate(snapToCoordinate));
        }

        #region Properties
        /// <summary>
        /// Provides access to the view model
        /// </summary>
        public StreetEditViewModel ViewModel
        {
            // Null when DataContext is not a StreetEditViewModel, as in the designer.
            get { return DataContext as StreetEditViewModel; }
            set { DataContext = value; }
        }

        #endregion Properties

        /// <summary>
        /// Called when is visual parent.
        /// </summary>
        /// <param name="oldParent">The old parent.</param>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);
            // Only a direct Window parent gets the handler. When the view is nested inside another
            // element, Parent is not a Window.
            Window window = Parent as Window;
            if (window != null)
            {
                window.ContentRendered += window_ContentRendered;
            }
        }

        private void window_ContentRendered(object sender, EventArgs e)
        {
            var window = sender as Window;
            //For some reason we need to have this to fix a listview issue that
            //causes the scrubber to not load the correct values on the first load
            if (window != null && window.SizeToContent != SizeToContent.Manual)
            {
                // After the first render the window stops following its content's size, so later
                // content changes do not resize it.
                window.SizeToContent = SizeToContent.Manual;
            }
        }

        #region ITabbed Members

        /// <summary>
        /// Selects the default tab
        /// </summary>
        public void SelectDefaultTab()
        {
            // An empty tab control has no index 0 to select.
            if (tabControl.HasItems)
                tabControl.SelectedIndex = 0;
        }

        /// <summary>
        /// Gets the tab control.
        /// </summary>
        public DevExpress.Xpf.Core.DXTabControl TabControl
        {
            get { return tabControl; }
        }

        #endregion


    }
}
