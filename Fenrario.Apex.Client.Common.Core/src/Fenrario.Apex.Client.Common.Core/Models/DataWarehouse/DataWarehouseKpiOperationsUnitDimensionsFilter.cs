/*
 * Holds a set of operations-unit dimension keys plus an Exclusive flag, as OptionalField-backed
 * fields behind plain properties.
 */
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DataContract(Name = "DataWarehouseKpiOperationsUnitDimensionsFilter", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    [Serializable]
    public class DataWarehouseKpiOperationsUnitDimensionsFilter : DataTransferObject
    {
        [OptionalField]
        private bool ExclusiveField;

        /// <summary>
        /// The array may be null or empty and is stored by reference; nothing here removes
        /// duplicates or checks the keys.
        /// </summary>
        [OptionalField]
        private long[] OperationsUnitDimensionsField;

        [DataMember]
        public bool Exclusive
        {
            get { return this.ExclusiveField; }
            set { this.ExclusiveField = value; }
        }

        [DataMember]
        public long[] OperationsUnitDimensions
        {
            get { return this.OperationsUnitDimensionsField; }
            set { this.OperationsUnitDimensionsField = value; }
        }

    }
}
