/*
 * Shared base for import screens of Location types that adds location options to the generic
 * entity import. Those options are coordinate format, geocoding, update-only, delete-by-id and
 * cumulative service window overrides. RestoreSettings reloads each option from the shared
 * LocationImportViewSettings, and SaveSettings writes it back. Each option has its own dictionary
 * keyed by the full type name of T, so every location type keeps its own choices.
 * TryGetImportParameters copies the options into the LocationImportParameters the base produces.
 * Subclasses such as the depot view model extend these overrides, call them first, and keep their
 * own per-type entries in the same protected settings object.
 */
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public abstract class LocationImportViewModel<T> : EntityImportViewModel<T>
        where T : Location
    {
        #region Fields

        private CoordinateFormat _selectedCoordinateFormat;
        private bool _updateExistingLocationOnly;
        private bool _doNotGeocodeLocations;
        private bool _deleteRecordsWithOnlyIdSpecified;
        private bool _treatServiceWindowOverridesCumulative;
        /// <summary>
        /// Obtained once from the injected settings in the constructor; subclasses also read and
        /// write their own entries in it.
        /// </summary>
        protected LocationImportViewSettings _locationImportViewSettings;

        #endregion Fields

        #region Constructors

        protected LocationImportViewModel(IImportDataService importDataService,
            IProgressBarViewModel progressBarViewModel,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService,
            ICustomLogger logger,
            EntityTransferPersistableSettings entityTransferSettings,
            IUnityContainer container,
            EventAggregator eventAggregator)
            : base(importDataService, progressBarViewModel, userMessageService, statusService, logger, entityTransferSettings, container, eventAggregator)
        {
            _locationImportViewSettings = entityTransferSettings.LocationImportViewSettings;
        }

        #endregion Constructors

        #region Properties

        public string Header
        {
            get
            {
                // The singular title from T's entity type attributes fills slot 0 of the format
                // and the generic options header fills slot 1.
                return string.Format(
                    LocationImportOptionsView.OptionsHeaderFormat,
                    EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).TitleSingular,
                    LocationImportOptionsView.OptionsHeader);
            }
        }

        public bool DoNotGeocodeLocations 
        {
            get { return _doNotGeocodeLocations; }
            set
            {
                // Only a real change raises a notice, so restoring a saved value equal to the
                // current one stays silent; the other option setters follow the same pattern.
                if (_doNotGeocodeLocations != value)
                {
                    _doNotGeocodeLocations = value;
                    OnPropertyChanged("DoNotGeocodeLocations");
                }
            }
        }

        public bool UpdateExistingLocationOnly
        {
            get { return _updateExistingLocationOnly; }
            set
            {
                if (_updateExistingLocationOnly != value)
                {
                    _updateExistingLocationOnly = value;
                    OnPropertyChanged("UpdateExistingLocationOnly");
                }
            }
        }

        public bool DeleteRecordsWithOnlyIdSpecified
        {
            get { return _deleteRecordsWithOnlyIdSpecified; }
            set
            {
                if (_deleteRecordsWithOnlyIdSpecified != value)
                {
                    _deleteRecordsWithOnlyIdSpecified = value;
                    OnPropertyChanged("DeleteRecordsWithOnlyIdSpecified");
                }
            }
        }

        public CoordinateFormat SelectedCoordinateFormat
        {
            get { return _selectedCoordinateFormat; }
            set
            {
                if (_selectedCoordinateFormat != value)
                {
                    _selectedCoordinateFormat = value;
                    OnPropertyChanged("SelectedCoordinateFormat");
                }
            }
        }

        public bool TreatServiceWindowOverridesCumulative
        {
            get { return _treatServiceWindowOverridesCumulative; }
            set
            {
                if (_treatServiceWindowOverridesCumulative != value)
                {
                    _treatServiceWindowOverridesCumulative = value;
                    OnPropertyChanged("TreatServiceWindowOverridesCumulative");
                }
            }
        }

        /// <summary>
        /// If not service, layover, or maintenance, we show checkbox options for DepotSKUs. 
        /// </summary>
        public bool ShouldShowImportDepotSKUsOptions
        {
            get
            {
                // Hidden for service, layover and maintenance imports even when the feature is
                // purchased; otherwise shown if the depot feature is purchased or the purchasable
                // features setting forces it on.
                return !IsServiceLocationImport && !IsLayoverLocationImport && !IsMaintenanceLocationImport &&
                   (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.PurchasableDepot) ||
                       PurchasableFeatureSettings.ShowPurchasableFeatures);
            }
        }

        public bool ShouldShowEquipmentTypeRestrictionsOptions
        {
            get
            {
                // Requires ShouldShowEquipmentRestrictionType, and then either the purchased
                // equipment types feature or forced display of purchasable features.
                return ShouldShowEquipmentRestrictionType &&
                       (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.Locations_With_Equipment_Types) ||
                        PurchasableFeatureSettings.ShowPurchasableFeatures);
            }
        }

        #endregion Properties

        #region Helpers

        public override void RestoreSettings()
        {
            // Base settings are restored first, then each option is applied only if its dictionary
            // already has an entry for T, so a type never saved keeps its current values.
            base.RestoreSettings();
            // Keying by typeof(T).FullName keeps the choices of each Location subtype apart within
            // the same dictionaries.
            string typeName = typeof(T).FullName;
            if (_locationImportViewSettings.LocationCoordinateFormats.ContainsKey(typeName))
            {
                SelectedCoordinateFormat = _locationImportViewSettings.LocationCoordinateFormats[typeName];
            }
            if (_locationImportViewSettings.DoNotGeocodeLocations.ContainsKey(typeName))
            {
                DoNotGeocodeLocations = _locationImportViewSettings.DoNotGeocodeLocations[typeName];
            }
            if (_locationImportViewSettings.UpdateExistingLocationsOnly.ContainsKey(typeName))
            {
                UpdateExistingLocationOnly = _locationImportViewSettings.UpdateExistingLocationsOnly[typeName];
            }
            if (_locationImportViewSettings.DeleteRecordsWithOnlyIdSpecified.ContainsKey(typeName))
            {
                DeleteRecordsWithOnlyIdSpecified = _locationImportViewSettings.DeleteRecordsWithOnlyIdSpecified[typeName];
            }
            if (_locationImportViewSettings.DoNotShowWarningAgain.ContainsKey(typeName))
            {
                // DoNotShowWarningAgain is not declared here but is still kept per type in the
                // location settings.
                DoNotShowWarningAgain = _locationImportViewSettings.DoNotShowWarningAgain[typeName];
            }
            if (_locationImportViewSettings.TreatServiceWindowOverridesCumulative.ContainsKey(typeName))
            {
                TreatServiceWindowOverridesCumulative = _locationImportViewSettings.TreatServiceWindowOverridesCumulative[typeName];
            }
        }

        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            // The base's settings are saved before the location options.
            base.SaveSettings(contextOverride);
            string typeName = typeof(T).FullName;
            // Each option is written with update-or-add, so repeated saves overwrite the entry
            // instead of throwing on a duplicate key.
            if (_locationImportViewSettings.LocationCoordinateFormats.ContainsKey(typeName))
            {
                _locationImportViewSettings.LocationCoordinateFormats[typeName] = SelectedCoordinateFormat;
            }
            else
            {
                _locationImportViewSettings.LocationCoordinateFormats.Add(typeName, SelectedCoordinateFormat);
            }
            if (_locationImportViewSettings.DoNotGeocodeLocations.ContainsKey(typeName))
            {
                _locationImportViewSettings.DoNotGeocodeLocations[typeName] = DoNotGeocodeLocations;
            }
            else
            {
                _locationImportViewSettings.DoNotGeocodeLocations.Add(typeName, DoNotGeocodeLocations);
            }
            if (_locationImportViewSettings.UpdateExistingLocationsOnly.ContainsKey(typeName))
            {
                _locationImportViewSettings.UpdateExistingLocationsOnly[typeName] = UpdateExistingLocationOnly;
            }
            else
            {
                _locationImportViewSettings.UpdateExistingLocationsOnly.Add(typeName, UpdateExistingLocationOnly);
            }
            if (_locationImportViewSettings.DeleteRecordsWithOnlyIdSpecified.ContainsKey(typeName))
            {
                _locationImportViewSettings.DeleteRecordsWithOnlyIdSpecified[typeName] = DeleteRecordsWithOnlyIdSpecified;
            }
            else
            {
                _locationImportViewSettings.DeleteRecordsWithOnlyIdSpecified.Add(typeName, DeleteRecordsWithOnlyIdSpecified);
            }
            if (_locationImportViewSettings.DoNotShowWarningAgain.ContainsKey(typeName))
            {
                _locationImportViewSettings.DoNotShowWarningAgain[typeName] = DoNotShowWarningAgain;
            }
            else
            {
                _locationImportViewSettings.DoNotShowWarningAgain.Add(typeName, DoNotShowWarningAgain);
            }
            if (_locationImportViewSettings.TreatServiceWindowOverridesCumulative.ContainsKey(typeName))
            {
                _locationImportViewSettings.TreatServiceWindowOverridesCumulative[typeName] = TreatServiceWindowOverridesCumulative;
            }
            else
            {
                _locationImportViewSettings.TreatServiceWindowOverridesCumulative.Add(typeName, TreatServiceWindowOverridesCumulative);
            }
        }

        protected override bool TryGetImportParameters(IEnumerable<ImportItem> importItems, out ImportParameters importParameters)
        {
            // If the base cannot build its parameters, nothing here is filled and false is passed
            // up to the caller.
            if (!base.TryGetImportParameters(importItems, out importParameters))
            {
                return false;
            }

            // Whatever CreateImportParameters returns must be a LocationImportParameters or a
            // subtype, such as the depot parameters, or this cast throws InvalidCastException.
            LocationImportParameters locationImportParameters = (LocationImportParameters)importParameters;

            locationImportParameters.CoordinateFormat = SelectedCoordinateFormat;
            locationImportParameters.DoNotGeocode = DoNotGeocodeLocations;
            // UpdateExistingLocationOnly is passed as UpdateExistingServiceLocationOnly for every
            // location type.
            locationImportParameters.UpdateExistingServiceLocationOnly = UpdateExistingLocationOnly;
            locationImportParameters.DeleteRecordsWithOnlyIdSpecified = DeleteRecordsWithOnlyIdSpecified;
            locationImportParameters.TreatServiceWindowOverridesCumulative = TreatServiceWindowOverridesCumulative;

            return true;
        }

        #endregion Helpers
    }
}
