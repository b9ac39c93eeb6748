using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Printing;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using System.Windows.Controls;
using Microsoft.Practices.Prism;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Base.Temporal;
using ScoreboardViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Resources.RouteScoreboardView;
using DayOfWeek = System.DayOfWeek;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Interaction logic for RouteScoreboardView.xaml
    /// </summary>
    public partial class RouteScoreboardView : BaseView, ITitleBarContentView, ICloseableView
    {
        private IEventAggregator _eventAggregator = null;
        private bool _isViewUpToDate;
        private bool _initialLayoutUpdateDispatched;
        private bool _scrollChangedHandlerDispatched;

        #region Constructors

        public RouteScoreboardView(RouteScoreboardViewModel viewModel, IEventAggregator eventAggregator)
        {
            // The view model must be set before the header caption is built, because
            // CreateHeaderCaption reads ScoreboardType from it.
            ViewModel = viewModel;
            ViewModel.TitleInfo.Title = ProjectResources.RouteScoreboardTitle;

            InitializeComponent();

            // Save our EventAggregator reference here so we can unsubscribe from it in Close()
            _eventAggregator = eventAggregator;
            // Register to be notified when the configuration changes so we can refresh the view
            _eventAggregator.GetEvent<ScoreboardConfigurationUpdatedEvent>().Subscribe(HandleScoreboardConfigurationUpdated);
            _eventAggregator.GetEvent<ScoreboardContentChangedEvent>().Subscribe(HandleScoreboardContentChanged);
            _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Subscribe(HandleRoutingSessionContextChanged);
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(HandlePlanningSessionContextChanged);

            _isViewUpToDate = false;

            // Initial setup of the view.  Don't do this in the constructor because it needs to happen after databinding has set the view model.
            this.Loaded += OnLoaded;

            // The header row is added after InitializeComponent because ScoreboardItemsHeader
            // exists only from that point.
            var headerCaption = CreateHeaderCaption();
            ScoreboardItemsHeader.Children.Add(headerCaption);
            ViewModel.HeaderViewModels.Add(headerCaption.ViewModel);
        }

        #endregion Constructors

        #region Properties

        public RouteScoreboardViewModel ViewModel
        {
            get
            {
                return this.DataContext as RouteScoreboardViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Populates the view from an already constructed configuration.
        /// This method allows the detail view to be created in realtime whenever it's displayed.
        /// </summary>
        /// <param name="configuration">the configuration of scoreboard items</param>
        public void Populate(ScoreboardConfiguration configuration)
        {
            ViewModel.Populate(configuration);
        }

        /// <summary>
        /// Cleanly closes the view, including all pointers to any ViewModel.
        /// This should never result in backwards flowing DataContext assignments.
        /// </summary>
        public override void Close()
        {
            // Dispose the underlying viewmodel
            this.ViewModel.Dispose();

            // Unhook the DataContext setter and all registered events
            if (_eventAggregator != null)
            {
                // These unsubscribe the same handlers subscribed in the constructor; a handler
                // left subscribed would keep this view reachable from the aggregator.
                _eventAggregator.GetEvent<ScoreboardConfigurationUpdatedEvent>().Unsubscribe(HandleScoreboardConfigurationUpdated);
                _eventAggregator.GetEvent<ScoreboardContentChangedEvent>().Unsubscribe(HandleScoreboardContentChanged);
                _eventAggregator.GetEvent<RoutingSessionContextChangedEvent>().Unsubscribe(HandleRoutingSessionContextChanged);
                _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(HandlePlanningSessionContextChanged);
            }
            base.Close();
        }

        private RouteScoreboardItemView CreateHeaderCaption()
        {
            var totalCaption = ProjectResources.TotalCaption;
            var minimumCaption = ProjectResources.MinimumCaption;
            var maximumCaption = ProjectResources.MaximumCaption;
            var averageCaption = ProjectResources.AverageCaption;
            if (ViewModel.ScoreboardType == RouteScoreboardType.Strategic)
            {
                // Do not add minimum, maximum, average headings if this is a territory scoreboard
                minimumCaption = String.Empty;
                maximumCaption = String.Empty;
                averageCaption = String.Empty;
            }
            var headerCaption = new RouteScoreboardItemView { ViewModel = new RouteScoreboardItemViewModel(null) { Title = String.Empty, Value = totalCaption, Minimum = minimumCaption, Maximum = maximumCaption, Average = averageCaption } };
            var filterTitle = ViewModel.GetHeaderViewModelFilterTitle();
            // The title is set only when at least one day is selected. With no selection the
            // header keeps an empty title.
            ViewModel.SelectedDaysOfTheWeekList.ToList().ForEach(dow =>
                {
                    headerCaption.ViewModel.DayOfWeekValues[dow.ToMondayBasedIndex()] = dow;
                    headerCaption.ViewModel.Title = filterTitle;
                });
            headerCaption.FontWeight = System.Windows.FontWeights.UltraBold;
            return headerCaption;
        }

        /// <summary>
        /// Updates the view only if it is currently visible and has not been recently updated.
        /// Otherwise, set a flag so the view will be updated the next time it is displayed.
        /// </summary>
        private void UpdateView()
        {
            // Not visible or already current: nothing is queued.
            if (IsVisible && !_isViewUpToDate)
            {
                // Load the UI in the background to avoid blocking the Dispatcher.
                Dispatcher.BeginInvoke((Action)UpdateViewInBackground, System.Windows.Threading.DispatcherPriority.Background, null);

                // Avoid updating the view excessively by allowing the preceding method to check if the view is outdated before actually queuing the update
                _isViewUpToDate = true;
            }
        }

        /// <summary>
        /// Performs the UI update asynchronously (call it using BeginInvoke), after first confirming the the previous update is complete (also asynchronous).
        /// </summary>
        private void UpdateViewInBackground()
        {
            // Remove all existing views
            ScoreboardItemsPanel.Children.Clear();
            // The panel is reset to horizontal on each rebuild; the header and layout logic treat
            // vertical orientation as having no columns.
            ScoreboardItemsPanel.SetValue(WrapPanel.OrientationProperty, Orientation.Horizontal);

            foreach (var item in ViewModel.DisplayedItemViewModels)
            {
                // Create the view and attach the viewmodel
                var itemView = new RouteScoreboardItemView { ViewModel = item };
                // Add the view to the panel
                ScoreboardItemsPanel.Children.Add(itemView);
            }
            // Layout is forced here so the panel's column count reflects the new children before
            // the header is matched to it.
            ScoreboardItemsPanel.UpdateLayout();
            // Null args bypass the WidthChanged check, so the header is always realigned after a
            // rebuild.
            UpdateScoreboardItemHeader(null, null);
        }

        /// <summary>
        /// Builds a printable document of the scoreboard and shows it in a preview dialog.
        /// </summary>
        private void PrintClick(object sender, RoutedEventArgs e)
        {
            var link = new SimpleLink
            {
                DetailCount = 1,
                DetailTemplate = (DataTemplate)this.Resources["scoreboardItemTemplate"],
                PageFooterTemplate = (DataTemplate)Application.Current.TryFindResource("pageFooterTemplate"),
                PageHeaderTemplate = (DataTemplate)this.Resources["scoreboardHeaderTemplate"]
            };

            var previewControl = new DocumentPreviewControl();
            previewControl.SetValue(System.Windows.Controls.Grid.IsSharedSizeScopeProperty, true);
            previewControl.DocumentSource = link;

            // The handler is attached before CreateDocument, which is what raises CreateDetail.
            link.CreateDetail += CreateDetail;
            // Three or more day columns are printed in landscape for width.
            if (ViewModel.SelectedDaysOfTheWeekList.Count >= 3)
            {
                link.Landscape = true;
            }
            link.CreateDocument(true);

            var printView = new RouteScoreboardPrintView(previewControl);
            printView.DataContext = new BaseDialogViewModel(ViewModel.TitleInfo);
            printView.ViewModel = ViewModel;
            RegionTool.AddView(printView, null);
        }

        /// <summary>
        /// Supplies the header row and the displayed items as the data of the printed detail area.
        /// </summary>
        private void CreateDetail(object sender, CreateAreaEventArgs e)
        {
            var printItems = new ObservableCollectionEx<RouteScoreboardItemViewModel>();
            // A fresh header is built for the printout, but it copies the first on-screen header's
            // value and title so that both match.
            var headerViewModel = CreateHeaderCaption().ViewModel;
            if (ViewModel.HeaderViewModels.Any())
            {
                headerViewModel.Value = ViewModel.HeaderViewModels[0].Value;
                headerViewModel.Title = ViewModel.HeaderViewModels[0].Title;
            }
            printItems.Add(headerViewModel);
            printItems.AddRange(ViewModel.DisplayedItemViewModels, false);
            e.Data = printItems;
        }
        #endregion Methods

        #region Handler Methods

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            UpdateView();
            ScoreboardItemsPanel.SizeChanged += ScoreboardItemsPanelSizeChanged;
            ScoreboardScrollViewer.ScrollChanged += ScoreboardScrollViewerScrollChanged;
        }

        private void ScoreboardItemsPanelSizeChanged(object sender, SizeChangedEventArgs e)
        {
            UpdateScoreboardItemHeader(sender, e);
        }

        private void RouteScoreboardViewLayoutUpdated(object sender, EventArgs e)
        {
            // This runs only once: it bails while the panel is vertical or has zero size, then
            // unsubscribes itself after the first usable layout pass.
            if (_initialLayoutUpdateDispatched)
            {
                return;
            }
            if (ScoreboardItemsPanel.Orientation == Orientation.Vertical)
            {
                return;
            }
            if (Math.Abs(ScoreboardItemsPanel.ActualHeight) < 0.001 || Math.Abs(ScoreboardItemsPanel.ActualWidth) < 0.001)
            {
                return;
            }

            _initialLayoutUpdateDispatched = true;
            // The width is set on a later UI callback rather than inside the layout pass that
            // triggered it.
            ThreadHelper.RunInBackground(() =>
                {
                    ThreadHelper.RunOnUI(() =>
                        {
                            ScoreboardItemsPanel.MinWidth = ScoreboardScrollViewer.ActualWidth;
                        });
                }, false);
            this.LayoutUpdated -= RouteScoreboardViewLayoutUpdated;
        }

        private void ScoreboardScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Only rightward horizontal scrolling counts. The flag folds a burst of scroll events
            // into one idle-priority width update.
            if (e.HorizontalChange > 0d && !_scrollChangedHandlerDispatched)
            {
                _scrollChangedHandlerDispatched = true;
                ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.ApplicationIdle, () =>
                    {
                        // The flag is cleared before the width is set, so scrolling after this
                        // point can queue a fresh update.
                        _scrollChangedHandlerDispatched = false;
                        ScoreboardItemsPanel.MinWidth = ScoreboardItemsHeader.ActualWidth;
                    });
            }
        }

        /// <summary>
        /// Catches configuration update events and updates the parts of the viewmodel that are directly bound to or relate to the scoreboard's shape or appearance
        /// </summary>
        /// <param name="o">the event payload</param>
        private void HandleScoreboardConfigurationUpdated(Object o)
        {
            var configuration = o as ScoreboardConfiguration;
            // All instances share the event aggregator, so updates for another scoreboard's
            // configuration are ignored.
            if (configuration != null && configuration.Identifier == ViewModel.ScoreboardConfiguration.Identifier) // only process if this update applies to this view instance
            {
                ViewModel.Populate(configuration);
                ViewModel.RecalculateSummaryOnSelectionChange();
                // The flag is cleared first; otherwise UpdateView would treat the view as current
                // and skip the rebuild.
                _isViewUpToDate = false;
                UpdateView();
            }
        }

        private void HandleScoreboardContentChanged(Object o)
        {
            UpdateScoreboardItemHeader(o, null);
        }

        private void HandleRoutingSessionContextChanged(Object o)
        {
            HandleSessionContextChanged();
        }

        private void HandlePlanningSessionContextChanged(Object o)
        {
            HandleSessionContextChanged();
        }

        private void HandleSessionContextChanged()
        {
            ComboBoxEdit daysOfTheWeekComboBoxEdit = this.TryFindResource("DaysOfTheWeekCheckDropdown") as ComboBoxEdit;
            DailyRoutingSession currentDailySession = null;
            if (RoutingSessionContext.Current != null && ViewModel.ScoreboardType == RouteScoreboardType.Daily) // we only process DailyRoutingSession changes in the daily scoreboard
            {
                currentDailySession = RoutingSessionContext.Current.Session;
            }
            StrategicRoutingSession currentStrategicSession = null;
            if (PlanningSessionContext.Current != null && ViewModel.ScoreboardType == RouteScoreboardType.Strategic) // we only process PlanningSessionContext changes in the strategic scoreboard
            {
                currentStrategicSession = PlanningSessionContext.Current.Session;
            }

            // Here we do the following:
            // If the previous session covered more than one day, we save the current day of week selection and the previous business days.
            // We then remove all days that are not in play from the selection after the filters are reinitialized to trigger a binding refresh.
            //  Ex. Selected W-F last session but next session is W-Sat, we keep W-F selected and then remove Sat from the selection
            if (ViewModel.ScoreboardType == RouteScoreboardType.Daily && ViewModel.PrevDailySession != null && ViewModel.PrevDailySession.NumberOfTimeUnits > 1 && currentDailySession != null)
            {
                ViewModel.ManifestViewSettings.ScoreboardDayOfWeekFilter = ViewModel.SelectedDaysOfTheWeekList.ToList();
                ViewModel.ManifestViewSettings.LastSessionBusinessDays = ViewModel.PrevDailySession.BusinessWeekValue;
            }

            if (ViewModel.ScoreboardType == RouteScoreboardType.Strategic && ViewModel.PrevStrategicSession != null && currentStrategicSession != null)
            {
                ViewModel.ManifestViewSettings.ScoreboardDayOfWeekFilter = ViewModel.SelectedDaysOfTheWeekList.ToList();
                ViewModel.ManifestViewSettings.LastSessionBusinessDays = ViewModel.PrevStrategicSession.BusinessWeekValue;
            }

            List<Object> previousDayOfWeekSelection = new List<Object>();

            // Clear the Days of the week dropdown when creating My Routes in the Daily Planner.
            if (daysOfTheWeekComboBoxEdit != null && currentDailySession != null && currentDailySession.NumberOfTimeUnits == 1)
            {
                daysOfTheWeekComboBoxEdit.SelectedItems.Clear();
            }
            // Resetting the Days of the Week for a Push Button Routes/NonTemplatedRoute.
            else if (daysOfTheWeekComboBoxEdit != null && currentDailySession != null && ViewModel.ManifestViewSettings.LastSessionBusinessDays != currentDailySession.BusinessWeekValue)
            {
                // Remove any day filters that are no longer valid ex. Sat is removed in favor of Thurs and Fri
                daysOfTheWeekComboBoxEdit.SelectedItems.ToList().ForEach(si =>
                {
                    if (!currentDailySession.BusinessWeekValue.ToBaseDayOfWeekFlags().IsSet((DayOfWeek)si))
                    {
                        daysOfTheWeekComboBoxEdit.SelectedItems.Remove(si);
                    }
                });
                // This is captured before InitializeDaysAndWeekFilters resets the filters, then
                // re-added afterwards so that binding refreshes with the surviving days.
                previousDayOfWeekSelection = daysOfTheWeekComboBoxEdit.SelectedItems.ToList();
            }
            
            // When neither branch ran, the saved list is empty and the AddRange below adds
            // nothing.
            ViewModel.InitializeDaysAndWeekFilters();
            if (daysOfTheWeekComboBoxEdit != null)
            {
                daysOfTheWeekComboBoxEdit.SelectedItems.AddRange(previousDayOfWeekSelection);
            }
        }

        /// <summary>
        /// Updates the ViewModel as the WrapPanel width changes.
        /// Assures that each item view in the WrapPanel will have the same width.
        /// Assures that scoreboard item headers line up with the associated item column
        /// </summary>
        /// <param name="o">the object generating the event</param>
        /// <param name="args">event specific arguments</param>
        private void UpdateScoreboardItemHeader(Object o, SizeChangedEventArgs args)
        {
            // A null args means a direct call, which always proceeds. Size events proceed only
            // when the width changed, because height changes do not affect the column count.
            if (args != null && !args.WidthChanged)
            {
                return;
            }

            if (ScoreboardItemsPanel.Children.Count > 0)
            {
                ThreadHelper.RunOnUI(System.Windows.Threading.DispatcherPriority.Input, () =>
                    {
                        if (ScoreboardItemsPanel.Orientation == Orientation.Vertical)
                        {
                            // The header view and its view model share an index. The view model is
                            // removed first, while the child count still gives the right index.
                            while (ScoreboardItemsHeader.Children.Count > 1) // leave the first item for the label row
                            {
                                ViewModel.HeaderViewModels.RemoveAt(ScoreboardItemsHeader.Children.Count - 1);
                                ScoreboardItemsHeader.Children.RemoveAt(ScoreboardItemsHeader.Children.Count - 1);
                            }
                        }
                        else
                        {
                            // The header is rebuilt only when the column count changes and is
                            // positive. This keeps one header caption per column, with
                            // HeaderViewModels in step with ScoreboardItemsHeader.Children.
                            int numColumns = ScoreboardItemsPanel.NumColumns;
                            if (numColumns > 0 && numColumns != ScoreboardItemsHeader.Children.Count)
                            {
                                ScoreboardItemsHeader.Children.Clear();
                                ViewModel.HeaderViewModels.Clear();
                                while (ScoreboardItemsHeader.Children.Count < numColumns)
                                {
                                    var headerCaption = CreateHeaderCaption();
                                    ScoreboardItemsHeader.Children.Add(headerCaption);
                                    ViewModel.HeaderViewModels.Add(headerCaption.ViewModel);
                                }
                            }
                        }
                    });
            }
        }

        #endregion Handler Methods

        #region ITitleBarExtendable

        public object TitleBarContent
        {
            get
            {
                return null;
            }
        }

        public object TitleBarButtonExtension
        {
            get
            {
                ComboBoxEdit daysOfTheWeekComboBoxEdit = this.TryFindResource("DaysOfTheWeekCheckDropdown") as ComboBoxEdit;
                ComboBoxEdit cycleWeeksComboBoxEdit = this.TryFindResource("CycleWeeksCheckDropdown") as ComboBoxEdit;
                ComboBoxEdit aggregationTypeDropdown = this.TryFindResource("AggregationTypeDropdown") as ComboBoxEdit;
                Button annualizeButton = this.TryFindResource("AnnualizeButton") as Button;
                Button toggleSelectedRoutesOnlyButton = this.TryFindResource("ToggleSelectedRoutesOnlyButton") as Button;
                Button customizeButton = this.TryFindResource("CustomizeButton") as Button;
                Button printButton = this.TryFindResource("PrintButton") as Button;
                StackPanel titleBarButtons = this.TryFindResource("TitleBarButtons") as StackPanel;

                if (customizeButton != null && printButton != null && titleBarButtons != null && annualizeButton != null && toggleSelectedRoutesOnlyButton != null && daysOfTheWeekComboBoxEdit != null && cycleWeeksComboBoxEdit != null && aggregationTypeDropdown != null)
                {
                    // setup databinding
                    Binding daysOfTheWeekComboBoxDataContextBinding = new Binding
                    {
                        Source = ViewModel
                    };
                    daysOfTheWeekComboBoxEdit.SetBinding(DataContextProperty, daysOfTheWeekComboBoxDataContextBinding);

                    Binding cycleWeeksComboBoxDataContextBinding = new Binding
                    {
                        Source = ViewModel
                    };
                    cycleWeeksComboBoxEdit.SetBinding(DataContextProperty, cycleWeeksComboBoxDataContextBinding);

                    Binding aggregationTypeDropdownDataContextBinding = new Binding
                    {
                        Source = ViewModel
                    };
                    aggregationTypeDropdown.SetBinding(DataContextProperty, aggregationTypeDropdownDataContextBinding);

                    Binding annualizeToggleCommandBinding = new Binding
                    {
                        Path = new System.Windows.PropertyPath("ToggleAnnualizeTotalsCommand"),
                        Source = ViewModel
                    };
                    annualizeButton.SetBinding(Button.CommandProperty, annualizeToggleCommandBinding);

                    Binding toggleSelectedRoutesOnlyCommandBinding = new Binding
                    {
                        Path = new System.Windows.PropertyPath("ToggleSelectedRoutesOnlyCommand"),
                        Source = ViewModel
                    };
                    toggleSelectedRoutesOnlyButton.SetBinding(Button.CommandProperty, toggleSelectedRoutesOnlyCommandBinding);
                    toggleSelectedRoutesOnlyButton.ToolTip = ViewModel.ScoreboardType == RouteScoreboardType.Daily ? ScoreboardViewResources.ToggleSelectedRoutesOnlyButtonTooltip : ScoreboardViewResources.ToggleSelectedRoutesTerritoriesOnlyButtonTooltip;

                    Binding configureScoreboardCommandBinding = new Binding
                    {
                        Path = new System.Windows.PropertyPath("ConfigureScoreboardCommand"),
                        Source = ViewModel
                    };
                    customizeButton.SetBinding(Button.CommandProperty, configureScoreboardCommandBinding);

                    // The property can be read more than once. The bindings are reapplied on each
                    // read, but the buttons are added only when the panel is empty, so they never
                    // appear twice. Add order is display order.
                    if (titleBarButtons.Children.Count == 0)
                    {
                        if (ViewModel.ScoreboardType == RouteScoreboardType.Strategic)
                        {
                            // Insert Annualize Button
                            titleBarButtons.Children.Add(annualizeButton);
                        }
                        if (!ViewModel.HideSelectedRoutesOnlyOption)
                        {
                            titleBarButtons.Children.Add(toggleSelectedRoutesOnlyButton);
                        }
                        titleBarButtons.Children.Add(customizeButton);
                        titleBarButtons.Children.Add(printButton);
                        titleBarButtons.Children.Add(daysOfTheWeekComboBoxEdit);
                        if (ViewModel.ScoreboardType == RouteScoreboardType.Strategic)
                        {
                            // Insert Week and Type
                            titleBarButtons.Children.Add(cycleWeeksComboBoxEdit);
                            titleBarButtons.Children.Add(aggregationTypeDropdown);
                        }
                    }

                    return titleBarButtons;
                }
                // If any resource is missing, nothing is placed in the title bar.
                return null;
            }
        }

        #endregion ITitleBarExtendable
    }

    public class RouteScoreboardPrintView : BaseDialogView
    {
        private DocumentPreviewControl _content;

        public RouteScoreboardViewModel ViewModel { get; set; }

        public RouteScoreboardPrintView(DocumentPreviewControl content)
        {
            this.IsResizingAllowed = true;

            this.Loaded += RouteScoreboardPrintView_Loaded;

            _content = content;
        }

        void RouteScoreboardPrintView_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            this.Content = _content;
        }
    }
}
