namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TimeDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
    public class TimeDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DayOfWeek_DayOfWeekLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FirstDateInTimePeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool GranularityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastDateInTimePeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MonthLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuarterLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WeekLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool YearField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DayOfWeek_DayOfWeekLimiter {
            get {
                return this.DayOfWeek_DayOfWeekLimiterField;
            }
            set {
                this.DayOfWeek_DayOfWeekLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FirstDateInTimePeriod {
            get {
                return this.FirstDateInTimePeriodField;
            }
            set {
                this.FirstDateInTimePeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Granularity {
            get {
                return this.GranularityField;
            }
            set {
                this.GranularityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastDateInTimePeriod {
            get {
                return this.LastDateInTimePeriodField;
            }
            set {
                this.LastDateInTimePeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MonthLimiter {
            get {
                return this.MonthLimiterField;
            }
            set {
                this.MonthLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool QuarterLimiter {
            get {
                return this.QuarterLimiterField;
            }
            set {
                this.QuarterLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WeekLimiter {
            get {
                return this.WeekLimiterField;
            }
            set {
                this.WeekLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Year {
            get {
                return this.YearField;
            }
            set {
                this.YearField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DayOfWeekLimiter {
            get {
                return this.DayOfWeek_DayOfWeekLimiter;
            }
            set {
                this.DayOfWeek_DayOfWeekLimiter = value;
            }
        }
    }
}
