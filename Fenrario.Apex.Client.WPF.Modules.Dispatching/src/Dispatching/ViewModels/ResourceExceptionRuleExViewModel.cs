/*
 * Drives a wizard that creates or edits a resource exception rule, and keeps a summary list of
 * descriptor view models in step with what the user has chosen. The constructor builds eleven
 * parameter groups, ten bound to expression editors and one for special functions. It links each
 * group to a descriptor and builds a title-sorted list of function view models, filtered by the
 * user's permissions. Populate must run before RuleType or RuleTypes is used, because it loads the
 * default rules they read; it then restores conditions, the function and the summary. The
 * navigation commands move CurrentPage and add descriptors, and PrepareItem writes everything back
 * as conditions plus at most one special function.
 */
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.TimeZone;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// Proides view model to ResourceExceptionRuleEx.
    /// </summary>
    public class ResourceExceptionRuleExViewModel : Infrastructure.Presentation.ViewModels.EntityViewModel<Common.Core.Models.ResourceExceptionRuleEx>
    {
        /// <summary>
        /// Cache of existing rules. Only AddAdditionalColors reads it, copying each cached rule's
        /// color into AdditionalColors, so the color picker can offer colors already in use.
        /// </summary>
        private readonly Common.Core.Interfaces.IEntityCache<Common.Core.Models.ResourceExceptionRuleEx> _entityCache;
        private string _description;
        private string _identifier;
        private bool _isEnabled;
        /// <summary>
        /// Null means no character is set. The MapDisplayCharacter getter then yields an empty
        /// string, because a nullable's ToString returns an empty string when it has no value.
        /// PrepareItem reads .Value, so a character must be present by the time the rule is saved.
        /// </summary>
        private char? _mapDisplayCharacter;
        private Common.Core.Models.Color _color;
        /// <summary>
        /// Default rules loaded by Populate, sorted by localized type, with an optional Custom
        /// placeholder appended last. The RuleType setter and the RuleTypes getter both read this
        /// list, and it is null until Populate has run, so neither may be used before then.
        /// </summary>
        private List<Common.Core.Models.ResourceExceptionRuleEx> _defaultResourceExceptionRules;
        private bool _isAdd;
        private bool _isCustomRule;
        private bool _processOnRouteStart;
        private bool _processOnRouteDepart;
        private bool _processOnDestinationArrive;
        private bool _processOnRouteComplete;
        private bool _processOnStopArrive;
        private bool _processOnStopDepart;
        private bool _processOnStopCancel;
        private bool _processOnStopResequence;
        private bool _processOnDeviceDiagnostics;
        private bool _processOnPanicButton;
        private bool _processOnRemoteVehicleShutdown;
        /// <summary>
        /// Holds a full DateTime, but PrepareItem saves only its time of day. When the loaded rule
        /// has no process time, Populate sets it to zero ticks.
        /// </summary>
        private DateTime _processTime;
        private bool _requiresAcknowledgement;
        /// <summary>
        /// Selects how the rule is processed: continually, at a time of day, or on events. The
        /// summary text and PrepareItem both branch on it.
        /// </summary>
        private ResourceExceptionRuleExProcessType _processType;
        private Infrastructure.Core.Interfaces.IEntityDataService<Common.Core.Models.ServiceLocation> _locationDataService;
        private Infrastructure.Core.Interfaces.IResourceExceptionRuleExDataService _resourceExceptionRuleExDataService;
        /// <summary>
        /// Populate writes this field directly, so no TimeZone change is raised. Its description is
        /// appended to the time-of-day process summary.
        /// </summary>
        private Base.TimeZone.WorldTimeZone _timeZone;
        private ParameterGroupViewModel _selectedParameterGroupItem;
        /// <summary>
        /// Summary entry for the general page. Its text follows Identifier through the Identifier
        /// setter, and it is not removable.
        /// </summary>
        private ResourceExceptionRuleExDescriptorViewModel _generalPageDescriptorViewModel;
        /// <summary>
        /// Summary entry for the process page. Its text is rebuilt by
        /// PopulateProcessPageStringViewModel whenever a process setting changes or the wizard
        /// moves forward.
        /// </summary>
        private ResourceExceptionRuleExDescriptorViewModel _processPageDescriptorViewModel;
        /// <summary>
        /// One descriptor per expression group, each linked both ways to its
        /// ParameterGroupViewModel. EnableAppropriateParameterGroups reaches the groups' IsInUse
        /// and IsAllowed through these fields, so it keeps working after Populate drops groups from
        /// ParameterGroups.
        /// </summary>
        private ResourceExceptionRuleExDescriptorViewModel _routeExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _workerExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _equipmentExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _equipmentTypeExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _stopExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _serviceableStopExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _nonServiceableStopExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _midRouteDepotExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _orderExpressionsDescriptorViewModel;
        private ResourceExceptionRuleExDescriptorViewModel _lineItemExpressionsDescriptorViewModel;
        /// <summary>
        /// The chosen special function. For custom rules, its setter adds the shared function
        /// descriptor to the summary and marks the function group in use.
        /// </summary>
        private ResourceExceptionRuleExFunctionViewModel _selectedFunctionViewModel;
        /// <summary>
        /// Starts at the enum's default value. An assignment equal to that value therefore skips
        /// all of the RuleType setter's work, including on the first Populate.
        /// </summary>
        private ResourceExceptionRuleEx.RuleType _ruleType;
        private ResourceExceptionRuleExDescriptorViewModel _selectedDescriptorViewModel;
        /// <summary>
        /// A single descriptor shared by every function view model and linked to the special
        /// function group. Whichever function is chosen, the summary holds at most this one
        /// function entry, and its text is overwritten on each selection.
        /// </summary>
        private ResourceExceptionRuleExDescriptorViewModel _functionDescriptorViewModel;
        /// <summary>
        /// The current wizard page. CanNavigatePrevious, NavigateNext and NavigatePrevious rely on
        /// the numeric order of the page enum.
        /// </summary>
        private ResourceExceptionRuleExWizardPage _currentPage;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="entityCache">EntityCache instance</param>
        /// <param name="customLogger">Dispatching ICustomLogger instance</param>
        /// <param name="routeExpressionsViewModel">IExpressionsViewModel instance for Route</param>
        /// <param name="workerExpressionsViewModel">IExpressionsViewModel instance for Worker</param>
        /// <param name="equipmentExpressionsViewModel">IExpressionsViewModel instance for Equipment</param>
        /// <param name="equipmentTypeExpressionsViewModel">IExpressionsViewModel instance for EquipmentType</param>
        /// <param name="stopExpressionsViewModel">IExpressionsViewModel instance for Stop</param>
        /// <param name="serviceableStopExpressionsViewModel">IExpressionsViewModel instance for ServiceableStopExpressionsViewModel</param>
        /// <param name="nonServiceableStopExpressionsViewModel">IExpressionsViewModel instance for NonServiceableStopExpressionsViewModel</param>
        /// <param name="midRouteDepotExpressionsViewModel">IExpressionsViewModel instance for MidRouteDepotStop</param>
        /// <param name="orderExpressionsViewModel">IExpressionsViewModel instance for Order</param>
        /// <param name="lineItemExpressionsViewModel">IExpressionsViewModel instance for LineItem</param>
        /// <param name="locationDataService">ServiceLocation Common.Core.Interfaces.IEntityDataService</param> 
        /// <param name="resourceExceptionRuleExDataService">ResourceExceptionRuleExDataService</param> 
        public ResourceExceptionRuleExViewModel(Common.Core.Interfaces.IEntityCache<Common.Core.Models.ResourceExceptionRuleEx> entityCache,
                                                ICustomLogger customLogger,
                                                IExpressionsViewModel<Common.Core.Models.ExceptionRuleFilterRoute> routeExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.Worker> workerExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.Equipment> equipmentExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.EquipmentType> equipmentTypeExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.ExceptionRuleFilterStop> stopExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.ExceptionRuleFilterServiceableStop> serviceableStopExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.ExceptionRuleFilterNonServiceableStop> nonServiceableStopExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.ExceptionRuleFilterMidRouteDepotStop> midRouteDepotExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.Order> orderExpressionsViewModel,
                                                IExpressionsViewModel<Common.Core.Models.LineItem> lineItemExpressionsViewModel,
                                                IEntityDataService<Common.Core.Models.ServiceLocation> locationDataService,
                                                IResourceExceptionRuleExDataService resourceExceptionRuleExDataService)
        {
            // Services are stored first because the data service is called later in this
            // constructor to fetch telematics accessories. Populate uses it again to load default
            // rules, and AddSpecialFunctionViewModel uses the location service to resolve saved
            // location keys.
            _entityCache = entityCache;
            _locationDataService = locationDataService;
            _resourceExceptionRuleExDataService = resourceExceptionRuleExDataService;
            // The ten expression editors are registered as children through AddChild. The same
            // editor instances are then handed to the parameter groups below, so a group's
            // ExpressionsViewModel and this view model's child are one object.
            AddChild(routeExpressionsViewModel);
            AddChild(workerExpressionsViewModel);
            AddChild(equipmentExpressionsViewModel);
            AddChild(equipmentTypeExpressionsViewModel);
            AddChild(stopExpressionsViewModel);
            AddChild(serviceableStopExpressionsViewModel);
            AddChild(nonServiceableStopExpressionsViewModel);
            AddChild(midRouteDepotExpressionsViewModel);
            AddChild(orderExpressionsViewModel);
            AddChild(lineItemExpressionsViewModel);

            // Each command pairs an execute method with a can-execute method of this class and
            // takes the logger. RemoveCurrentPage acts on the selected parameter group's
            // descriptor, while RemoveItem acts on the entry selected in the summary list.
            NavigateNextPage = new DelegateCommandEx(NavigateNext, CanNavigateNext, customLogger);
            NavigatePreviousPage = new DelegateCommandEx(NavigatePrevious, CanNavigatePrevious, customLogger);
            RemoveCurrentPage = new DelegateCommandEx(RemoveCurrent, CanRemoveCurrent, customLogger);
            EditItem = new DelegateCommandEx(EditPage, CanEditPage, customLogger);
            RemoveItem = new DelegateCommandEx(RemovePage, CanRemovePage, customLogger);

            // Group order matters. The descriptor wiring below addresses the ten expression groups
            // as ParameterGroups[0] to [9] and the function group as Last(), so inserting a group
            // in between would misalign those links. PrepareItem also emits conditions in this
            // order.
            ParameterGroups = new List<ParameterGroupViewModel>();
            ParameterGroupViewModel parameterGroupItem;

            // Every expression group points at ExpressionsParameterPage. That page is shared, and
            // what it edits depends on SelectedParameterGroupItem, which NavigateNext and EditPage
            // set before switching to it.
            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.RouteTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = routeExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Route
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.WorkerTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = workerExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Worker
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.EquipmentTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = equipmentExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Equipment
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.EquipmentTypeTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = equipmentTypeExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.EquipmentType
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.StopTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = stopExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Stop
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.ServiceableStopTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = serviceableStopExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.ServiceableStop
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.NonServiceableStopTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = nonServiceableStopExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.NonServiceableStop
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.MidRouteDepotTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = midRouteDepotExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.MidRouteDepotStop
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.OrderTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = orderExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Order
            };

            ParameterGroups.Add(parameterGroupItem);

            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.LineItemTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                ExpressionsViewModel = lineItemExpressionsViewModel,
                ConditionType = Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.LineItem
            };

            ParameterGroups.Add(parameterGroupItem);

            // The function group sets neither ExpressionsViewModel nor ConditionType. It therefore
            // never subscribes to expression changes, its HasExpressions is always false, and
            // PrepareItem never turns it into a condition.
            parameterGroupItem = new ParameterGroupViewModel()
            {
                Name = ProjectResources.SpecialFunctionTitle,
                ReferencePage = ResourceExceptionRuleExWizardPage.SpecialFunctionPage
            };

            ParameterGroups.Add(parameterGroupItem);

            // Route is selected by default. ExpressionsParameterPrompt, CanNavigateNext and
            // CanRemoveCurrent all read the selected group, so they have one to read before the
            // user picks.
            _selectedParameterGroupItem = ParameterGroups[0];

            // The summary list bound to the wizard. It starts empty and is filled by navigation,
            // by function selection and by PopulateDescriptorList.
            DescriptorViewModels = new ObservableCollection<ResourceExceptionRuleExDescriptorViewModel>();

            // The general and process entries are not removable, so CanRemovePage refuses them
            // while they are selected in the summary.
            _generalPageDescriptorViewModel = new ResourceExceptionRuleExDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.GeneralItemsPage,
                IsRemoveable = false,
                RuleViewModel = this
            };

            // This entry gets its text later from PopulateProcessPageStringViewModel, which runs
            // during Populate and on every forward move.
            _processPageDescriptorViewModel = new ResourceExceptionRuleExDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ProcessPage,
                IsRemoveable = false,
                RuleViewModel = this
            };

            // Expression descriptors use the expressions subclass because
            // UpdateStringViewModelExpressions and Populate cast StringViewModel to it. The text
            // is WhereForFormat filled with the group's localized name.
            _routeExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[0],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[0].Name)
            };

            // Links group to descriptor; the descriptor already links back. NavigateNext and
            // CanRemoveCurrent go from group to descriptor, while EditPage goes from descriptor
            // back to group.
            ParameterGroups[0].StringViewModel = _routeExpressionsDescriptorViewModel;

            _workerExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[1],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[1].Name)
            };

            ParameterGroups[1].StringViewModel = _workerExpressionsDescriptorViewModel;

            _equipmentExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[2],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[2].Name)
            };

            ParameterGroups[2].StringViewModel = _equipmentExpressionsDescriptorViewModel;

            _equipmentTypeExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[3],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[3].Name)
            };

            ParameterGroups[3].StringViewModel = _equipmentTypeExpressionsDescriptorViewModel;

            _stopExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[4],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[4].Name)
            };

            ParameterGroups[4].StringViewModel = _stopExpressionsDescriptorViewModel;

            _serviceableStopExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[5],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[5].Name)
            };

            ParameterGroups[5].StringViewModel = _serviceableStopExpressionsDescriptorViewModel;

            _nonServiceableStopExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[6],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[6].Name)
            };

            ParameterGroups[6].StringViewModel = _nonServiceableStopExpressionsDescriptorViewModel;

            _midRouteDepotExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[7],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[7].Name)
            };

            ParameterGroups[7].StringViewModel = _midRouteDepotExpressionsDescriptorViewModel;

            _orderExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[8],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[8].Name)
            };

            ParameterGroups[8].StringViewModel = _orderExpressionsDescriptorViewModel;

            _lineItemExpressionsDescriptorViewModel = new ResourceExceptionRuleExExpressionsDescriptorViewModel(customLogger)
            {
                Page = ResourceExceptionRuleExWizardPage.ExpressionsParameterPage,
                IsRemoveable = true,
                RuleViewModel = this,
                ParameterGroupItem = ParameterGroups[9],
                Descriptor = string.Format(ProjectResources.WhereForFormat, ParameterGroups[9].Name)
            };

            ParameterGroups[9].StringViewModel = _lineItemExpressionsDescriptorViewModel;

            // The function descriptor is the plain base type, so the casts in Populate and
            // UpdateStringViewModelExpressions never reach it. Its text comes from the selected
            // function, through the SelectedFunctionViewModel setter.
            _functionDescriptorViewModel = new ResourceExceptionRuleExDescriptorViewModel(customLogger)
                                            {
                                                Page = ResourceExceptionRuleExWizardPage.SpecialFunctionPage,
                                                IsRemoveable = true,
                                                RuleViewModel = this,
                                                ParameterGroupItem = ParameterGroups.Last()
                                            };
            ParameterGroups.Last().StringViewModel = _functionDescriptorViewModel;

            // Each function view model is created once here and reused for the life of this view
            // model. AddSpecialFunctionViewModel finds them with First by FunctionType, so the
            // permission checks below decide which saved functions can be loaded.
            FunctionViewModels = new List<ResourceExceptionRuleExFunctionViewModel>();

            // Both speed violation functions are offered only outside the Euro environment.
            if (!UserPermissions.Current.IsEuroEnvironment)
            {
                // Speed view models carry a speed prompt and a minimum duration. PrepareItem maps
                // ModelSpeed to SpeedLimit for the static type and to OverLimitTolerance for the
                // route network type.
                ResourceExceptionRuleExSpeedFunctionViewModel staticSpeedViolationFunctionViewModel =
                    new ResourceExceptionRuleExSpeedFunctionViewModel()
                    {
                        FunctionType = ResourceExceptionRuleExFunctionType.StaticSpeedViolation,
                        Title = ProjectResources.StaticSpeedViolationTitle,
                        SpeedPrompt = ProjectResources.SpeedLimitCaption,
                        MinimumDurationPrompt = ProjectResources.MinimumDurationCaption,
                        Descriptor = ProjectResources.StaticSpeedStringFormat,
                        DescriptorViewModel = _functionDescriptorViewModel
                    };
                FunctionViewModels.Add(staticSpeedViolationFunctionViewModel);
                ResourceExceptionRuleExSpeedFunctionViewModel routeNetworkSpeedViolationFunctionViewModel =
                    new ResourceExceptionRuleExSpeedFunctionViewModel()
                    {
                        FunctionType =
                            ResourceExceptionRuleExFunctionType
                            .RouteNetworkSpeedViolation,
                        Title = ProjectResources.FenraRioworkSpeedViolationTitle,
                        SpeedPrompt = ProjectResources.OverLimitToleranceCaption,
                        MinimumDurationPrompt = ProjectResources.MinimumDurationCaption,
                        Descriptor = ProjectResources.FenraRioworkSpeedStringFormat,
                        DescriptorViewModel = _functionDescriptorViewModel
                    };
                FunctionViewModels.Add(routeNetworkSpeedViolationFunctionViewModel);
            }
            // NoGps has no settings, so the base function view model is enough. PrepareItem maps
            // it to an empty NoGpsFunction.
            ResourceExceptionRuleExFunctionViewModel noGPSFunctionViewModel =
                new ResourceExceptionRuleExFunctionViewModel ()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.NoGps,
                    Title = ProjectResources.NoGPSTitle,
                    Descriptor = ProjectResources.WhereTheRouteHasNoGPSPingsCaption,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(noGPSFunctionViewModel);
            // GpsGap and OutOfBoundsArriveDepart share the distance view model type. Its
            // ModelDistance is saved as MaxDistanceWithoutGps or StopRadius, depending on
            // FunctionType.
            ResourceExceptionRuleExDistanceFunctionViewModel gpsGapFunctionViewModel =
                new ResourceExceptionRuleExDistanceFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.GpsGap,
                    Title = ProjectResources.GPSGapTitle,
                    Prompt = ProjectResources.MaxDistanceWithoutGPSCaption,
                    Descriptor = ProjectResources.GPSGapStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(gpsGapFunctionViewModel);
            ResourceExceptionRuleExDistanceFunctionViewModel outOfBoundsArriveDepartViewModel =
                new ResourceExceptionRuleExDistanceFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.OutOfBoundsArriveDepart,
                    Title = ProjectResources.OutOfBoundsArriveDepartTitle,
                    Prompt = ProjectResources.OutOfBoundsArriveDepartPromptCaption,
                    Descriptor = ProjectResources.OutOfBoundsArriveDepartStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(outOfBoundsArriveDepartViewModel);
            // The time span view model type is shared by several functions. PrepareItem saves its
            // TimeSpan as TimeLimit for most of them, and as MinimumDuration for excessive idling.
            ResourceExceptionRuleExTimeSpanFunctionViewModel offPlannedCompleteTimeViewModel =
                new ResourceExceptionRuleExTimeSpanFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.OffPlannedCompleteTime,
                    Title = ProjectResources.OffPlannedCompleteTimeTitle,
                    Prompt = ProjectResources.OffPlannedPromptCaption,
                    Descriptor = ProjectResources.OffPlannedStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(offPlannedCompleteTimeViewModel);
            // The panic button uses the same resource for its title and its summary text.
            // PrepareItem saves it as an empty PanicButtonFunction.
            PanicButtonExViewModel panicButtonViewModel = new PanicButtonExViewModel()
            {
                FunctionType = ResourceExceptionRuleExFunctionType.PanicButton,
                Title = ProjectResources.PanicButton,
                Descriptor = ProjectResources.PanicButton,
                DescriptorViewModel = _functionDescriptorViewModel
            };
            FunctionViewModels.Add(panicButtonViewModel);
            // Device unplugged, like the panic button, has no settings and is saved as an empty
            // model function.
            ResourceExceptionRuleExDeviceUnpluggedFunctionViewModel deviceUnpluggedViewModel =
                new ResourceExceptionRuleExDeviceUnpluggedFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.DeviceUnplugged,
                    Title = ProjectResources.DeviceUnplugged,
                    Descriptor = ProjectResources.DeviceUnplugged,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(deviceUnpluggedViewModel);

            // Diagnostic trouble codes are offered only when that feature flag is purchased.
            if (PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.DiagnosticTroubleCodes))
            {
                ResourceExceptionRuleExDiagnosticTroubleCodeViewModel diagnosticTroubleCodeViewModel =
                    new ResourceExceptionRuleExDiagnosticTroubleCodeViewModel()
                    {
                        FunctionType = ResourceExceptionRuleExFunctionType.DiagnosticTroubleCode,
                        Title = ProjectResources.DiagnosticTroubleCodeTitle,
                        Descriptor = ProjectResources.DiagnosticTroubleCodeTitle,
                        DescriptorViewModel = _functionDescriptorViewModel,
                    };
                // Populate runs before RootItem is added as a child, because the root item is read
                // right after. The view model ends up both in the function list and as a child of
                // this view model.
                diagnosticTroubleCodeViewModel.Populate();
                diagnosticTroubleCodeViewModel.AddChild(diagnosticTroubleCodeViewModel.RootItem);
                FunctionViewModels.Add(diagnosticTroubleCodeViewModel);
                AddChild(diagnosticTroubleCodeViewModel);
            }

            // Remote vehicle shutdown and seat belt violation take no settings; each is saved as
            // an empty model function.
            RemoteVehicleShutdownExViewModel remoteVehicleShutdown = new RemoteVehicleShutdownExViewModel()
            {
                FunctionType = ResourceExceptionRuleExFunctionType.RemoteVehicleShutdown,
                Title = ProjectResources.RemoteVehicleShutdown,
                Descriptor = ProjectResources.RemoteVehicleShutdown,
                DescriptorViewModel = _functionDescriptorViewModel
            };
            FunctionViewModels.Add(remoteVehicleShutdown);

            SeatBeltViolationExViewModel seatBeltViolation = new SeatBeltViolationExViewModel()
            {
                FunctionType = ResourceExceptionRuleExFunctionType.SeatBeltViolation,
                Title = ProjectResources.SeatBeltViolation,
                Descriptor = ProjectResources.SeatBeltViolation,
                DescriptorViewModel = _functionDescriptorViewModel
            };
            FunctionViewModels.Add(seatBeltViolation);

            // The three hours-of-service functions exist only when that module is purchased. A
            // saved rule using one of them relies on this module for AddSpecialFunctionViewModel's
            // First lookup to find a matching view model.
            if (UserPermissions.Current.PurchasedModules.HasFlag(
                PurchasableModules.HoursOfService))
            {
                ResourceExceptionRuleExFunctionViewModel hosPotentialDriveTimeViolationFunction =
                new ResourceExceptionRuleExFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.HOSPotentialDriveTimeViolation,
                    Title = ProjectResources.HOSPotentialDriveTimeViolationTitle,
                    Descriptor = ProjectResources.HOSPotentialDriveTimeViolationStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
                FunctionViewModels.Add(hosPotentialDriveTimeViolationFunction);
                // The duty time function carries two break flags, which map to the model's
                // PaidBreaksConsideredHosOffDuty and UnpaidBreaksConsideredHosOffDuty in both
                // directions.
                ResourceExceptionRuleExPotentialHOSDutyTimeViolationViewModel hosPotentialDutyTimeViolationFunction =
                    new ResourceExceptionRuleExPotentialHOSDutyTimeViolationViewModel()
                    {
                        FunctionType = ResourceExceptionRuleExFunctionType.HOSPotentialDutyTimeViolation,
                        Title = ProjectResources.HOSPotentialDutyTimeViolationTitle,
                        PaidBreaksConsideredOffDutyCaption =
                            ProjectResources.HOSPotentialDutyTimeViolationPaidBreaksConsideredOffDutyCaption,
                        UnpaidBreaksConsideredOffDutyCaption =
                            ProjectResources.HOSPotentialDutyTimeViolationUnpaidBreaksConsideredOffDutyCaption,
                        Descriptor = ProjectResources.HOSPotentialDutyTimeViolationStringFormat,
                        DescriptorViewModel = _functionDescriptorViewModel
                    };
                FunctionViewModels.Add(hosPotentialDutyTimeViolationFunction);
                ResourceExceptionRuleExTimeSpanFunctionViewModel hosOnDutyWithoutActivityViolationFunction =
                    new ResourceExceptionRuleExTimeSpanFunctionViewModel()
                    {
                        FunctionType = ResourceExceptionRuleExFunctionType.HOSOnDutyWithoutActivityViolation,
                        Title = ProjectResources.HOSOnDutyWithoutActivityViolationTitle,
                        Prompt = ProjectResources.HOSOnDutyWithoutActivityViolationPromptCaption,
                        Descriptor = ProjectResources.HOSOnDutyWithoutActivityViolationStringFormat,
                        DescriptorViewModel = _functionDescriptorViewModel
                    };
                FunctionViewModels.Add(hosOnDutyWithoutActivityViolationFunction);
            }
            ResourceExceptionRuleExTimeSpanFunctionViewModel outOfContactViewModel =
                new ResourceExceptionRuleExTimeSpanFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.OutOfContact,
                    Title = ProjectResources.OutOfContactTitle,
                    Prompt = ProjectResources.OutOfContactPromptCaption,
                    Descriptor = ProjectResources.OutOfContactStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(outOfContactViewModel);
            ResourceExceptionRuleExTimeSpanFunctionViewModel unplannedStopFunctionViewModel =
                new ResourceExceptionRuleExTimeSpanFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.UnplannedStop,
                    Title = ProjectResources.UnplannedStopTitle,
                    Prompt = ProjectResources.UnplannedStopPromptCaption,
                    Descriptor = ProjectResources.UnplannedStopStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(unplannedStopFunctionViewModel);
            ResourceExceptionRuleExDistanceFunctionViewModel routePathDeviationViewModel =
                new ResourceExceptionRuleExDistanceFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.RoutePathDeviation,
                    Title = ProjectResources.RoutePathDeviationTitle,
                    Prompt = ProjectResources.RoutePathDeviationPromptCaption,
                    Descriptor = ProjectResources.RoutePathDeviationStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(routePathDeviationViewModel);
            // The location-based function takes the logger and is added as a child. Its locations
            // are resolved from saved keys through the location data service when a rule is
            // loaded.
            ResourceExceptionRuleExDistanceLocationsFunctionViewModel gpsDistanceToLocationViewModel =
                new ResourceExceptionRuleExDistanceLocationsFunctionViewModel(customLogger)
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.GpsDistanceToLocation,
                    Title = ProjectResources.GPSDistanceToLocationTitle,
                    Prompt = ProjectResources.DistancePromptCaption,
                    ServiceLocationsCaption = ProjectResources.ServiceLocationsCaption,
                    Descriptor = ProjectResources.GPSDistanceToLocationStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(gpsDistanceToLocationViewModel);
            AddChild(gpsDistanceToLocationViewModel);
            // Combines a distance, a time stopped and a location list. These are saved as
            // ViolationRadius, TimeLimit and LocationEntityKeys.
            ResourceExceptionRuleExTimeSpanDistanceLocationsFunctionViewModel unplannedStopDistanceToLocationViewModel =
                new ResourceExceptionRuleExTimeSpanDistanceLocationsFunctionViewModel(customLogger)
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.UnplannedStopDistanceToLocation,
                    Title = ProjectResources.UnplannedStopDistanceToLocationTitle,
                    Prompt = ProjectResources.DistancePromptCaption,
                    ServiceLocationsCaption = ProjectResources.ServiceLocationsCaption,
                    TimeSpanCaption = ProjectResources.TimeStoppedCaption,
                    Descriptor = ProjectResources.UnplannedStopDistanceToLocationStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(unplannedStopDistanceToLocationViewModel);
            AddChild(unplannedStopDistanceToLocationViewModel);
            // Service time deviation holds its minimum variance in whole minutes plus a
            // percentage. The minutes are converted to and from a TimeSpan on load and save.
            ResourceExceptionRuleExServiceTimeDeviationFunctionViewModel serviceTimeDeviationFunctionViewModel =
                new ResourceExceptionRuleExServiceTimeDeviationFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.ServiceTimeDeviation,
                    Title = ProjectResources.ServiceTimeDeviationViolationTitle,
                    Descriptor = ProjectResources.ServiceTimeDeviationStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel,
                    VariancePercentageCaption = ProjectResources.ServiceTimeDeviationVariancePercentageCaption,
                    MinimumVarianceCaption = ProjectResources.ServiceTimeDeviationMinimumVarianceCaption
                };
            FunctionViewModels.Add(serviceTimeDeviationFunctionViewModel);
            AddChild(serviceTimeDeviationFunctionViewModel);

            // Low battery holds one level value, cast to int when loaded from the model.
            ResourceExceptionRuleExDeviceLowBatteryFunctionViewModel deviceLowBatteryViewModel =
                new ResourceExceptionRuleExDeviceLowBatteryFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.DeviceLowBattery,
                    Title = ProjectResources.DeviceLowBatteryTitle,
                    Descriptor = ProjectResources.DeviceLowBatteryStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel,
                    LevelCaption = ProjectResources.DeviceLowBatteryLevelCaption
                };
            FunctionViewModels.Add(deviceLowBatteryViewModel);
            AddChild(deviceLowBatteryViewModel);

            // Accessories are fetched once, when this view model is built. They are handed to the
            // accessory function, which AddSpecialFunctionViewModel later searches by EntityKey.
            List<Common.Core.Models.TelematicsInputOutputAccessory> telematicsInputOutputAccessories =
                _resourceExceptionRuleExDataService.RetrieveTelematicsInputOutputAccessories();
            ResourceExceptionRuleExTelematicsAccessoryViewModel telematicsAccessoryExceptionViewModel =
                new ResourceExceptionRuleExTelematicsAccessoryViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.TelematicsAccessory,
                    Title = ProjectResources.TelematicsAccessoryExceptionTitle,
                    Descriptor = string.Empty,
                    DescriptorViewModel = _functionDescriptorViewModel,
                    DefaultVoltageHighLabel = ProjectResources.DefaultVoltageHighLabel,
                    DefaultVoltageLowLabel = ProjectResources.DefaultVoltageLowLabel,
                    TelematicsInputOutputAccessories = telematicsInputOutputAccessories
                };
            FunctionViewModels.Add(telematicsAccessoryExceptionViewModel);
            AddChild(telematicsAccessoryExceptionViewModel);
            // No Descriptor is assigned here, so the SelectedFunctionViewModel setter copies
            // whatever Descriptor value this view model holds on its own into the function summary
            // entry.
            ResourceExceptionRuleExServiceWindowDeviationFunctionViewModel
                serviceWindowDeviationFunctionViewModel =
                    new ResourceExceptionRuleExServiceWindowDeviationFunctionViewModel()
                    {
                        FunctionType = ResourceExceptionRuleExFunctionType.ServiceWindowDeviation,
                        Title = ProjectResources.ServiceWindowDeviationViolationTitle,
                        DescriptorViewModel = _functionDescriptorViewModel,
                        EarlyServiceWindowBufferCaption =
                            ProjectResources.ServiceWindowDeviationEarlyServiceWindowBufferCaption,
                        IgnoreEarlyArrivalsCaption = ProjectResources.ServiceWindowDeviationIgnoreEarlyArrivalsCaption,
                        LateServiceWindowBufferCaption =
                            ProjectResources.ServiceWindowDeviationLateServiceWindowBufferCaption
                    };
            FunctionViewModels.Add(serviceWindowDeviationFunctionViewModel);
            AddChild(serviceWindowDeviationFunctionViewModel);
            ResourceExceptionRuleExTimeSpanFunctionViewModel excessiveIdlingFunctionViewModel =
                new ResourceExceptionRuleExTimeSpanFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.ExcessiveIdling,
                    Title = ProjectResources.ExcessiveIdlingTitle,
                    Prompt = ProjectResources.ExcessiveIdlingPromptCaption,
                    Descriptor = ProjectResources.ExcessiveIdlingStringFormat,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(excessiveIdlingFunctionViewModel);
            // The three harsh driving functions share one view model type and differ only in
            // FunctionType and Title. Each is saved as an empty model function of its own kind.
            ResourceExceptionRuleExHarshDrivingFunctionViewModel harshBrakingViewModel =
                new ResourceExceptionRuleExHarshDrivingFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.HarshBraking,
                    Title = ProjectResources.HarshBrakingTitle,
                    Descriptor = string.Empty,
                    DescriptorViewModel = _functionDescriptorViewModel,
                    CorrectClassRequiredCaption = ProjectResources.CorrectClassRequiredCaption
                };
            FunctionViewModels.Add(harshBrakingViewModel);
            ResourceExceptionRuleExHarshDrivingFunctionViewModel harshAccelerationViewModel =
                new ResourceExceptionRuleExHarshDrivingFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.HarshAcceleration,
                    Title = ProjectResources.HarshAccelerationTitle,
                    Descriptor = string.Empty,
                    DescriptorViewModel = _functionDescriptorViewModel,
                    CorrectClassRequiredCaption = ProjectResources.CorrectClassRequiredCaption
                };
            FunctionViewModels.Add(harshAccelerationViewModel);

            ResourceExceptionRuleExHarshDrivingFunctionViewModel harshCorneringViewModel =
    new ResourceExceptionRuleExHarshDrivingFunctionViewModel()
    {
        FunctionType = ResourceExceptionRuleExFunctionType.HarshCornering,
        Title = ProjectResources.HarshCorneringTitle,
        Descriptor = string.Empty,
        DescriptorViewModel = _functionDescriptorViewModel,
        CorrectClassRequiredCaption = ProjectResources.CorrectClassRequiredCaption
    };
            FunctionViewModels.Add(harshCorneringViewModel);

            ResourceExceptionRuleExFunctionViewModel restrictedLocationViewModel =
                new ResourceExceptionRuleExFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.RestrictedLocation,
                    Title = ProjectResources.RestrictedLocationTitle,
                    Descriptor = string.Empty,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(restrictedLocationViewModel);
            // Restricted equipment hours carries a mode, copied to and from the model's Mode.
            ResourceExceptionRuleExEquipmentRestrictedHoursFunctionViewModel restrictedHoursViewModel =
               new ResourceExceptionRuleExEquipmentRestrictedHoursFunctionViewModel()
               {
                   FunctionType = ResourceExceptionRuleExFunctionType.RestrictedEquipmentHours,
                   Title = ProjectResources.RestrictedEquipmentHoursTitle,
                   Descriptor = string.Empty,
                   DescriptorViewModel = _functionDescriptorViewModel,
                   ModeCaption = ProjectResources.RestrictedEquipmentHoursModeCaption
               };
            FunctionViewModels.Add(restrictedHoursViewModel);
            ResourceExceptionRuleExFunctionViewModel navClientSpeedViolationViewModel =
                new ResourceExceptionRuleExFunctionViewModel()
                {
                    FunctionType = ResourceExceptionRuleExFunctionType.NavClientSpeedViolation,
                    Title = ProjectResources.NavClientSpeedViolationExceptionTitle,
                    Descriptor = string.Empty,
                    DescriptorViewModel = _functionDescriptorViewModel
                };
            FunctionViewModels.Add(navClientSpeedViolationViewModel);
            // Sorted by Title, ignoring case and using the current culture, so the list shows
            // titles alphabetically rather than in creation order. For example, titles "harsh
            // braking" and "GPS gap" end up with GPS gap first.
            FunctionViewModels.Sort((ResourceExceptionRuleExFunctionViewModel f1, ResourceExceptionRuleExFunctionViewModel f2) => { return string.Compare(f1.Title, f2.Title, true); });

            // The additional colors come from the rules already in the entity cache.
            AdditionalColors = new ObservableCollection<Common.Core.Models.Color>();
            AddAdditionalColors();

            // Cleared last so that the property work done while building the wizard does not count
            // as an edit.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Whether Advanced ResourceExceptionRuleExs have been purchased for this instance.
        /// </summary>
        public bool IsAdvancedResourceExceptionRuleExsPurchased
        {
            get
            {
                // Read from the current user's permissions on every access, not cached. Validate
                // and Populate both depend on it.
                return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.AdvancedExceptionRules);
            }
        }

        /// <summary>
        /// Gets/sets the ResourceExceptionRuleEx Identifier
        /// </summary>
        public string Identifier
        {
            get { return _identifier; }
            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    // Keeps the general page's summary text, built from RouteExceptionFormat, in
                    // step with the identifier.
                    _generalPageDescriptorViewModel.Descriptor = string.Format(ProjectResources.RouteExceptionFormat, _identifier);
                    OnPropertyChanged("Identifier");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ResourceExceptionRuleEx Description
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// The ResourceExceptionRuleEx Description validator.
        /// </summary>
        public Common.Core.Validation.DescriptionValidationRule DescriptionValidator
        {
            // The same static validator that Validate applies to Description, exposed here for
            // binding.
            get { return Common.Core.Models.ResourceExceptionRuleEx.DescriptionValidator; }
        }

        /// <summary>
        /// Gets/sets whether the ResourceExceptionRuleEx rule is enabled
        /// </summary>
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if (_isEnabled != value)
                {
                    _isEnabled = value;
                    OnPropertyChanged("IsEnabled");
                }
            }
        }

        /// <summary>
        /// Gets/sets the 1 character which should be shown on the map for this ResourceExceptionRuleEx instance.
        /// </summary>
        public string MapDisplayCharacter
        {
            // Returns an empty string when no character is set.
            get { return _mapDisplayCharacter.ToString(); }
            set
            {
                // Only the first character of the input is kept: setting "AB" stores 'A', and the
                // getter then returns "A". Null or empty clears the character. Because the
                // comparison is against the one-character string, setting "AB" while 'A' is stored
                // still raises the change.
                if (_mapDisplayCharacter.ToString() != value)
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        _mapDisplayCharacter = value.ToCharArray()[0];
                    }
                    else
                    {
                        _mapDisplayCharacter = null;
                    }

                    OnPropertyChanged("MapDisplayCharacter");
                }
            }
        }

        /// <summary>
        /// Gets/ Sets the color to display on the map for locations that have this ResourceExceptionRuleEx.
        /// </summary>
        public Common.Core.Models.Color Color
        {
            get { return _color; }
            set
            {
                // The static Equals handles a null on either side before comparing.
                if (!Equals(_color, value))
                {
                    _color = value;
                    OnPropertyChanged("Color");
                }
            }
        }

        /// <summary>
        /// Gets/sets the additional colors . 
        /// </summary>
        public ObservableCollection<Common.Core.Models.Color> AdditionalColors
        {
            get;
            set;
        }

        /// <summary>
        /// Returns a dictionary of RuleTypes by localized strings.
        /// </summary>
        public Dictionary<string, Common.Core.Models.ResourceExceptionRuleEx.RuleType> RuleTypes
        {
            get
            {
                // Rebuilt from the default rules on every read, keyed by localized name. It
                // requires Populate to have run, and two default rules with the same LocalizedType
                // would make ToDictionary throw.
                Dictionary<string, Common.Core.Models.ResourceExceptionRuleEx.RuleType> ruleTypes =
                    _defaultResourceExceptionRules.ToDictionary(x => x.LocalizedType, x => x.Type);

                return ruleTypes;
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnRouteStart property.
        /// </summary>
        public bool ProcessOnRouteStart
        {
            get { return _processOnRouteStart; }
            set
            {
                // Like the other ProcessOn flags below, a change rebuilds the process summary
                // before raising the change. The summary therefore always names the current set of
                // events.
                if (_processOnRouteStart != value)
                {
                    _processOnRouteStart = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnRouteStart");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnRouteDepart property.
        /// </summary>
        public bool ProcessOnRouteDepart
        {
            get { return _processOnRouteDepart; }
            set
            {
                if (_processOnRouteDepart != value)
                {
                    _processOnRouteDepart = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnRouteDepart");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnDestinationArrive property.
        /// </summary>
        public bool ProcessOnDestinationArrive
        {
            get { return _processOnDestinationArrive; }
            set
            {
                if (_processOnDestinationArrive != value)
                {
                    _processOnDestinationArrive = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnDestinationArrive");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnRouteComplete property.
        /// </summary>
        public bool ProcessOnRouteComplete
        {
            get { return _processOnRouteComplete; }
            set
            {
                if (_processOnRouteComplete != value)
                {
                    _processOnRouteComplete = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnRouteComplete");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnStopArrive property.
        /// </summary>
        public bool ProcessOnStopArrive
        {
            get { return _processOnStopArrive; }
            set
            {
                if (_processOnStopArrive != value)
                {
                    _processOnStopArrive = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnStopArrive");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnStopDepart property.
        /// </summary>
        public bool ProcessOnStopDepart
        {
            get { return _processOnStopDepart; }
            set
            {
                if (_processOnStopDepart != value)
                {
                    _processOnStopDepart = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnStopDepart");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnStopCancel property.
        /// </summary>
        public bool ProcessOnStopCancel
        {
            get { return _processOnStopCancel; }
            set
            {
                if (_processOnStopCancel != value)
                {
                    _processOnStopCancel = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnStopCancel");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnStopResequence property.
        /// </summary>
        public bool ProcessOnStopResequence
        {
            get { return _processOnStopResequence; }
            set
            {
                if (_processOnStopResequence != value)
                {
                    _processOnStopResequence = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnStopResequence");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnDeviceDiagnostics property.
        /// </summary>
        public bool ProcessOnDeviceDiagnostics
        {
            get { return _processOnDeviceDiagnostics; }
            set
            {
                if (_processOnDeviceDiagnostics != value)
                {
                    _processOnDeviceDiagnostics = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnDeviceDiagnostics");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnPanicButton property.
        /// </summary>
        public bool ProcessOnPanicButton
        {
            get { return _processOnPanicButton; }
            set
            {
                if (_processOnPanicButton != value)
                {
                    _processOnPanicButton = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnPanicButton");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessOnRemoteVehicleShutdown property.
        /// </summary>
        public bool ProcessOnRemoteVehicleShutdown
        {
            get { return _processOnRemoteVehicleShutdown; }
            set
            {
                if (_processOnRemoteVehicleShutdown != value)
                {
                    _processOnRemoteVehicleShutdown = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessOnRemoteVehicleShutdown");
                }
            }
        }

        /// <summary>
        /// Gets/sets the ProcessTime property.
        /// </summary>
        public DateTime ProcessTime
        {
            get { return _processTime; }
            set
            {
                // This setter has no equality check. Every assignment rebuilds the summary and
                // raises the change, even when the time is the same.
                _processTime = value;
                PopulateProcessPageStringViewModel();
                OnPropertyChanged("ProcessTime");
            }
        }

        /// <summary>
        /// Whether notification acknowledgements are required.
        /// </summary>
        public bool RequiresAcknowledgement
        {
            get { return _requiresAcknowledgement; }
            set
            {
                if (_requiresAcknowledgement != value)
                {
                    _requiresAcknowledgement = value;
                    OnPropertyChanged("RequiresAcknowledgement");
                }
            }
        }

        /// <summary>
        /// The page currently being displayed within the Create/Modify ResourceExceptionRuleEx control
        /// </summary>
        public ResourceExceptionRuleExWizardPage CurrentPage
        {
            get { return _currentPage; }
            set
            {
                if (_currentPage != value)
                {
                    // The page enum's numeric order drives CanNavigatePrevious and the default
                    // step in NavigateNext and NavigatePrevious.
                    _currentPage = value;
                    OnPropertyChanged("CurrentPage");
                }
            }
        }


        /// <summary>
        /// Gets/sets the ProcessType property.
        /// </summary>
        public ResourceExceptionRuleExProcessType ProcessType
        {
            get { return _processType; }
            set
            {
                if (_processType != value)
                {
                    // Changing the mode rebuilds the summary, which in TimeOfDay mode formats the
                    // process time and reads the time zone's description.
                    _processType = value;
                    PopulateProcessPageStringViewModel();
                    OnPropertyChanged("ProcessType");
                }
            }
        }

        /// <summary>
        /// Gets/sets the TimeZone
        /// </summary>
        public Base.TimeZone.WorldTimeZone TimeZone
        {
            get { return _timeZone; }
            set
            {
                // Unlike ProcessType and ProcessTime, this setter does not rebuild the process
                // summary.
                if (_timeZone != value)
                {
                    _timeZone = value;
                    OnPropertyChanged("TimeZone");
                }
            }
        }

        /// <summary>
        /// Gets/sets the SelectedParameterGroupItem
        /// </summary>
        public ParameterGroupViewModel SelectedParameterGroupItem
        {
            get { return _selectedParameterGroupItem; }
            set
            {
                if (!ReferenceEquals(_selectedParameterGroupItem, value))
                {
                    _selectedParameterGroupItem = value;
                    OnPropertyChanged("SelectedParameterGroupItem");
                    // ExpressionsParameterPrompt is computed from the selected group's name, so
                    // its change is raised here as well.
                    OnPropertyChanged("ExpressionsParameterPrompt");
                }
            }
        }

        /// <summary>
        /// Gets the ExpressionsParameterPrompt property.
        /// </summary>
        public string ExpressionsParameterPrompt
        {
            // Requires a selected group, because its Name is read directly.
            get { return string.Format(ProjectResources.ExpressionsParameterPromptCaption, SelectedParameterGroupItem.Name); }
        }

        /// <summary>
        /// Gets/sets the SelectedSpecialFunction
        /// </summary>
        public ResourceExceptionRuleExFunctionViewModel SelectedFunctionViewModel
        {
            get { return _selectedFunctionViewModel; }
            set
            {
                if (!ReferenceEquals(_selectedFunctionViewModel, value))
                {
                    _selectedFunctionViewModel = value;
                    // Summary work happens only for a custom rule with a non-null function. It
                    // copies the function's text, adds the shared descriptor once, marks the
                    // function group in use and recomputes which groups stay allowed. Setting null
                    // only stores the value; a function entry already in the summary stays.
                    if (_selectedFunctionViewModel != null && RuleType == ResourceExceptionRuleEx.RuleType.Custom)
                    {
                        _functionDescriptorViewModel.Descriptor = _selectedFunctionViewModel.Descriptor;
                        if (!DescriptorViewModels.Contains(_functionDescriptorViewModel))
                        {
                            DescriptorViewModels.Add(_functionDescriptorViewModel);
                        }

                        // The shared descriptor's group is the special function group, which was
                        // ParameterGroups.Last() at construction.
                        _functionDescriptorViewModel.ParameterGroupItem.IsInUse = true;
                        EnableAppropriateParameterGroups();
                    }
                    OnPropertyChanged("SelectedFunctionViewModel");
                }
            }
        }

        /// <summary>
        /// Navigates to the next page.
        /// </summary>
        public ICommand NavigateNextPage { get; private set; }

        /// <summary>
        /// Navigates to the previous page.
        /// </summary>
        public ICommand NavigatePreviousPage { get; private set; }

        /// <summary>
        /// Removes the currentpage from the list of descriptors.
        /// </summary>
        public ICommand RemoveCurrentPage { get; private set; }

        /// <summary>
        /// Gets/sets the ParameterGroups observable collection
        /// </summary>
        public List<ParameterGroupViewModel> ParameterGroups { get; set; }

        /// <summary>
        /// Gets/sets the DescriptorViewModels observable collection
        /// </summary>
        public ObservableCollection<ResourceExceptionRuleExDescriptorViewModel> DescriptorViewModels { get; set; }

        /// <summary>
        /// Gets/sets the SelectedDescriptorViewModel
        /// </summary>
        public ResourceExceptionRuleExDescriptorViewModel SelectedDescriptorViewModel
        {
            get { return _selectedDescriptorViewModel; }
            set
            {
                // No equality check here; every assignment raises the change. The EditItem and
                // RemoveItem commands act on this selection.
                _selectedDescriptorViewModel = value;
                OnPropertyChanged("SelectedDescriptorViewModel");
            }
        }

        /// <summary>
        /// A list of SpecialFunction view models.
        /// </summary>
        public List<ResourceExceptionRuleExFunctionViewModel> FunctionViewModels { get; set; }

        /// <summary>
        /// Edits the parameter group item
        /// </summary>
        public ICommand EditItem { get; private set; }

        /// <summary>
        /// Removes the parameter group item
        /// </summary>
        public ICommand RemoveItem { get; private set; }

        /// <summary>
        /// Gets whether any events have been selected.
        /// </summary>
        public bool HasEvents
        {
            get
            {
                // True when at least one event flag is set. Validate requires this for event-based
                // processing.
                return ProcessOnRouteStart
                    || ProcessOnRouteDepart
                    || ProcessOnDestinationArrive
                    || ProcessOnRouteComplete
                    || ProcessOnStopArrive
                    || ProcessOnStopDepart
                    || ProcessOnStopCancel
                    || ProcessOnStopResequence
                    || ProcessOnDeviceDiagnostics
                    || ProcessOnPanicButton
                    || ProcessOnRemoteVehicleShutdown;
            }
        }

        /// <summary>
        /// Gets/sets the RuleType property.
        /// </summary>
        public ResourceExceptionRuleEx.RuleType RuleType
        {
            get { return _ruleType; }
            set
            {
                if (_ruleType != value)
                {
                    _ruleType = value;
                    // Looks up the default rule of the new type with First, which throws if
                    // _defaultResourceExceptionRules lacks that type. Populate appends a Custom
                    // placeholder whenever a custom rule must be found.
                    var selectedRuleType = _defaultResourceExceptionRules.First(x => x.Type == _ruleType);

                    if (value == ResourceExceptionRuleEx.RuleType.Custom)
                    {
                        IsCustomRule = true;

                        // For a new custom rule, the general fields and the summary are reset,
                        // leaving only the general page in the summary. Rules in other edit states
                        // keep the values that Populate assigns.
                        if (EditState == Infrastructure.Presentation.Interfaces.EntityEditState.New)
                        {
                            Description = string.Empty;
                            RequiresAcknowledgement = false;
                            IsEnabled = true;

                            PopulateDescriptorList(true);
                        }
                    }
                    else
                    {
                        IsCustomRule = false;

                        // For a new non-custom rule, description, color, acknowledgement and
                        // enabled state come from the default rule, and the summary is emptied.
                        if (EditState == Infrastructure.Presentation.Interfaces.EntityEditState.New)
                        {
                            Description = selectedRuleType.Description;
                            Color = selectedRuleType.Color;
                            RequiresAcknowledgement = selectedRuleType.RequiresAcknowledgement;
                            IsEnabled = selectedRuleType.IsEnabled;
                            DescriptorViewModels.Clear();
                        }
                    }

                    // Runs on every type change and picks the function from the default rule. A
                    // real default rule brings its own function, while the Custom placeholder has
                    // none, leaving no function selected. _ruleType is already updated, so the
                    // SelectedFunctionViewModel setter sees the new type.
                    AddSpecialFunctionViewModel(selectedRuleType);

                    OnPropertyChanged("RuleType");
                }
            }
        }

        /// <summary>
        /// Denotes the add action.
        /// </summary>
        public bool IsAdd
        {
            get { return _isAdd; }
            set
            {
                if (_isAdd != value)
                {
                    _isAdd = value;
                    // Populate sets this to true only when adding a new rule.
                    OnPropertyChanged("IsAdd");
                }
            }
        }

        /// <summary>
        /// Whether the RuleType is a custom RuleType.
        /// </summary>
        public bool IsCustomRule
        {
            get { return _isCustomRule; }
            set
            {
                if (_isCustomRule != value)
                {
                    _isCustomRule = value;
                    OnPropertyChanged("IsCustomRule");
                }
            }
        }

        /// <summary>
        /// Determines if the user can navigate to the next page or not.
        /// </summary>
        /// <returns> Returns a value indicating whether or not the user can navigate to the next page in the tool.</returns>
        private bool CanNavigateNext()
        {
            // Only the group-selection page gates moving forward. There, a group must be selected
            // and currently allowed by EnableAppropriateParameterGroups; every other page can
            // always move on.
            return (CurrentPage != ResourceExceptionRuleExWizardPage.ParameterGroupPage) || (SelectedParameterGroupItem != null && SelectedParameterGroupItem.IsAllowed);
        }

        /// <summary>
        /// Determines if the user can navigate to the previous page or not.
        /// </summary>
        /// <returns>Returns a value indicating whether or not the user can navigate to the previous page in the tool.</returns>
        private bool CanNavigatePrevious()
        {
            // Compares the enum's numeric value, so the page with value zero is the only one
            // without a previous page.
            return (int)_currentPage > 0;
        }

        /// <summary>
        /// Moves to the next page.
        /// </summary>
        private void NavigateNext()
        {
            // The process summary is refreshed first so that it is current whichever page comes
            // next.
            PopulateProcessPageStringViewModel();

            if (CurrentPage == ResourceExceptionRuleExWizardPage.ParameterGroupPage)
            {
                // From group selection, the wizard jumps to the page the group names: the shared
                // expressions page or the special function page.
                CurrentPage = SelectedParameterGroupItem.ReferencePage;
            }
            else if (CurrentPage == ResourceExceptionRuleExWizardPage.ExpressionsParameterPage
                     || CurrentPage == ResourceExceptionRuleExWizardPage.SpecialFunctionPage)
            {
                // Leaving the expressions page with nothing entered calls Remove on that group's
                // descriptor. In either case the wizard then returns to group selection.
                if (CurrentPage == ResourceExceptionRuleExWizardPage.ExpressionsParameterPage && !SelectedParameterGroupItem.HasExpressions)
                {
                    SelectedParameterGroupItem.StringViewModel.Remove();
                }
                CurrentPage = ResourceExceptionRuleExWizardPage.ParameterGroupPage;
            }
            else
            {
                // Any other page advances to the next enum value, so the order of the page enum is
                // the order of these linear wizard steps.
                CurrentPage++;
            }

            // Entering the expressions page adds its group's descriptor once, marks the group in
            // use and recomputes allowed groups. Entering the process page adds the process
            // descriptor once. The special function page adds nothing here; that happens when a
            // function is chosen.
            switch (CurrentPage)
            {
                case ResourceExceptionRuleExWizardPage.ExpressionsParameterPage:
                    if (!DescriptorViewModels.Contains(SelectedParameterGroupItem.StringViewModel))
                    {
                        SelectedParameterGroupItem.IsInUse = true;
                        EnableAppropriateParameterGroups();
                        DescriptorViewModels.Add(SelectedParameterGroupItem.StringViewModel);
                    }
                    break;
                case ResourceExceptionRuleExWizardPage.ProcessPage:
                    if (!DescriptorViewModels.Contains(_processPageDescriptorViewModel))
                    {
                        DescriptorViewModels.Add(_processPageDescriptorViewModel);
                    }
                    break;
            }
        }

        /// <summary>
        ///  Moves to the previous page.
        /// </summary>
        private void NavigatePrevious()
        {
            // On the expressions page with no expressions entered, this only calls Remove on the
            // group's descriptor and returns without setting CurrentPage.
            if (CurrentPage == ResourceExceptionRuleExWizardPage.ExpressionsParameterPage && !SelectedParameterGroupItem.HasExpressions)
            {
                SelectedParameterGroupItem.StringViewModel.Remove();
                return;
            }

            // A page past group selection, such as the expressions or special function page, goes
            // straight back to group selection. Pages up to and including group selection step
            // back by one enum value.
            if (CurrentPage > ResourceExceptionRuleExWizardPage.ParameterGroupPage)
            {
                CurrentPage = ResourceExceptionRuleExWizardPage.ParameterGroupPage;
            }
            else
            {
                CurrentPage--;
            }
        }

        /// <summary>
        /// Determines if the current page can be removed or not.
        /// </summary>
        /// <returns>Returns a value indicating whether or not the current page can be removed or not.</returns>
        private bool CanRemoveCurrent()
        {
            // Reads the selected group's descriptor, so SelectedParameterGroupItem must be set.
            // Each group's descriptor is created as removable.
            return SelectedParameterGroupItem.StringViewModel.IsRemoveable;
        }

        /// <summary>
        /// Removes the current page.
        /// </summary>
        private void RemoveCurrent()
        {
            // Acts on the selected group's descriptor, not on the entry selected in the summary
            // list.
            SelectedParameterGroupItem.StringViewModel.Remove();
        }

        /// <summary>
        /// Determines if the DescriptorViewModel can be edited
        /// </summary>
        /// <returns>True</returns>
        private bool CanEditPage()
        {
            return true;
        }

        /// <summary>
        /// Determines if the DescriptorViewModel can be removed
        /// </summary>
        /// <returns>True Or False</returns>
        private bool CanRemovePage()
        {
            // A null selection, or a fixed entry such as the general or process entry, disables
            // RemoveItem.
            return SelectedDescriptorViewModel != null && SelectedDescriptorViewModel.IsRemoveable;
        }

        /// <summary>
        /// Edits the DescriptorViewModel
        /// </summary>
        private void EditPage()
        {
            // General and process entries carry no group, so the current group stays selected for
            // them. Group entries reselect their group, so the shared expressions page edits the
            // right one.
            if (SelectedDescriptorViewModel.ParameterGroupItem != null)
            {
                SelectedParameterGroupItem = SelectedDescriptorViewModel.ParameterGroupItem;
            }
            CurrentPage = SelectedDescriptorViewModel.Page;
        }

        /// <summary>
        /// Removes the DescriptorViewModel
        /// </summary>
        private void RemovePage()
        {
            // The selected summary entry handles its own removal through its Remove method.
            SelectedDescriptorViewModel.Remove();
        }

        /// <summary>
        /// Add the appropriate ResourceExceptionRuleExDescriptorViewModel items to the DescriptorViewModels collection.
        /// </summary>
        /// <param name="newRecord">Whether this is a new a ResourceExceptionRuleEx or an existing one</param>
        private void PopulateDescriptorList(bool newRecord)
        {
            // Rebuilds the summary from scratch, so calling it twice does not duplicate entries.
            // The general page always comes first.
            DescriptorViewModels.Clear();

            DescriptorViewModels.Add(_generalPageDescriptorViewModel);

            // A new record shows only the general page; the other entries are added as the user
            // navigates.
            if (newRecord)
            {
                return;
            }

            // Existing records get the process entry next. Then, in group order, each group with
            // expressions is added, plus the function entry when a function is selected.
            PopulateProcessPageStringViewModel();
            DescriptorViewModels.Add(_processPageDescriptorViewModel);

            foreach (ParameterGroupViewModel item in ParameterGroups)
            {
                if (item.HasExpressions)
                {
                    item.IsInUse = true;
                    // Recomputed after each group is marked, so the allowed flags reflect every
                    // group marked up to that point.
                    EnableAppropriateParameterGroups();
                    DescriptorViewModels.Add(item.StringViewModel);
                }
                else if (item.ReferencePage == ResourceExceptionRuleExWizardPage.SpecialFunctionPage && SelectedFunctionViewModel != null)
                {
                    item.IsInUse = true;
                    EnableAppropriateParameterGroups();
                    // This adds the function's DescriptorViewModel. For every function built by
                    // the constructor, that is the shared function descriptor.
                    DescriptorViewModels.Add(SelectedFunctionViewModel.DescriptorViewModel);
                }
            }
        }

        /// <summary>
        /// Returns a string list of enabled event-based processes.
        /// </summary>
        private List<string> EnabledEventBasedStrings()
        {
            // Captions appear in this fixed order, with stop depart ahead of stop arrive,
            // regardless of the order in which the flags were set.
            List<string> enabledProcesses = new List<string>();

            if (ProcessOnRouteStart)
            {
                enabledProcesses.Add(ProjectResources.RouteStartCaption);
            }

            if (ProcessOnRouteDepart)
            {
                enabledProcesses.Add(ProjectResources.RouteDepartCaption);
            }
            if (ProcessOnDestinationArrive)
            {
                enabledProcesses.Add(ProjectResources.DestinationArriveCaption);
            }

            if (ProcessOnRouteComplete)
            {
                enabledProcesses.Add(ProjectResources.RouteCompleteCaption);
            }

            if (ProcessOnStopDepart)
            {
                enabledProcesses.Add(ProjectResources.StopDepartCaption);
            }

            if (ProcessOnStopArrive)
            {
                enabledProcesses.Add(ProjectResources.StopArriveCaption);
            }

            if (ProcessOnStopCancel)
            {
                enabledProcesses.Add(ProjectResources.StopCancelCaption);
            }

            if (ProcessOnStopResequence)
            {
                enabledProcesses.Add(ProjectResources.StopResequenceCaption);
            }

            if (ProcessOnDeviceDiagnostics)
            {
                enabledProcesses.Add(ProjectResources.DeviceDiagnosticsCaption);
            }

            if (ProcessOnPanicButton)
            {
                enabledProcesses.Add(ProjectResources.PanicButtonCaption);
            }

            if (ProcessOnRemoteVehicleShutdown)
            {
                enabledProcesses.Add(ProjectResources.RemoteVehicleShutdownCaption);
            }

            return enabledProcesses;
        }

        /// <summary>
        /// Updates the ProcessPage descriptor string for this ResourceExceptionRuleEx.
        /// </summary>
        private void PopulateProcessPageStringViewModel()
        {
            string processEvents = string.Empty;
            // A process type without a case leaves the event text empty, so the outer format is
            // filled with nothing.
            switch (ProcessType)
            {
                case ResourceExceptionRuleExProcessType.Continually:
                    processEvents = ProjectResources.PeriodicallyCaption;
                    break;
                case ResourceExceptionRuleExProcessType.TimeOfDay:
                    // The time is formatted with the process time validator's Expression as the
                    // format string, and the zone's description follows it. _timeZone must be set
                    // by this point.
                    processEvents = string.Format(
                        ProjectResources.DailyAtFormat,
                        _processTime.ToString(Common.Core.Models.ResourceExceptionRuleEx.ProcessDateTimeValidator.Expression),
                        _timeZone.GetAttributes().Description);
                    break;
                case ResourceExceptionRuleExProcessType.EventBased:
                    var sb = new System.Text.StringBuilder();
                    var enabledProcesses = EnabledEventBasedStrings();
                    // Joins the captions as a list. Three captions A, B and C give A +
                    // CommaSpaceCaption + B + AndSpaceCaption + C. Two give A + AndSpaceCaption +
                    // B, one gives just A, and none leaves the builder empty.
                    for (int pi = 0; pi < enabledProcesses.Count; pi++)
                    {
                        if (pi > 0 && pi < enabledProcesses.Count - 1)
                        {
                            sb.Append(ProjectResources.CommaSpaceCaption);
                        }
                        else if (pi > 0 && pi == enabledProcesses.Count - 1)
                        {
                            sb.Append(ProjectResources.AndSpaceCaption);
                        }

                        sb.Append(enabledProcesses[pi]);
                    }
                    processEvents = string.Format(ProjectResources.UponTheProcessingFormat, sb);
                    break;
            }

            // The final text wraps the process part in WillBeCreatedFormat.
            _processPageDescriptorViewModel.Descriptor = string.Format(ProjectResources.WillBeCreatedFormat, processEvents);
        }

        /// <summary>
        /// Add the additional colors for linking to the ResourceExceptionRuleEx
        /// </summary>
        private void AddAdditionalColors()
        {
            // Cleared first so that each call reflects the cache exactly once. One color is added
            // per cached rule, in cache index order; the same color may appear more than once.
            AdditionalColors.Clear();
            for (int i = 0; i < _entityCache.Count; i++)
            {
                AdditionalColors.Add(_entityCache.GetEntityByIndex(i, true).Color);
            }
        }

        /// <summary>
        /// Adds the SpecialFunctionViewModel. Also populates the selected SpecialFunctionViewModel from the given item.
        /// If item is null, populates nothing.
        /// </summary>
        /// <param name="item">The item that contains the SpecialFunction details.</param>
        private void AddSpecialFunctionViewModel(Common.Core.Models.ResourceExceptionRuleEx item)
        {
            // Clearing the selection first means a rule with no function, or with an unmatched
            // function type, ends with nothing selected. Otherwise the first matching type check
            // below wins.
            SelectedFunctionViewModel = null;
            if (item.SpecialFunction is Common.Core.Models.RouteNetworkSpeedViolationFunction)
            {
                // Each branch follows the same steps: find the prebuilt view model by
                // FunctionType, cast it to its concrete type, copy the model's settings in, select
                // it and add it to ChildViewModels.
                ResourceExceptionRuleExSpeedFunctionViewModel routeNetworkSpeedViolationFunctionViewModel = (ResourceExceptionRuleExSpeedFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.RouteNetworkSpeedViolation);
                // Both speed functions keep their threshold in ModelSpeed. For this type it holds
                // the over-limit tolerance, not a fixed speed limit.
                routeNetworkSpeedViolationFunctionViewModel.ModelSpeed =
                    (item.SpecialFunction as Common.Core.Models.RouteNetworkSpeedViolationFunction).OverLimitTolerance;
                routeNetworkSpeedViolationFunctionViewModel.MinimumDuration =
                    (item.SpecialFunction as Common.Core.Models.RouteNetworkSpeedViolationFunction).MinimumDuration;
                SelectedFunctionViewModel = routeNetworkSpeedViolationFunctionViewModel;
                ChildViewModels.Add(routeNetworkSpeedViolationFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.ServiceableStopServiceTimeDeviationFunction)
            {
                ResourceExceptionRuleExServiceTimeDeviationFunctionViewModel serviceTimeDeviationFunctionViewModel = (ResourceExceptionRuleExServiceTimeDeviationFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.ServiceTimeDeviation);
                Common.Core.Models.ServiceableStopServiceTimeDeviationFunction function =
                    item.SpecialFunction as Common.Core.Models.ServiceableStopServiceTimeDeviationFunction;
                // The stored TimeSpan is truncated to whole minutes. For example, 90 seconds has
                // TotalMinutes 1.5, which becomes 1, and a later PrepareItem saves 00:01:00.
                serviceTimeDeviationFunctionViewModel.MinimumVariance = (int)function.MinimumVariance.TotalMinutes;
                serviceTimeDeviationFunctionViewModel.VariancePercentage = function.VariancePercentage;
                SelectedFunctionViewModel = serviceTimeDeviationFunctionViewModel;
                ChildViewModels.Add(serviceTimeDeviationFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.DeviceLowBatteryFunction)
            {
                ResourceExceptionRuleExDeviceLowBatteryFunctionViewModel deviceLowBatteryViewModel = (ResourceExceptionRuleExDeviceLowBatteryFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.DeviceLowBattery); 
                Common.Core.Models.DeviceLowBatteryFunction function =
                    item.SpecialFunction as Common.Core.Models.DeviceLowBatteryFunction;
                // The level is cast to int before it is stored in the view model.
                deviceLowBatteryViewModel.Level = (int)function.Level;
                SelectedFunctionViewModel = deviceLowBatteryViewModel;
                ChildViewModels.Add(deviceLowBatteryViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.TelematicsAccessoryFunction)
            {
                ResourceExceptionRuleExTelematicsAccessoryViewModel telematicsAccessoryExceptionViewModel = (ResourceExceptionRuleExTelematicsAccessoryViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.TelematicsAccessory);
                Common.Core.Models.TelematicsAccessoryFunction function = 
                    item.SpecialFunction as Common.Core.Models.TelematicsAccessoryFunction;
                // A positive key selects the matching accessory, or null if none matches. A key of
                // zero or less falls back to the first accessory, or to null when the list is
                // empty.
                telematicsAccessoryExceptionViewModel.SelectedTelematicsInputOutputAccessory =
                    function.TelematicsInputOutputAccessoryEntityKey > 0
                        ? telematicsAccessoryExceptionViewModel.TelematicsInputOutputAccessories.SingleOrDefault(r => r.EntityKey == function.TelematicsInputOutputAccessoryEntityKey)
                        : telematicsAccessoryExceptionViewModel.TelematicsInputOutputAccessories.FirstOrDefault();
                // Any sets both voltage flags, mirroring PrepareItem, which writes Any when both
                // flags are set.
                if(function.SensorValue == Common.Core.Models.AccessoryState.VoltageHigh 
                   || function.SensorValue == Common.Core.Models.AccessoryState.Any)
                {
                    telematicsAccessoryExceptionViewModel.VoltageHighValue = true;
                }

                if (function.SensorValue == Common.Core.Models.AccessoryState.VoltageLow
                    || function.SensorValue == Common.Core.Models.AccessoryState.Any)
                {
                    telematicsAccessoryExceptionViewModel.VoltageLowValue = true;
                }

                telematicsAccessoryExceptionViewModel.GenerateWhileTraveling = function.GenerateWhileTraveling;
                // The stopped flag is true when any stop type is listed, and each stop checkbox
                // follows membership in that list. PrepareItem writes the list only when stopped
                // generation is on, so the two stay consistent across a save and reload.
                telematicsAccessoryExceptionViewModel.GenerateWhileStopped = function.GenerateAtStops.Any();
                telematicsAccessoryExceptionViewModel.GenerateAtDepot = function.GenerateAtDepot;
                telematicsAccessoryExceptionViewModel.DiversionStop =
                    function.GenerateAtStops.Contains(Common.Core.Models.StopType.DiversionStop);
                telematicsAccessoryExceptionViewModel.MaintenanceStop =
                    function.GenerateAtStops.Contains(Common.Core.Models.StopType.MaintenanceStop);
                telematicsAccessoryExceptionViewModel.MidRouteDepotStop =
                    function.GenerateAtStops.Contains(Common.Core.Models.StopType.MidRouteDepotStop);
                telematicsAccessoryExceptionViewModel.BreakStop =
                    function.GenerateAtStops.Contains(Common.Core.Models.StopType.Break);
                telematicsAccessoryExceptionViewModel.LayoverStop =
                    function.GenerateAtStops.Contains(Common.Core.Models.StopType.LayoverStop);
                telematicsAccessoryExceptionViewModel.RestrictedStop =
                    function.GenerateAtStops.Contains(Common.Core.Models.StopType.RestrictedStop);
                telematicsAccessoryExceptionViewModel.RouteDelayStop =
                    function.GenerateAtStops.Contains(Common.Core.Models.StopType.RouteDelayStop);
                telematicsAccessoryExceptionViewModel.UnknownStop =
                    function.GenerateAtStops.Contains(Common.Core.Models.StopType.UnknownStop);

                SelectedFunctionViewModel = telematicsAccessoryExceptionViewModel;
                ChildViewModels.Add(telematicsAccessoryExceptionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.ProjectedServiceWindowDeviationFunction)
            {
                ResourceExceptionRuleExServiceWindowDeviationFunctionViewModel serviceWindowDeviationFunctionViewModel = (ResourceExceptionRuleExServiceWindowDeviationFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.ServiceWindowDeviation);
                Common.Core.Models.ProjectedServiceWindowDeviationFunction function =
                    item.SpecialFunction as Common.Core.Models.ProjectedServiceWindowDeviationFunction;
                // Both buffers are truncated to whole minutes, as with the service time deviation.
                serviceWindowDeviationFunctionViewModel.LateServiceWindowBuffer =
                    (int)function.LateServiceWindowBuffer.TotalMinutes;
                serviceWindowDeviationFunctionViewModel.IgnoreEarlyArrivals = function.IgnoreEarlyArrivals;
                serviceWindowDeviationFunctionViewModel.EarlyServiceWindowBuffer =
                    (int)function.EarlyServiceWindowBuffer.TotalMinutes;
                SelectedFunctionViewModel = serviceWindowDeviationFunctionViewModel;
                ChildViewModels.Add(serviceWindowDeviationFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.StaticSpeedViolationFunction)
            {
                ResourceExceptionRuleExSpeedFunctionViewModel staticSpeedViolationFunctionViewModel = (ResourceExceptionRuleExSpeedFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.StaticSpeedViolation);
                staticSpeedViolationFunctionViewModel.ModelSpeed =
                    (item.SpecialFunction as Common.Core.Models.StaticSpeedViolationFunction).SpeedLimit;
                staticSpeedViolationFunctionViewModel.MinimumDuration =
                    (item.SpecialFunction as Common.Core.Models.StaticSpeedViolationFunction).MinimumDuration;
                SelectedFunctionViewModel = staticSpeedViolationFunctionViewModel;
                ChildViewModels.Add(staticSpeedViolationFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.NoGpsFunction)
            {
                ResourceExceptionRuleExFunctionViewModel noGPSFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.NoGps);
                SelectedFunctionViewModel = noGPSFunctionViewModel;
                ChildViewModels.Add(noGPSFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.GpsGapFunction)
            {
                ResourceExceptionRuleExDistanceFunctionViewModel gpsGapFunctionViewModel = (ResourceExceptionRuleExDistanceFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.GpsGap);
                // The maximum distance without GPS becomes the shared ModelDistance.
                gpsGapFunctionViewModel.ModelDistance = (item.SpecialFunction as Common.Core.Models.GpsGapFunction).MaxDistanceWithoutGps;
                SelectedFunctionViewModel = gpsGapFunctionViewModel;
                ChildViewModels.Add(gpsGapFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.OutOfBoundsArriveDepartFunction)
            {
                ResourceExceptionRuleExDistanceFunctionViewModel outOfBoundsArriveDepartViewModel = (ResourceExceptionRuleExDistanceFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.OutOfBoundsArriveDepart);
                // The stop radius is also held in ModelDistance, because the distance view model
                // type is shared.
                outOfBoundsArriveDepartViewModel.ModelDistance = (item.SpecialFunction as Common.Core.Models.OutOfBoundsArriveDepartFunction).StopRadius;
                SelectedFunctionViewModel = outOfBoundsArriveDepartViewModel;
                ChildViewModels.Add(outOfBoundsArriveDepartViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.OffPlannedCompleteTimeFunction)
            {
                ResourceExceptionRuleExTimeSpanFunctionViewModel offPlannedCompleteTimeViewModel = (ResourceExceptionRuleExTimeSpanFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.OffPlannedCompleteTime);
                // The model's TimeLimit becomes the view model's TimeSpan.
                offPlannedCompleteTimeViewModel.TimeSpan = (item.SpecialFunction as Common.Core.Models.OffPlannedCompleteTimeFunction).TimeLimit;
                SelectedFunctionViewModel = offPlannedCompleteTimeViewModel;
                ChildViewModels.Add(offPlannedCompleteTimeViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.PotentialHOSDutyTimeViolationFunction)
            {
                ResourceExceptionRuleExPotentialHOSDutyTimeViolationViewModel hosPotentialDutyTimeViolationFunctionViewModel = (ResourceExceptionRuleExPotentialHOSDutyTimeViolationViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.HOSPotentialDutyTimeViolation);
                Common.Core.Models.PotentialHOSDutyTimeViolationFunction function = item.SpecialFunction as Common.Core.Models.PotentialHOSDutyTimeViolationFunction;
                // Both break flags are copied straight across.
                hosPotentialDutyTimeViolationFunctionViewModel.UnpaidBreaksConsideredOffDuty = function.UnpaidBreaksConsideredHosOffDuty;
                hosPotentialDutyTimeViolationFunctionViewModel.PaidBreaksConsideredOffDuty = function.PaidBreaksConsideredHosOffDuty;
                SelectedFunctionViewModel = hosPotentialDutyTimeViolationFunctionViewModel;
                ChildViewModels.Add(hosPotentialDutyTimeViolationFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.PotentialHOSDriveTimeViolationFunction)
            {
                ResourceExceptionRuleExFunctionViewModel hosPotentialDriveTimeViolationViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.HOSPotentialDriveTimeViolation);
                SelectedFunctionViewModel = hosPotentialDriveTimeViolationViewModel;
                ChildViewModels.Add(hosPotentialDriveTimeViolationViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.HOSOnDutyWithoutActivityFunction)
            {
                ResourceExceptionRuleExTimeSpanFunctionViewModel hosOnDutyWithoutActivityViolationViewModel = (ResourceExceptionRuleExTimeSpanFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.HOSOnDutyWithoutActivityViolation);
                hosOnDutyWithoutActivityViolationViewModel.TimeSpan = (item.SpecialFunction as Common.Core.Models.HOSOnDutyWithoutActivityFunction).TimeLimit;
                SelectedFunctionViewModel = hosOnDutyWithoutActivityViolationViewModel;
                ChildViewModels.Add(hosOnDutyWithoutActivityViolationViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.OutOfContactFunction)
            {
                ResourceExceptionRuleExTimeSpanFunctionViewModel outOfContactViewModel = (ResourceExceptionRuleExTimeSpanFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.OutOfContact);
                outOfContactViewModel.TimeSpan = (item.SpecialFunction as Common.Core.Models.OutOfContactFunction).TimeLimit;
                SelectedFunctionViewModel = outOfContactViewModel;
                ChildViewModels.Add(outOfContactViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.StationaryResourceFunction)
            {
                ResourceExceptionRuleExTimeSpanFunctionViewModel unplannedStopFunctionViewModel = (ResourceExceptionRuleExTimeSpanFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.UnplannedStop);
                // A stationary resource function is shown through the unplanned stop view model.
                // This matches PrepareItem, which saves UnplannedStop as a
                // StationaryResourceFunction.
                unplannedStopFunctionViewModel.TimeSpan = (item.SpecialFunction as Common.Core.Models.StationaryResourceFunction).TimeLimit;
                SelectedFunctionViewModel = unplannedStopFunctionViewModel;
                ChildViewModels.Add(unplannedStopFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.GpsDistanceToLocationFunction)
            {
                ResourceExceptionRuleExDistanceLocationsFunctionViewModel gpsDistanceToLocationViewModel = (ResourceExceptionRuleExDistanceLocationsFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.GpsDistanceToLocation);
                Common.Core.Models.GpsDistanceToLocationFunction function = item.SpecialFunction as Common.Core.Models.GpsDistanceToLocationFunction;
                gpsDistanceToLocationViewModel.ModelDistance = function.ViolationRadius;
                if (function.LocationEntityKeys != null && function.LocationEntityKeys.Any())
                {
                    // Locations are fetched by key only when keys exist. With none, the view model
                    // keeps whatever Locations it already had.
                    var locations = _locationDataService.RetrieveEntitiesByKeys(new List<long>(function.LocationEntityKeys)).ToList();
                    gpsDistanceToLocationViewModel.Locations = new ObservableCollection<Common.Core.Models.ServiceLocation>(locations);
                }

                SelectedFunctionViewModel = gpsDistanceToLocationViewModel;
                ChildViewModels.Add(gpsDistanceToLocationViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.UnplannedStopDistanceToLocationFunction)
            {
                ResourceExceptionRuleExTimeSpanDistanceLocationsFunctionViewModel unplannedStopDistanceToLocationViewModel = (ResourceExceptionRuleExTimeSpanDistanceLocationsFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.UnplannedStopDistanceToLocation);
                Common.Core.Models.UnplannedStopDistanceToLocationFunction function = item.SpecialFunction as Common.Core.Models.UnplannedStopDistanceToLocationFunction;
                unplannedStopDistanceToLocationViewModel.ModelDistance = function.ViolationRadius;
                unplannedStopDistanceToLocationViewModel.TimeSpan = function.TimeLimit;
                if (function.LocationEntityKeys != null && function.LocationEntityKeys.Any())
                {
                    var locations = _locationDataService.RetrieveEntitiesByKeys(new List<long>(function.LocationEntityKeys)).ToList();
                    unplannedStopDistanceToLocationViewModel.Locations = new ObservableCollection<Common.Core.Models.ServiceLocation>(locations);
                }

                SelectedFunctionViewModel = unplannedStopDistanceToLocationViewModel;
                ChildViewModels.Add(unplannedStopDistanceToLocationViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.RoutePathDeviationFunction)
            {
                ResourceExceptionRuleExDistanceFunctionViewModel routePathDeviationViewModel = (ResourceExceptionRuleExDistanceFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.RoutePathDeviation);
                Common.Core.Models.RoutePathDeviationFunction function = item.SpecialFunction as Common.Core.Models.RoutePathDeviationFunction;
                // The deviation limit is held in the shared ModelDistance.
                routePathDeviationViewModel.ModelDistance = function.DeviationLimit;
                SelectedFunctionViewModel = routePathDeviationViewModel;
                ChildViewModels.Add(routePathDeviationViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.ExcessiveIdlingFunction)
            {
                ResourceExceptionRuleExTimeSpanFunctionViewModel excessiveIdlingFunctionViewModel = (ResourceExceptionRuleExTimeSpanFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.ExcessiveIdling);
                Common.Core.Models.ExcessiveIdlingFunction function = item.SpecialFunction as Common.Core.Models.ExcessiveIdlingFunction;
                // For excessive idling, the model's MinimumDuration, not a TimeLimit, fills
                // TimeSpan.
                excessiveIdlingFunctionViewModel.TimeSpan = function.MinimumDuration;
                SelectedFunctionViewModel = excessiveIdlingFunctionViewModel;
                ChildViewModels.Add(excessiveIdlingFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.HarshAccelerationFunction)
            {
                // Functions without settings only need selecting and adding as a child.
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.HarshAcceleration);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.HarshBrakingFunction)
            {
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.HarshBraking);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.HarshCorneringFunction)
            {
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.HarshCornering);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.RestrictedEquipmentHoursFunction)
            {
                ResourceExceptionRuleExEquipmentRestrictedHoursFunctionViewModel restrictedHoursViewModel = 
                    (ResourceExceptionRuleExEquipmentRestrictedHoursFunctionViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.RestrictedEquipmentHours);
                Common.Core.Models.RestrictedEquipmentHoursFunction restrictedHoursFunction =
                    item.SpecialFunction as Common.Core.Models.RestrictedEquipmentHoursFunction;
                if (restrictedHoursFunction != null)
                {
                    restrictedHoursViewModel.SelectedMode = restrictedHoursFunction.Mode;
                }

                SelectedFunctionViewModel = restrictedHoursViewModel;                
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.RestrictedLocationFunction)
            {
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.RestrictedLocation);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.PanicButtonFunction)
            {
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.PanicButton);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.DeviceUnpluggedFunction)
            {
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.DeviceUnplugged);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.RemoteVehicleShutdownFunction)
            {
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.RemoteVehicleShutdown);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.DiagnosticTroubleCodeFunction)
            {
                ResourceExceptionRuleExDiagnosticTroubleCodeViewModel diagnosticTroubleCodeViewModel =
                    (ResourceExceptionRuleExDiagnosticTroubleCodeViewModel)FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.DiagnosticTroubleCode);
                Common.Core.Models.DiagnosticTroubleCodeFunction function =
                    item.SpecialFunction as Common.Core.Models.DiagnosticTroubleCodeFunction;
                if (function != null)
                {
                    // The advanced flag is copied first. Depending on that flag, non-empty
                    // advanced criteria or non-empty classifications are then copied.
                    diagnosticTroubleCodeViewModel.UseAdvancedConfiguration = function.UseAdvancedConfiguration;
                    if (function.UseAdvancedConfiguration)
                    {
                        if (function.AdvancedCriteria.Any())
                        {
                            diagnosticTroubleCodeViewModel.AdvancedCriteria = function.AdvancedCriteria;
                        }
                    }
                    else
                    {
                        if (function.SelectedClassifications != null && function.SelectedClassifications.Length > 0)
                        {
                            diagnosticTroubleCodeViewModel.SelectedClassifications =
                                function.SelectedClassifications.ToList();
                        }
                    }
                }

                // After the settings are in, the view model rebuilds its advanced configuration,
                // refreshes checked items from RootItem and adds RootItem as its child again, as
                // the constructor did after Populate.
                diagnosticTroubleCodeViewModel.PopulateAdvancedConfiguration();
                diagnosticTroubleCodeViewModel.UpdateCheckedItems(diagnosticTroubleCodeViewModel.RootItem);
                diagnosticTroubleCodeViewModel.AddChild(diagnosticTroubleCodeViewModel.RootItem);
                SelectedFunctionViewModel = diagnosticTroubleCodeViewModel;
                ChildViewModels.Add(diagnosticTroubleCodeViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.SeatBeltViolatioFunction)
            {
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.SeatBeltViolation);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
            else if (item.SpecialFunction is Common.Core.Models.NavClientSpeedViolationFunction)
            {
                SelectedFunctionViewModel = FunctionViewModels.First(v => v.FunctionType == ResourceExceptionRuleExFunctionType.NavClientSpeedViolation);
                ChildViewModels.Add(SelectedFunctionViewModel);
            }
        }

        /// <summary>
        /// A setter used for automating the enabled/disabled settings for parameter groups.
        /// </summary>
        public void EnableAppropriateParameterGroups()
        {
            // Every relevant IsInUse is read first, so all the IsAllowed decisions below use the
            // same snapshot of state.
            bool functionGroupItemInUse = _functionDescriptorViewModel.ParameterGroupItem.IsInUse;
            bool stopExpressionsInUse = _stopExpressionsDescriptorViewModel.ParameterGroupItem.IsInUse;
            bool serviceableStopPopulationInUse = _serviceableStopExpressionsDescriptorViewModel.ParameterGroupItem.IsInUse;
            bool midRouteDepotStopExpressionsInUse = _midRouteDepotExpressionsDescriptorViewModel.ParameterGroupItem.IsInUse;
            bool nonServiceableStopPopulationInUse = _nonServiceableStopExpressionsDescriptorViewModel.ParameterGroupItem.IsInUse;
            bool orderExpressionsInUse = _orderExpressionsDescriptorViewModel.ParameterGroupItem.IsInUse;
            bool lineItemExpressionsInUse = _lineItemExpressionsDescriptorViewModel.ParameterGroupItem.IsInUse;
            bool equipmentExpressionsInUse = _equipmentExpressionsDescriptorViewModel.ParameterGroupItem.IsInUse;
            bool equipmentTypeExpressionsInUse = _equipmentTypeExpressionsDescriptorViewModel.ParameterGroupItem.IsInUse;

            // The four stop-type groups exclude one another and are all excluded by the special
            // function group. For example, with Stop in use, ServiceableStop, NonServiceableStop,
            // MidRouteDepot and the function group become disallowed, while Stop itself stays
            // allowed.
            _stopExpressionsDescriptorViewModel.ParameterGroupItem.IsAllowed =
                (!functionGroupItemInUse && !serviceableStopPopulationInUse && !midRouteDepotStopExpressionsInUse && !nonServiceableStopPopulationInUse);

            _serviceableStopExpressionsDescriptorViewModel.ParameterGroupItem.IsAllowed =
                (!functionGroupItemInUse && !stopExpressionsInUse && !midRouteDepotStopExpressionsInUse && !nonServiceableStopPopulationInUse);

            _nonServiceableStopExpressionsDescriptorViewModel.ParameterGroupItem.IsAllowed =
                (!functionGroupItemInUse && !stopExpressionsInUse && !serviceableStopPopulationInUse && !midRouteDepotStopExpressionsInUse);

            _midRouteDepotExpressionsDescriptorViewModel.ParameterGroupItem.IsAllowed =
                (!functionGroupItemInUse && !stopExpressionsInUse && !serviceableStopPopulationInUse && !nonServiceableStopPopulationInUse);

            // Order and line item groups are blocked only by the function group.
            _orderExpressionsDescriptorViewModel.ParameterGroupItem.IsAllowed = (!functionGroupItemInUse);

            _lineItemExpressionsDescriptorViewModel.ParameterGroupItem.IsAllowed = (!functionGroupItemInUse);

            // The function group is blocked by any stop-type, order or line item group. Route,
            // worker, equipment and equipment type do not affect it.
            _functionDescriptorViewModel.ParameterGroupItem.IsAllowed =
                (!stopExpressionsInUse && !serviceableStopPopulationInUse && !nonServiceableStopPopulationInUse && !midRouteDepotStopExpressionsInUse && !orderExpressionsInUse && !lineItemExpressionsInUse);

            // Equipment and equipment type exclude each other. The route and worker groups are
            // never changed here, so they keep the allowed state they were created with.
            _equipmentExpressionsDescriptorViewModel.ParameterGroupItem.IsAllowed = !equipmentTypeExpressionsInUse;
            _equipmentTypeExpressionsDescriptorViewModel.ParameterGroupItem.IsAllowed = !equipmentExpressionsInUse;
        }

        /// <summary>
        /// Validates the ResourceExceptionRuleEx being edited.
        /// </summary>
        /// <returns>The first failing validation result, or the base validation result.</returns>
        public override ValidationResult Validate()
        {
            ValidationResult result;

            // A custom rule without the advanced feature fails before any field check, and
            // HasUnsavedChanges is cleared.
            if (!IsAdvancedResourceExceptionRuleExsPurchased && RuleType == ResourceExceptionRuleEx.RuleType.Custom)
            {
                string message = string.Format(ProjectResources.AdvancedResourceExceptionRuleExsRequiredFormatMessage,
                    PurchasableFeaturesExExtensions.ToLocalizedString(PurchasableFeaturesEx.AdvancedExceptionRules));
                HasUnsavedChanges = false;
                return new ValidationResult(false, message);
            }

            // Field validators run in this order, and the first failure is returned.
            result = Common.Core.Models.ResourceExceptionRuleEx.IdentifierValidator.Validate(Identifier, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Common.Core.Models.ResourceExceptionRuleEx.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Common.Core.Models.ResourceExceptionRuleEx.MapDisplayCharacterValidator.Validate(MapDisplayCharacter, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // The process time is checked in every process mode, not only for TimeOfDay.
            result = Common.Core.Models.ResourceExceptionRuleEx.ProcessDateTimeValidator.Validate(ProcessTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Event-based processing needs at least one event flag.
            if (ProcessType == ResourceExceptionRuleExProcessType.EventBased && !HasEvents)
            {
                return new ValidationResult(false, ProjectResources.RuleMissingEventsValidationError);
            }

            if (SelectedFunctionViewModel != null)
            {
                // The selected function validates its own settings.
                result = SelectedFunctionViewModel.Validate();
                if (!result.IsValid)
                {
                    return result;
                }
            }

            // A custom rule with no function must have at least one group with expressions.
            // Non-custom rules skip this check.
            if (SelectedFunctionViewModel == null && IsCustomRule)
            {
                bool hasParameters = false;
                foreach (ParameterGroupViewModel parameterGroup in ParameterGroups)
                {
                    if (parameterGroup.HasExpressions)
                    {
                        hasParameters = true;
                        break;
                    }
                }

                if (!hasParameters)
                {
                    return new ValidationResult(false, ProjectResources.ParameterValidationError);
                }
            }

            // Base validation runs only after every check here has passed.
            return base.Validate();
        }

        /// <summary>
        /// Populates the view model from the given ResourceExceptionRuleEx.
        /// </summary>
        /// <param name="item">The ResourceExceptionRuleEx to display.</param>
        /// <param name="editState">The edit state of the item.</param>
        /// <param name="existingEntities">The existing entities.</param>
        public override void Populate(Common.Core.Models.ResourceExceptionRuleEx item, EntityEditState editState, Collection<Common.Core.Models.ResourceExceptionRuleEx> existingEntities)
        {
            // The base receives null instead of existingEntities.
            base.Populate(item, editState, null);

            // Defaults are fetched on every Populate and sorted by localized type. The Custom
            // placeholder is appended after sorting, so it sits last, and only its Type is set.
            _defaultResourceExceptionRules = _resourceExceptionRuleExDataService.RetrieveDefaultResourceExceptionRules();
            _defaultResourceExceptionRules = _defaultResourceExceptionRules.OrderBy(x => x.LocalizedType).ToList();
            if (IsAdvancedResourceExceptionRuleExsPurchased)
            {
                // Custom is offered as a choice only when the advanced feature is purchased.
                _defaultResourceExceptionRules.Add(new Common.Core.Models.ResourceExceptionRuleEx() { Type = ResourceExceptionRuleEx.RuleType.Custom });
            }

            if (editState == EntityEditState.New)
            {
                // A new rule is populated from the alphabetically first default rule, with an
                // empty identifier and '!' as its map character. The caller's item is not read
                // after this point.
                item = _defaultResourceExceptionRules.First();
                Identifier = string.Empty;
                _mapDisplayCharacter = '!';
                IsAdd = true;
            }
            else
            {
                // A clone keeps everything except the identifier, which starts empty.
                Identifier = editState == EntityEditState.Cloned ? string.Empty : item.Identifier;
                _mapDisplayCharacter = item.MapDisplayCharacter;

                if (!IsAdvancedResourceExceptionRuleExsPurchased && item.Type == ResourceExceptionRuleEx.RuleType.Custom)
                {
                    // An existing custom rule still gets the Custom entry without the advanced
                    // feature, so the RuleType setter's First lookup finds it. Validate then
                    // refuses to save it.
                    _defaultResourceExceptionRules.Add(new Common.Core.Models.ResourceExceptionRuleEx() { Type = ResourceExceptionRuleEx.RuleType.Custom });
                }
            }

            // The field was written directly, so the change is raised by hand.
            OnPropertyChanged("MapDisplayCharacter");
            Description = item.Description;
            IsEnabled = item.IsEnabled;
            RequiresAcknowledgement = item.RequiresAcknowledgement;
            // A rule without a color gets a randomly chosen one.
            Color = item.Color ?? Common.Core.Models.Color.ChooseRandomColor(null);
            // Set after the general fields. For a new rule the setter then overwrites them from
            // the default rule, or clears them for Custom.
            RuleType = item.Type;

            // Only custom rules restore groups, process settings and conditions here. For
            // non-custom rules these fields keep whatever values they already held.
            if (RuleType == ResourceExceptionRuleEx.RuleType.Custom)
            {
                CurrentPage = ResourceExceptionRuleExWizardPage.GeneralItemsPage;

                // Every group is reset first so that state from an earlier Populate does not carry
                // over into this rule.
                foreach (ParameterGroupViewModel parameterGroup in ParameterGroups)
                {
                    parameterGroup.IsInUse = false;
                    parameterGroup.Condition = null;
                    if (parameterGroup.ExpressionsViewModel != null)
                    {
                        parameterGroup.ExpressionsViewModel.ExpressionViewModels.Clear();
                        // The cast works because every group with an expressions editor was given
                        // an expressions descriptor in the constructor.
                        var expressionsDescriptorViewModel = parameterGroup.StringViewModel as ResourceExceptionRuleExExpressionsDescriptorViewModel;
                        if (expressionsDescriptorViewModel.ExpressionInfoList != null)
                        {
                            expressionsDescriptorViewModel.ExpressionInfoList.Clear();
                        }
                    }
                }

                DescriptorViewModels.Clear();

                // Without the mid-route depot feature, its group is dropped from ParameterGroups
                // unless the rule already uses it, so an existing condition still has a group to
                // load into. The removal lasts for the life of this view model.
                if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.MidRouteDepots))
                {
                    if (editState == EntityEditState.New || item.Conditions == null
                        || item.Conditions.All(cond => cond.Type != Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.MidRouteDepotStop))
                    {
                        ParameterGroupViewModel midRouteDepotGroup = ParameterGroups.SingleOrDefault(pg => pg.ConditionType == Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.MidRouteDepotStop);
                        if (midRouteDepotGroup != null)
                        {
                            ParameterGroups.Remove(midRouteDepotGroup);
                        }
                    }
                }

                // The same rule applies to line items.
                if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.LineItems))
                {
                    if (editState == EntityEditState.New || item.Conditions == null
                        || item.Conditions.All(cond => cond.Type != Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.LineItem))
                    {
                        ParameterGroupViewModel lineItemGroup = ParameterGroups.SingleOrDefault(pg => pg.ConditionType == Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.LineItem);
                        if (lineItemGroup != null)
                        {
                            ParameterGroups.Remove(lineItemGroup);
                        }
                    }
                }

                // New or periodic rules process continually. Otherwise a stored process time means
                // time of day, and no stored time means event based.
                if (editState == EntityEditState.New || item.ProcessPeriodically)
                {
                    ProcessType = ResourceExceptionRuleExProcessType.Continually;
                }
                else if (item.ProcessDateTime.HasValue)
                {
                    ProcessType = ResourceExceptionRuleExProcessType.TimeOfDay;
                }
                else
                {
                    ProcessType = ResourceExceptionRuleExProcessType.EventBased;
                }

                // With a stored time, that time and the rule's zone are used. Without one, zero
                // ticks and the region's default zone are used.
                if (item.ProcessDateTime.HasValue)
                {
                    ProcessTime = item.ProcessDateTime.Value;
                    // Assigned directly, so no TimeZone change is raised.
                    _timeZone = item.TimeZone.ToBaseWorldTimeZone();
                }
                else
                {
                    ProcessTime = new DateTime(0L);
                    _timeZone = SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone();
                }

                // Each flag setter rebuilds the process summary.
                ProcessOnDestinationArrive = item.ProcessOnDestinationArrive;
                ProcessOnRouteComplete = item.ProcessOnRouteComplete;
                ProcessOnRouteDepart = item.ProcessOnRouteDepart;
                ProcessOnRouteStart = item.ProcessOnRouteStart;
                ProcessOnStopArrive = item.ProcessOnStopArrive;
                ProcessOnStopCancel = item.ProcessOnStopCancel;
                ProcessOnStopDepart = item.ProcessOnStopDepart;
                ProcessOnStopResequence = item.ProcessOnStopResequence;
                ProcessOnDeviceDiagnostics = item.ProcessOnDeviceDiagnostics;
                ProcessOnPanicButton = item.ProcessOnPanicButton;
                ProcessOnRemoteVehicleShutdown = item.ProcessOnRemoteVehicleShutdown;

                if (item.Conditions != null)
                {
                    foreach (Common.Core.Models.ResourceExceptionRuleExCondition condition in item.Conditions)
                    {
                        // Each condition loads into the group of its type; the removal logic above
                        // keeps such a group present. The expression is converted to client form
                        // and becomes the group's only expression, so a second condition of the
                        // same type would replace the first. The tooltip list is then refreshed
                        // explicitly.
                        ParameterGroupViewModel parameterGroup = ParameterGroups.First(pg => pg.ConditionType == condition.Type);
                        List<Common.Core.Models.SimpleExpressionBase> clientExpressions =
                            ExpressionTool.ConvertToClientExpressionList(new List<Common.Core.Models.SimpleExpressionBase>() { condition.Expression });
                        parameterGroup.ExpressionsViewModel.Expressions = new Common.Core.Models.SimpleExpressionBase[] { clientExpressions[0] };
                        parameterGroup.UpdateStringViewModelExpressions();
                        // A clone keeps no server conditions, so PrepareItem marks all of its
                        // conditions Insert.
                        if (EditState != EntityEditState.Cloned)
                        {
                            parameterGroup.Condition = condition;
                        }
                    }
                }
            }

            if (item.SpecialFunction == null)
            {
                SelectedFunctionViewModel = null;
            }
            else
            {
                // This second lookup uses the saved rule rather than the default rule that the
                // RuleType setter used, so the saved function settings win.
                AddSpecialFunctionViewModel(item);
            }

            // Every non-new state rebuilds the full summary; a new rule shows only the general
            // page.
            if (EditState != EntityEditState.New)
            {
                PopulateDescriptorList(false);
            }
            else
            {
                PopulateDescriptorList(true);
            }

            // Allowed groups are recomputed from the final in-use flags.
            EnableAppropriateParameterGroups();
            // Loading does not count as an edit.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Copies the values of the view model into the given ResourceExceptionRuleEx.
        /// </summary>
        /// <param name="item">The ResourceExceptionRuleEx to fill.</param>
        public override void PrepareItem(ref Common.Core.Models.ResourceExceptionRuleEx item)
        {
            // Base fields are filled first, then this view model's values overwrite the item.
            base.PrepareItem(ref item);

            item.Identifier = Identifier;
            item.Description = Description;
            item.IsEnabled = IsEnabled;
            // Requires a character to be set.
            item.MapDisplayCharacter = _mapDisplayCharacter.Value;
            item.Color = Color;
            item.Type = RuleType;
            item.ProcessPeriodically = ProcessType == ResourceExceptionRuleExProcessType.Continually;

            if (ProcessType == ResourceExceptionRuleExProcessType.TimeOfDay)
            {
                // Only the time of day is kept: a ProcessTime of 14:30 on any day becomes 14:30
                // past tick zero.
                item.ProcessDateTime = new DateTime(ProcessTime.TimeOfDay.Ticks);
                item.TimeZone = (Common.Core.Models.WorldTimeZone)_timeZone;
            }
            else
            {
                item.ProcessDateTime = null;
            }

            // Event flags are stored only for event-based rules; any other mode saves them all as
            // false.
            if (ProcessType == ResourceExceptionRuleExProcessType.EventBased)
            {
                item.ProcessOnDestinationArrive = ProcessOnDestinationArrive;
                item.ProcessOnRouteComplete = ProcessOnRouteComplete;
                item.ProcessOnRouteDepart = ProcessOnRouteDepart;
                item.ProcessOnRouteStart = ProcessOnRouteStart;
                item.ProcessOnStopArrive = ProcessOnStopArrive;
                item.ProcessOnStopCancel = ProcessOnStopCancel;
                item.ProcessOnStopDepart = ProcessOnStopDepart;
                item.ProcessOnStopResequence = ProcessOnStopResequence;
                item.ProcessOnDeviceDiagnostics = ProcessOnDeviceDiagnostics;
                item.ProcessOnPanicButton = ProcessOnPanicButton;
                item.ProcessOnRemoteVehicleShutdown = ProcessOnRemoteVehicleShutdown;
            }
            else
            {
                item.ProcessOnDestinationArrive = false;
                item.ProcessOnRouteComplete = false;
                item.ProcessOnRouteDepart = false;
                item.ProcessOnRouteStart = false;
                item.ProcessOnStopArrive = false;
                item.ProcessOnStopCancel = false;
                item.ProcessOnStopDepart = false;
                item.ProcessOnStopResequence = false;
                item.ProcessOnDeviceDiagnostics = false;
                item.ProcessOnPanicButton = false;
                item.ProcessOnRemoteVehicleShutdown = false;
            }

            item.RequiresAcknowledgement = RequiresAcknowledgement;

            // Conditions are built in group order. A group with expressions updates its loaded
            // Condition or inserts a new one, and a group without expressions but with a loaded
            // Condition marks it for deletion. For example, a rule loaded with Route and Stop,
            // where Stop is cleared and Worker added, saves Route (Update), Worker (Insert), Stop
            // (Delete).
            List<Common.Core.Models.ResourceExceptionRuleExCondition> conditions = new List<Common.Core.Models.ResourceExceptionRuleExCondition>();
            foreach (ParameterGroupViewModel parameterGroup in ParameterGroups)
            {
                if (parameterGroup.HasExpressions)
                {
                    // The group's first expression is the composite root, and only that root is
                    // converted to server form.
                    var compositeExpression = parameterGroup.ExpressionsViewModel.Expressions[0] as Common.Core.Models.CompositeExpressionBase;
                    List<Common.Core.Models.SimpleExpressionBase> serverExpressions =
                        ExpressionTool.ConvertToServerExpressionList(new List<Common.Core.Models.SimpleExpressionBase>() { compositeExpression });

                    if (parameterGroup.Condition != null)
                    {
                        // The loaded condition object is updated in place, so whatever else it
                        // carries is kept.
                        parameterGroup.Condition.Expression = serverExpressions[0];
                        parameterGroup.Condition.Action = Common.Core.Models.ActionType.Update;
                        conditions.Add(parameterGroup.Condition);
                    }
                    else
                    {
                        Common.Core.Models.ResourceExceptionRuleExCondition condition = new Common.Core.Models.ResourceExceptionRuleExCondition()
                        {
                            Expression = serverExpressions[0],
                            Type = parameterGroup.ConditionType,
                            Action = Common.Core.Models.ActionType.Insert
                        };
                        conditions.Add(condition);
                    }
                }
                else if (parameterGroup.Condition != null)
                {
                    // Groups that Populate dropped from ParameterGroups are not visited, so they
                    // emit nothing.
                    parameterGroup.Condition.Action = Common.Core.Models.ActionType.Delete;
                    conditions.Add(parameterGroup.Condition);
                }
            }

            item.Conditions = conditions.ToArray();

            if (SelectedFunctionViewModel == null)
            {
                item.SpecialFunction = null;
            }
            else
            {
                // Every FunctionType the constructor creates has a case. Each case builds a new
                // model function from the matching concrete view model type.
                switch (SelectedFunctionViewModel.FunctionType)
                {
                    case ResourceExceptionRuleExFunctionType.RouteNetworkSpeedViolation:
                        {
                            var speedFunctionViewModel = SelectedFunctionViewModel as ResourceExceptionRuleExSpeedFunctionViewModel;
                            item.SpecialFunction = new Common.Core.Models.RouteNetworkSpeedViolationFunction()
                            {
                                OverLimitTolerance = speedFunctionViewModel.ModelSpeed,
                                MinimumDuration = speedFunctionViewModel.MinimumDuration
                            };
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.StaticSpeedViolation:
                        {
                            var speedFunctionViewModel = SelectedFunctionViewModel as ResourceExceptionRuleExSpeedFunctionViewModel;
                            item.SpecialFunction = new Common.Core.Models.StaticSpeedViolationFunction()
                            {
                                SpeedLimit = speedFunctionViewModel.ModelSpeed,
                                MinimumDuration = speedFunctionViewModel.MinimumDuration
                            };
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.NoGps:
                        item.SpecialFunction = new Common.Core.Models.NoGpsFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.GpsGap:
                        item.SpecialFunction = new Common.Core.Models.GpsGapFunction()
                        {
                            MaxDistanceWithoutGps = (SelectedFunctionViewModel as ResourceExceptionRuleExDistanceFunctionViewModel).ModelDistance
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.OutOfBoundsArriveDepart:
                        item.SpecialFunction = new Common.Core.Models.OutOfBoundsArriveDepartFunction()
                        {
                            StopRadius = (SelectedFunctionViewModel as ResourceExceptionRuleExDistanceFunctionViewModel).ModelDistance
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.OffPlannedCompleteTime:
                        item.SpecialFunction = new Common.Core.Models.OffPlannedCompleteTimeFunction()
                        {
                            TimeLimit = (SelectedFunctionViewModel as ResourceExceptionRuleExTimeSpanFunctionViewModel).TimeSpan
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.HOSPotentialDutyTimeViolation:
                        {
                            var dutyTimeViewModel = (ResourceExceptionRuleExPotentialHOSDutyTimeViolationViewModel)SelectedFunctionViewModel;
                            item.SpecialFunction = new Common.Core.Models.PotentialHOSDutyTimeViolationFunction()
                            {
                                PaidBreaksConsideredHosOffDuty = dutyTimeViewModel.PaidBreaksConsideredOffDuty,
                                UnpaidBreaksConsideredHosOffDuty = dutyTimeViewModel.UnpaidBreaksConsideredOffDuty
                            };
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.HOSPotentialDriveTimeViolation:
                        item.SpecialFunction = new Common.Core.Models.PotentialHOSDriveTimeViolationFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.HOSOnDutyWithoutActivityViolation:
                        item.SpecialFunction = new Common.Core.Models.HOSOnDutyWithoutActivityFunction()
                        {
                            TimeLimit = (SelectedFunctionViewModel as ResourceExceptionRuleExTimeSpanFunctionViewModel).TimeSpan
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.OutOfContact:
                        item.SpecialFunction = new Common.Core.Models.OutOfContactFunction()
                        {
                            TimeLimit = (SelectedFunctionViewModel as ResourceExceptionRuleExTimeSpanFunctionViewModel).TimeSpan
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.UnplannedStop:
                        item.SpecialFunction = new Common.Core.Models.StationaryResourceFunction()
                        {
                            TimeLimit = (SelectedFunctionViewModel as ResourceExceptionRuleExTimeSpanFunctionViewModel).TimeSpan
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.RoutePathDeviation:
                        item.SpecialFunction = new Common.Core.Models.RoutePathDeviationFunction()
                        {
                            DeviationLimit = (SelectedFunctionViewModel as ResourceExceptionRuleExDistanceFunctionViewModel).ModelDistance
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.GpsDistanceToLocation:
                        {
                            var locationsViewModel = SelectedFunctionViewModel as ResourceExceptionRuleExDistanceLocationsFunctionViewModel;
                            item.SpecialFunction = new Common.Core.Models.GpsDistanceToLocationFunction()
                            {
                                ViolationRadius = locationsViewModel.ModelDistance,
                                LocationEntityKeys = locationsViewModel.Locations.Select(l => l.EntityKey).ToArray()
                            };
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.UnplannedStopDistanceToLocation:
                        {
                            var locationsViewModel = SelectedFunctionViewModel as ResourceExceptionRuleExTimeSpanDistanceLocationsFunctionViewModel;
                            item.SpecialFunction = new Common.Core.Models.UnplannedStopDistanceToLocationFunction()
                            {
                                ViolationRadius = locationsViewModel.ModelDistance,
                                TimeLimit = locationsViewModel.TimeSpan,
                                LocationEntityKeys = locationsViewModel.Locations.Select(l => l.EntityKey).ToArray()
                            };
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.ServiceTimeDeviation:
                        {
                            var serviceTimeViewModel = SelectedFunctionViewModel as ResourceExceptionRuleExServiceTimeDeviationFunctionViewModel;
                            // Minutes become a TimeSpan: 15 gives 00:15:00.
                            item.SpecialFunction = new Common.Core.Models.ServiceableStopServiceTimeDeviationFunction()
                            {
                                MinimumVariance = TimeSpan.FromMinutes(serviceTimeViewModel.MinimumVariance),
                                VariancePercentage = serviceTimeViewModel.VariancePercentage
                            };
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.ServiceWindowDeviation:
                        {
                            var serviceWindowViewModel = SelectedFunctionViewModel as ResourceExceptionRuleExServiceWindowDeviationFunctionViewModel;
                            // Ignoring early arrivals forces the early buffer to zero. For
                            // example, 10 minutes entered with the flag set saves TimeSpan.Zero.
                            item.SpecialFunction = new Common.Core.Models.ProjectedServiceWindowDeviationFunction()
                            {
                                EarlyServiceWindowBuffer = serviceWindowViewModel.IgnoreEarlyArrivals
                                    ? TimeSpan.Zero
                                    : TimeSpan.FromMinutes(serviceWindowViewModel.EarlyServiceWindowBuffer),
                                IgnoreEarlyArrivals = serviceWindowViewModel.IgnoreEarlyArrivals,
                                LateServiceWindowBuffer = TimeSpan.FromMinutes(serviceWindowViewModel.LateServiceWindowBuffer)
                            };
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.DeviceLowBattery:
                        item.SpecialFunction = new Common.Core.Models.DeviceLowBatteryFunction()
                        {
                            Level = (SelectedFunctionViewModel as ResourceExceptionRuleExDeviceLowBatteryFunctionViewModel).Level
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.ExcessiveIdling:
                        item.SpecialFunction = new Common.Core.Models.ExcessiveIdlingFunction()
                        {
                            MinimumDuration = (SelectedFunctionViewModel as ResourceExceptionRuleExTimeSpanFunctionViewModel).TimeSpan
                        };
                        break;
                    case ResourceExceptionRuleExFunctionType.TelematicsAccessory:
                        {
                            var accessoryViewModel = SelectedFunctionViewModel as ResourceExceptionRuleExTelematicsAccessoryViewModel;
                            var accessoryFunction = new Common.Core.Models.TelematicsAccessoryFunction();
                            // An accessory must be selected, because its EntityKey is read
                            // directly.
                            accessoryFunction.TelematicsInputOutputAccessoryEntityKey = accessoryViewModel.SelectedTelematicsInputOutputAccessory.EntityKey;

                            // Both voltage flags mean Any; neither flag leaves SensorValue at its
                            // default.
                            if (accessoryViewModel.VoltageHighValue && accessoryViewModel.VoltageLowValue)
                            {
                                accessoryFunction.SensorValue = Common.Core.Models.AccessoryState.Any;
                            }
                            else if (accessoryViewModel.VoltageHighValue)
                            {
                                accessoryFunction.SensorValue = Common.Core.Models.AccessoryState.VoltageHigh;
                            }
                            else if (accessoryViewModel.VoltageLowValue)
                            {
                                accessoryFunction.SensorValue = Common.Core.Models.AccessoryState.VoltageLow;
                            }

                            accessoryFunction.GenerateWhileTraveling = accessoryViewModel.GenerateWhileTraveling;

                            var stopTypes = new List<Common.Core.Models.StopType>();
                            // Depot and stop types are saved only when stopped generation is on.
                            // Otherwise GenerateAtStops is empty and GenerateAtDepot keeps its
                            // default.
                            if (accessoryViewModel.GenerateWhileStopped)
                            {
                                accessoryFunction.GenerateAtDepot = accessoryViewModel.GenerateAtDepot;
                                if (accessoryViewModel.DiversionStop)
                                {
                                    stopTypes.AddIfUnique(Common.Core.Models.StopType.DiversionStop);
                                }

                                if (accessoryViewModel.MaintenanceStop)
                                {
                                    stopTypes.AddIfUnique(Common.Core.Models.StopType.MaintenanceStop);
                                }

                                if (accessoryViewModel.MidRouteDepotStop)
                                {
                                    stopTypes.AddIfUnique(Common.Core.Models.StopType.MidRouteDepotStop);
                                }

                                if (accessoryViewModel.BreakStop)
                                {
                                    stopTypes.AddIfUnique(Common.Core.Models.StopType.Break);
                                }

                                if (accessoryViewModel.LayoverStop)
                                {
                                    stopTypes.AddIfUnique(Common.Core.Models.StopType.LayoverStop);
                                }

                                if (accessoryViewModel.RestrictedStop)
                                {
                                    stopTypes.AddIfUnique(Common.Core.Models.StopType.RestrictedStop);
                                }

                                if (accessoryViewModel.RouteDelayStop)
                                {
                                    stopTypes.AddIfUnique(Common.Core.Models.StopType.RouteDelayStop);
                                }

                                if (accessoryViewModel.UnknownStop)
                                {
                                    stopTypes.AddIfUnique(Common.Core.Models.StopType.UnknownStop);
                                }
                            }

                            accessoryFunction.GenerateAtStops = stopTypes.ToArray();
                            item.SpecialFunction = accessoryFunction;
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.HarshAcceleration:
                        item.SpecialFunction = new Common.Core.Models.HarshAccelerationFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.HarshBraking:
                        item.SpecialFunction = new Common.Core.Models.HarshBrakingFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.HarshCornering:
                        item.SpecialFunction = new Common.Core.Models.HarshCorneringFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.RestrictedEquipmentHours:
                        {
                            var restrictedHoursViewModel = (ResourceExceptionRuleExEquipmentRestrictedHoursFunctionViewModel)SelectedFunctionViewModel;
                            item.SpecialFunction = new Common.Core.Models.RestrictedEquipmentHoursFunction() { Mode = restrictedHoursViewModel.SelectedMode };
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.RestrictedLocation:
                        item.SpecialFunction = new Common.Core.Models.RestrictedLocationFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.PanicButton:
                        item.SpecialFunction = new Common.Core.Models.PanicButtonFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.RemoteVehicleShutdown:
                        item.SpecialFunction = new Common.Core.Models.RemoteVehicleShutdownFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.DiagnosticTroubleCode:
                        {
                            var diagnosticTroubleCodeViewModel = (ResourceExceptionRuleExDiagnosticTroubleCodeViewModel)SelectedFunctionViewModel;
                            // Advanced mode saves the built criteria and no classifications. The
                            // other mode saves the checked classifications with duplicates removed
                            // and no criteria.
                            if (diagnosticTroubleCodeViewModel.UseAdvancedConfiguration)
                            {
                                item.SpecialFunction = new Common.Core.Models.DiagnosticTroubleCodeFunction()
                                {
                                    SelectedClassifications = new Common.Core.Models.DiagnosticTroubleCodeClassification[0],
                                    AdvancedCriteria = diagnosticTroubleCodeViewModel.CreateAdvancedCriteria(),
                                    UseAdvancedConfiguration = diagnosticTroubleCodeViewModel.UseAdvancedConfiguration
                                };
                            }
                            else
                            {
                                List<Common.Core.Models.DiagnosticTroubleCodeClassification> checkedItems = diagnosticTroubleCodeViewModel.GetCheckedItems();
                                item.SpecialFunction = new Common.Core.Models.DiagnosticTroubleCodeFunction()
                                {
                                    SelectedClassifications = checkedItems.Distinct().ToArray(),
                                    AdvancedCriteria = new Common.Core.Models.DiagnosticTroubleCodeCriteria[0]
                                };
                            }
                        }
                        break;
                    case ResourceExceptionRuleExFunctionType.SeatBeltViolation:
                        item.SpecialFunction = new Common.Core.Models.SeatBeltViolatioFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.NavClientSpeedViolation:
                        item.SpecialFunction = new Common.Core.Models.NavClientSpeedViolationFunction();
                        break;
                    case ResourceExceptionRuleExFunctionType.DeviceUnplugged:
                        item.SpecialFunction = new Common.Core.Models.DeviceUnpluggedFunction();
                        break;
                }
            }

            // Preparing the item clears the unsaved flag.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// A nested class holding a parameter group for display in the wizard page.
        /// </summary>
        public class ParameterGroupViewModel : Foundation.ViewModels.BaseViewModel
        {
            /// <summary>
            /// One selectable group in the wizard. It links an expressions editor, its summary
            /// descriptor, the loaded server condition, and the in-use and allowed flags that
            /// EnableAppropriateParameterGroups maintains.
            /// </summary>
            private Infrastructure.Presentation.Interfaces.IExpressionsViewModel _expressionsViewModel;
            private bool _isInUse;
            private bool _isAllowed;
            /// <summary>
            /// Property descriptor lists, one per condition type, used to build tooltip information
            /// for the descriptor.
            /// </summary>
            private ResourceExceptionRuleExRoutePropertyDescriptorList _routeList;
            private EquipmentPropertyDescriptorList _equipmentList;
            private EquipmentTypePropertyDescriptorList _equipmentTypeList;
            private WorkerPropertyDescriptorList _workerList;
            private ResourceExceptionRuleExStopPropertyDescriptorList _stopList;
            private ResourceExceptionRuleExServiceableStopPropertyDescriptorList _serviceableStopList;
            private ResourceExceptionRuleExNonServiceableStopPropertyDescriptorList _nonServiceableStopList;
            private ResourceExceptionRuleExMidRouteDepotStopPropertyDescriptorList _midRouteDepotStopList;
            private OrderPropertyDescriptorList _orderList;
            private LineItemPropertyDescriptorList _lineItemList;

            /// <summary>
            /// Constructor
            /// </summary>
            public ParameterGroupViewModel()
            {
                // A new group starts unused and allowed.
                _isInUse = false;
                _isAllowed = true;

                // The Unity container comes from the service locator. All ten lists are resolved
                // for every group, although UpdateStringViewModelExpressions reads only the one
                // matching ConditionType.
                var container = CommonServiceLocator.ServiceLocator.Current.GetInstance<IUnityContainer>();

                _routeList = container.Resolve<ResourceExceptionRuleExRoutePropertyDescriptorList>();
                _equipmentList = container.Resolve<EquipmentPropertyDescriptorList>();
                _equipmentTypeList = container.Resolve<EquipmentTypePropertyDescriptorList>();
                _workerList = container.Resolve<WorkerPropertyDescriptorList>();
                _stopList = container.Resolve<ResourceExceptionRuleExStopPropertyDescriptorList>();
                _serviceableStopList = container.Resolve<ResourceExceptionRuleExServiceableStopPropertyDescriptorList>();
                _nonServiceableStopList = container.Resolve<ResourceExceptionRuleExNonServiceableStopPropertyDescriptorList>();
                _midRouteDepotStopList = container.Resolve<ResourceExceptionRuleExMidRouteDepotStopPropertyDescriptorList>();
                _orderList = container.Resolve<OrderPropertyDescriptorList>();
                _lineItemList = container.Resolve<LineItemPropertyDescriptorList>();
            }

            /// <summary>
            /// Updates the StringViewModel based on the current Expressions
            /// </summary>
            public void UpdateStringViewModelExpressions()
            {
                // Requires an expressions descriptor and an editor. The editor's expressions are
                // copied into a new list before they are described.
                var viewModel = StringViewModel as ResourceExceptionRuleExExpressionsDescriptorViewModel;
                var expressions = new List<Common.Core.Models.SimpleExpressionBase>(this.ExpressionsViewModel.Expressions);

                // The list used follows ConditionType; a type without a case leaves
                // ExpressionInfoList unchanged.
                switch (ConditionType)
                {
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Route:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _routeList);
                        break;             
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Equipment:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _equipmentList);
                        break;
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.EquipmentType:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _equipmentTypeList);
                        break;
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Worker:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _workerList);
                        break;
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Stop:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _stopList);
                        break;
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.ServiceableStop:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _serviceableStopList);
                        break;
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.NonServiceableStop:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _nonServiceableStopList);
                        break;
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.MidRouteDepotStop:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _midRouteDepotStopList);
                        break;
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.Order:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _orderList);
                        break;
                    case Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType.LineItem:
                        viewModel.ExpressionInfoList = ExpressionsHelper.BuildToolTipExpressions(expressions, _lineItemList);
                        break;
                }
            }

            /// <summary>
            /// Gets/sets the Name property.
            /// </summary>
            public string Name { get; set; }

            /// <summary>
            /// Gets/sets the ReferencePage property.
            /// </summary>
            public ResourceExceptionRuleExWizardPage ReferencePage { get; set; }

            /// <summary>
            /// Gets/sets the ExpressionsViewModel property.
            /// </summary>
            public Infrastructure.Presentation.Interfaces.IExpressionsViewModel ExpressionsViewModel
            {
                get
                {
                    return _expressionsViewModel;
                }

                set
                {
                    // Assignment subscribes to the editor's PropertyChanged, so expression edits
                    // refresh the tooltip list. The value must not be null.
                    _expressionsViewModel = value;
                    _expressionsViewModel.PropertyChanged += expressionsViewModel_PropertyChanged;
                }
            }

            /// <summary>
            /// Gets/sets the ConditionType property.
            /// </summary>
            public Common.Core.Models.ResourceExceptionRuleExCondition.ConditionType ConditionType { get; set; }

            /// <summary>
            /// Gets/sets the Condition property.
            /// </summary>
            public Common.Core.Models.ResourceExceptionRuleExCondition Condition { get; set; }

            /// <summary>
            /// Gets/sets the StringViewModel property.
            /// </summary>
            public ResourceExceptionRuleExDescriptorViewModel StringViewModel { get; set; }

            /// <summary>
            /// Gets/sets the IsInUse property.
            /// </summary>
            public bool IsInUse
            {
                get
                {
                    return _isInUse;
                }

                set
                {
                    if (_isInUse != value)
                    {
                        _isInUse = value;
                        OnPropertyChanged("IsInUse");
                    }
                }
            }

            /// <summary>
            /// Gets/sets the IsAllowed property.
            /// </summary>
            public bool IsAllowed
            {
                get
                {
                    return _isAllowed;
                }

                set
                {
                    // Set by EnableAppropriateParameterGroups; CanNavigateNext reads it on the
                    // group-selection page.
                    if (_isAllowed != value)
                    {
                        _isAllowed = value;
                        OnPropertyChanged("IsAllowed");
                    }
                }
            }

            /// <summary>
            /// Returns whether the parameter group has expressions.
            /// </summary>
            public bool HasExpressions
            {
                get
                {
                    // True only when the first expression is a composite with at least one child.
                    // An empty composite root counts as no expressions, so NavigateNext removes
                    // the group's entry.
                    if (this.ExpressionsViewModel != null && this.ExpressionsViewModel.Expressions != null && (this.ExpressionsViewModel.Expressions.Count() > 0))
                    {
                        var firstExpression = this.ExpressionsViewModel.Expressions[0] as Common.Core.Models.CompositeExpressionBase;
                        if (firstExpression.Expressions != null && firstExpression.Expressions.Count() > 0)
                        {
                            return true;
                        }
                    }

                    return false;
                }
            }

            /// <summary>
            /// Handles the PropertyChanged event for the ExpressionsViewModel.
            /// </summary>
            private void expressionsViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
            {
                // Only a change to Expressions refreshes the tooltip list.
                if (e.PropertyName == "Expressions")
                {
                    UpdateStringViewModelExpressions();
                }
            }
        }
    }
}
