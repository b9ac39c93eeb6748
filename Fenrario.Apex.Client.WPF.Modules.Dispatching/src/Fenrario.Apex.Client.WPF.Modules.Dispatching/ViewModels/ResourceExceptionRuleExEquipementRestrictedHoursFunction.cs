/*
 * Function view model that lets the user pick one restricted equipment hours mode from a list
 * holding every value of that enum.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    public class ResourceExceptionRuleExEquipmentRestrictedHoursFunctionViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        private RestrictedEquipmentHoursMode _selectedMode;

        public ResourceExceptionRuleExEquipmentRestrictedHoursFunctionViewModel()
        {
            // Defaults to InsufficientDays, and AvailableModes lists the values in the order
            // Enum.GetValues returns them.
            SelectedMode = RestrictedEquipmentHoursMode.InsufficientDays;
            var modes = Enum.GetValues(typeof(RestrictedEquipmentHoursMode)).Cast<RestrictedEquipmentHoursMode>();
            AvailableModes = new ObservableCollection<RestrictedEquipmentHoursMode>(modes);
        }

        #region Properties

        public RestrictedEquipmentHoursMode SelectedMode
        {
            get
            {
                return _selectedMode;
            }
            set
            {
                // Stores and notifies even when the value is unchanged, unlike the guarded setters
                // in the sibling view models.
                _selectedMode = value;
                OnPropertyChanged("SelectedMode");
            }
        }

        public string ModeCaption { get; set; }

        public ObservableCollection<RestrictedEquipmentHoursMode> AvailableModes { get; set; }
        #endregion
    }
}
