namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// The options which can be specified when requesting Equipment objects from the Web Service.
    /// </summary>
    [Serializable]
    [DataContract(Name = "EquipmentPropertyOptions", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class EquipmentPropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.AcceleratorState_AcceleratorState is valid.
        /// </summary>
        /// <value> True if accelerator state, false if not. </value>
        [DataMember]
        public bool AcceleratorState_AcceleratorState { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.AssociatedNonPowerUnitEquipmentDisplayInfo is valid.
        /// </summary>
        /// <value> True if associated non power unit equipment display information, false if not. </value>
        [DataMember]
        public bool AssociatedNonPowerUnitEquipmentDisplayInfo { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.AssociatedNonPowerUnitEquipmentKeys is valid.
        /// </summary>
        /// <value> True if associated non power unit equipment keys, false if not. </value>
        [DataMember]
        public bool AssociatedNonPowerUnitEquipmentKeys { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.AssociatedPowerUnitEquipmentDisplayInfo is valid.
        /// </summary>
        /// <value> True if associated power unit equipment display information, false if not. </value>
        [DataMember]
        public bool AssociatedPowerUnitEquipmentDisplayInfo { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.AssociatedPowerUnitEquipmentKeys is valid.
        /// </summary>
        /// <value> True if associated power unit equipment keys, false if not. </value>
        [DataMember]
        public bool AssociatedPowerUnitEquipmentKeys { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.AuxPowerUnitType is valid.
        /// </summary>
        /// <value> True if aux power unit type, false if not. </value>
        [DataMember]
        public bool AuxPowerUnitType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.BuddyEquipmentDescription is valid.
        /// </summary>
        /// <value> True if buddy equipment description, false if not. </value>
        [DataMember]
        public bool BuddyEquipmentDescription { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.BuddyEquipmentEntityKey is valid.
        /// </summary>
        /// <value> True if buddy equipment entity key, false if not. </value>
        [DataMember]
        public bool BuddyEquipmentEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.BuddyEquipmentIdentifier is valid.
        /// </summary>
        /// <value> True if buddy equipment identifier, false if not. </value>
        [DataMember]
        public bool BuddyEquipmentIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.CalculatedOdometer is valid.
        /// </summary>
        /// <value> True if calculated odometer, false if not. </value>
        [DataMember]
        public bool CalculatedOdometer { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.CameraEntityKeys is valid.
        /// </summary>
        /// <value> True if camera entity keys, false if not. </value>
        [DataMember]
        public bool CameraEntityKeys { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.ComplianceCountryISO3Abbr is valid.
        /// </summary>
        /// <value> True if compliance country iso3 abbr, false if not. </value>
        [DataMember]
        public bool ComplianceCountryISO3Abbr { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.ComplianceState is valid.
        /// </summary>
        /// <value> True if compliance state, false if not. </value>
        [DataMember]
        public bool ComplianceState { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.CurrentRegionDescription is valid.
        /// </summary>
        /// <value> True if current region description, false if not. </value>
        [DataMember]
        public bool CurrentRegionDescription { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.CurrentRegionEntityKey is valid.
        /// </summary>
        /// <value> True if current region entity key, false if not. </value>
        [DataMember]
        public bool CurrentRegionEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.CurrentRegionIdentifier is valid.
        /// </summary>
        /// <value> True if current region identifier, false if not. </value>
        [DataMember]
        public bool CurrentRegionIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.DepotDescription is valid.
        /// </summary>
        /// <value> True if depot description, false if not. </value>
        [DataMember]
        public bool DepotDescription { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.DepotEntityKey is valid.
        /// </summary>
        /// <value> True if depot entity key, false if not. </value>
        [DataMember]
        public bool DepotEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.DepotIdentifier is valid.
        /// </summary>
        /// <value> True if depot identifier, false if not. </value>
        [DataMember]
        public bool DepotIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.Description is valid.
        /// </summary>
        /// <value> True if description, false if not. </value>
        [DataMember]
        public bool Description { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EldVehicle is valid.
        /// </summary>
        /// <value> True if the ELD vehicle, false if not. </value>
        [DataMember]
        public bool EldVehicle { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentManufacturerDescription is valid.
        /// </summary>
        /// <value> True if equipment manufacturer description, false if not. </value>
        [DataMember]
        public bool EquipmentManufacturerDescription { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentManufacturerEntityKey is valid.
        /// </summary>
        /// <value> True if equipment manufacturer entity key, false if not. </value>
        [DataMember]
        public bool EquipmentManufacturerEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentManufacturerIdentifier is valid.
        /// </summary>
        /// <value> True if equipment manufacturer identifier, false if not. </value>
        [DataMember]
        public bool EquipmentManufacturerIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentProfileDescription is valid.
        /// </summary>
        /// <value> True if equipment profile description, false if not. </value>
        [DataMember]
        public bool EquipmentProfileDescription { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentProfileEntityKey is valid.
        /// </summary>
        /// <value> True if equipment profile entity key, false if not. </value>
        [DataMember]
        public bool EquipmentProfileEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentProfileIdentifier is valid.
        /// </summary>
        /// <value> True if equipment profile identifier, false if not. </value>
        [DataMember]
        public bool EquipmentProfileIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentTypeDescription is valid.
        /// </summary>
        /// <value> True if equipment type description, false if not. </value>
        [DataMember]
        public bool EquipmentTypeDescription { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentTypeEntityKey is valid.
        /// </summary>
        /// <value> True if equipment type entity key, false if not. </value>
        [DataMember]
        public bool EquipmentTypeEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentTypeIdentifier is valid.
        /// </summary>
        /// <value> True if equipment type identifier, false if not. </value>
        [DataMember]
        public bool EquipmentTypeIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.EquipmentTypeBelbemexOneGuid is valid.
        /// </summary>
        /// <value> True if equipment type belbemex one unique identifier, false if not. </value>
        [DataMember]
        public bool EquipmentTypeBelbemexOneGuid { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.FirstDateOperatedByCarrier is valid.
        /// </summary>
        /// <value> True if first date operated by carrier, false if not. </value>
        [DataMember]
        public bool FirstDateOperatedByCarrier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.FuelDrawCapacity is valid.
        /// </summary>
        /// <value> True if fuel draw capacity, false if not. </value>
        [DataMember]
        public bool FuelDrawCapacity { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.GeneratedRouteDisplayNameOverride is valid.
        /// </summary>
        /// <value> True if generated route display name override, false if not. </value>
        [DataMember]
        public bool GeneratedRouteDisplayNameOverride { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.HarshDrivingBuzzerState_HarshDrivingBuzzerOverride is valid.
        /// </summary>
        /// <value> True if harsh driving buzzer state, false if not. </value>
        [DataMember]
        public bool HarshDrivingBuzzerState_HarshDrivingBuzzerOverride { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.HarshDrivingThresholdOverrides is valid.
        /// </summary>
        /// <value> True if the harsh driving threshold overrides, false if not. </value>
        [DataMember]
        public bool HarshDrivingThresholdOverrides { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.HasBerth is valid.
        /// </summary>
        /// <value> True if has berth, false if not. </value>
        [DataMember]
        public bool HasBerth { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.HasElectronicEngine is valid.
        /// </summary>
        /// <value> True if has electronic engine, false if not. </value>
        [DataMember]
        public bool HasElectronicEngine { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.HighwayUseTax is valid.
        /// </summary>
        /// <value> True if highway use tax, false if not. </value>
        [DataMember]
        public bool HighwayUseTax { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.Horsepower is valid.
        /// </summary>
        /// <value> True if the horsepower, false if not. </value>
        [DataMember]
        public bool Horsepower { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.HosExempt is valid.
        /// </summary>
        /// <value> True if the HOS exempt, false if not. </value>
        [DataMember]
        public bool HosExempt { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.IFTAQualified is valid.
        /// </summary>
        /// <value> True if the IFTA qualified, false if not. </value>
        [DataMember]
        public bool IFTAQualified { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.Identifier is valid.
        /// </summary>
        /// <value> True if identifier, false if not. </value>
        [DataMember]
        public bool Identifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.IgnitionKillSwitchState_IgnitionKillSwitchState is valid.
        /// </summary>
        /// <value> True if ignition kill switch state, false if not. </value>
        [DataMember]
        public bool IgnitionKillSwitchState_IgnitionKillSwitchState { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.IgnitionState_IgnitionState is valid.
        /// </summary>
        /// <value> True if ignition state, false if not. </value>
        [DataMember]
        public bool IgnitionState_IgnitionState { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.IsActive is valid.
        /// </summary>
        /// <value> True if is active, false if not. </value>
        [DataMember]
        public bool IsActive { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.IsDeleted is valid.
        /// </summary>
        /// <value> True if is deleted, false if not. </value>
        [DataMember]
        public bool IsDeleted { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.IsPowerUnit is valid.
        /// </summary>
        /// <value> True if is power unit, false if not. </value>
        [DataMember]
        public bool IsPowerUnit { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.IsTopLevelComplianceEntity is valid.
        /// </summary>
        /// <value> True if the is top level compliance entity, false if not. </value>
        [DataMember]
        public bool IsTopLevelComplianceEntity { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.IsVinFromEcm is valid.
        /// </summary>
        /// <value> True if the is vin from ecm, false if not. </value>
        [DataMember]
        public bool IsVinFromEcm { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.KeyFobAuthenticationBuzzerState_KeyFobAuthenticationBuzzerOverride is valid.
        /// </summary>
        /// <value> True if key fob authentication buzzer state, false if not. </value>
        [DataMember]
        public bool KeyFobAuthenticationBuzzerState_KeyFobAuthenticationBuzzerOverride { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LastDateOperatedByCarrier is valid.
        /// </summary>
        /// <value> True if last date operated by carrier, false if not. </value>
        [DataMember]
        public bool LastDateOperatedByCarrier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LastDoorLockEvent is valid.
        /// </summary>
        /// <value> True if the last door lock event, false if not. </value>
        [DataMember]
        public bool LastDoorLockEvent { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LastDoorLockEventByUserEntityKey is valid.
        /// </summary>
        /// <value> True if last door lock event by user entity key, false if not. </value>
        [DataMember]
        public bool LastDoorLockEventByUserEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LastDoorLockEventByUserIdentifier is valid.
        /// </summary>
        /// <value> True if last door lock event by user identifier, false if not. </value>
        [DataMember]
        public bool LastDoorLockEventByUserIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LastDoorLockEventByUserName is valid.
        /// </summary>
        /// <value> True if last door lock event by user name, false if not. </value>
        [DataMember]
        public bool LastDoorLockEventByUserName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LastDoorLockEventDate is valid.
        /// </summary>
        /// <value> True if last door lock event date, false if not. </value>
        [DataMember]
        public bool LastDoorLockEventDate { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LastKnownPosition is valid.
        /// </summary>
        /// <value> True if last known position, false if not. </value>
        [DataMember]
        public bool LastKnownPosition { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.Leased is valid.
        /// </summary>
        /// <value> True if the leased, false if not. </value>
        [DataMember]
        public bool Leased { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LeasedDate is valid.
        /// </summary>
        /// <value> True if the leased date, false if not. </value>
        [DataMember]
        public bool LeasedDate { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.LicensePlateNumber is valid.
        /// </summary>
        /// <value> True if the license plate number, false if not. </value>
        [DataMember]
        public bool LicensePlateNumber { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.ManufacturedDate is valid.
        /// </summary>
        /// <value> True if the manufactured date, false if not. </value>
        [DataMember]
        public bool ManufacturedDate { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.Manufacturer is valid.
        /// </summary>
        /// <value> True if the manufacturer, false if not. </value>
        [DataMember]
        public bool Manufacturer { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.Model is valid.
        /// </summary>
        /// <value> True if the model, false if not. </value>
        [DataMember]
        public bool Model { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.ModelYear is valid.
        /// </summary>
        /// <value> True if model year, false if not. </value>
        [DataMember]
        public bool ModelYear { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.MotionState_LastKnownMotionState is valid.
        /// </summary>
        /// <value> True if LastKnownMotionState, false if not. </value>
        [DataMember]
        public bool MotionState_LastKnownMotionState { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.NumberOfPowerAxles is valid.
        /// </summary>
        /// <value> True if number of power axles, false if not. </value>
        [DataMember]
        public bool NumberOfPowerAxles { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.Odometer is valid.
        /// </summary>
        /// <value> True if the odometer, false if not. </value>
        [DataMember]
        public bool Odometer { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.OdometerOffset is valid.
        /// </summary>
        /// <value> True if odometer offset, false if not. </value>
        [DataMember]
        public bool OdometerOffset { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.OdometerSourceIsUserLocked is valid.
        /// </summary>
        /// <value> True if odometer source is user locked, false if not. </value>
        [DataMember]
        public bool OdometerSourceIsUserLocked { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.OdometerSource_OdometerSource is valid.
        /// </summary>
        /// <value> True if odometer source, false if not. </value>
        [DataMember]
        public bool OdometerSource_OdometerSource { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.BelbemexOneGuid is valid.
        /// </summary>
        /// <value> True if the belbemex one guid, false if not. </value>
        [DataMember]
        public bool BelbemexOneGuid { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.BelbemexOneSystem_BelbemexOneSystemOfOrigin is valid.
        /// </summary>
        /// <value> True if belbemex one system of origin, false if not. </value>
        [DataMember]
        public bool BelbemexOneSystem_BelbemexOneSystemOfOrigin { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.OwnedBy is valid.
        /// </summary>
        /// <value> True if the owned by, false if not. </value>
        [DataMember]
        public bool OwnedBy { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.OwnerOperated is valid.
        /// </summary>
        /// <value> True if owner operated, false if not. </value>
        [DataMember]
        public bool OwnerOperated { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.PanicButtonState_PanicButtonState is valid.
        /// </summary>
        /// <value> True if panic button state, false if not. </value>
        [DataMember]
        public bool PanicButtonState_PanicButtonState { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.PreferredWorkerEntityKey is valid.
        /// </summary>
        /// <value> True if preferred worker entity key, false if not. </value>
        [DataMember]
        public bool PreferredWorkerEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.PreferredWorkerIdentifier is valid.
        /// </summary>
        /// <value> True if preferred worker identifier, false if not. </value>
        [DataMember]
        public bool PreferredWorkerIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.PreferredWorkerName is valid.
        /// </summary>
        /// <value> True if preferred worker name, false if not. </value>
        [DataMember]
        public bool PreferredWorkerName { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.RemoteConfig is valid.
        /// </summary>
        /// <value> True if remote configuration, false if not. </value>
        [DataMember]
        public bool RemoteConfig { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.RemoteShutdownState_RemoteShutdownState is valid.
        /// </summary>
        /// <value> True if remote shutdown state, false if not. </value>
        [DataMember]
        public bool RemoteShutdownState_RemoteShutdownState { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.RetainManualVin is valid.
        /// </summary>
        /// <value> True if the retain manual vin, false if not. </value>
        [DataMember]
        public bool RetainManualVin { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.SpeedBuzzerThresholdOverride is valid.
        /// </summary>
        /// <value> True if the speed buzzer threshold override, false if not. </value>
        [DataMember]
        public bool SpeedBuzzerThresholdOverride { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TelematicsDeviceDescription is valid.
        /// </summary>
        /// <value> True if telematics device description, false if not. </value>
        [DataMember]
        public bool TelematicsDeviceDescription { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TelematicsDeviceEntityKey is valid.
        /// </summary>
        /// <value> True if telematics device entity key, false if not. </value>
        [DataMember]
        public bool TelematicsDeviceEntityKey { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TelematicsDeviceIdentifier is valid.
        /// </summary>
        /// <value> True if telematics device identifier, false if not. </value>
        [DataMember]
        public bool TelematicsDeviceIdentifier { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TelematicsDeviceInstallDate is valid.
        /// </summary>
        /// <value> True if telematics device install date, false if not. </value>
        [DataMember]
        public bool TelematicsDeviceInstallDate { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TelematicsDeviceReportedOdometer is valid.
        /// </summary>
        /// <value> True if telematics device reported odometer, false if not. </value>
        [DataMember]
        public bool TelematicsDeviceReportedOdometer { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TelematicsDeviceReportedOdometerOffset is valid.
        /// </summary>
        /// <value> True if telematics device reported odometer offset, false if not. </value>
        [DataMember]
        public bool TelematicsDeviceReportedOdometerOffset { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TelematicsDeviceReportedTotalEngineRunTime is valid.
        /// </summary>
        /// <value> True if telematics device reported total engine run time, false if not. </value>
        [DataMember]
        public bool TelematicsDeviceReportedTotalEngineRunTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TemperatureSensor2Value is valid.
        /// </summary>
        /// <value> True if temperature sensor 2 value, false if not. </value>
        [DataMember]
        public bool TemperatureSensor2Value { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TemperatureSensor3Value is valid.
        /// </summary>
        /// <value> True if temperature sensor 3 value, false if not. </value>
        [DataMember]
        public bool TemperatureSensor3Value { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TemperatureSensorValue is valid.
        /// </summary>
        /// <value> True if the temperature sensor 1 value, false if not. </value>
        [DataMember]
        public bool TemperatureSensorValue { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TotalEngineRunTime is valid.
        /// </summary>
        /// <value> True if the total engine run time, false if not. </value>
        [DataMember]
        public bool TotalEngineRunTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TotalEngineRuntimeSourceIsUserLocked is valid.
        /// </summary>
        /// <value> True if total engine runtime source is user locked, false if not. </value>
        [DataMember]
        public bool TotalEngineRuntimeSourceIsUserLocked { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TotalEngineRuntimeSource_TotalEngineRuntimeSource is valid.
        /// </summary>
        /// <value> True if total engine runtime source SID, false if not. </value>
        [DataMember]
        public bool TotalEngineRuntimeSource_TotalEngineRuntimeSource { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TransmissionManufacturer is valid.
        /// </summary>
        /// <value> True if the transmission manufacturer, false if not. </value>
        [DataMember]
        public bool TransmissionManufacturer { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.TransmissionType is valid.
        /// </summary>
        /// <value> True if transmission type, false if not. </value>
        [DataMember]
        public bool TransmissionType { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.BrimetoLastSyncTime is valid.
        /// </summary>
        /// <value> True if brimeto last sync time, false if not. </value>
        [DataMember]
        public bool BrimetoLastSyncTime { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.VehicleBusReportedOdometer is valid.
        /// </summary>
        /// <value> True if vehicle bus reported odometer, false if not. </value>
        [DataMember]
        public bool VehicleBusReportedOdometer { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.VehicleBusReportedOdometerOffset is valid.
        /// </summary>
        /// <value> True if vehicle bus reported odometer offset, false if not. </value>
        [DataMember]
        public bool VehicleBusReportedOdometerOffset { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.VehicleIdentificationNumber is valid.
        /// </summary>
        /// <value> True if vehicle identification number, false if not. </value>
        [DataMember]
        public bool VehicleIdentificationNumber { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.QuavitecSid is valid.
        /// </summary>
        /// <value> True if QUAVITEC SID, false if not. </value>
        [DataMember]
        public bool QuavitecSid { get; set; }
        /// <summary>
        /// Gets or sets a value indicating whether Fenrario.Apex.Client.Common.Core.Models.Equipment.QuavitecVehicleSid is valid.
        /// </summary>
        /// <value> True if QUAVITEC vehicle SID, false if not. </value>
        [DataMember]
        public bool QuavitecVehicleSid { get; set; }
        /// <summary>
        /// Use TotalEngineRuntimeSource_TotalEngineRuntimeSource.
        /// </summary>
        /// <value> True if total engine runtime source, false if not. </value>
        [DataMember]
        public bool TotalEngineRuntimeSource { get { return this.TotalEngineRuntimeSource_TotalEngineRuntimeSource; } set { this.TotalEngineRuntimeSource_TotalEngineRuntimeSource = value; } }
        /// <summary>
        /// Use IgnitionKillSwitchState_IgnitionKillSwitchState.
        /// </summary>
        /// <value> True if Ignition Kill Switch State, false if not. </value>
        [DataMember]
        public bool IgnitionKillSwitchState { get { return this.IgnitionKillSwitchState_IgnitionKillSwitchState; } set { this.IgnitionKillSwitchState_IgnitionKillSwitchState = value; } }
        /// <summary>
        /// Use IgnitionState_IgnitionState.
        /// </summary>
        /// <value> True if Ignition State, false if not. </value>
        [DataMember]
        public bool IgnitionState { get { return this.IgnitionState_IgnitionState; } set { this.IgnitionState_IgnitionState = value; } }
        /// <summary>
        /// Use KeyFobAuthenticationBuzzerState_KeyFobAuthenticationBuzzerOverride.
        /// </summary>
        /// <value> True if Key Fob Authentication Buzzer options, false if not. </value>
        [DataMember]
        public bool KeyFobAuthenticationBuzzerOverride { get { return this.KeyFobAuthenticationBuzzerState_KeyFobAuthenticationBuzzerOverride; } set { this.KeyFobAuthenticationBuzzerState_KeyFobAuthenticationBuzzerOverride = value; } }
        /// <summary>
        /// Use MotionState_LastKnownMotionState.
        /// </summary>
        /// <value> True if Last Known Motion State, false if not. </value>
        [DataMember]
        public bool LastKnownMotionState { get { return this.MotionState_LastKnownMotionState; } set { this.MotionState_LastKnownMotionState = value; } }
        /// <summary>
        /// Use OdometerSource_OdometerSource.
        /// </summary>
        /// <value> True if Odometer Source, false if not. </value>
        [DataMember]
        public bool OdometerSource { get { return this.OdometerSource_OdometerSource; } set { this.OdometerSource_OdometerSource = value; } }
        /// <summary>
        /// Use BelbemexOneSystem_BelbemexOneSystemOfOrigin.
        /// </summary>
        /// <value> True if Belbemex One SystemOfOrigin, false if not. </value>
        [DataMember]
        public bool BelbemexOneSystemOfOrigin { get { return this.BelbemexOneSystem_BelbemexOneSystemOfOrigin; } set { this.BelbemexOneSystem_BelbemexOneSystemOfOrigin = value; } }
        /// <summary>
        /// Use PanicButtonState_PanicButtonState.
        /// </summary>
        /// <value> True if Panic Button State, false if not. </value>
        [DataMember]
        public bool PanicButtonState { get { return this.PanicButtonState_PanicButtonState; } set { this.PanicButtonState_PanicButtonState = value; } }
        /// <summary>
        /// Use RemoteShutdownState_RemoteShutdownState.
        /// </summary>
        /// <value> True if RemoteShutdownState, false if not. </value>
        [DataMember]
        public bool RemoteShutdownState { get { return this.RemoteShutdownState_RemoteShutdownState; } set { this.RemoteShutdownState_RemoteShutdownState = value; } }
        /// <summary>
        /// Use AcceleratorState_AcceleratorState.
        /// </summary>
        /// <value> True if accelerator state, false if not. </value>
        [DataMember]
        public bool AcceleratorState { get { return this.AcceleratorState_AcceleratorState; } set { this.AcceleratorState_AcceleratorState = value; } }
        /// <summary>
        /// Use HarshDrivingBuzzerState_HarshDrivingBuzzerOverride.
        /// </summary>
        /// <value> True if harsh driving buzzer state, false if not. </value>
        [DataMember]
        public bool HarshDrivingBuzzerOverride { get { return this.HarshDrivingBuzzerState_HarshDrivingBuzzerOverride; } set { this.HarshDrivingBuzzerState_HarshDrivingBuzzerOverride = value; } }
    }
}
