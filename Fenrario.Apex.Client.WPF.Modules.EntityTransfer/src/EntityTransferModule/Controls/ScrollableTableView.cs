/*
 * TableView that adds horizontal stepping for auto-scroll. Both methods point a shared
 * AutoScrollHelper at the view's content presenter and set the inherited ScrollStep to the
 * requested amount truncated to an int before the helper scrolls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    /// <summary>
    /// TableView which provides scrolling capabilities for autoscrolling and
    /// exposes ScrollPresenter used to content host.
    /// </summary>
    public class ScrollableTableView : TableView
    {
        #region Fields

        private AutoScrollHelper _autoScrollHelper = new AutoScrollHelper();

        #endregion Fields

        #region Properties

        /// <summary>
        /// Null when the content presenter is not a ScrollContentPresenter.
        /// </summary>
        public ScrollContentPresenter ScrollPresenter
        {
            get
            {
                return ScrollContentPresenter as ScrollContentPresenter;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The helper decides from the point whether a step is needed.
        /// </summary>
        public void ScrollHorizontalStepIfNeeded(Point point, double scrollStep)
        {
            _autoScrollHelper.ScrollingElement = ScrollContentPresenter;
            ScrollStep = (int)scrollStep;
            _autoScrollHelper.ScrollHorizontalStepIfNeeded(point);
        }

        /// <summary>
        /// The sign picks the direction and the magnitude the step; for example, -50.7 scrolls left
        /// by 50, and 0 goes right with a step of 0.
        /// </summary>
        public void ScrollHorizontalStep(double scrollStep)
        {
            _autoScrollHelper.ScrollingElement = ScrollContentPresenter;
            ScrollStep = (int)Math.Abs(scrollStep);

            if (scrollStep < 0)
            {
                _autoScrollHelper.ScrollHorizontalStepToLeft();
            }
            else
            {
                _autoScrollHelper.ScrollHorizontalStepToRight();
            }
        }

        #endregion Methods
    }
}
