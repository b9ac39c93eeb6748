using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// A control for rendering equipment type restrictions in a REST list view cell.
    /// </summary>
    public class ServiceLocationEquipmentTypeRestrictionsRenderer : UserControl, IServiceLocationEquipmentTypeRestrictionsRenderer
    {
        #region Member Variables
        /// <summary>
        /// The restriction property for data binding.
        /// </summary>
        public static readonly DependencyProperty RestrictionProperty =
            DependencyProperty.Register("Restrictions", typeof(ServiceLocationEquipmentTypeRestriction[]), typeof(ServiceLocationEquipmentTypeRestrictionsRenderer),
                new PropertyMetadata(RestrictionPropertyChanged));
        #endregion

        #region Constructors
        /// <summary>
        /// Instantiates a new instance of the <see cref="ServiceLocationEquipmentTypeRestrictionsRenderer"/> control.
        /// </summary>
        public ServiceLocationEquipmentTypeRestrictionsRenderer()
        {
            // Restrictions is bound from the DataContext each time it changes, not set directly.
            DataContextChanged += ServiceLocationEquipmentTypeRestrictionsRenderer_DataContextChanged;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the equipment type restrictions to display.
        /// </summary>
        public ServiceLocationEquipmentTypeRestriction[] Restrictions
        {
            get
            { return (ServiceLocationEquipmentTypeRestriction[])GetValue(RestrictionProperty); }
            set
            { SetValue(RestrictionProperty, value); }
        }
        #endregion

        #region Event Handling
        /// <summary>
        /// Handles the <see cref="E:DataContextChanged"/> event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void ServiceLocationEquipmentTypeRestrictionsRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                // Binds to the DataContext's "Value" property. A null DataContext leaves the
                // previous binding in place.
                var binding = new Binding { Source = DataContext, Path = new PropertyPath("Value") };
                SetBinding(RestrictionProperty, binding);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Handles the RestrictionPropertyChanged event of the ServiceLocationEquipmentTypeRestrictionsRenderer control.
        /// </summary>
        /// <param name="hostControl">The host control.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void RestrictionPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            // The whole content is rebuilt on every change. A null or non-array value clears it.
            var value = e.NewValue as ServiceLocationEquipmentTypeRestriction[];
            var control = hostControl as ServiceLocationEquipmentTypeRestrictionsRenderer;
            // The static callback has no injected container, so it is taken from the service
            // locator.
            var container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            if (value != null && control != null)
            {
                var scrollableEquipmentTypes = new GridCellScrollViewer();

                var equipmentTypes = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(0)
                };

                // Only the first element is checked. An empty array or a null first element still
                // yields an empty scroll viewer, not null content.
                if (value.Length > 0 && value[0] != null)
                {
                    foreach (var restriction in value)
                    {
                       // The order class identifier becomes a prefix only when OrderClass is set.
                       equipmentTypes.Children.Add(
                            CreateRenderedRestriction(
                                restriction.Restriction,
                                container,
                                control,
                                restriction.OrderClass != null ? restriction.OrderClass.Identifier : null));
                    }
                }

                scrollableEquipmentTypes.ScrollContent = equipmentTypes;
                control.Content = scrollableEquipmentTypes;
                control.Margin = new Thickness(2, 0, 2, 0);
            }
            else if (control != null)
            {
                control.Content = null;
            }
        }

        /// <summary>
        /// Creates the rendered equipment types in the format "Employee = Driver1, Driver2 and Driver3, Order=Order1".
        /// </summary>
        /// <param name="equipmentTypeRestriction">The restriction to create.</param>
        /// <param name="container">The container for resolving a domain entity renderer.</param>
        /// <param name="restrictionsRenderer">The restrictions renderer to fetch allow edit status from.</param>
        /// <param name="orderClassName">The order class name.</param>
        /// <returns>A rendered list of equipment types.</returns>
        private static GridCellScrollViewer CreateRenderedRestriction(EquipmentTypeRestriction equipmentTypeRestriction, IUnityContainer container, ServiceLocationEquipmentTypeRestrictionsRenderer restrictionsRenderer, string orderClassName = null)
        {
            // Builds one cell fragment: the rule text followed by one renderer per equipment type.
            var scrollableEquipmentTypes = new GridCellScrollViewer();

            var equipmentTypes = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0)
            };

            var textBlock = new TextBlock
            {
                Text = equipmentTypeRestriction.DisplayRule,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(2, 0, 2, 0)
            };

            if (orderClassName != null)
            {
                // For example, order class "A" with rule "Any of" gives " A - Any of".
                textBlock.Text = " " + orderClassName + " - " + textBlock.Text;
            }

            foreach (var equipmentType in equipmentTypeRestriction.EquipmentTypes)
            {
                // Each equipment type gets its own renderer view model resolved from the
                // container.
                var rendererViewModel = container.Resolve<IDomainEntityRendererViewModel<EquipmentType>>();
                rendererViewModel.Entity = equipmentType;

                var renderer = new DomainEntityRenderer
                {
                    DataContext = rendererViewModel
                };

                //// Fetch the allow edit status from the DataContext of the Parent control that holds the data
                var cellEditorGrid = restrictionsRenderer.TemplatedParent as DevExpress.Xpf.Grid.CellEditor;
                // Outside a grid cell editor, or under any other column context, AllowEdit keeps
                // the renderer's default. Pick lists always allow edit. Base lists follow
                // AllowEditOfRelatedItems.
                if (cellEditorGrid != null)
                {
                    if (cellEditorGrid.Column.DataContext is IPickListViewModel)
                    {
                        renderer.AllowEdit = true;
                    }
                    else if (cellEditorGrid.Column.DataContext is IBaseListViewModel baseListViewModel)
                    {
                        renderer.AllowEdit = baseListViewModel.AllowEditOfRelatedItems;
                    }
                }

                renderer.IsDeleted = equipmentType.IsDeleted;

                equipmentTypes.Children.Add(renderer);
            }

            // With more than one type, the rule text stays fixed as leading content and only the
            // types scroll. With zero or one, the text is inserted before them in a single
            // non-scrolling panel.
            if (equipmentTypeRestriction.EquipmentTypes.Count > 1)
            {
                scrollableEquipmentTypes.LeadingContent = textBlock;
                scrollableEquipmentTypes.ScrollContent = equipmentTypes;
            }
            else
            {
                equipmentTypes.Children.Insert(0, textBlock);
                scrollableEquipmentTypes.Content = equipmentTypes;
            }

            return scrollableEquipmentTypes;
        }
        #endregion
    }
}
