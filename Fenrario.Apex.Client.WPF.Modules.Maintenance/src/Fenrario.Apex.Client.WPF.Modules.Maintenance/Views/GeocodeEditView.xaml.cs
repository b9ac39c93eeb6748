/*
 * Code-behind for a map-based geocode editor that keeps the embedded map and the geocode view
 * model in step. The constructor hooks the map's click event and this view's DataContextChanged
 * event, and hides the map options button. Map clicks pass their coordinate to the view model only
 * while coordinate editing is enabled. When the view loads, and each time the view model raises
 * GeocodeChanged, the map is fitted to the view model's markers. Close shuts down the embedded map
 * view before the base view.
 */
using System;
using System.Windows;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
using Fenrario.Apex.Client.WPF.Mapping.Events;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    public partial class GeocodeEditView : BaseEntityView
    {
        public GeocodeEditView()
        {
            InitializeComponent();

            BaseMapView.BaseMap.MapClicked += BaseMapView_MapClicked;
            this.DataContextChanged += GeocodeEditView_DataContextChanged;

            BaseMapView.BaseMap.ShowMapOptionsButton = false;
        }

        public override void Close()
        {
            // The embedded map view is closed first so it is shut down together with this view.
            BaseMapView.Close();
            base.Close();
        }

        protected IGeocodeViewModel ViewModel
        {
            // The as-cast yields null whenever DataContext is not an IGeocodeViewModel.
            get { return DataContext as IGeocodeViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Locate address on the map
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void BaseMapView_MapClicked(object sender, MapClickedEventArgs e)
        {
            // Clicks made while coordinate editing is off are ignored and do not move the marker.
            if (ViewModel.CoordinateEditingEnabled)
            {
                ViewModel.OnMapMarkerLocationChanged(e.Coordinate);
            }
        }

        private void BaseEntityView_Loaded(object sender, RoutedEventArgs e)
        {
            if (ViewModel != null)
            {
                // The fit runs only when there is at least one marker, so an empty marker list
                // leaves the map's current extent unchanged.
                if (ViewModel.Markers.Count > 0)
                {
                    BaseMapView.BaseMap.ViewModel.Fit(ViewModel.Markers, false, true);
                }
            }
        }

        private void GeocodeEditView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                // A handler is added each time a non-null DataContext is assigned.
                ViewModel.GeocodeChanged += ViewModel_GeocodeChanged;
            }
        }

        void ViewModel_GeocodeChanged(object sender, EventArgs e)
        {
            BaseMapView.BaseMap.ViewModel.Fit(ViewModel.Markers, false, true);
        }
    }
}
