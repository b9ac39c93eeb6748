/*
 * Adds an optional second file of equipment-type restrictions to the location import for
 * ServiceLocation. When ImportEquipmentTypeRestrictions is on, Validate requires a matching
 * template in the selected template set, and GetImportItems appends a second import item for it.
 * TryGetImportParameters then reads that item's file into the service-location parameters created
 * by CreateImportParameters. RestoreSettings and SaveSettings persist the two checkbox values per
 * entity type in the shared location import settings dictionaries.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public class ServiceLocationImportViewModel : LocationImportViewModel<ServiceLocation>
    {
        private bool _importEquipmentTypeRestrictions;
        private bool _deleteEquipmentTypeRestrictionsBeforeImport;

        /// <summary>
        /// Used as the file path of the restriction import item that GetImportItems appends.
        /// </summary>
        private string _equipmentTypeRestrictionsFilePathOverride;

        public ServiceLocationImportViewModel(
            IImportDataService importDataService,
            IProgressBarViewModel progressBarViewModel,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService,
            ICustomLogger logger,
            EntityTransferPersistableSettings entityTransferSettings,
            IUnityContainer container,
            EventAggregator eventAggregator)
            : base(importDataService, progressBarViewModel, userMessageService, statusService, logger, entityTransferSettings, container, eventAggregator)
        {
        }

        public bool ImportEquipmentTypeRestrictions
        {
            get
            {
                return _importEquipmentTypeRestrictions;
            }

            set
            {
                if (_importEquipmentTypeRestrictions != value)
                {
                    _importEquipmentTypeRestrictions = value;
                    OnPropertyChanged("ImportEquipmentTypeRestrictions");
                    // IsReadyForTwoFileImport is derived from this flag, so its change is raised
                    // here too.
                    OnPropertyChanged("IsReadyForTwoFileImport");
                }
            }
        }

        public bool DeleteEquipmentTypeRestrictionsBeforeImport
        {
            get
            {
                return _deleteEquipmentTypeRestrictionsBeforeImport;
            }

            set
            {
                if (_deleteEquipmentTypeRestrictionsBeforeImport != value)
                {
                    _deleteEquipmentTypeRestrictionsBeforeImport = value;
                    OnPropertyChanged("DeleteEquipmentTypeRestrictionsBeforeImport");
                }
            }
        }

        public bool IsReadyForTwoFileImport
        {
            get { return !IsProcessing && ImportEquipmentTypeRestrictions; }
        }

        public string EquipmentTypeRestrictionsFilePathOverride
        {
            get
            {
                return _equipmentTypeRestrictionsFilePathOverride;
            }

            set
            {
                if (_equipmentTypeRestrictionsFilePathOverride != value)
                {
                    _equipmentTypeRestrictionsFilePathOverride = value;
                    OnPropertyChanged("EquipmentTypeRestrictionsFilePathOverride");
                }
            }
        }

        protected override bool TryGetImportParameters(IEnumerable<ImportItem> importItems, out ImportParameters importParameters)
        {
            // When the base fails, its result is returned at once and none of the restriction
            // fields are set.
            if (!base.TryGetImportParameters(importItems, out importParameters))
            {
                return false;
            }

            // The cast succeeds only if the base built a ServiceLocationImportParameters, which is
            // the type CreateImportParameters returns.
            var parameters = (ServiceLocationImportParameters)importParameters;
            parameters.ImportEquipmentTypeRestrictions = ImportEquipmentTypeRestrictions;
            // Delete-before-import is sent as true only when the restriction import itself is
            // enabled, whatever the stored checkbox says.
            parameters.DeleteEquipmentTypeRestrictionsBeforeImport = ImportEquipmentTypeRestrictions && DeleteEquipmentTypeRestrictionsBeforeImport;

            if (ImportEquipmentTypeRestrictions)
            {
                // Takes the item at index 1 as the restriction file, so this depends on the order
                // GetImportItems produces. A failed read makes the whole parameter build return
                // false.
                var equipmentTypeRestrictionsImportItem = importItems.Skip(1).First();
                byte[] data;
                if (!TryReadFile(equipmentTypeRestrictionsImportItem.FilePath, out data))
                {
                    return false;
                }

                // The restriction file's bytes are stored in ServiceLocationsFile.
                parameters.ServiceLocationsFile = data;
            }

            return true;
        }

        protected override List<ImportItem> GetImportItems()
        {
            var importItems = base.GetImportItems();

            if (ImportEquipmentTypeRestrictions)
            {
                // Appended after the base items, which is the position TryGetImportParameters
                // reads from.
                importItems.Add(new ImportItem(GetServiceLocationEquipmentTypeRestrictionTemplateFromSelectedSet(), EquipmentTypeRestrictionsFilePathOverride));
            }

            return importItems;
        }

        protected override ValidationResult Validate()
        {
            // Checked before the base validation, so a missing restriction template is reported
            // even when the base would also fail.
            if (ImportEquipmentTypeRestrictions && GetServiceLocationEquipmentTypeRestrictionTemplateFromSelectedSet() == null)
            {
                return new ValidationResult(false, ProjectResources.NoMaintenanceLocationEquipmentTypeRestrictionsTemplateErrorMessage);
            }

            return base.Validate();
        }

        protected override ImportParameters CreateImportParameters()
        {
            return new ServiceLocationImportParameters();
        }

        public override void RestoreSettings()
        {
            base.RestoreSettings();

            // Settings are keyed by the full type name. A key missing from the dictionary leaves
            // the current value in place.
            var shortName = typeof(ServiceLocation).FullName;
            if (_locationImportViewSettings.ImportEquipmentTypeRestrictionsInServiceLocation.ContainsKey(shortName))
            {
                ImportEquipmentTypeRestrictions = _locationImportViewSettings.ImportEquipmentTypeRestrictionsInServiceLocation[shortName];
            }

            if (_locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInServiceLocation.ContainsKey(shortName))
            {
                DeleteEquipmentTypeRestrictionsBeforeImport = _locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInServiceLocation[shortName];
            }
        }

        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            base.SaveSettings(contextOverride);

            var shortName = typeof(ServiceLocation).FullName;

            // Inserts or overwrites the entry for this type, so the next RestoreSettings finds it.
            if (_locationImportViewSettings.ImportEquipmentTypeRestrictionsInServiceLocation.ContainsKey(shortName))
            {
                _locationImportViewSettings.ImportEquipmentTypeRestrictionsInServiceLocation[shortName] = ImportEquipmentTypeRestrictions;
            }
            else
            {
                _locationImportViewSettings.ImportEquipmentTypeRestrictionsInServiceLocation.Add(shortName, ImportEquipmentTypeRestrictions);
            }

            if (_locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInServiceLocation.ContainsKey(shortName))
            {
                _locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInServiceLocation[shortName] = DeleteEquipmentTypeRestrictionsBeforeImport;
            }
            else
            {
                _locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInServiceLocation.Add(shortName, DeleteEquipmentTypeRestrictionsBeforeImport);
            }
        }

        private EntityImportTemplate GetServiceLocationEquipmentTypeRestrictionTemplateFromSelectedSet()
        {
            // Returns null when no template set is selected; otherwise it returns the set's lookup
            // result, which Validate treats as missing when null.
            return SelectedEntityTransferTemplateSet?.GetTransferTemplate<EntityImportTemplate, ServiceLocationEquipmentTypeRestriction>();
        }
    }
}
