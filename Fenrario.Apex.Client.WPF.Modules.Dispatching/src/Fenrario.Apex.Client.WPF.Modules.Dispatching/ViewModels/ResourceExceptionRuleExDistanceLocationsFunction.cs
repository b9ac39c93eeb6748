using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Resources;
using System;
using System.Collections.ObjectModel;
using System.Text;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// Provides an "encapsulation" of <see cref="ResourceExceptionRuleExDistanceFunctionViewModel"/>
    /// as well as representing a list of <see cref="ServiceLocation">ServiceLocations</see>
    /// </summary>
    public class ResourceExceptionRuleExDistanceLocationsFunctionViewModel : ResourceExceptionRuleExDistanceFunctionViewModel
    {
        private ServiceLocation _serviceLocationToAdd;
        private ServiceLocation _selectedLocation;
        private string _serviceLocationToAddLookupText = string.Empty;

        public ResourceExceptionRuleExDistanceLocationsFunctionViewModel(ICustomLogger logger)
        {
            Locations = new ObservableCollection<ServiceLocation>();
            RemoveSelectedLocation = new DelegateCommandEx(RemoveSelected, CanRemoveSelected, logger, false);
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets a collection of loaded/added <see cref="ServiceLocation">ServiceLocations </see>
        /// </summary>
        public ObservableCollection<ServiceLocation> Locations { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="ServiceLocation"/> to add to the collection of <see cref="Locations"/>
        /// </summary>
        public ServiceLocation ServiceLocationToAdd
        {
            get
            {
                return _serviceLocationToAdd;
            }
            set
            {
                // Setting this property adds the location to Locations instead of storing it. The
                // field is always null afterwards, so the getter returns null and picking the same
                // location again still counts as a change.
                if (_serviceLocationToAdd != value)
                {
                    _serviceLocationToAdd = value;
                    // Null is ignored, and a location that Locations already contains is not added
                    // twice.
                    if (_serviceLocationToAdd != null && !Locations.Contains(_serviceLocationToAdd))
                    {
                        Locations.Add(_serviceLocationToAdd);
                    }
                    _serviceLocationToAdd = null;
                    // Raising this notification also pushes the regenerated Descriptor to
                    // DescriptorViewModel through the base override, so the summary includes the
                    // location just added.
                    OnPropertyChanged("ServiceLocationToAdd");
                }
                // This runs outside the change check, so any non-null assignment fills the lookup
                // text with that location's Identifier.
                if (value != null)
                {
                    ServiceLocationToAddLookupText = value.Identifier;
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ServiceLocation"/> in the collection of <see cref="Locations"/> that is selected
        /// </summary>
        public ServiceLocation SelectedLocation
        {
            get
            {
                return _selectedLocation;
            }
            set
            {
                if (_selectedLocation != value)
                {
                    _selectedLocation = value;
                    OnPropertyChanged("SelectedLocation");
                }
            }
        }

        /// <summary>
        /// Gets or sets the <see cref="ICommand"/> used to remove a <see cref="ServiceLocation">ServiceLocations</see> from the <see cref="Locations"/> collection
        /// </summary>
        public ICommand RemoveSelectedLocation { get; set; }

        /// <summary>
        /// Gets or sets the caption to display for the <see cref="Locations"/> data-source
        /// </summary>
        public string ServiceLocationsCaption { get; set; }

        /// <summary>
        /// Gets or sets lookup text to populate in <see cref="Locations"/> lookup when
        /// <see cref="ServiceLocationToAdd"/> property is assigned a <see cref="ServiceLocation"/> value.
        /// </summary>
        public string ServiceLocationToAddLookupText
        {
            get
            {
                return _serviceLocationToAddLookupText;
            }
            set
            {
                if (_serviceLocationToAddLookupText != value)
                {
                    _serviceLocationToAddLookupText = value;
                    OnPropertyChanged("ServiceLocationToAddLookupText");
                }
            }
        }
        #endregion

        #region Protected Methods

        protected override string GenerateDescriptor()
        {
            if (string.IsNullOrEmpty(FormatString))
            {
                return string.Empty;
            }

            // {0} receives the distance and {1} the joined location list. An empty FormatString
            // gives an empty descriptor.
            return string.Format(FormatString, ModelDistance.ToString(), GenerateLocationsList());
        }

        /// <summary>
        /// Generates a localized string of the current list of <see cref="ServiceLocation">ServiceLocations</see>
        /// </summary>
        /// <returns>A string</returns>
        protected string GenerateLocationsList()
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Locations.Count; i++)
            {
                // Items after the first get a comma caption, except the last, which gets the "and"
                // caption. Three locations give "A, B and C", two give "A and B", one gives "A",
                // and none gives "".
                if (i > 0 && i < Locations.Count - 1)
                {
                    sb.Append(ProjectResources.CommaSpaceCaption);
                }
                else if (i > 0 && i == Locations.Count - 1)
                {
                    sb.Append(ProjectResources.AndSpaceCaption);
                }
                sb.Append(Locations[i].ToString());
            }
            return sb.ToString();
        }
        #endregion

        #region Public Methods

        #region Validation

        /// <summary>
        /// Provides some validation logic. <see cref="ServiceLocation">ServiceLocations</see> are considered a required field.
        /// In other words, if the <see cref="Locations"/> collection property has no values, then the function
        /// is not considered valid
        /// </summary>
        /// <returns><see cref="ValidationResult"/></returns>
        public override ValidationResult Validate()
        {
            // The base checks are never reached while the list is empty.
            if (Locations.Count == 0)
            {
                return new ValidationResult(false, ProjectResources.ServiceLocationValidationError);
            }

            return base.Validate();
        }

        #endregion

        #endregion

        #region Private Methods

        private bool CanRemoveSelected()
        {
            if (SelectedLocation != null)
            {
                return true;
            }

            return false;
        }

        private void RemoveSelected()
        {
            // The location is removed before SelectedLocation is cleared, because clearing it
            // raises the change that regenerates the descriptor, and that descriptor must no
            // longer list the removed location.
            Locations.Remove(SelectedLocation);
            SelectedLocation = null;
        }
        #endregion
    }
}
