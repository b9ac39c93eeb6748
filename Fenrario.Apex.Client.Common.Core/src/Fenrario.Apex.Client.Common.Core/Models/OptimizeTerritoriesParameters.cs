namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>Parameters for a territory optimisation.</summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OptimizeTerritoriesParameters", Namespace = "http://fenrario.example/apex/DataContracts/")]
    public class OptimizeTerritoriesParameters : DataTransferObject
    {
        [OptionalField]
        private string IgnoreFlags_IgnoreConstraintsField;

        [OptionalField]
        private DomainInstance[] TerritoryInstancesField;

        [DataMember]
        public string IgnoreFlags_IgnoreConstraints
        {
            get { return IgnoreFlags_IgnoreConstraintsField; }
            set { IgnoreFlags_IgnoreConstraintsField = value; }
        }

        [DataMember]
        public DomainInstance[] TerritoryInstances
        {
            get { return TerritoryInstancesField; }
            set { TerritoryInstancesField = value; }
        }

        [DataMember]
        public OptimizeTerritoriesParameters.IgnoreFlags IgnoreConstraints
        {
            get
            {
                OptimizeTerritoriesParameters.IgnoreFlags parsed;
                Enum.TryParse<OptimizeTerritoriesParameters.IgnoreFlags>(IgnoreFlags_IgnoreConstraints, out parsed);
                return parsed;
            }
            set { IgnoreFlags_IgnoreConstraints = value.ToString(); }
        }

        public OptimizeTerritoriesParameters()
        {
        }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [Flags]
        [DataContract(Name = "OptimizeTerritoriesParameters.IgnoreFlags", Namespace = "http://fenrario.example/apex/DataContracts/")]
        public enum IgnoreFlags : long
        {
            [EnumMember]
            None = 0L,

            [EnumMember]
            TerritoryRequiredOrigin = 1L,

            [EnumMember]
            TerritoryLocationEquipmentTypeRestrictions = 2L,

            [EnumMember]
            All = 3L,
        }
    }
}
