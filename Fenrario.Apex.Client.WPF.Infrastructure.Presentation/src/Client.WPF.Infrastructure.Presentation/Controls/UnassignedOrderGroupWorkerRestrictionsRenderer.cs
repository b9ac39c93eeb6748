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
    /// A control for rendering worker restrictions property for unassigned order group
    /// </summary>
    public class UnassignedOrderGroupWorkerRestrictionsRenderer : UserControl, IUnassignedOrderGroupWorkerRestrictionsRenderer
    {
        #region Member Variables
        /// <summary>
        /// The restriction property for data binding.
        /// </summary>
        public static readonly DependencyProperty RestrictionsProperty =
            DependencyProperty.Register("Restrictions", typeof(WorkerRestrictionWrapper), typeof(UnassignedOrderGroupWorkerRestrictionsRenderer),
                new PropertyMetadata(RestrictionsPropertyChanged));
        #endregion

        #region Constructors
        /// <summary>
        /// Instantiates a new instance of the <see cref="UnassignedOrderGroupWorkerRestrictionsRenderer"/> control.
        /// </summary>
        public UnassignedOrderGroupWorkerRestrictionsRenderer()
        {
            // Restrictions binds to the Value property of each new DataContext. A null DataContext
            // leaves the previous binding in place.
            DataContextChanged += UnassignedOrderGroupWorkerRestrictionsRenderer_DataContextChanged;
        }
        #endregion

        /// <summary>
        /// Gets or sets the worker restrictions to display.
        /// </summary>
        public WorkerRestrictionWrapper Restrictions
        {
            get
            { return (WorkerRestrictionWrapper)GetValue(RestrictionsProperty); }
            set
            { SetValue(RestrictionsProperty, value); }
        }
        
        /// <summary>
        /// Handles the DataContextChanged event of the UnassignedOrderGroupWorkerRestrictionsRenderer control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private void UnassignedOrderGroupWorkerRestrictionsRenderer_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext != null)
            {
                var binding = new Binding { Source = DataContext, Path = new PropertyPath("Value") };
                SetBinding(RestrictionsProperty, binding);
            }
        }

        /// <summary>
        /// Restrictions the property changed.
        /// </summary>
        /// <param name="hostControl">The host control.</param>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void RestrictionsPropertyChanged(DependencyObject hostControl, DependencyPropertyChangedEventArgs e)
        {
            // Each change rebuilds the whole content. A null or non-wrapper value leaves the
            // existing content as it is.
            var wrapper = e.NewValue as WorkerRestrictionWrapper;
            var control = hostControl as UnassignedOrderGroupWorkerRestrictionsRenderer;
            // Resolved even when nothing ends up being rendered.
            var container = ServiceLocator.Current.GetInstance<IUnityContainer>();

            if (wrapper != null && control != null)
            {
                var scrollableEquipmentTypes = new GridCellScrollViewer();

                var equipmentTypes = new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Margin = new Thickness(0)
                };

                // Only the first entry is checked for null; when it is null, an empty row replaces
                // the content. Entry i takes its override flag from WorkerRestrictionIsOverride at
                // the same index, so that array must be at least as long as WorkerRestrictions.
                if (wrapper.WorkerRestrictions != null && wrapper.WorkerRestrictions.Length > 0 && wrapper.WorkerRestrictions[0] != null)
                {
                    for (int i = 0; i < wrapper.WorkerRestrictions.Length; i++)
                    {
                        equipmentTypes.Children.Add(
                             CreateRenderedRestriction(
                                 wrapper.WorkerRestrictions[i],
                                 container,
                                 control,
                                 wrapper.WorkerRestrictionIsOverride[i]));
                    }
                }

                scrollableEquipmentTypes.ScrollContent = equipmentTypes;
                control.Content = scrollableEquipmentTypes;
                control.Margin = new Thickness(2, 0, 2, 0);
            }
        }

        /// <summary>
        /// Creates the rendered restrictions in the format "Employee = Driver1, Driver2 and Driver3".
        /// </summary>
        /// <param name="workerRestriction">The restriction to create.</param>
        /// <param name="container">The container for resolving a domain entity renderer.</param>
        /// <param name="restrictionsRenderer">The restrictions renderer to fetch allow edit status from.</param>
        /// <param name="isOverride">A value indicating whether to mark as black for override use or red for default use</param>
        /// <returns>A rendered list of workers.</returns>
        private static GridCellScrollViewer CreateRenderedRestriction(WorkerRestriction workerRestriction, IUnityContainer container, FrameworkElement restrictionsRenderer, bool isOverride = false)
        {
            // Each restriction gets its own scroll viewer, nested inside the outer one built for
            // the whole wrapper.
            var scrollableEquipmentTypes = new GridCellScrollViewer();

            var equipmentTypes = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Margin = new Thickness(0)
            };

            var textBlock = new TextBlock
            {
                Text = workerRestriction.DisplayRule + " ",
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(2, 0, 2, 0)
            };

            foreach (var equipmentType in workerRestriction.Workers)
            {
                // Each worker gets a fresh view model resolved from the container.
                var rendererViewModel = container.Resolve<IDomainEntityRendererViewModel<Worker>>();
                rendererViewModel.Entity = equipmentType;

                var renderer = new DomainEntityRenderer
                {
                    DataContext = rendererViewModel
                };

                // Fetch the allow edit status from the DataContext of the Parent control that holds the data
                var cellEditorGrid = restrictionsRenderer.TemplatedParent as DevExpress.Xpf.Grid.CellEditor;
                // AllowEdit is only set when hosted in a grid cell editor. Pick lists always allow
                // editing, and other list view models decide through AllowEditOfRelatedItems.
                // Otherwise the renderer keeps its own default.
                if (cellEditorGrid != null)
                {
                    if (cellEditorGrid.Column.DataContext is IPickListViewModel)
                    {
                        renderer.AllowEdit = true;
                    }
                    else
                        if (cellEditorGrid.Column.DataContext is IBaseListViewModel baseListViewModel)
                    {
                        renderer.AllowEdit = baseListViewModel.AllowEditOfRelatedItems;
                    }
                }

                renderer.IsDeleted = equipmentType.IsDeleted;

                // Non-override restrictions show red text and a red border. Overrides keep the
                // default foreground and get a black border.
                if (!isOverride)
                {
                    renderer.Foreground = System.Windows.Media.Brushes.Red;
                }

                rendererViewModel.BorderColor = isOverride ? System.Windows.Media.Brushes.Black : System.Windows.Media.Brushes.Red;
                equipmentTypes.Children.Add(renderer);
            }

            if (!isOverride)
            {
                textBlock.Foreground = System.Windows.Media.Brushes.Red;
            }

            // With several workers, the rule text stays fixed as leading content while the workers
            // scroll. For example, "Employee = " stays put beside three scrolling renderers. With
            // one worker or none, the text is inserted before them and the whole panel becomes
            // plain content.
            if (workerRestriction.Workers.Count > 1)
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
    }
}
