using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "TimeWindowImportanceAlertParameter", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class TimeWindowImportanceAlertParameter : AlertParameter
    {
        [OptionalField]
        private string TimeWindowImportance_ValueField;

        /// <summary>
        /// Default constructor        
        /// </summary>
        public TimeWindowImportanceAlertParameter()
        {
        }

        [DataMember]
        public string TimeWindowImportance_Value
        {
            get { return TimeWindowImportance_ValueField; }
            set { TimeWindowImportance_ValueField = value; }
        }

        [DataMember]
        public TimeWindowImportance Value
        {
            get
            {
                TimeWindowImportance timeWindow;
                Enum.TryParse<TimeWindowImportance>(this.TimeWindowImportance_Value, out timeWindow);
                return timeWindow;
            }
            set
            {
                this.TimeWindowImportance_Value = value.ToString();
            }
        }
    }
}
