// Stands in, for the tests only, for the types of WPF's PresentationFramework that the tested logic names.
using System.Globalization;

namespace System.Windows.Data
{
	public interface IValueConverter
	{
		object Convert(object value, Type targetType, object parameter, CultureInfo culture);

		object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);
	}

	public interface IMultiValueConverter
	{
		object Convert(object[] values, Type targetType, object parameter, CultureInfo culture);

		object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture);
	}
}

namespace System.Windows
{
	public enum WindowState
	{
		Normal,
		Minimized,
		Maximized
	}
}

namespace System.Windows.Controls
{
	public enum CharacterCasing
	{
		Normal,
		Lower,
		Upper
	}

	public abstract class ValidationRule
	{
		public abstract ValidationResult Validate(object value, CultureInfo cultureInfo);
	}

	public class ValidationResult
	{
		public ValidationResult(bool isValid, object errorContent)
		{
			IsValid = isValid;
			ErrorContent = errorContent;
		}

		public bool IsValid { get; }

		public object ErrorContent { get; }
	}
}
