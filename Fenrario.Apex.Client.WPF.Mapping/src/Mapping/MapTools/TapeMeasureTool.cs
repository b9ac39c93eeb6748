/*
 * Tape-measure map tool: a path is drawn on a DrawLayer in Line mode, and every change to that
 * line recomputes the total and last-segment distances in the view model and drops a distance
 * label at the midpoint of each finished segment. Releasing the right mouse button opens a context
 * menu to undo the last point, complete the current path, or cancel. Completing moves the line and
 * its labels to the completed-path layers and adds the line's length to a running total, so
 * several paths add up to one total. PointPath lengths are treated as miles, converted to the
 * chosen unit and rounded to two decimals.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Base.Spatial;
using Fenrario.Apex.Client.WPF.Mapping.MapTools.Resources;
using Fenrario.Base.Measurement;
using ThinkGeo.MapSuite.Core;
using DistanceUnit = Fenrario.Base.Measurement.DistanceUnit;

namespace Fenrario.Apex.Client.WPF.Mapping.MapTools
{
    /// <summary>
    /// Tape measure tool that lets the user interactively select locations on the map.
    /// </summary>
    public class TapeMeasureTool : MapTool
    {
        #region Private Fields

        private ContextMenu _contextMenu;
        /// <summary>
        /// Sum of all completed paths, already in the display unit and rounded. The current path's
        /// length is added to it to give TotalDistance.
        /// </summary>
        private double _completedPathDistance;
        private readonly DistanceUnit _distanceUnit;
        /// <summary>
        /// Holds the path currently being drawn; its Item is null between paths.
        /// </summary>
        private readonly DrawLayer _drawLayer;
        /// <summary>
        /// Segment labels for the current path, one per segment except the last.
        /// TapeMeasureLayerItemChanged and the undo command keep it in step with the line.
        /// </summary>
        private readonly MapItemLayer _labelLayer;
        /// <summary>
        /// Receives each completed path as a MapLine; its items are cleared when the tool is
        /// deactivated.
        /// </summary>
        private readonly MapItemLayer _completedPathLayer;
        private readonly MapItemLayer _completedPathLabelLayer;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes/Instantiates new DistanceMapTool instance.
        /// </summary>
        public TapeMeasureTool(DistanceUnit distanceUnit = DistanceUnit.Miles)
        {
            _distanceUnit = distanceUnit;
            // This tool uses no native map selection.
            SelectionMode = MapSelectionMode.None;
            // Completed path layer
            var style = new StaticLineStyle
                        {
                            Color = GeoColors.SteelBlue,
                            Width = 6f
                        };
            var labelStyle = new StaticLabelStyle
                             {
                                 FontStyle = MapFontStyle.Bold
                             };
            // Completed paths use the same steel-blue line style, 6 wide, as the path being drawn,
            // at half opacity.
            _completedPathLayer = new MapItemLayer(true) { Opacity = 0.5 };
            _completedPathLayer.AddStyle(style, 1, 20);
            MapLayers.Add(_completedPathLayer);
            _completedPathLabelLayer = new MapItemLayer(true);
            _completedPathLabelLayer.AddStyle(labelStyle, 1, 20);
            MapLayers.Add(_completedPathLabelLayer);

            // current patch layer layer
            _drawLayer = new DrawLayer
                         {
                             DrawMode = DrawMode.Line,
                             Opacity = 0.5,
                             CompleteDrawOnDoubleClick = false,
                         };
            _drawLayer.AddStyle(style);
            // Every change to the drawn line drives the distance and label updates.
            _drawLayer.ItemChanged += TapeMeasureLayerItemChanged;
            MapLayers.Add(_drawLayer);

            _labelLayer = new MapItemLayer(true);
            _labelLayer.AddStyle(labelStyle, 1, 20);
            MapLayers.Add(_labelLayer);
            var view = new TapeMeasureToolView();
            // Assigning View also hooks the view model's Canceled event to MapTool's cancel
            // handling.
            View = view;
            (View.ViewModel as TapeMeasureToolViewModel).DistanceUnit = _distanceUnit;
            InitializeContextMenu();

            // Builds the cursor from the bytes of an embedded resource.
            Cursor = new Cursor(new MemoryStream(Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.TapeMeasureCursor));
        }

        #endregion

        #region Event Handling Methods

        /// <summary>
        /// Opens the context menu on every right-button release and returns true.
        /// </summary>
        public override bool HandleMouseRightButtonUp(Coordinate coordinate)
        {
            _contextMenu.IsOpen = true;
            return true;
        }

        /// <summary>
        /// Returns true for every double-click. This goes with CompleteDrawOnDoubleClick being
        /// false on the draw layer, so a path is completed through the menu.
        /// </summary>
        public override bool HandlePreviewMouseDoubleClick(Coordinate coordinate)
        {
            return true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Builds three menu items. Undo and Complete are enabled only while the current path has
        /// at least one point; Cancel is always enabled.
        /// </summary>
        private void InitializeContextMenu()
        {
            _contextMenu = new ContextMenu();

            // Undo last point command menu
            var undoLastPointCommand = new DelegateCommandEx(UndoLastPointCommandExecute,
                                                             UndoLastPointCommandCanExecute,
                                                             false);
            var undoLastPointCommandMenuItem = new MenuItem
            {
                Header = Fenrario.Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.UndoLastPoint,
                ToolTip = Fenrario.Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.UndoLastPoint,
                Command = undoLastPointCommand
            };
            _contextMenu.Items.Add(undoLastPointCommandMenuItem);

            // Complete path command menu
            var completePathCommand = new DelegateCommandEx(CompletePathCommandExecute,
                                                            CompletePathCommandCanExecute,
                                                            false);
            var completePathCommandMenuItem = new MenuItem
            {
                Header = Fenrario.Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.CompletePath,
                ToolTip = Fenrario.Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.CompletePath,
                Command = completePathCommand
            };
            _contextMenu.Items.Add(completePathCommandMenuItem);

            // Cancel command menu
            var cancelCommand = new DelegateCommandEx(CancelCommandExecute, false);
            var cancelCommandMenuItem = new MenuItem
            {
                Header = Fenrario.Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.Cancel,
                ToolTip = Fenrario.Apex.Client.WPF.Mapping.MapTools.Resources.TapeMeasureTool.Cancel,
                Command = cancelCommand
            };
            _contextMenu.Items.Add(cancelCommandMenuItem);
        }

        /// <summary>
        /// With more than two points, removes the last point and the last label. Example: three
        /// points give two segments and one label; undo leaves two points and no labels. With two
        /// or fewer points, the whole line is dropped and nothing is added to the completed layers.
        /// </summary>
        private void UndoLastPointCommandExecute()
        {
            var polyline = _drawLayer.Item as MapLine;
            if (polyline != null)
            {
                if (polyline.Points.NumberOfPoints > 2)
                {
                    _drawLayer.RemoveLastPoint();
                    _labelLayer.Items.RemoveAt(_labelLayer.Items.Count - 1);
                }
                else
                {
                    _drawLayer.CompleteDrawing();
                    _drawLayer.Item = null;
                }
            }
        }

        /// <summary>
        /// Only checks the point count; the undo itself acts only when the item is a MapLine.
        /// </summary>
        private Boolean UndoLastPointCommandCanExecute()
        {
            return (GetNumberOfPointsForCurrentPath() > 0);
        }

        /// <summary>
        /// Example: with 1.25 already completed and a current path of 0.5, TotalDistance shows
        /// 1.75, SegmentDistance resets to 0, and the running total becomes 1.75.
        /// </summary>
        private void CompletePathCommandExecute()
        {
            if (_drawLayer.Item != null)
            {
                double lastSegementDistance = 0;

                var polyline = _drawLayer.Item.Shape as PointPath;
                if (polyline != null)
                {
                    if (polyline.NumberOfPoints > 2)
                    {
                        // The final point is dropped only when more than two remain, the same
                        // threshold the undo uses, so a two-point path keeps both points.
                        polyline.RemovePoints(polyline.NumberOfPoints - 1, 1);
                    }

                    lastSegementDistance = GetDistanceInDefaultUnits(polyline.Length());
                    _completedPathLayer.Items.Add(new MapLine(polyline));
                    (View.ViewModel as TapeMeasureToolViewModel).TotalDistance = _completedPathDistance + lastSegementDistance;
                    (View.ViewModel as TapeMeasureToolViewModel).SegmentDistance = 0;
                }

                // Label items are moved by reference into the completed label layer; this must run
                // before the current label layer is cleared below.
                foreach (var mapItem in _labelLayer.Items)
                {
                    _completedPathLabelLayer.Items.Add(mapItem);
                }

                _drawLayer.CompleteDrawing();
                _drawLayer.Item = null;
                _labelLayer.Items.Clear();

                // Updated after the view model total, which was computed from the old value plus
                // this path.
                _completedPathDistance += lastSegementDistance;
            }
        }

        private Boolean CompletePathCommandCanExecute()
        {
            return (GetNumberOfPointsForCurrentPath() > 0);
        }

        /// <summary>
        /// Unlike Escape or the view's Cancel command, this clears Map.MapTool without raising
        /// Canceled.
        /// </summary>
        private void CancelCommandExecute()
        {
            Map.MapTool = null;
        }

        /// <summary>
        /// Each segment is rounded before summing. Example: segments of 0.123 and 0.456 miles give
        /// 0.12 + 0.46 = 0.58, added to the completed distance. SegmentDistance shows only the last
        /// segment.
        /// </summary>
        private void TapeMeasureLayerItemChanged()
        {
            var stateView = View as TapeMeasureToolView;
            if (stateView != null &&
                _drawLayer.Item != null)
            {
                var polyline = _drawLayer.Item.Shape as PointPath;
                if (polyline != null)
                {
                    var segments = polyline.GetSegements().ToList();
                    var totalDistance = segments.Sum(segment => GetDistanceInDefaultUnits(segment.Length()));
                    (stateView.ViewModel as TapeMeasureToolViewModel).TotalDistance = _completedPathDistance + totalDistance;
                    (stateView.ViewModel as TapeMeasureToolViewModel).SegmentDistance = GetDistanceInDefaultUnits(segments.Last().Length());

                    // The last segment is never labelled. A change adds at most one label, for the
                    // second-to-last segment, and only while there are fewer labels than segments
                    // minus one. Example: three segments and one label gives a label at the middle
                    // of segment index 1.
                    if (segments.Count > 1 &&
                        _labelLayer.Items.Count < (segments.Count - 1))
                    {
                        segments.RemoveAt(segments.Count - 1);
                        var segment = segments[segments.Count - 1];
                        var point = new MapPoint(segment.Center())
                        {
                            Label = GetDistanceInDefaultUnits(segment.Length()).ToString(new DistanceValidationRule().Expression)
                        };
                        _labelLayer.Items.Add(point);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 when no path is being drawn or the item's shape is not a PointPath.
        /// </summary>
        private int GetNumberOfPointsForCurrentPath()
        {
            int numberOfPoints = 0;
            if (_drawLayer.Item != null)
            {
                var polyline = _drawLayer.Item.Shape as PointPath;
                if (polyline != null)
                {
                    numberOfPoints = polyline.NumberOfPoints;
                }
            }
            return numberOfPoints;
        }

        /// <summary>
        /// The input is treated as miles. For Miles it is rounded to two decimals; for Kilometers
        /// it is converted first, so 1 mile gives 1.61. Any other unit returns 0, which makes
        /// totals and labels show 0.
        /// </summary>
        private double GetDistanceInDefaultUnits(double distanceInMiles)
        {
            if (_distanceUnit == DistanceUnit.Miles)
            {
                return Math.Round(distanceInMiles, 2);
            }

            if (_distanceUnit == DistanceUnit.Kilometers)
            {
                var distance = new Distance(distanceInMiles, Fenrario.Base.Measurement.DistanceUnit.Miles);
                return Math.Round(distance.AsUnit(Fenrario.Base.Measurement.DistanceUnit.Kilometers), 2);
            }

            return 0;
        }

        #endregion
    }
}
