namespace Fenrario.Apex.Client.WPF.Modules.Options.ValueConverters
{
	using System;
	using System.Globalization;
	using System.Windows.Data;
	using Fenrario.Apex.Client.Common.Core.Models;

	/// <summary>
	/// Converter between the colors of the map options and the colors of the color pickers
	/// </summary>
	public class ModelColorToMediaColorConverter : IValueConverter
	{
		/// <summary>
		/// From the map option's color to the picker's color
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Anything that is not a model Color, including null, shows as Transparent in the
			// picker.
			var color = value as Color;
			return color != null ? color.ToMediaColor() : System.Windows.Media.Colors.Transparent;
		}

		/// <summary>
		/// From the picker's color to the map option's color
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Casting through the nullable picker color lets a null value unbox instead of
			// throwing; the step to the model Color relies on that type's own conversion.
			return (Color)(System.Windows.Media.Color?)value;
		}
	}
}
