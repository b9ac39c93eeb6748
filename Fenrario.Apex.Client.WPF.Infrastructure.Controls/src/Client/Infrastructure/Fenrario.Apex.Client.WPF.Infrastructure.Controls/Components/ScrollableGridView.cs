using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Controls
{
    internal class ScrollableGridView : TableView
    {
        AutoScrollHelper _autoScrollHelper = new AutoScrollHelper();

        /// <summary>
        /// Start scrolling if it needed.
        /// </summary>
        public void StartScrollingIfNeeded(Point point)
        {
            // Reassigned on every call rather than once, so the helper always scrolls the
            // presenter this view exposes at the moment dragging happens.
            _autoScrollHelper.ScrollingElement = this.ScrollContentPresenter;

            // The point is mapped from this view to the presenter, the element actually scrolled,
            // before the helper checks whether it is near an edge.
            var point2 = ScreenPointHelper.GetRelativePoint(point, this, this.ScrollContentPresenter);
            this._autoScrollHelper.StartVerticalScrollingIfNeeded(point2);
        }

        /// <summary>
        /// Stop scrolling
        /// </summary>
        public void StopScrolling()
        {
            _autoScrollHelper.StopScrolling();
        }

        /// <summary>
        /// Gets a value indicating whether this instance is scrolling.
        /// </summary>
        /// <value>
        ///    <c>true</c> if this instance is scrolling; otherwise, <c>false</c>.
        /// </value>
        public bool IsScrolling
        {
            get { return _autoScrollHelper.IsScrolling; }
        }
    }
}
