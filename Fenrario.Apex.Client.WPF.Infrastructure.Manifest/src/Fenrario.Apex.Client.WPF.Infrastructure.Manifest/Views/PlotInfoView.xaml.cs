/*
 * Shows details of whatever map entity the mouse is over, using per-entity field layouts chosen
 * from the view model's named configurations. At construction it builds one content view per known
 * configuration name and keys it by its configuration object in _configuredPlotInfoViews. A
 * mouse-over event fills the view model with the entity, picks a configuration name from the
 * entity's kind (and, for routes and stops, the route phase), then swaps that prebuilt view into
 * the content host. A configuration-updated event rebuilds the fields of one view and shows it
 * again if it is the one on screen. Close disposes the view model and drops both event
 * subscriptions.
 */
using DevExpress.Xpf.Printing;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.DataConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public partial class PlotInfoView : BaseView, IWorkspaceView
    {
        private readonly IUnityContainer _container;
        private readonly ICustomLogger _customLogger;
        private readonly IEventAggregator _eventAggregator;
        /// <summary>
        /// Filled only by GenerateView during construction; later lookups use the indexer, so any
        /// configuration that was not registered there throws KeyNotFoundException.
        /// </summary>
        private Dictionary<EntityViewConfiguration, PlotInfoContentView> _configuredPlotInfoViews = new Dictionary<EntityViewConfiguration, PlotInfoContentView>();
        /// <summary>
        /// Content view currently placed in the host; HandlePlotInfoConfigurationUpdated compares
        /// it by reference to decide whether to re-show the rebuilt view.
        /// </summary>
        private PlotInfoContentView _activeView;
        private static readonly int _defaultFieldMinWidth = 20;   // Minimum width of field, used to keep field oneline when field labes are not visible
        private static readonly int _defaultWrapPanelMinHeight = 30;   // Min height of wrap panel.  Allows for blank space between property lines where field label text may break into another line at times to keep consistence line height and not overconstrict it
    
        /// <summary>
        /// Order matters: the DataContextChanged handler is attached before ViewModel is assigned,
        /// so the assignment can build the bar buttons; ViewModel must be set before
        /// InitializeContentViews and SetButtonGlyphs, which both read its configurations, and
        /// SetButtonGlyphs needs the bar buttons to exist already.
        /// </summary>
        public PlotInfoView(IUnityContainer container, IEventAggregator eventAggregator, ICustomLogger logger, PlotInfoViewModel viewModel)
        {
            InitializeComponent();
            DataContextChanged += PlotInfoView_DataContextChanged;
            _container = container;
            _customLogger = logger; _customLogger.SetLoggerName(GetType());
            _eventAggregator = eventAggregator;
            // Both subscriptions are removed in Close.
            _eventAggregator.GetEvent<MouseOverMapEntityEvent>().Subscribe(HandleMouseOverDomainEntity);
            _eventAggregator.GetEvent<PlotInfoConfigurationUpdated>().Subscribe(HandlePlotInfoConfigurationUpdated);
            ViewModel = viewModel;
            InitializeContentViews();
            SetButtonGlyphs();
            this.InitiallyFloating = true;
        }

        public PlotInfoViewModel ViewModel
        {
            // Returns null when the DataContext is anything other than a PlotInfoViewModel, so
            // members that use ViewModel would then throw NullReferenceException.
            get { return DataContext as PlotInfoViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Builds a new popup menu for the configuration button, with one bar button per
        /// configuration in the view model, each running ConfigurePlotInfoCommand with its
        /// configuration as the parameter.
        /// </summary>
        private void PlotInfoView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null && DataContext is PlotInfoViewModel)
            {
                DevExpress.Xpf.Bars.PopupMenu newMenu = new DevExpress.Xpf.Bars.PopupMenu();
                PlotInfoConfigButton.PopupControl = newMenu;

                foreach (EntityViewConfiguration entityViewConfiguration in ViewModel.PlotInfoConfigurations)
                {
                    // Add button
                    DevExpress.Xpf.Bars.BarButtonItem barbutton = new DevExpress.Xpf.Bars.BarButtonItem();
                    // Strips spaces, hyphens and both kinds of apostrophe to form the item name,
                    // e.g. "Dispatch Route - Driver's" becomes "DispatchRouteDrivers"; names that
                    // differ only in these characters end up the same.
                    string name = entityViewConfiguration.Name.Replace(" ", "");
                    name = name.Replace("-", "");
                    name = name.Replace("'", "");
                    name = name.Replace("’", "");

                    barbutton.Name = name; // must be unique
                    barbutton.Content = entityViewConfiguration.Name;
                    // SetButtonGlyphs later finds this button by comparing CommandParameter with
                    // the configuration object.
                    barbutton.CommandParameter = entityViewConfiguration;
                    barbutton.Command = ViewModel.ConfigurePlotInfoCommand;

                    PlotInfoBarManager.Items.Add(barbutton);

                    //Add Drop-down menu
                    DevExpress.Xpf.Bars.BarButtonItemLink buttonItemLink = new DevExpress.Xpf.Bars.BarButtonItemLink();
                    // The menu link refers to its bar item by name, which is why the name built
                    // above must identify exactly one item.
                    buttonItemLink.BarItemName = barbutton.Name;
                    newMenu.ItemLinks.Add(buttonItemLink);
                }
            }
        }

        /// <summary>
        /// Tests the entity's type in order and takes the first branch that matches. Each branch
        /// populates the view model and chooses a configuration name; entities of any other type do
        /// nothing, leaving the current content on screen.
        /// </summary>
        private void HandleMouseOverDomainEntity(DomainEntity entity)
        {
            using (_customLogger.CreateDebugScope(string.Format("PlotInfoView.HandleMouseOverDomainEntity - {0}", entity)))
            {
                string viewConfigName = null;
                if (entity is Route)
                {
                    Route route = entity as Route;
                    ViewModel.Populate(route);

                    // Routes in a phase not listed here are still populated, but viewConfigName
                    // stays null, so the displayed layout is not switched.
                    if (route.Phase == RoutePhase.DispatchPhase)
                        viewConfigName = ViewModel.DispatchRouteConfigurationName;
                    else if (route.Phase == RoutePhase.PlanningPhase)
                        viewConfigName = ViewModel.PlannedRouteConfigurationName;
                    else if (route.Phase == RoutePhase.Archived)
                        viewConfigName = ViewModel.ArchivedRouteConfigurationName;
                    else if (route.Phase == RoutePhase.Strategic)
                        viewConfigName = ViewModel.StrategicRouteConfigurationName;
                }
                else if (entity is ServiceableStop)
                {
                    ServiceableStop serviceableStop = entity as ServiceableStop;
                    ViewModel.Populate(serviceableStop);

                    // Requires the stop to have a Route; only strategic-phase routes use the
                    // strategic stop layout.
                    if (serviceableStop.Route.Phase == RoutePhase.Strategic)
                        viewConfigName = ViewModel.StrategicStopConfigurationName;
                    else
                        viewConfigName = ViewModel.StopConfigurationName;
                }
                else if (entity is MaintenanceStop)
                {
                    MaintenanceStop maintenacneStop = entity as MaintenanceStop;
                    ViewModel.Populate(maintenacneStop);
                    viewConfigName = ViewModel.MaintenanceStopConfigurationName;
                }
                else if (entity is UnassignedOrderGroup)
                {
                    ViewModel.Populate(entity as UnassignedOrderGroup);
                    viewConfigName = ViewModel.UnassignedConfigurationName;
                }
                else if (entity is RouteTemplate)
                {
                    ViewModel.Populate(entity as RouteTemplate);
                    viewConfigName = ViewModel.RouteTemplateConfigurationName;
                }
                else if (entity is ServiceableStopTemplate)
                {
                    ViewModel.Populate(entity as ServiceableStopTemplate);
                    viewConfigName = ViewModel.StopTemplateConfigurationName;
                }
                else if (entity is Depot)
                {
                    ViewModel.Populate(entity as Depot);
                    viewConfigName = ViewModel.DepotConfigurationName;
                }
                else if (entity is MidRouteDepotStop)
                {
                    MidRouteDepotStop midRouteDepotStop = entity as MidRouteDepotStop;
                    // Mid-route depot stops, and their templates below, display their depot with
                    // the depot layout rather than the stop itself.
                    ViewModel.Populate(midRouteDepotStop.Depot);
                    viewConfigName = ViewModel.DepotConfigurationName;
                }
                else if (entity is MidRouteDepotStopTemplate)
                {
                    MidRouteDepotStopTemplate midRouteDepotStopTemplate = entity as MidRouteDepotStopTemplate;
                    ViewModel.Populate(midRouteDepotStopTemplate.Depot);
                    viewConfigName = ViewModel.DepotConfigurationName;
                }
                else if (entity is RecurringOrder)
                {
                    ViewModel.Populate(entity as RecurringOrder);
                    viewConfigName = ViewModel.RecurringOrderConfigurationName;
                }
                else if (entity is Territory)
                {
                    ViewModel.Populate(entity as Territory);
                    viewConfigName = ViewModel.TerritoryConfigurationName;
                }

                if (viewConfigName != null)
                {
                    // The key is matched by name; if no configuration with that name was
                    // registered, configuration is null and the dictionary lookup inside
                    // SetContent throws.
                    EntityViewConfiguration configuration = _configuredPlotInfoViews.Keys.FirstOrDefault(k => k.Name == viewConfigName);
                    SetContent(configuration);
                }
            }
        }

        /// <summary>
        /// Regenerates the fields of the view registered for this configuration, choosing the
        /// generic type from the EntityType that GenerateView stored. Every type that
        /// InitializeContentViews registers has a branch here.
        /// </summary>
        private void HandlePlotInfoConfigurationUpdated(EntityViewConfiguration configuration)
        {
            var view = _configuredPlotInfoViews[configuration];
            if (view.EntityType == typeof(Route))
                GenerateViewContent<Route>(configuration, view);
            else if (view.EntityType == typeof(Depot))
                GenerateViewContent<Depot>(configuration, view);
            else if (view.EntityType == typeof(Stop))
                GenerateViewContent<Stop>(configuration, view);
            else if (view.EntityType == typeof(MaintenanceStop))
                GenerateViewContent<MaintenanceStop>(configuration, view);
            else if (view.EntityType == typeof(UnassignedOrderGroup))
                GenerateViewContent<UnassignedOrderGroup>(configuration, view);
            else if (view.EntityType == typeof(RouteTemplate))
                GenerateViewContent<RouteTemplate>(configuration, view);
            else if (view.EntityType == typeof(ServiceableStopTemplate))
                GenerateViewContent<ServiceableStopTemplate>(configuration, view);
            else if (view.EntityType == typeof(RecurringOrder))
                GenerateViewContent<RecurringOrder>(configuration, view);
            else if (view.EntityType == typeof(Territory))
                GenerateViewContent<Territory>(configuration, view);

            // Only the view on screen is re-shown; the others pick up their new fields the next
            // time SetContent selects them.
            if (_activeView == view)
            {
                SetContent(configuration);
            }
        }

        /// <summary>
        /// Builds one view per configuration name; the two stop names share the Stop type and the
        /// four route names share Route, yet each gets its own view. A name that matches no
        /// configuration gets no view.
        /// </summary>
        private void InitializeContentViews()
        {
            GenerateView<Stop>(ViewModel.StopConfigurationName);
            GenerateView<Stop>(ViewModel.StrategicStopConfigurationName);
            GenerateView<MaintenanceStop>(ViewModel.MaintenanceStopConfigurationName);
            GenerateView<Route>(ViewModel.PlannedRouteConfigurationName);
            GenerateView<Route>(ViewModel.DispatchRouteConfigurationName);
            GenerateView<Route>(ViewModel.ArchivedRouteConfigurationName);
            GenerateView<Route>(ViewModel.StrategicRouteConfigurationName);
            GenerateView<Depot>(ViewModel.DepotConfigurationName);
            GenerateView<UnassignedOrderGroup>(ViewModel.UnassignedConfigurationName);
            GenerateView<RecurringOrder>(ViewModel.RecurringOrderConfigurationName);
            GenerateView<RouteTemplate>(ViewModel.RouteTemplateConfigurationName);
            GenerateView<ServiceableStopTemplate>(ViewModel.StopTemplateConfigurationName);
            GenerateView<Territory>(ViewModel.TerritoryConfigurationName);
        }

        /// <summary>
        /// A glyph is set only for configurations that have both a bar button (from
        /// PlotInfoView_DataContextChanged) and a registered content view.
        /// </summary>
        private void SetButtonGlyphs()
        {
            foreach (EntityViewConfiguration config in ViewModel.PlotInfoConfigurations)
            {
                // CommandParameter is typed as object, so == here compares references; it matches
                // only the configuration instance stored on the button.
                DevExpress.Xpf.Bars.BarItem barItem = PlotInfoBarManager.Items.FirstOrDefault(b => b.CommandParameter == config);
                if (barItem != null)
                {
                    if (_configuredPlotInfoViews.ContainsKey(config))
                    {
                        barItem.Glyph = ViewModel.GetImageForConfiguration(config);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a vertical label-plus-field panel for one property and appends it to wrapPanel.
        /// The field is a container-resolved renderer when a non-IDomainEntitiesRenderer template
        /// type is configured, a read-only check box for Boolean properties, and a read-only text
        /// editor otherwise. All bindings use the view model as source, so they follow Entity as it
        /// changes.
        /// </summary>
        private void AddProperty(EntityPropertyDescriptor propertyDescriptor, bool displayFieldLabel, ref WrapPanel wrapPanel)
        {
            StackPanel propertyFieldPanel = new StackPanel()
            {
                Orientation = Orientation.Vertical,
                Margin = new Thickness(4),
            };

            Label propertyLabel = new Label()
            {
                Content = propertyDescriptor.Title,
                HorizontalAlignment = HorizontalAlignment.Stretch,
            };

            // Collapsed rather than hidden, so the label takes up no height at all.
            if (!displayFieldLabel)
            {
                propertyLabel.Visibility = System.Windows.Visibility.Collapsed;
            }

            // The field frame stretches across the width of the wrap panel minus its margin,
            // therefore stretch alignment and 0 left and right margins works.
            ContentControl fieldControl = new ContentControl()
            {
                HorizontalContentAlignment = HorizontalAlignment.Stretch,
                Margin = new Thickness(0, 2, 0, 2),
            };

            propertyFieldPanel.Children.Add(propertyLabel);
            propertyFieldPanel.Children.Add(fieldControl);

            // Is the Plot UI Field Configured to use a DataTemplate?
            if (propertyDescriptor.DisplayDataTemplateType != null &&
                !typeof(IDomainEntitiesRenderer).IsAssignableFrom(propertyDescriptor.DisplayDataTemplateType))
            {
                // The template type is resolved from the container; if the resolved object is not
                // a ContentControl, the `as` cast leaves RendererContent null.
                RendererWrapper rendererWrapper = new RendererWrapper()
                {
                    Identifier = propertyDescriptor.Identifier,
                    RendererContent = _container.Resolve(propertyDescriptor.DisplayDataTemplateType) as ContentControl,

                };

                if (propertyDescriptor.FormatExpression != null)
                {
                    rendererWrapper.DisplayFormatString = propertyDescriptor.FormatExpression;
                }

                // Databind content frame's datacontext to the Information Window (e.g. plot field)
                var contextBinding = new System.Windows.Data.Binding();
                contextBinding.Source = ViewModel;
                contextBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                contextBinding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

                // Unbound descriptors hand the whole entity to the renderer; otherwise the path is
                // the property name under Entity, e.g. Name "Driver" gives "Entity.Driver".
                if (propertyDescriptor.IsUnbound)
                    contextBinding.Path = new PropertyPath("Entity");
                else
                    contextBinding.Path = new PropertyPath(string.Format("Entity.{0}", propertyDescriptor.Name));

                // The renderer reads its value from this DataContext, which changes whenever the
                // view model's Entity does.
                fieldControl.SetBinding(FrameworkElement.DataContextProperty, contextBinding);

                // Attach to the ContentedControl
                fieldControl.Content = rendererWrapper;
            }
            else if (propertyDescriptor.Type == typeof(System.Boolean))
            {
                var checkEditControl = new DevExpress.Xpf.Editors.CheckEdit();
                checkEditControl.IsReadOnly = true;
                checkEditControl.Focusable = false;

                var checkboxBinding = new System.Windows.Data.Binding();
                checkboxBinding.Source = ViewModel;
                checkboxBinding.Path = new PropertyPath(string.Format("Entity.{0}", propertyDescriptor.Name));
                checkboxBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                checkboxBinding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

                checkEditControl.SetBinding(DevExpress.Xpf.Editors.CheckEdit.IsCheckedProperty, checkboxBinding);

                // Attach to the ContentedControl
                fieldControl.Content = checkEditControl;
            }
            else
            {
                DevExpress.Xpf.Editors.TextEdit textControl = new DevExpress.Xpf.Editors.TextEdit();
                textControl.IsReadOnly = true;                      // Readonly text field
                textControl.Focusable = false;
                textControl.MinWidth = _defaultFieldMinWidth;      // Doesn't allow width to decrease to zero as content is minimized to input

                // TimeSpan fields ignore the format expression and are formatted by the converter
                // set below instead.
                if (propertyDescriptor.FormatExpression != null && propertyDescriptor.Type != typeof(System.TimeSpan))
                {
                    textControl.DisplayFormatString = propertyDescriptor.FormatExpression;
                }
                if (propertyDescriptor.Type == typeof(TimeSpan))
                {
                    textControl.DisplayTextConverter = new TimeSpanToFormattedStringConverter();
                }

                // Right justify numerics
                if (propertyDescriptor.Type == typeof(int) ||
                    propertyDescriptor.Type == typeof(System.Double) ||
                    propertyDescriptor.Type == typeof(System.TimeSpan))
                {
                    textControl.HorizontalContentAlignment = HorizontalAlignment.Right;
                }

                var textBinding = new System.Windows.Data.Binding();
                textBinding.Source = ViewModel;
                textBinding.Path = new PropertyPath(string.Format("Entity.{0}", propertyDescriptor.Name));
                textBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                textBinding.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

                textControl.SetBinding(DevExpress.Xpf.Editors.BaseEdit.EditValueProperty, textBinding);

                // Attach to the ContentedControl
                fieldControl.Content = textControl;

                // Custom property values are read through reflection once the field is loaded
                if (propertyDescriptor.Name.Contains("CustomProperties"))
                {
                    // Uid holds the full binding path so the shared handler below can tell which
                    // property this field shows.
                    fieldControl.Uid = string.Format("Entity.{0}", propertyDescriptor.Name);
                    var entityBinding = new System.Windows.Data.Binding();
                    entityBinding.Source = ViewModel;
                    entityBinding.Path = new PropertyPath("Entity");
                    entityBinding.Mode = System.Windows.Data.BindingMode.OneWay;
                    // Binding DataContext to Entity makes DataContextChanged fire each time the
                    // view model gets a new entity, which is what triggers the reflection refresh.
                    fieldControl.SetBinding(FrameworkElement.DataContextProperty, entityBinding);
                    RoutedEventHandler refreshCustomValue = (object sender, RoutedEventArgs args) =>
                    {
                        var senderControl = sender as ContentControl;
                        if (senderControl != null)
                        {
                            var textEdit = senderControl.Content as DevExpress.Xpf.Editors.TextEdit;
                            if (textEdit != null)
                            {
                                var propertyPath = senderControl.Uid;
                                if (propertyPath != null && propertyPath.Contains("CustomProperties"))
                                {
                                    // Substring(7) drops the "Entity." prefix (seven characters),
                                    // e.g. "Entity.CustomProperties.Color" gives
                                    // "CustomProperties.Color"; the value is read from the view
                                    // model's current Entity, not from the sender's DataContext.
                                    var accessor = new ReflectionPropertyAccessor(ViewModel.Entity, propertyPath.Substring(7));
                                    // SetCurrentValue changes the shown value while leaving the
                                    // EditValue binding in place, which a plain local assignment
                                    // would replace.
                                    textEdit.SetCurrentValue(DevExpress.Xpf.Editors.BaseEdit.EditValueProperty, accessor.GetValue(ViewModel.Entity));
                                }
                            }
                        }
                    };
                    // Loaded covers the first display; DataContextChanged below covers later
                    // entity changes.
                    fieldControl.Loaded += refreshCustomValue;
                    fieldControl.DataContextChanged += (object sender, DependencyPropertyChangedEventArgs args) =>
                    {
                        // A null new value means the entity was cleared, so there is nothing to
                        // read.
                        if (args.NewValue != null)
                            refreshCustomValue(sender, null);
                    };
                }
            }

            // Add Control to the StackPanel
            wrapPanel.Children.Add(propertyFieldPanel);
        }

        /// <summary>
        /// Throws if viewConfig is null or was never registered. It records the view as active so
        /// configuration updates can tell whether it is the one on screen.
        /// </summary>
        private void SetContent(EntityViewConfiguration viewConfig)
        {
            var view = _configuredPlotInfoViews[viewConfig];
            _activeView = view;
            this.PlotInfoContentView.Content = view;
        }

        /// <summary>
        /// Resolves a fresh content view for each call. If no configuration has this name the view
        /// is discarded; registering the same configuration twice makes Dictionary.Add throw
        /// ArgumentException.
        /// </summary>
        private void GenerateView<T>(string viewConfigName) where T : Fenrario.Apex.Client.Common.Core.Models.DomainEntity
        {
            var view = _container.Resolve<PlotInfoContentView>();
            view.EntityType = typeof(T);

            EntityViewConfiguration configuration = ViewModel.PlotInfoConfigurations.FirstOrDefault(p => p.Name == viewConfigName);
            if (configuration != null)
            {
                _configuredPlotInfoViews.Add(configuration, view);
                GenerateViewContent<T>(configuration, view);
            }
        }

        private void GenerateViewContent<T>(EntityViewConfiguration configuration, PlotInfoContentView view) where T : Fenrario.Apex.Client.Common.Core.Models.DomainEntity
        {
            if (configuration != null)
            {
                // T must match the configuration's generic type; otherwise the `as` cast yields
                // null and reading DisplayFieldLabels throws NullReferenceException.
                EntityViewConfiguration<T> specificEntityViewConfiguration = configuration as EntityViewConfiguration<T>;

                bool displayFieldLabel = specificEntityViewConfiguration.DisplayFieldLabels;
                StackPanel stackPanel = new StackPanel { Orientation = Orientation.Vertical };

                WrapPanel wrapPanel = new WrapPanel { Orientation = Orientation.Horizontal, MinHeight = _defaultWrapPanelMinHeight };
                // Fields flow left to right in a wrap panel, and each PlotInfoLineBreak column
                // closes the current row and starts a new one. E.g. columns A, B, break, C give
                // two rows, [A, B] and [C]; a trailing break leaves an empty last row that is
                // still 30 units high.
                for (int i = 0; i < specificEntityViewConfiguration.ColumnsToDisplay.Count; i++)
                {
                    ColumnAttributes columnAttributes = specificEntityViewConfiguration.ColumnsToDisplay[i];

                    // Columns without a property descriptor are skipped.
                    if (columnAttributes.PropertyDescriptor != null)
                    {
                        if (columnAttributes.PropertyDescriptor.Type == typeof(PlotInfoLineBreak))
                        {
                            stackPanel.Children.Add(wrapPanel);
                            wrapPanel = new WrapPanel { Orientation = Orientation.Horizontal, MinHeight = _defaultWrapPanelMinHeight };
                        }
                        else
                        {
                            this.AddProperty(columnAttributes.PropertyDescriptor, displayFieldLabel, ref wrapPanel);
                        }
                    }
                }

                // The last row is added even if it is empty.
                stackPanel.Children.Add(wrapPanel);
                // The whole panel is replaced, so an update rebuilds every field of the view.
                view.SetStackPanel(stackPanel);
            }
        }

        #region Implementation of IWorkspaceView

        /// <summary>
        /// This view reports no lock state, cannot be duplicated or restored to a default layout,
        /// and saves no configuration data; the matching methods below do nothing.
        /// </summary>
        public bool? IsLocked
        {
            get { return null; }
        }

        public bool InitiallyFloating { get; set; }

        public void DuplicateView()
        {
        }

        public bool AllowDuplication
        {
            get { return false; }
        }

        public void OnActivate()
        {
        }

        public string ConfigurationData
        {
            get { return null; }
        }

        public Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives.WorkspaceViewPerspective Perspective { get; set; }
        public bool ExcludeFromPerspectives { get; set; }

        public bool AllowRestoreDefaultLayout
        {
            get { return false; }
        }

        public void RestoreDefaultLayout()
        {
        }

        /// <summary>
        /// True when viewType is this view's own type or any base class or interface it implements,
        /// e.g. typeof(BaseView); the parameter is not used.
        /// </summary>
        public bool CompareViews(Type viewType, object parameter)
        {
            if (viewType.IsAssignableFrom(this.GetType()))
            {
                return true;
            }

            return false;
        }

        public event EventHandler RequestBringToFront;

        /// <summary>
        /// Initialize does nothing, so this only raises RequestBringToFront, and only when a
        /// handler is attached.
        /// </summary>
        public void BringToFront(object parameter)
        {
            this.Initialize(parameter);
            if (this.RequestBringToFront != null)
            {
                this.RequestBringToFront(this, new EventArgs());
            }
        }

        public void Initialize(object parameter)
        {
        }

        public Size InitialFloatSize { get; set; }

        #endregion

        #region Overrides of BaseView, IHostedView

        /// <summary>
        /// The view model is disposed before the event subscriptions are removed; after Close,
        /// ViewModel still returns the disposed instance.
        /// </summary>
        public override void Close()
        {
            base.Close();
            ViewModel.Dispose();
            _eventAggregator.GetEvent<MouseOverMapEntityEvent>().Unsubscribe(HandleMouseOverDomainEntity);
            _eventAggregator.GetEvent<PlotInfoConfigurationUpdated>().Unsubscribe(HandlePlotInfoConfigurationUpdated);
        }

        #endregion
    }
}
