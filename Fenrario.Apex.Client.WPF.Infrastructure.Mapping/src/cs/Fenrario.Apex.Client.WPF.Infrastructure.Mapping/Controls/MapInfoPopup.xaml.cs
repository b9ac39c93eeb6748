/*
 * Shows an information popup over a map element and closes it once the mouse drifts too far away.
 * When the popup opens, it captures the mouse position relative to the placement target. While the
 * popup is open, each MouseMove on that target measures the straight-line distance from that point
 * and closes the popup once it exceeds 20 units.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Controls
{
    public partial class MapInfoPopup : Popup
    {
        public static DependencyProperty PopupInfoProperty =
            DependencyProperty.Register("PopupInfo", typeof(string), typeof(MapInfoPopup));

        private Point _mousePositionOnOpen;
        private const double _maxMouseMovement = 20;

        public MapInfoPopup(UIElement placementTarget)
        {
            InitializeComponent();
            PlacementTarget = placementTarget;
            // placementTarget must not be null, because the MouseMove subscription dereferences it
            // here.
            PlacementTarget.MouseMove += PlacementTarget_MouseMove;
        }

        public string PopupInfo
        {
            set { SetValue(PopupInfoProperty, value); }
            get { return (string)GetValue(PopupInfoProperty); }
        }

        protected override void OnOpened(EventArgs e)
        {
            base.OnOpened(e);

            _mousePositionOnOpen = Mouse.GetPosition(PlacementTarget);
        }

        private void PlacementTarget_MouseMove(object sender, MouseEventArgs e)
        {
            if (IsOpen)
            {
                var mousePosition = Mouse.GetPosition(PlacementTarget);
                // Example: opened at (100,100), a move to (115,115) gives about 21.2 and closes
                // the popup, while a move to (110,110) gives about 14.1 and keeps it open.
                var distance = GetDistanceBetweenPoints(_mousePositionOnOpen, mousePosition);
                if (distance > _maxMouseMovement)
                {
                    IsOpen = false;
                }
            }
        }

        private double GetDistanceBetweenPoints(Point p, Point q)
        {
            var dx = p.X - q.X;
            var dy = p.Y - q.Y;
            return Math.Sqrt(d: dx * dx + dy * dy);
        }
    }
}
