using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Views;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels
{
    /// <summary>
    /// This is the view model for "Geo-Focused" service location list
    /// </summary>
    public class ServiceLocationEntityListViewModel : ServiceLocationListViewModel
    {
        /// <summary>
        /// NeedsAttention custom filter view key
        /// </summary>
        public static readonly Guid NeedsAttentionCannedViewKey = new Guid("4c1bb4a8-2e01-4b2e-89da-d8136c9dc49f");

        /// <summary>
        /// Modified Today custom filter view key
        /// </summary>
        public static readonly Guid ModifiedTodayCannedViewKey = new Guid("0e626aa9-c107-46d2-b936-150bb7d17ca9");

        /// <summary>
        /// The service locations list logger
        /// </summary>
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Check if the item is changed
        /// </summary>
        private bool _hasChanges;

        /// <summary>
        /// Indicates the caption of save command.
        /// </summary>
        private string _saveCommandCaption;

        /// <summary>
        /// Provides the constructor for collections service location list viewmodel.
        /// </summary>
        /// <param name="container">Represents the unity container.</param>
        /// <param name="entityDataService">Represents the entity data service.</param>
        /// <param name="serverPersistableDataService">Represents server persistable data service.</param>
        /// <param name="eventAggregator">Represents event aggregator to use use to subscribe and publish the events.</param>
        /// <param name="coreSettings">Represents core persistable settings to user to manage list configurations.</param>
        /// <param name="userMessageService">Represents the user message service</param>
        /// <param name="customLogger">Represents the logger.</param>
        public ServiceLocationEntityListViewModel(IUnityContainer container,
                                                  IEntityDataService<ServiceLocation> entityDataService,
                                                  ServerPersistableDataService serverPersistableDataService,
                                                  IEventAggregator eventAggregator,
                                                  CorePersistableSettings coreSettings,
                                                  IUserMessageService userMessageService,
                                                  ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            PageSize = 100;
            // This logger is resolved from the container rather than taken from customLogger,
            // which goes to the base. Naming it with GetType() logs under the runtime class.
            _logger = container.Resolve<ICustomLogger>();
            _logger.SetLoggerName(GetType());

            // delegate commands for Geocoder Panel
            NextServiceLocationCommand = new DelegateCommandEx(NextServiceLocationExecute, NextServiceLocationCanExecute);
            PreviousServiceLocationCommand = new DelegateCommandEx(PreviousServiceLocationExecute, PreviousServiceLocationCanExecute);
            SaveServiceLocationCommand = new DelegateCommandEx(SaveServiceLocationExecute, SaveServiceLocationCanExecute);
            RevertServiceLocationCommand = new DelegateCommandEx(RevertServiceLocationExecute, RevertServiceLocationCanExecute);
            EditServiceLocationAddressCommand = new DelegateCommandEx(EditServiceLocationAddressExecute, EditServiceLocationAddressCanExecute);
            ClearPolygonCommand = new DelegateCommandEx(ClearPolygonExecute, ClearPolygonCanExecute);
            // Every focus change clears HasChanges, whether or not the edits were saved.
            FocusItemChanged += OnFocusItemChanged;
#pragma warning disable 612
            // The caption is set directly because HasChanges starts false and its setter only acts
            // on a change, so it would never assign the initial caption.
            SaveCommandCaption = ProjectResources.SaveCommandAcceptCaption;
#pragma warning restore 612

            // Both canned views are registered before the active configuration is chosen.
            // DefaultViewConfigurationKey points at Needs Attention.
            AddCannedViewConfiguration(NeedsAttentionCannedViewKey, ProjectResources.NeedsAttentionViewConfigTitle, GetNeedsAttentionViewConfiguration());
            AddCannedViewConfiguration(ModifiedTodayCannedViewKey, ProjectResources.ModifiedTodayViewConfigTitle, GetModifiedTodayViewConfiguration());

            ActiveViewConfiguration = GetDefaultCannedViewConfiguration();
        }

        /// <summary>
        /// Provides the the event to notify that content of current service location is changed.
        /// </summary>
        public event EventHandler CurrentServiceLocationContentChanged;

        #region Properties

        /// <summary>
        /// Gets the NextServiceLocationCommand
        /// </summary>
        public ICommand NextServiceLocationCommand { get; private set; }

        /// <summary>
        /// Gets the PreviousServiceLocationCommand
        /// </summary>
        public ICommand PreviousServiceLocationCommand { get; private set; }

        /// <summary>
        /// Gets the SaveServiceLocationCommand
        /// </summary>
        public ICommand SaveServiceLocationCommand { get; private set; }

        /// <summary>
        /// Gets the RevertServiceLocationCommand
        /// </summary>
        public ICommand RevertServiceLocationCommand { get; private set; }

        /// <summary>
        /// Gets the EditServiceLocationAddressCommand
        /// </summary>
        public ICommand EditServiceLocationAddressCommand { get; private set; }

        /// <summary>
        /// Gets the ClearPolygonCommand
        /// </summary>
        public ICommand ClearPolygonCommand { get; private set; }

        /// <summary>
        /// Gets or sets the WebBrowserMapViewModel
        /// </summary>
        public WebBrowserMapViewModel WebBrowserMapViewModel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the service location has been changed.
        /// </summary>
        /// <remarks>We can't name this 'IsDirty' since 'IsDirty' is already used by the infrastructure</remarks>
        public bool HasChanges
        {
            get => _hasChanges;

            set
            {
                // The caption switches to Save when there are edits and back to Accept when clean.
                // Setting the same value does nothing.
                if (_hasChanges != value)
                {
                    _hasChanges = value;
                    if (_hasChanges)
                    {
                        SaveCommandCaption = ProjectResources.SaveCommandSaveCaption;
                    }
                    else
                    {
                        SaveCommandCaption = ProjectResources.SaveCommandAcceptCaption;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the save command caption.
        /// </summary>
        public string SaveCommandCaption
        {
            get => _saveCommandCaption;

            private set
            {
                // PropertyChanged is raised only on an actual change.
                if (_saveCommandCaption != value)
                {
                    _saveCommandCaption = value;
                    OnPropertyChanged(nameof(SaveCommandCaption));
                }
            }
        }

        #endregion Properties

        /// <summary>
        /// The current service location content changed
        /// </summary>
        /// <param name="options">The options</param>
        public void FireCurrentServiceLocationContentChanged(NavigateMapEventOption options)
        {
            // Marks the location dirty even when nobody is subscribed.
            HasChanges = true;
            if (CurrentServiceLocationContentChanged != null)
            {
                // With options, handlers get NavigateMapEventArgs asking for a Fit navigation and
                // must cast to read them. Otherwise they get plain EventArgs.
                if (options != null)
                {
                    NavigateMapEventArgs eventArgs = new NavigateMapEventArgs(NavigateMapEventArgs.NavigationType.Fit) { Options = options };
                    CurrentServiceLocationContentChanged(this, eventArgs);
                }
                else
                {
                    CurrentServiceLocationContentChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Returns true at once when nothing is dirty. With edits, a Yes answer reverts them from
        /// the server before allowing the move, and any other answer keeps the current location.
        /// </summary>
        public bool ShouldChangeToAnotherLocation()
        {
            bool shouldChange = true;
            if (HasChanges)
            {
                MessageBoxResult result = UserMessageService.AskQuestion(ProjectResources.VerifySaveChanges);
                shouldChange = result == MessageBoxResult.Yes;
                if (shouldChange)
                {
                    RevertServiceLocationCommand.Execute(null);
                }
            }

            return shouldChange;
        }

        #region Overrides

        #region Canned Filtering

        /// <summary>
        /// Gets the default canned view configuration guid key.
        /// </summary>
        protected override Guid DefaultViewConfigurationKey => NeedsAttentionCannedViewKey;

        /// <summary>
        /// Opening the selected item does nothing in this list, because the base behaviour is
        /// replaced with an empty body.
        /// </summary>
        protected override void OpenSelectedItemExecute()
        {
        }

        /// <summary>
        /// Canned views are rebuilt from their key, so Modified Today gets a fresh midnight cutoff
        /// each time. Unknown keys go to the base.
        /// </summary>
        protected override EntityViewConfiguration<ServiceLocation> BuildCannedViewConfiguration(Guid key, string name = null)
        {
            if (key == NeedsAttentionCannedViewKey)
            {
                return GetNeedsAttentionViewConfiguration();
            }

            if (key == ModifiedTodayCannedViewKey)
            {
                return GetModifiedTodayViewConfiguration();
            }

            return base.BuildCannedViewConfiguration(key, name);
        }

        protected override DataLoadResult GetData()
        {
            // A using statement accepts null, so nothing is created or disposed when performance
            // logging is off.
            using (PerformanceLogger.IsPerformanceLoggingEnabled ? new PerformanceLogger(new StackTrace().GetFrame(0), this) : null)
            {
                return base.GetData();
            }
        }

        /// <summary>
        /// Occurs when focus item changed.
        /// </summary>
        /// <param name="sender">Represents the sender.</param>
        /// <param name="e">Represents the instance containing the event data.</param>
        private void OnFocusItemChanged(object sender, EventArgs e)
        {
            HasChanges = false;
        }

        /// <summary>
        /// Gets the Needs Attention view configuration
        /// </summary>
        /// <returns>Needs Attention Filter</returns>
        private EntityViewConfiguration<ServiceLocation> GetNeedsAttentionViewConfiguration()
        {
            // Sort by reason needed attention first, keeps it stable when inline editing
            EntityViewConfiguration<ServiceLocation> configuration = ViewConfigurationTool.BuildCannedViewConfiguration<ServiceLocation>(NeedsAttentionCannedViewKey, ProjectResources.NeedsAttentionViewConfigTitle);
            configuration.SortingDetails.Clear();
            configuration.SortingDetails.Add(new SortingDetail { Property = nameof(ServiceLocation.GeocodeAttentionReason), Direction = SortingDetail.OrderType.Descending, ColumnIdentifier = "localized_geocode_attention_reason" });
            configuration.SortingDetails.Add(new SortingDetail { Property = nameof(ServiceLocation.Identifier), Direction = SortingDetail.OrderType.Ascending, ColumnIdentifier = "identifier" });
            // Keeps only locations whose GeocodeAttentionReason is not None.
            configuration.Expressions.Add(new AndExpression
            {
                Expressions = new SimpleExpressionBase[]
                {
                    new NotExpression<EqualToExpression> { PropertyName = nameof(ServiceLocation.GeocodeAttentionReason), Value = GeocodeAttentionReason.None, },
                }
            });

            return configuration;
        }

        /// <summary>
        /// Gets the Modified Today view configuration
        /// </summary>
        /// <returns>Modified Today Filter</returns>
        private EntityViewConfiguration<ServiceLocation> GetModifiedTodayViewConfiguration()
        {
            // Sort by most recently modified
            EntityViewConfiguration<ServiceLocation> configuration = ViewConfigurationTool.BuildCannedViewConfiguration<ServiceLocation>(ModifiedTodayCannedViewKey, ProjectResources.ModifiedTodayViewConfigTitle);
            configuration.SortingDetails.Clear();
            configuration.SortingDetails.Add(new SortingDetail { Property = nameof(ServiceLocation.ModifiedTime), Direction = SortingDetail.OrderType.Descending, ColumnIdentifier = "modified_time" });
            // The cutoff is today's midnight in UTC, not local time. At 20:00 in UTC-5 it is
            // already 01:00 UTC the next day, so only changes since 19:00 local count.
            DateTime midnightUtc = DateTime.UtcNow.Date;
            UserSession session = Container.Resolve<UserSession>();
            // Lists only the current user's edits that no longer need attention.
            configuration.Expressions.Add(new AndExpression
            {
                Expressions = new SimpleExpressionBase[]
                {
                    new GreaterThanOrEqualToExpression { PropertyName = nameof(ServiceLocation.ModifiedTime), Value = midnightUtc },
                    new EqualToExpression { PropertyName = nameof(ServiceLocation.ModifiedBy), Value = session.Username },
                    new EqualToExpression { PropertyName = nameof(ServiceLocation.GeocodeAttentionReason), Value = GeocodeAttentionReason.None },
                }
            });

            return configuration;
        }

        /// <summary>
        /// Determines if the Save command can execute
        /// </summary>
        /// <returns>Returns true if the Save command can execute</returns>
        private bool SaveServiceLocationCanExecute()
        {
            // Each time this query runs, it also raises a validation success or failure event on
            // the map, so WebBrowserMapViewModel must be set. Checks stop at the first failure.
            if (FocusedItem is null)
            {
                return false;
            }

            // Only a polygon override is validated. No override, or another kind, passes.
            if (FocusedItem.ServiceAreaOverride is ServicePolygon servicePolygon)
            {
                // This is checked first so the spatial tests below only see polygons with at least
                // three vertices. After ClearPolygonExecute the polygon has none, so Save stays
                // disabled until a new one is drawn.
                if (servicePolygon.Area.Points.Length < 3)
                {
                    WebBrowserMapViewModel.FireValidationFailureEvent(new ValidationFailureEventArgs(ProjectResources.NotEnoughVerticesCaption));
                    return false;
                }

                if (!servicePolygon.Area.ToSpatial().Contains(FocusedItem.Coordinate.ToSpatial()))
                {
                    WebBrowserMapViewModel.FireValidationFailureEvent(new ValidationFailureEventArgs(ProjectResources.CoordinateOutsideOfPolygonCaption));
                    return false;
                }

                if (!servicePolygon.Area.ToSpatial().IsSimple())
                {
                    WebBrowserMapViewModel.FireValidationFailureEvent(new ValidationFailureEventArgs(ProjectResources.PolygonIsNotSimpleCaption));
                    return false;
                }
            }

            WebBrowserMapViewModel.FireValidationSuccessEvent();
            return true;
        }

        /// <summary>
        /// Save the current service location content
        /// </summary>
        private void SaveServiceLocationExecute()
        {
            // The attention reason is cleared before the update is sent.
            FocusedItem.GeocodeAttentionReason = 0;
            HasChanges = false;
            // Focus is cleared while the update runs. If Update reports failure, the item is
            // refocused and marked dirty again so its edits are kept.
            ServiceLocation focusItem = FocusedItem;
            FocusedItem = null;
            if (!EntityDataService.Update(new List<ServiceLocation> { focusItem }))
            {
                FocusedItem = focusItem;
                HasChanges = true;
            }
        }

        /// <summary>
        /// Determines if the Revert command can execute
        /// </summary>
        /// <returns>Returns true if the Revert command can execute</returns>
        private bool RevertServiceLocationCanExecute()
        {
            return HasChanges;
        }

        /// <summary>
        /// Revert the current service location changes
        /// </summary>
        private void RevertServiceLocationExecute()
        {
            // Assumes ItemsSource is an ObservableCollectionEx. An index of -1, for an item not in
            // the list, leaves the list untouched below.
            ObservableCollectionEx<ServiceLocation> items = ItemsSource as ObservableCollectionEx<ServiceLocation>;
            int index = items.IndexOf(FocusedItem);

            // Get new and unmodified instance of the service location from the server. index/key by DomainEntity and not Uid because the
            // items retrieved by custom filters have invalid Uids
            var retrieved = EntityDataService.RetrieveEntityByKey(FocusedItem.EntityKey);

            // The fresh server copy replaces the list entry in place and becomes the focused item.
            if (retrieved != null)
            {
                if (index < items.Count && index >= 0)
                {
                    items[index] = retrieved;
                }

                FocusedItem = retrieved;
            }
            else
            {
                UserMessageService.ShowMessage(ProjectResources.ServiceLocationCouldNotBeRetrievedMessage);

                // The service location was deleted in the meantime.
                if (index < items.Count && index >= 0)
                {
                    items.RemoveAt(index);
                }

                // FocusedItem is still the old instance here. Only when it no longer needs
                // attention is the flag cleared and the next location shown.
                if (!ServiceLocationNeedsAttention(FocusedItem))
                {
                    HasChanges = false;
                    NextServiceLocationExecute();
                }
            }
        }

        /// <summary>
        /// Determines if the Next command can execute
        /// </summary>
        /// <returns>Returns true if the Next command can execute</returns>
        private bool NextServiceLocationCanExecute()
        {
            // if there is only one item, then should not enable the next
            ObservableCollectionEx<ServiceLocation> items = ItemsSource as ObservableCollectionEx<ServiceLocation>;
            return items != null && items.Count > 1;
        }

        /// <summary>
        /// Navigate to the next service location
        /// </summary>
        private void NextServiceLocationExecute()
        {
            // Navigation itself is done by subscribers of NavigateServiceLocationsEvent. This
            // method only publishes the direction.
            EventAggregator.GetEvent<NavigateServiceLocationsEvent>().Publish(ServiceLocationNavigationType.Next);
        }

        /// <summary>
        /// Determines if the Previous command can execute
        /// </summary>
        /// <returns>Returns true if the Previous command can execute</returns>
        private bool PreviousServiceLocationCanExecute()
        {
            // if there is only one item, then should not enable the Previous
            ObservableCollectionEx<ServiceLocation> items = ItemsSource as ObservableCollectionEx<ServiceLocation>;
            return items != null && items.Count > 1;
        }

        /// <summary>
        /// Navigate to the previous service location
        /// </summary>
        private void PreviousServiceLocationExecute()
        {
            EventAggregator.GetEvent<NavigateServiceLocationsEvent>().Publish(ServiceLocationNavigationType.Previous);
        }

        private bool EditServiceLocationAddressCanExecute()
        {
            return FocusedItem != null;
        }

        private void EditServiceLocationAddressExecute()
        {
            CurrentServiceLocationAddressEditView view = Container.Resolve<CurrentServiceLocationAddressEditView>();
            // The edit view works against this view model and its focused item.
            view.ViewModel.Setup(this);

            RegionTool.AddView(view, null);
        }

        /// <summary>
        /// Determines if the Clear Polygon command can execute
        /// </summary>
        /// <returns>Returns true if the Clear Polygon command can execute</returns>
        private bool ClearPolygonCanExecute()
        {
            // Only Advanced geofences that still hold at least one geofence coordinate can be
            // cleared.
            return FocusedItem != null && FocusedItem.GeofenceType == GeofenceType.Advanced && FocusedItem.GeofenceCoordinates != null &&
                       FocusedItem.GeofenceCoordinates.Length > 0;
        }

        /// <summary>
        /// Clear the current polygon to default - null
        /// </summary>
        private void ClearPolygonExecute()
        {
            // The override becomes an empty polygon rather than null. The map is redrawn first,
            // then told the polygon was cleared.
            HasChanges = true;
            Polygon polygon = new Polygon
            {
                Points = new Coordinate[0],
            };
            FocusedItem.ServiceAreaOverride = new ServicePolygon { Area = polygon };

            RedrawLocationEventArgs arg = new RedrawLocationEventArgs(FocusedItem);
            WebBrowserMapViewModel.FireRedrawLocationEvent(arg);
            WebBrowserMapViewModel.FirePolygonClearedEvent();
        }

        /// <summary>
        /// Clears the <see cref="FocusedItem"/> polygon if possible.
        /// </summary>
        public void ClearPolygon()
        {
            // Applies the same guard as the command, so a call with nothing to clear does nothing.
            if (ClearPolygonCanExecute())
            {
                ClearPolygonExecute();
            }
        }

        private bool ServiceLocationNeedsAttention(ServiceLocation location)
        {
            return location.GeocodeAttentionReason != GeocodeAttentionReason.None;
        }
    }

    #endregion Canned Filtering

    #endregion Overrides
}
