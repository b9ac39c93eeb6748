// Stands in, for the tests only, for the types of WPF's PresentationCore that the data contracts, the user message service and the wait cursor name.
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

	/// <summary>The visibility that the map options' view models give their check boxes.</summary>
	public enum Visibility
	{
		Visible,
		Hidden,
		Collapsed
	}
}

namespace System.Windows.Input
{
	public sealed class Cursor
	{
	}

	/// <summary>No cursor is drawn in the tests: the wait cursor is none.</summary>
	public static class Cursors
	{
		public static Cursor Wait => null;
	}

	public static class Mouse
	{
		public static Cursor OverrideCursor { get; set; }
	}
}

namespace System.Windows.Media.Imaging
{
	public class BitmapSource
	{
	}
}
