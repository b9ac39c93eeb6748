using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Persistence
{
    /// <summary>
    /// Import options for the LocationImportView, each kept in a dictionary keyed by string. A key
    /// that is absent simply has no stored value.
    /// </summary>
    [DataContract]
    public class LocationImportViewSettings : SerializableObject
    {
        [DataMember]
        public Dictionary<string, CoordinateFormat> LocationCoordinateFormats { get; set; }

        [DataMember]
        public Dictionary<string, bool> DoNotGeocodeLocations { get; set; }

        [DataMember]
        public Dictionary<string, bool> UpdateExistingLocationsOnly { get; set; }

        /// <summary>
        /// The option name says records that give only an ID are deleted on import, so a stored
        /// true here leads to deletions.
        /// </summary>
        [DataMember]
        public Dictionary<string, bool> DeleteRecordsWithOnlyIdSpecified { get; set; }

        [DataMember]
        public Dictionary<string, bool> DoNotShowWarningAgain { get; set; }

        [DataMember]
        public Dictionary<string, bool> TreatServiceWindowOverridesCumulative { get; set; }

        #region DepotSKU Import Settings

        /// <summary>
        /// Gets or sets a value indicating whether DepotSKUs will be imported.
        /// DepotSKU import should ONLY be enabled if the Depot SKUs tab is present the import file.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [import depot SKU]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Dictionary<string, bool> ImportDepotSKUs { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether depot SKUs will be deleted before import.
        /// Depot SKU deletion should only occur if <see cref="ImportDepotSKUs"/> is equal to true.
        /// </summary>
        /// <value>
        /// <c>true</c> Existing DepotSKUs will be deleted before import; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Dictionary<string, bool> DeleteDepotSKUsBeforeImport { get; set; }

        #endregion

        #region EquipmentType Import Settings

        /// <summary>
        /// Gets or sets a value indicating whether equipment type restrictions will be imported on import.
        /// Equipment type import should ONLY be enabled if the Equipment Types tab is present the import file.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [import Equipment Types]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Dictionary<string, bool> ImportEquipmentTypeRestrictionsInServiceLocation { get; set; }   

        /// <summary>
        /// Gets or sets a value indicating whether Equipment Type restrictions will be deleted before import 
        /// in service location group. Equipment Type restriction deletion should only occur 
        /// if <see cref="ImportEquipmentTypeRestrictionsInServiceLocation"/> is equal to true.
        /// </summary>
        /// <value>
        /// <c>true</c> Existing EquipmentType restrictions will be deleted before import; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Dictionary<string, bool> DeleteEquipmentTypeRestrictionsBeforeImportInServiceLocation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether equipment type restrictions will be imported on import 
        /// in layover location group.
        /// Equipment type import should ONLY be enabled if the Equipment Types tab is present the import file.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [import Equipment Types]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Dictionary<string, bool> ImportEquipmentTypeRestrictionsInLayoverLocation { get; set; }   

        /// <summary>
        /// Gets or sets a value indicating whether Equipment Type restrictions will be deleted before import 
        /// in layover location group. Equipment Type restriction deletion should only occur 
        /// if <see cref="ImportEquipmentTypeRestrictionsInLayoverLocation"/> is equal to true.
        /// </summary>
        /// <value>
        /// <c>true</c> Existing EquipmentType restrictions will be deleted before import; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Dictionary<string, bool> DeleteEquipmentTypeRestrictionsBeforeImportInLayoverLocation { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether equipment type restrictions will be imported on import 
        /// in maintenance location group.
        /// Equipment type import should ONLY be enabled if the Equipment Types tab is present the import file.
        /// </summary>
        /// <value>
        ///   <c>true</c> if [import Equipment Types]; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Dictionary<string, bool> ImportEquipmentTypeRestrictionsInMaintenanceLocation { get; set; }   

        /// <summary>
        /// Gets or sets a value indicating whether Equipment Type restrictions will be deleted before import 
        /// in maintenance location group. Equipment Type restriction deletion should only occur 
        /// if <see cref="ImportEquipmentTypeRestrictionsInMaintenanceLocation"/> is equal to true.
        /// </summary>
        /// <value>
        /// <c>true</c> Existing EquipmentType restrictions will be deleted before import; otherwise, <c>false</c>.
        /// </value>
        [DataMember]
        public Dictionary<string, bool> DeleteEquipmentTypeRestrictionsBeforeImportInMaintenanceLocation { get; set; }

        #endregion

        /// <summary>
        /// No constructor or field initializer creates these dictionaries, so this is the only
        /// place they are made. A property added here without its own line stays null after
        /// defaults are set.
        /// </summary>
        public override void SetDefaults()
        {
            LocationCoordinateFormats = new Dictionary<string, CoordinateFormat>();
            DoNotGeocodeLocations = new Dictionary<string, bool>();
            UpdateExistingLocationsOnly = new Dictionary<string, bool>();
            DeleteRecordsWithOnlyIdSpecified = new Dictionary<string, bool>();
            DoNotShowWarningAgain = new Dictionary<string, bool>();
            TreatServiceWindowOverridesCumulative = new Dictionary<string, bool>();
            ImportDepotSKUs = new Dictionary<string, bool>();
            DeleteDepotSKUsBeforeImport = new Dictionary<string, bool>();
            ImportEquipmentTypeRestrictionsInServiceLocation = new Dictionary<string, bool>();
            DeleteEquipmentTypeRestrictionsBeforeImportInServiceLocation = new Dictionary<string, bool>();
            ImportEquipmentTypeRestrictionsInLayoverLocation = new Dictionary<string, bool>();
            DeleteEquipmentTypeRestrictionsBeforeImportInLayoverLocation = new Dictionary<string, bool>();
            ImportEquipmentTypeRestrictionsInMaintenanceLocation = new Dictionary<string, bool>();
            DeleteEquipmentTypeRestrictionsBeforeImportInMaintenanceLocation = new Dictionary<string, bool>();
        }

        /// <summary>
        /// Version 1 with no Reconcile step, so every listed dictionary must already exist in
        /// stored data or come from SetDefaults.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
