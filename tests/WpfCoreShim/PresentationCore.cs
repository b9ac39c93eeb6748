// Stands in, for the tests only, for the types of WPF's PresentationCore that the data contracts, the user message service and the wait service name.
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

namespace System.Windows.Input
{
	/// <summary>The wait cursor that the application shows while it works; no window shows it in the tests.</summary>
	public sealed class Cursor
	{
	}

	public static class Cursors
	{
		public static Cursor Wait { get; } = new Cursor();
	}

	public static class Mouse
	{
		public static Cursor OverrideCursor { get; set; }
	}
}
