/*
 * Edits a user's measurement options, with an override flag that records whether the user's own
 * options or the business unit's options apply.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    using Common.Core.Models;

    public class UserMeasurementOptionsEditViewModel : MeasurementOptionsEditViewModel
    {
        bool _overrideMeasurementOptions;

        public UserMeasurementOptionsEditViewModel()
        {
        }

        public bool OverrideMeasurementOptions
        {
            get { return _overrideMeasurementOptions; }
            set 
            { 
                if (_overrideMeasurementOptions == value) 
                    return;

                _overrideMeasurementOptions = value; 
                // Toggling the override counts as an edit, so it sets the inherited changed flag
                // and also notifies MeasurementOptionsChanged.
                measurementOptionsChanged = true;
                OnPropertyChanged(@"OverrideMeasurementOptions"); 
                OnPropertyChanged(@"MeasurementOptionsChanged");
            }
        }

        public void Populate(UserSettings currentUserSettings)
        {
            // With no user options, the current business unit's options are loaded and the
            // override is off. Otherwise the user's options are loaded and the override is on. The
            // backing field is set directly so that loading raises no override notification.
            if (currentUserSettings.MeasurementOptions == null)
            {
                MeasurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
                MeasurementOptionsChanged = false;
                base.Populate(MeasurementOptions);
                _overrideMeasurementOptions = false;
            }
            else
            {
                MeasurementOptions = currentUserSettings.MeasurementOptions;
                base.Populate(MeasurementOptions);
                _overrideMeasurementOptions = true;
            }
            // The flag is cleared last, so freshly loaded options start out unchanged.
            measurementOptionsChanged = false;
        }
    }
}
