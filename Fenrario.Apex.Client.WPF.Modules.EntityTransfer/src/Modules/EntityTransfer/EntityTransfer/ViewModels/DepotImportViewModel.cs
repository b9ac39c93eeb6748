/*
 * Extends the location import screen for depots with an optional second file of depot SKUs. When
 * the SKU option is on and the selected template set has a DepotSKU template, GetImportItems
 * appends a second import item for it. Validate rejects the import when the option is on and the
 * business unit uses line items but no such template exists. TryGetImportParameters then reads
 * that second item's file into the DepotImportParameters that CreateImportParameters supplies. The
 * two SKU checkboxes are stored per entity type name in the shared location settings, and are
 * restored and saved after the base class's own options.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Resources;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;


namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.ViewModels
{
    public class DepotImportViewModel : LocationImportViewModel<Depot>
    {
        #region Fields
        private bool _importDepotSKUs;
        private bool _deleteDepotSKUsBeforeImport;
        /// <summary>
        /// Passed as the path of the SKU import item; it is null until the view sets it, since only
        /// the property setter assigns it.
        /// </summary>
        private string _depotSKUsFilePathOverride;
        #endregion Fields

        public DepotImportViewModel(IImportDataService importDataService,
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

        public bool ImportDepotSKUs
        {
            get { return _importDepotSKUs; }
            set
            {
                if (_importDepotSKUs != value)
                {
                    _importDepotSKUs = value;
                    OnPropertyChanged("ImportDepotSKUs");
                    // IsReadyForTwoFileImport has no backing field and reads this flag, so its
                    // bindings must be told here or they would go stale.
                    OnPropertyChanged("IsReadyForTwoFileImport");
                }
            }
        }

        public bool DeleteDepotSKUsBeforeImport
        {
            get { return _deleteDepotSKUsBeforeImport; }
            set
            {
                if (_deleteDepotSKUsBeforeImport != value)
                {
                    _deleteDepotSKUsBeforeImport = value;
                    OnPropertyChanged("DeleteDepotSKUsBeforeImport");
                }
            }
        }

        public bool IsReadyForTwoFileImport
        {
            get
            {
                // All three must hold; e.g. with IsProcessing false and ImportDepotSKUs true but a
                // business unit without line items, the result is false and the two-file layout
                // stays off.
                return !IsProcessing && ImportDepotSKUs && SingleRegionContext.Current.BusinessUnit.UseLineItems;
            }
        }

        public bool UseLineItems
        {
            // Read from the current region context on every get, with no change notice of its own.
            get { return SingleRegionContext.Current.BusinessUnit.UseLineItems; }
        }

        public string DepotSKUsFilePathOverride
        {
            get { return _depotSKUsFilePathOverride; }
            set
            {
                if (_depotSKUsFilePathOverride != value)
                {
                    _depotSKUsFilePathOverride = value;
                    OnPropertyChanged("DepotSKUsFilePathOverride");
                }
            }
        }

        #region Helpers

        /// <summary>
        /// TryGetImportParameters casts the base's result to DepotImportParameters, so this factory
        /// and that cast must stay in step.
        /// </summary>
        protected override ImportParameters CreateImportParameters()
        {
            return new DepotImportParameters();
        }

        protected override bool TryGetImportParameters(IEnumerable<ImportItem> importItems, out ImportParameters importParameters)
        {
            // Base and location options are filled first; a failure there ends the import before
            // any SKU file is read.
            if (!base.TryGetImportParameters(importItems, out importParameters))
            {
                return false;
            }

            DepotImportParameters depotImportParameters = (DepotImportParameters)importParameters;

            // Both SKU flags reach the parameters as false unless line items are in use, so a box
            // left ticked in a business unit without line items has no effect; deletion also needs
            // import to be on.
            depotImportParameters.ImportDepotSKUs = ImportDepotSKUs && UseLineItems;
            depotImportParameters.DeleteDepotSKUsBeforeImport = ImportDepotSKUs && DeleteDepotSKUsBeforeImport && UseLineItems;
            if (ImportDepotSKUs && UseLineItems)
            {
                // The SKU file is taken as the second import item, the one GetImportItems appends
                // after the base items; First throws InvalidOperationException if the list holds
                // fewer than two items.
                ImportItem depotSKUImportItem = importItems.Skip(1).First();
                byte[] depotSKUsFileData;
                if (!TryReadFile(depotSKUImportItem.FilePath, out depotSKUsFileData))
                {
                    // An unreadable SKU file abandons the whole import, not just the SKU part.
                    return false;
                }
                depotImportParameters.DepotSKUsFile = depotSKUsFileData;
            }

            return true;
        }

        public override void RestoreSettings()
        {
            base.RestoreSettings();
            // Same key the base class builds from typeof(T), so depot SKU choices sit under the
            // Depot type name in their own dictionaries.
            string typeName = typeof(Depot).FullName;
            // Missing keys leave the current values as they are, so a first run keeps both flags
            // at false; assigning through the properties raises their change notices.
            if (_locationImportViewSettings.ImportDepotSKUs.ContainsKey(typeName))
            {
                ImportDepotSKUs = _locationImportViewSettings.ImportDepotSKUs[typeName];
            }
            if (_locationImportViewSettings.DeleteDepotSKUsBeforeImport.ContainsKey(typeName))
            {
                DeleteDepotSKUsBeforeImport = _locationImportViewSettings.DeleteDepotSKUsBeforeImport[typeName];
            }
        }

        protected override void SaveSettings(SingleRegionContext contextOverride = null)
        {
            base.SaveSettings(contextOverride);
            string typeName = typeof(Depot).FullName;
            // Update-or-add keeps one entry per type name; a plain Add would throw on the second
            // save.
            if (_locationImportViewSettings.ImportDepotSKUs.ContainsKey(typeName))
            {
                _locationImportViewSettings.ImportDepotSKUs[typeName] = ImportDepotSKUs;
            }
            else
            {
                _locationImportViewSettings.ImportDepotSKUs.Add(typeName, ImportDepotSKUs);
            }
            if (_locationImportViewSettings.DeleteDepotSKUsBeforeImport.ContainsKey(typeName))
            {
                _locationImportViewSettings.DeleteDepotSKUsBeforeImport[typeName] = DeleteDepotSKUsBeforeImport;
            }
            else
            {
                _locationImportViewSettings.DeleteDepotSKUsBeforeImport.Add(typeName, DeleteDepotSKUsBeforeImport);
            }
        }

        protected override List<ImportItem> GetImportItems()
        {
            var importItems = base.GetImportItems();

            // The item is added whenever the option is on and a template exists, even without line
            // items; TryGetImportParameters only reads it when line items are in use.
            if (ImportDepotSKUs && GetDepotSKUTemplateFromSelectedSet() != null)
            {
                importItems.Add(new ImportItem(GetDepotSKUTemplateFromSelectedSet(), DepotSKUsFilePathOverride));
            }

            return importItems;
        }

        public override bool IsProcessing
        {
            get { return base.IsProcessing; }
            set
            {
                // Overridden only to add the notice for IsReadyForTwoFileImport, which reads
                // IsProcessing.
                base.IsProcessing = value;
                OnPropertyChanged("IsReadyForTwoFileImport");
            }
        }

        protected override ValidationResult Validate()
        {
            // Checked before the base validation, so a missing DepotSKU template is reported ahead
            // of any base error.
            if (ImportDepotSKUs && SingleRegionContext.Current.BusinessUnit.UseLineItems &&
                GetDepotSKUTemplateFromSelectedSet() == null)
            {
                return new ValidationResult(false, ProjectResources.NoDepotSKUsTemplateErrorMessage);
            }
            return base.Validate();
        }

        private EntityImportTemplate GetDepotSKUTemplateFromSelectedSet()
        {
            // No selected set means no template, which Validate and GetImportItems treat as
            // absent.
            if (SelectedEntityTransferTemplateSet == null)
            {
                return null;
            }

            return SelectedEntityTransferTemplateSet.GetTransferTemplate<EntityImportTemplate, DepotSKU>();
        }

        #endregion Helpers
    }
}
