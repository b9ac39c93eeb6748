using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Base.Regional;
using System;
using Fenrario.Base.Measurement;
using FenrarioBaseTimeZone = Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Provides SingleRegionContext extension properties and methods.
	/// </summary>
	public partial class SingleRegionContext
	{
		#region Public Properties

		/// <summary>
		/// Gets a value indicating whether the singleton <see cref="SingleRegionContext.Current"/> instance has a cached <see cref="Region"/>.
		/// </summary>
		/// <value><c>true</c> if the singleton <see cref="SingleRegionContext.Current"/> instance has a cached region; otherwise, <c>false</c>.</value>
		/// <remarks>
		/// Primarily, this property exists for situations when current singleton has no value of <see cref="SingleRegionContext.Region"/>.
		/// The situation occurs when it didn't have context of singleton reinitialization after login. It was decided during tech discussion
		/// that it is completely normal situation (e.g., switching simulation on a building page and back off leads to null of non-lazy-loaded
		/// property).
		/// </remarks>
		public static bool HasCachedRegion =>
			EntityLookupTool.GetFirstCachedEntity<Region>() != null;

		/// <summary>
		/// Gets the singleton current instance of SingleRegionContext.
		/// </summary>
		public static SingleRegionContext Current =>
			ServiceLocator.Current.GetInstance<SingleRegionContext>();

		/// <summary>
		/// Gets or sets the time zone information for the current region.
		/// </summary>
		public static WorldTimeZone CurrentRegionTimeZone { get; set; }

		/// <summary>
		/// Gets the time zone of the current region as a base time zone.
		/// </summary>
		public static FenrarioBaseTimeZone.WorldTimeZone CurrentRegionBaseTimeZone
		{
			get
			{
				// Reflects whichever time zone UpdateFromRegion or UpdateFromRegionContextInfo
				// last stored.
				return CurrentRegionTimeZone.ToBaseWorldTimeZone();
			}
		}

		/// <summary>
		/// Gets whether international time zones should be displayed across the Business Unit.
		/// </summary>
		public static bool CurrentDisplayInternationalTimeZones
		{
			get
			{
				// Current is resolved through the service locator on every access, so this
				// reflects whichever instance is registered at call time.
				return Current.BusinessUnit.DisplayInternationalTimeZones;
			}
		}

		/// <summary>
		/// Gets the measurement options for the current user
		/// </summary>
		public static MeasurementOptions CurrentMeasurementOptions
		{
			get
			{
				// A user's own measurement options win; the region's copy is used next, and the
				// business unit's options only when neither the session user nor the region has
				// any.
				MeasurementOptions userMeasurementOptions = ServiceLocator.Current.GetInstance<UserSession>()?.User?.Settings.MeasurementOptions;
				if (userMeasurementOptions == null)
				{
					userMeasurementOptions = RegionMeasurementOptions ?? Current.BusinessUnit.MeasurementOptions;
				}
				return userMeasurementOptions;
			}
		}

		/// <summary>
		/// Gets the Automatically_Compute_Toll_Costs for the current user
		/// </summary>
		public static bool CurrentAutomaticallyComputeTollCosts
		{
			get
			{
				// Returns false when there is no session or no signed-in user.
				return ServiceLocator.Current.GetInstance<UserSession>()?.User?.Settings.AutomaticallyComputeTollCosts ?? false;
			}
		}

		/// <summary>
		/// gets or sets the current <see cref="Region"/> identifier.
		/// </summary>
		public static string CurrentIdentifier { get; set; }

		/// <summary>
		/// gets or sets the current <see cref="Region"/> description.
		/// </summary>
		public static string CurrentDescription { get; set; }

		/// <summary>
		/// gets or sets a value indicating whether the region uses SP alias.
		/// </summary>
		public static bool CurrentUseSPAlias { get; set; }

		/// <summary>
		/// gets or sets a the SP Size1 alias
		/// </summary>
		public static string CurrentSPSize1Alias { get; set; }

		/// <summary>
		/// gets or sets a the SP Size2 alias
		/// </summary>
		public static string CurrentSPSize2Alias { get; set; }

		/// <summary>
		/// gets or sets a the SP Size3 alias
		/// </summary>
		public static string CurrentSPSize3Alias { get; set; }


		/// <summary>
		/// gets or sets a value indicating whether auto-generate a routing session.
		/// </summary>
		public static bool CurrentAutoGenerateRoutingSession { get; set; }

		/// <summary>
		/// Gets or sets the business week for the current region.
		/// </summary>
		public static DayOfWeekFlags CurrentBusinessWeek { get; set; }

		/// <summary>
		/// Gets or sets the routing session.
		/// </summary>
		public static Region.RoutingSessionDay CurrentRoutingSessionDay { get; set; }

		/// <summary>
		/// Gets or sets the current <see cref="Region"/> default equipment type pkey.
		/// </summary>
		public static long CurrentDefaultEquipmentTypePkey { get; set; }

		/// <summary>
		/// Gets or sets the current <see cref="Region"/> default depot pkey.
		/// </summary>
		public static long CurrentDefaultDepotPkey { get; set; }

		/// <summary>
		/// Gets or sets the current <see cref="Region"/> default order class pkey.
		/// </summary>
		public static long CurrentDefaultOrderClassPkey { get; set; }

		/// <summary>
		/// gets or sets the current <see cref="BusinessUnit"/> entity key.
		/// </summary>
		public static long CurrentBusinessUnitPkey { get; set; }

	    /// <summary>
	    /// Gets or sets the current region measurement options.  This should be used by the mobile client to reduce trips to
	    /// retrieve this information.
	    /// </summary>
	    public static MeasurementOptions RegionMeasurementOptions { get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Builds the container registration key from the business unit and region entity keys.
		/// </summary>
		public string GetContainerRegistrationKey()
	    {
	        // The key depends only on the two entity keys, so contexts with the same pair share
	        // one key. For example, business unit 12 and region 34 give "12_34".
	        return $"{BusinessUnitEntityKey}_{RegionEntityKey}";
	    }

	    /// <summary>
		/// Returns whether order quantities should not be stored on Order_Size; an be calculated from line items.
		/// </summary>
		public bool ShouldCalculateOrderQuantitiesFromLineItems()
		{
			// Both the business unit and the region flag must be set. The flags are read from the
			// Current singleton, not from this instance.
			return Current.BusinessUnit.UseLineItems && Current.Region.UseLineItemsToCalculateOrderSizes;
		}

		/// <summary>
		/// Updates the current region from a Region.
		/// </summary>
		public static void UpdateFromRegion(Region region)
		{
			// Region Public Properties
			CurrentIdentifier = region.Identifier;
			// Every static is overwritten here, so no value from a previously loaded region
			// remains.
			CurrentDescription = region.Description;
			// Region Defaults Properties
			CurrentRegionTimeZone = region.Defaults.TimeZone;
			// Region RoutingSessions Properties
			CurrentAutoGenerateRoutingSession = region.AutoGenerateRoutingSession;
			// Region StrategicPlanning Properties
			CurrentUseSPAlias = region.StrategicPlanning.UseSPAlias;
			// Region Properties
			CurrentBusinessWeek = region.BusinessWeek;
			CurrentRoutingSessionDay = region.RoutingSessions.Day;
			// Missing defaults are stored as 0, so 0 stands for "no default" in these three keys.
			CurrentDefaultEquipmentTypePkey = region.Defaults.EquipmentTypeEntityKey.GetValueOrDefault();
			CurrentDefaultDepotPkey = region.Defaults.DepotEntityKey.GetValueOrDefault();
			CurrentDefaultOrderClassPkey = region.Defaults.OrderClassEntityKey.GetValueOrDefault();
			// Region BusinessUnit Properties
			CurrentBusinessUnitPkey = region.BusinessUnit.EntityKey;
			// Region StrategicPlanning Properties
			CurrentSPSize1Alias = region.StrategicPlanning.SPSize1Alias;
			CurrentSPSize2Alias = region.StrategicPlanning.SPSize2Alias;
			CurrentSPSize3Alias = region.StrategicPlanning.SPSize3Alias;

			// Copy Region Measurement Options
			RegionMeasurementOptions = new MeasurementOptions
			{
				DistanceUnit = region.MeasurementOptions.DistanceUnit,
				LengthUnit = region.MeasurementOptions.LengthUnit,
				SpeedUnit = region.MeasurementOptions.SpeedUnit,
				WeightUnit = region.MeasurementOptions.WeightUnit,
				LiquidVolumeUnit = region.MeasurementOptions.LiquidVolumeUnit,
				FuelEconomyUnit = region.MeasurementOptions.FuelEconomyUnit,
				TemperatureUnit = region.MeasurementOptions.TemperatureUnit
			};
		}

		/// <summary>
		/// Updates the current region from a RegionContextInfo.
		/// </summary>
		/// <param name="regionContextInfo">The region context information.</param>
		/// <param name="businessUnitPkey">The business unit's primary key (a.k.a. entity key).</param>
		public static void UpdateFromRegionContextInfo(RegionContextInfo regionContextInfo, long businessUnitPkey)
		{
			// Region Public Properties
			CurrentIdentifier = regionContextInfo.Identifier;
			// These statics are shared by every instance. Each update overwrites all of them, so
			// values from an earlier region never survive a switch.
			CurrentDescription = regionContextInfo.Description;
			// Region Defaults Properties
			CurrentRegionTimeZone = regionContextInfo.ToWorldTimeZone().Value;
			CurrentAutoGenerateRoutingSession = regionContextInfo.AutoCreateRoutingSession;
			// Region StrategicPlanning Properties
			CurrentUseSPAlias = regionContextInfo.UseSPAlias;
			// Region Properties
			CurrentBusinessWeek = regionContextInfo.ToBusinessWeek();
			CurrentRoutingSessionDay = regionContextInfo.ToRoutingSessionDay();
			CurrentDefaultEquipmentTypePkey = regionContextInfo.DefaultEquipmentTypePkey;
			CurrentDefaultDepotPkey = regionContextInfo.DefaultDepotPkey;
			CurrentDefaultOrderClassPkey = regionContextInfo.DefaultOrderClassPkey;
			// Region BusinessUnit Properties
			CurrentBusinessUnitPkey = businessUnitPkey;
			// Region StrategicPlanning Properties
			CurrentSPSize1Alias = regionContextInfo.SPSize1Alias;
			CurrentSPSize2Alias = regionContextInfo.SPSize2Alias;
			CurrentSPSize3Alias = regionContextInfo.SPSize3Alias;

			// Copy Region Measurement Options
			MeasurementOptions measurementOptions = regionContextInfo.ToMeasurementOptions();
			// A fresh object is built so RegionMeasurementOptions never shares the instance
			// returned by ToMeasurementOptions.
			RegionMeasurementOptions = new MeasurementOptions
			{
				DistanceUnit = measurementOptions.DistanceUnit,
				LengthUnit = measurementOptions.LengthUnit,
				SpeedUnit = measurementOptions.SpeedUnit,
				WeightUnit = measurementOptions.WeightUnit,
				LiquidVolumeUnit = measurementOptions.LiquidVolumeUnit,
				FuelEconomyUnit = measurementOptions.FuelEconomyUnit,
				TemperatureUnit = measurementOptions.TemperatureUnit
			};
		}

		/// <summary>
		/// Only the two entity keys are carried over, and this instance is not read. Any other
		/// instance state of the copy keeps its default.
		/// </summary>
		public SingleRegionContext Copy(SingleRegionContext singleRegionContext)
		{
			return new SingleRegionContext
			{
				BusinessUnitEntityKey = singleRegionContext.BusinessUnitEntityKey,
				RegionEntityKey = singleRegionContext.RegionEntityKey
			};
		}
		#endregion

		#region Measurement Options

		/// <summary>
		/// Used to facilitate measurement calculations.
		/// </summary>
		public static SpeedUnit CurrentSpeedUnit
		{
			get
			{
				// The business unit's speed unit overrides the user's and region's choice whenever
				// the business unit has options. The value from CurrentMeasurementOptions is
				// returned only when Current, its BusinessUnit or their options are null.
				SpeedUnit speedUnit = CurrentMeasurementOptions.SpeedUnit;
				if (Current?.BusinessUnit?.MeasurementOptions != null)
				{
					speedUnit = Current.BusinessUnit.MeasurementOptions.SpeedUnit;
				}
				return speedUnit;
			}
		}

		/// <summary>
		/// Used to facilitate measurement calculations.
		/// </summary>
		public static LengthUnit CurrentLengthUnit
		{
			get
			{
				// Same precedence as CurrentSpeedUnit: the business unit's length unit wins
				// whenever it has options.
				LengthUnit lengthUnit = CurrentMeasurementOptions.LengthUnit;
				if (Current?.BusinessUnit?.MeasurementOptions != null)
				{
					lengthUnit = Current.BusinessUnit.MeasurementOptions.LengthUnit;
				}
				return lengthUnit;
			}
		}

		/// <summary>
		/// Used to facilitate measurement calculations.
		/// </summary>
		public static WeightUnit CurrentWeightUnit
		{
			get
			{
				// Same precedence as CurrentSpeedUnit: the business unit's weight unit wins
				// whenever it has options.
				WeightUnit weightUnit = CurrentMeasurementOptions.WeightUnit;
				if (Current?.BusinessUnit?.MeasurementOptions != null)
				{
					weightUnit = Current.BusinessUnit.MeasurementOptions.WeightUnit;
				}
				return weightUnit;
			}
		}

		/// <summary>
		/// Used to facilitate measurement calculations.
		/// </summary>
		public static DistanceUnit CurrentDistanceUnit
		{
			get
			{
				// Same precedence as CurrentSpeedUnit: the business unit's distance unit wins
				// whenever it has options.
				DistanceUnit distanceUnit = CurrentMeasurementOptions.DistanceUnit;
				if (Current?.BusinessUnit?.MeasurementOptions != null)
				{
					distanceUnit = Current.BusinessUnit.MeasurementOptions.DistanceUnit;
				}
				return distanceUnit;
			}
		}

		#endregion Measurement Options
	}
}
