namespace Fenrario.Apex.Client.WPF.Modules.Options.ValueConverters
{
	using System;
	using System.Globalization;
	using System.Windows.Data;
	using Views.Resources;
	using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;

	/// <summary>
	/// Converter to convert map option enums to string
	/// </summary>
	public class MapEnumToStringConverter : IValueConverter
	{
		#region Public Methods

		/// <summary>
		/// From enum to string
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <param name="targetType">Type of target</param>
		/// <param name="parameter">Parameter for the converter</param>
		/// <param name="culture">Culture for the converter</param>
		/// <returns>Converted object</returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// Dispatch uses the runtime type of the boxed value. These enum types are distinct, so
			// the order of the checks does not matter.
			if (value is ColorStopsBy)
			{
				var enumValue = (ColorStopsBy)value;
				return this.GetColorStopsByLocalizedString(enumValue);
			}

			if (value is LabelStopsBy)
			{
				var enumValue = (LabelStopsBy)value;
				return this.GetLabelStopsByLocalizedString(enumValue);
			}

			if (value is ColorRoutesBy)
			{
				var enumValue = (ColorRoutesBy)value;
				return this.GetColorRoutesByLocalizedString(enumValue);
			}

			if (value is ColorRecurringOrdersBy)
			{
				var enumValue = (ColorRecurringOrdersBy)value;
				return this.GetColorRecurringOrdersByLocalizedString(enumValue);
			}

			if (value is RouteLineStyle)
			{
				var enumValue = (RouteLineStyle)value;
				return this.GetRouteLineStyleLocalizedString(enumValue);
			}

			// Null and any unsupported type produce null.
			return null;
		}

		/// <summary>
		/// From string to enum
		/// </summary>
		/// <param name="value">Value to convert</param>
		/// <param name="targetType">Type of target</param>
		/// <param name="parameter">Parameter for the converter</param>
		/// <param name="culture">Culture for the converter</param>
		/// <returns>Converted object</returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// A non-string value throws InvalidCastException. A null string matches no resource
			// and falls through to each enum's default.
			var result = (string)value;
			// Dispatch uses the binding's target type, not the value. A nullable target such as
			// ColorStopsBy? matches none of these and yields null.
			if (targetType == typeof(ColorStopsBy))
			{
				return this.GetColorStopsByFromLocalizedString(result);
			}

			if (targetType == typeof(LabelStopsBy))
			{
				return this.GetLabelStopsByFromLocalizedString(result);
			}

			if (targetType == typeof(ColorRoutesBy))
			{
				return this.GetColorRoutesByFromLocalizedString(result);
			}

			if (targetType == typeof(ColorRecurringOrdersBy))
			{
				return this.GetColorRecurringOrdersByFromLocalizedString(result);
			}

			if (targetType == typeof(RouteLineStyle))
			{
				return this.GetRouteLineStyleFromLocalizedString(result);
			}

