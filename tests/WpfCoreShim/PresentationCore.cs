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

	/// <summary>The commands are asked again by those that listen for a requery.</summary>
	public static class CommandManager
	{
		public static event EventHandler RequerySuggested;

		public static void InvalidateRequerySuggested() => RequerySuggested?.Invoke(null, EventArgs.Empty);
	}
}

namespace System.Windows.Media.Imaging
{
	public class BitmapSource
	{
	}
}
