/*
 * Dialog view for editing a service location address, bound to its view model through DataContext.
 * The Geocode button is disabled once, on the first layout pass, and is turned back on only when
 * the address view model reports a change while it has unsaved edits. The paste tooltip adds the
 * current clipboard text beneath a fixed resource string.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    using System;
    using System.Windows;
    using Fenrario.Apex.Client.WPF.Foundation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.Resources;
    using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
    using System.Windows.Threading;
    using CurrentServiceLocationAddressEditView_Resources = Fenrario.Apex.Client.WPF.Modules.Geocoder.Views.Resources.CurrentServiceLocationAddressEditView;

    /// <summary>
    /// Defines the view for editing the current service location address in the Geocoder Module geo tab.
    /// </summary>    
    public partial class CurrentServiceLocationAddressEditView : BaseDialogView
    {
        #region Fields
        /// <summary>
        /// Becomes true on the first LayoutUpdated and stays true, so the disable is dispatched
        /// once and AddressChanged may then re-enable the button.
        /// </summary>
        private bool _initialLayoutUpdateDispatched;
        #endregion
        #region Construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentServiceLocationAddressEditView"/> class.
        /// </summary>
        /// <param name="viewModel">The ViewModel.</param>
        public CurrentServiceLocationAddressEditView(CurrentServiceLocationAddressEditViewModel viewModel)
        {
            // The ViewModel setter writes DataContext, so the context is already set when
            // InitializeComponent builds the XAML content.
            this.ViewModel = viewModel;
            this.SizeToContentMode = SizeToContent.WidthAndHeight;
            this.InitializeComponent();
            this.LayoutUpdated += this.CurrentServiceLocationAddressEditViewLayoutUpdated;
            this.ViewModel.AddressViewModel.AddressChanged += this.AddressViewModelAddressChanged;
        }

        private void CurrentServiceLocationAddressEditViewLayoutUpdated(object sender, EventArgs e)
        {            
            // LayoutUpdated fires on every layout pass; this flag limits the work to the first
            // one.
            if (!this._initialLayoutUpdateDispatched)
            {
                _initialLayoutUpdateDispatched = true;
                // Background priority queues the disable behind higher-priority dispatcher work
                // such as layout and rendering.
                ThreadHelper.RunOnUI(DispatcherPriority.Background, () =>
                {
                    if (this.GeocodeButton.IsEnabled)
                    {
                        this.GeocodeButton.IsEnabled = false;
                    }                                                         
                });
            }
        }

        /// <summary>
        /// Gets the paste button tooltip
        /// </summary>
        public string PasteButtonTooltip
        {
            get 
            {
                var tmpStr = string.Empty;
                // With clipboard text "12 Main St", the result is the resource tooltip, a newline,
                // then "12 Main St"; without text, only the resource tooltip.
                if (Clipboard.ContainsText())
                {
                    tmpStr = string.Format("{0}{1}{2}", CurrentServiceLocationAddressEditView_Resources.PasteToolTip, Environment.NewLine, Clipboard.GetText());
                }
                else
                {
                    tmpStr = CurrentServiceLocationAddressEditView_Resources.PasteToolTip;
                }

                return tmpStr;                
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Returns the view model from the DataContext.
        /// </summary>
        public CurrentServiceLocationAddressEditViewModel ViewModel
        {
            get { return this.DataContext as CurrentServiceLocationAddressEditViewModel; }
            set { this.DataContext = value; }
        }
        #endregion

        private void AddressViewModelAddressChanged(object sender, EventArgs e)
        {
            // Nothing in this handler ever disables the button again; it only re-enables it, and
            // only after the initial disable has been queued.
            if (_initialLayoutUpdateDispatched && ViewModel != null && ViewModel.AddressViewModel.HasUnsavedChanges && this.GeocodeButton.IsEnabled == false)
            {
                this.GeocodeButton.IsEnabled = true;                
            }
        }
    }
}
