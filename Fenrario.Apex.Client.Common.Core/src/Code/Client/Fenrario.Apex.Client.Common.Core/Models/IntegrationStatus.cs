using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Flags]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse", Name = "IntegrationStatus")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum IntegrationStatus
    {
        [EnumMember]
        NotStarted = 0x0000,
        [EnumMember]
        InProgress = 0x0001,        // This flag is needed to indicate that job is running.
        [EnumMember]
        DimensionsProcessed = 0x0002,   // Flat tables are available for processing, but some reporting columns may be missing. 
        [EnumMember]
        FactsProcessed = 0x0004,        // All columns available for processing.
        [EnumMember]
        DataCleansing = 0x0008, // This refers to all the data cleansing that happens post dimension processing.
        [EnumMember]
        Terminated = 0x0010,      // This flag will be set in case if there was an error during integration. Data warehouse may be unavailable or corrupt.
        [EnumMember]
        LoadingHistoricalData = 0x0020,         // Returned when DWIntegration is in HistoricalData phase. Indicates that this job queued to Historical Data (or currently executed) and should not be paralellized to avoid DW Full Integration failure.
        [EnumMember]
        Complete = DimensionsProcessed | FactsProcessed // Data warehouse has been completely bootstrapped.
    }
}