			// Unsupported target types produce null.
			return null;
		}
		#endregion

		#region Private methods

		/// <summary>
		/// Convert from ColorStopsBy enum to localized string
		/// </summary>
		/// <param name="colorStopsBy">the color stops by</param>
		/// <returns>localized string</returns>
		private string GetColorStopsByLocalizedString(ColorStopsBy colorStopsBy)
		{
			// MapOptionRouteColor, MapOptionDayOfWeek, MapOptionTerritoryColor and
			// MapOptionWeekColor are shared with ColorRoutesBy, and MapOptionTerritoryColor and
			// MapOptionServicePatternSetColor with ColorRecurringOrdersBy. Only targetType tells
			// them apart on the way back.
			if (colorStopsBy == ColorStopsBy.DayOfWeek)
			{
				return MapOptionsEditView.MapOptionDayOfWeek;
			}
			if (colorStopsBy == ColorStopsBy.Route)
			{
				return MapOptionsEditView.MapOptionRouteColor;
			}
			if (colorStopsBy == ColorStopsBy.ServiceLocationCategory)
			{
				return MapOptionsEditView.MapOptionServiceLocationCategory;
			}
			if (colorStopsBy == ColorStopsBy.Territory)
			{
				return MapOptionsEditView.MapOptionTerritoryColor;
			}
			if (colorStopsBy == ColorStopsBy.Week)
			{
				return MapOptionsEditView.MapOptionWeekColor;
			}
			if (colorStopsBy == ColorStopsBy.OrderUrgency)
			{
				return MapOptionsEditView.MapOptionOrderUrgency;
			}
			if (colorStopsBy == ColorStopsBy.ServicePatternSet)
			{
				return MapOptionsEditView.MapOptionServicePatternSetColor;
			}
			if (colorStopsBy == ColorStopsBy.Origin)
			{
				return MapOptionsEditView.MapOptionOriginColor;
			}

			// Unmapped values show as an empty string, which ConvertBack turns into Route.
			// Round-tripping such a value silently changes it to Route.
			return string.Empty;
		}

		/// <summary>
		/// Convert from localized string to ColorStopsBy enum
		/// </summary>
		/// <param name="colorStopsBy">the color stops by</param>
		/// <returns>the matching value, or RouteColor if the string is not a valid ColorStopsBy</returns>
		private ColorStopsBy GetColorStopsByFromLocalizedString(string colorStopsBy)
		{
			// The comparison is exact and ordinal, so only the resource strings of the current
			// culture match. If two resources were identical, the earlier check would win.
			if (colorStopsBy == MapOptionsEditView.MapOptionDayOfWeek)
			{
				return ColorStopsBy.DayOfWeek;
			}
			if (colorStopsBy == MapOptionsEditView.MapOptionRouteColor)
			{
				return ColorStopsBy.Route;
			}
			if (colorStopsBy == MapOptionsEditView.MapOptionServiceLocationCategory)
			{
				return ColorStopsBy.ServiceLocationCategory;
			}
			if (colorStopsBy == MapOptionsEditView.MapOptionTerritoryColor)
			{
				return ColorStopsBy.Territory;
			}
			if (colorStopsBy == MapOptionsEditView.MapOptionWeekColor)
			{
				return ColorStopsBy.Week;
			}
			if (colorStopsBy == MapOptionsEditView.MapOptionOrderUrgency)
			{
				return ColorStopsBy.OrderUrgency;
			}
			if (colorStopsBy == MapOptionsEditView.MapOptionServicePatternSetColor)
			{
				return ColorStopsBy.ServicePatternSet;
			}
			if (colorStopsBy == MapOptionsEditView.MapOptionOriginColor)
			{
				return ColorStopsBy.Origin;
			}

			// Any unrecognized string, including null or empty, becomes Route.
			return ColorStopsBy.Route;
		}

		/// <summary>
		/// Convert from LabelStopsBy enum to localized string
		/// </summary>
		/// <param name="labelStopsBy">the stops label</param>
		/// <returns>localized string</returns>
		private string GetLabelStopsByLocalizedString(LabelStopsBy labelStopsBy)
		{
			// Every label in the route marker group's StopLabelMethods has a case here; an
			// unmapped value shows as an empty string.
			if (labelStopsBy == LabelStopsBy.LocationId)
			{
				return MapOptionsEditView.MapOptionLocationId;
			}
			if (labelStopsBy == LabelStopsBy.RouteId)
			{
				return MapOptionsEditView.MapOptionRouteId;
			}
			if (labelStopsBy == LabelStopsBy.StopNumber)
			{
				return MapOptionsEditView.MapOptionStopNumber;
			}
			if (labelStopsBy == LabelStopsBy.TerritoryId)
			{
				return MapOptionsEditView.MapOptionTerritoryId;
			}
			if (labelStopsBy == LabelStopsBy.StopNumberWithSelector)
			{
				return MapOptionsEditView.MapOptionStopNumberWithSelector;
			}
			if (labelStopsBy == LabelStopsBy.Day)
			{
				return MapOptionsEditView.MapOptionDay;
			}
			if (labelStopsBy == LabelStopsBy.DayWeek)
			{
				return MapOptionsEditView.MapOptionDayWeek;
			}
			if (labelStopsBy == LabelStopsBy.LocationCategoryId)
			{
				return MapOptionsEditView.MapOptionLocationCategoryId;
			}
			if (labelStopsBy == LabelStopsBy.OrderClass)
			{
				return MapOptionsEditView.MapOptionOrderClass;
			}
			if (labelStopsBy == LabelStopsBy.Origin)
			{
				return MapOptionsEditView.MapOptionOrigin;
			}
			if (labelStopsBy == LabelStopsBy.OriginDestination)
			{
				return MapOptionsEditView.MapOptionOriginDestination;
			}
			if (labelStopsBy == LabelStopsBy.ServicePattern)
			{
				return MapOptionsEditView.MapOptionServicePattern;
			}
			if (labelStopsBy == LabelStopsBy.ServicePatternSet)
			{
				return MapOptionsEditView.MapOptionServicePatternSet;
			}
			if (labelStopsBy == LabelStopsBy.Week)
			{
				return MapOptionsEditView.MapOptionWeek;
			}

			return string.Empty;
		}

		/// <summary>
		/// Convert from localized string to LabelStopsBy enum
		/// </summary>
		/// <param name="labelStopsBy">the stops label</param>
		/// <returns>the matching value, or StopNumber if the string is not a valid LabelStopsBy</returns>
		private LabelStopsBy GetLabelStopsByFromLocalizedString(string labelStopsBy)
		{
			// Must list the same strings as the forward mapping. A string missing here comes back
			// as StopNumber.
			if (labelStopsBy == MapOptionsEditView.MapOptionLocationId)
			{
				return LabelStopsBy.LocationId;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionLocationCategoryId)
			{
				return LabelStopsBy.LocationCategoryId;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionRouteId)
			{
				return LabelStopsBy.RouteId;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionStopNumber)
			{
				return LabelStopsBy.StopNumber;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionTerritoryId)
			{
				return LabelStopsBy.TerritoryId;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionStopNumberWithSelector)
			{
				return LabelStopsBy.StopNumberWithSelector;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionDay)
			{
				return LabelStopsBy.Day;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionDayWeek)
			{
				return LabelStopsBy.DayWeek;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionOrderClass)
			{
				return LabelStopsBy.OrderClass;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionOrigin)
			{
				return LabelStopsBy.Origin;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionOriginDestination)
			{
				return LabelStopsBy.OriginDestination;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionServicePattern)
			{
				return LabelStopsBy.ServicePattern;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionServicePatternSet)
			{
				return LabelStopsBy.ServicePatternSet;
			}

			if (labelStopsBy == MapOptionsEditView.MapOptionWeek)
			{
				return LabelStopsBy.Week;
			}

			// Any unrecognized string, including null or empty, becomes StopNumber.
			return LabelStopsBy.StopNumber;
		}

		/// <summary>
		/// Convert from ColorRoutesBy enum to localized string
		/// </summary>
		/// <param name="colorRoutesBy">the routes color</param>
		/// <returns>localized string</returns>
		private string GetColorRoutesByLocalizedString(ColorRoutesBy colorRoutesBy)
		{
			// Only four ColorRoutesBy values are mapped; any other value shows as an empty string
			// and converts back to RouteColor.
			if (colorRoutesBy == ColorRoutesBy.DayOfWeek)
			{
				return MapOptionsEditView.MapOptionDayOfWeek;
			}
			if (colorRoutesBy == ColorRoutesBy.RouteColor)
			{
				return MapOptionsEditView.MapOptionRouteColor;
			}
			if (colorRoutesBy == ColorRoutesBy.Territory)
			{
				return MapOptionsEditView.MapOptionTerritoryColor;
			}
			if (colorRoutesBy == ColorRoutesBy.Week)
			{
				return MapOptionsEditView.MapOptionWeekColor;
			}

			return string.Empty;
		}

		/// <summary>
		/// Convert from localized string to ColorRoutesBy enum
		/// </summary>
		/// <param name="colorRoutesBy">the routes color</param>
		/// <returns>the matching value, or RouteColor if the string is not a valid ColorRoutesBy</returns>
		private ColorRoutesBy GetColorRoutesByFromLocalizedString(string colorRoutesBy)
		{
			if (colorRoutesBy == MapOptionsEditView.MapOptionDayOfWeek)
			{
				return ColorRoutesBy.DayOfWeek;
			}

			if (colorRoutesBy == MapOptionsEditView.MapOptionRouteColor)
			{
				return ColorRoutesBy.RouteColor;
			}
			if (colorRoutesBy == MapOptionsEditView.MapOptionTerritoryColor)
			{
				return ColorRoutesBy.Territory;
			}
			if (colorRoutesBy == MapOptionsEditView.MapOptionWeekColor)
			{
				return ColorRoutesBy.Week;
			}

			// Any unrecognized string, including null or empty, becomes RouteColor.
			return ColorRoutesBy.RouteColor;
		}

		/// <summary>
		/// Convert from ColorRecurringOrdersBy enum to localized string
		/// </summary>
		/// <param name="colorRecurringOrdersBy">the recurring orders color</param>
		/// <returns>localized string</returns>
		private string GetColorRecurringOrdersByLocalizedString(ColorRecurringOrdersBy colorRecurringOrdersBy)
		{
			// Depot, service time type and service window type strings are used only by this enum.
			// Territory and service pattern set strings are shared with the stop and route color
			// mappings.
			if (colorRecurringOrdersBy == ColorRecurringOrdersBy.Territory)
			{
				return MapOptionsEditView.MapOptionTerritoryColor;
			}

			if (colorRecurringOrdersBy == ColorRecurringOrdersBy.OriginDepot)
			{
				return MapOptionsEditView.MapOptionDepotColor;
			}

			if (colorRecurringOrdersBy == ColorRecurringOrdersBy.ServiceTimeType)
			{
				return MapOptionsEditView.MapOptionServiceTimeTypeColor;
			}

			if (colorRecurringOrdersBy == ColorRecurringOrdersBy.ServiceWindowType)
			{
				return MapOptionsEditView.MapOptionServiceWindowTypeColor;
			}

			if (colorRecurringOrdersBy == ColorRecurringOrdersBy.ServicePatternSet)
			{
				return MapOptionsEditView.MapOptionServicePatternSetColor;
			}

			return string.Empty;
		}

		/// <summary>
		/// Convert from localized string to ColorRecurringOrdersBy enum
		/// </summary>
		/// <param name="colorRecurringOrdersBy">the recurring orders color</param>
		/// <returns>the matching value, or TerritoryColor if the string is not a valid ColorRecurringOrdersBy</returns>
		private ColorRecurringOrdersBy GetColorRecurringOrdersByFromLocalizedString(string colorRecurringOrdersBy)
		{
			if (colorRecurringOrdersBy == MapOptionsEditView.MapOptionTerritoryColor)
			{
				return ColorRecurringOrdersBy.Territory;
			}

			if (colorRecurringOrdersBy == MapOptionsEditView.MapOptionDepotColor)
			{
				return ColorRecurringOrdersBy.OriginDepot;
			}

			if (colorRecurringOrdersBy == MapOptionsEditView.MapOptionServiceTimeTypeColor)
			{
				return ColorRecurringOrdersBy.ServiceTimeType;
			}

			if (colorRecurringOrdersBy == MapOptionsEditView.MapOptionServiceWindowTypeColor)
			{
				return ColorRecurringOrdersBy.ServiceWindowType;
			}

			if (colorRecurringOrdersBy == MapOptionsEditView.MapOptionServicePatternSetColor)
			{
				return ColorRecurringOrdersBy.ServicePatternSet;
			}

			// Any unrecognized string, including null or empty, becomes Territory.
			return ColorRecurringOrdersBy.Territory;
		}

		/// <summary>
		/// Convert from RouteLineStyle enum to localized string
		/// </summary>
		/// <param name="lineStyle">the route line style</param>
		/// <returns>localized string</returns>
		private string GetRouteLineStyleLocalizedString(RouteLineStyle lineStyle)
		{
			if (lineStyle == RouteLineStyle.Dashed)
			{
				return MapOptionsEditView.MapOptionDashed;
			}

			if (lineStyle == RouteLineStyle.Solid)
			{
				return MapOptionsEditView.MapOptionSolid;
			}

			// A value other than Dashed or Solid shows as an empty string and converts back to
			// Solid.
			return string.Empty;
		}

		/// <summary>
		/// Convert from localized string to RouteLineStyle enum
		/// </summary>
		/// <param name="lineStyle">the route line style</param>
		/// <returns>the matching value, or Solid if the string is not a valid RouteLineStyle</returns>
		private RouteLineStyle GetRouteLineStyleFromLocalizedString(string lineStyle)
		{
			if (lineStyle == MapOptionsEditView.MapOptionDashed)
			{
				return RouteLineStyle.Dashed;
			}

			if (lineStyle == MapOptionsEditView.MapOptionSolid)
			{
				return RouteLineStyle.Solid;
			}

			// Any unrecognized string, including null or empty, becomes Solid.
			return RouteLineStyle.Solid;
		}
		#endregion
	}
}
