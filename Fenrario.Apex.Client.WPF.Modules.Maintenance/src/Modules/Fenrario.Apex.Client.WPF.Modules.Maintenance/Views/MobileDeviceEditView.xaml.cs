/*
 * Edit view for a mobile device that shows or collapses the required-entry marker of the phone
 * number field. After the window's content renders, the marker follows compliance alone; after
 * that, each change of the network operator shows it only when compliance is on and the operator
 * is not None. The marker element is found in the phone number header's template and cached in a
 * field.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Views.Resources;
using DevExpress.Xpf.Editors;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    /// <summary>
    /// Interaction logic for MobileDeviceEditView.xaml
    /// </summary>
    public partial class MobileDeviceEditView : BaseEntityView, IStandardEntityView<MobileDevice>, IResizingAwareView
    {
        /// <summary>
        /// Cached PART_RequiredEntryIndicator from the phone number header template; while it is
        /// null, each update repeats the template lookup.
        /// </summary>
        private FrameworkElement _requiredIdentifierIndicator;

        #region CONSTRUCTORS

        /// <summary>
        /// Constructor for MobileDeviceEditView class.
        /// </summary>
        public MobileDeviceEditView()
        {
            InitializeComponent();
            // The identifier caption comes from the view's resources; IsStandardDescribable and
            // IsIdentifierVisible keep their default false.
            IdentifierCaption = Views.Resources.MobileDeviceEditView.IdentifierCaption;
            MobileNetworkOperator_CheckEdit.EditValueChanged += CellularEnabledCheckEditOnEditValueChanged;
            // The initial marker state is set only once content has rendered, through the Loaded
            // handler below.
            PhoneNumber_HeaderControl.Loaded += PhoneNumberRequiredOnLoaded;
        }

        private void CellularEnabledCheckEditOnEditValueChanged(object sender,
            EditValueChangedEventArgs editValueChangedEventArgs)
        {
            // NewValue is cast directly to MobileNetworkOperator; e.g. compliance on with None
            // gives false, so the marker collapses.
            var newValue = (MobileNetworkOperator)editValueChangedEventArgs.NewValue;
            var requiredInput = UserPermissions.HasCompliance && newValue != MobileNetworkOperator.None;
            IsPhoneNumberRequired(requiredInput);
        }

        private void PhoneNumberRequiredOnLoaded(object sender, RoutedEventArgs e)
        {
            // When the header has no presentation source, no ContentRendered handler is attached
            // and the initial marker state is not set.
            var source = PresentationSource.FromVisual((Visual)sender);
            if (source != null)
            {
                source.ContentRendered += PhoneNumberControl_ContentRendered;
            }
        }

        private void PhoneNumberControl_ContentRendered(object obj, EventArgs args)
        {
            // The operator is not checked here: with compliance on, the marker shows even for None
            // until the operator value changes.
            var requiredInput = UserPermissions.HasCompliance;
            IsPhoneNumberRequired(requiredInput);
        }

        private void IsPhoneNumberRequired(bool requiredInput)
        {
            if (_requiredIdentifierIndicator == null)
            {
                // FindName searches the header's applied template for the named part.
                _requiredIdentifierIndicator = (FrameworkElement)PhoneNumber_HeaderControl.Template.FindName("PART_RequiredEntryIndicator", PhoneNumber_HeaderControl);
            }

            // If the template has no such part, the marker's visibility is left unchanged.
            if (_requiredIdentifierIndicator != null)
            {
                _requiredIdentifierIndicator.Visibility = requiredInput ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion

        #region TYPED VIEW MODEL ACCESSOR

        /// <summary>
        /// Gets the MobileDevice view model instance cast to a more specific type.
        /// </summary>
        public IEntityViewModel<MobileDevice> ViewModel
        {
            get
            {
                return DataContext as IEntityViewModel<MobileDevice>;
            }
            set
            {
                DataContext = value;
            }
        }

        #endregion

        #region IStandardEntityView<MobileDevice> Implementation

        /// <summary>
        /// Gets the value indicating whether the description field is visible.
        /// </summary>
        public bool IsStandardDescribable { get; private set; }

        /// <summary>
        /// Gets the text to associate with the identifier caption.
        /// </summary>
        public string IdentifierCaption { get; private set; }

        /// <summary>
        /// Gets the value indicating whether the identifier field is visible.
        /// </summary>
        public bool IsIdentifierVisible { get; private set; }

        #endregion
    }
}
