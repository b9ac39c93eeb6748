/*
 * Persists the map's display options: which layers are shown, how routes, stops and recurring
 * orders are colored and labeled, line style, per-weekday and per-week colors, and territory
 * drawing. SetDefaults fills most of them and turns System.Drawing colors into the model's Color
 * type. The two color getters read from these stored values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;
using Color = System.Drawing.Color;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
	[DataContract]
	public class MapRouteSettings : SerializableObject
	{
		#region Display Items

		[DataMember]
		public bool ShowRoutePaths { get; set; }

		[DataMember]
		public bool ShowFullRoutePaths { get; set; }

		[DataMember]
		public bool ShowCellSetSelector { get; set; }

		[DataMember]
		public ColorRoutesBy ColorRoutesBy { get; set; }

		/// <summary>
		/// Defaults to 200; no range check is made here.
		/// </summary>
		[DataMember]
		public int RouteColorAlpha { get; set; }

		[DataMember]
		public int LineWidth { get; set; }

		[DataMember]
		public RouteLineStyle LineStyle { get; set; }

		[DataMember]
		public ColorStopsBy ColorStopsBy { get; set; }

		[DataMember]
		public LabelStopsBy LabelStopsBy { get; set; }

		[DataMember]
		public bool ShowDepots { get; set; }

		[DataMember]
		public bool ShowAllDepots { get; set; }

		[DataMember]
		public bool ShowServiceLocations { get; set; }

		/// <summary>
		/// The general switch; when it is set, the schema 3 upgrade in CorePersistableSettings
		/// turns on the three per-mode flags below.
		/// </summary>
		[DataMember]
		public bool ShowUnassigneds { get; set; }

		[DataMember]
		public bool ShowUnassignedsinRoutePlanning { get; set; }

		[DataMember]
		public bool ShowUnassignedsinRouting { get; set; }

		[DataMember]
		public bool ShowUnassignedsinStrategicPlanning { get; set; }

		[DataMember]
		public bool ShowEquipment { get; set; }

		[DataMember]
		public bool ShowServiceLocationsInTemplates { get; set; }

		[DataMember]
		public bool ShowRouteExceptions { get; set; }

		[DataMember]
		public bool ShowTerritoryDepots { get; set; }

		[DataMember]
		public bool ShowTerritoryUnassigneds { get; set; }

		[DataMember]
		public bool ShowRecurringOrders { get; set; }

		[DataMember]
		public bool ShowRecurringOrdersWithTerritoryId { get; set; }

		[DataMember]
		public ColorRecurringOrdersBy ColorRecurringOrdersBy { get; set; }

		[DataMember]
		public bool SizeMarkerByCycleQty { get; set; }

		/// <summary>
		/// This threshold and the medium one both default to 0.
		/// </summary>
		[DataMember]
		public int SmallDisplaySizeThreshold { get; set; }

		[DataMember]
		public int MediumDisplaySizeThreshold { get; set; }

		[DataMember]
		public Common.Core.Models.Color MondayColor { get; set; }

		[DataMember]
		public Common.Core.Models.Color TuesdayColor { get; set; }

		[DataMember]
		public Common.Core.Models.Color WednesdayColor { get; set; }

		[DataMember]
		public Common.Core.Models.Color ThursdayColor { get; set; }

		[DataMember]
		public Common.Core.Models.Color FridayColor { get; set; }

		[DataMember]
		public Common.Core.Models.Color SaturdayColor { get; set; }

		[DataMember]
		public Common.Core.Models.Color SundayColor { get; set; }

		/// <summary>
		/// Each of the seven weekdays maps to its own property. The result is null when that color
		/// was never set, or when a value outside the seven enum members matches no case.
		/// </summary>
		public Common.Core.Models.Color GetDayOfWeekColor(DayOfWeek dayOfWeek)
		{
			Common.Core.Models.Color color = null;
			switch (dayOfWeek)
			{
				case DayOfWeek.Monday:
					color = MondayColor;
					break;
				case DayOfWeek.Tuesday:
					color = TuesdayColor;
					break;
				case DayOfWeek.Wednesday:
					color = WednesdayColor;
					break;
				case DayOfWeek.Thursday:
					color = ThursdayColor;
					break;
				case DayOfWeek.Friday:
					color = FridayColor;
					break;
				case DayOfWeek.Saturday:
					color = SaturdayColor;
					break;
				case DayOfWeek.Sunday:
					color = SundayColor;
					break;
			}
			return color;
		}

		[DataMember]
		public Common.Core.Models.Color RushHourColor { get; set; }

		[DataMember]
		public Common.Core.Models.Color RestrictedColor { get; set; }

		[DataMember]
		public List<Common.Core.Models.Color> WeekColors { get; set; }

		public Common.Core.Models.Color GetWeekColor(int territoryTimeUnitIndex)
		{
			// Indexes the list directly, so an index outside the list throws
			// ArgumentOutOfRangeException; with the defaults, valid indices are 0 to 23.
			return this.WeekColors[territoryTimeUnitIndex];
		}

		[DataMember]
		public bool ShowRushHourAreasPaths { get; set; }

		[DataMember]
		public bool ShowRestrictedAreasPaths { get; set; }

		[DataMember]
		public bool ShowRestrictedStreets { get; set; }

		#endregion


		#region Open Map Mode

		/// <summary>
		/// Open route map in scrolling mode
		/// </summary>
		[DataMember]
		public bool OpenRouteMapInScrollingMode { get; set; }

		#endregion

		#region Territory

		/// <summary>
		///  Depot and nearby business locations of different
		///  territories are shown in the color of their respective
		///  territories
		/// </summary>
		[DataMember]
		public bool FillTerritory { get; set; }

		/// <summary>
		///  Territory borders are show when territories are displayed
		/// </summary>
		[DataMember]
		public bool ShowTerritoryBorder { get; set; }

		/// <summary>
		///  Shows depot in the territory border
		/// </summary>
		[DataMember]
		public bool IncludeDepotInTerritoryBorder { get; set; }

		#endregion

		/// <summary>
		/// Properties not assigned here keep false: ShowAllDepots, ShowServiceLocations,
		/// ShowEquipment, ShowRouteExceptions, the three rush-hour and restricted display flags,
		/// and OpenRouteMapInScrollingMode.
		/// </summary>
		public override void SetDefaults()
		{
			ShowRoutePaths = true;
			ShowFullRoutePaths = true;
			ShowUnassigneds = true;
			ShowUnassignedsinRoutePlanning = true;
			ShowUnassignedsinRouting = true;
			ShowUnassignedsinStrategicPlanning = true;
			ShowServiceLocationsInTemplates = true;
			ColorStopsBy = ColorStopsBy.Route;
			LabelStopsBy = LabelStopsBy.StopNumber;
			ColorRoutesBy = ColorRoutesBy.RouteColor;
			// Route lines are drawn with a default alpha of 200 and a width of 4.
			RouteColorAlpha = 200;
			LineWidth = 4;
			LineStyle = RouteLineStyle.Solid;
			ShowDepots = true;
			ShowCellSetSelector = true;

			FillTerritory = true;
			ShowTerritoryBorder = true;
			IncludeDepotInTerritoryBorder = false;
			ShowTerritoryDepots = true;
			ShowTerritoryUnassigneds = true;
			ShowRecurringOrders = true;
			ShowRecurringOrdersWithTerritoryId = false;
			ColorRecurringOrdersBy = ColorRecurringOrdersBy.Territory;
			SizeMarkerByCycleQty = false;
			SmallDisplaySizeThreshold = 0;
			MediumDisplaySizeThreshold = 0;

			MondayColor = Common.Core.Models.Color.ConvertColor(Color.LightBlue);
			TuesdayColor = Common.Core.Models.Color.ConvertColor(Color.OrangeRed);
			WednesdayColor = Common.Core.Models.Color.ConvertColor(Color.Purple);
			ThursdayColor = Common.Core.Models.Color.ConvertColor(Color.Firebrick);
			FridayColor = Common.Core.Models.Color.ConvertColor(Color.ForestGreen);
			SaturdayColor = Common.Core.Models.Color.ConvertColor(Color.RoyalBlue);
			SundayColor = Common.Core.Models.Color.ConvertColor(Color.YellowGreen);
			RushHourColor = Common.Core.Models.Color.ConvertColor(Color.MediumOrchid);
			RestrictedColor = Common.Core.Models.Color.ConvertColor(Color.IndianRed);

			// Holds 24 entries, and the first seven repeat the Monday through Sunday colors in
			// that order.
			WeekColors = new List<Common.Core.Models.Color>
			{
				Common.Core.Models.Color.ConvertColor(Color.LightBlue),
				Common.Core.Models.Color.ConvertColor(Color.OrangeRed),
				Common.Core.Models.Color.ConvertColor(Color.Purple),
				Common.Core.Models.Color.ConvertColor(Color.Firebrick),
				Common.Core.Models.Color.ConvertColor(Color.ForestGreen),
				Common.Core.Models.Color.ConvertColor(Color.RoyalBlue),
				Common.Core.Models.Color.ConvertColor(Color.YellowGreen),
				Common.Core.Models.Color.ConvertColor(Color.BlueViolet),
				Common.Core.Models.Color.ConvertColor(Color.Aqua),
				Common.Core.Models.Color.ConvertColor(Color.Chartreuse),
				Common.Core.Models.Color.ConvertColor(Color.DarkGray),
				Common.Core.Models.Color.ConvertColor(Color.DarkRed),
				Common.Core.Models.Color.ConvertColor(Color.Indigo),
				Common.Core.Models.Color.ConvertColor(Color.DarkOrange),
				Common.Core.Models.Color.ConvertColor(Color.CornflowerBlue),
				Common.Core.Models.Color.ConvertColor(Color.DarkGreen),
				Common.Core.Models.Color.ConvertColor(Color.Crimson),
				Common.Core.Models.Color.ConvertColor(Color.DarkCyan),
				Common.Core.Models.Color.ConvertColor(Color.Fuchsia),
				Common.Core.Models.Color.ConvertColor(Color.HotPink),
				Common.Core.Models.Color.ConvertColor(Color.DarkSlateGray),
				Common.Core.Models.Color.ConvertColor(Color.DarkOrange),
				Common.Core.Models.Color.ConvertColor(Color.HotPink),
				Common.Core.Models.Color.ConvertColor(Color.DarkSlateBlue)

			};
		}


		/// <summary>
		/// There is no Reconcile override here, so stored values load as saved.
		/// </summary>
		protected override int CurrentSchemaVersion
		{
			get
			{
				return 1;
			}
		}
	}
}
