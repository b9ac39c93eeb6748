/*
 * Offers a proposed new coordinate to handlers. Assigning NewCoordinate sets CoordinateChanged,
 * while the constructor writes the field directly, so the starting value does not count as a
 * change.
 */
using System.Windows;
using Fenrario.Base.Spatial;


namespace Fenrario.Apex.Client.WPF.Mapping.Events
{
    public class PreviewNewCoordinateArgs : RoutedEventArgs
    {
        public bool Cancel;
        private Coordinate _newCoordinate;
        internal bool CoordinateChanged;

        public PreviewNewCoordinateArgs(Coordinate newCoordinate)
        {
            _newCoordinate = newCoordinate;
        }

        public Coordinate NewCoordinate
        {
            get { return _newCoordinate; }
            set
            {
                _newCoordinate = value;
                CoordinateChanged = true;
            }
        }
    }
}
