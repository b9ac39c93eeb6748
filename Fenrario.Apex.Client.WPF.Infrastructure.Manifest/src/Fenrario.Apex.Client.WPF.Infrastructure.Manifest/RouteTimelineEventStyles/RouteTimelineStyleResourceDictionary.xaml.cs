/*
 * The constructor loads the resources defined in XAML, such as the hatch brushes looked up by key.
 */
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.RouteTimelineEventStyles {
	public partial class RouteTimelineStyleResourceDictionary : ResourceDictionary {
		public RouteTimelineStyleResourceDictionary() {
			InitializeComponent();
		}
	}
}
