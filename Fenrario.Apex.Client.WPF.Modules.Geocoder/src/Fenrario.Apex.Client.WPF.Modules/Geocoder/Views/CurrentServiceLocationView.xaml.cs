using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
using System;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    public partial class CurrentServiceLocationView : BaseView
    {
        #region Constructors and Deconstructors

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrentServiceLocationView"/> class.
        /// </summary>
        public CurrentServiceLocationView()
        {
            // Command wiring needs the view model, so it is done in Initialize instead of here.
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        public CurrentServiceLocationViewModel ViewModel
        {
            get { return DataContext as CurrentServiceLocationViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called when [entities changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void OnEntitiesChanged(object sender, EventArgs e)
        {
            // Only an ObservableCollectionEx<ServiceLocation> source is handled. Any other source
            // type leaves CurrentServiceLocation unchanged.
            var list = this.ViewModel.ServiceLocationViewModel.ItemsSource as ObservableCollectionEx<ServiceLocation>;
            if (list != null)
            {
                // IndexOf gives -1 when the focused item is null or not in the list, and the guard
                // below then skips the update.
                int index = list.IndexOf(this.ViewModel.ServiceLocationViewModel.FocusedItem);

                if (index >= 0 && index < list.Count)
                {
                    // The element assigned is the one stored in the list, which is the instance
                    // IndexOf matched by equality.
                    this.ViewModel.CurrentServiceLocation = list[index];
                }
            }
        }

        /// <summary>
        /// Handles the Checked event of the geofence radio buttons.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="RoutedEventArgs"/> instance containing the event data.</param>
        private void ToggleGeofence(object sender, RoutedEventArgs e)
        {
            var currentSelection = sender as System.Windows.Controls.RadioButton;

            if (currentSelection != null)
            {
                // Every radio button using this handler needs a non-null CommandParameter. The
                // match is case-sensitive, and any value other than "Simple" selects the advanced
                // geofence.
                if (currentSelection.CommandParameter.ToString() == "Simple")
                {
                    this.ViewModel.ChangeToSimpleGeofence.Execute(null);
                }
                else
                {
                    this.ViewModel.ChangeToAdvancedGeofence.Execute(null);
                }
            }
        }

        /// <summary>
        /// Sets up the button commands.
        /// </summary>
        private void SetupButtonCommands()
        {
            // The commands are copied once, so they stay tied to the view model that was present
            // when Initialize ran.
            this.FitButton.Command = this.ViewModel.FitCurrentServiceLocationCommand;
            this.CenterButton.Command = this.ViewModel.CenterCurrentServiceLocationCommand;
            this.EditButton.Command = this.ViewModel.ServiceLocationViewModel.EditServiceLocationAddressCommand;
            this.PrevButton.Command = this.ViewModel.ServiceLocationViewModel.PreviousServiceLocationCommand;
            this.NextButton.Command = this.ViewModel.ServiceLocationViewModel.NextServiceLocationCommand;
            this.SaveButton.Command = this.ViewModel.ServiceLocationViewModel.SaveServiceLocationCommand;
        }

        /// <summary>
        /// Sets up the interactions.
        /// </summary>
        public void Initialize()
        {
            // Requires ViewModel and its ServiceLocationViewModel to be set. Each call adds
            // another EntitiesChanged subscription, so two calls run OnEntitiesChanged twice per
            // event.
            this.SetupButtonCommands();
            this.ViewModel.ServiceLocationViewModel.EntitiesChanged += OnEntitiesChanged;
        }

        #endregion
    }
}
