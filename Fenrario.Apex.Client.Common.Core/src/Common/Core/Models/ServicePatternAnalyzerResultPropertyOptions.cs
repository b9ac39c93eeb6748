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
    public class ServicePatternAnalyzerResultPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions
    {
        [OptionalField()]
        bool OrdersCreatedField;

        [OptionalField()]
        bool ReportField;

        [DataMember()]
        public bool OrdersCreated
        {
            get
            {
                return OrdersCreatedField;
            }
            set
            {
                OrdersCreatedField = value;
            }
        }
        [DataMember()]
        public bool Report
        {
            get
            {
                return ReportField;
            }
            set
            {
                ReportField = value;
            }
        }
    }
}
