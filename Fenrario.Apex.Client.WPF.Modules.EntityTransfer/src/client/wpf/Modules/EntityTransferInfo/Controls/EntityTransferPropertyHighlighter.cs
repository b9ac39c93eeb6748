/*
 * Draws the highlight for one mapped property over a grid header into its own DrawingVisual. It
 * draws either as one fixed-width span with start and end index labels, or as a set of column
 * rectangles in the ExcelCSV style. Dependency properties hold the mapping state. Changes to
 * DrawingColor, IsMapped and IsMappedByConstantOperation run static callbacks that recolor, redraw
 * or reset the visual, and the last two then ask the owning adorner to update. Draw and Reset both
 * pick their path from HighlighterStyle, and in the ExcelCSV style Draw first asks the adorner to
 * set up its current highlighter. A list of overlapping property names keeps IsOverlapping in
 * step.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using ModelColor = Fenrario.Apex.Client.Common.Core.Models.Color;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    /// <summary>
    /// Picks the drawing and reset path used by Draw and Reset; a value that matches neither branch
    /// makes both methods do nothing.
    /// </summary>
    internal enum HighlighterStyle
    {
        FixedWidth = 0,
        ExcelCSV = 1
    }

    /// <summary>
    /// All also clears the mapping extent (Length becomes 0 in the fixed-width style, ColumnIndex
    /// becomes -1 in the ExcelCSV style); VisualOnly only clears the drawing and IsRendered, so the
    /// extent survives for a later redraw.
    /// </summary>
    public enum ResetType
    {
        All = 0,
        VisualOnly = 1
    }

    /// <summary>
    /// One rectangle drawn in the ExcelCSV style; IsAdorned is set only once the rectangle has
    /// actually been drawn.
    /// </summary>
    internal class RectanglePoints
    {
        internal Point StartPoint { get; set; }
        internal Point EndPoint { get; set; }
        internal bool IsClickedFirst { get; set; }
        internal bool IsAdorned { get; set; }
        internal bool IsLastSelected { get; set; }
         /// <summary>
         /// Equality looks only at the X of both corners, so two rectangles covering the same
         /// horizontal span on different rows are equal, e.g. (10,0)-(50,20) equals (10,5)-(50,40);
         /// Y values and the flags are ignored.
         /// </summary>
         public override bool Equals(object obj)
        {
            var pointsObj = obj as RectanglePoints;
            if (pointsObj == null)
            {
                return false;
            }
            else
            {
                if (pointsObj.StartPoint.X == this.StartPoint.X)
                {
                    if (pointsObj.EndPoint.X == this.EndPoint.X)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Hashes the same two X values that Equals compares, so rectangles that are equal also
        /// hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return this.StartPoint.X.GetHashCode() ^ this.EndPoint.X.GetHashCode();
        }
    }

    /// <summary>
    /// Each Draw or Reset calls Visual.RenderOpen, which replaces everything previously drawn in
    /// the visual, so only the latest rendering is ever shown.
    /// </summary>
    internal class EntityTransferPropertyHighlighter : FrameworkElement
    {
        #region Members

        /// <summary>
        /// Changing the color runs DrawingColorPropertyChanged, which rebuilds the fill brush and
        /// redraws when the property is mapped.
        /// </summary>
        internal static readonly DependencyProperty DrawingColorProperty =
            DependencyProperty.Register(
            "DrawingColor",
            typeof(ModelColor),
            typeof(EntityTransferPropertyHighlighter),
            new PropertyMetadata(new PropertyChangedCallback(EntityTransferPropertyHighlighter.DrawingColorPropertyChanged)));

        internal static readonly DependencyProperty StartIndexProperty =
            DependencyProperty.Register(
            "StartIndex",
            typeof(int),
            typeof(EntityTransferPropertyHighlighter));

        internal static readonly DependencyProperty EndIndexProperty =
            DependencyProperty.Register(
            "EndIndex",
            typeof(int),
            typeof(EntityTransferPropertyHighlighter));

        internal static readonly DependencyProperty LengthProperty =
            DependencyProperty.Register(
            "Length",
            typeof(int),
            typeof(EntityTransferPropertyHighlighter));

        internal static readonly DependencyProperty ColumnIndexProperty =
            DependencyProperty.Register(
            "ColumnIndex",
            typeof(int),
            typeof(EntityTransferPropertyHighlighter));

        /// <summary>
        /// Turning this off runs a full Reset; either way the adorner is told to update.
        /// </summary>
        internal static readonly DependencyProperty IsMappedProperty =
            DependencyProperty.Register(
            "IsMapped",
            typeof(bool),
            typeof(EntityTransferPropertyHighlighter),
            new PropertyMetadata(new PropertyChangedCallback(IsMappedPropertyChanged)));

        /// <summary>
        /// While true, the highlight is hidden with a visual-only reset; when it turns false, the
        /// highlight is redrawn with focus.
        /// </summary>
        internal static readonly DependencyProperty IsMappedByConstantOperationProperty =
            DependencyProperty.Register(
            "IsMappedByConstantOperation",
            typeof(bool),
            typeof(EntityTransferPropertyHighlighter),
            new PropertyMetadata(new PropertyChangedCallback(IsMappedByConstantOperationPropertyChanged)));

        internal static readonly DependencyProperty IsOverlappingProperty =
            DependencyProperty.Register(
            "IsOverlapping",
            typeof(bool),
            typeof(EntityTransferPropertyHighlighter));

        internal static readonly DependencyProperty IsMappingExceedingFileWidthProperty =
            DependencyProperty.Register(
            "IsMappingExceedingFileWidth",
            typeof(bool),
            typeof(EntityTransferPropertyHighlighter));

        /// <summary>
        /// Names of properties whose mapping overlaps this one; AddOverlappingProperties keeps it
        /// free of duplicates, and IsOverlapping mirrors whether it is non-empty.
        /// </summary>
        private List<string> _overlappingProperties = new List<string>();

        private Brush _drawingBrush;
        private Brush _highlightBrush;

        private Pen _drawingPen;
        private Pen _focusPen;

        private Color _drawingColor;
        private Color _focusColor;

        /// <summary>
        /// Alpha out of 255 applied to both fill colors, giving a half-transparent fill.
        /// </summary>
        private const int _rgbAlphaValue = 128;


        /// <summary>
        /// Static, so it is shared by every highlighter; it is created lazily the first time an end
        /// index that exceeds the file width is drawn.
        /// </summary>
        private static Brush _blueIndexBrush;

        #endregion Members

        #region Constructors

        /// <summary>
        /// The identifier is taken from the view model's Name. The pens come from system colors,
        /// while the fill brushes stay null until SetDrawingColor and SetFocusColor run.
        /// </summary>
        internal EntityTransferPropertyHighlighter(
            EntityTransferGridHeaderAdorner adornerControl,
            PropertyTransferTemplateViewModel viewModel)
        {
            this.AdornerControl = adornerControl;
            this.Visual = new DrawingVisual();
            this.Identifier = viewModel.Name;
            this.ViewModel = viewModel;


            this._drawingPen = new Pen(SystemColors.ActiveBorderBrush, 1);
            this._focusPen = new Pen(SystemColors.HotTrackBrush, 2);

            Rectangles = new List<RectanglePoints>();
        }

        #endregion Constructors

        #region Properties

        internal PropertyTransferTemplateViewModel ViewModel { get; set; }

        /// <summary>
        /// In the fixed-width style these are the corners of the drawn rectangle; in the ExcelCSV
        /// style they are overwritten with the first rectangle's corners on each draw.
        /// </summary>
        internal Point StartPoint { get; set; }

        internal Point EndPoint { get; set; }

        internal List<RectanglePoints> Rectangles { get; set; }

        internal string Identifier { get; set; }

        internal DrawingVisual Visual { get; set; }

        internal String Font { get; set; }

        /// <summary>
        /// X translation of the right-to-left mirror; a point at x is drawn at RightToLeftOffset -
        /// x.
        /// </summary>
        internal Double RightToLeftOffset { get; set; }

        internal Double IndexDisplaySize { get; set; }

        internal Brush IndexBrush { get; set; }

        internal HighlighterStyle HighlighterStyle { get; set; }

        internal Boolean IsRendered { get; set; }

        internal EntityTransferGridHeaderAdorner AdornerControl { get; set; }

        internal ModelColor DrawingColor
        {
            get { return (ModelColor)GetValue(EntityTransferPropertyHighlighter.DrawingColorProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.DrawingColorProperty, value); }
        }

        internal Int32 StartIndex
        {
            get { return (int)GetValue(EntityTransferPropertyHighlighter.StartIndexProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.StartIndexProperty, value); }
        }

        internal Int32 EndIndex
        {
            get { return (int)GetValue(EntityTransferPropertyHighlighter.EndIndexProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.EndIndexProperty, value); }
        }

        internal Int32 Length
        {
            get { return (int)GetValue(EntityTransferPropertyHighlighter.LengthProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.LengthProperty, value); }
        }

        internal Int32 ColumnIndex
        {
            get { return (int)GetValue(EntityTransferPropertyHighlighter.ColumnIndexProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.ColumnIndexProperty, value); }
        }

        internal Boolean IsMapped
        {
            get { return (bool)GetValue(EntityTransferPropertyHighlighter.IsMappedProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.IsMappedProperty, value); }
        }

        internal Boolean IsMappedByConstantOperation
        {
            get { return (bool)GetValue(EntityTransferPropertyHighlighter.IsMappedByConstantOperationProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.IsMappedByConstantOperationProperty, value); }
        }

        internal Boolean IsOverlapping
        {
            get { return (bool)GetValue(EntityTransferPropertyHighlighter.IsOverlappingProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.IsOverlappingProperty, value); }
        }

        internal Boolean IsMappingExceedingFileWidth
        {
            get { return (bool)GetValue(EntityTransferPropertyHighlighter.IsMappingExceedingFileWidthProperty); }
            set { SetValue(EntityTransferPropertyHighlighter.IsMappingExceedingFileWidthProperty, value); }
        }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Copies only the RGB of the model color and forces the alpha to 128. The cast to object
        /// makes the null check skip any == operator ModelColor might define. A null color keeps
        /// the previous brush but still redraws when mapped.
        /// </summary>
        internal void SetDrawingColor(ModelColor drawingColor)
        {
            var color = drawingColor;
            if ((object)color != null)
            {
                this._drawingColor.R = color.Red;
                this._drawingColor.G = color.Green;
                this._drawingColor.B = color.Blue;

                this._drawingColor.A = _rgbAlphaValue;

                this._drawingBrush = new SolidColorBrush(this._drawingColor);
            }

            if (IsMapped)
            {
                Draw(true);
            }
        }

        /// <summary>
        /// Keeps the given RGB but replaces its alpha with 128 before building the brush.
        /// </summary>
        internal void SetFocusColor(Color focusColor)
        {
            this._focusColor = focusColor;
            this._focusColor.A = _rgbAlphaValue;
            this._highlightBrush = new SolidColorBrush(this._focusColor);
        }

        /// <summary>
        /// Constant-operation mappings never draw with the focus pen; in the fixed-width style they
        /// return before drawing anything.
        /// </summary>
        internal void Draw(bool focus)
        {
            if (IsMappedByConstantOperation)
            {
                focus = false;
            }

            if (HighlighterStyle == HighlighterStyle.FixedWidth)
            {
                DrawFixedWidthStyle(focus);
            }
            else if (HighlighterStyle == HighlighterStyle.ExcelCSV)
            {
                this.AdornerControl.SetupCurrentHighlighter();
                DrawExcelCSVStyle(focus);
            }
        }

        /// <summary>
        /// Defaults to a full reset, which also drops the mapped extent.
        /// </summary>
        internal void Reset(ResetType type = ResetType.All)
        {
            if (HighlighterStyle == HighlighterStyle.FixedWidth)
            {
                ResetFixedWidthStyle(type);
            }
            else if (HighlighterStyle == HighlighterStyle.ExcelCSV)
            {
                ResetExcelCSVStyle(type);
            }
        }

        /// <summary>
        /// With refresh the list is replaced, otherwise merged. Example: existing [A] plus [A, B]
        /// gives [A, B] and IsOverlapping true; refresh with an empty list leaves it empty and
        /// IsOverlapping false. A null list throws on Count.
        /// </summary>
        internal void AddOverlappingProperties(List<string> overlappingProperties, Boolean refresh = false)
        {
            if (refresh)
            {
                this._overlappingProperties.Clear();
            }

            if (overlappingProperties.Count > 0)
            {
                overlappingProperties.ForEach(p => { if(!this._overlappingProperties.Contains(p)) this._overlappingProperties.Add(p); });
            }
            IsOverlapping = this._overlappingProperties.Count > 0;
        }

        /// <summary>
        /// Removing a name that is not present changes nothing, but IsOverlapping is still
        /// recomputed.
        /// </summary>
        internal void RemoveOverlappingProperty(String property)
        {
            this._overlappingProperties.Remove(property);
            IsOverlapping = this._overlappingProperties.Count > 0;
        }

        internal Boolean OverlapsProperty(String property)
        {
            return this._overlappingProperties.Contains(property);
        }

        #endregion Methods

        #region Helpers

        /// <summary>
        /// Returns without touching the visual or IsRendered when the mapping is a constant
        /// operation, there is no template file, the span starts at or past the adorner's length,
        /// or Length is 0 or less. In those cases any earlier drawing stays visible.
        /// </summary>
        private void DrawFixedWidthStyle(Boolean focus)
        {
            if (
                this.IsMappedByConstantOperation ||
                !this.AdornerControl.ContainerGridControl.DoesTemplateFileExist)
            {
                return;
            }

            var fixedWidthAdorner = this.AdornerControl as FixedWidthHeaderAdorner;
            if (fixedWidthAdorner != null)
            {
                if (this.StartIndex >= fixedWidthAdorner.FixedWidthHeaderAdornerLength())
                {
                    return;
                }
            }
            
            if (this.Length > 0)
            {
                using (DrawingContext dc = Visual.RenderOpen())
                {
                    Point indexStartPoint, indexEndPoint;
                    // The labels are placed 7 units plus the font size above StartPoint.Y. Under
                    // the mirror their X is pre-mirrored so they land back on the span edges: with
                    // offset 300 and StartPoint.X 40, the label is placed at 260 and the transform
                    // maps it to 300 - 260 = 40.
                    if (this.FlowDirection == FlowDirection.RightToLeft)
                    {
                        dc.PushTransform(new MatrixTransform(-1, 0, 0, 1, RightToLeftOffset, 0));
                        indexStartPoint = new Point(this.RightToLeftOffset - this.StartPoint.X, this.StartPoint.Y - IndexDisplaySize - 7);
                        indexEndPoint = new Point(this.RightToLeftOffset - this.EndPoint.X, this.StartPoint.Y - IndexDisplaySize - 7);
                    }
                    else
                    {
                        indexStartPoint = new Point(this.StartPoint.X, this.StartPoint.Y - IndexDisplaySize - 7);
                        indexEndPoint = new Point(this.EndPoint.X, this.StartPoint.Y - IndexDisplaySize - 7);
                    }

                    dc.DrawText
                    (
                        new FormattedText
                        (
                            StartIndex.ToString(), 
                            CultureInfo.CurrentCulture,
                            FlowDirection,
                            new Typeface(Font), 
                            IndexDisplaySize, 
                            IndexBrush
                        ), 
                        indexStartPoint
                    );

                    // Creates the shared blue brush only when a mapping actually exceeds the file
                    // width and the brush does not exist yet.
                    if (this.IsMappingExceedingFileWidth && EntityTransferPropertyHighlighter._blueIndexBrush == null)
                    {
                        EntityTransferPropertyHighlighter._blueIndexBrush = new SolidColorBrush(Color.FromRgb(0, 0, 255));
                    }

                    // The end label is StartIndex + Length, e.g. start 5 and length 10 show 15,
                    // and it is drawn blue when the mapping runs past the file width.
                    dc.DrawText
                    (
                        new FormattedText
                        (
                            (StartIndex + Length).ToString(), 
                            CultureInfo.CurrentCulture,
                            FlowDirection,
                            new Typeface(Font), 
                            IndexDisplaySize, 
                            this.IsMappingExceedingFileWidth ? EntityTransferPropertyHighlighter._blueIndexBrush : IndexBrush
                        ), 
                        indexEndPoint
                    );

                    // The mirror is popped before the rectangle, so the rectangle is drawn in
                    // unmirrored coordinates straight from StartPoint and EndPoint.
                    if (FlowDirection == FlowDirection.RightToLeft)
                    {
                        dc.Pop();
                    }

                    Pen pen;
                    if (focus)
                    {
                        pen = _focusPen;
                    }
                    else
                    {
                        pen = _drawingPen;
                    }

                    dc.DrawGeometry(
                        _drawingBrush,
                        pen,
                        new RectangleGeometry(new Rect(StartPoint, EndPoint)));
                }

                IsRendered = true;
            }
        }

        /// <summary>
        /// Draws only when a column is set (ColumnIndex above -1) and there is at least one
        /// rectangle; otherwise the visual and IsRendered are left unchanged. The first rectangle's
        /// corners become StartPoint and EndPoint.
        /// </summary>
        private void DrawExcelCSVStyle(bool focus)
        {
            if (this.ColumnIndex > -1 && this.Rectangles.Count > 0)
            {
                using (DrawingContext dc = Visual.RenderOpen())
                {
                    var firstElementClicked = false;
                    foreach (var rectanglePoints in this.Rectangles)
                    {
                        if (!firstElementClicked)
                        {
                            this.StartPoint = rectanglePoints.StartPoint;
                            this.EndPoint = rectanglePoints.EndPoint;
                            firstElementClicked = true;
                        }

                        var vector = rectanglePoints.EndPoint - rectanglePoints.StartPoint;

                        Pen pen;
                        if (focus)
                        {
                            pen = _focusPen;
                        }
                        else
                        {
                            pen = _drawingPen;
                        }

                        // Rectangles whose diagonal is 10 units or less are skipped and stay
                        // unadorned; a 6 by 8 rectangle has a diagonal of exactly 10, so it is not
                        // drawn.
                        if (vector.Length > 10)
                        {
                            dc.DrawGeometry(
                                _drawingBrush,
                                pen,
                                new RectangleGeometry(new Rect(rectanglePoints.StartPoint, rectanglePoints.EndPoint)));

                            rectanglePoints.IsAdorned = true;
                        }
                    }
                }

                this.IsRendered = true;
            }
        }

        /// <summary>
        /// Rendering a zero-size rectangle replaces the earlier highlight, which leaves the visual
        /// effectively blank.
        /// </summary>
        private void ResetFixedWidthStyle(ResetType type)
        {
            var point = new Point(0, 0);
            using (DrawingContext dc = Visual.RenderOpen())
            {
                dc.DrawGeometry(
                    _drawingBrush,
                    _drawingPen,
                    new RectangleGeometry(new Rect(point, point)));
            }

            if (type == ResetType.All)
            {
                this.Length = 0;
            }

            this.IsRendered = false;
        }

        /// <summary>
        /// The rectangles are cleared for both reset types, so a visual-only reset also needs them
        /// rebuilt before the next ExcelCSV draw. The empty RenderOpen block wipes the visual.
        /// </summary>
        private void ResetExcelCSVStyle(ResetType type)
        {
            this.Rectangles.Clear();
            using (DrawingContext dc = Visual.RenderOpen())
            {
                
            }

            if (type == ResetType.All)
            {
                ColumnIndex = -1;
            }
            
            this.IsRendered = false;
        }

        #endregion Helpers

        #region Callbacks

        /// <summary>
        /// Forwards the new value to SetDrawingColor, which ignores null colors.
        /// </summary>
        private static void DrawingColorPropertyChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs args)
        {
            var control = sender as EntityTransferPropertyHighlighter;
            if (control != null)
            {
                control.SetDrawingColor(control.DrawingColor);
            }
        }

        /// <summary>
        /// Unmapping runs a full reset, clearing Length or ColumnIndex; mapping does not draw here,
        /// and in both cases the adorner is notified.
        /// </summary>
        private static void IsMappedPropertyChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs args)
        {
            var control = sender as EntityTransferPropertyHighlighter;
            if (control != null)
            {
                if(!control.IsMapped)
                    control.Reset();

                control.AdornerControl.UpdatePropertiesForCurrentHighlighter();
            }
        }

        /// <summary>
        /// A visual-only reset keeps Length and ColumnIndex, so Draw(true) can restore the same
        /// highlight when the flag is cleared.
        /// </summary>
        private static void IsMappedByConstantOperationPropertyChanged(
            DependencyObject sender,
            DependencyPropertyChangedEventArgs args)
        {
            var control = sender as EntityTransferPropertyHighlighter;
            if (control != null)
            {
                if (control.IsMappedByConstantOperation)
                    control.Reset(ResetType.VisualOnly);
                else
                    control.Draw(true);

                control.AdornerControl.UpdatePropertiesForCurrentHighlighter();
            }
        }

        #endregion Callbacks
    }
}
