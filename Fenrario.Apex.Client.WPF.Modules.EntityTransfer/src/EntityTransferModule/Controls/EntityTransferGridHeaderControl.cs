/*
 * Header control above an EntityTransferGridControl. When loaded, it finds its enclosing grid if
 * none was given, registers itself as that grid's HeaderControl, and clips the adorner layer of
 * the grid's scroll presenter to the content area. The clip is recomputed each time the presenter
 * resizes, so adorners drawn there stay inside the grid body.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using DevExpress.Xpf.Core.Native;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Controls
{
    public class EntityTransferGridHeaderControl : Control
    {
        #region Construction
        public EntityTransferGridHeaderControl()
        {
            Loaded += OnLoaded;
        }

        /// <summary>
        /// A grid passed here skips the parent lookup in OnLoaded, so the grid's HeaderControl is
        /// not set by this control.
        /// </summary>
        internal EntityTransferGridHeaderControl(EntityTransferGridControl gridControl)
        {
            ContainerGridControl = gridControl;
            Loaded += OnLoaded;
        }
        #endregion Construction

        #region Methods

        /// <summary>
        /// Clips from the right edge of the vertical scroll bar to the presenter's width. For
        /// example, a bar width of 18, presenter width of 400 and view height of 300 give the
        /// rectangle (18,0)-(400,300).
        /// </summary>
        private void ClipLayer()
        {
            AdornerLayer layer = AdornerLayer.GetAdornerLayer(View.ScrollPresenter);
            if (layer != null)
            {
                layer.Clip = new RectangleGeometry(
                    new Rect(new Point(ContainerGridControl.VerticalScrollBarWidth, 0),
                    new Point(View.ScrollPresenter.ActualWidth, View.ActualHeight)));
                layer.ClipToBounds = true;
            }
        }

        protected virtual void OnLoaded(object sender, RoutedEventArgs e)
        {
            if (ContainerGridControl == null)
            {
                // Assumes an EntityTransferGridControl ancestor exists, since its HeaderControl is
                // set right away.
                ContainerGridControl = LayoutHelper.FindParentObject<EntityTransferGridControl>(this);
                ContainerGridControl.HeaderControl = this;
            }
            View.ScrollPresenter.SizeChanged += ScrollPresenter_SizeChanged;
            ClipLayer();
        }
        #endregion Methods

        #region Internal Properties
        /// <summary>
        /// Null when the grid's View is not a ScrollableTableView.
        /// </summary>
        protected ScrollableTableView View
        {
            get
            {
                return ContainerGridControl.View as ScrollableTableView;
            }
        }
        internal EntityTransferGridControl ContainerGridControl { get; set; }

        internal EntityTransferGridHeaderAdorner HeaderAdorner { get; set; }

        #endregion Internal Properties

        #region Events
        private void ScrollPresenter_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            ClipLayer();
        }
        #endregion Events
    }
}
