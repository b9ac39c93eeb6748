using System;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    /// <summary>
    /// Edits a region's strategic-planning alias settings. Populate loads them from
    /// Region.StrategicPlanningSettings, and Prepare writes them back to it.
    /// </summary>
    public class RegionPlanningOptionsViewModel : EditableViewModel
    {
        #region Fields

        private OverrideViewModel _regionOverrideViewModel;
        private string _spSize1Alias;
        private string _spSize2Alias;
        private string _spSize3Alias;
        private bool _useSPAlias;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets the SPSize1Alias value.
        /// </summary>
        public string SPSize1Alias
        {
            get
            {
                return _spSize1Alias;
            }
            set
            {
                // The value must not be null, because Trim is called on it. The comparison uses
                // the trimmed text, so setting "Bay " when the field holds "Bay" raises no change
                // notification.
                if (_spSize1Alias != value.Trim())
                {
                    _spSize1Alias = value.Trim();
                    OnPropertyChanged("SPSize1Alias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the SPSize2Alias value.
        /// </summary>
        public string SPSize2Alias
        {
            get
            {
                return _spSize2Alias;
            }
            set
            {
                if (_spSize2Alias != value.Trim())
                {
                    _spSize2Alias = value.Trim();
                    OnPropertyChanged("SPSize2Alias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the SPSize3Alias value.
        /// </summary>
        public string SPSize3Alias
        {
            get
            {
                return _spSize3Alias;
            }
            set
            {
                if (_spSize3Alias != value.Trim())
                {
                    _spSize3Alias = value.Trim();
                    OnPropertyChanged("SPSize3Alias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the UseSPAlias value.
        /// </summary>
        public bool UseSPAlias
        {
            get
            {
                return _useSPAlias;
            }
            set
            {
                if (_useSPAlias != value)
                {
                    _useSPAlias = value;
                    OnPropertyChanged("UseSPAlias");
                }
            }
        }

        /// <summary>
        /// Gets or sets the view model associated with the Region override.
        /// </summary>
        public OverrideViewModel RegionOverrideViewModel
        {
            get
            {
                return _regionOverrideViewModel;
            }

            set
            {
                _regionOverrideViewModel = value;
                // Unlike the other setters, this one raises the notification on every assignment,
                // even when the same instance is assigned again.
                OnPropertyChanged("RegionOverrideViewModel", false, false);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Uses the data contained in the input argument to populate the view model.
        /// </summary>
        /// <param name="regionOverrideViewModel"><see cref="OverrideViewModel" /> containing the region override data.</param>
        /// <param name="spSettings"><see cref="Region.StrategicPlanningSettings" /> containing the data associated with each property.</param>
        public void Populate(OverrideViewModel regionOverrideViewModel, Region.StrategicPlanningSettings spSettings)
        {
            // The override is assigned through the property so that its change notification is
            // raised.
            RegionOverrideViewModel = regionOverrideViewModel.Copy(this);
            SPSize1Alias  = spSettings.SPSize1Alias;
            SPSize2Alias  = spSettings.SPSize2Alias;
            SPSize3Alias  = spSettings.SPSize3Alias;
            UseSPAlias    = spSettings.UseSPAlias;

            // This must stay after the setters, so that freshly loaded values are not reported as
            // unsaved edits.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Uses the data contained in the view model to populate the input argument.
        /// </summary>
        /// <param name="spSettings"><see cref="Region.StrategicPlanningSettings" />to be populated with the view model's data.</param>
        public void Prepare(Region.StrategicPlanningSettings spSettings)
        {
            spSettings.SPSize1Alias  = SPSize1Alias;
            spSettings.SPSize2Alias  = SPSize2Alias;
            spSettings.SPSize3Alias  = SPSize3Alias;
            spSettings.UseSPAlias    = UseSPAlias;

            // The values now live in spSettings, so the view model counts as saved.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Returns a validation result based on the validity of the view model's properties.
        /// </summary>
        /// <returns>A <see cref="ValidationResult" /> containing information based on the view model's validity.</returns>
        public override ValidationResult Validate()
        {
            // The aliases are checked in order 1, 2, 3, and the first failure is returned.
            // base.Validate runs only when all three pass. Messages follow the current UI culture.
            var result = Region.SpSize1Alias.Validate(SPSize1Alias, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Region.SpSize2Alias.Validate(SPSize2Alias, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = Region.SpSize3Alias.Validate(SPSize3Alias, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        #endregion
    }
}
