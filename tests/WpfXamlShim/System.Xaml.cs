// Stands in, for the tests only, for the type of System.Xaml that the views compiled from XAML implement.
namespace System.Windows.Markup
{
	public interface IComponentConnector
	{
		void Connect(int connectionId, object target);

		void InitializeComponent();
	}

	/// <summary>The base of the markup extensions that the views' XAML uses.</summary>
	public abstract class MarkupExtension
	{
		public abstract object ProvideValue(IServiceProvider serviceProvider);
	}
}
