using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable()]
    [DataContract(Namespace = "http://fenrario.com/apex/DataContracts/")]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public class ScorecardTemplatePropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [OptionalField()]
        bool CriteriaField;

        [OptionalField()]
        bool DescriptionField;

        [OptionalField()]
        bool IdentifierField;

        [OptionalField()]
        bool ThresholdConfigurationField;

        [DataMember()]
        public bool Criteria
        {
            get
            {
                return CriteriaField;
            }
            set
            {
                CriteriaField = value;
            }
        }
        [DataMember()]
        public bool Description
        {
            get
            {
                return DescriptionField;
            }
            set
            {
                DescriptionField = value;
            }
        }
        [DataMember()]
        public bool Identifier
        {
            get
            {
                return IdentifierField;
            }
            set
            {
                IdentifierField = value;
            }
        }
        [DataMember()]
        public bool ThresholdConfiguration
        {
            get
            {
                return ThresholdConfigurationField;
            }
            set
            {
                ThresholdConfigurationField = value;
            }
        }
    }
}
