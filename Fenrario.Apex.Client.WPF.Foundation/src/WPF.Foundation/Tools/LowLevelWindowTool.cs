using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Foundation.Tools
{
    /// <summary>
    /// Finds and moves the windows of the application by screen coordinates.
    /// </summary>
    public static class LowLevelWindowTool
    {
        /// <summary>
        /// SetWindowPos flags: keep size and z-order, so cx, cy and hWndInsertAfter are ignored,
        /// and do not activate the window, so focus stays where it was.
        /// </summary>
        private const uint SWP_NOSIZE = 0x0001;
        private const uint SWP_NOZORDER = 0x0004;
        private const uint SWP_NOACTIVATE = 0x0010;
        private const uint GA_ROOT = 2;

        /// <summary>
        /// Moves the window that holds an element (a popup, say) to a point of the screen.
        /// </summary>
        public static void MoveWindow(UIElement element, System.Drawing.Point pointOnScreen)
        {
            // An element not yet shown in a window has no HwndSource, and nothing moves then.
            var source = PresentationSource.FromVisual(element) as HwndSource;
            if (source == null)
            {
                return;
            }

            // SetWindowPos takes screen pixels, not WPF device-independent units.
            SetWindowPos(source.Handle, IntPtr.Zero, pointOnScreen.X, pointOnScreen.Y, 0, 0, SWP_NOSIZE | SWP_NOZORDER | SWP_NOACTIVATE);
        }

        /// <summary>
        /// The root visual of the application window at a point of the screen; none when the window there is not one
        /// of the application's.
        /// </summary>
        public static Visual GetWindowFromPoint(System.Drawing.Point pointOnScreen)
        {
            IntPtr handle = WindowFromPoint(new POINT { X = pointOnScreen.X, Y = pointOnScreen.Y });
            if (handle == IntPtr.Zero)
            {
                return null;
            }

            // WindowFromPoint can return a child window. When that child has no HwndSource, its
            // root window is tried instead. Windows of other processes have none, which gives
            // null.
            HwndSource source = HwndSource.FromHwnd(handle) ?? HwndSource.FromHwnd(GetAncestor(handle, GA_ROOT));
            return source == null ? null : source.RootVisual;
        }

        #region Win32 Methods

        /// <summary>
        /// Passed by value, so the layout must match the Win32 POINT: X then Y.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct POINT
        {
            public int X;
            public int Y;
        }

        [DllImport("user32.dll")]
        private static extern IntPtr WindowFromPoint(POINT point);

        [DllImport("user32.dll")]
        private static extern IntPtr GetAncestor(IntPtr hwnd, uint flags);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int x, int y, int cx, int cy, uint flags);

        #endregion Win32 Methods
    }
}
