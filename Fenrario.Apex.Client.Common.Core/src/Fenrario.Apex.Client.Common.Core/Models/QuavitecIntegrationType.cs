using System.CodeDom.Compiler;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
  /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecIntegrationType" />
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "QuavitecIntegrationType")]
  public enum QuavitecIntegrationType
  {
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecIntegrationType.None" />
    [EnumMember]
    None = 0,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecIntegrationType.LegacyIntegrationV3_65" />
    [EnumMember]
    LegacyIntegrationV3_65 = 1,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecIntegrationType.LegacyIntegrationV4_40" />
    [EnumMember]
    LegacyIntegrationV4_40 = 2,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecIntegrationType.IntegrationV4_40" />
    [EnumMember]
    IntegrationV4_40 = 3,
  }

  /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage" />
  [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
  [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/", Name = "QuavitecMigrationStage")]
  public enum QuavitecMigrationStage
  {
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.Initialization" />
    [EnumMember]
    Initialization = 0,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.RetrieveRegions" />
    [EnumMember]
    RetrieveRegions = 1,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.RetrieveUsers" />
    [EnumMember]
    RetrieveUsers = 2,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.RetrieveEquipment" />
    [EnumMember]
    RetrieveEquipment = 3,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.RetrieveWorkers" />
    [EnumMember]
    RetrieveWorkers = 4,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.RetrieveMobileDevices" />
    [EnumMember]
    RetrieveMobileDevices = 5,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.RetrieveLocations" />
    [EnumMember]
    RetrieveLocations = 6,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.CreateComplete" />
    [EnumMember]
    CreateComplete = 7,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.ReadingWorkbook" />
    [EnumMember]
    ReadingWorkbook = 8,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.MigrateRegions" />
    [EnumMember]
    MigrateRegions = 9,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.MigrateUsers" />
    [EnumMember]
    MigrateUsers = 10,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.MigrateEquipment" />
    [EnumMember]
    MigrateEquipment = 11,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.MigrateWorkers" />
    [EnumMember]
    MigrateWorkers = 12,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.MigrateMobileDevices" />
    [EnumMember]
    MigrateMobileDevices = 13,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.MigrateLocations" />
    [EnumMember]
    MigrateLocations = 14,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.MigratePostProcess" />
    [EnumMember]
    MigratePostProcess = 15,
    /// <copydoc cref="Fenrario.Apex.Server.Services.WCFShared.DataContracts.QuavitecMigrationStage.MigrationComplete" />
    [EnumMember]
    MigrationComplete = 16,
  }
}
