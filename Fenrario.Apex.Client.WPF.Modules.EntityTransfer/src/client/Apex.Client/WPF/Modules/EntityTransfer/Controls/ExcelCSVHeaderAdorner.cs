/*
 * Draws a column highlighter over an Excel/CSV grid header. A left-button press finds the column
 * under the pointer by adding up header widths. It then replaces the current highlighter's
 * rectangles with one rectangle spanning that column's header and draws it. Releasing the button
 * sets the highlighter's start and end points from its first and last rectangles. The base adorner
 * owns CurrentHighlighter and calls the overrides here to redraw it from a stored column index or
 * a template's sequence.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels;
using System;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    internal class ExcelCSVHeaderAdorner : EntityTransferGridHeaderAdorner
    {
        #region Private fields

        /// <summary>
        /// Read by SetHighlighterByColumn to block replacement; this class only ever sets it to
        /// false.
        /// </summary>
        private bool _isMouseMoving;

        #endregion

        #region Constructor

        internal ExcelCSVHeaderAdorner(ExcelCSVHeaderControl adornedControl, EntityTransferGridControl gridControl) : base(adornedControl, gridControl)
        {
            DrawExistingHighlighters();
        }

        #endregion Constructors

        #region Protected Methods

        protected override void HandleMouseDown(MouseButtonEventArgs e)
        {
            // Unmapped highlighters are cleared before the click is handled, whichever button was
            // pressed.
            RemoveUnMappedHighlighters();

            if (CurrentHighlighter != null)
            {
                if (e.LeftButton != MouseButtonState.Pressed)
                {
                    ResetHighlighter(CurrentHighlighter);
                }
                else
                {
                    HandleMouseEvents(e.GetPosition(this));
                }
            }
        }

        protected override void HandleMouseUp(MouseButtonEventArgs e)
        {
            _isMouseMoving = false;

            if (CurrentHighlighter != null)
            {
                var lastIndex = CurrentHighlighter.Rectangles.Count;

                if (lastIndex > 0)
                {
                    // Orders the points by X so that StartPoint is left of EndPoint. For
                    // rectangles 100–180 and 180–260, start is x=100 and end is x=260. If the
                    // first rectangle lies to the right, the last rectangle's start and the first
                    // rectangle's end are used instead.
                    if (CurrentHighlighter.Rectangles[0].StartPoint.X < CurrentHighlighter.Rectangles[lastIndex - 1].EndPoint.X)
                    {
                        CurrentHighlighter.StartPoint = CurrentHighlighter.Rectangles[0].StartPoint;
                        CurrentHighlighter.EndPoint = CurrentHighlighter.Rectangles[lastIndex - 1].EndPoint;
                    }
                    else
                    {
                        CurrentHighlighter.EndPoint = CurrentHighlighter.Rectangles[0].EndPoint;
                        CurrentHighlighter.StartPoint = CurrentHighlighter.Rectangles[lastIndex - 1].StartPoint;
                    }
                }
            }
        }

        protected override void HandleMouseMove(MouseEventArgs e)
        {
        }

        protected override void DrawHighlighterByBoundValues()
        {
            // Redraws from the column index saved by HandleMouseEvents.
            DrawHighlighterByValues(CurrentHighlighter.ColumnIndex);
        }

        protected override void SetupCurrentHighlighterByBoundValues()
        {
            SetupCurrentHighlighterByValues(CurrentHighlighter.ColumnIndex);
        }

        protected override void DrawByPropertyTransferTemplate(PropertyTransferTemplateViewModel propertyTransferTemplateViewModel)
        {
            // The template's Sequence is used as a column index; an out-of-range value marks the
            // highlighter unmapped instead of drawing it.
            DrawHighlighterByValues(propertyTransferTemplateViewModel.Sequence);
        }

        protected override void AssignHighlighterProperties()
        {
            CurrentHighlighter.HighlighterStyle = HighlighterStyle.ExcelCSV;
            // Copies the font's source name and flow direction from the grid's file parameters.
            CurrentHighlighter.Font = ContainerGridControl.FileParameters.Font.Source;
            CurrentHighlighter.FlowDirection = ContainerGridControl.FileParameters.FlowDirection;
        }

        #endregion Protected Methods

        #region Private Methods

        private void HandleMouseEvents(Point clickedPoint)
        {
            // Clicks change only a highlighter that is not yet mapped; a mapped one keeps its
            // column.
            if (CurrentHighlighter != null && !CurrentHighlighter.IsMapped)
            {
                var index = GetClickedColumnIndex(clickedPoint);

                if (index > -1 && ContainerGridControl.Columns.Count > index)
                {
                    SetHighlighterByColumn(index);
                    CurrentHighlighter.ColumnIndex = index;
                    DrawHighlighter(CurrentHighlighter);
                }
            }
        }

        private bool IsMouseOnLastSelectedColumn(Point mousePoint)
        {
            if (CurrentHighlighter != null)
            {
                // Rectangles are stored without the view margin, so the left margin is added
                // before comparing with the pointer X.
                var lastSelectedHighlight = CurrentHighlighter.Rectangles.Find(r => r.IsLastSelected);

                if (lastSelectedHighlight != null)
                {
                    if (mousePoint.X >= lastSelectedHighlight.StartPoint.X + ContainerGridControl.View.Margin.Left &&
                        mousePoint.X <= lastSelectedHighlight.EndPoint.X + ContainerGridControl.View.Margin.Left)
                        return true;
                }
            }

            return false;
        }

        private int GetClickedColumnIndex(Point clickedPoint)
        {
            var pointerPositionX = clickedPoint.X;
            // Starting at minus the cell margin shifts every column edge left by that margin. With
            // margin 5 and widths 100 and 80, the edges fall at 95 and 175, so x=120 gives column
            // 1. A pointer past the last edge returns -1.
            var cumulativeColumnWidth = 0 - GridCellMarginLeft;

            for (var i = 0; i < ContainerGridControl.Columns.Count; i++)
            {
                cumulativeColumnWidth += ContainerGridControl.Columns[i].ActualHeaderWidth;

                if (pointerPositionX <= cumulativeColumnWidth)
                {
                    return i;
                }
            }
            return -1;
        }

        private double GetColumnStartOffset(int columnIndex)
        {
            double cumulativeColumnWidth = 0;
            // Sums widths through columnIndex and then removes that column's own width, leaving
            // the width of the columns before it. Widths 100, 80 and 60 at index 2 give 240 − 60 =
            // 180.
            for (var i = 0; i <= columnIndex; i++)
            {
                cumulativeColumnWidth = cumulativeColumnWidth + ContainerGridControl.Columns[i].ActualHeaderWidth;
            }
            cumulativeColumnWidth = cumulativeColumnWidth - ContainerGridControl.Columns[columnIndex].ActualHeaderWidth;

            return cumulativeColumnWidth;
        }

        private void SetHighlighterByColumn(int columnIndex)
        {
            double startPointX = 0;
            double startPointY = 0;
            double endPointX = 0;
            double endPointY = 0;

            // Uses the same margin shift as GetClickedColumnIndex, so the rectangle lines up with
            // the column that was clicked.
            startPointX = GetColumnStartOffset(columnIndex) - GridCellMarginLeft;
            startPointY = VerticalOffsetTop;

            endPointX = startPointX + ContainerGridControl.Columns[columnIndex].ActualHeaderWidth;
            endPointY = VerticalOffsetBottom;

            var selectedHighlightArea = new RectanglePoints()
            {
                StartPoint = new Point(startPointX, startPointY),
                EndPoint = new Point(endPointX, endPointY),
                IsLastSelected = true
            };
            // With Ctrl held, the computed rectangle is discarded and the existing rectangles stay
            // as they are.
            if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl) && _isMouseMoving == false)
            {
                // Nothing changes if the only rectangle already matches this one, as judged by
                // Contains.
                if (CurrentHighlighter.Rectangles.Count != 1 || !CurrentHighlighter.Rectangles.Contains(selectedHighlightArea))
                {
                    CurrentHighlighter.Rectangles.Clear();
                    selectedHighlightArea.IsClickedFirst = true;
                    CurrentHighlighter.Rectangles.Add(selectedHighlightArea);
                }
            }
        }

        /// <summary>
        /// Out-of-range indexes, including -1, clear IsMapped instead of drawing.
        /// </summary>
        private void DrawHighlighterByValues(int columnIndex)
        {
            if (columnIndex > -1 && ContainerGridControl.Columns.Count > columnIndex)
            {
                SetHighlighterByColumn(columnIndex);
                DrawHighlighter(CurrentHighlighter);
            }
            else
            {
                CurrentHighlighter.IsMapped = false;
            }
        }

        /// <summary>
        /// Same range check as DrawHighlighterByValues, but it only sets up the rectangle, without
        /// drawing or changing IsMapped.
        /// </summary>
        private void SetupCurrentHighlighterByValues(int columnIndex)
        {
            if (columnIndex > -1 && ContainerGridControl.Columns.Count > columnIndex)
            {
                SetHighlighterByColumn(columnIndex);
            }
        }

        #endregion Private Methods
    }
}
