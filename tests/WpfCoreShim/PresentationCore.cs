// Stands in, for the tests only, for the types of WPF's PresentationCore that the data contracts and the user message service name.
namespace System.Windows.Media
{
	public struct Color
	{
		public byte A { get; set; }

		public byte R { get; set; }

		public byte G { get; set; }

		public byte B { get; set; }
	}
}

namespace System.Windows
{
	public class UIElement
	{
	}
}
