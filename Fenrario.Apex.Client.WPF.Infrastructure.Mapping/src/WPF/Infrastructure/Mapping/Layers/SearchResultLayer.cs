using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Events;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class SearchResultLayer : MappableItemLayer
    {
        #region Fields

        /// <summary>
        /// The popup showing the clicked search result.
        /// </summary>
        private readonly MapSearchResultPopup _popup;
        
        #endregion

        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="SearchResultLayer"/> class.
        /// </summary>
        public SearchResultLayer() : base(false)
        {
            AllowHitTesting = true;
            AddStyle(new MarkerStyle(), 1, 20);
            AddMapItemBuilder<MapLocalSearchResultData>(ConvertSerachResult);
            HitTestMargin = new Thickness(8, 30, 8, 0);

            // One popup is reused for every result, and opening it again shows the most recently
            // clicked one.
            _popup = new MapSearchResultPopup();

        }
        #endregion

        #region Methods

        protected override void OnParentControlChanged(MapControl parentControl)
        {
            // Handlers are attached on every parent change, and this method reads the
            // ParentControl property rather than the argument.
            ParentControl.MapClicked += ParentControl_MapClicked;
            ParentControl.IsVisibleChanged += ParentControl_IsVisibleChanged;
        }

        private void ParentControl_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            MapControl mapControl = sender as MapControl;

            if (mapControl != null)
            {
                // Hiding the map also closes the popup, so it never stays open over a hidden map.
                if (!mapControl.IsVisible)
                {
                    _popup.Close();
                }
            }
        }

        /// <summary>
        /// Converts a search result into a map point.
        /// </summary>
        /// <param name="searchResult">The search result to convert.</param>
        /// <returns>The map point of the result's location.</returns>
        private List<MapItem> ConvertSerachResult(MapLocalSearchResultData searchResult)
        {
            return new List<MapItem> { new MapPoint(searchResult.Location.ToSpatial()) };
        }

        /// <summary>
        /// Handles the ParentControl_MapClicked event.
        /// </summary>
        /// <param name="sender">The map control.</param>
        /// <param name="e">The click details.</param>
        private void ParentControl_MapClicked(object sender, MapClickedEventArgs e)
        {
            // Clicks on empty map or on other item types, and any click while the layer has no
            // items, close the popup.
            if (GetAllMappables().Any() && e.Mappable is MapLocalSearchResultData)
            {
                // The type check above means this cast always succeeds.
                _popup.SearchResultView.Result = (MapLocalSearchResultData)e.Mappable;
                _popup.Open();
            }
            else
            {
                _popup.Close();
            }

        }
        #endregion
    }
}
