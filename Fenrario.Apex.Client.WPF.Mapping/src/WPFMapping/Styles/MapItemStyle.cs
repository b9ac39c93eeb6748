/*
 * Abstract base for styles that draw one MapItem onto a GeoCanvas; deriving from FrameworkElement
 * gives subclasses dependency properties, and the pixel offsets shift the drawn result on screen.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.WPF.Mapping.Styles
{
	public abstract class MapItemStyle : FrameworkElement
	{
		internal abstract void Draw(MapItem mapItem, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers);

		public int XOffsetInPixels { get; set; }
		public int YOffsetInPixels { get; set; }
	}
}
