/*
 * Lets the user Ctrl+drag a freehand lasso on the map and adds the point items it encloses to the
 * map's selection. Pressing the left button with Ctrl starts the drawing and pauses drag panning.
 * Mouse moves mark the lasso as valid once it leaves a small dead zone. Releasing the button or
 * leaving the control ends the lasso, restores panning and, if it was valid, selects the enclosed
 * points whose source object or own type is listed in SelectionTypes.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using ThinkGeo.MapSuite.Core;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Controls;
using Fenrario.Apex.Client.WPF.Mapping.Resources;
using Fenrario.Apex.Client.WPF.Mapping.Overlays;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using Fenrario.Base.Spatial;

namespace Fenrario.Apex.Client.WPF.Mapping.Layers
{    
    /// <summary>
    /// A composite layer that draws map items to allow a lasso select
    /// of some kind.
    /// </summary>
    public class LassoSelectionLayer : DrawLayer
    {
        #region Fields
        
        /// <summary>
        /// Dead zone in control coordinates; for example, a start at (100,100) and a move to
        /// (103,105) gives a y distance of 5, which is more than 4 and so makes the lasso valid.
        /// </summary>
        private readonly static int _lassoMinDistance = 4;
        /// <summary>
        /// Built once from resource bytes and shared by every instance.
        /// </summary>
        private readonly static Cursor _lassoCursor =  new Cursor(new MemoryStream(ProjectResources.LassoCursor)); 
        /// <summary>
        /// True only after the pointer has left the dead zone; an end before that point selects
        /// nothing.
        /// </summary>
        private bool _lassoValid = false;
        private Point _startingPosition;
        /// <summary>
        /// Panning setting saved at lasso start, restored in EndLasso.
        /// </summary>
        private bool _allowPanning;
        private bool _clearList;
        /// <summary>
        /// Mirrors IsEnabled; while false, Ctrl+clicks do not start a lasso.
        /// </summary>
        private bool _selectionEnabled = true;
        
        #endregion

        #region Constructors
        
        /// <summary>
        /// Constructor sets up the layer.
        /// </summary>
        public LassoSelectionLayer()
        {
            DrawMode = DrawMode.FreehandLine;
            AddStyle(new StaticLineStyle{LineType = MapLineType.Dotted, Width = 2});
            SelectionTypes = new List<Type>();
            IsEnabledChanged += IsEnabledChangedHandler;
        }
        
        #endregion

        #region Public

        /// <summary>
        /// The types to be able to be selected with the lasso selection process.
        /// </summary>
        public List<Type> SelectionTypes { get; private set; }

        /// <summary>
        /// Flag that determines whether the list should be cleared (or added to) at the start of the selection action.
        /// </summary>
        public bool ClearList
        {
            get { return _clearList; }
            set { _clearList = value; }
        }

        #endregion

        #region Protected

        /// <summary>
        /// The lasso is driven entirely by events of the parent control, so nothing happens until a
        /// parent is assigned.
        /// </summary>
        protected override void OnParentControlChanged(MapControl parentControl)
        {            
            parentControl.PreviewMouseLeftButtonDown += MapControl_PreviewMouseLeftButtonDown;
            parentControl.MouseLeftButtonUp += MapControl_MouseLeftButtonUp;
            parentControl.MouseMove += MapControl_MouseMove;
            parentControl.MouseLeave += MapControl_MouseLeave;
            parentControl.KeyUp += MapControl_KeyUp;
        }
        
		#endregion 

        #region Private
        
        private void IsEnabledChangedHandler(object sender, DependencyPropertyChangedEventArgs e)
        {
            _selectionEnabled = IsEnabled;
        }
                
        /// <summary>
        /// Uses the tunnelling preview event so drag panning is turned off before bubbling handlers
        /// on the map see the press.
        /// </summary>
        private void MapControl_PreviewMouseLeftButtonDown(object sender, MouseEventArgs e)
        {
            if (_selectionEnabled)
            {
                if (Keyboard.IsKeyDown(Key.LeftCtrl) || Keyboard.IsKeyDown(Key.RightCtrl))
                {
                    _allowPanning = ParentControl.AllowDragPanning;
                    ParentControl.AllowDragPanning = false;                    
                    _startingPosition = e.GetPosition(ParentControl);
                    DrawingEnabled = true;
                    StartDrawing(_startingPosition);
                }
            }
        }

        private void MapControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (DrawingEnabled)
            {
                var endingPosition = e.GetPosition(ParentControl);
                var xDiff = Math.Abs(_startingPosition.X - endingPosition.X);
                var yDiff = Math.Abs(_startingPosition.Y - endingPosition.Y);

                if (xDiff > _lassoMinDistance || yDiff > _lassoMinDistance)
                {
                    _lassoValid = true;
                    ParentControl.Cursor = _lassoCursor;                    
                }
            }
        }

        /// <summary>
        /// Releasing either Ctrl key sets ClearList, so the next valid lasso replaces the selection
        /// instead of adding to it.
        /// </summary>
        private void MapControl_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl)
            {
                _clearList = e.IsUp;
            }
        }

        /// <summary>
        /// Leaving the control ends the lasso the same way releasing the button does.
        /// </summary>
        private void MapControl_MouseLeave(object sender, MouseEventArgs e)
        {
            EndLasso();
        }

        private void MapControl_MouseLeftButtonUp(object sender, MouseEventArgs e)
        {
            EndLasso();
        }

        /// <summary>
        /// Ends only an active drawing. Panning is restored even when the lasso was too short to
        /// select anything.
        /// </summary>
        private void EndLasso()
        {
            if (DrawingEnabled)
            {                
                ParentControl.AllowDragPanning = _allowPanning;
                DrawingEnabled = false;

                if (_lassoValid)
                {
                    _lassoValid = false;
                    ParentControl.Cursor = null;
                    var area = new Polygon(((MapLine)Item).Points);

                    // Only MapPoint items are tested against the lasso polygon; other map item
                    // kinds are never selected.
                    var points = from p in ParentControl.GetAllMapItems().OfType<MapPoint>()
                                 where p.Point.Intersects(area)
                                 select p;

                    var validSelections = new List<object>();
                    foreach (var point in points)
                    {
                        // A point's source object is preferred when its type is allowed; otherwise
                        // the point itself is checked.
                        if (point.SourceObject != null && IsOfValidType(point.SourceObject))
                        {
                            validSelections.Add(point.SourceObject);
                        }
                        else if (IsOfValidType(point))
                        {
                            validSelections.Add(point);
                        }
                    }

                    if (ClearList)
                    {
                        ParentControl.SelectedItems.Clear();
                    }

                    ParentControl.SelectedItems.AddIfUnique(validSelections, sendReset: false);
                    // Reset after every valid lasso, so the next lasso adds to the selection
                    // unless Ctrl is released again first.
                    _clearList = false;
                }
            }
        }
        
        /// <summary>
        /// Subclasses and implementers of a listed type also match; an empty SelectionTypes matches
        /// nothing.
        /// </summary>
        private bool IsOfValidType(object item)
        {
            var itemType = item.GetType();
            return SelectionTypes.Any(st => st.IsAssignableFrom(itemType));
        }

        #endregion
    }
}
