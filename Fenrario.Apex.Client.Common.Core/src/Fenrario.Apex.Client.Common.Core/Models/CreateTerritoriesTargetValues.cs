using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CreateTerritoriesTargetValues", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class CreateTerritoriesTargetValues : DataTransferObject
    {
        
        [OptionalField()]
        private int NumberOfOrdersPerTerritoryField;
        
        [OptionalField()]
        private int NumberOfStopsPerTerritoryField;
        
        [OptionalField()]
        private int NumberOfTerritoriesField;
        
        [OptionalField()]
        private double TotalCycleQuantitySize1PerTerritoryField;
        
        [OptionalField()]
        private double TotalCycleQuantitySize2PerTerritoryField;
        
        [OptionalField()]
        private double TotalCycleQuantitySize3PerTerritoryField;
        
        [OptionalField()]
        private System.TimeSpan TotalServiceTimePerTerritoryField;

        [DataMember()]
        public int NumberOfOrdersPerTerritory {
            get {
                return this.NumberOfOrdersPerTerritoryField;
            }
            set {
                this.NumberOfOrdersPerTerritoryField = value;
            }
        }

        [DataMember()]
        public int NumberOfStopsPerTerritory {
            get {
                return this.NumberOfStopsPerTerritoryField;
            }
            set {
                this.NumberOfStopsPerTerritoryField = value;
            }
        }

        [DataMember()]
        public int NumberOfTerritories {
            get {
                return this.NumberOfTerritoriesField;
            }
            set {
                this.NumberOfTerritoriesField = value;
            }
        }

        [DataMember()]
        public double TotalCycleQuantitySize1PerTerritory {
            get {
                return this.TotalCycleQuantitySize1PerTerritoryField;
            }
            set {
                this.TotalCycleQuantitySize1PerTerritoryField = value;
            }
        }

        [DataMember()]
        public double TotalCycleQuantitySize2PerTerritory {
            get {
                return this.TotalCycleQuantitySize2PerTerritoryField;
            }
            set {
                this.TotalCycleQuantitySize2PerTerritoryField = value;
            }
        }

        [DataMember()]
        public double TotalCycleQuantitySize3PerTerritory {
            get {
                return this.TotalCycleQuantitySize3PerTerritoryField;
            }
            set {
                this.TotalCycleQuantitySize3PerTerritoryField = value;
            }
        }

        [DataMember()]
        public System.TimeSpan TotalServiceTimePerTerritory {
            get {
                return this.TotalServiceTimePerTerritoryField;
            }
            set {
                this.TotalServiceTimePerTerritoryField = value;
            }
        }
    }
}
