namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;

    using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;

    /// <summary>
    /// Fixed Width Entity Transfer Grid Header Adorner.
    /// </summary>
    internal class FixedWidthHeaderAdorner : EntityTransferGridHeaderAdorner
    {
        //// State variables for the adorner

        /// <summary>
        /// Defines if a highlighter is currently being drawn.
        /// </summary>
        private bool _isDrawing;

        /// <summary>
        /// Defines if the drawing is in Reverse Direction i.e. the End is being fixed and the Start is being adjusted.
        /// </summary>
        private bool _isDrawingReverse;

        /// <summary>
        /// Defines if the End of the highlighter is being resized.
        /// </summary>
        private bool _isResizingHighlighterEnd;

        /// <summary>
        /// Defines if the Start of the highlighter is being resized.
        /// </summary>
        private bool _isResizingHighlighterStart;

        /// <summary>
        /// The fixed width entity transfer grid header adorner control.
        /// </summary>
        private FixedWidthHeaderControl _fixedWidthHeaderAdornerControl;

        /// <summary>
        /// Defines the X-Coordinate to which the highlighter can traverse.
        /// </summary>
        private double _columnEndX;

        /// <summary>
        /// The pre-resize start point.
        /// </summary>
        private Point _preResizeStartpoint;

        /// <summary>
        /// Initializes a new instance of the <see cref="FixedWidthHeaderAdorner"/> class.
        /// </summary>
        /// <param name="adornedControl">The adorned control.</param>
        /// <param name="gridControl">The grid control.</param>
        internal FixedWidthHeaderAdorner(FixedWidthHeaderControl adornedControl, EntityTransferGridControl gridControl)
            : base(adornedControl, gridControl)
        {
            _fixedWidthHeaderAdornerControl = AdornerControl as FixedWidthHeaderControl;
            DrawExistingHighlighters();

            // _columnEndX, the right limit tested in HandleMouseMove, is taken from the column
            // width only when the grid has exactly one column. Otherwise it keeps its default of
            // 0.
            if (gridControl.Columns.Count == 1)
            {
                _columnEndX = gridControl.Columns[0].Width.Value;
            }
        }

        /// <summary>
        /// Returns the length of the Entity Transfer Fixed Width Header Adorner.
        /// </summary>
        /// <returns>Length of the Entity Transfer Fixed Width Header Adorner.</returns>
        public int FixedWidthHeaderAdornerLength()
        {
            return _fixedWidthHeaderAdornerControl.LineDetail.Length;
        }

        /// <summary>
        /// Performs the necessary actions for the MouseDown event.
        /// </summary>
        /// <param name="e">MouseButtonEventArgs for this event.</param>
        protected override void HandleMouseDown(MouseButtonEventArgs e)
        {
            RemoveUnMappedHighlighters();

            if (CurrentHighlighter != null)
            {
                // Start drawing a new highlighter, if the current highlighter is not for an already mapped property
                if (!CurrentHighlighter.IsMapped || _isResizingHighlighterEnd || _isResizingHighlighterStart)
                {
                    // A mapped highlighter is reopened only when HandleMouseMove has armed an edge
                    // resize by hovering. An unmapped one always starts a new draw.
                    _isDrawing = true;
                    Point startPoint = e.GetPosition(this);
                    //// When extending the Highlighter Start, freeze the coordinates of the End point
                    if (_isResizingHighlighterStart)
                    {
                        // The original start is kept so HandleMouseUp can restore it if the drag
                        // leaves zero width. The new start is placed on the end point, so the drag
                        // then behaves as a draw anchored at the end: moving left flips into
                        // reverse drawing with the old end kept.
                        _preResizeStartpoint = new Point(CurrentHighlighter.StartPoint.X, CurrentHighlighter.StartPoint.Y);
                        startPoint.X = CurrentHighlighter.EndPoint.X;
                    }

                    //// When extending the Highlighter End, skip re-instantiating the starting point
                    else if (!_isResizingHighlighterEnd)
                    {
                        // A fresh draw collapses the highlighter to x = 0 and clears both indices.
                        // EndIndex 0 keeps Length at 0 until the mouse moves.
                        ResetHighlighter(CurrentHighlighter);
                        CurrentHighlighter.StartIndex = 0;
                        CurrentHighlighter.EndIndex = 0;
                    }

                    // For an end resize the start point and StartIndex stay as they are, and only
                    // the end follows the mouse.
                    if (!_isResizingHighlighterEnd)
                    {
                        // The raw X is kept for the index. It floors to the same cell as the
                        // rounded X except in the last character, where GetRoundedPointX snaps
                        // past the line width.
                        double actualStartingPoint = startPoint.X;
                        startPoint.X = GetRoundedPointX(startPoint.X);
                        CurrentHighlighter.StartPoint = startPoint;

                        // With overlap disallowed, a press that lands inside another highlighter
                        // cancels the draw.
                        if (!ContainerGridControl.AllowHighlightOverlap &&
                            GetHighlighterByPoint(CurrentHighlighter.StartPoint) != CurrentHighlighter)
                        {
                            _isDrawing = false;
                            return;
                        }

                        // An X below one character width would convert to index -1 (width 8 and x
                        // 5 give 0 - 1). So the start is clamped to the first cell at x =
                        // WidthPerCharacter, which is index 0.
                        if (startPoint.X < _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter)
                        {
                            actualStartingPoint = startPoint.X = _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter;
                        }

                        // When start point is being resized don't change the length of the highlighter.
                        if (_isResizingHighlighterStart)
                        {
                            // Resizing the start keeps the stored Length here. It is recomputed
                            // from the indices only as the drag moves.
                            SetStartIndex(actualStartingPoint, false);
                        }
                        else
                        {
                            SetStartIndex(actualStartingPoint);
                        }

                        //// Expand-Vertical
                        CurrentHighlighter.StartPoint = new Point(startPoint.X, VerticalOffsetTop);
                    }
                }
                else
                {
                    // Removes the current highlighter if it's mapped
                    if (e.LeftButton == MouseButtonState.Released)
                    {
                        ResetHighlighter(CurrentHighlighter);
                    }
                }
            }
        }

        /// <summary>
        /// Performs the necessary actions for the MouseUp event.
        /// </summary>
        /// <param name="e">MouseButtonEventArgs for this event.</param>
        protected override void HandleMouseUp(MouseButtonEventArgs e)
        {
            if (CurrentHighlighter != null)
            {
                if (_isResizingHighlighterStart)
                {
                    // A start resize that ends with start and end on the same X would leave zero
                    // width, so the start captured on MouseDown is restored. (-1, -1) marks that
                    // no start is saved.
                    if (CurrentHighlighter.EndPoint.X == CurrentHighlighter.StartPoint.X)
                    {
                        CurrentHighlighter.StartPoint = _preResizeStartpoint;
                        SetStartIndex(_preResizeStartpoint.X);
                        _preResizeStartpoint = new Point(-1, -1);
                    }
                }

                // Every drawing mode ends with the button release. The overlap and file-width
                // flags are then recomputed for the final range.
                _isDrawing = false;
                _isDrawingReverse = false;
                _isResizingHighlighterStart = false;
                _isResizingHighlighterEnd = false;

                UpdateCurrentHighlighterIfOverlapping();
                UpdateCurrentHighlighterIfExceedingFileWidth();
            }
        }

        /// <summary>
        /// Performs the necessary actions for the MouseMove event.
        /// </summary>
        /// <param name="e">MouseEventArgs for this event.</param>
        protected override void HandleMouseMove(MouseEventArgs e)
        {
            if (CurrentHighlighter != null)
            {
                Point movingPoint = e.GetPosition(this);

                // Prevents a highlighter from being drawn beyond the width of the ruler
                if (movingPoint.X < _columnEndX &&
                    movingPoint.X < (_fixedWidthHeaderAdornerControl.LineDetail.Width + _fixedWidthHeaderAdornerControl.LineDetail.StartOffset) &&
                    movingPoint.X > _fixedWidthHeaderAdornerControl.LineDetail.StartOffset)
                {
                    // Drawing needs the left button held and the pointer inside the vertical band.
                    // Otherwise the move only tests for hovering on an edge below.
                    if (_isDrawing && e.LeftButton == MouseButtonState.Pressed && movingPoint.Y > VerticalOffsetTop &&
                        movingPoint.Y < VerticalOffsetBottom)
                    {
                        DrawOnMouseMove(movingPoint, e.GetPosition(ScrollableView.ScrollPresenter));
                        return;
                    }

                    // Hovering exactly on the rounded end edge of a mapped, non-constant
                    // highlighter only arms the resize and sets the cursor. The resize itself
                    // starts on the next MouseDown. The end is tested first, so it wins when both
                    // edges round to the same X.
                    if (CurrentHighlighter.IsMapped && !CurrentHighlighter.IsMappedByConstantOperation)
                    {
                        // Resizing the End of the highlighter
                        if (GetRoundedPointX(movingPoint.X) == CurrentHighlighter.EndPoint.X &&
                            movingPoint.Y > VerticalOffsetTop && movingPoint.Y < (VerticalOffsetBottom - VerticalScrollOffSetBottom))
                        {
                            Mouse.OverrideCursor = Cursors.SizeWE;
                            _isResizingHighlighterEnd = true;
                            return;
                        }
                    }

                    if (CurrentHighlighter.IsMapped && !CurrentHighlighter.IsMappedByConstantOperation)
                    {
                        // Resizing the Start of the highlighter
                        if (GetRoundedPointX(movingPoint.X) == CurrentHighlighter.StartPoint.X &&
                            movingPoint.Y > VerticalOffsetTop && movingPoint.Y < (VerticalOffsetBottom - VerticalScrollOffSetBottom))
                        {
                            // A reset highlighter has both X values at 0 (see ResetHighlighter),
                            // so its start edge is not offered for resizing.
                            if (CurrentHighlighter.EndPoint.X != 0)
                            {
                                Mouse.OverrideCursor = Cursors.SizeWE;
                                _isResizingHighlighterStart = true;
                                return;
                            }
                        }
                    }

                    // Anywhere off the edges disarms both resize modes and restores the default
                    // cursor.
                    Mouse.OverrideCursor = null;
                    _isResizingHighlighterStart = false;
                    _isResizingHighlighterEnd = false;
                }
                else
                {
                    Mouse.OverrideCursor = null;
                }
            }
        }

        /// <summary>
        /// Resets the selected highlighter.
        /// </summary>
        /// <param name="highlighter">The highlighter to reset.</param>
        protected override void ResetHighlighter(EntityTransferPropertyHighlighter highlighter)
        {
            if (highlighter != null)
            {
                base.ResetHighlighter(highlighter);
                // X = 0 on both points marks a reset highlighter, and HandleMouseMove checks the
                // end X against 0.
                highlighter.StartPoint = new Point(0, VerticalOffsetTop);
                highlighter.EndPoint = new Point(0, VerticalOffsetBottom);
            }
        }

        /// <summary>
        /// Draws highlighter by its own bound values.
        /// </summary>
        protected override void DrawHighlighterByBoundValues()
        {
            DrawHighlighterByValues(CurrentHighlighter.StartIndex, CurrentHighlighter.Length);
        }

        /// <summary>
        /// Setups current highlighter by bound values.
        /// </summary>
        protected override void SetupCurrentHighlighterByBoundValues()
        {
            SetupCurrentHighlighterByBoundValues(CurrentHighlighter.StartIndex, CurrentHighlighter.Length);
        }

        /// <summary>
        /// Adds highlighter by a property transfer template.
        /// </summary>
        /// <param name="propertyTransferTemplateViewModel"> The property transfer template viewmodel.</param>
        protected override void DrawByPropertyTransferTemplate(PropertyTransferTemplateViewModel propertyTransferTemplateViewModel)
        {
            DrawHighlighterByValues(propertyTransferTemplateViewModel.StartOffset, propertyTransferTemplateViewModel.Length);
        }

        /// <summary>
        /// Assigns Highlighter Properties.
        /// </summary>
        protected override void AssignHighlighterProperties()
        {
            CurrentHighlighter.HighlighterStyle = HighlighterStyle.FixedWidth;
            CurrentHighlighter.Font = ContainerGridControl.FileParameters.Font.Source;
            CurrentHighlighter.FlowDirection = ContainerGridControl.FileParameters.FlowDirection;
            CurrentHighlighter.IndexDisplaySize = _fixedWidthHeaderAdornerControl.IndexDisplaySize;
            CurrentHighlighter.IndexBrush = _fixedWidthHeaderAdornerControl.IndexBrush;

            // Example: Width 400 and StartOffset 8 give an offset of 392.
            CurrentHighlighter.RightToLeftOffset = _fixedWidthHeaderAdornerControl.LineDetail.Width - _fixedWidthHeaderAdornerControl.LineDetail.StartOffset;
        }

        /// <summary>
        /// Gets the highlighter by point.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <returns>Entity Transfer Highlighter.</returns>
        protected override EntityTransferPropertyHighlighter GetHighlighterByPoint(Point point)
        {
            // The lookup sees the same cell-aligned X that start and end points are stored with.
            Point formattedPoint = new Point(GetRoundedPointX(point.X), point.Y);
            return base.GetHighlighterByPoint(formattedPoint);
        }

        /// <summary>
        /// Updates the properties for current highlighter.
        /// </summary>
        internal override void UpdatePropertiesForCurrentHighlighter()
        {
            UpdateCurrentHighlighterIfOverlapping();
            UpdateCurrentHighlighterIfExceedingFileWidth();
        }

        private static bool PropertyTransferTemplateViewModelsOverlap(PropertyTransferTemplateViewModel current, PropertyTransferTemplateViewModel other)
        {
            // The same view model always counts as overlapping itself, which is why the caller
            // removes the current highlighter from the result.
            if (other == current)
            {
                return true;
            }
            // Ranges are half-open, [StartOffset, StartOffset + Length), so [2,5) and [5,8) only
            // touch and do not overlap. The second alternative in each bracket makes a zero-length
            // other range count when it sits on an edge, e.g. [6,6) against [2,6).
            int endOffsetCurrent = current.StartOffset + current.Length;
            int endOffsetOther = other.StartOffset + other.Length;
            return (endOffsetCurrent > other.StartOffset || endOffsetCurrent >= endOffsetOther)
                                               && (current.StartOffset < endOffsetOther || current.StartOffset <= other.StartOffset);
        }

        /// <summary>
        /// Updates the current highlighter if it is overlapping.
        /// </summary>
        /// <returns> true if the current highlighter overlapped with another highlighter, otherwise false.</returns>
        private bool UpdateCurrentHighlighterIfOverlapping()
        {
            // Every earlier link to the current highlighter is dropped and its own list is reset
            // with an empty one before recomputing. This keeps stale overlaps from surviving a
            // move or resize.
            EntityTransferPropertyHighlighters.ForEach(oh => oh.RemoveOverlappingProperty(CurrentHighlighter.Identifier));
            CurrentHighlighter.AddOverlappingProperties(new List<string>(), true);

            // Unmapped and constant-mapped highlighters never overlap. The same filter is applied
            // to the candidates below.
            if (!CurrentHighlighter.ViewModel.IsMapped || CurrentHighlighter.ViewModel.IsMappedByConstantOperation)
            {
                CurrentHighlighter.IsOverlapping = false;
                return CurrentHighlighter.IsOverlapping;
            }

            var overlappingHighlighters = EntityTransferPropertyHighlighters.FindAll(
                hl => hl.ViewModel.IsMapped && !hl.ViewModel.IsMappedByConstantOperation && PropertyTransferTemplateViewModelsOverlap(CurrentHighlighter.ViewModel, hl.ViewModel));
            // This is needed because the overlap test returns true for the current highlighter's
            // own view model.
            overlappingHighlighters.Remove(CurrentHighlighter);

            List<string> overlapIds = new List<string>();
            foreach (var overlappingHighlighter in overlappingHighlighters)
            {
                if (overlappingHighlighter != CurrentHighlighter)
                {
                    overlapIds.Add(overlappingHighlighter.Identifier);
                    // The link is recorded on both sides: each overlapping highlighter gets the
                    // current identifier, and the current one gets all of theirs.
                    overlappingHighlighter.AddOverlappingProperties(new List<string> { CurrentHighlighter.Identifier }, false);
                }
            }

            CurrentHighlighter.AddOverlappingProperties(overlapIds, true);
            return CurrentHighlighter.IsOverlapping;
        }

        /// <summary>
        /// Updates the current highlighter if it is exceeding file width.
        /// </summary>
        private void UpdateCurrentHighlighterIfExceedingFileWidth()
        {
            // Example: with a line Length of 80, StartOffset 75 and Length 10 end at 85 and are
            // flagged. The flag is cleared in every other case, including when no template file
            // exists or LineDetail is null.
            if (AdornerControl.ContainerGridControl.DoesTemplateFileExist &&
                CurrentHighlighter.ViewModel.IsMapped &&
                !CurrentHighlighter.ViewModel.IsMappedByConstantOperation &&
                _fixedWidthHeaderAdornerControl.LineDetail != null &&
                CurrentHighlighter.ViewModel.StartOffset + CurrentHighlighter.Length >
                _fixedWidthHeaderAdornerControl.LineDetail.Length)

            {
                CurrentHighlighter.IsMappingExceedingFileWidth = true;
                return;
            }

            CurrentHighlighter.IsMappingExceedingFileWidth = false;
        }

        /// <summary>
        /// Gets the rounded point X.
        /// </summary>
        /// <param name="x">The x coordinate.</param>
        /// <returns>Rounded point x value.</returns>
        private double GetRoundedPointX(double x)
        {
            // X is floored to the left edge of its character cell: WidthPerCharacter 8 and x 21
            // give (int)2.625 * 8 = 16.
            double roundedPointX = (int)(x / _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter) *
                                   _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter;

            // Within the last character, X snaps to Width + WidthPerCharacter regardless of the
            // cell.
            if (IsLastCharacter(x))
            {
                roundedPointX = _fixedWidthHeaderAdornerControl.LineDetail.Width + _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter;
            }

            return roundedPointX;
        }

        /// <summary>
        /// Sets the start index.
        /// </summary>
        /// <param name="startX">The X coordinate of the grid view.</param>
        /// <param name="setLength">if set to <c>true</c> [then set the length].</param>
        private void SetStartIndex(double startX, bool setLength = true)
        {
            CurrentHighlighter.StartIndex = ConvertPointCoordinateToIndex(startX);
            if (setLength)
            {
                SetSelectionLength();
            }
        }

        /// <summary>
        /// Sets the end index.
        /// </summary>
        /// <param name="endX">The X coordinate of the grid view.</param>
        private void SetEndIndex(double endX)
        {
            // Within one character of the right edge the end moves to the edge itself, so the last
            // character is included. StartOffset 8, Width 400 and width 8 give 408 / 8 - 1 = 50.
            if (IsLastCharacter(endX))
            {
                endX = _fixedWidthHeaderAdornerControl.LineDetail.Width + _fixedWidthHeaderAdornerControl.LineDetail.StartOffset;
            }

            CurrentHighlighter.EndIndex = ConvertPointCoordinateToIndex(endX);
            SetSelectionLength();
        }

        /// <summary>
        /// Sets the length of the selection.
        /// </summary>
        private void SetSelectionLength()
        {
            // EndIndex 0 means no end has been set yet, so the length stays 0 instead of going
            // negative. The end is exclusive: StartIndex 3 and EndIndex 7 give Length 4.
            if (CurrentHighlighter.EndIndex == 0)
            {
                CurrentHighlighter.Length = 0;
                return;
            }

            CurrentHighlighter.Length = CurrentHighlighter.EndIndex - CurrentHighlighter.StartIndex;
        }

        /// <summary>
        /// Gets the index value when passed a value for X coordinate.
        /// </summary>
        /// <param name="value">The X coordinate of the grid view.</param>
        /// <returns> Index coordinate equal to the X point.</returns>
        private int ConvertPointCoordinateToIndex(double value)
        {
            // Index 0 sits at x = WidthPerCharacter, one cell in from the origin. Width 8 and x 16
            // give 2 - 1 = 1, and fractional positions floor to their cell.
            return (int)(value / _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter) - 1;
        }

        /// <summary>
        /// Gets the X coordinate when passed a value for index.
        /// </summary>
        /// <param name="index">The index as stored in the template file.</param>
        /// <returns> X-Coordinate of the highlighter Point.</returns>
        private double ConvertIndexToPointCoordinate(int index)
        {
            // This is the inverse of ConvertPointCoordinateToIndex for cell-aligned X: index 1
            // with width 8 gives 16.
            return (index + 1) * _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter;
        }

        /// <summary>
        /// Performs the operation for drawing on mouse move.
        /// </summary>
        /// <param name="movingPoint">The moving point.</param>
        /// <param name="scrollingPoint">The scrolling point.</param>
        private void DrawOnMouseMove(Point movingPoint, Point scrollingPoint)
        {
            // A move that stays in the start cell changes nothing.
            if (CurrentHighlighter.StartPoint.X - GetRoundedPointX(movingPoint.X) != 0)
            {
                // The previous points are kept so that a move which would overlap, with overlap
                // disallowed, can be undone.
                double previousStartX = CurrentHighlighter.StartPoint.X;
                double previousStartY = CurrentHighlighter.StartPoint.Y;
                double previousEndX = CurrentHighlighter.EndPoint.X;
                double previousEndY = CurrentHighlighter.EndPoint.Y;

                double traversedX;
                double actualMovingX = movingPoint.X;

                // Scrolling uses the unrounded position relative to the scroll presenter, before X
                // is snapped to a cell.
                ScrollIfNeeded(scrollingPoint, _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter);
                movingPoint.X = GetRoundedPointX(movingPoint.X);
                // In reverse drawing the end is the fixed anchor, so the distance is measured from
                // it.
                if (_isDrawingReverse)
                {
                    traversedX = movingPoint.X - CurrentHighlighter.EndPoint.X;
                }
                else
                {
                    traversedX = movingPoint.X - CurrentHighlighter.StartPoint.X;
                }

                SetCurrentHighlighterPointsOnMove(movingPoint, traversedX);

                // Reverting only the points is enough, because the indices for this move have not
                // been updated yet.
                if (!ContainerGridControl.AllowHighlightOverlap && UpdateCurrentHighlighterIfOverlapping())
                {
                    CurrentHighlighter.StartPoint = new Point(previousStartX, previousStartY);
                    CurrentHighlighter.EndPoint = new Point(previousEndX, previousEndY);
                    return;
                }

                UpdateCurrentHighlighterIfExceedingFileWidth();
                if (traversedX != 0)
                {
                    // Indices and the drawn shape change only while the end lies beyond the first
                    // character cell.
                    if (CurrentHighlighter.EndPoint.X > _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter)
                    {
                        // Setting the indices has to go hand-in-hand with drawing the highlighter
                        if (_isDrawingReverse)
                        {
                            SetStartIndex(actualMovingX);
                        }
                        else
                        {
                            SetEndIndex(actualMovingX);
                        }

                        DrawHighlighter(CurrentHighlighter);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the points of the highlighter according to the direction in which it is drawn.
        /// </summary>
        /// <param name="movingPoint">The moving point.</param>
        /// <param name="traversedX">Denotes the number of characters traversed on the X coordinate.</param>
        private void SetCurrentHighlighterPointsOnMove(Point movingPoint, double traversedX)
        {
            // Already reversed and still left of the end: only the start follows the mouse.
            if (_isDrawingReverse && traversedX < 0)
            {
                CurrentHighlighter.StartPoint = new Point(movingPoint.X, CurrentHighlighter.StartPoint.Y);
                return;
            }

            // The first move left of the start flips into reverse. The old start becomes the fixed
            // end, and its index becomes EndIndex.
            if (traversedX < 0)
            {
                double previousStartX = CurrentHighlighter.StartPoint.X;

                CurrentHighlighter.StartPoint = new Point(movingPoint.X, VerticalOffsetTop);
                CurrentHighlighter.EndPoint = new Point(previousStartX, VerticalOffsetBottom);

                CurrentHighlighter.EndIndex = CurrentHighlighter.StartIndex;
                _isDrawingReverse = true;
                return;
            }

            // Reversed but now at or right of the end, including traversedX 0: flip back so the
            // old end becomes the fixed start.
            if (_isDrawingReverse)
            {
                double previousEndX = CurrentHighlighter.EndPoint.X;
                CurrentHighlighter.EndPoint = new Point(movingPoint.X, VerticalOffsetBottom);
                CurrentHighlighter.StartPoint = new Point(previousEndX, VerticalOffsetTop);
                CurrentHighlighter.StartIndex = CurrentHighlighter.EndIndex;
                _isDrawingReverse = false;
                return;
            }

            // In forward drawing only the end follows the mouse.
            CurrentHighlighter.EndPoint = new Point(movingPoint.X, VerticalOffsetBottom);
        }

        /// <summary>
        /// Determines whether it is the last character on the X axis.
        /// </summary>
        /// <param name="x">The X coordinate.</param>
        /// <returns>True if it is the last character, otherwise false.</returns>
        private bool IsLastCharacter(double x)
        {
            // This is true within one character of the ruler's right edge. StartOffset 8, Width
            // 400 and width 8 give true for x >= 400.
            if ((_fixedWidthHeaderAdornerControl.LineDetail.StartOffset +
                 _fixedWidthHeaderAdornerControl.LineDetail.Width) - x <=
                _fixedWidthHeaderAdornerControl.LineDetail.WidthPerCharacter)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Draws the highlighter by the viewmodel values of start index and length.
        /// </summary>
        /// <param name="startIndex">Index for the start of the highlighter.</param>
        /// <param name="length">The length of the highlighter.</param>
        private void DrawHighlighterByValues(int startIndex, int length)
        {
            // A non-positive length or a negative start draws nothing and leaves the flags
            // unchanged.
            if (length <= 0 || startIndex < 0)
            {
                return;
            }

            UpdateCurrentHighlighterIfExceedingFileWidth();

            // Check if start index plus length crosses file length
            if (startIndex + length <= FixedWidthHeaderAdornerLength())
            {
                DrawHighlighterHelper(startIndex, length);
            }
            else if (startIndex < FixedWidthHeaderAdornerLength())
            {
                // A clipped highlighter is added to the list if missing, so the overlap pass below
                // includes it.
                if (EntityTransferPropertyHighlighters.Find(imph => imph.Identifier == CurrentHighlighter.Identifier) == null)
                {
                    EntityTransferPropertyHighlighters.Add(CurrentHighlighter);
                }

                // The range is clipped to the line: with line Length 80, start 75 and length 10
                // draw 5 characters.
                int computedLength = FixedWidthHeaderAdornerLength() - startIndex;
                DrawHighlighterHelper(startIndex, computedLength);
            }
            else
            {
                // A start at or beyond the line end has nothing to show, so only the visual is
                // reset.
                CurrentHighlighter.Reset(ResetType.VisualOnly);
            }

            UpdateCurrentHighlighterIfOverlapping();
        }

        /// <summary>
        /// Setups the current highlighter by bound values.
        /// </summary>
        /// <param name="startIndex">Index for the start of the highlighter.</param>
        /// <param name="length">The length of the highlighter.</param>
        private void SetupCurrentHighlighterByBoundValues(int startIndex, int length)
        {
            // This uses the same clipping as DrawHighlighterByValues but does not draw. A start
            // beyond the line leaves the points untouched.
            if (startIndex + length <= FixedWidthHeaderAdornerLength())
            {
                SetupHighlighterPriorToDrawing(startIndex, length);
            }
            else if (startIndex < FixedWidthHeaderAdornerLength())
            {
                int computedLength = FixedWidthHeaderAdornerLength() - startIndex;
                SetupHighlighterPriorToDrawing(startIndex, computedLength);
            }
        }

        /// <summary>
        /// The helper method for DrawHighlighters.
        /// </summary>
        /// <param name="startIndex">Index for the start of the highlighter.</param>
        /// <param name="length">The length of the highlighter.</param>
        private void DrawHighlighterHelper(int startIndex, int length)
        {
            SetupHighlighterPriorToDrawing(startIndex, length);
            DrawHighlighter(CurrentHighlighter);
        }

        /// <summary>
        /// Sets up the current highlighter prior to drawing.
        /// </summary>
        /// <param name="startIndex">Index for the start of the highlighter.</param>
        /// <param name="length">The length of the highlighter.</param>
        private void SetupHighlighterPriorToDrawing(int startIndex, int length)
        {
            // Example: width 8 with start index 2 and length 3 gives x 24 to 48. The end point is
            // at the exclusive index 5.
            double start = ConvertIndexToPointCoordinate(startIndex);
            double end = ConvertIndexToPointCoordinate(startIndex + length);

            // Drawing the highlighter accordingly
            CurrentHighlighter.StartPoint = new Point(start, VerticalOffsetTop);
            CurrentHighlighter.EndPoint = new Point(end, VerticalOffsetBottom);
        }
    }
}
