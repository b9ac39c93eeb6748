using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Windows.Media;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Resources;
using System.Windows;
using System.ComponentModel;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Spatial;
using Fenrario.Base.TimeZone;
using Fenrario.Base.Regional;
using Fenrario.Base.Temporal;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines a route template
    /// </summary>
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name = "RouteTemplate", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RouteTemplate: RegionBasedAggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IStandardDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IDescribableEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IMappable
    {
        
        [OptionalField()]
        private bool AllowAdditionalOrdersAfterSequenceField;
        
        [OptionalField()]
        private bool AllowAdditionalOrdersBeforeSequenceField;
        
        [OptionalField()]
        private bool AllowAdditionalOrdersInBetweenSequenceField;
        
        [OptionalField()]
        private bool AllowAdditionalOrdersWithNoRouteIdField;
        
        [OptionalField()]
        private bool AlwaysCreateField;
        
        [OptionalField()]
        private System.Windows.Media.Color ColorField;
        
        [OptionalField()]
        private string DayOfWeekFlags_DeliveryDaysField;
        
        [OptionalField()]
        private string DescriptionField;
        
        [OptionalField()]
        private string DestinationDepotDescriptionField;
        
        [OptionalField()]
        private Nullable<long> DestinationDepotEntityKeyField;
        
        [OptionalField()]
        private string DestinationDepotIdentifierField;
        
        [OptionalField()]
        private Nullable<long> DispatcherEntityKeyField;
        
        [OptionalField()]
        private Fenrario.Base.Measurement.Distance DistanceToDestinationField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.RouteTemplateEquipmentBase[] EquipmentField;
        
        [OptionalField()]
        private bool HelperField;
        
        [OptionalField()]
        private string IdentifierField;
        
        [OptionalField()]
        private bool IsStopSequenceLockedField;
        
        [OptionalField()]
        private bool LastStopIsDestinationField;
        
        [OptionalField()]
        private string LoadAction_OriginLoadActionField;
        
        [OptionalField()]
        private short LoadPriorityField;
        
        [OptionalField()]
        private Nullable<System.TimeSpan> MaximumRuntimeField;
        
        [OptionalField()]
        private Nullable<System.TimeSpan> MaximumTravelTimeField;
        
        [OptionalField()]
        private int NumberOfLayoverStopsField;
        
        [OptionalField()]
        private int NumberOfMidRouteDepotStopsField;
        
        [OptionalField()]
        private int NumberOfServiceableStopsField;
        
        [OptionalField()]
        private string OriginDepotDescriptionField;
        
        [OptionalField()]
        private long OriginDepotEntityKeyField;
        
        [OptionalField()]
        private string OriginDepotIdentifierField;
        
        [OptionalField()]
        private Nullable<System.TimeSpan> PostRouteTimeField;
        
        [OptionalField()]
        private Nullable<System.TimeSpan> PreRouteTimeField;
        
        [OptionalField()]
        private Nullable<System.TimeSpan> PreferredRuntimeField;
        
        [OptionalField()]
        private string RegionIdentifierField;
        
        [OptionalField()]
        private long[] RouteTemplateSetsEntityKeysField;
        
        [OptionalField()]
        private Nullable<long> RouterEntityKeyField;
        
        [OptionalField()]
        private string StartTimeField;
        
        [OptionalField()]
        private bool StartsOnPreviousDayField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.StopTemplate[] StopsField;
        
        [OptionalField()]
        private bool TeamSplitField;
        
        [OptionalField()]
        private Fenrario.Base.Measurement.Distance TotalDistanceField;
        
        [OptionalField()]
        private long TravelPathChangedVersionField;
        
        [OptionalField()]
        private Nullable<int> WeeklyRoutingDayNumberField;
        
        [OptionalField()]
        private Fenrario.Apex.Client.Common.Core.Models.RouteTemplateWorker[] WorkersField;

        [DataMember()]
        public bool AllowAdditionalOrdersAfterSequence
        {
            get
            {
                return this.AllowAdditionalOrdersAfterSequenceField;
            }
            set
            {
                this.AllowAdditionalOrdersAfterSequenceField = value;
            }
        }
        
        [DataMember()]
        public bool AllowAdditionalOrdersBeforeSequence
        {
            get
            {
                return this.AllowAdditionalOrdersBeforeSequenceField;
            }
            set
            {
                this.AllowAdditionalOrdersBeforeSequenceField = value;
            }
        }
        
        [DataMember()]
        public bool AllowAdditionalOrdersInBetweenSequence
        {
            get
            {
                return this.AllowAdditionalOrdersInBetweenSequenceField;
            }
            set
            {
                this.AllowAdditionalOrdersInBetweenSequenceField = value;
            }
        }
        
        [DataMember()]
        public bool AllowAdditionalOrdersWithNoRouteId
        {
            get
            {
                return this.AllowAdditionalOrdersWithNoRouteIdField;
            }
            set
            {
                this.AllowAdditionalOrdersWithNoRouteIdField = value;
            }
        }
        
        [DataMember()]
        public bool AlwaysCreate
        {
            get
            {
                return this.AlwaysCreateField;
            }
            set
            {
                this.AlwaysCreateField = value;
            }
        }
        
        [DataMember()]
        public System.Windows.Media.Color Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }
        
        [DataMember()]
        public string DayOfWeekFlags_DeliveryDays
        {
            get
            {
                return this.DayOfWeekFlags_DeliveryDaysField;
            }
            set
            {
                this.DayOfWeekFlags_DeliveryDaysField = value;
            }
        }
        
        [DataMember()]
        public string Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [DataMember()]
        public string DestinationDepotDescription
        {
            get
            {
                return this.DestinationDepotDescriptionField;
            }
            set
            {
                this.DestinationDepotDescriptionField = value;
            }
        }

        [DataMember()]
        public Nullable<long> DestinationDepotEntityKey
        {
            get
            {
                return this.DestinationDepotEntityKeyField;
            }
            set
            {
                this.DestinationDepotEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public string DestinationDepotIdentifier
        {
            get
            {
                return this.DestinationDepotIdentifierField;
            }
            set
            {
                this.DestinationDepotIdentifierField = value;
            }
        }
        
        [DataMember()]
        public Nullable<long> DispatcherEntityKey
        {
            get
            {
                return this.DispatcherEntityKeyField;
            }
            set
            {
                this.DispatcherEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Base.Measurement.Distance DistanceToDestination
        {
            get
            {
                return this.DistanceToDestinationField;
            }
            set
            {
                this.DistanceToDestinationField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplateEquipmentBase[] Equipment
        {
            get
            {
                return this.EquipmentField;
            }
            set
            {
                this.EquipmentField = value;
            }
        }
        
        [DataMember()]
        public bool Helper
        {
            get
            {
                return this.HelperField;
            }
            set
            {
                this.HelperField = value;
            }
        }
        
        [DataMember()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool IsStopSequenceLocked
        {
            get
            {
                return this.IsStopSequenceLockedField;
            }
            set
            {
                this.IsStopSequenceLockedField = value;
            }
        }
        
        [DataMember()]
        public bool LastStopIsDestination
        {
            get
            {
                return this.LastStopIsDestinationField;
            }
            set
            {
                this.LastStopIsDestinationField = value;
            }
        }
        
        [DataMember()]
        public string LoadAction_OriginLoadAction
        {
            get
            {
                return this.LoadAction_OriginLoadActionField;
            }
            set
            {
                this.LoadAction_OriginLoadActionField = value;
            }
        }
        
        [DataMember()]
        public System.Int16 LoadPriority
        {
            get
            {
                return this.LoadPriorityField;
            }
            set
            {
                this.LoadPriorityField = value;
            }
        }
        
        [DataMember()]
        public Nullable<TimeSpan> MaximumRuntime
        {
            get
            {
                return this.MaximumRuntimeField;
            }
            set
            {
                this.MaximumRuntimeField = value;
            }
        }
        
        [DataMember()]
        public Nullable<TimeSpan> MaximumTravelTime
        {
            get
            {
                return this.MaximumTravelTimeField;
            }
            set
            {
                this.MaximumTravelTimeField = value;
            }
        }
        
        [DataMember()]
        public System.Int32 NumberOfLayoverStops
        {
            get
            {
                return this.NumberOfLayoverStopsField;
            }
            set
            {
                this.NumberOfLayoverStopsField = value;
            }
        }
        
        [DataMember()]
        public System.Int32 NumberOfMidRouteDepotStops
        {
            get
            {
                return this.NumberOfMidRouteDepotStopsField;
            }
            set
            {
                this.NumberOfMidRouteDepotStopsField = value;
            }
        }
        
        [DataMember()]
        public System.Int32 NumberOfServiceableStops
        {
            get
            {
                return this.NumberOfServiceableStopsField;
            }
            set
            {
                this.NumberOfServiceableStopsField = value;
            }
        }
        
        [DataMember()]
        public string OriginDepotDescription
        {
            get
            {
                return this.OriginDepotDescriptionField;
            }
            set
            {
                this.OriginDepotDescriptionField = value;
            }
        }
        
        [DataMember()]
        public long OriginDepotEntityKey
        {
            get
            {
                return this.OriginDepotEntityKeyField;
            }
            set
            {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public string OriginDepotIdentifier
        {
            get
            {
                return this.OriginDepotIdentifierField;
            }
            set
            {
                this.OriginDepotIdentifierField = value;
            }
        }
        
        [DataMember()]
        public Nullable<TimeSpan> PostRouteTime
        {
            get
            {
                return this.PostRouteTimeField;
            }
            set
            {
                this.PostRouteTimeField = value;
            }
        }
        
        [DataMember()]
        public Nullable<TimeSpan> PreRouteTime
        {
            get
            {
                return this.PreRouteTimeField;
            }
            set
            {
                this.PreRouteTimeField = value;
            }
        }
        
        [DataMember()]
        public Nullable<TimeSpan> PreferredRuntime
        {
            get
            {
                return this.PreferredRuntimeField;
            }
            set
            {
                this.PreferredRuntimeField = value;
            }
        }
        
        [DataMember()]
        public string RegionIdentifier
        {
            get
            {
                return this.RegionIdentifierField;
            }
            set
            {
                this.RegionIdentifierField = value;
            }
        }
        
        [DataMember()]
        public long[] RouteTemplateSetsEntityKeys
        {
            get
            {
                return this.RouteTemplateSetsEntityKeysField;
            }
            set
            {
                this.RouteTemplateSetsEntityKeysField = value;
            }
        }
        
        [DataMember()]
        public Nullable<long> RouterEntityKey
        {
            get
            {
                return this.RouterEntityKeyField;
            }
            set
            {
                this.RouterEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public string StartTime
        {
            get
            {
                return this.StartTimeField;
            }
            set
            {
                this.StartTimeField = value;
            }
        }
        
        [DataMember()]
        public bool StartsOnPreviousDay
        {
            get
            {
                return this.StartsOnPreviousDayField;
            }
            set
            {
                this.StartsOnPreviousDayField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.StopTemplate[] Stops
        {
            get
            {
                return this.StopsField;
            }
            set
            {
                this.StopsField = value;
            }
        }
        
        [DataMember()]
        public bool TeamSplit
        {
            get
            {
                return this.TeamSplitField;
            }
            set
            {
                this.TeamSplitField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Base.Measurement.Distance TotalDistance
        {
            get
            {
                return this.TotalDistanceField;
            }
            set
            {
                this.TotalDistanceField = value;
            }
        }
        
        [DataMember()]
        public long TravelPathChangedVersion
        {
            get
            {
                return this.TravelPathChangedVersionField;
            }
            set
            {
                this.TravelPathChangedVersionField = value;
            }
        }
        
        [DataMember()]
        public Nullable<int> WeeklyRoutingDayNumber
        {
            get
            {
                return this.WeeklyRoutingDayNumberField;
            }
            set
            {
                this.WeeklyRoutingDayNumberField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.RouteTemplateWorker[] Workers
        {
            get
            {
                return this.WorkersField;
            }
            set
            {
                this.WorkersField = value;
            }
        }

        /// <summary>
        /// Default values are initialized here if they are not set from a response message. This occurs
        /// when properties are not set and share equals the default value for the data type.
        /// </summary>
        public RouteTemplate()
            : base()
        {
            // 
            // Default Value Initialization
            //
            if(PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx,  PurchasableFeaturesEx.AdvancedRoutingOrderLocking) == true)
            {
                // ApplyFeatureFilter
                this.IsStopSequenceLocked = true;
            }
        }
        
        public override string ToString()
        {
            return String.Format(ProjectResources.RouteTemplateDescriptionFormat, EntityDescriber.Describe(this, false));
        }

        private System.Nullable<System.DateTime> _start;

        /// <summary>
        /// Sets the parent reference of each stop template to the given RouteTemplate
        /// </summary>
        /// <param name="route">The RouteTemplate whose stops receive the parent reference</param>
        public static void PopulateParentReferences(RouteTemplate route)
        {
            if(route.Stops != null)
            {
                foreach(var stop in route.Stops)
                    stop.RouteTemplate = route;
            }
        }

        public bool CanModifyRouteTemplate()
        {
            return true;
        }
        
        private EntityComparableList<RouteTemplateSet> _routeTemplateSets;

        public EntityComparableList<Worker> WorkersCollection
        {
            get
            {
                var result = new List<Worker>();

                if (Workers != null)
                {
                    foreach (var worker in Workers)
                    {
                        var w = EntityLookupTool.LookupEntityByKey<Worker>(worker.WorkerEntityKey, false, false);

                        if (w != null && !result.Contains(w))
                        {
                            result.Add(w);
                        }
                    }
                }

                return new EntityComparableList<Worker>
                {
                    Items = result
                };
            }
        }

        public EntityComparableList<Equipment> EquipmentCollection
        {
            get
            {
                var result = new List<Equipment>();

                if (Equipment != null)
                {
                    foreach (var equip in Equipment)
                    {
                        if (equip is RouteTemplateEquipment)
                        {
                            var e = EntityLookupTool.LookupEntityByKey<Equipment>((equip as RouteTemplateEquipment).EquipmentEntityKey, false, false);

                            if (e != null && !result.Contains(e))
                            {
                                result.Add(e);
                            }
                        }
                    }
                }

                return new EntityComparableList<Equipment>
                {
                    Items = result
                };
            }
        }

        public EntityComparableList<EquipmentType> EquipmentTypeCollection
        {
            get
            {
                var result = new List<EquipmentType>();

                if (Equipment != null)
                {
                    foreach (var equip in Equipment)
                    {
                        if (equip is RouteTemplateEquipmentType)
                        {
                            var e = EntityLookupTool.LookupEntityByKey<EquipmentType>((equip as RouteTemplateEquipmentType).EquipmentTypeEntityKey, false, false);

                            if (e != null && !result.Contains(e))
                            {
                                result.Add(e);
                            }
                        }
                        else if (equip is RouteTemplateEquipment)
                        {
                            var e = EntityLookupTool.LookupEntityByKey<Equipment>((equip as RouteTemplateEquipment).EquipmentEntityKey, false, false);

                            if (e != null)
                            {
                                var et = EntityLookupTool.LookupEntityByKey<EquipmentType>(e.EquipmentTypeEntityKey, false, false);

                                if (et != null && !result.Contains(et))
                                {
                                    result.Add(et);
                                }
                            }
                        }
                    }
                }

                return new EntityComparableList<EquipmentType>
                {
                    Items = result
                };
            }
        }

        public EntityComparableList<RouteTemplateSet> RouteTemplateSetsCollection 
        { 
            get
            {
                return _routeTemplateSets ?? new EntityComparableList<RouteTemplateSet>
                {
                    Items = new List<RouteTemplateSet>()
                };
            }
            set
            {
                _routeTemplateSets = value;
            }
        }
        
        /// <summary>
        /// Provides lookup for DestinationDepot
        /// </summary>
        public Depot DestinationDepot
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<Depot>(DestinationDepotEntityKey, false, true);
            }
            
            set
            {
                DestinationDepotEntityKey = (value == null) ? (null as long?) : value.EntityKey;
                RaisePropertyChanged("DestinationDepot");
            }
        }

        /// <summary>
        /// Provides lookup for OriginDepot
        /// </summary>
        public Depot OriginDepot
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<Depot>(OriginDepotEntityKey, false, true);
            }
            
            set
            {
                OriginDepotEntityKey = (value != null) ? value.EntityKey : 0;
                RaisePropertyChanged("OriginDepot");
            }
        }

        public long RouteTemplateSetCreationKey { get; set; }

        public SuggestRouteTemplateResult.Suggestion SuggestRouteTemplateResultSuggestion { get; set; }

        /// <summary>
        /// Converts the StartTime string to a DateTime representation (in local time) so that WPF controls can perform two-way data binding
        /// </summary>
        public DateTime? Start
        {
            get
            {
                _start = DateTimeTool.XsdTimeToDateTime(StartTime);

                return _start;
            }

            set
            {
                if(Start != value)
                {
                    _start = value;

                    StartTime = DateTimeTool.DateTimeToXsdTime(value);
                }
            }
        }

        public string StartTimeString
        {
            get
            {
                if (Start.HasValue == false)
                    return null;

                return Start.Value.ToString(ProjectResources.HourMinuteStringFormat);
            }
        }

        public IEnumerable<ServiceableStopTemplate> ServiceableStopTemplates
        {
            get
            {
                return (Stops == null) ? Enumerable.Empty<ServiceableStopTemplate>() :
                                         Stops.OfType<ServiceableStopTemplate>();
            }
        }

        public IEnumerable<MidRouteDepotStopTemplate> MidRouteDepotStopTemplates
        {
            get
            {
                return (Stops == null) ? Enumerable.Empty<MidRouteDepotStopTemplate>() :
                                         Stops.OfType<MidRouteDepotStopTemplate>();
            }
        }

        public IEnumerable<LayoverStopTemplate> LayoverStopTemplates
        {
            get
            {
                return (Stops == null) ? Enumerable.Empty<LayoverStopTemplate>() :
                                         Stops.OfType<LayoverStopTemplate>();
            }
        }

        public string LocalizedOriginLoadAction
        {
            get
            {
                return OriginLoadAction.ToLocalizedString();
            }
        }

        /// <summary>
        /// Provides lookup for Dispatcher
        /// </summary>
        public User Dispatcher
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<User>(DispatcherEntityKey, false, false);
            }
            
            set
            {
                DispatcherEntityKey = (value != null) ? (new long?(value.EntityKey)) : null;
                RaisePropertyChanged("Dispatcher");
            }
        }

        /// <summary>
        /// Provides lookup for Router
        /// </summary>
        public User Router
        {
            get
            {
                return EntityLookupTool.LookupEntityByKey<User>(RouterEntityKey, false, false);
            }
            
            set
            {
                RouterEntityKey = (value != null) ? (new long?(value.EntityKey)) : null;
                RaisePropertyChanged("Router");
            }
        }
        
        private long _pathId;

        private bool _pathIdGenerated;

        private long _lastTravelPathChangedVersionWithPathId;

        public long PathId
        {
            get
            {
                if(Stops == null || Stops.Length == 0)
                    return -1;

                if(_pathIdGenerated == true && TravelPathChangedVersion == _lastTravelPathChangedVersionWithPathId )
                    return _pathId;

                // The path ID is generated by XOR-ing the parts together that make up a path
                _pathId = OriginDepotEntityKey;

                if(OriginDepot != null && OriginDepot.Coordinate != null)
                {
                    _pathId = _pathId ^ OriginDepot.Coordinate.GetHashCode();
                }

                foreach(var stop in Stops)
                {
                    if(stop.Coordinate != null)
                    {
                        _pathId = _pathId ^ stop.Coordinate.GetHashCode();
                    }
                }

                if(DestinationDepot != null && DestinationDepot.Coordinate != null)
                {
                    _pathId = _pathId ^ DestinationDepot.Coordinate.GetHashCode();
                }

                _lastTravelPathChangedVersionWithPathId = TravelPathChangedVersion;
                _pathIdGenerated = true;

                return _pathId;
            }
        }

        /// <summary>
        /// Interface implementation for IMappable
        /// </summary>
        public string MapDescription
        {
            get{ return ToString(); }
        }

        [DataMember()]
        public DayOfWeekFlags DeliveryDays
        {
            get
            {
                DayOfWeekFlags result;
                Enum.TryParse(DayOfWeekFlags_DeliveryDays, out result);

                return result;
            }

            set
            {
                DayOfWeekFlags_DeliveryDays = value.ToString();
            }
        }

        [DataMember()]
        public LoadAction OriginLoadAction
        {
            get
            {
                LoadAction result;
                Enum.TryParse(LoadAction_OriginLoadAction, out result);

                return result;
            }

            set
            {
                LoadAction_OriginLoadAction = value.ToString();
            }
        }

        public static EntityTypeAttributes EntityTypeAttributes = 
                new EntityTypeAttributes() 
                {
                     TitlePlural = ProjectResources.RouteTemplateTitlePlural, 
                     TitleSingular = ProjectResources.RouteTemplateTitleSingular, 
                     IconImageSmall = ProjectResources.RouteTemplateIconImageSmall, 
                     FunctionalGroup = EntityFunctionalGroup.Manifests, 
                     HasPermissions = true, 
                     HasImportOptions = false, 
                     HasImportPermission = false, 
                     IsCacheable = true, 
                     HasRelatedEntityDisplaySettings = false
                };


        public static IdentifierValidationRule IdentifierValidator = new IdentifierValidationRule();

        public static DescriptionValidationRule DescriptionValidator = new DescriptionValidationRule();

        public static HourMinuteStringValidationRule MaximumRuntimeValidator = new HourMinuteStringValidationRule { AllowNullValue = true, ValidatedProperty = ProjectResources.MaximumRuntimeTitle };

        public static HourMinuteStringValidationRule MaximumTravelTimeValidator = new HourMinuteStringValidationRule { AllowNullValue = true, ValidatedProperty = ProjectResources.MaximumTravelTimeTitle };

        public static HourMinuteStringValidationRule PostRouteTimeValidator = new HourMinuteStringValidationRule { AllowNullValue = true, ValidatedProperty = ProjectResources.PostRouteTimeTitle };

        public static HourMinuteStringValidationRule PreRouteTimeValidator = new HourMinuteStringValidationRule { AllowNullValue = true, ValidatedProperty = ProjectResources.PreRouteTimeTitle };

        public static HourMinuteStringValidationRule PreferredRuntimeValidator = new HourMinuteStringValidationRule { AllowNullValue = true, ValidatedProperty = ProjectResources.PreferredRuntimeTitle };

        public static IntegerValidationRule NumberOfMidRouteDepotStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfMidRouteDepotStopsTemplatesTitle };

        public static IntegerValidationRule NumberOfStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfStopTemplatesTitle };

        public static HourMinuteStringValidationRule StartValidator = new HourMinuteStringValidationRule { AllowNullValue = true, ValidatedProperty = ProjectResources.StartTimeCaption };

        public static RequiredValidationRule DestinationValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.DestinationTitle };

        public static RequiredValidationRule OriginValidator = new RequiredValidationRule { Required = true, ValidatedProperty = ProjectResources.OriginTitle };

        public static RequiredValidationRule RouterValidator = new RequiredValidationRule { Required = false, ValidatedProperty = ProjectResources.RouterPropertyTitle };

        public static RequiredValidationRule DispatcherValidator = new RequiredValidationRule { Required = false, ValidatedProperty = ProjectResources.DispatcherPropertyTitle };

        public static DistanceValidationRule TotalDistanceValidator = new DistanceValidationRule { ValidatedProperty = ProjectResources.TotalDistanceTitle };

        public static DistanceValidationRule DistanceToDestinationValidator = new DistanceValidationRule { ValidatedProperty = ProjectResources.DistanceToDestinationTitle };

        public static IntegerValidationRule NumberOfLayoverStopsValidator = new IntegerValidationRule { MinValue = 0, MaxValue = 999999999, ValidatedProperty = ProjectResources.NumberOfLayoverStopsTitle };

        public static IntegerValidationRule WeeklyRoutingDayNumberValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.WeeklyRoutingDayCaption, AllowNullValue = true, MinValue = 1, MaxValue = 28 };
    }
}
