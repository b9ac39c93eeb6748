using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Views
{
    /// <summary>
    /// Interaction logic for MapTooltipItemView.xaml
    /// </summary>
    public partial class MapTooltipItemView : BaseView
    {
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Initializes a new instance of the <see cref="MapTooltipItemView"/> class.
        /// </summary>
        public MapTooltipItemView()
        {
            InitializeComponent();
            // The aggregator is resolved once per view, and every mouse-enter publishes through
            // it.
            _eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
        }


        // Using a DependencyProperty as the backing store for ShowBorderOnMouseOver.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ShowBorderOnMouseOverProperty =
            DependencyProperty.Register("ShowBorderOnMouseOver",
            typeof(bool),
            typeof(MapTooltipItemView),
            new UIPropertyMetadata(false));

        /// <summary>
        /// Gets or sets a value indicating whether the border should have an indication for mouse over or not.
        /// </summary>
        public bool ShowBorderOnMouseOver
        {
            get
            {
                return (bool)GetValue(ShowBorderOnMouseOverProperty);
            }
            set
            {
                SetValue(ShowBorderOnMouseOverProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the border is visible or not.
        /// </summary>
        public bool IsBorderVisible
        {
            get
            {
                // Any brush other than the shared Transparent instance counts as visible,
                // including a brush set elsewhere.
                return Border.BorderBrush != System.Windows.Media.Brushes.Transparent;
            }
            set
            {
                Border.BorderBrush = value
                    ? System.Windows.Media.Brushes.Gray
                    : System.Windows.Media.Brushes.Transparent;
            }
        }

        /// <summary>
        /// Gets or sets the map item.
        /// </summary>
        public IMappable Item
        {
            get
            {
                // This is null when the DataContext is not an IMappable.
                return DataContext as IMappable;
            }
            set
            {
                DataContext = value;
            }
        }

        private void Border_MouseEnter(object sender, MouseEventArgs e)
        {
            if (ShowBorderOnMouseOver)
            {
                IsBorderVisible = true;
            }

            // Only DomainEntity items are published. Other IMappable items, or a DataContext that
            // is not IMappable, publish nothing.
            DomainEntity domainEntity = Item as DomainEntity;

            if (domainEntity != null)
            {
                _eventAggregator.GetEvent<MouseOverMapEntityEvent>().Publish(domainEntity);
            }
        }

        /// <summary>
        /// The border is hidden on every leave, even when ShowBorderOnMouseOver is false and the
        /// border was turned on by other means.
        /// </summary>
        private void Border_MouseLeave(object sender, MouseEventArgs e)
        {
            IsBorderVisible = false;
        }
    }
}
