namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Diagnostics;
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="WorkerHosStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class WorkerHosStatus : DataTransferObject {
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> BerthTimeTodayField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> ConsecutiveOffDutyTimeField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> DriveTimeTodayField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> DutyTimeRemainingThisWeekField;
        
        [OptionalField()]
        private System.Nullable<bool> IsLoggedInField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastDutyStatusChangeField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastHosUpdateTimeField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastLoginTimeField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastLogoutTimeField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> OffDutyTimeTodayField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> OnDutyTimeTodayField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> RemainingDriveTimeTodayField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> RemainingDutyTimeTodayField;
        
        [OptionalField()]
        private string VehicleDescriptionField;
        
        [OptionalField()]
        private System.Nullable<long> VehicleEntityKeyField;
        
        [OptionalField()]
        private string VehicleIdentifierField;
        
        [OptionalField()]
        private string WorkerDutyStatus_LastKnownDutyStatusField;
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> BerthTimeToday {
            get {
                return this.BerthTimeTodayField;
            }
            set {
                this.BerthTimeTodayField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> ConsecutiveOffDutyTime {
            get {
                return this.ConsecutiveOffDutyTimeField;
            }
            set {
                this.ConsecutiveOffDutyTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> DriveTimeToday {
            get {
                return this.DriveTimeTodayField;
            }
            set {
                this.DriveTimeTodayField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> DutyTimeRemainingThisWeek {
            get {
                return this.DutyTimeRemainingThisWeekField;
            }
            set {
                this.DutyTimeRemainingThisWeekField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<bool> IsLoggedIn {
            get {
                return this.IsLoggedInField;
            }
            set {
                this.IsLoggedInField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastDutyStatusChange {
            get {
                return this.LastDutyStatusChangeField;
            }
            set {
                this.LastDutyStatusChangeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastHosUpdateTime {
            get {
                return this.LastHosUpdateTimeField;
            }
            set {
                this.LastHosUpdateTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastLoginTime {
            get {
                return this.LastLoginTimeField;
            }
            set {
                this.LastLoginTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastLogoutTime {
            get {
                return this.LastLogoutTimeField;
            }
            set {
                this.LastLogoutTimeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> OffDutyTimeToday {
            get {
                return this.OffDutyTimeTodayField;
            }
            set {
                this.OffDutyTimeTodayField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> OnDutyTimeToday {
            get {
                return this.OnDutyTimeTodayField;
            }
            set {
                this.OnDutyTimeTodayField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> RemainingDriveTimeToday {
            get {
                return this.RemainingDriveTimeTodayField;
            }
            set {
                this.RemainingDriveTimeTodayField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> RemainingDutyTimeToday {
            get {
                return this.RemainingDutyTimeTodayField;
            }
            set {
                this.RemainingDutyTimeTodayField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string VehicleDescription {
            get {
                return this.VehicleDescriptionField;
            }
            set {
                this.VehicleDescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public System.Nullable<long> VehicleEntityKey {
            get {
                return this.VehicleEntityKeyField;
            }
            set {
                this.VehicleEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string VehicleIdentifier {
            get {
                return this.VehicleIdentifierField;
            }
            set {
                this.VehicleIdentifierField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string WorkerDutyStatus_LastKnownDutyStatus {
            get {
                return this.WorkerDutyStatus_LastKnownDutyStatusField;
            }
            set {
                this.WorkerDutyStatus_LastKnownDutyStatusField = value;
            }
        }

        public string LastKnownDutyStatusText => LastKnownDutyStatus.ToLocalizedString();

        [DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.WorkerDutyStatus LastKnownDutyStatus {
            get {
                Fenrario.Apex.Client.Common.Core.Models.WorkerDutyStatus outvalue;
                System.Enum.TryParse(WorkerDutyStatus_LastKnownDutyStatus, out outvalue);
                return outvalue;
            }
            set {
                WorkerDutyStatus_LastKnownDutyStatus = value.ToString();
            }
        }
    }
}
