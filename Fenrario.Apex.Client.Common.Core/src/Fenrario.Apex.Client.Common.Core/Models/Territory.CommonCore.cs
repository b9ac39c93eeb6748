using Fenrario.Base.Measurement;
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
	using System;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	using System.Linq;
	using Fenrario.Base.SystemExtensions;
	using Fenrario.Base.Spatial;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Resources;
	using Fenrario.Apex.Client.Common.Core.Tools;
	using Fenrario.Apex.Client.Common.Core.Validation;
	
	
	/// <remarks/>
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Territory", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.SerializableAttribute()]
	public class Territory : RegionBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IPrintableMapItem {
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private Polygon AreaField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.Nullable<long> AssignDaysPassEntityKeyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private Color ColorField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long CreateTerritoriesPassEntityKeyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DescriptionField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private TerritoryEquipmentBase[] EquipmentField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int EstimatedNumberOfStopsField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string IdentifierField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long OriginDepotEntityKeyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long SessionEntityKeyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool TeamSplitField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.TimeSpan TotalEstimatedRunTimeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private System.TimeSpan TotalEstimatedServiceTimeField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private TerritoryWorker[] WorkersField;

		[System.Runtime.Serialization.DataMemberAttribute()]
		public Polygon Area {
			get {
				return this.AreaField;
			}
			set {
				this.AreaField = value;
			}
		}

		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long> AssignDaysPassEntityKey {
			get {
				return this.AssignDaysPassEntityKeyField;
			}
			set {
				this.AssignDaysPassEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Color Color {
			get {
				return this.ColorField;
			}
			set {
				this.ColorField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long CreateTerritoriesPassEntityKey {
			get {
				return this.CreateTerritoriesPassEntityKeyField;
			}
			set {
				this.CreateTerritoriesPassEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Description {
			get {
				return this.DescriptionField;
			}
			set {
				this.DescriptionField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public TerritoryEquipmentBase[] Equipment {
			get {
				return this.EquipmentField;
			}
			set {
				this.EquipmentField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int EstimatedNumberOfStops {
			get {
				return this.EstimatedNumberOfStopsField;
			}
			set {
				this.EstimatedNumberOfStopsField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string Identifier {
			get {
				return this.IdentifierField;
			}
			set {
				this.IdentifierField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long OriginDepotEntityKey {
			get {
				return this.OriginDepotEntityKeyField;
			}
			set {
				this.OriginDepotEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long SessionEntityKey {
			get {
				return this.SessionEntityKeyField;
			}
			set {
				this.SessionEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool TeamSplit {
			get {
				return this.TeamSplitField;
			}
			set {
				this.TeamSplitField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.TimeSpan TotalEstimatedRunTime {
			get {
				return this.TotalEstimatedRunTimeField;
			}
			set {
				this.TotalEstimatedRunTimeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.TimeSpan TotalEstimatedServiceTime {
			get {
				return this.TotalEstimatedServiceTimeField;
			}
			set {
				this.TotalEstimatedServiceTimeField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public TerritoryWorker[] Workers {
			get {
				return this.WorkersField;
			}
			set {
				this.WorkersField = value;
			}
		}

		/// <see cref="Depot"/>
       public  Depot OriginDepot
		{
			get
			{
			
				return EntityLookupTool.LookupEntityByKey<Depot>(OriginDepotEntityKey, false, true);
			
			}
            set
			{
				OriginDepotEntityKey = value != null ? value.EntityKey : 0;
				RaisePropertyChanged("OriginDepot");
			}
		}
		/// <see cref="CreateTerritoriesPass"/>
		private CreateTerritoriesPass _createTerritoriesPass;
        public  CreateTerritoriesPass CreateTerritoriesPass
		{
			get
			{
			
				if(_createTerritoriesPass == null)
				{
					_createTerritoriesPass = EntityLookupTool.LookupEntityByKey<CreateTerritoriesPass>(CreateTerritoriesPassEntityKey);
				}
				return _createTerritoriesPass;
			
			}
            set
			{
				CreateTerritoriesPassEntityKey = value != null ? value.EntityKey : 0;
				_createTerritoriesPass = value;
				RaisePropertyChanged("CreateTerritoriesPass");
			}
		}
		/// <see cref="AssignDaysPass"/>
		private AssignDaysPass _assignDaysPass;
        public  AssignDaysPass AssignDaysPass
		{
			get
			{
			
				if(_assignDaysPass == null)
				{
					_assignDaysPass = EntityLookupTool.LookupEntityByKey<AssignDaysPass>(AssignDaysPassEntityKey);
				}
				return _assignDaysPass;
			
			}
            set
			{
				AssignDaysPassEntityKey = value != null ? value.EntityKey : 0;
				_assignDaysPass = value;
				RaisePropertyChanged("AssignDaysPass");
			}
		}
		/// <see cref="RoutingSession"/>
       public  StrategicRoutingSession RoutingSession
		{
			get
			{
			
				return EntityLookupTool.LookupEntityByKey<StrategicRoutingSession>(SessionEntityKey);
			
			}
            set
			{
				if(value != null)
				{
					SessionEntityKey = value != null ? value.EntityKey : 0;
					RaisePropertyChanged("RoutingSession");
				}
			}
		}

		/// <summary>The equipment collection is a wrapper around TerritoryEquipment </summary>
		public  EntityComparableList<Equipment> EquipmentCollection
		{
			get
			{
				var worklist = new List<Equipment>();
				
				if(Equipment != null)
				{
					foreach (TerritoryEquipmentBase equipment in Equipment)
					{
						if (equipment is TerritoryEquipment)
						{
							var equipmentDO = EntityLookupTool.LookupEntityByKey<Equipment>((equipment as TerritoryEquipment).EquipmentEntityKey);
							
							if (equipmentDO != null && !worklist.Contains(equipmentDO))
							{
								worklist.Add(equipmentDO);	
							}
						}
						
					}
				}
				
				return new EntityComparableList<Equipment>{Items = worklist};
			}			
		}

		private EntityComparableList<Equipment> _assignedEquipmentCollection;
		public  EntityComparableList<Equipment> AssignedEquipmentCollection
		{
			get
			{
				return _assignedEquipmentCollection ?? EquipmentCollection;
			}
			set
			{
				_assignedEquipmentCollection = value;
				RaisePropertyChanged("AssignedEquipmentCollection");
			}
		}
		public void ClearAssignedEquipmentCollection()
		{
			_assignedEquipmentCollection = null;
		}

		/// <summary>The equipment types collection is a wrapper around TerritoryEquipment and TerritoryEquipmentType</summary>
		public EntityComparableList<EquipmentType> EquipmentTypeCollection
		{
			get
			{
				var worklist = new List<EquipmentType>();
				if (Equipment != null)
				{
					foreach (TerritoryEquipmentBase equipment in Equipment)
					{
						if (equipment is TerritoryEquipmentType)
						{
							var equipmentTypeDO = EntityLookupTool.LookupEntityByKey<EquipmentType>(
								(equipment as TerritoryEquipmentType).EquipmentTypeEntityKey);
							if (equipmentTypeDO != null && !worklist.Contains(equipmentTypeDO))
							{
								worklist.Add(equipmentTypeDO);
							}
						}
						else if(equipment is TerritoryEquipment)
						{
							var equipmentDO = EntityLookupTool.LookupEntityByKey<Equipment>(
								(equipment as TerritoryEquipment).EquipmentEntityKey);
							if (equipmentDO != null)
							{    
								var equipmentTypeDO = EntityLookupTool.LookupEntityByKey<EquipmentType>(equipmentDO.EquipmentTypeEntityKey);
								if (equipmentTypeDO != null && !worklist.Contains(equipmentTypeDO))
								{
									worklist.Add(equipmentTypeDO);
								}
							}
						}
					}
				}

				return new EntityComparableList<EquipmentType> {Items = worklist};
			}
		}

		/// <summary>Capacity as a quantities object based on all the equipment types </summary>
		public Quantities Capacity
		{	
			get
			{
				var total = new Quantities();
				EntityComparableList<EquipmentType> equipmentTypesColl = EquipmentTypeCollection;
				
				if(equipmentTypesColl.Any())
				{
				  equipmentTypesColl.ForEach(e => total += e.Capacity);
				}
				return total;
			}
		}

		/// <summary>Delivery quantities of the unrouted orders</summary>
		public Quantities UnroutedDeliveryQuantities { get; set; }

		/// <summary>Collection of workers attached to this territory</summary>
		public EntityComparableList<Worker> WorkersCollection
		{
			get
			{
				var worklist = new List<Worker>();
				if (Workers != null)
				{
					foreach (TerritoryWorker worker in Workers)
					{
						var workerDO = EntityLookupTool.LookupEntityByKey<Worker>(worker.WorkerEntityKey);
						if (workerDO != null && !worklist.Contains(workerDO))
						{
							worklist.Add(workerDO);
						}
					}
				}
				return new EntityComparableList<Worker> {Items = worklist};
			}
		}

		private EntityComparableList<Worker> _assignedWorkersCollection;
		public  EntityComparableList<Worker> AssignedWorkersCollection
		{
			get
			{
				return _assignedWorkersCollection ?? WorkersCollection;
			}
			set
			{
				_assignedWorkersCollection = value;
				RaisePropertyChanged("AssignedWorkersCollection");
			}
		}
		public void ClearAssignedWorkersCollection()
		{
			_assignedWorkersCollection = null;
		}

		public int NumberOfServiceLocations
		{
			get
			{
				if (RecurringOrders.Any())
				{
					var uniqueStops = new List<long>();
					foreach (var ro in RecurringOrders)
					{
						if (ro.Type == OrderType.Transfer)
						{
							var d = (ro.Tasks?.Where(t => t.Type == TaskType.Delivery && t.DependentOn != null))?.FirstOrDefault();
							if (d != null)
							{
								uniqueStops.Add(d.LocationEntityKey);
								uniqueStops.Add(d.DependentOn.LocationEntityKey);
							}
						}
						else
						{
							uniqueStops.Add(ro.PrimaryTask.LocationEntityKey);
						}
					}
					return uniqueStops.Distinct().Count();
				}

				return 0;
			}
		}

		public double AverageDistancePerWeek
		{
			get
			{
				if (Routes != null && Routes.Any() && RoutingSession != null)
					return Routes.Select(r => r.TotalDistance?.Value ?? 0).Sum() / RoutingSession.CycleWeeks.Value;
				else
					return 0;
			}
		}
		public double TotalStemDistance
		{
			get
			{
				if (Routes.Any()) return Routes.Select(r => r.StemDistance).Sum();
				else
					return 0;
			}
		}
		public TimeSpan TotalStemTravelTime
		{
			get
			{
				if (Routes.Any()) return new TimeSpan(Routes.Select(r => r.StemTravelTime.Ticks).Sum());
				else
					return new TimeSpan(0);
			}
		}
		public TimeSpan AverageWaitTimePerWeek
		{
			get
			{
				if (CalculatedRouteValueTotals != null && RoutingSession != null)
					return new TimeSpan(CalculatedRouteValueTotals.TotalWaitTime.Ticks / RoutingSession.CycleWeeks.Value);
				else
					return new TimeSpan(0);
			}
		}

		/// <summary>Generated by Client which routes are tied to the Territory.</summary>
		/// <value>
		/// The routes.
		/// </value>
		public List<Route> Routes
		{
			get;
			set;
		}

		/// <summary>
		/// Gets or sets the cached time unit items.
		/// </summary>
		/// <value>
		/// The cached time unit items.
		/// </value>
		public List<TerritoryTimeUnit> TimeUnitItems
		{
			get;
			set;
		}
		
		/// <summary>Recurring orders </summary>
		/// <value>
		/// The recurring orders.
		/// </value>
		public List<RecurringOrder> RecurringOrders
		{
			get;
			set;
		}
		
		/// <summary>Unrouted recurring orders</summary>
		/// <value>
		/// The unrouted recurring orders.
		/// </value>
		public List<RecurringOrder> UnroutedRecurringOrders
		{
			get;
			set;
		}

		/// <summary>
		/// Gets a list of the routed stops.
		/// </summary>
		public List<RecurringOrder> RoutedRecurringOrders
		{
			get
			{				
				return RecurringOrders.Where(ro => ro.State == OrderState.Assigned || ro.State == OrderState.PartiallyAssigned).ToList();
			}
		}

		public double MaxSize1AllTerritories { get; set; }
		public double MaxSize2AllTerritories { get; set; }
		public double MaxSize3AllTerritories { get; set; }

		double _maxNumberOfStops = 0;
		public double MaxNumberOfStops {
			get { return _maxNumberOfStops; }
			set { _maxNumberOfStops = value; }
		}
		

		/// <summary>Count of unrouted recurring orders</summary>
		public int NumberOfUnrouteds => UnroutedRecurringOrders.Count;


		/// <summary>
		/// Count of recurring orders
		/// </summary>
		public int NumberOfRecurringOrders => RecurringOrders.Count;

		/// <summary>
		/// Gets or sets the convex hull of the workspace
		/// </summary>
		private ConvexHull _convexHull;
		public ConvexHull ConvexHull
		{
			get
			{
				return _convexHull;
			}
			set
			{
				if (_convexHull == null || !_convexHull.Equals(value))
				{
					_convexHull = value;
					if (_convexHull != null)
					{
						ConvexHullArea = _convexHull.Area();
						if (double.IsNaN(ConvexHullArea)) ConvexHullArea = 0;
						var measurementOptions = SingleRegionContext.CurrentMeasurementOptions;
						if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
							measurementOptions =  SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
						if (measurementOptions.DistanceUnit == DistanceUnit.Kilometers)
							ConvexHullArea = Math.Round(ConvexHullArea * 2.58999, 2);
						ConvextHullCentroid = new Coordinate(_convexHull.Centroid());
					}
					else
					{
						ConvexHullArea = 0;
						ConvextHullCentroid = new Coordinate();
					}
				}
			}
		}

        /// <summary>Gets or sets the plotted convex hull of the workspace.
        /// </summary>
        public ConvexHull PlottedConvexHull { get; set; }

        /// <summary>
        /// The area of the work space
        /// </summary>
        public double ConvexHullArea
		{
			get;
			private set;
		}

		/// <summary>
		/// The centroid of the work space
		/// </summary>
		public Coordinate ConvextHullCentroid
		{
			get;
			private set;
		}

		/// <summary>
		/// Gets or sets the average distance from the stem depot to each route's centroid.
		/// </summary>
		public double AvgStemXYDistance { get; set; }

		/// <summary>
		/// Gets or sets the Total stem xy distance.
		/// </summary>
		/// <value>
		/// The Total stem xy distance.
		/// </value>
		public double TotalStemXYDistance { get; set; }

		/// <summary>
		/// Gets or sets the Average centroid xy distance.
		/// </summary>
		/// <value>
		/// The Average centroid xy distance.
		/// </value>
		public double AvgCentroidXYDistance { get; set; }

		/// <summary>
		/// Gets or sets the Total centroid xy distance.
		/// </summary>
		/// <value>
		/// The Total centroid xy distance.
		/// </value>
		public double TotalCentroidXYDistance { get; set; }

		/// <summary>
		/// Gets the cost data of the territory
		/// </summary>
		public RouteCosts TotalCosts { get; set; }
		/// <summary>
		/// Gets the calculated route values of the territory.
		/// </summary>
		public CalculatedRouteValues CalculatedRouteValueTotals { get; set; }

		/// <summary>
		/// Gets the calculated territory values of the territory.
		/// </summary>
		public CalculatedTerritoryValues CalculatedTerritoryValues { get; set; }

		/// <summary>
		/// Gets the overalls cost of all territories. This is the highest cost from all territories.
		/// </summary>
		public double? MaxOverallCost { get; set; }

		/// <summary>
		/// Get the cost data for the territory, with the highest overall cost as its maximum.
		/// </summary>
		public RunningCapacityData TotalCostData
		{
			get
			{
				if (TotalCosts == null)
				{
					return null;
				}

				var ret = new RunningCapacityData(Route.CostsTotalCostValidator.Expression, "{0}")
				{
					CurrentCapacity = TotalCosts.TotalCost,
				};
				if (MaxOverallCost != null)
				{
					ret.MaxOverallCapacity = MaxOverallCost.Value;
				}
				return ret;
			}
		}

		/// <summary>
		/// Total count of stops for this territory
		/// </summary>
		public double NumberOfStops
		{
			get
			{
				if(CalculatedRouteValueTotals != null)
				{
					return CalculatedRouteValueTotals.NumberOfServiceableStops;
				}
				return 0;
			}
		}

		/// <summary>
		/// Total count of stops for this territory, formated for a string with MaxNumberOfStops
		/// </summary>
		public RunningCapacityData NumberOfStopsData
		{
			get 
			{
				return new RunningCapacityData(NumberOfStopsValidator.Expression,"{0}")
				{
					CurrentCapacity = NumberOfStops,
					MaxOverallCapacity = MaxNumberOfStops
				};
			}
		}

		/// <summary>Convert a Territory instance to a SaveTerritoryArgs instance</summary>
		/// <param name="territory">The instance to translate</param>
		/// <returns></returns>
		public static SaveTerritoryArgs ToSaveTerritoryArgs(Territory territory)
		{
			//So if the instance is null, we're fine to create it if it doesn't exist.
			var instance = territory.EntityKey >= 0 ? territory.DomainInstance : null;
			if (instance == null && territory.Action == ActionType.Add && UserPermissions.HasSaveOnDemand &&
			    territory.EntityKey < 0)
			{
				instance = territory.DomainInstance;
			}
			return new SaveTerritoryArgs
			{
				Identifier = territory.Identifier,
				Description = territory.Description,
				Color = territory.Color,
				OriginDepotEntityKey = territory.OriginDepotEntityKey,
				Equipment = territory.Equipment,
				Workers = territory.Workers,
				SessionEntityKey = territory.SessionEntityKey,
				CreateTerritoriesPassEntityKey = territory.CreateTerritoriesPassEntityKey,
				AsssignDaysPassEntityKey = territory.AssignDaysPassEntityKey,
				TeamSplit = territory.TeamSplit,
				Instance = instance
			};
		}

		#region Validations
		public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
		{
				TitlePlural = ProjectResources.TerritoryTitlePlural,
				TitleSingular = ProjectResources.TerritoryTitleSingular,
				IconImageSmall = ProjectResources.PlanAllRoutes,
				FunctionalGroup = EntityFunctionalGroup.Planning,
				HasPermissions = true,
				HasImportOptions = false,
				HasImportPermission = false,
				IsCacheable = false,
				HasRelatedEntityDisplaySettings = false,
		};

		public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

		public static IdentifierValidationRule SequentialIdentifierValidator = new IdentifierValidationRule{MaxLength = 25};

		public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

		public static RequiredValidationRule RoutingSessionValidator = new RequiredValidationRule
		{
			Required = true,
			ValidatedProperty = ProjectResources.RoutingSessionTitle
		};

		public static RequiredValidationRule CreateTerritoriesPassValidator = new RequiredValidationRule
		{
			Required = true,
			ValidatedProperty = ProjectResources.CreateTerritoriesPassEntityTitleSingular
		};

		public static RequiredValidationRule AssignDaysPassValidator = new RequiredValidationRule
		{
			Required = false,
			ValidatedProperty = ProjectResources.AssignDaysPassEntityTitleSingular
		};

		public static DoubleValidationRule ConvexHullAreaValidator = new DoubleValidationRule
		{
            MinValue = 0,
            MaxValue = 999999999,
			Precision = 2
		};

		public static DoubleValidationRule AvgStemDistanceValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 999999999,
			Precision = 2
		};

		public static DoubleValidationRule AverageDistancePerWeekValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 999999999,
			Precision = 2
		};

		public static DoubleValidationRule TotalStemDistanceValidator = new DoubleValidationRule
        {
            MinValue = 0,
            MaxValue = 999999999,
			Precision = 2
		};
		/// <summary>
		/// Generic validator for double values
		/// </summary>
		public static DoubleValidationRule DefaultDoubleFieldValidator = new DoubleValidationRule
		{
			MinValue = 0,
			MaxValue = 999999999,
			Precision = 2
		};

		public static TimeSpanValidationRule TotalStemTravelTimeValidator = new TimeSpanValidationRule
		{
			ValidatedProperty = ProjectResources.TotalStemTravelTimeTitle
		};

		public static TimeSpanValidationRule TotalWaitTimeValidator = new TimeSpanValidationRule
		{
			ValidatedProperty = ProjectResources.TotalWaitTimeTitle
		};

		public static TimeSpanValidationRule AverageWaitTimePerWeekValidator = new TimeSpanValidationRule
		{
			ValidatedProperty = ProjectResources.AverageWaitTimePerWeekTitle
		};

		public static DoubleValidationRule NumberOfStopsValidator = new DoubleValidationRule
		{
			ValidatedProperty = ProjectResources.NumberOfServiceableStopsTitle
		};

		public static readonly String AddUnroutedMenuItemIdentifier = "AddUnrouted";
		public static readonly String RemoveAllMenuItemIdentifier = "RemoveAll";

		#endregion
		#region IPrintableMapItem members

		/// <see cref="IPrintableMapItem.PrintType"/>
		public string PrintType
		{
			get
			{
				return "Territory";
			}
		}

		/// <see cref="IPrintableMapItem.PrintDescription"/>
		public string PrintDescription
		{
			get
			{
				if (string.IsNullOrEmpty(Description))
				{
					return Identifier;
				}
				return string.Format("{0} - {1}", Identifier, Description);
			}
		}
		/// <summary>
		/// The color of the object when it is drawn on the map.
		/// </summary>
		public Color DisplayColor
		{
			get
			{
				return Color;
			}
		}

		/// <see cref="IPrintableMapItem.PrintTypeImage"/>
		public System.Drawing.Bitmap PrintTypeImage
		{
			get
			{
				return EntityTypeAttributes.IconImageSmall;
			}
		}

		#endregion
		
		public static void InitializeClientProperties(Territory territory)
		{
			territory.Routes = new List<Route>();
			territory.RecurringOrders = new List<RecurringOrder>();
			territory.UnroutedRecurringOrders = new List<RecurringOrder>();
			territory.TimeUnitItems = new List<TerritoryTimeUnit>();

			var d = territory.RoutingSession;
			territory.ForEachTimeUnitItem((list, ix) => list.Add(new TerritoryWeek(territory) {TimeUnitNumber = ix + 1}));
		}
		
		#region System.Object members

		/// <summary>
		/// Override ToString.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return EntityDescriber.Describe(this);
		}

		#endregion

		/// <summary>Gets the first of the routes tied to the Territory.</summary>
		public Route FirstRoute
		{
			get { return Routes?.FirstOrDefault(); }
		}
	}
	

}

#pragma warning restore 1591
