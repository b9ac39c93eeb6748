using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    /// <summary>
    /// View model to import Maintenance Location entities.
    /// </summary>
    public class MaintenanceLocationImportViewModel : LocationImportViewModel<MaintenanceLocation>
    {
        /// <summary>
        /// Backing fields for the maintenance equipment type restriction options. The delete flag
        /// is stored and persisted exactly as chosen, even while importing is off. Only
        /// TryGetImportParameters combines it with the import flag.
        /// </summary>
        private bool _importEquipmentTypeRestrictions;
        private bool _deleteEquipmentTypeRestrictionsBeforeImport;
        private string _equipmentTypeRestrictionsFilePathOverride;

        /// <summary>
        /// Initializes a new instance of the <see cref="MaintenanceLocationImportViewModel"/> class
        /// </summary>
        /// <param name="importDataService">The import data service.</param>
        /// <param name="progressBarViewModel">The progress bar view model instance.</param>
        /// <param name="userMessageService">An implementation of the user message service</param>
        /// <param name="statusService">An implementation of the status service.</param>
        /// <param name="logger">A custom logger instance.</param>
        /// <param name="entityTransferSettings">Application view settings.</param>
        /// <param name="container">The unity dependency injection container</param>
        /// <param name="eventAggregator">An instance of the prism event aggregator.</param>
        public MaintenanceLocationImportViewModel(
            IImportDataService importDataService,
            IProgressBarViewModel progressBarViewModel,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService,
            ICustomLogger logger,
            EntityTransferPersistableSettings entityTransferSettings,
            IUnityContainer container,
            EventAggregator eventAggregator) :
            base(
                importDataService,
                progressBarViewModel,
                userMessageService,
                statusService,
                logger,
                entityTransferSettings,
                container,
                eventAggregator)
        {
        }

        /// <summary>
        /// Gets or sets whether the equipment type restrictions are imported. 
        /// </summary>
        public bool ImportEquipmentTypeRestrictions
        {
            get
            {
                return _importEquipmentTypeRestrictions;
            }
            set
            {
                // This guard avoids redundant notifications, so restoring an unchanged saved value
                // raises nothing.
                if (_importEquipmentTypeRestrictions != value)
                {
                    _importEquipmentTypeRestrictions = value;
                    OnPropertyChanged(nameof(ImportEquipmentTypeRestrictions));
                    // IsReadyForTwoFileImport derives from this flag, so its bindings are notified
                    // too. Otherwise the override file control would not enable or disable when
                    // the checkbox changes.
                    OnPropertyChanged(nameof(IsReadyForTwoFileImport));
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the existing equipment type restrictions will be deleted before import. 
        /// </summary>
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
                    OnPropertyChanged(nameof(DeleteEquipmentTypeRestrictionsBeforeImport));
                }
            }
        }

        /// <summary>
        /// Gets whether the view model is ready to import two files. Used to enable/disable a user control
        /// that lets the user select the maintenance location equipment type restrictions file path override.
        /// </summary>
        public bool IsReadyForTwoFileImport => !IsProcessing && ImportEquipmentTypeRestrictions;

        /// <summary>
        /// Gets or sets a value to override the pre-checked maintenance location equipment type restrictions file.
        /// </summary>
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
                    OnPropertyChanged(nameof(EquipmentTypeRestrictionsFilePathOverride));
                }
            }
        }

        /// <summary>
        ///  Creates the ImportParameters subclass that corresponds to the view model type.
        ///  Derived classes should override this method to create the proper subclass of ImportParameters 
        ///  and configure it as necessary before an import is attempted.
        /// </summary>
        /// <returns></returns>
        protected override ImportParameters CreateImportParameters()
        {
            return new MaintenanceLocationImportParameters();
        }

        /// <summary>
        /// Try's to create and populate an import parameters object with the supplied arguments
        /// </summary>
        /// <param name="importItems">List of files containing the data to be import and associated template</param>
        /// <param name="importParameters">output variable of import parameters</param>
        /// <returns> True if the import parameters we created and populated successfully.</returns>
        protected override bool TryGetImportParameters(
            IEnumerable<ImportItem> importItems,
            out ImportParameters importParameters)
        {
            if (!base.TryGetImportParameters(importItems, out importParameters))
            {
                return false;
            }

            // The cast assumes the base created the object through CreateImportParameters, which
            // returns this type here. Anything else throws InvalidCastException.
            var maintenanceLocationsImportParameters = (MaintenanceLocationImportParameters)importParameters;

            maintenanceLocationsImportParameters.ImportEquipmentTypeRestrictions = ImportEquipmentTypeRestrictions;
            // Delete is forced to false whenever the restrictions import is off, so a stale delete
            // choice cannot clear existing restrictions on its own.
            maintenanceLocationsImportParameters.DeleteEquipmentTypeRestrictionsBeforeImport =
                ImportEquipmentTypeRestrictions && DeleteEquipmentTypeRestrictionsBeforeImport;

            if (ImportEquipmentTypeRestrictions)
            {
                // The restrictions file is read from the second item, which assumes exactly one
                // base item precedes the one GetImportItems appends. First throws
                // InvalidOperationException if fewer than two items arrive.
                var equipmentTypeRestrictionImportItem = importItems.Skip(1).First();
                // If the file cannot be read, the method returns false and no import happens,
                // although the base already populated the location parameters.
                if (!TryReadFile(
                    equipmentTypeRestrictionImportItem.FilePath,
                    out var equipmentTypeRestrictionsFileBytes))
                {
                    return false;
                }

                maintenanceLocationsImportParameters.MaintenanceLocationsFile = equipmentTypeRestrictionsFileBytes;
            }

            return true;
        }

        /// <summary>
        /// Returns the import items of the base class, extended with the equipment type
        /// restrictions template and its override file path when those restrictions are imported.
        /// </summary>
        /// <returns> The collection of import items.</returns>
        protected override List<ImportItem> GetImportItems()
        {
            var importItems = base.GetImportItems();
            // The restrictions item is added last and only when that import is on.
            // TryGetImportParameters relies on finding it in the second position.
            if (ImportEquipmentTypeRestrictions)
            {
                // The template is null when no set is selected or the set has none of this type, a
                // case Validate rejects while importing is on. A null override path is passed on
                // as is.
                importItems.Add(
                    new ImportItem(
                        GetMaintenanceLocationEquipmentTypeRestrictionTemplateFromSelectedSet(),
                        EquipmentTypeRestrictionsFilePathOverride));
            }

            return importItems;
        }

        /// <summary>
        /// Validates the inputs. Fails when equipment type restrictions are imported but the
        /// selected template set has no template for them.
        /// </summary>
        /// <returns>The result of the validation.</returns>
        protected override ValidationResult Validate()
        {
            // This check comes before the base so its specific message takes precedence. The base
            // validation is reached only when the template is present or the import is off.
            if (ImportEquipmentTypeRestrictions &&
                GetMaintenanceLocationEquipmentTypeRestrictionTemplateFromSelectedSet() == null)
            {
                return new ValidationResult(
                    false, 
                    ProjectResources.NoMaintenanceLocationEquipmentTypeRestrictionsTemplateErrorMessage);
            }

            return base.Validate();
        }

        /// <summary>
        /// Retores the import dialog Control settings and search criteria from file
        /// </summary>
        public override void RestoreSettings()
        {
            // Base settings load first, then the two per-entity flags keyed by the entity's full
            // type name. An absent key keeps the current value, which is false on a new instance.
            base.RestoreSettings();

            var entityFullName = typeof(MaintenanceLocation).FullName;

            if (_locationImportViewSettings.ImportEquipmentTypeRestrictionsInMaintenanceLocation.ContainsKey(entityFullName))
            {
                ImportEquipmentTypeRestrictions = _locationImportViewSettings.ImportEquipmentTypeRestrictionsInMaintenanceLocation[entityFullName];
            }

            if (_locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInMaintenanceLocation.ContainsKey(entityFullName))
            {
                DeleteEquipmentTypeRestrictionsBeforeImport = _locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInMaintenanceLocation[entityFullName];
            }
        }

        /// <summary>
        /// Save the import dialog Control settings and search criteria to file
        /// </summary>
        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            base.SaveSettings(contextOverride);

            // Uses the same key as RestoreSettings so saved values are found again on restore.
            var entityFullName = typeof(MaintenanceLocation).FullName;

            // Overwrite when present and add otherwise, so Add is never called with an existing
            // key. Both flags are saved independently of each other.
            if (_locationImportViewSettings.ImportEquipmentTypeRestrictionsInMaintenanceLocation.ContainsKey(entityFullName))
            {
                _locationImportViewSettings.ImportEquipmentTypeRestrictionsInMaintenanceLocation[entityFullName] =
                    ImportEquipmentTypeRestrictions;
            }
            else
            {
                _locationImportViewSettings.ImportEquipmentTypeRestrictionsInMaintenanceLocation.Add(
                    entityFullName,
                    ImportEquipmentTypeRestrictions);
            }

            if (_locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInMaintenanceLocation.ContainsKey(entityFullName))
            {
                _locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInMaintenanceLocation[entityFullName] =
                    DeleteEquipmentTypeRestrictionsBeforeImport;
            }
            else
            {
                _locationImportViewSettings.DeleteEquipmentTypeRestrictionsBeforeImportInMaintenanceLocation.Add(
                    entityFullName, 
                    DeleteEquipmentTypeRestrictionsBeforeImport);
            }
        }

        /// <summary>
        /// Gets the selected Maintenance Location equipment type restriction template 
        /// from the selected template set or null if the selected template set does not
        /// contain a template of this type.
        /// </summary>
        /// <returns>Returns null if there is no selected template set. Otherwise, returns
        /// the maintenance location equipment type template or null.</returns>
        private EntityImportTemplate GetMaintenanceLocationEquipmentTypeRestrictionTemplateFromSelectedSet()
        {
            // A missing selection yields null, which Validate reports as a missing template when
            // importing is on.
            if (SelectedEntityTransferTemplateSet == null)
            {
                return null;
            }

            return SelectedEntityTransferTemplateSet.GetTransferTemplate<EntityImportTemplate,
                ImportMaintenanceLocationEquipmentTypeRestriction>();
        }
    }
}
