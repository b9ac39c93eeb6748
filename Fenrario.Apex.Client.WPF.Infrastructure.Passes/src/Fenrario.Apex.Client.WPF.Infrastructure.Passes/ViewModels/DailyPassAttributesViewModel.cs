using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class DailyPassAttributesViewModel : PassAttributesViewModel
    {
        #region Constants

        private const string _includeFilterExpressionID = "IncludeFilterExpression";

        private const string _excludeFilterExpressionID = "ExcludeFilterExpression";

        private const string _advancedFilterExpressionID = "AdvancedFilterExpression";

        #endregion

        #region Public Properties
        private bool _enforceRouteTemplates;

        /// <summary>
        /// Gets or sets if the service can stray from the assigned route template.
        /// </summary>
        /// <value>
        /// <c>true</c> if [enforce route templates]; otherwise, <c>false</c>.
        /// </value>
        public bool EnforceRouteTemplates
        {
            get { return _enforceRouteTemplates; }
            set
            {
                if (_enforceRouteTemplates != value)
                {
                    _enforceRouteTemplates = value;

                    OnPropertyChanged("EnforceRouteTemplates");
                }

                // This runs on every assignment, even when the value does not change, so the goal
                // always mirrors the flag: enforcing templates turns UseRouteTemplatesInCostFactor
                // off. Populate sets this before DailyRoutingGoalsViewModel.Populate, and that
                // order decides the final value if that call also writes the goal.
                DailyRoutingGoalsViewModel.UseRouteTemplatesInCostFactor = !value;
            }
        }

        /// <summary>
        /// Backing field for <see cref="OnlyCreateRoutesFromTemplates"/> property.
        /// </summary>
        private bool _onlyCreateRoutesFromTemplates;

        /// <summary>
        /// Gets or sets if orders are required to use a route template to be serviced.
        /// </summary>
        /// <value>
        /// <c>true</c> if [only create routes from templates]; otherwise, <c>false</c>.
        /// </value>
        public bool OnlyCreateRoutesFromTemplates
        {
            get { return _onlyCreateRoutesFromTemplates; }
            set
            {
                if (_onlyCreateRoutesFromTemplates != value)
                {
                    _onlyCreateRoutesFromTemplates = value;

                    // The rule is applied only when the flag changes to false. The
                    // AutoGenerateOrders setter does not check it.
                    if (!value)
                    {
                        // auto generate orders can only be true when OnlyCreateRoutesFromTemplates is true
                        AutoGenerateOrders = false;
                    }

                    OnPropertyChanged("OnlyCreateRoutesFromTemplates");
                }
            }
        }

        /// <summary>
        /// Gets or sets <see cref="RouteTemplateSetsChildrenViewModel"/>.
        /// Gets or sets the view model for the list of child viewable <see cref="RouteTemplateSet"/>.
        /// </summary>
        public IEntityChildrenViewModel<RouteTemplateSet> RouteTemplateSetsChildrenViewModel { get; private set; }

        /// <summary>
        /// Backing field for <see cref="AutoGenerateOrders"/> property.
        /// </summary>
        private bool _autoGenerateOrders;

        /// <summary>
        /// Gets or sets a value indicating whether [auto generate orders].
        /// </summary>
        /// <value>
        /// <c>true</c> if [auto generate orders]; otherwise, <c>false</c>.
        /// </value>
        public bool AutoGenerateOrders
        {
            get
            {
                return _autoGenerateOrders;
            }

            set
            {
                if (_autoGenerateOrders != value)
                {
                    _autoGenerateOrders = value;

                    OnPropertyChanged("AutoGenerateOrders");
                }
            }
        }

        public override string UsingMakeAllTimeWindowsMessage
        {
            get
            {
                return PassAttributesEditView.UsingMakeAllTimeWindowsRoutingMessage;
            }
        }

        /// <summary>
        /// Gets the daily routing goals view model.
        /// </summary>
        public DailyRoutingGoalsViewModel DailyRoutingGoalsViewModel { get; private set; }

        #endregion

        #region Private Properties

        private EntityEditState _editState { get; set; }

        private IEntityCache<RouteTemplateSet> _routeTemplateSetCache;

        /// <summary>
        /// The <see cref="IPassDataService"/>.
        /// </summary>
        private IPassDataService _passDataService;

        private string _cellSetLookupText = string.Empty;

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="DailyPassAttributesViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="customLogger">The customLogger.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="passDataService">The passDataService.</param>
        /// <param name="routingGoalsViewModel">The routing goals view model.</param>
        /// <param name="reloadOptionsViewModel">The reload options view model.</param>
        /// <param name="includeFiltersViewModel">The include filters view model.</param>
        /// <param name="excludeFiltersViewModel">The exclude filters view model.</param>
        /// <param name="advancedFiltersViewModel">The advanced filters view model.</param>
        /// <param name="breakTemplateDetailListViewModel">The break template viewModel</param>
        /// <param name="routeTemplateSetChildrenViewModel">The route template set children view model.</param>
        /// <param name="routeTemplateSetCache">The route template set cache.</param>
        /// <param name="multiDayRoutingOptionsViewModel">The multi day routing options view model.</param>
        public DailyPassAttributesViewModel(IUnityContainer container, ICustomLogger customLogger, IUserMessageService userMessageService, 
            IPassDataService passDataService, DailyRoutingGoalsViewModel routingGoalsViewModel, ReloadOptionsViewModel reloadOptionsViewModel,
            PassAttributesFiltersViewModel includeFiltersViewModel, PassAttributesFiltersViewModel excludeFiltersViewModel,
            PassAttributesAdvancedFiltersViewModel advancedFiltersViewModel, IEntityDetailListViewModel<BreakTemplate> breakTemplateDetailListViewModel, 
            IEntityChildrenViewModel<RouteTemplateSet> routeTemplateSetChildrenViewModel, IEntityCache<RouteTemplateSet> routeTemplateSetCache, 
            MultiDayRoutingOptionsViewModel multiDayRoutingOptionsViewModel)
            : base(container, customLogger, userMessageService, routingGoalsViewModel, reloadOptionsViewModel, includeFiltersViewModel, excludeFiltersViewModel,
                advancedFiltersViewModel, breakTemplateDetailListViewModel, multiDayRoutingOptionsViewModel)
        {
            // DailyRoutingGoalsViewModel is passed to the base constructor and also registered as
            // a child here.
            _routeTemplateSetCache = routeTemplateSetCache;
            _passDataService = passDataService;
            DailyRoutingGoalsViewModel = routingGoalsViewModel;
            AddChild(DailyRoutingGoalsViewModel);
            
            RouteTemplateSetsChildrenViewModel = routeTemplateSetChildrenViewModel;
            AddChild(routeTemplateSetChildrenViewModel);
        }

        #endregion

        #region Public Behavior

        /// <summary>
        /// Loads the common attributes through the base overload, then the daily ones. When
        /// dailyAttributes is null, IsDailyPass and every daily property keep their previous
        /// values.
        /// </summary>
        public void Populate(PassAttributes item, DailyPassAttributes dailyAttributes, EntityEditState editState)
        {
            Populate(item, editState);

            if (dailyAttributes != null)
            {
                // IsDailyPass is only ever set to true in this class.
                IsDailyPass = true;

                // OnlyCreateRoutesFromTemplates is assigned before AutoGenerateOrders. The stored
                // AutoGenerateOrders value therefore stays, even if it is true while this flag is
                // false.
                OnlyCreateRoutesFromTemplates = dailyAttributes.OnlyCreateRoutesFromTemplates;

                EnforceRouteTemplates = dailyAttributes.EnforceRouteTemplates;

                AutoGenerateOrders = dailyAttributes.AutoGenerateOrders;

                PreferEarlierDays = dailyAttributes.PreferEarlierDays;
                VisualRouteClustering = dailyAttributes.VisualRouteClustering;
                // Missing goals are replaced by a new object on the passed attributes themselves,
                // so the goals view model always receives an instance.
                if (dailyAttributes.Goals == null)
                {
                    dailyAttributes.Goals = new DailyRoutingGoals();
                }
                DailyRoutingGoalsViewModel.Populate(dailyAttributes.Goals);

                PopulateRouteTemplateSetChildrenViewModel(dailyAttributes.RouteTemplateSetEntityKeys);
            }
        }

        /// <summary>
        /// Unlike Populate, this dereferences dailyAttributes directly. It must not be null.
        /// </summary>
        public void Prepare(PassAttributes item, DailyPassAttributes dailyAttributes)
        {
            Prepare(item);

            dailyAttributes.OnlyCreateRoutesFromTemplates = OnlyCreateRoutesFromTemplates;

            dailyAttributes.EnforceRouteTemplates = EnforceRouteTemplates;

            dailyAttributes.AutoGenerateOrders = AutoGenerateOrders;

            dailyAttributes.PreferEarlierDays = PreferEarlierDays;
            dailyAttributes.VisualRouteClustering = VisualRouteClustering;

            if (dailyAttributes.Goals == null)
            {
                dailyAttributes.Goals = new DailyRoutingGoals();
            }
            DailyRoutingGoalsViewModel.Prepare(dailyAttributes.Goals);

            
            // The keys are collected in the order of the assigned list. No assigned sets gives an
            // empty array, not null.
            List<long> templatesKeys = new List<long>();
            foreach (RouteTemplateSet routeTemplateSet in RouteTemplateSetsChildrenViewModel.AssignedEntities)
            {
                templatesKeys.Add(routeTemplateSet.EntityKey);
            }

            dailyAttributes.RouteTemplateSetEntityKeys = templatesKeys.ToArray();
        }

        #endregion

        #region Presentation Behavior

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            // Goals are checked first, then the route template rule, then base validation. Only
            // the first failure is reported.
            ValidationResult result = DailyRoutingGoalsViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            // Routes limited to templates need at least one assigned route template set.
            if (OnlyCreateRoutesFromTemplates && RouteTemplateSetsChildrenViewModel.AssignedEntities.Count == 0)
            {
                return new ValidationResult(false, ProjectResources.InvalidNumberOfRouteTemplatesError);
            }

            return base.Validate();
        }

        /// <summary>
        /// Rebuilds both lists from scratch. Keys are resolved through EntityLookupTool, and the
        /// rest of the cache becomes the unassigned list.
        /// </summary>
        private void PopulateRouteTemplateSetChildrenViewModel(long[] keys)
        {
            // Both lists are cleared first so that entries from an earlier item do not remain.
            RouteTemplateSetsChildrenViewModel.UnassignedEntities.Clear();
            RouteTemplateSetsChildrenViewModel.AssignedEntities.Clear();

            // Add the assigned entities.
            if (keys != null)
            {
                // The looked-up sets are gathered first and then added in a single AddRange call
                // instead of one Add per set.
                var assignedEntities = new ObservableCollectionEx<RouteTemplateSet>();
                foreach (long key in keys)
                {
                    RouteTemplateSet routeTemplateSet = EntityLookupTool.LookupEntityByKey<RouteTemplateSet>(key, false, false);
                    assignedEntities.Add(routeTemplateSet);
                }

                RouteTemplateSetsChildrenViewModel.AssignedEntities.AddRange(assignedEntities, true);
            }
            
            // Add the left over cached entities as the unassigned entities.
            foreach (RouteTemplateSet routeTemplateSet in _routeTemplateSetCache.Cache)
            {
                // Membership is tested with Contains, which uses RouteTemplateSet equality.
                if (!RouteTemplateSetsChildrenViewModel.AssignedEntities.Contains(routeTemplateSet))
                {
                    RouteTemplateSetsChildrenViewModel.UnassignedEntities.Add(routeTemplateSet);
                }
            }
        }

        /// <summary>
        /// Retrieves whether the user has permission to save a <see cref="DailyPassTemplate"/>.
        /// </summary>
        /// <returns></returns>
        private static bool GetSavePermission()
        {
            return UserPermissions.Current.CanSave(typeof (DailyPassTemplate));
        }

        #endregion
    }
}
