/*
 * Shows a territory scoreboard as item views in a wrapping panel, with a row of column-caption
 * headers above it that is kept matched to the panel's column count, and builds a landscape print
 * preview of the same items. The constructor sets the view model, subscribes to three aggregator
 * events and seeds one header; Loaded runs the first rebuild and attaches the size and scroll
 * handlers. Header children and the view model's HeaderViewModels are treated as parallel lists,
 * always added to or cleared together. Close disposes the view model and drops the event
 * subscriptions.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Data;
    using System.Windows.Media;
    using System.Windows.Threading;

    using DevExpress.Xpf.Printing;

    using Microsoft.Practices.Prism.Events;
    using Fenrario.Apex.Client.WPF.Foundation;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
    using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

    using TerritoryScoreboardViewResources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources.TerritoryScoreboardView;

    /// <summary>
    /// Interaction logic for TerritoryScoreboardView.xaml.
    /// </summary>
    public partial class TerritoryScoreboardView : BaseView, ITitleBarContentView, ICloseableView
    {
        /// <summary>
        /// The event aggregator.
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// A flag to force updates after data has been changed
        /// </summary>
        private bool _isViewUpToDate;

        /// <summary>
        /// Whether or not the initial layout update has been filtered through the background.
        /// </summary>
        private bool _initialLayoutUpdateDispatched;

        /// <summary>
        /// Whether or not the scroll changed handler has been disptached.
        /// </summary>
        private bool _scrollChangedHandlerDispatched;

        /// <summary>
        /// The default value for the highlighed Scoreboard button border brush.
        /// </summary>
        private Brush _defaultSelectedTerritoriesOnlyButtonBorderBrush;

        /// <summary>
        /// Background of the toggle button as captured at construction, restored by
        /// UpdateForSelectedTerritoriesOnly when the selected-only mode is switched off; null means
        /// there is nothing to restore.
        /// </summary>
        private Brush _defaultSelectedTerritoriesOnlyButtonBorderBackground;

        /// <summary>
        /// Initializes a new instance of the <see cref="TerritoryScoreboardView"/> class.
        /// </summary>
        /// <param name="viewModel">The view model.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        public TerritoryScoreboardView(TerritoryScoreboardViewModel viewModel, IEventAggregator eventAggregator)
        {
            // DataContext is set before InitializeComponent, so bindings in the XAML resolve
            // against the view model as soon as the elements are created.
            this.ViewModel = viewModel;
            this.ViewModel.TitleInfo.Title = TerritoryScoreboardViewResources.TerritoryScoreboardTitle;
            // Must run before the ScoreboardItemsHeader, ScoreboardItemsPanel and resource lookups
            // below, which depend on the elements and resources the XAML creates.
            this.InitializeComponent();

            this._eventAggregator = eventAggregator;
            // These three subscriptions are undone in Close; the same handler delegates must be
            // passed there for Unsubscribe to match them.
            this._eventAggregator.GetEvent<ScoreboardConfigurationUpdatedEvent>().Subscribe(this.HandleScoreboardConfigurationUpdated);
            this._eventAggregator.GetEvent<ScoreboardContentChangedEvent>().Subscribe(this.HandleScoreboardContentChanged);
            this._eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(this.HandlePlanningSessionContextChanged);

            // Starts stale so the first UpdateView, called from OnLoaded, fills the items panel.
            this._isViewUpToDate = false;
            this.Loaded += this.OnLoaded;

            // Seeds a single header caption so the header row has content before any column count
            // is known; UpdateScoreboardItemHeader later grows or trims it to match the panel.
            var headerCaption = CreateHeaderCaption();
            this.ScoreboardItemsHeader.Children.Add(headerCaption);
            this.ViewModel.HeaderViewModels.Add(headerCaption.ViewModel);

            // Captures the toggle button's default brushes now, before the view model can switch
            // selected-only mode on and overwrite them.
            this.GetSelectedTerritoriesOnlyButtonDefaults();
            // Hands the view model a callback that restyles the toggle button, letting it reflect
            // the selected-only mode without touching view elements itself.
            this.ViewModel.SetUIActions(this.UpdateForSelectedTerritoriesOnly);
        }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public TerritoryScoreboardViewModel ViewModel
        {
            get
            {
                // Returns null if the DataContext has been replaced with something other than a
                // TerritoryScoreboardViewModel.
                return this.DataContext as TerritoryScoreboardViewModel;
            }

            set
            {
                this.DataContext = value;
            }
        }

        /// <summary>
        /// Populates the view using configuration information
        /// </summary>
        /// <param name="configuration">Report Configuration Information</param>
        public void Populate(ScoreboardConfiguration configuration)
        {
            // Only passes the configuration to the view model; the panel is not rebuilt here and
            // stays as it was until UpdateView runs with the view marked stale.
            this.ViewModel.Populate(configuration);
        }
        
        /// <summary>
        /// Closes the view dependencies.
        /// </summary>
        public override void Close()
        {
            // The view model is disposed before the subscriptions are removed, so an event raised
            // in between would reach a handler whose view model is already disposed.
            this.ViewModel.Dispose();

            if (this._eventAggregator != null)
            {
                this._eventAggregator.GetEvent<ScoreboardConfigurationUpdatedEvent>().Unsubscribe(this.HandleScoreboardConfigurationUpdated);
                this._eventAggregator.GetEvent<ScoreboardContentChangedEvent>().Unsubscribe(this.HandleScoreboardContentChanged);
                this._eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(this.HandlePlanningSessionContextChanged);
            }

            base.Close();
        }

        /// <summary>
        /// Creates the header caption.
        /// </summary>
        /// <returns>header caption</returns>
        private TerritoryScoreboardItemView CreateHeaderCaption()
        {
            // Captions come from the project resources, so on screen and in print the header shows
            // localized column names in the same slots that item rows use for their values.
            string totalCaption = ProjectResources.TotalCaption;
            string minimumCaption = ProjectResources.MinimumCaption;
            string maximumCaption = ProjectResources.MaximumCaption;
            string averageCaption = ProjectResources.AverageCaption;
            string varianceCaption = ProjectResources.VarianceCaption;
            string variancePercentageCaption = ProjectResources.VariancePercentageCaption;
            string scoreCaption = ProjectResources.ScoreCaption;

            // The header reuses the item view and view model with captions in place of numbers, so
            // its columns line up with the item rows; the empty Title leaves the name column
            // blank.
            var header = new TerritoryScoreboardItemView
            {
                ViewModel = new TerritoryScoreboardItemViewModel(null)
                {
                    Title = string.Empty, 
                    Value = totalCaption, 
                    Minimum = minimumCaption, 
                    Maximum = maximumCaption, 
                    Average = averageCaption, 
                    Variance = varianceCaption, 
                    VariancePercent = variancePercentageCaption, 
                    Score = scoreCaption
                }, 
                FontWeight = FontWeights.UltraBold
            };
           
            return header;
        }

        /// <summary>
        /// Creates the score caption for the print out.
        /// </summary>
        /// <returns>the view</returns>
        private TerritoryScoreboardItemView CreateScoreCaptionForPrintout()
        {
            string title;

            // When there is a score, OverallScore fills the format slot; otherwise the same format
            // gets the no-pass-goals text, so the printout always has a score line.
            if (this.ViewModel.HasScore)
            {
                title = string.Format(TerritoryScoreboardViewResources.PrintoutScoreCaption, this.ViewModel.OverallScore);
            }
            else
            {
                title = string.Format(
                    TerritoryScoreboardViewResources.PrintoutScoreCaption,
                    TerritoryScoreboardViewResources.NoPassGoalsCaption);
            }

            // Only Title is filled and every value column is empty, so this row reads as a single
            // large bold line above the printed table.
            var header = new TerritoryScoreboardItemView
            {
                ViewModel = new TerritoryScoreboardItemViewModel(null)
                {
                    Title = title,
                    Value = string.Empty,
                    Minimum = string.Empty,
                    Maximum = string.Empty,
                    Average = string.Empty,
                    Variance = string.Empty,
                    VariancePercent = string.Empty,
                    Score = string.Empty,
                    PrintedFontSize = 20.0, 
                    PrintedFontWeight = FontWeights.UltraBold
                }
            };

            return header;
        }

        /// <summary>
        /// Updates the view.
        /// </summary>
        private void UpdateView()
        {
            // Rebuilds only when the view is visible and stale; if it is hidden the flag stays
            // false and a later call, such as the one from OnLoaded, does the rebuild.
            if (this.IsVisible && !this._isViewUpToDate)
            {
                // All item views are discarded and recreated from DisplayedItemViewModels, so the
                // panel always mirrors the current list rather than patching earlier children.
                this.ScoreboardItemsPanel.Children.Clear();
                this.ScoreboardItemsPanel.SetValue(WrapPanel.OrientationProperty, Orientation.Horizontal);

                foreach (TerritoryScoreboardItemViewModel model in this.ViewModel.DisplayedItemViewModels)
                {
                    var view = new TerritoryScoreboardItemView
                    {
                        ViewModel = model
                    };

                    this.ScoreboardItemsPanel.Children.Add(view);
                }

                // Forces a layout pass so the panel's column count is current before the header
                // row is resized to match it.
                this.ScoreboardItemsPanel.UpdateLayout();

                // Null arguments mark a direct call rather than a size change, so the
                // width-changed check in UpdateScoreboardItemHeader is skipped.
                this.UpdateScoreboardItemHeader(null, null);

                this._isViewUpToDate = true;
            }
        }

        /// <summary>
        /// Handles the scoreboard configuration updated.
        /// </summary>
        /// <param name="o">the object.</param>
        private void HandleScoreboardConfigurationUpdated(object o)
        {
            var scoreboardConfiguration = o as ScoreboardConfiguration;

            // Only a configuration whose Identifier matches this view's is applied, so updates
            // meant for another scoreboard are ignored; anything not a ScoreboardConfiguration is
            // ignored too.
            if (scoreboardConfiguration != null && scoreboardConfiguration.Identifier == this.ViewModel.ScoreboardConfiguration.Identifier)
            {
                this.ViewModel.Populate(scoreboardConfiguration);
                // After repopulating, the summary is recalculated and the view is marked stale so
                // UpdateView rebuilds instead of returning early.
                this.ViewModel.RecalculateSummary();
                this._isViewUpToDate = false;

                this.UpdateView();
            }
        }

        /// <summary>
        /// Handles the scoreboard content changed event.
        /// </summary>
        /// <param name="o">the object</param>
        private void HandleScoreboardContentChanged(object o)
        {
            // Reuses the header resize with null size arguments, so a content change always
            // rechecks the header column count.
            this.UpdateScoreboardItemHeader(o, null);
        }

        /// <summary>
        /// Handles planning session context changed.
        /// </summary>
        /// <param name="o">the object.</param>
        private void HandlePlanningSessionContextChanged(object o)
        {
            this.ViewModel.HandlePlanningSessionChanged(o);
        }

        /// <summary>
        /// Updates the scoreboard item header.
        /// </summary>
        /// <param name="o">the object</param>
        /// <param name="args">the size changed args</param>
        private void UpdateScoreboardItemHeader(object o, SizeChangedEventArgs args)
        {
            // Size changes that only alter the height are ignored, since the column count depends
            // on width; direct calls pass null and always continue.
            if (args != null && !args.WidthChanged)
            {
                return;
            }

            // With no item views there is no column count to match, so the header is left as it
            // is.
            if (this.ScoreboardItemsPanel.Children.Count > 0)
            {
                // The resize is queued at Input priority instead of running immediately, so it
                // works from the panel's layout after the pending change.
                ThreadHelper.RunOnUI(
                    DispatcherPriority.Input, 
                    () =>
                        {
                            if (this.ScoreboardItemsPanel.Orientation == Orientation.Vertical)
                            {
                                // In vertical orientation a single header is enough: everything
                                // after the first is removed from the end, view model and child
                                // together, keeping both lists the same length.
                                while (this.ScoreboardItemsHeader.Children.Count > 1)
                                {
                                    this.ViewModel.HeaderViewModels.RemoveAt(this.ScoreboardItemsHeader.Children.Count - 1);
                                    this.ScoreboardItemsHeader.Children.RemoveAt(this.ScoreboardItemsHeader.Children.Count - 1);
                                }

                                return;
                            }

                            // Example: the panel reports 3 columns and the header has 1 child, so
                            // both lists are cleared and 3 new captions added; if both counts are
                            // already 3, or columns is 0, nothing changes.
                            int columns = this.ScoreboardItemsPanel.NumColumns;
                            if (columns > 0 && columns != this.ScoreboardItemsHeader.Children.Count)
                            {
                                this.ScoreboardItemsHeader.Children.Clear();
                                this.ViewModel.HeaderViewModels.Clear();

                                while (this.ScoreboardItemsHeader.Children.Count < columns)
                                {
                                    var temp = this.CreateHeaderCaption();
                                    this.ScoreboardItemsHeader.Children.Add(temp);
                                    this.ViewModel.HeaderViewModels.Add(temp.ViewModel);
                                }
                            }
                        });
            }
        }

        /// <summary>
        /// Handles the Print Menu Click event
        /// </summary>
        /// <param name="sender">The button firing the event</param>
        /// <param name="e">Empty arguments</param>
        private void PrintClick(object sender, RoutedEventArgs e)
        {
            // DetailCount of 1 makes the link ask for a single detail, which CreateDetail fills
            // with the whole scoreboard list rendered through the item template.
            var rollingAlgortithmResultsPrintingLink =
                new SimpleLink
                {
                    DetailCount = 1, 
                    DetailTemplate =
                        (DataTemplate)this.Resources["scoreboardItemTemplate"], 
                    PageFooterTemplate =
                        (DataTemplate)Application.Current.TryFindResource("pageFooterTemplate"), 
                    PageHeaderTemplate =
                        (DataTemplate)this.Resources["scoreboardHeaderTemplate"]
                };

            var publishPaymentPreview = new DocumentPreviewControl();
            // Makes the preview a shared-size scope, so any Grid columns in the printed templates
            // that share a size group line up across rows.
            publishPaymentPreview.SetValue(Grid.IsSharedSizeScopeProperty, true);
            publishPaymentPreview.DocumentSource = rollingAlgortithmResultsPrintingLink;

            // The detail handler must be attached before CreateDocument, which is what asks for
            // the detail data.
            rollingAlgortithmResultsPrintingLink.CreateDetail += this.CreateDetail;
            rollingAlgortithmResultsPrintingLink.Landscape = true;
            rollingAlgortithmResultsPrintingLink.CreateDocument(true);

            // The print dialog's DataContext is a separate dialog view model built from the same
            // TitleInfo, while its ViewModel property carries this scoreboard's view model.
            var printView = new TerritoryScoreboardPrintView(publishPaymentPreview)
            {
                DataContext = new BaseDialogViewModel(this.ViewModel.TitleInfo), 
                ViewModel = this.ViewModel
            };

            RegionTool.AddView(printView);
        }
        
        /// <summary>
        /// Handles allocating the right data to the print view.
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="e">Original arguments from the printing system</param>
        private void CreateDetail(object sender, CreateAreaEventArgs e)
        {
            // Printed order is the score line, then the column captions, then every displayed
            // item; new caption view models are built for each print, so the on-screen header is
            // not shared.
            var scoreItems = new ObservableCollectionEx<TerritoryScoreboardItemViewModel>();

            scoreItems.Add(this.CreateScoreCaptionForPrintout().ViewModel);
            scoreItems.Add(this.CreateHeaderCaption().ViewModel);
            scoreItems.AddRange(this.ViewModel.DisplayedItemViewModels, false);

            e.Data = scoreItems;
        }

        /// <summary>
        /// Handles the on loaded.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="routedEventArgs">the event arguments.</param>
        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // The first rebuild runs before the size and scroll handlers are attached; UpdateView
            // already resizes the header itself.
            this.UpdateView();
            this.ScoreboardItemsPanel.SizeChanged += this.ScoreboardItemsPanelSizeChanged;
            this.ScoreboardScrollViewer.ScrollChanged += this.ScoreboardScrollViewerScrollChanged;
        }

        /// <summary>
        /// Handles the scoreboard items panel size changed event.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event arguments</param>
        private void ScoreboardItemsPanelSizeChanged(object sender, SizeChangedEventArgs e)
        {
            this.UpdateScoreboardItemHeader(sender, e);
        }

        /// <summary>
        /// Handles the route scoreboard view layout updated event.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event arguments</param>
        private void RouteScoreboardViewLayoutUpdated(object sender, EventArgs e)
        {
            // One-shot handler: once the initial MinWidth update has been queued, later layout
            // passes do nothing.
            if (this._initialLayoutUpdateDispatched)
            {
                return;
            }

            if (this.ScoreboardItemsPanel.Orientation == Orientation.Vertical)
            {
                return;
            }

            // Waits until the panel is horizontal and has a real size; the 0.001 tolerance treats
            // near-zero floating-point sizes as not yet laid out.
            if (Math.Abs(ScoreboardItemsPanel.ActualHeight) < 0.001 || Math.Abs(ScoreboardItemsPanel.ActualWidth) < 0.001)
            {
                return;
            }

            this._initialLayoutUpdateDispatched = true;

            // Hops to a background thread and back to the UI thread, so the panel's MinWidth is
            // set from the scroll viewer's width after the current layout pass instead of during
            // it.
            ThreadHelper.RunInBackground(
                () =>
                ThreadHelper.RunOnUI(() => this.ScoreboardItemsPanel.MinWidth = this.ScoreboardScrollViewer.ActualWidth), 
                false);

            // we won't want this anymore.
            this.LayoutUpdated -= this.RouteScoreboardViewLayoutUpdated;
        }

        /// <summary>
        /// Handles the scoreboard scroll viewer scroll changed event.
        /// </summary>
        /// <param name="sender">the sender</param>
        /// <param name="e">the event argument</param>
        private void ScoreboardScrollViewerScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            // Reacts only to rightward horizontal scrolling; the flag collapses a burst of scroll
            // events into one queued update.
            if (e.HorizontalChange > 0 && !this._scrollChangedHandlerDispatched)
            {
                this._scrollChangedHandlerDispatched = true;
                ThreadHelper.RunOnUI(
                    DispatcherPriority.ApplicationIdle, 
                    () =>
                        {
                            // Clearing the flag inside the queued callback lets the next rightward
                            // scroll queue another update once this one has run at idle priority.
                            this._scrollChangedHandlerDispatched = false;
                            // Widening the items panel to the header's width keeps the item
                            // columns under their captions as the view scrolls.
                            this.ScoreboardItemsPanel.MinWidth = this.ScoreboardItemsHeader.ActualWidth;
                        });
            }
        }

        /// <summary>
        /// Gets the default colors for the highlighted Scoreboard button.
        /// </summary>
        private void GetSelectedTerritoriesOnlyButtonDefaults()
        {
            // Reads the toggle button defined as a resource; the same key is looked up again in
            // UpdateForSelectedTerritoriesOnly and TitleBarButtonExtension.
            var highlightedScoreboardButton =
                this.TryFindResource("ToggleSelectedTerritoriesOnlyButton") as Button;

            this._defaultSelectedTerritoriesOnlyButtonBorderBrush = highlightedScoreboardButton.BorderBrush;
            this._defaultSelectedTerritoriesOnlyButtonBorderBackground = highlightedScoreboardButton.Background;
        }

        /// <summary>
        /// Updates the selected territories only button appearance.
        /// </summary>
        /// <param name="selectedOnly">The selected only.</param>
        private void UpdateForSelectedTerritoriesOnly(bool selectedOnly)
        {
            var toggleSelectedTerritoriesOnlyButton =
                this.TryFindResource("ToggleSelectedTerritoriesOnlyButton") as Button;

            // Selected-only mode is shown with a black border and light gray background; switching
            // it off restores the captured brushes, skipping any default that was null.
            if (selectedOnly)
            {
                toggleSelectedTerritoriesOnlyButton.BorderBrush = Brushes.Black;
                toggleSelectedTerritoriesOnlyButton.Background = Brushes.LightGray;
            }
            else
            {
                if (this._defaultSelectedTerritoriesOnlyButtonBorderBrush != null)
                {
                    toggleSelectedTerritoriesOnlyButton.BorderBrush = this._defaultSelectedTerritoriesOnlyButtonBorderBrush;
                }

                if (this._defaultSelectedTerritoriesOnlyButtonBorderBackground != null)
                {
                    toggleSelectedTerritoriesOnlyButton.Background = this._defaultSelectedTerritoriesOnlyButtonBorderBackground;
                }
            }
        }

        #region ITitleBarContentView

        /// <summary>
        /// Gets the content that is displayed in the title bar (for DockLayoutManager type sites).
        /// </summary>
        public object TitleBarContent
        {
            get
            {
                // Null means nothing is shown in the title bar itself; only the button extension
                // below supplies content.
                return null;
            }
        }

        /// <summary>
        /// Gets the content that is displayed in the button extension of the title bar (for DockLayoutManager
        /// type sites).
        /// </summary>
        public object TitleBarButtonExtension
        {
            get
            {
                // The buttons and toolbar are resources; if any of the four is missing the getter
                // returns null and no buttons are shown.
                var customizeButton = this.TryFindResource("CustomizeButton") as Button;
                var printButton = this.TryFindResource("PrintButton") as Button;
                var toggleSelectedTerritoriesOnlyButton = this.TryFindResource("ToggleSelectedTerritoriesOnlyButton") as Button;
                var toolbar = this.TryFindResource("TitleBarButtons") as StackPanel;

                if (customizeButton != null && printButton != null && toggleSelectedTerritoriesOnlyButton != null && toolbar != null)
                {
                    // Commands are bound by property name against the view model; the print button
                    // gets no command binding here.
                    var customizeExp = new Binding { Source = this.ViewModel, Path = new PropertyPath("ConfigureScoreboardCommand") };
                    customizeButton.SetBinding(ButtonBase.CommandProperty, customizeExp);

                    var toggleExp = new Binding { Source = this.ViewModel, Path = new PropertyPath("ToggleSelectedTerritoriesOnlyCommand") };
                    toggleSelectedTerritoriesOnlyButton.SetBinding(ButtonBase.CommandProperty, toggleExp);

                    // Buttons are added only to an empty toolbar, so calling the getter again does
                    // not try to give an element a second parent, which WPF rejects.
                    if (toolbar.Children.Count == 0)
                    {
                        toolbar.Children.Add(toggleSelectedTerritoriesOnlyButton);
                        toolbar.Children.Add(customizeButton);
                        toolbar.Children.Add(printButton);
                    }

                    return toolbar;
                }

                return null;
            }
        }

        #endregion ITitleBarContentView  
    }
}
