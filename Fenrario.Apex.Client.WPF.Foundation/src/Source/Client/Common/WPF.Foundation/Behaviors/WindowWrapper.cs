/*
 * Wraps a DevExpress DXWindow behind IWindow, passing content, owner, style, flow direction,
 * position and the Closed and Closing events through to it. On Loaded it disables the owner, gives
 * a resizable window a minimum size, applies any size given to SetInitialSize, then calls the
 * OnWindowLoaded hook before updating layout and activating. On Closed it re-enables the owner
 * before calling the OnWindowClosed hook. Escape closes the window from the keyboard, and
 * subclasses such as ModalWindowWrapper override Show and the two hooks.
 */
using Fenrario.Apex.Client.WPF.Foundation.Controls;
using DevExpress.Xpf.Core;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Screen = System.Windows.Forms.Screen;

namespace Fenrario.Apex.Client.WPF.Foundation.Behaviors
{
    public class WindowWrapper : IWindow
    {
        protected readonly DXWindow Window;
        /// <summary>
        /// Lower bounds for the minimum size that SetMinSize computes from the content, in
        /// device-independent units.
        /// </summary>
        private const double _failSafeMinHeight = 400;
        private const double _failSafeMinWidth = 400;

        /// <summary>
        /// Requested size from SetInitialSize; both stay 0 until it is called, and Window_Loaded
        /// applies them only when both are positive.
        /// </summary>
        private double _height;
        private double _width;

        public WindowWrapper()
        {
            Window = new DXWindow();
            Window.KeyDown += Window_KeyDown;
            Window.Loaded += Window_Loaded;
            Window.Closed += Window_Closed;
            Window.WindowStyle = WindowStyle.ToolWindow;
            // Both flags start false; this class only stores them for callers and never reads them
            // itself.
            IsAllowedToClose = false;
            IsClosing = false;
        }

        public bool IsAllowedToClose { get; set; }
        public bool IsClosing { get; set; }

        #region Events

        public event EventHandler Closed
        {
            add { Window.Closed += value; }
            remove { Window.Closed -= value; } 
        }

        public event CancelEventHandler Closing
        {
            add { Window.Closing += value; }
            remove { Window.Closing -= value; }
        }

        #endregion

        #region Properties

        public object Content
        {
            get { return Window.Content; }
            set { Window.Content = value; }
        }
 
        public object Owner
        {
            get { return Window.Owner; }

            set
            {
                // A value that is not a WPF Window is ignored, leaving the current owner
                // unchanged.
                var window = value as Window;
                if (window != null)
                {
                    window.FlowDirection = window.FlowDirection;
                    Window.Owner = window;
                }
            }
        }
 
        public object WindowControl { get { return Window; } }

        public Style Style 
        { 
            get { return Window.Style; } 
            set { Window.Style = value; } 
        }

        public double Height
        {
            get { return Window.Height; }
        }

        public double Width
        {
            get { return Window.Width; }
        }

        public double Top
        {
            get { return Window.Top; }
        }

        public double Left
        {
            get { return Window.Left; }
        }

        public WindowStartupLocation WindowStartupLocation
        {
            get { return Window.WindowStartupLocation; }
            set 
            { 
                Window.WindowStartupLocation = value;
                // Centering on the screen drops any owner, so Window_Loaded then has no owner to
                // disable.
                if (Window.WindowStartupLocation == WindowStartupLocation.CenterScreen)
                {
                    Window.Owner = null;
                }
            }
        }
        
        public FlowDirection FlowDirection
        {
            get { return Window.FlowDirection; }
            set { Window.FlowDirection = value; }
        }

        #endregion

        public virtual void Show()
        {
            Window.Show();
        }

        public void Close()
        {
            Window.Close();
        }

        public void SetPosition(double top, double left)
        {
            DXWindowExtensions.SetPosition(Window, top, left);
        }

        public void SetInitialSize(double height, double width)
        {
            // Only stored here; Window_Loaded applies the size, so this must be called before the
            // window loads to have any effect.
            _height = height;
            _width = width;
        }

        #region Virtual Methods

        protected virtual void OnWindowLoaded()
        {
        }

        protected virtual void OnWindowClosed()
        {
        }

        #endregion

        #region Private Methods

        private void SetMinSize()
        {
            // Only resizable windows get a computed minimum, and a MinWidth or MinHeight already
            // above zero is kept as it is.
            if (Window.ResizeMode == ResizeMode.CanResize)
            {
                // Measures against the working area of the screen that contains the window's
                // top-left corner, so DesiredSize is the content's wish capped to that screen.
                Screen screen = Screen.FromPoint(new System.Drawing.Point((int) Window.Left, (int) Window.Top));
                Window.Measure(new Size(screen.WorkingArea.Width, screen.WorkingArea.Height));
                if (Window.MinWidth <= 0)
                {
                    // For example, content wanting 250 wide gets a MinWidth of 400, while content
                    // wanting 600 gets 600.
                    Window.MinWidth = Math.Max(Window.DesiredSize.Width, _failSafeMinWidth);
                }
                if (Window.MinHeight <= 0)
                {
                    Window.MinHeight = Math.Max(Window.DesiredSize.Height, _failSafeMinHeight);
                }
            }
        }

        private bool HasInitialSize()
        {
            // Both dimensions must be positive; a zero or negative value in either leaves the
            // window at its own size.
            return _height > 0 && _width > 0;

        }

        #endregion

        #region Event Handlers

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes any wrapped window, and marking the key handled keeps it from reaching
            // other handlers.
            if (e.Key == Key.Escape)
            {
                Close();
                e.Handled = true;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Window.Owner != null)
            {
                // Disabling the owner blocks input to it while this window is open; Window_Closed
                // reverses both settings.
                Window.Owner.IsEnabled = false;
                Window.Owner.Focusable = false;
            }

            SetMinSize();

            if (HasInitialSize())
            {
                Window.Height = _height;
                Window.Width = _width;
            }

            // The hook runs after sizing and before UpdateLayout and Activate, so changes a
            // subclass makes in it are included in that layout pass.
            OnWindowLoaded();
            Window.UpdateLayout();
            Window.Activate();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (Window.Owner != null)
            {
                // Re-enabled before OnWindowClosed so that a subclass can move focus back into the
                // owner, as ModalWindowWrapper does; a disabled element cannot take focus.
                Window.Owner.IsEnabled = true;
                Window.Owner.Focusable = true;    
            }
            
            OnWindowClosed();
        }

        #endregion
    }
}
