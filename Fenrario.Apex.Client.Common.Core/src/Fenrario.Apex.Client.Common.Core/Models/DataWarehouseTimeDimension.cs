#pragma warning disable 1591
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseTimeDimension", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFSha" +
        "red.DataContracts.DataWarehouse")]
    public class DataWarehouseTimeDimension : AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeek_DayOfWeekLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FirstDateInTimePeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GranularityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastDateInTimePeriodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> MonthLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> QuarterLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeekLimiterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> YearField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeek_DayOfWeekLimiter
        {
            get
            {
                return this.DayOfWeek_DayOfWeekLimiterField;
            }
            set
            {
                this.DayOfWeek_DayOfWeekLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FirstDateInTimePeriod
        {
            get
            {
                return this.FirstDateInTimePeriodField;
            }
            set
            {
                this.FirstDateInTimePeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Granularity
        {
            get
            {
                return this.GranularityField;
            }
            set
            {
                this.GranularityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastDateInTimePeriod
        {
            get
            {
                return this.LastDateInTimePeriodField;
            }
            set
            {
                this.LastDateInTimePeriodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> MonthLimiter
        {
            get
            {
                return this.MonthLimiterField;
            }
            set
            {
                this.MonthLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> QuarterLimiter
        {
            get
            {
                return this.QuarterLimiterField;
            }
            set
            {
                this.QuarterLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> WeekLimiter
        {
            get
            {
                return this.WeekLimiterField;
            }
            set
            {
                this.WeekLimiterField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Year
        {
            get
            {
                return this.YearField;
            }
            set
            {
                this.YearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DayOfWeek DayOfWeekLimiter
        {
            get
            {
                DayOfWeek dayOfWeek;
                
                System.Enum.TryParse(DayOfWeek_DayOfWeekLimiter, out dayOfWeek);
                
                return dayOfWeek;
            }
            set
            {
                DayOfWeek_DayOfWeekLimiter = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
