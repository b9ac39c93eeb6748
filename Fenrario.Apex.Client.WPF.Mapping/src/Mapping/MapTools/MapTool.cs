/*
 * Base for interactive map tools. The map control passes mouse and key input to the virtual
 * handlers as coordinates or key arguments, and each handler returns a bool to the caller. The
 * tool's layers are added to and removed from the map's foreground layers by ActivateMapLayers and
 * DeactivateMapLayers. The View setter moves the Canceled subscription from the old view model to
 * the new one, so both the view's Cancel command and the Escape key clear Map.MapTool and raise
 * Canceled. Map must be set before activation, Escape or a view cancel, because all of these
 * dereference it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.MapTools
{
    /// <summary>
    /// Base class for tools to do interaction work under map.
    /// </summary>
    public class MapTool
    {
        #region Private Members

        /// <summary>
        /// Backing field for View; changing it only through the setter keeps the Canceled
        /// subscription attached to the current view model.
        /// </summary>
        private MapToolView _view;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public MapTool()
        {
            // Starts empty; derived tools such as TapeMeasureTool add their layers to it in their
            // constructors, and activation and deactivation walk it in order.
            MapLayers = new List<MapLayer>();
        }

        #endregion

        #region Protected Properties

        /// <summary>
        /// Gets the map on which the tool is operating.
        /// </summary>
        protected internal MapControl Map { get; set; }

        /// <summary>
        /// Gets the map layers being controlled by the tool.
        /// </summary>
        protected List<MapLayer> MapLayers
        {
            get;
            // Private setter: derived classes can add layers to the list but cannot replace the
            // list itself.
            private set;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the view for the map tool.
        /// </summary>
        public MapToolView View
        {
            get { return _view; }
            protected set
            {
                // Assigning the same view again leaves the subscription untouched.
                if (_view != value)
                {
                    if (_view != null && _view.ViewModel != null)
                    {
                        // Detach from the old view model first, so a replaced view can no longer
                        // cancel this tool.
                        _view.ViewModel.Canceled -= HandleCanceled;
                    }
                    _view = value;
                    if (_view != null && _view.ViewModel != null)
                    {
                        // A view whose DataContext is not a MapToolViewModel gets no subscription
                        // and cannot cancel the tool.
                        _view.ViewModel.Canceled += HandleCanceled;
                    }
                }
            }
        }

        /// <summary>
        /// Gets the default cursor Map tool should use.
        /// </summary>
        public Cursor Cursor { get; protected set; }

        /// <summary>
        /// Gets the native map selection mode Map tool is operating on.
        /// </summary>
        public MapSelectionMode SelectionMode { get; protected set; }

        #endregion

        #region Events

        /// <summary>
        /// The Canceled event is fired to notify subscribers that MapTool has been cancelled and no longer in use.
        /// </summary>
        public event Action<MapTool> Canceled;

        #endregion

        #region Event Handling Methods

        public virtual bool HandlePreviewMouseLeftButtonDown(Coordinate coordinate)
        {
            return false;
        }

        public virtual bool HandlePreviewMouseRightButtonDown(Coordinate coordinate)
        {
            return false;
        }

        public virtual bool HandlePreviewMouseLeftButtonUp(Coordinate coordinate)
        {
            return false;
        }

        /// <summary>
        /// Unlike the other base handlers, this one returns true.
        /// </summary>
        public virtual bool HandleMouseRightButtonUp(Coordinate coordinate)
        {
            return true;
        }

        public virtual bool HandlePreviewMouseMove(Coordinate coordinate)
        {
            return false;
        }

        public virtual bool HandlePreviewMouseDoubleClick(Coordinate coordinate)
        {
            return false;
        }

        public virtual bool HandlePreviewKeyDown(KeyEventArgs e)
        {
            // Escape takes the same path as the view's Cancel command, but the key event is still
            // reported as false.
            if (e.Key == Key.Escape)
            {
                HandleCanceled(this, new EventArgs());
            }
            return false;
        }

        public virtual bool HandleMapClicked(Coordinate coordinate)
        {
            return false;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Adds each layer not already in Map.ForegroundLayers and turns on drawing for a DrawLayer
        /// or editing for an EditLayer. Layers already present are skipped, so their enable flags
        /// are left as they are. UpdateOverlays runs only if at least one layer was added; a second
        /// call with every layer already present does nothing.
        /// </summary>
        internal void ActivateMapLayers()
        {
            var activated = false;
            foreach (var mapLayer in MapLayers)
            {
                if (!Map.ForegroundLayers.Contains(mapLayer))
                {
                    Map.ForegroundLayers.Add(mapLayer);
                    activated = true;

                    if (mapLayer is DrawLayer)
                    {
                        (mapLayer as DrawLayer).DrawingEnabled = true;
                    }
                    else if (mapLayer is EditLayer)
                    {
                        (mapLayer as EditLayer).EditingEnabled = true;
                    }
                }
            }

            if (activated == true)
            {
                Map.UpdateOverlays();
            }
        }

        /// <summary>
        /// Turns off drawing or editing, empties the Items of a MapItemLayer (so measured paths and
        /// labels are discarded), then removes the layer from the map. Unlike activation, this
        /// method does not call UpdateOverlays.
        /// </summary>
        internal void DeactivateMapLayers()
        {
            foreach (var mapLayer in MapLayers)
            {
                // The MapItemLayer branch is reached only for layers that are neither a DrawLayer
                // nor an EditLayer.
                if (mapLayer is DrawLayer)
                {
                    (mapLayer as DrawLayer).DrawingEnabled = false;
                }
                else if (mapLayer is EditLayer)
                {
                    (mapLayer as EditLayer).EditingEnabled = false;
                }
                else if (mapLayer is MapItemLayer)
                {
                    (mapLayer as MapItemLayer).Items.Clear();
                }

                if (Map.ForegroundLayers.Contains(mapLayer))
                {
                    Map.ForegroundLayers.Remove(mapLayer);
                }
            }
        }

        /// <summary>
        /// Map.MapTool is cleared before Canceled is raised, so subscribers already see the map
        /// without this tool.
        /// </summary>
        private void HandleCanceled(object sender, EventArgs e)
        {
            Map.MapTool = null;
            if (Canceled != null)
            {
                Canceled(this);
            }
        }

        #endregion
    }
}
