/*
 * Edits a region's performance settings: the low and high optimum RPM thresholds and the speed
 * bracket set. Populate takes a copy of the region override model made with this view model, reads
 * the thresholds from the PerformanceSettings and reads the bracket set from the parent Region.
 * Prepare writes the same three values back into those objects and clears HasUnsavedChanges.
 * Validate checks each threshold with Region.RpmThresholdValidator before the base checks.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class PerformanceSettingsViewModel : EditableViewModel
    {
        private OverrideViewModel _regionOverrideViewModel;

        private int _lowOptimumRpmThreshold;
        private int _highOptimumRpmThreshold;
        private SpeedBracketSet _speedBracketSet;
        private string _speedBracketSetLookUpText;

        public int LowOptimumRpmThreshold
        {
            get => _lowOptimumRpmThreshold;

            set
            {
                if (_lowOptimumRpmThreshold != value)
                {
                    _lowOptimumRpmThreshold = value;
                    OnPropertyChanged(nameof(LowOptimumRpmThreshold));
                }
            }
        }

        public int HighOptimumRpmThreshold
        {
            get => _highOptimumRpmThreshold;

            set
            {
                if (_highOptimumRpmThreshold != value)
                {
                    _highOptimumRpmThreshold = value;
                    OnPropertyChanged(nameof(HighOptimumRpmThreshold));
                }
            }
        }

        public SpeedBracketSet SpeedBracketSet
        {
            get => _speedBracketSet;

            set
            {
                if (_speedBracketSet != value)
                {
                    _speedBracketSet = value;
                    OnPropertyChanged(nameof(SpeedBracketSet));
                }

                // The lookup text is refreshed from ToString on every non-null assignment, even an
                // unchanged one. It is written to the field directly, so SpeedBracketSetLookupText
                // raises no notification here. Assigning null keeps the previous text.
                if (value != null)
                    _speedBracketSetLookUpText = value.ToString();
            }
        }

        public string SpeedBracketSetLookupText
        {
            get => _speedBracketSetLookUpText;

            set
            {
                if (_speedBracketSetLookUpText != value)
                {
                    _speedBracketSetLookUpText = value;
                    OnPropertyChanged(nameof(SpeedBracketSetLookupText), false, false);
                }
            }
        }

        public OverrideViewModel RegionOverrideViewModel
        {
            get => _regionOverrideViewModel;

            set
            {
                _regionOverrideViewModel = value;
                OnPropertyChanged(nameof(RegionOverrideViewModel), false, false);
            }
        }

        public void Populate(OverrideViewModel regionOverrideViewModel, Region parent,
            Region.PerformanceSettings performanceSettings)
        {
            // A copy made with this view model is stored, not the instance passed in.
            RegionOverrideViewModel = regionOverrideViewModel.Copy(this);

            LowOptimumRpmThreshold = performanceSettings.LowOptimumRpmThreshold;
            HighOptimumRpmThreshold = performanceSettings.HighOptimumRpmThreshold;

            // The bracket set lives on the parent Region, not in PerformanceSettings. Prepare
            // writes it back there too.
            SpeedBracketSet = parent.PerformanceSpeedBracketSet;
        }

        public void Prepare(Region parent, Region.PerformanceSettings performanceSettings)
        {
            // Values are written into the caller's objects, which must be the same ones later
            // saved.
            performanceSettings.LowOptimumRpmThreshold = LowOptimumRpmThreshold;
            performanceSettings.HighOptimumRpmThreshold = HighOptimumRpmThreshold;
            parent.PerformanceSpeedBracketSet = SpeedBracketSet;
            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // The low threshold is checked first, so its failure is reported before any problem
            // with the high one.
            var result = Region.RpmThresholdValidator.Validate(LowOptimumRpmThreshold, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            result = Region.RpmThresholdValidator.Validate(HighOptimumRpmThreshold, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
                return result;

            return base.Validate();
        }
    }
}
