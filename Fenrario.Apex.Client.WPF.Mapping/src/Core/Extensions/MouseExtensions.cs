/*
 * Maps MapMouseButton values to WPF MouseButton through an array indexed by the enum's integer
 * value, filled once in the static constructor.
 */
using System;
using System.Windows.Input;
using ThinkGeo.MapSuite.WpfDesktopEdition;


namespace Fenrario.Apex.Client.WPF.Mapping.Extensions
{
    internal static class MouseExtensions
    {
        /// <summary>
        /// The array is sized by the number of MapMouseButton values, so lookups assume those
        /// values run from zero without gaps; a larger value throws IndexOutOfRangeException.
        /// </summary>
        private static readonly MouseButton[] _mouseButtonMapping = new MouseButton[Enum.GetValues(typeof (MapMouseButton)).Length];
        
        static MouseExtensions()
        {
            // None falls back to Left.
            _mouseButtonMapping[(int) MapMouseButton.None] = MouseButton.Left;
            _mouseButtonMapping[(int) MapMouseButton.Left] = MouseButton.Left;
            _mouseButtonMapping[(int) MapMouseButton.Middle] = MouseButton.Middle;
            _mouseButtonMapping[(int) MapMouseButton.Right] = MouseButton.Right;
            _mouseButtonMapping[(int) MapMouseButton.X1] = MouseButton.XButton1;
            _mouseButtonMapping[(int) MapMouseButton.X2] = MouseButton.XButton2;
        }

        internal static MouseButton ToMouseButton(this MapMouseButton mapMouseButton)
        {
            return _mouseButtonMapping[(int) mapMouseButton];
        }
    }
}
