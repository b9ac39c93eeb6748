/*
 * Edits a Role through trees of checkable child view models. Populate expands the role's arrays
 * (record-type rights, feature and insight permissions, operations units, compliance settings,
 * component identifiers and OMM card visibility) into these trees. PrepareItem collapses the trees
 * back into arrays and adds Delete entries for stored items that were dropped. Setters and
 * PropertyChanged handlers keep linked choices in step: admin checks everything, CanUseRIC gates
 * the component selection, and CanUseInsight gates the operations units. Populate must run before
 * most members are read, because it creates the trees, fields and lists they dereference.
 */
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.LatitudeComponents;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using Microsoft.Practices.Unity;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;


namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Besides its constructor arguments, the class reads the signed-in user's purchased modules,
    /// features and rights through the static UserPermissions. The same role can therefore show
    /// different trees to different editors. For example, the insight tree and the safety video
    /// permissions are built only when the current user's purchases include them.
    /// </summary>
    public class RoleViewModel : EntityViewModel<Role>
    {
        private bool _isAdmin;
        private readonly IEntityCache<Role> _entityCache;
        private string _identifier;
        private string _description;
        private ObservableCollection<IAggregateRootPermissionViewModel> _aggregateRootPermissions;
        /// <summary>
        /// Record-type nodes that Validate checks against the route-data rules. The three Route
        /// entries are keyed by phase name and every other type by entity name.
        /// AddAggregateRootPermission fills it.
        /// </summary>
        private Dictionary<string, IAggregateRootPermissionViewModel> _checkedAggregateRootPermissions;
        /// <summary>
        /// The role's record-type permissions as loaded. PrepareItem reuses these objects when it
        /// copies rights to derived types, and it re-adds any whose name the tree did not produce,
        /// so saved entries the tree cannot display are kept.
        /// </summary>
        private AggregateRootPermission[] _originalAggregateRootPermissions;
        private ObservableCollection<IPermissionViewModel> _permissions;
        private IUnityContainer _container;
        private ObservableCollection<IPermissionViewModel> _insightPermissions;
        private ObservableCollection<ICompliancePermissionViewModel> _compliancePermissions;
        private ObservableCollection<IDataWarehouseOperationsUnitPermissionViewModel> _operationsUnitPermissions;
        private readonly IEntityCache<DataWarehouseOperationsUnitDimension> _opUnitsCache;
        /// <summary>
        /// Operations-unit permissions as loaded. At save, any of these missing from the collapsed
        /// tree is sent back with a Delete action. It is only set when the current user has
        /// insight.
        /// </summary>
        private List<DataWarehouseOperationsUnitPermission> _originalOperationsUnitPermissions;
        private bool _disableOperationsUnits;
        private bool _canUseInsightPermission;
        /// <summary>
        /// Selected client-application component identifiers. Null means every component is allowed
        /// (AllowAllRicComponents). A list, even an empty one, means only the listed components are
        /// allowed (AllowSelectedRicComponents).
        /// </summary>
        private List<string> _RicComponentPermissionIdentifiers;
        /// <summary>
        /// Stored component permissions for the LatitudeGuid application. PrepareItem marks every
        /// one of them Delete and sends the current selection as fresh Create entries.
        /// </summary>
        private List<ClientApplicationPermission> _originalRicComponentPermissions;
        /// <summary>
        /// These fields hold specific nodes of the permission tree, so handlers and derived
        /// properties can read them without searching. CreatePermissionTree assigns them, and it
        /// assigns the five safety video fields only when a safety feature is purchased.
        /// </summary>
        private PermissionViewModel _canUseRICPermissionViewModel;
        private PermissionViewModel _canManageOperationalDataViewModel, _canManageModelingDataViewModel, _canViewHomeDashboard;
        private PermissionViewModel _canAccessCriticalEvents;
        private PermissionViewModel _canViewCriticalEventVideo;
        private PermissionViewModel _canManageCamera;
        private PermissionViewModel _canRequestVideo;
        private PermissionViewModel _canRequestVideoExtension;
        private PermissionViewModel _canViewUserRequestedVideo;
        private PermissionViewModel _canUseBelbemexMobileManager;
        private bool _enableRicComponentPermissions, _hasRicPermission, _hasCanUseBelbemexMobileManagerPermission;
        /// <summary>
        /// Components the current user may see, built by GetPermittedComponents during Populate.
        /// The Is...Visible properties dereference it.
        /// </summary>
        private List<LatitudeComponentDescriptor> _permittedPermissions;
        private ObservableCollection<IOMMCardVisibilityPermissionViewModel> _ommCardVisibilityPermissions;
        /// <summary>
        /// Record types whose rights Validate rejects when the role has neither
        /// CanManageOperationalData nor CanManageModelingData.
        /// </summary>
        private static readonly HashSet<string> _routeDataValidatedEntityNames = new HashSet<string>() { typeof(DailyRoutingSession).Name, typeof(Route).Name, typeof(DailyPass).Name };
        /// <summary>
        /// Under the same condition, these record types only produce a warning: Validate returns a
        /// valid result that carries the message.
        /// </summary>
        private static readonly HashSet<string> _routeDataWarnedEntityNames = new HashSet<string>() { typeof(Order).Name };
        /// <summary>
        /// Codes looked up in UserPermissions.Current.ExperimentalFeatureCodes. The first adds
        /// VehicleHistory to the permitted components, and the second changes how
        /// HosDriverLogEditor is saved.
        /// </summary>
        private const string EQUIPMENTHISTORYFEATURECODE = "equipmenthistory";
        private const string ENHANCEDDRIVERLOGEDITORFEATURECODE = "enhanceddriverlogeditor";

        /// <summary>
        /// The constructor only allocates empty collections. The indexed reads elsewhere (such as
        /// [0]) depend on Populate having built the trees first.
        /// </summary>
        public RoleViewModel(IEntityCache<Role> entityCache, IEntityCache<DataWarehouseOperationsUnitDimension> opUnitsCache, IUnityContainer container)
        {
            _entityCache = entityCache;
            _opUnitsCache = opUnitsCache;
            _container = container;
            _aggregateRootPermissions = new ObservableCollection<IAggregateRootPermissionViewModel>();
            _permissions = new ObservableCollection<IPermissionViewModel>();
            _insightPermissions = new ObservableCollection<IPermissionViewModel>();
            _compliancePermissions = new ObservableCollection<ICompliancePermissionViewModel>();
            _operationsUnitPermissions = new ObservableCollection<IDataWarehouseOperationsUnitPermissionViewModel>();
            _checkedAggregateRootPermissions = new Dictionary<string, IAggregateRootPermissionViewModel>();
            _ommCardVisibilityPermissions = new ObservableCollection<IOMMCardVisibilityPermissionViewModel>();
        }

        /// <summary>
        /// Like the other simple properties here, the setter raises PropertyChanged only when the
        /// value actually changes, so assigning the same string again is silent.
        /// </summary>
        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged(() => Identifier);
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged(() => Description);
                }
            }
        }

        public ObservableCollection<IAggregateRootPermissionViewModel> AggregateRootPermissions
        {
            get { return _aggregateRootPermissions; }
            set
            {
                if (_aggregateRootPermissions != value)
                {
                    _aggregateRootPermissions = value;
                    OnPropertyChanged(() => AggregateRootPermissions);
                }
            }
        }

        public ObservableCollection<IPermissionViewModel> Permissions
        {
            get { return _permissions; }
            set
            {
                if (_permissions != value)
                {
                    _permissions = value;
                    OnPropertyChanged(() => Permissions);
                }
            }
        }

        public ObservableCollection<IPermissionViewModel> InsightPermissions
        {
            get { return _insightPermissions; }
            set
            {
                if (_insightPermissions != value)
                {
                    _insightPermissions = value;
                    OnPropertyChanged(() => InsightPermissions);
                }
            }
        }

        public ObservableCollection<ICompliancePermissionViewModel> CompliancePermissions
        {
            get { return _compliancePermissions; }
            set
            {
                if (_compliancePermissions != value)
                {
                    _compliancePermissions = value;
                    OnPropertyChanged(() => CompliancePermissions);
                }
            }
        }

        public ObservableCollection<IDataWarehouseOperationsUnitPermissionViewModel> OperationsUnitPermissions
        {
            get { return _operationsUnitPermissions; }
            set
            {
                if (_operationsUnitPermissions != value)
                {
                    _operationsUnitPermissions = value;
                    OnPropertyChanged(() => OperationsUnitPermissions);
                }
            }
        }

        public ObservableCollection<IOMMCardVisibilityPermissionViewModel> OMMCardVisibilityPermissionsList
        {
            get { return _ommCardVisibilityPermissions; }
            set
            {
                if (_ommCardVisibilityPermissions != value)
                {
                    _ommCardVisibilityPermissions = value;
                    OnPropertyChanged(() => OMMCardVisibilityPermissionsList);
                }
            }
        }

        

        /// <summary>
        /// Checking admin turns every visible permission on. Unchecking it leaves the individual
        /// choices as they were and only recomputes the component-selection flags.
        /// </summary>
        public bool IsAdmin
        {
            get { return _isAdmin; }
            set
            {
                if (_isAdmin != value)
                {
                    _isAdmin = value;

                    if (_isAdmin)
                    {
                        // _permissions holds a single root node, so this sets that one "all
                        // permissions" node. ToList is used because ForEach is a List<T> method.
                        _permissions.ToList().ForEach(p => p.HasPermission = true);

                        // Check for Latitude Insight Module License since it is an optional module and we need to make sure these should be set
                        if (UserPermissions.HasInsight)
                        {
                            // The insight and operations-unit trees are built only when the
                            // current user has insight, so they are left alone otherwise.
                            _insightPermissions.ToList().ForEach(p => p.HasPermission = true);
                            _operationsUnitPermissions.ToList().ForEach(p => p.HasPermission = true);
                        }

                        foreach (AggregateRootPermissionViewModel ar in _aggregateRootPermissions)
                        {
                            ar.CanSave = true;
                            ar.CanImport = true;
                            ar.CanDelete = true;
                        }

                        // Switches to all-components mode, which discards any selected
                        // identifiers.
                        this.AllowAllRicComponents = true;

                        // This index must already be valid; Populate adds the compliance tree
                        // before it assigns IsAdmin.
                        _compliancePermissions[0].HasPermission = true;

                        //If Admin then all OMM Card permissions are set to `true`.
                        foreach (IOMMCardVisibilityPermissionViewModel ommCardPermission in OMMCardVisibilityPermissionsList)
                        {
                            ommCardPermission.IsItemSet = true;
                        }
                    }

                    // An admin gets every component, so the per-component selection stays
                    // disabled. HasRicPermission mirrors the CanUseRIC node.
                    EnableRicComponentPermissions = !_isAdmin && this.GetCanUseRicPermission();
                    HasRicPermission = this.GetCanUseRicPermission();
                    OnPropertyChanged(() => IsAdmin);
                }
            }

        }

        public bool HasNoARPermissions
        {
            get
            {
                // Returns true when no record types exist or the root "all record types" node is
                // fully unchecked. A partly checked root (null AllPermissions) counts as having
                // permissions. Example: root false gives true, and root null gives false.
                if (_aggregateRootPermissions == null || _aggregateRootPermissions.Count == 0)
                    return true;

                return _aggregateRootPermissions[0].AllPermissions.HasValue ? !_aggregateRootPermissions[0].AllPermissions.Value : false;
            }
        }

        public bool IsCanAccessCriticalEventsDisabledWithSafety
        {
            get
            {
                // Looks up the critical-events node by caption under the root. A missing node
                // gives null, which counts as not set.
                var isAllCriticalEventPermissionsSet = this._permissions[0]
                    .Items.SingleOrDefault(t => t.Title == ProjectResources.CanAccessCriticalEventsCaption)
                    ?.HasPermission;

                // Comparing with != true treats false and null (partly checked) alike. The result
                // is true whenever the node is not fully checked and the SAFETY component is
                // selected.
                if (isAllCriticalEventPermissionsSet != true && AllowRicSafetyComponent)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Unlike the other setters, this one raises PropertyChanged on every assignment, even when
        /// the value is unchanged.
        /// </summary>
        public bool DisableOperationsUnits
        {
            get { return _disableOperationsUnits; }
            set
            {
                _disableOperationsUnits = value;
                OnPropertyChanged(() => DisableOperationsUnits);
            }
        }

        public bool ShowInsightPermissions => UserPermissions.HasInsight;

        public bool ShowCompliancePermissions => UserPermissions.HasCompliance;

        public bool EnableRicComponentPermissions
        {
            get { return _enableRicComponentPermissions; }
            set
            {
                if (value != _enableRicComponentPermissions)
                {
                    _enableRicComponentPermissions = value;
                    OnPropertyChanged(() => EnableRicComponentPermissions);
                }
            }
        }

        /// <summary>
        /// Reads the mobile-manager permission node directly instead of the backing flag, so it
        /// needs CreatePermissionTree to have run. The flag's setter raises this property's change
        /// so the view refreshes.
        /// </summary>
        public bool ShowOMMCardPermissions => _canUseBelbemexMobileManager.HasPermission.HasValue ? _canUseBelbemexMobileManager.HasPermission.Value : false;

        public bool HasUseBelbemexMobileManagerPermission
        {
            get { return _hasCanUseBelbemexMobileManagerPermission; }
            set
            {
                if (value != _hasCanUseBelbemexMobileManagerPermission)
                {
                    _hasCanUseBelbemexMobileManagerPermission = value;
                    OnPropertyChanged(() => ShowOMMCardPermissions);
                    OnPropertyChanged(() => HasUseBelbemexMobileManagerPermission);
                }
            }
        }

        public bool HasRicPermission
        {
            get { return _hasRicPermission; }
            set
            {
                if (value != _hasRicPermission)
                {
                    _hasRicPermission = value;
                    OnPropertyChanged(() => HasRicPermission);
                }
            }
        }

        public bool AllowAllRicComponents
        {
            // A null identifier list means all components are allowed.
            get { return _RicComponentPermissionIdentifiers == null; }
            set
            {
                // Each Allow... assignment below finds the list already null, so
                // SetAllowRicComponent changes nothing. The calls only raise each component's
                // PropertyChanged, and the safety one also refreshes
                // IsCanAccessCriticalEventsDisabledWithSafety.
                if (value)
                {
                    _RicComponentPermissionIdentifiers = null;

                    this.AllowRicMaintenanceComponent = false;
                    this.AllowRicReportingComponent = false;
                    this.AllowRicOrderStatusComponent = false;
                    this.AllowRicServiceHistoryComponent = false;
                    this.AllowRicFleetViewComponent = false;
                    this.AllowRicScoreCardComponent = false;
                    this.AllowRicMobileWorkflowComponent = false;
                    this.AllowRicTelematicsDiagnosticsComponent = false;
                    this.AllowRicInsightComponent = false;
                    this.AllowRicEnvisionComponent = false;
                    this.AllowRicServicePatternAnalyzerComponent = false;
                    this.AllowRicMapEditorComponent = false;
                    this.AllowRicTravelPathEstimatorComponent = false;
                    this.AllowRicEquipmentMaintenancePlanningComponent = false;
                    this.AllowRicModelingComponent = false;
                    this.AllowRicStopAnalyzerComponent = false;
                    this.AllowRicVehicleHistoryComponent = false;
                    this.AllowRicCentralizedMessagingComponent = false;
                    this.AllowRicMobileDeviceDiagnosticsComponent = false;
                    this.AllowRicSafetyComponent = false;    

                    OnPropertyChanged(() => this.AllowAllRicComponents);
                }

                // Runs for true and for false. When the current user has insight, true grants
                // CanUseInsight and false revokes it.
                this.SetCanInsightPermission(value);
            }
        }


        public bool AllowSelectedRicComponents
        {
            get { return _RicComponentPermissionIdentifiers != null; }
            set
            {
                if (value)
                {
                    // Creating the empty list is what switches the mode; an existing selection is
                    // kept.
                    if (_RicComponentPermissionIdentifiers == null)
                    {
                        _RicComponentPermissionIdentifiers = new List<string>();
                    }

                    // The CanUseInsight permission follows whether the INSIGHT component is in the
                    // selection.
                    if (this.AllowRicInsightComponent)
                    {
                        this.SetCanInsightPermission(true);
                    } else
                    {
                        this.SetCanInsightPermission(false);
                    }

                    OnPropertyChanged(() => this.AllowSelectedRicComponents);
                }
                else
                {
                    // A false assignment leaves the identifier list as it is and only grants
                    // CanUseInsight.
                    this.SetCanInsightPermission(true);
                }
            }
        }


        /// <summary>
        /// Each component property maps to a fixed identifier string, which is stored in the list
        /// and saved as ClientApplicationPermission.Identifier. Populate's switch uses the same
        /// strings, so both places must change together. Setting a component to true also switches
        /// to selected mode.
        /// </summary>
        public bool AllowRicMaintenanceComponent
        {
            get { return GetAllowRicComponent("MAINTENANCE"); }
            set
            {
                SetAllowRicComponent("MAINTENANCE", value);
                OnPropertyChanged(() => AllowRicMaintenanceComponent);
            }
        }


        public bool AllowRicReportingComponent
        {
            get { return GetAllowRicComponent("REPORTING"); }
            set
            {
                SetAllowRicComponent("REPORTING", value);
                OnPropertyChanged(() => AllowRicReportingComponent);
            }
        }


        public bool AllowRicOrderStatusComponent
        {
            get { return GetAllowRicComponent("ORDERSTATUS"); }
            set
            {
                SetAllowRicComponent("ORDERSTATUS", value);
                OnPropertyChanged(() => AllowRicOrderStatusComponent);
            }
        }


        public bool AllowRicServiceHistoryComponent
        {
            get { return GetAllowRicComponent("SERVICEHISTORY"); }
            set
            {
                SetAllowRicComponent("SERVICEHISTORY", value);
                OnPropertyChanged(() => AllowRicServiceHistoryComponent);
            }
        }


        public bool AllowRicFleetViewComponent
        {
            get { return GetAllowRicComponent("FLEETVIEW"); }
            set
            {
                SetAllowRicComponent("FLEETVIEW", value);
                OnPropertyChanged(() => AllowRicFleetViewComponent);
            }
        }


        public bool AllowRicScoreCardComponent
        {
            get { return GetAllowRicComponent("SCORECARD"); }
            set
            {
                SetAllowRicComponent("SCORECARD", value);
                OnPropertyChanged(() => AllowRicScoreCardComponent);
            }
        }


        public bool AllowRicMobileWorkflowComponent
        {
            get { return GetAllowRicComponent("MOBILEWORKFLOW"); }
            set
            {
                SetAllowRicComponent("MOBILEWORKFLOW", value);
                OnPropertyChanged(() => AllowRicMobileWorkflowComponent);
            }
        }


        public bool AllowRicTelematicsDiagnosticsComponent
        {
            get { return GetAllowRicComponent("TELEMATICSDIAGNOSTICS"); }
            set
            {
                SetAllowRicComponent("TELEMATICSDIAGNOSTICS", value);
                OnPropertyChanged(() => AllowRicTelematicsDiagnosticsComponent);
            }
        }

        public bool AllowRicMobileDeviceDiagnosticsComponent
        {
            get { return GetAllowRicComponent("MOBILEDEVICEDIAGNOSTICS"); }
            set
            {
                SetAllowRicComponent("MOBILEDEVICEDIAGNOSTICS", value);
                OnPropertyChanged(() => AllowRicMobileDeviceDiagnosticsComponent);
            }
        }

        public bool AllowRicInsightComponent
        {
            get { return GetAllowRicComponent("INSIGHT"); }
            set
            {
                SetAllowRicComponent("INSIGHT", value);
                // In selected mode the CanUseInsight permission follows this component. In
                // all-components mode it is left alone.
                if (this.AllowSelectedRicComponents)
                {
                    this.SetCanInsightPermission(value);
                }
                    
                OnPropertyChanged(() => AllowRicInsightComponent);
            }
        }


        public bool AllowRicEnvisionComponent
        {
            get { return GetAllowRicComponent("ENVISION"); }
            set
            {
                SetAllowRicComponent("ENVISION", value);
                OnPropertyChanged(() => AllowRicEnvisionComponent);
            }
        }


        public bool AllowRicServicePatternAnalyzerComponent
        {
            get { return GetAllowRicComponent("SERVICEPATTERNANALYZER"); }
            set
            {
                SetAllowRicComponent("SERVICEPATTERNANALYZER", value);
                OnPropertyChanged(() => AllowRicServicePatternAnalyzerComponent);
            }
        }


        public bool AllowRicMapEditorComponent
        {
            get { return GetAllowRicComponent("MAPEDITOR"); }
            set
            {
                SetAllowRicComponent("MAPEDITOR", value);
                OnPropertyChanged(() => AllowRicMapEditorComponent);
            }
        }


        public bool AllowRicTravelPathEstimatorComponent
        {
            get { return GetAllowRicComponent("TRAVELPATHESTIMATOR"); }
            set
            {
                SetAllowRicComponent("TRAVELPATHESTIMATOR", value);
                OnPropertyChanged(() => AllowRicTravelPathEstimatorComponent);
            }
        }

        public bool AllowRicDSDManagementComponent
        {
            get { return GetAllowRicComponent("DSDMANAGEMENT"); }
            set
            {
                SetAllowRicComponent("DSDMANAGEMENT", value);
                OnPropertyChanged(() => AllowRicDSDManagementComponent);
            }
        }

        public bool AllowRicEquipmentMaintenancePlanningComponent
        {
            get { return GetAllowRicComponent("EQUIPMENTMAINTENANCEPLANNING"); }
            set
            {
                SetAllowRicComponent("EQUIPMENTMAINTENANCEPLANNING", value);
                OnPropertyChanged(() => AllowRicEquipmentMaintenancePlanningComponent);
            }
        }


        public bool AllowRicModelingComponent
        {
            get { return GetAllowRicComponent("MODELING"); }
            set
            {
                SetAllowRicComponent("MODELING", value);
                OnPropertyChanged(() => AllowRicModelingComponent);
            }
        }


        public bool AllowRicStopAnalyzerComponent
        {
            get { return GetAllowRicComponent("STOPANALYZER"); }
            set
            {
                SetAllowRicComponent("STOPANALYZER", value);
                OnPropertyChanged(() => AllowRicStopAnalyzerComponent);
            }
        }

        public bool AllowRicVehicleHistoryComponent
        {
            get { return GetAllowRicComponent("VEHICLEHISTORY"); }
            set
            {
                SetAllowRicComponent("VEHICLEHISTORY", value);
                OnPropertyChanged(() => AllowRicVehicleHistoryComponent);
            }
        }

        public bool AllowRicCentralizedMessagingComponent
        {
            get { return GetAllowRicComponent("CENTRALIZEDMESSAGING"); }
            set
            {
                SetAllowRicComponent("CENTRALIZEDMESSAGING", value);
                OnPropertyChanged(() => AllowRicCentralizedMessagingComponent);
            }
        }

        public bool AllowRicSafetyComponent
        {
            get { return GetAllowRicComponent("SAFETY"); }
            set
            {
                SetAllowRicComponent("SAFETY", value);
                OnPropertyChanged(() => AllowRicSafetyComponent);
                // IsCanAccessCriticalEventsDisabledWithSafety reads this component, so its change
                // is raised as well.
                OnPropertyChanged(() => IsCanAccessCriticalEventsDisabledWithSafety);
            }
        }

        public bool IsMaintenanceVisible
        {
            get
            {
                // Each visibility property checks whether the current user's permitted components
                // include one component. None of them looks at the edited role.
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.Maintenance);
            }
        }

        public bool IsReportingVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.Reporting);
            }
        }

        public bool IsServiceHistoryVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.ServiceHistory);
            }
        }

        public bool IsOrderStatusVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.OrderStatus);
            }
        }

        public bool IsFleetViewVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.FleetView);
            }
        }

        public bool IsScorecardVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.Scorecard);
            }
        }

        public bool IsMobileWorkflowVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.MobileWorkflow);
            }
        }

        public bool IsTelematicsDiagnosticsVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.TelematicsDiagnostics);
            }
        }

        public bool IsMobileDeviceDiagnosticsVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.MobileDeviceDiagnostics);
            }
        }

        public bool IsInsightVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.Insight);
            }
        }

        public bool IsEnvisionVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.Envision);
            }
        }

        public bool IsServicePatternAnalyzerVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.ServicePatternAnalyzer);
            }
        }

        public bool IsMapEditorVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.MapEditor);
            }
        }

        public bool IsTravelPathEstimatorVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.TravelPathEstimator);
            }
        }

        public bool IsModelingVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.Modeling);
            }
        }

        public bool IsEquipmentMaintenancePlanningVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.EquipmentMaintenancePlanning);
            }
        }

        public bool IsStopAnalyzerVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.StopAnalyzer);
            }
        }

        public bool IsVehicleHistoryVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.VehicleHistory);
            }
        }

        public bool IsCentralizedMessagingVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.CentralizedMessaging);
            }
        }

        public bool IsSafetyVisible
        {
            get
            {
                return _permittedPermissions.Exists(e => e.Component == LatitudeComponents.Safety);
            }
        }

        #region Methods

        private bool GetAllowRicComponent(string componentPermissionIdentifier)
        {
            // Always false in all-components mode because the list is null, so every component
            // property reads as unchecked there.
            if (_RicComponentPermissionIdentifiers == null)
                return false;

            return _RicComponentPermissionIdentifiers.Contains(componentPermissionIdentifier);
        }


        private void SetAllowRicComponent(string componentPermissionIdentifier, bool allowComponent)
        {
            if (allowComponent)
            {
                // Allowing a component first forces selected mode, which guarantees the list
                // exists before Add. An identifier already in the list is not added again.
                this.AllowSelectedRicComponents = true;

                if (!_RicComponentPermissionIdentifiers.Contains(componentPermissionIdentifier))
                {
                    _RicComponentPermissionIdentifiers.Add(componentPermissionIdentifier);
                }
            }
            else
            {
                // Disallowing a component in all-components mode does nothing, since there is no
                // list to remove from.
                if (_RicComponentPermissionIdentifiers != null)
                {
                    _RicComponentPermissionIdentifiers = _RicComponentPermissionIdentifiers.Distinct().ToList(); // make sure to remove duplicates

                    _RicComponentPermissionIdentifiers.Remove(componentPermissionIdentifier);
                }
            }
        }

        private void SetCanInsightPermission(bool allow)
        {
            if (UserPermissions.HasInsight)
            {
                // Sets the CanUseInsight node, found by caption under the insight root. The guard
                // matters because _insightPermissions[0] exists only when the current user has
                // insight.
                _insightPermissions[0].Items
                .SingleOrDefault(p => p.Title == ProjectResources.CanUseInsightCaption)
                .HasPermission = allow;
            }
        }

        private bool GetCanUseRicPermission()
        {
            // False when the CanUseRIC node is not built yet, or is unchecked or partly checked.
            return _canUseRICPermissionViewModel?.HasPermission == true;
        }

        /// <summary>
        /// Uses the same null-safe pattern: only a fully checked node counts.
        /// </summary>
        private bool CanManageOperationalData => _canManageOperationalDataViewModel?.HasPermission == true;

        private bool CanManageModelingData => _canManageModelingDataViewModel?.HasPermission == true;

        private bool CanAccessCriticalEventNeedsToBeSet
        {
            get
            {
                // The safety video nodes are created only when a safety feature is purchased, and
                // they are the only children ever added to the critical-events node. A non-empty
                // Items list therefore guarantees that all five fields are assigned before they
                // are read. Any checked child means the header permission is needed at save.
                if (_canAccessCriticalEvents.Items.Count > 0)
                {
                    var canViewCriticalEvents = _canViewCriticalEventVideo.HasPermission == true;
                    var canManageCamera = _canManageCamera.HasPermission == true;
                    var canRequestVideo = _canRequestVideo.HasPermission == true;
                    var canRequestVideoExtension = _canRequestVideoExtension.HasPermission == true;
                    var canViewUserRequestedVideo = _canViewUserRequestedVideo.HasPermission == true;

                    return canViewCriticalEvents || canManageCamera || canRequestVideo || canRequestVideoExtension || canViewUserRequestedVideo;
                }

                return false;
            }
        }

        private void GetPermittedComponents()
        {
            // Builds the list of components the current user, not the edited role, may use. It
            // combines purchased modules and features, held permissions and compliance level. An
            // admin user passes the permission checks but still needs the modules.
            List<LatitudeComponentDescriptor> permittedPermissions = new List<LatitudeComponentDescriptor>();

            var componentCatalog = new ComponentCatalog();

            var userPermissions = UserPermissions.Current;

            var permissions = userPermissions.Permissions.ToList();
            var purchasedModules = userPermissions.PurchasedModules;
            var purchasedFeatures = userPermissions.PurchasedFeatures;

            // canUseRntFeatures comes from the CanUseRIC permission.
            var canUseRntFeatures = permissions.Contains(Common.Core.Models.Permission.CanUseRIC) || userPermissions.IsAdmin;
            var canUseInsightFeatures = permissions.Contains(Common.Core.Models.Permission.CanUseInsight) || userPermissions.IsAdmin;
            var canUseBasicRoutingFeatures = permissions.Contains(Common.Core.Models.Permission.CanManageModelingData) || userPermissions.IsAdmin;
            var canUseEnvisionFeatures = permissions.Contains(Common.Core.Models.Permission.CanUseEnvision) || userPermissions.IsAdmin;
            var canUseComplianceFeatures = userPermissions.CompliancePermission != Role.CompliancePermissionLevel.NoCompliance;
            var canUseHosSecurity = (userPermissions.CompliancePermission == Role.CompliancePermissionLevel.Administrator) ||
                                    (userPermissions.CompliancePermission == Role.CompliancePermissionLevel.HosUser) ||
                                    userPermissions.IsAdmin;
            var canUseEldSecurity = (userPermissions.CompliancePermission == Role.CompliancePermissionLevel.Administrator) ||
                                    (userPermissions.CompliancePermission == Role.CompliancePermissionLevel.EldUser) ||
                                    (userPermissions.CompliancePermission == Role.CompliancePermissionLevel.EldDriverUser) ||
                                    userPermissions.IsAdmin;
            var canUseApprovals = (userPermissions.CompliancePermission == Role.CompliancePermissionLevel.Administrator) ||
                                   (userPermissions.CompliancePermission == Role.CompliancePermissionLevel.EldApprover) ||
                                   userPermissions.IsAdmin;

            if (purchasedModules.HasFlag(PurchasableModules.FullPackage))
            {
                permittedPermissions.Add(componentCatalog.Maintenance);
                permittedPermissions.Add(componentCatalog.Dispatching);
                permittedPermissions.Add(componentCatalog.MapEditor);
                permittedPermissions.Add(componentCatalog.Administration);
                permittedPermissions.Add(componentCatalog.TravelPathEstimator);
            }

            if (purchasedModules.HasFlag(PurchasableModules.FullPackage) || purchasedModules.HasFlag(PurchasableModules.BasePlatform))
            {
                permittedPermissions.Add(componentCatalog.MobileDeviceDiagnostics);
            }

            // Navigator components need both the module and CanUseRIC (or admin). Telematics-only
            // and compliance-only customers get Dispatching here instead of service history and
            // order status.
            if (purchasedModules.HasFlag(PurchasableModules.LatitudeNavigator) && canUseRntFeatures)
            {
                permittedPermissions.Add(componentCatalog.Maintenance);
                permittedPermissions.Add(componentCatalog.Reporting);

                if (userPermissions.IsTelematicsOnlyCustomer || userPermissions.IsComplianceOnlyCustomer)
                {
                    permittedPermissions.Add(componentCatalog.Dispatching);
                }
                else
                {
                    permittedPermissions.Add(componentCatalog.ServiceHistory);
                    permittedPermissions.Add(componentCatalog.OrderStatus);
                    if (purchasedModules.HasFlag(PurchasableModules.BasePlatform))
                    {
                        permittedPermissions.Add(componentCatalog.Dispatching);
                        permittedPermissions.Add(componentCatalog.Scorecard);
                        permittedPermissions.Add(componentCatalog.MobileWorkflow);
                    }
                }
                
                // StopAnalyzer can be added both here and in the safety branch; the Distinct at
                // the end removes the repeat.
                if (purchasedModules.HasFlag(PurchasableModules.BasePlatform) && purchasedFeatures.HasFlag(PurchasableFeatures.StopAnalyzer))
                {
                    permittedPermissions.Add(componentCatalog.StopAnalyzer);
                }
            }

            if (purchasedModules.HasFlag(PurchasableModules.LatitudeSafety))
            {
                if (purchasedFeatures.HasFlag(PurchasableFeatures.StopAnalyzer))
                {
                    permittedPermissions.Add(componentCatalog.StopAnalyzer);
                }
                permittedPermissions.Add(componentCatalog.TelematicsDiagnostics);
            }

            if (purchasedFeatures.HasFlag(PurchasableFeatures.ProactivePlanningTool))
            {
                permittedPermissions.Add(componentCatalog.ServicePatternAnalyzer);
            }

            if (purchasedFeatures.HasFlag(PurchasableFeatures.EquipmentMaintenancePlanning))
            {
                permittedPermissions.Add(componentCatalog.EquipmentMaintenancePlanning);
            }

            // Routing needs the module, CanManageModelingData (or admin) and route modeling.
            if (purchasedModules.HasFlag(PurchasableModules.Routing) && canUseBasicRoutingFeatures && UserPermissions.HasRouteModeling)
            {
                permittedPermissions.Add(componentCatalog.Routing);
            }

            if (userPermissions.ExperimentalFeatureCodes.Contains<string>(EQUIPMENTHISTORYFEATURECODE))
            {
                permittedPermissions.Add(componentCatalog.VehicleHistory);
            }

            if (purchasedModules.HasFlag(PurchasableModules.Authoring) && canUseInsightFeatures)
            {
                permittedPermissions.Add(componentCatalog.Analytics);
            }

            if (purchasedModules.HasFlag(PurchasableModules.Envision) && canUseEnvisionFeatures)
            {
                permittedPermissions.Add(componentCatalog.Envision);
            }

            if (purchasedModules.HasFlag(PurchasableModules.Compliance) && canUseComplianceFeatures)
            {
                // Compliance components follow the user's compliance level. HOS users and
                // administrators get the log editor and unassigned activity. ELD levels get
                // CertifyRepair when ELD is purchased, and approvers get IFTA when IFTA is
                // purchased.
                if (canUseHosSecurity)
                {
                    permittedPermissions.Add(componentCatalog.DriverLogEditor);
                }

                if (canUseHosSecurity)
                {
                    permittedPermissions.Add(componentCatalog.UnassignedVehicleActivity);
                }

                if (purchasedModules.HasFlag(PurchasableModules.Eld) && canUseEldSecurity)
                {
                    permittedPermissions.Add(componentCatalog.CertifyRepair);
                }

                if (purchasedModules.HasFlag(PurchasableModules.Ifta) && canUseApprovals)
                {
                    permittedPermissions.Add(componentCatalog.IFTA);
                }
            }

            if (purchasedModules.HasFlag(PurchasableModules.Messaging))
            {
                permittedPermissions.Add(componentCatalog.CentralizedMessaging);
            }

            // CreatePermissionTree uses the same safety flag combination to decide whether the
            // video permissions exist.
            if (PurchasableFeaturesExExtensions.HasFlag(userPermissions.PurchasedFeaturesEx, PurchasableFeaturesEx.Safety1 | PurchasableFeaturesEx.Safety2 | PurchasableFeaturesEx.Safety3))
            {
                permittedPermissions.Add(componentCatalog.Safety);
            }

            if (userPermissions.IsAdmin)
            {
                permittedPermissions.Add(componentCatalog.Administration);
            }

            // Several branches add the same catalog entry (Maintenance, Dispatching,
            // Administration, StopAnalyzer). Distinct removes repeats that compare equal.
            _permittedPermissions = permittedPermissions.Distinct().ToList();
        }

        private void CreateAggregateRootPermissionItemTree(List<AggregateRootPermission> aggregateRootPermissions)
        {
            _aggregateRootPermissions.Clear();
            // Rebuilds the record-type tree under a single root with an empty entity name.
            // CollapseAggregateRootPermissionItemTree leaves out empty-named group nodes when it
            // saves.
            var allAR = new AggregateRootPermissionViewModel(aggregateRootPermissions, string.Empty, ProjectResources.AllRecordTypesCaption, base.EditState);
            _aggregateRootPermissions.Add(allAR);

            AddEntityFunctionalGroup(EntityFunctionalGroup.AllGroups, allAR, aggregateRootPermissions);
        }

        private void AddEntityFunctionalGroup(EntityFunctionalGroup group, AggregateRootPermissionViewModel viewModel, List<AggregateRootPermission> aggregateRootPermissions)
        {
            // Subgroups are added recursively before the group's own record types, so each group
            // lists its nested groups first.
            if (group.SubGroups != null)
            {
                foreach (EntityFunctionalGroup subGroup in group.SubGroups)
                {
                    var groupVM = new AggregateRootPermissionViewModel(aggregateRootPermissions, string.Empty, subGroup.Title, base.EditState);
                    viewModel.AddChild(groupVM);

                    AddEntityFunctionalGroup(subGroup, groupVM, aggregateRootPermissions);
                }
            }

            foreach (Type entityType in group.EntityTypes)
            {
                // RollingRoutingSession and RouteNote subclasses get no node. PrepareItem copies
                // RouteNote's rights to the note types listed in
                // ApplyRouteNotePermissionToDerivedTypes.
                if (entityType != typeof(RollingRoutingSession) && !(entityType.IsSubclassOf(typeof(RouteNote))))
                {
                    // Route gets one node per phase (plan, dispatch, archive). Each node carries
                    // its phase so SetRouteAggregateRootPermission can merge them at save.
                    if (entityType == typeof(Route))
                    {
                        AddAggregateRootPermission(viewModel, aggregateRootPermissions, entityType, Common.Core.Resources.ProjectResources.RoleRoutePhasePlanCaption, AggregateRootPermission.Phases.Route_Plan);
                        AddAggregateRootPermission(viewModel, aggregateRootPermissions, entityType, Common.Core.Resources.ProjectResources.RoleRoutePhaseDispatchCaption, AggregateRootPermission.Phases.Route_Dispatch);
                        AddAggregateRootPermission(viewModel, aggregateRootPermissions, entityType, Common.Core.Resources.ProjectResources.RoleRoutePhaseArchiveCaption, AggregateRootPermission.Phases.Route_Archive);
                    }
                    else
                    {
                        AddAggregateRootPermission(viewModel, aggregateRootPermissions, entityType, EntityTypeAttributes.GetEntityTypeAttributes(entityType).TitleSingular); 
                    }
                }
            }

        }

        private void AddAggregateRootPermission(AggregateRootPermissionViewModel viewModel, List<AggregateRootPermission> aggregateRootPermissions, Type entityType, string entityTitle, AggregateRootPermission.Phases? phase = null)
        {
            var entityTypeAttribute = EntityTypeAttributes.GetEntityTypeAttributes(entityType);

            // Record types whose attributes report no permissions get no node. The delete and
            // import checkboxes follow the type's attributes.
            if (entityTypeAttribute.HasPermissions.Value)
            {
                //Check if canImport or canCreate is false, if so then remove permission for the entity for each import permission has been deprecated to create(Other permissions except Import should work the same as before)
                var entityViewModel = new AggregateRootPermissionViewModel(aggregateRootPermissions, entityType.Name, entityTitle, base.EditState, entityTypeAttribute.HasDeletePermission, entityTypeAttribute.HasImportPermission, phase);

                if (_routeDataValidatedEntityNames.Contains(entityType.Name) || _routeDataWarnedEntityNames.Contains(entityType.Name))
                {
                    // need lookup by entity name and phase combo for Route because it has 3 entries - one for each phase
                    if(entityViewModel.EntityName == typeof(Route).Name && entityViewModel.Phase != null)
                    {
                        // Route has three nodes, so they are keyed by phase name to keep all
                        // three. Indexer assignment overwrites an existing key instead of
                        // throwing, so repeated Populate calls replace entries.
                        _checkedAggregateRootPermissions[entityViewModel.Phase.Value.ToString()] = entityViewModel;
                    } else
                    {
                        _checkedAggregateRootPermissions[entityViewModel.EntityName] = entityViewModel;
                    }                    
                }
                    
                // The node is added to its group for display and is also registered as a child of
                // the base view model.
                viewModel.AddChild(entityViewModel);
                base.AddChild(entityViewModel);
            }
        }

        private void CollapseAggregateRootPermissionItemTree(ObservableCollection<IAggregateRootPermissionViewModel> items, ref List<AggregateRootPermission> permissions)
        {
            foreach (AggregateRootPermissionViewModel vm in items)
            {
                // Works depth-first, children before the node itself. Group nodes with an empty
                // entity name are skipped, so the list holds one entry per record-type node (three
                // for Route).
                CollapseAggregateRootPermissionItemTree(vm.Items, ref permissions);
                if (!string.IsNullOrEmpty(vm.EntityName))
                {
                    var permission = new AggregateRootPermission();
                    vm.PrepareItem(ref permission);
                    permissions.Add(permission);
                }
            }
        }

        private void CreatePermissionTree(List<Common.Core.Models.Permission> permissions)
        {
            _permissions.Clear();
            // Builds the feature permission tree under one "all permissions" root, with an
            // Administration group node beneath it. Each leaf starts checked when the role's array
            // contains its permission.
            var allmajorVm = new PermissionViewModel(Common.Core.Models.Permission.All, ProjectResources.AllPermissionsCaption);
            _permissions.Add(allmajorVm);
            var canEditMapsVm = new PermissionViewModel(Common.Core.Models.Permission.CanEditMaps, ProjectResources.CanEditMapsCaption, permissions.Contains(Common.Core.Models.Permission.CanEditMaps));
            allmajorVm.AddChild(canEditMapsVm);
            base.AddChild(canEditMapsVm);

            var canRunSituationPlanningVm = new PermissionViewModel(Common.Core.Models.Permission.CanUseRouteNavigator, ProjectResources.CanUseRouteNavigatorCaption, permissions.Contains(Common.Core.Models.Permission.CanUseRouteNavigator));
            allmajorVm.AddChild(canRunSituationPlanningVm);
            base.AddChild(canRunSituationPlanningVm);

            _canUseBelbemexMobileManager = new PermissionViewModel(Common.Core.Models.Permission.CanUseFenrarioMobileManager, ProjectResources.CanUseFenrarioMobileManagerCaption, permissions.Contains(Common.Core.Models.Permission.CanUseFenrarioMobileManager));
            allmajorVm.AddChild(_canUseBelbemexMobileManager);
            // The mobile-manager node is kept in a field for ShowOMMCardPermissions and its
            // handler. The backing flag is set directly, so no change event fires during
            // population.
            _hasCanUseBelbemexMobileManagerPermission = permissions.Contains(Common.Core.Models.Permission.CanUseFenrarioMobileManager);
            base.AddChild(_canUseBelbemexMobileManager);

            _canUseRICPermissionViewModel = new PermissionViewModel(Common.Core.Models.Permission.CanUseRIC, ProjectResources.CanUseRICCaption, permissions.Contains(Common.Core.Models.Permission.CanUseRIC));
            allmajorVm.AddChild(_canUseRICPermissionViewModel);
            base.AddChild(_canUseRICPermissionViewModel);

            if (UserPermissions.HasEnvision)
            {
                var canUseEnvisionVm = new PermissionViewModel(Common.Core.Models.Permission.CanUseEnvision, ProjectResources.CanUseEnvisionCaption, permissions.Contains(Common.Core.Models.Permission.CanUseEnvision));
                allmajorVm.AddChild(canUseEnvisionVm);
                base.AddChild(canUseEnvisionVm);
            }

            _canAccessCriticalEvents = new PermissionViewModel(Common.Core.Models.Permission.CanAccessCriticalEvents, ProjectResources.CanAccessCriticalEventsCaption, permissions.Contains(Common.Core.Models.Permission.CanAccessCriticalEvents));
            allmajorVm.AddChild(_canAccessCriticalEvents);
            base.AddChild(_canAccessCriticalEvents);

            #region safety module permissions
            var purchasedFeaturesEx = UserPermissions.Current.PurchasedFeaturesEx;
            var purchasedModules = UserPermissions.Current.PurchasedModules;
            var experimentalFeatureCodes = UserPermissions.Current.ExperimentalFeatureCodes;

            // The five video permissions are children of the critical-events node and exist only
            // with a safety feature. CollapsePermissionTree and CanAccessCriticalEventNeedsToBeSet
            // rely on that.
            if (PurchasableFeaturesExExtensions.HasFlag(purchasedFeaturesEx, PurchasableFeaturesEx.Safety1 | PurchasableFeaturesEx.Safety2 | PurchasableFeaturesEx.Safety3))
            {
                _canViewCriticalEventVideo = new PermissionViewModel(Common.Core.Models.Permission.CanViewCriticalEventVideo, ProjectResources.CanViewCriticalEventVideoCaption, permissions.Contains(Common.Core.Models.Permission.CanViewCriticalEventVideo));
                _canAccessCriticalEvents.AddChild(_canViewCriticalEventVideo);
                base.AddChild(_canViewCriticalEventVideo);

                _canManageCamera = new PermissionViewModel(Common.Core.Models.Permission.CanManageCamera, ProjectResources.CanManageCamerasCaption, permissions.Contains(Common.Core.Models.Permission.CanManageCamera));
                _canAccessCriticalEvents.AddChild(_canManageCamera);
                base.AddChild(_canManageCamera);

                _canRequestVideo = new PermissionViewModel(Common.Core.Models.Permission.CanRequestVideo, ProjectResources.CanRequestVideoCaption, permissions.Contains(Common.Core.Models.Permission.CanRequestVideo));
                _canAccessCriticalEvents.AddChild(_canRequestVideo);
                base.AddChild(_canRequestVideo);

                _canRequestVideoExtension = new PermissionViewModel(Common.Core.Models.Permission.CanRequestVideoExtension, ProjectResources.CanRequestVideoExtensionCaption, permissions.Contains(Common.Core.Models.Permission.CanRequestVideoExtension));
                _canAccessCriticalEvents.AddChild(_canRequestVideoExtension);
                base.AddChild(_canRequestVideoExtension);

                _canViewUserRequestedVideo = new PermissionViewModel(Common.Core.Models.Permission.CanViewUserRequestedVideo, ProjectResources.CanViewUserRequestedVideoCaption, permissions.Contains(Common.Core.Models.Permission.CanViewUserRequestedVideo));
                _canAccessCriticalEvents.AddChild(_canViewUserRequestedVideo);
                base.AddChild(_canViewUserRequestedVideo);
            }
            #endregion

            // The home dashboard permission needs both the experimental code and a base module.
            if (experimentalFeatureCodes.Contains("homedashboard"))
            {
                if (purchasedModules.HasFlag(PurchasableModules.BasePlatform) ||
                    purchasedModules.HasFlag(PurchasableModules.BaseHome))
                {
                    _canViewHomeDashboard = new PermissionViewModel(Common.Core.Models.Permission.CanViewHomeDashboard, ProjectResources.CanViewHomeDashboard, permissions.Contains(Common.Core.Models.Permission.CanViewHomeDashboard));
                    allmajorVm.AddChild(_canViewHomeDashboard);
                    base.AddChild(_canViewHomeDashboard);
                }
            }

            // Like the root, the Administration group node uses Permission.All and is not
            // registered with the base.
            var adminVm = new PermissionViewModel(Common.Core.Models.Permission.All, ProjectResources.AdministrationCaption);
            allmajorVm.AddChild(adminVm);

            PermissionViewModel canAccessConfidentialWorkerFields = new PermissionViewModel(Common.Core.Models.Permission.CanAccessConfidentialWorkerFields, ProjectResources.CanAccessConfidentialWorkerFieldsCaption, permissions.Contains(Common.Core.Models.Permission.CanAccessConfidentialWorkerFields));
            adminVm.AddChild(canAccessConfidentialWorkerFields);
            base.AddChild(canAccessConfidentialWorkerFields);

            var canAccessConfidentialRegionFields = new PermissionViewModel(Common.Core.Models.Permission.CanAccessConfidentialRegionFields, ProjectResources.CanAccessConfidentialRegionFieldsCaption, permissions.Contains(Common.Core.Models.Permission.CanAccessConfidentialRegionFields));
            adminVm.AddChild(canAccessConfidentialRegionFields);
            base.AddChild(canAccessConfidentialRegionFields);

            var canManageEnterpriseView = new PermissionViewModel(Common.Core.Models.Permission.CanManageEnterpriseView, ProjectResources.CanManageEnterpriseViewCaption, permissions.Contains(Common.Core.Models.Permission.CanManageEnterpriseView));
            adminVm.AddChild(canManageEnterpriseView);
            base.AddChild(canManageEnterpriseView);

            var modifyClientPreferences = new PermissionViewModel(Common.Core.Models.Permission.CanModifyClientSharedPreferences, ProjectResources.CanModifyClientSharedPreferencesCaption, permissions.Contains(Common.Core.Models.Permission.CanModifyClientSharedPreferences));
            adminVm.AddChild(modifyClientPreferences);
            base.AddChild(modifyClientPreferences);

            var canUnlockStrategicRoutingSessions = new PermissionViewModel(Common.Core.Models.Permission.CanUnlockStrategicRoutingSessions, ProjectResources.CanUnlockStrategicRoutingSessionsCaption, permissions.Contains(Common.Core.Models.Permission.CanUnlockStrategicRoutingSessions));
            adminVm.AddChild(canUnlockStrategicRoutingSessions);
            base.AddChild(canUnlockStrategicRoutingSessions);

            if (UserPermissions.HasIgnitionKillSwitch)
            {
                var canShutDownRemotelyVm = new PermissionViewModel(Common.Core.Models.Permission.CanShutDownVehiclesRemotely, ProjectResources.CanShutDownVehiclesRemotelyCaption, permissions.Contains(Common.Core.Models.Permission.CanShutDownVehiclesRemotely));
                adminVm.AddChild(canShutDownRemotelyVm);
                base.AddChild(canShutDownRemotelyVm);
            }

            var canManageRegionVisibilityVm = new PermissionViewModel(Common.Core.Models.Permission.CanManageRegionVisibility, ProjectResources.CanManageRegionVisibilityCaption, permissions.Contains(Common.Core.Models.Permission.CanManageRegionVisibility));
            adminVm.AddChild(canManageRegionVisibilityVm);
            base.AddChild(canManageRegionVisibilityVm);

            _canManageOperationalDataViewModel = new PermissionViewModel(Common.Core.Models.Permission.CanManageOperationalData, ProjectResources.CanManageOperationalData, permissions.Contains(Common.Core.Models.Permission.CanManageOperationalData));
            adminVm.AddChild(_canManageOperationalDataViewModel);
            base.AddChild(_canManageOperationalDataViewModel);

            _canManageModelingDataViewModel = new PermissionViewModel(Common.Core.Models.Permission.CanManageModelingData, ProjectResources.CanManageModelingData, permissions.Contains(Common.Core.Models.Permission.CanManageModelingData));
            adminVm.AddChild(_canManageModelingDataViewModel);
            base.AddChild(_canManageModelingDataViewModel);

            var autoCalcServiceTime = new PermissionViewModel(Common.Core.Models.Permission.CanModifyServiceTime, ProjectResources.CanModifyServiceTimeCaption, permissions.Contains(Common.Core.Models.Permission.CanModifyServiceTime));
            adminVm.AddChild(autoCalcServiceTime);
            base.AddChild(autoCalcServiceTime);

            var modifyServiceWindow = new PermissionViewModel(Common.Core.Models.Permission.CanModifyServiceWindow, ProjectResources.CanModifyServiceWindowCaption, permissions.Contains(Common.Core.Models.Permission.CanModifyServiceWindow));
            adminVm.AddChild(modifyServiceWindow);
            base.AddChild(modifyServiceWindow);

            // Called only after every child has been added to the tree.
            allmajorVm.BuildNonLeafPermissions(allmajorVm);

            // Without insight, the insight collection stays empty from the constructor. Every read
            // of _insightPermissions[0] is guarded by this same check.
            if (UserPermissions.HasInsight)
            {
                _insightPermissions.Clear();

                var allInsightPermissionsVm = new PermissionViewModel(Common.Core.Models.Permission.All, ProjectResources.AllPermissionsCaption);
                _insightPermissions.Add(allInsightPermissionsVm);

                var canUseInsightPermissionVm = new PermissionViewModel(Common.Core.Models.Permission.CanUseInsight, ProjectResources.CanUseInsightCaption, permissions.Contains(Common.Core.Models.Permission.CanUseInsight));
                allInsightPermissionsVm.AddChild(canUseInsightPermissionVm);
                base.AddChild(canUseInsightPermissionVm);

                var canManageInsightVm = new PermissionViewModel(Common.Core.Models.Permission.CanManageInsight, ProjectResources.CanManageInsightCaption, permissions.Contains(Common.Core.Models.Permission.CanManageInsight));
                allInsightPermissionsVm.AddChild(canManageInsightVm);
                base.AddChild(canManageInsightVm);

                var canScheduleKpis = new PermissionViewModel(Common.Core.Models.Permission.CanScheduleKpis, ProjectResources.CanScheduleKpisCaption, permissions.Contains(Common.Core.Models.Permission.CanScheduleKpis));
                allInsightPermissionsVm.AddChild(canScheduleKpis);
                base.AddChild(canScheduleKpis);

                var canAccessConfidentialInsightMeasures = new PermissionViewModel(Common.Core.Models.Permission.CanAccessConfidentialInsightMeasures, ProjectResources.CanAccessConfidentialInsightMeasuresCaption, permissions.Contains(Common.Core.Models.Permission.CanAccessConfidentialInsightMeasures));
                allInsightPermissionsVm.AddChild(canAccessConfidentialInsightMeasures);
                base.AddChild(canAccessConfidentialInsightMeasures);

                allInsightPermissionsVm.BuildNonLeafPermissions(allInsightPermissionsVm);
            }
        }

        private void CreateAllOMMCardPermissions(OMMCardVisibilityPermissions[] OMMCardVisibilityPermissionsList)
        {
            // Builds one checkbox per OMMCardVisibilityPermissions value except None. A value is
            // checked when the role's array contains it; a null array leaves every box unchecked.
            ObservableCollection<IOMMCardVisibilityPermissionViewModel> OMMCardPermissionViewModelList = new ObservableCollection<IOMMCardVisibilityPermissionViewModel>();

            foreach (OMMCardVisibilityPermissions ommCardPermission in Enum.GetValues(typeof(OMMCardVisibilityPermissions)))
            {
                if (ommCardPermission == OMMCardVisibilityPermissions.None) continue;
                var ommCardVisibilityPermissionVM = new OMMCardVisibilityPermissionViewModel(ommCardPermission.ToString(), ommCardPermission.ToLocalizedString(), (OMMCardVisibilityPermissionsList != null) ? OMMCardVisibilityPermissionsList.Contains(ommCardPermission) : false, ommCardPermission);

                OMMCardPermissionViewModelList.Add(ommCardVisibilityPermissionVM);
                base.AddChild(ommCardVisibilityPermissionVM);
            }

            // Assigns the field, not the property, so no PropertyChanged is raised for the new
            // collection.
            _ommCardVisibilityPermissions = OMMCardPermissionViewModelList;
        }

        private void CanAccessCriticalEvents_PropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Only HasPermission changes matter; other property names are ignored.
            if (!string.Equals(propertyChangedEventArgs.PropertyName, nameof(PermissionViewModel.HasPermission)))
                return;

            OnPropertyChanged(() => IsCanAccessCriticalEventsDisabledWithSafety);
        }

        private void CanUseRic_PropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // Keeps the component selection in step with the CanUseRIC checkbox. Admin forces all
            // components, a checked box enables the selection, and an unchecked box disables it
            // and assigns false to both mode properties.
            if (!string.Equals(propertyChangedEventArgs.PropertyName, nameof(PermissionViewModel.HasPermission)))
                return;

            var viewModel = sender as PermissionViewModel;
            var canUseRemoteInsightConsole = viewModel?.HasPermission == true;

            if (this.IsAdmin)
            {
                this.EnableRicComponentPermissions = false;
                this.AllowAllRicComponents = true;
                this.HasRicPermission = true;
            }
            else if (canUseRemoteInsightConsole)
            {
                this.EnableRicComponentPermissions = true;
                this.HasRicPermission = true;
            }
            else
            {
                this.EnableRicComponentPermissions = false;
                this.HasRicPermission = false;
                this.AllowAllRicComponents = false;
                this.AllowSelectedRicComponents = false;
            }
        }

        private void CanUseBelbemexMobileManager_PropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (!string.Equals(propertyChangedEventArgs.PropertyName, nameof(PermissionViewModel.HasPermission)))
                return;

            var viewModel = sender as PermissionViewModel;
            var canUseBelbemexMobileManager = viewModel?.HasPermission == true;

            // An admin role always keeps the mobile-manager flag, whatever the checkbox says.
            if (this.IsAdmin || canUseBelbemexMobileManager)
            {
                HasUseBelbemexMobileManagerPermission = true;
            }
            else
            {
                HasUseBelbemexMobileManagerPermission = false;
            }
        }

        private void CreateOperationsUnitPermissionTree(List<DataWarehouseOperationsUnitPermission> operationsUnitPermissions)
        {
            // Builds the operations-unit tree from the cached dimensions. Each unit without a
            // parent becomes a root, and children are found by ParentEntityKey.
            _operationsUnitPermissions.Clear();
            var opUnits = _opUnitsCache.Cache;
            var topLevelParents = opUnits.Where(op => op.ParentEntityKey == null).ToList();
            // With no top-level units the tree stays empty.
            if (topLevelParents.Count == 0) return;

            foreach (var topLevelParent in topLevelParents)
            {
                // For the display name, an empty description falls back to the identifier, and the
                // literal description "Unassigned" is replaced by the localized caption.
                var parentName = topLevelParent.Description == "" ? topLevelParent.Identifier : topLevelParent.Description == "Unassigned" ? ProjectResources.UnassignedCaption : topLevelParent.Description;
                var viewModel = new DataWarehouseOperationsUnitPermissionViewModel(operationsUnitPermissions, topLevelParent.EntityKey, parentName);
                _operationsUnitPermissions.Add(viewModel);
                var opUnits2 = opUnits.FindAll(op => op.ParentEntityKey == topLevelParent.EntityKey);
                // A root without children is registered with the base. A root with children is not
                // registered, but the leaf builder registers every one of its descendants.
                if (opUnits2.Count == 0) { base.AddChild(viewModel); }
                else { CreateOperationsUnitPermissionTreeLeaf(opUnits2, opUnits, viewModel, operationsUnitPermissions); }
                viewModel.BuildNonLeafPermissions(viewModel);
            }
        }

        private void CreateOperationsUnitPermissionTreeLeaf(IEnumerable<DataWarehouseOperationsUnitDimension> currentLevel, List<DataWarehouseOperationsUnitDimension> allOperationUnits, IDataWarehouseOperationsUnitPermissionViewModel viewModel, List<DataWarehouseOperationsUnitPermission> operationsUnitPermissions)
        {
            foreach (var opUnit in currentLevel)
            {
                var opName = opUnit.Description == "" ? opUnit.Identifier : opUnit.Description == "Unassigned" ? ProjectResources.UnassignedCaption : opUnit.Description;
                var viewModel1 = new DataWarehouseOperationsUnitPermissionViewModel(operationsUnitPermissions, opUnit.EntityKey, opName);
                viewModel.AddChild(viewModel1);
                base.AddChild(viewModel1);
                // Stores the found children on the dimension object itself, then recurses. Each
                // level scans the whole list, so building costs about units × units comparisons.
                opUnit.Children = allOperationUnits.FindAll(op => op.ParentEntityKey == opUnit.EntityKey);

                if (opUnit.Children.Count > 0)
                    CreateOperationsUnitPermissionTreeLeaf(opUnit.Children, allOperationUnits, viewModel1, operationsUnitPermissions);

            }
        }

        private void CollapsePermissionTree(List<IPermissionViewModel> items, ref List<Common.Core.Models.Permission> permissions)
        {
            // Collapses the permission tree bottom-up into a flat list. Children are visited
            // first, and each node's change flag is reset.
            foreach (PermissionViewModel vm in items)
            {
                CollapsePermissionTree(vm.Items, ref permissions);
                vm.ResetChangesFlag();
                // Exclude the critical events header when it has child permissions.
                if (vm.PermissionType == Common.Core.Models.Permission.CanAccessCriticalEvents && vm.Items.Count > 0)
                    continue;
                // Nodes with a negative permission value are never written out. The
                // critical-events header skipped above is added back by PrepareItem only when one
                // of its children is checked.
                if ((int)vm.PermissionType < 0) continue;

                // Only nodes whose HasPermission is true are saved.
                if (vm.HasPermission.Value)
                    permissions.Add(vm.PermissionType);
            }
        }

        private void CollapseOperationUnitsTree(IEnumerable<IDataWarehouseOperationsUnitPermissionViewModel> items, ref List<DataWarehouseOperationsUnitPermission> permissions)
        {
            foreach (DataWarehouseOperationsUnitPermissionViewModel vm in items)
            {
                // A fully checked node with a non-negative key is saved as one entry and its
                // subtree is skipped, so a checked parent stands for all its descendants.
                // Unchecked or partly checked nodes are descended into. Example: a checked parent
                // with three children gives one entry; a partly checked parent with one checked
                // child gives one entry for that child.
                if (vm.DataWarehouseOperationUnitEntityKey >= 0 && vm.HasPermission != null)
                {
                    if (vm.HasPermission == true)
                    {
                        var permission = new DataWarehouseOperationsUnitPermission();
                        vm.PrepareItem(ref permission);
                        permissions.Add(permission);
                        continue;
                    }
                }

                CollapseOperationUnitsTree(vm.Items, ref permissions);
                vm.ResetChangesFlag();
            }
        }

        /// <summary>
        /// All derived types of RouteNote should follow the same permission setting as RouteNote.
        /// </summary>
        /// <param name="aggregatePermissionList"></param>
        private void ApplyRouteNotePermissionToDerivedTypes(List<AggregateRootPermission> aggregatePermissionList)
        {
            CopyAggregateRootPermission(aggregatePermissionList, typeof(RouteNote).Name, typeof(ServiceableStopNote).Name);
            CopyAggregateRootPermission(aggregatePermissionList, typeof(RouteNote).Name, typeof(NonServiceableStopNote).Name);
            CopyAggregateRootPermission(aggregatePermissionList, typeof(RouteNote).Name, typeof(MidRouteDepotStopNote).Name);
            CopyAggregateRootPermission(aggregatePermissionList, typeof(RouteNote).Name, typeof(OrderNote).Name);
            CopyAggregateRootPermission(aggregatePermissionList, typeof(RouteNote).Name, typeof(LineItemNote).Name);
        }

        private void CopyAggregateRootPermission(List<AggregateRootPermission> aggregatePermissionList, string sourceEntityName, string destinationEntityName)
        {
            // Appends a copy of one record type's rights for a related type. Nothing is added when
            // the source is not in the list.
            var sourcePermission = aggregatePermissionList.FirstOrDefault(p => p.EntityName == sourceEntityName);

            if (sourcePermission != null)
            {
                // When the destination has a stored entry, that object is reused, keeping its key
                // and action, and its flags are changed in place. Because the destination is now
                // in the list, GetExcludedAggregateRootPermissions will not add the stored entry a
                // second time.
                var destinationPermission = _originalAggregateRootPermissions.FirstOrDefault(p => p.EntityName == destinationEntityName);
                if (destinationPermission == null)
                {
                    destinationPermission = new AggregateRootPermission { EntityName = destinationEntityName, Action = ActionType.Create };
                }

                destinationPermission.CanDelete = sourcePermission.CanDelete;
                destinationPermission.CanImport = sourcePermission.CanImport;
                destinationPermission.CanSave = sourcePermission.CanSave;
                aggregatePermissionList.Add(destinationPermission);
            }
        }

        private List<AggregateRootPermission> GetExcludedAggregateRootPermissions(List<AggregateRootPermission> aggregatePermissionList)
        {
            var displayedAggregateRootPermisionEntityNames = aggregatePermissionList.Select(p => p.EntityName);
            // Returns stored entries whose entity name the built list lacks, such as types the
            // tree does not show, so saving keeps them unchanged. Route entries match by name, so
            // every stored Route entry counts as displayed once any Route entry is present.
            return _originalAggregateRootPermissions.Where(p => !displayedAggregateRootPermisionEntityNames.Contains(p.EntityName)).ToList();
        }

        #endregion

        #region Overriden Methods

        public override void Populate(Role item, EntityEditState editState, Collection<Role> existingEntities)
        {
            // The existing entities are not passed on to the base. The steps below depend on their
            // order. The permission tree must exist before IsAdmin is assigned and the handlers
            // are wired, the compliance tree must exist before IsAdmin, and IsAdmin must come
            // before the component selection, because the admin setter switches to all components.
            base.Populate(item, editState, null);

            // Any state other than Existing starts with an empty identifier; only an existing role
            // keeps its own.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }
            Description = item.Description ?? string.Empty;

            #region Aggregate Root Permissions

            // Null arrays are replaced with empty ones on the item itself, so later steps can
            // build lists from them.
            if (item.AggregateRootPermissions == null)
                item.AggregateRootPermissions = new AggregateRootPermission[] { };

            // For the system-defined admin role, the record-type tree is built from no permissions
            // and nothing is kept as stored. _isAdmin is reset so that the later IsAdmin
            // assignment sees a change and runs the setter's cascade when the role is admin.
            if (editState == EntityEditState.Existing && item.Type == Role.RoleType.SystemDefinedAdmin)
            {
                _isAdmin = false;
                _originalAggregateRootPermissions = new AggregateRootPermission[] { };
                CreateAggregateRootPermissionItemTree(new List<AggregateRootPermission>());
            }
            else
            {
                _originalAggregateRootPermissions = item.AggregateRootPermissions;
                CreateAggregateRootPermissionItemTree(new List<AggregateRootPermission>(item.AggregateRootPermissions));
            }
            #endregion

            #region Permissions

            if (item.Permissions == null)
                item.Permissions = new Common.Core.Models.Permission[] { };
            // Builds both the main permission tree and the insight permission tree.
            CreatePermissionTree(new List<Common.Core.Models.Permission>(item.Permissions));

            _ommCardVisibilityPermissions.Clear();
            CreateAllOMMCardPermissions(item.OMMCardVisibilityPermissionsList);

            // Depends only on the current user, not on the edited role.
            GetPermittedComponents();

            // The critical-events node is found by caption, so the caption must stay unique among
            // the root's children or SingleOrDefault throws.
            var canAccessCriticalEvents = _permissions[0].Items.SingleOrDefault(t => t.Title == ProjectResources.CanAccessCriticalEventsCaption);
            if (canAccessCriticalEvents != null)
            {
                canAccessCriticalEvents.PropertyChanged += this.CanAccessCriticalEvents_PropertyChanged;
            }

            #endregion Permissions

            #region Insight Permissions

            if (UserPermissions.HasInsight)
            {
                // _canUseInsightPermission captures the loaded CanUseInsight state. The handler is
                // attached here, before the component selection is restored below.
                var canUseInsightPermission = _insightPermissions[0].Items.SingleOrDefault(p => p.Title == ProjectResources.CanUseInsightCaption);
                if (canUseInsightPermission != null)
                {
                    if (canUseInsightPermission.HasPermission != null)
                    {
                        _canUseInsightPermission = canUseInsightPermission.HasPermission.Value;
                    }
                    canUseInsightPermission.PropertyChanged += CanUseInsight_PropertyChanged;
                }

                // if a user has "can manage insight" - set disabling of the operations unit group
                var canManageInsightPermission = _insightPermissions[0].Items.SingleOrDefault(p => p.Title == ProjectResources.CanManageInsightCaption);
                if (canManageInsightPermission != null)
                {
                    canManageInsightPermission.PropertyChanged += CanManageInsight_PropertyChanged;

                    if (canManageInsightPermission.HasPermission != null)
                    {
                        // Operations units start locked when the role manages insight or cannot
                        // use it.
                        DisableOperationsUnits = (bool)canManageInsightPermission.HasPermission || !_canUseInsightPermission;
                    }
                }

                #region Operations Unit Permissions

                if (item.OperationsUnitPermissions == null)
                    item.OperationsUnitPermissions = new DataWarehouseOperationsUnitPermission[] { };

                // Kept so PrepareItem can issue Delete entries for units that are unchecked in the
                // tree.
                _originalOperationsUnitPermissions = item.OperationsUnitPermissions.ToList();
                CreateOperationsUnitPermissionTree(new List<DataWarehouseOperationsUnitPermission>(item.OperationsUnitPermissions));

                #endregion

            }
            #endregion

            #region Compliance Permissions

            // The compliance tree is registered with the base and becomes the only element of
            // CompliancePermissions, which the IsAdmin setter and PrepareItem read as [0].
            ICompliancePermissionViewModel tempCompliancePermission = CompliancePermissionViewModel.CreateViewModelTree(item.CompliancePermissions);
            base.AddChild(tempCompliancePermission);
            this.CompliancePermissions.Clear();
            this.CompliancePermissions.Add(tempCompliancePermission);

            #endregion

            // Runs after the trees exist, because an admin role checks all of them.
            IsAdmin = item.IsAdmin;

            #region Application Permissions


            // The selection is reset to all components first. Any stored identifiers for this
            // application then switch to selected mode and tick their components. The
            // CanUseInsight handler is already attached, so the insight changes these setters
            // cause pass through it.
            _RicComponentPermissionIdentifiers = null;
            _originalRicComponentPermissions = null;
            this.AllowAllRicComponents = true;

            if (item.ClientApplicationPermissions != null)
            {
                _originalRicComponentPermissions = item.ClientApplicationPermissions.Where(cap => cap.ClientApplicationIdentifier == ClientApplication.LatitudeGuid).ToList();
                // With no stored identifiers this assigns false, which keeps all-components mode.
                this.AllowSelectedRicComponents = _originalRicComponentPermissions.Any();

                foreach (ClientApplicationPermission p in item.ClientApplicationPermissions)
                {
                    if (p.ClientApplicationIdentifier == ClientApplication.LatitudeGuid)
                    {
                        // Identifiers not listed here are not ticked. They stay in
                        // _originalRicComponentPermissions and still get a Delete at save.
                        switch (p.Identifier)
                        {
                            case "ORDERSTATUS":
                                this.AllowRicOrderStatusComponent = true;
                                break;

                            case "SERVICEHISTORY":
                                this.AllowRicServiceHistoryComponent = true;
                                break;

                            case "MAINTENANCE":
                                this.AllowRicMaintenanceComponent = true;
                                break;

                            case "REPORTING":
                                this.AllowRicReportingComponent = true;
                                break;

                            case "FLEETVIEW":
                                this.AllowRicFleetViewComponent = true;
                                break;

                            case "SCORECARD":
                                this.AllowRicScoreCardComponent = true;
                                break;

                            case "MOBILEWORKFLOW":
                                this.AllowRicMobileWorkflowComponent = true;
                                break;

                            case "TELEMATICSDIAGNOSTICS":
                                this.AllowRicTelematicsDiagnosticsComponent = true;
                                break;

                            case "MOBILEDEVICEDIAGNOSTICS":
                                this.AllowRicMobileDeviceDiagnosticsComponent = true;
                                break;

                            case "INSIGHT":
                                this.AllowRicInsightComponent = true;
                                break;

                            case "ENVISION":
                                this.AllowRicEnvisionComponent = true;
                                break;

                            case "SERVICEPATTERNANALYZER":
                                this.AllowRicServicePatternAnalyzerComponent = true;
                                break;

                            case "MAPEDITOR":
                                this.AllowRicMapEditorComponent = true;
                                break;

                            case "TRAVELPATHESTIMATOR":
                                this.AllowRicTravelPathEstimatorComponent = true;
                                break;

                            case "EQUIPMENTMAINTENANCEPLANNING":
                                this.AllowRicEquipmentMaintenancePlanningComponent = true;
                                break;

                            case "MODELING":
                                this.AllowRicModelingComponent = true;
                                break;

                            case "STOPANALYZER":
                                this.AllowRicStopAnalyzerComponent = true;
                                break;

                            case "VEHICLEHISTORY":
                                this.AllowRicVehicleHistoryComponent = true;
                                break;

                            case "CENTRALIZEDMESSAGING":
                                this.AllowRicCentralizedMessagingComponent = true;
                                break;

                            case "SAFETY":
                                this.AllowRicSafetyComponent = true;
                                break;

                            case "DSDMANAGEMENT":
                                this.AllowRicDSDManagementComponent = true;
                                break;

                            default:
                                break;
                        }
                    }
                }
            }

            // Recomputed after the selection is restored. This covers roles whose IsAdmin value
            // did not change, for which the setter did not run.
            this.EnableRicComponentPermissions = !this.IsAdmin && GetCanUseRicPermission();
            this.HasRicPermission = GetCanUseRicPermission();

            // These handlers are attached after population, so the loading assignments above do
            // not run them.
            _canUseRICPermissionViewModel.PropertyChanged += this.CanUseRic_PropertyChanged;

            _canUseBelbemexMobileManager.PropertyChanged += this.CanUseBelbemexMobileManager_PropertyChanged;

            #endregion Application Permissions


            // Clears the flag after all the setters above have run, so a freshly loaded role
            // starts with no pending changes.
            HasUnsavedChanges = false;
        }

        private void CanUseInsight_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Keeps the choices that depend on insight consistent with the CanUseInsight checkbox.
            if (String.Equals(e.PropertyName, "HasPermission"))
            {
                var viewModel = sender as PermissionViewModel;
                if (viewModel?.HasPermission != null)
                {
                    var calendarPermission = _insightPermissions[0].Items.SingleOrDefault(p => p.Title == ProjectResources.CanScheduleKpisCaption);
                    var canManageInsightPermission = _insightPermissions[0].Items.SingleOrDefault(p => p.Title == ProjectResources.CanManageInsightCaption);

                    // Unchecking CanUseInsight clears the first top-level operations unit and its
                    // descendants. It also clears the insight permissions that depend on it:
                    // schedule KPIs, confidential measures, manage insight, and sending KPIs to
                    // non-users when that node exists.
                    if (!viewModel.HasPermission.Value && _operationsUnitPermissions.Any())
                    {
                        // we can't allow context assignments without operations unit assignment, so assigning the top level unit
                        _operationsUnitPermissions[0].HasPermission = false;
                        _operationsUnitPermissions[0].SetAllChildrenToTopParent(_operationsUnitPermissions[0], false);

                        // we also can't have confidentiality which is not assigned to insight.
                        var canAccessConfidentialInsight = _insightPermissions[0].Items.SingleOrDefault(p => p.Title == ProjectResources.CanAccessConfidentialInsightMeasuresCaption);
                        var canSendKpiToNonUserPermission = _insightPermissions[0].Items.SingleOrDefault(p => p.Title == ProjectResources.CanSendKpiToNonUsersCaption);
                        if (canSendKpiToNonUserPermission != null) canSendKpiToNonUserPermission.HasPermission = false;
                        if (canAccessConfidentialInsight != null) canAccessConfidentialInsight.HasPermission = false;
                        if (calendarPermission != null) calendarPermission.HasPermission = false;
                        if (canManageInsightPermission != null) canManageInsightPermission.HasPermission = false;
                    }

                    // Checking CanUseInsight also checks the schedule-KPIs permission.
                    if (viewModel.HasPermission.Value && calendarPermission != null)
                    {
                        calendarPermission.HasPermission = true;
                    }

                    _canUseInsightPermission = viewModel.HasPermission.Value;
                    var tempDisableOperationsUnits = canManageInsightPermission?.HasPermission == true;
                    // Operations units are locked when insight is off or when manage insight is
                    // checked. Example: use true and manage false gives false; use false gives
                    // true.
                    DisableOperationsUnits = !(bool)viewModel.HasPermission || tempDisableOperationsUnits;

                }

                // In selected mode, the INSIGHT component follows this checkbox.
                if (viewModel != null && this.AllowSelectedRicComponents)
                {
                    this.AllowRicInsightComponent = (bool)viewModel.HasPermission;
                }
            }
        }

        /// <summary>
        /// if canUseInsight == false then the setting that a user can manage insight is ignored! then default it to selecting an operations unit.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CanManageInsight_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (String.Equals(e.PropertyName, "HasPermission"))
            {
                var viewModel = sender as PermissionViewModel;
                // Acts only while CanUseInsight is checked; otherwise the operations units stay as
                // that handler left them.
                if (viewModel?.HasPermission != null && _canUseInsightPermission)
                {
                    //select the operations unit
                    if (viewModel.HasPermission.Value && _operationsUnitPermissions.Any())
                    {
                        // Checking manage insight checks every top-level operations unit and,
                        // through SetAllChildrenToTopParent, their descendants. The unit tree is
                        // then locked.
                        foreach (var x in _operationsUnitPermissions)
                        {
                            if (x.Parent == null)
                            {
                                x.HasPermission = true;
                                x.SetAllChildrenToTopParent(_operationsUnitPermissions[0], true);
                            }
                        }
                    }
                    DisableOperationsUnits = viewModel.HasPermission.Value;
                }
            }
        }

        public override void PrepareItem(ref Role item)
        {
            // Writes the edited state back into the role. Each section rebuilds its array from the
            // trees, and stored entries that were dropped are sent with Delete actions, so the
            // item carries both additions and removals.
            base.PrepareItem(ref item);
            item.Identifier = this.Identifier;
            item.Description = this.Description;
            item.IsAdmin = this.IsAdmin;

            // prepare aggregate root permissions
            var aggregatePermissionList = new List<AggregateRootPermission>();
            // The steps run in this order: collapse the tree, copy rights to derived types, merge
            // the Route phases, then re-add stored entries the list lacks. Re-adding comes last so
            // that every name already in the list blocks its stored twin.
            CollapseAggregateRootPermissionItemTree(_aggregateRootPermissions, ref aggregatePermissionList);
            // all derived types should follow the same aggregate root permission as base
            CopyAggregateRootPermission(aggregatePermissionList, typeof(Order).Name, typeof(UnassignedOrderGroup).Name);
            CopyAggregateRootPermission(aggregatePermissionList, typeof(RouteTemplate).Name, typeof(RouteTemplateSet).Name);
            CopyAggregateRootPermission(aggregatePermissionList, typeof(ServicePatternSet).Name, typeof(ServicePattern).Name);

            // Set Route AggregateRootPermission
            SetRouteAggregateRootPermission(aggregatePermissionList);
            ApplyRouteNotePermissionToDerivedTypes(aggregatePermissionList);

            aggregatePermissionList.AddRange(GetExcludedAggregateRootPermissions(aggregatePermissionList));

            item.AggregateRootPermissions = aggregatePermissionList.ToArray();


            // prepare permissions
            var permissionList = new List<Common.Core.Models.Permission>();
            // The insight tree collapses into its own list; without insight that list is empty and
            // adds nothing.
            var insightPermissionList = new List<Common.Core.Models.Permission>();

            CollapsePermissionTree(_permissions.ToList(), ref permissionList);
            CollapsePermissionTree(_insightPermissions.ToList(), ref insightPermissionList);
            var allPermissions = new List<Common.Core.Models.Permission>();
            allPermissions.AddRange(permissionList);
            allPermissions.AddRange(insightPermissionList);

            // CollapsePermissionTree leaves out the critical-events header when it has children,
            // so it is added here once if any video child is checked. Without safety nodes, a
            // checked header is saved by the collapse itself.
            if(CanAccessCriticalEventNeedsToBeSet)
            {
                allPermissions.Add(Common.Core.Models.Permission.CanAccessCriticalEvents);
            }
            
            item.Permissions = allPermissions.ToArray();


            #region Operations Unit Permissions

            if (UserPermissions.HasInsight)
            {

                var operationsUnitsPermissionsList = new List<DataWarehouseOperationsUnitPermission>();
                CollapseOperationUnitsTree(_operationsUnitPermissions, ref operationsUnitsPermissionsList);

                // Stored units missing from the collapsed list become Delete entries that carry
                // the stored keys. Contains uses the permission type's equality.
                var originalPermissions = _originalOperationsUnitPermissions.Where(p => !operationsUnitsPermissionsList.Contains(p)).Select(originalPermission => new DataWarehouseOperationsUnitPermission
                {
                    EntityKey = originalPermission.EntityKey,
                    OperationsUnitEntityKey = originalPermission.OperationsUnitEntityKey,
                    Action = ActionType.Delete
                });

                operationsUnitsPermissionsList.AddRange(originalPermissions);
                item.OperationsUnitPermissions = operationsUnitsPermissionsList.ToArray();
            }

            #endregion

            #region Compliance Permissions

            var compliancePermissions = new CompliancePermissions();
            _compliancePermissions[0].PrepareItem(ref compliancePermissions);

            // Without HoS 3 and with the enhanced editor code, the driver log editor right is
            // derived. It is set only when both detail editor and detail edit are set; for
            // example, true and false gives false.
            if (!UserPermissions.Current.HasHoursOfService3
                && UserPermissions.Current.ExperimentalFeatureCodes.Contains(ENHANCEDDRIVERLOGEDITORFEATURECODE))
            {
                compliancePermissions.Hos.HosDriverLogEditor = compliancePermissions.Hos.HosDriverDetailLogEditor && compliancePermissions.Hos.HosDriverDetailLogEditorEdit;
            }

            item.CompliancePermissions = compliancePermissions;

            #endregion

            #region Application Permissions


            List<ClientApplicationPermission> clientApplicationPermisions = null;

            // New component entries are written only for a non-admin role that holds CanUseRIC and
            // is in selected mode. Admin roles and all-components mode send none.
            if (this.IsAdmin == false && item.Permissions.Contains(Common.Core.Models.Permission.CanUseRIC) && _RicComponentPermissionIdentifiers != null)
            {
                clientApplicationPermisions = new List<ClientApplicationPermission>();
                clientApplicationPermisions.AddRange(_RicComponentPermissionIdentifiers.Select(identifier =>
                    new ClientApplicationPermission
                    {
                        ClientApplicationIdentifier = ClientApplication.LatitudeGuid,
                        Identifier = identifier,
                        Action = ActionType.Create
                    }));
            }

            if (_originalRicComponentPermissions != null)
            {
                if (clientApplicationPermisions == null)
                    clientApplicationPermisions = new List<ClientApplicationPermission>();

                // Every stored entry is sent as Delete alongside the Create entries above, so the
                // saved selection replaces the stored one. The Action is changed on the kept
                // objects themselves.
                _originalRicComponentPermissions.ForEach(cap => cap.Action = ActionType.Delete);
                clientApplicationPermisions.AddRange(_originalRicComponentPermissions);
            }

            // When there are neither stored nor new entries, the item's array is left as it was.
            if (clientApplicationPermisions != null)
            {
                item.ClientApplicationPermissions = clientApplicationPermisions.ToArray();
            }

            #endregion Application Permissions

            #region OMM Permission

            List<OMMCardVisibilityPermissions> ommCardListPermissions = new List<OMMCardVisibilityPermissions>();

            // Ticked cards are saved only when the role may use the mobile manager; otherwise the
            // list holds just None. With the permission but no ticked cards, the array is empty.
            if (OMMCardVisibilityPermissionsList != null && _hasCanUseBelbemexMobileManagerPermission)
            {
                foreach (IOMMCardVisibilityPermissionViewModel perm in OMMCardVisibilityPermissionsList)
                {
                    if (perm.IsItemSet)
                    {
                        ommCardListPermissions.Add(perm.EnumValueSet);
                    }
                }
            }
            else
            {
                ommCardListPermissions.Add(OMMCardVisibilityPermissions.None);
            }

            item.OMMCardVisibilityPermissionsList = ommCardListPermissions.ToArray();

            #endregion

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Checks if there are multiple route entries with the same Phase for different entities.
        /// Adjusts the phases if necessary.
        /// </summary>
        private void SetRouteAggregateRootPermission(List<AggregateRootPermission> aggregatePermissionList)
        {
            // Route arrives as one entry per phase node, and this method reduces the entries to
            // what is stored. A single entry becomes All_Phases.
            var routePermissions = aggregatePermissionList.Where(p => p.EntityName == typeof(Route).Name).ToList();
            if (!routePermissions.Any())
            {
                return;
            }

            if (routePermissions.Count == 1)
            {
                routePermissions[0].Phase = AggregateRootPermission.Phases.All_Phases;
            }
            else if (routePermissions.GroupBy(p => new { p.CanDelete, p.CanImport, p.CanSave }).Count() == 1) // If declared permissions are all the same for all the route entries
            {
                // When every entry carries identical rights, they collapse to one All_Phases
                // entry. The first entry keeps its key, later entries with the same key are
                // removed, and entries with another key are marked Delete. Example: three entries
                // with key 0 and CanSave true end as one All_Phases entry.
                var first = true;
                long entityKey = 0;
                var permissionsToRemove = new List<AggregateRootPermission>();

                foreach (var permission in routePermissions)
                {
                    if (first)
                    {
                        permission.Phase = AggregateRootPermission.Phases.All_Phases;
                        entityKey = permission.EntityKey;
                        first = false;
                    }
                    else if (entityKey == permission.EntityKey)
                    {
                        permissionsToRemove.Add(permission);
                    }
                    else
                    {
                        permission.Action = ActionType.Delete;
                    }
                }

                foreach (var routePermissionToRemove in permissionsToRemove)
                {
                    // The first entry's phase is now All_Phases, so this lookup by key, name and
                    // phase cannot match it.
                    var index = aggregatePermissionList.FindIndex(a => a.EntityKey == routePermissionToRemove.EntityKey && a.EntityName == typeof(Route).Name && a.Phase == routePermissionToRemove.Phase);
                    aggregatePermissionList.RemoveAt(index);
                }
            }
            else if (routePermissions.GroupBy(p => new { entityKey = p.EntityKey }).Count() == 1) // If the entityKey is the same for all the permissions
            {
                // When the rights differ but every entry shares one key, the first keeps that key
                // and the others get key 0 with Create, so they are stored as new per-phase
                // entries. Example: keys 42, 42, 42 become 42, 0, 0. Entries with differing keys
                // and rights are left as they are.
                var first = true;
                var entityKey = 0L;
                foreach (var permission in routePermissions)
                {
                    if (first)
                    {
                        entityKey = permission.EntityKey;
                        first = false;
                    }
                    else if (entityKey == permission.EntityKey)
                    {
                        permission.EntityKey = 0;
                        permission.Action = ActionType.Create;
                    }
                }
            }
        }

        public override ValidationResult Validate()
        {
            // Raised without recording a change, so the view refreshes the no-record-types
            // indicator on every validation. The checks below run in order, and the first failure
            // is returned.
            OnPropertyChanged(() => HasNoARPermissions, saveChanges: false);

            var result = Role.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = Role.DescriptionValidator.Validate(Description, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            // Passes in all-components mode. Selected mode needs at least one ticked component, so
            // an empty selection fails.
            if (!(this.AllowAllRicComponents || (this.AllowSelectedRicComponents &&
                  (this.AllowRicOrderStatusComponent ||
                  this.AllowRicMaintenanceComponent ||
                  this.AllowRicReportingComponent ||
                  this.AllowRicFleetViewComponent ||
                  this.AllowRicScoreCardComponent ||
                  this.AllowRicMobileWorkflowComponent ||
                  this.AllowRicTelematicsDiagnosticsComponent ||
                  this.AllowRicMobileDeviceDiagnosticsComponent ||
                  this.AllowRicInsightComponent ||
                  this.AllowRicEnvisionComponent ||
                  this.AllowRicServicePatternAnalyzerComponent ||
                  this.AllowRicMapEditorComponent ||
                  this.AllowRicTravelPathEstimatorComponent ||
                  this.AllowRicModelingComponent ||
                  this.AllowRicEquipmentMaintenancePlanningComponent ||
                  this.AllowRicServiceHistoryComponent ||
                  this.AllowRicStopAnalyzerComponent
                  || this.AllowRicVehicleHistoryComponent
                  || this.AllowRicCentralizedMessagingComponent
                  || this.AllowRicSafetyComponent
                  || this.AllowRicDSDManagementComponent))))
            {
                var msg = ProjectResources.RoleRicComponentSelectionValidationError;
                return new ValidationResult(false, msg);
            }

            // Check Insight Admin dependancy
            if (!this.IsAdmin && this.InsightPermissions.Count > 0)
            {
                // Fails when manage insight is checked while CanUseInsight is known to be
                // unchecked. A partly checked (null) CanUseInsight does not fail.
                if (this.InsightPermissions.Any(permissionViewModel => permissionViewModel.Items.Any(canManageInsight => canManageInsight.PermissionType == Common.Core.Models.Permission.CanManageInsight && canManageInsight.HasPermission != null && (bool)canManageInsight.HasPermission)
                                                           && permissionViewModel.Items.Any(canUseInsight => canUseInsight.PermissionType == Common.Core.Models.Permission.CanUseInsight && canUseInsight.HasPermission != null && canUseInsight.HasPermission != true)))
                {
                    var msg = String.Format(ProjectResources.RoleValidationError, ProjectResources.CanManageInsightCaption, ProjectResources.CanUseInsightCaption);

                    return new ValidationResult(false, msg);
                }
            }

            // Route Data Validation
            if (!this.CanManageOperationalData && !this.CanManageModelingData)
            {
                // Without either data-management right, any Route phase or validated type that can
                // still be changed fails, and the message lists its titles.
                var invalidEntities = new List<string>();
                foreach (var arTypeName in _routeDataValidatedEntityNames)
                {
                    // Route is looked up by each phase name, matching how its nodes were keyed.
                    if (arTypeName == typeof(Route).Name)
                    {
                        foreach (var phase in Enum.GetValues(typeof(AggregateRootPermission.Phases)))
                        {
                            var phaseString = phase.ToString();

                            if (_checkedAggregateRootPermissions.ContainsKey(phaseString) && _checkedAggregateRootPermissions[phaseString].CanManipulateEntity)
                            {
                                invalidEntities.Add(_checkedAggregateRootPermissions[phaseString].Title);
                            }
                        }
                    }
                    else if (_checkedAggregateRootPermissions.ContainsKey(arTypeName) && _checkedAggregateRootPermissions[arTypeName].CanManipulateEntity)
                    {
                        invalidEntities.Add(_checkedAggregateRootPermissions[arTypeName].Title);
                    }
                }

                if (invalidEntities.Any())
                {
                    return new ValidationResult(false, string.Format(ProjectResources.CanManageRouteDataWithEntityPermissionInvalidMessage, string.Join(", ", invalidEntities)));
                }

                // Order only warns: the result is valid but carries the message, and base
                // validation is then skipped.
                var warnEntities = new List<string>();

                foreach (var arTypeName in _routeDataWarnedEntityNames)
                {
                    if (_checkedAggregateRootPermissions[arTypeName].CanManipulateEntity)
                    {
                        warnEntities.Add(_checkedAggregateRootPermissions[arTypeName].Title);
                    }
                }

                if (warnEntities.Any())
                {
                    return new ValidationResult(true, string.Format(ProjectResources.CanManageRouteDataWithEntityPermissionWarningMessage, string.Join(", ", warnEntities)));
                }
            }

            return base.Validate();
        }

        #endregion



    }
}
