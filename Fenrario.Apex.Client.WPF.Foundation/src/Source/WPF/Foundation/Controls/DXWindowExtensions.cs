/*
 * Positions DevExpress windows across monitors. AdjustPosition converts each screen's pixel bounds
 * into WPF units, keeps the requested position when it lies on some screen and otherwise centres
 * the window. The two Get methods return a window's left or top, adjusted by AdjustCoordinate when
 * the window is maximized.
 */
using System.Windows;
using System.Windows.Forms;
using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Foundation.Controls
{
    public static class DXWindowExtensions
    {
        public static void SetPositionToCenter(this DXWindow self)
        {
            AdjustPosition(self, self.Top, self.Left, true);
        }

        public static void SetPosition(this DXWindow self, double top, double left)
        {
            AdjustPosition(self, top, left);
        }

        public static double GetAdjustedLeft(this DXWindow self)
        {
            var left = self.Left;
            return self.WindowState == WindowState.Maximized ?
                AdjustCoordinate(left, Coordinate.X) :            
                self.Left;
        }

        public static double GetAdjustedTop(this DXWindow self)
        {
            var top = self.Top;
            return self.WindowState == WindowState.Maximized ?
                AdjustCoordinate(top, Coordinate.Y) :
                self.Top;
        }

        private static void AdjustPosition(DXWindow window, double top, double left, bool centerByDefaul = false)
        {
            var screenFound = false;
            double width = double.NaN;
            double height = double.NaN;
            double screenLeft = double.NaN;
            double screenTop = double.NaN;

            // Ratio of the primary screen's width in WPF units to its width in pixels. Example:
            // 1920 pixels at 150% scaling gives 1280 / 1920 ≈ 0.667, so a screen that starts at
            // pixel 1920 starts at 1280 in window coordinates.
            var scale = SystemParameters.PrimaryScreenWidth / Screen.PrimaryScreen.Bounds.Width;
            // Stops at the first screen whose bounds contain the top-left point. If no screen
            // does, the values from the last screen examined remain and are used for centring.
            foreach (var screen in Screen.AllScreens)
            {
                var bounds = screen.Bounds;
                width = bounds.Width * scale;
                height = bounds.Height * scale;
                screenLeft = bounds.X * scale;
                screenTop = bounds.Y * scale;

                if (left >= screenLeft && left <= screenLeft + width && top >= screenTop && top <= screenTop + height)
                {
                    screenFound = true;
                    break;
                }
            }

            // NaN remains only when no screens were enumerated, and in that case the primary work
            // area is used.
            if (double.IsNaN(width) || double.IsNaN(height) || double.IsNaN(screenLeft) || double.IsNaN(screenTop))
            {
                width = SystemParameters.WorkArea.Width;
                height = SystemParameters.WorkArea.Height;
                screenLeft = SystemParameters.WorkArea.Left;
                screenTop = SystemParameters.WorkArea.Top;
            }

            // SetPositionToCenter always passes true, so it centres on the screen that holds the
            // window's current top-left corner, or on the fallback screen.
            if (screenFound && !centerByDefaul)
            {
                window.Left = left;
                window.Top = top;

            }
            else
            {
                window.Left = (width - window.Width) / 2 + screenLeft;
                window.Top = (height - window.Height) / 2 + screenTop;
            }
        }

        private static double AdjustCoordinate(double coordinateValue, Coordinate coordinate)
        {
            // Example: 1912 becomes 1920. If any screen's working area is exactly 1920 wide (for
            // X), 1921 is returned; otherwise the original 1912 is returned.
            var coordinateAdjusted = coordinateValue + 8d;

            foreach (Screen screen in Screen.AllScreens)
            {
                if (coordinate == Coordinate.X ? screen.WorkingArea.Width == coordinateAdjusted : screen.WorkingArea.Height == coordinateAdjusted)
                {
                    return coordinateAdjusted + 1d;
                }
            }

            return coordinateValue;
        }

        /// <summary>
        /// Selects whether AdjustCoordinate compares against the working-area width or the height.
        /// </summary>
        private enum Coordinate
        {
            X = 0,
            Y = 1
        }
    }
}
