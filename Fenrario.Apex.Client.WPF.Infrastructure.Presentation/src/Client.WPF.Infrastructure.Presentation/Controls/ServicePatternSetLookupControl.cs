using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls
{
    /// <summary>
    /// Provides a control for picklists of ServicePatternSets.
    /// </summary>
    public class ServicePatternSetLookupControl : EntityLookupControl
    {
        /// <summary>
        /// State of the service pattern set lookup control is resolution mode or not
        /// </summary>
        public static readonly DependencyProperty IsResolutionModeProperty =
            DependencyProperty.Register("IsResolutionMode", typeof(bool), typeof(ServicePatternSetLookupControl), new FrameworkPropertyMetadata(), null);

        /// <summary>
        /// Recurring order property
        /// </summary>
        public static readonly DependencyProperty RecurringOrderProperty =
            DependencyProperty.Register("RecurringOrder", typeof(RecurringOrder), typeof(ServicePatternSetLookupControl),
                new FrameworkPropertyMetadata { BindsTwoWayByDefault = true, DefaultUpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged });

        /// <summary>
        /// Initializes a new instance of the <see cref="ServicePatternSetLookupControl"/> class.
        /// </summary>
        public ServicePatternSetLookupControl()
        {
            EntityType = typeof(ServicePatternSet);
        }

        /// <summary>
        /// Gets or sets a value indicating whether the service pattern set associated with order state is in resolution mode or not
        /// </summary>
        public bool IsResolutionMode
        {
            get
            {
                // The metadata gives no default, so this bool property starts as false.
                return (bool)GetValue(IsResolutionModeProperty);
            }

            set
            {
                SetValue(IsResolutionModeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the recurring order reference property
        /// </summary>
        public RecurringOrder RecurringOrder
        {
            get
            {
                // Binds two-way by default and pushes each change to its source immediately.
                return (RecurringOrder)GetValue(RecurringOrderProperty);
            }

            set
            {
                SetValue(RecurringOrderProperty, value);
            }
        }

        /// <summary>
        /// Event handler on opening of the window. Initializes the various properties of DropDown.
        /// </summary>
        /// <typeparam name="T">Entity type to cast the sender to</typeparam>
        /// <param name="sender">Source of the event</param>
        /// <param name="e">Args that were passed..</param>
        protected override void EntityLookupControl_PopupOpened<T>(object sender, RoutedEventArgs e)
        {
            // Base handling runs first. Population then uses the values of RecurringOrder and
            // IsResolutionMode at each opening.
            base.EntityLookupControl_PopupOpened<T>(sender, e);

            // Views that are not IServicePatternSetLookupView are left unpopulated.
            if (_entityLookupView is IServicePatternSetLookupView viewModel)
            {
                viewModel.Populate(RecurringOrder, IsResolutionMode);
            }
        }
    }
}
