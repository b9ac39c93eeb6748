/*
 * Hosts a map tooltip popup listing mappable items and uses a 200 ms DispatcherTimer to delay
 * closing. Close, the inner view's RequestClose and the mouse leaving the popup all start the
 * timer. KeepOpen and the mouse entering stop it, so the user can move from a map item into the
 * tooltip without it vanishing. When the timer ticks, it stops itself, closes the popup and
 * scrolls the list back to the top. Items is simply the control's DataContext.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls
{
    public partial class MapTooltipPopup : UserControl
    {
        private static readonly int _closeDelay = 200;
        private DispatcherTimer _closeTimer;
        private bool _allowDragDrop;

        public MapTooltipPopup()
        {
            InitializeComponent();

            // Set after InitializeComponent because the setter also pushes the value into
            // TooltipView.
            AllowDragDrop = true;
            _closeTimer = new DispatcherTimer(DispatcherPriority.Render);
            _closeTimer.Interval = System.TimeSpan.FromMilliseconds(_closeDelay);
            _closeTimer.Tick += CloseTimer_TickHandler;

            TooltipView.KeepOpen += TooltipView_KeepOpenHandler;
            TooltipView.RequestClose += TooltipView_RequestCloseHandler;
        }

        public void Open()
        {
            Dispatcher.BeginInvoke(
                (System.Action)(() =>
                {
                    PopupControl.IsOpen = false;
                    // Toggling false then true makes the open a real property change, so an
                    // already open popup opens again.
                    PopupControl.IsOpen = true;
                }), DispatcherPriority.Render);
        }

        public void Close()
        {
            _closeTimer.Start();
        }

        public MapView ParentMapView
        {
            get
            {
                return TooltipView.ParentMapView;
            }
            set
            {
                TooltipView.ParentMapView = value;
            }
        }

        public IEnumerable<IMappable> Items
        {
            get
            {
                // Returns null when the DataContext is not an IEnumerable of IMappable.
                return DataContext as IEnumerable<IMappable>;
            }
            set
            {
                DataContext = value;
            }
        }

        public bool AllowDragDrop
        {
            get
            {
                return _allowDragDrop;
            }
            set
            {
                _allowDragDrop = value;
                TooltipView.AllowDragDrop = value;
            }
        }

        private void TooltipView_KeepOpenHandler()
        {
            _closeTimer.Stop();
        }

        private void TooltipView_RequestCloseHandler()
        {
            _closeTimer.Start();
        }

        private void CloseTimer_TickHandler(object sender, System.EventArgs e)
        {
            // Stopping first means each Start yields a single tick, so the popup is closed once
            // per delay.
            _closeTimer.Stop();
            PopupControl.IsOpen = false;
            TooltipView.MapTooltipScrollView.ScrollToTop();
        }

        private void Popup_MouseEnterHandler(object sender, MouseEventArgs e)
        {
            _closeTimer.Stop();
        }

        private void Popup_MouseLeaveHandler(object sender, MouseEventArgs e)
        {
            _closeTimer.Start();
        }
    }
}
