namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Windows;

    using Fenrario.Apex.Client.Common.Core.Resources;
    using Fenrario.Base.QueryExpressions;
    using Fenrario.Base.Temporal;
    using Fenrario.Base.TimeZone;

    /// <summary>
    /// RelativeDateTime DTO
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RelativeDateTime", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RelativeDateTime : DataTransferObject, IRelativeDateTime
    {
        [OptionalField]
        private bool ConvertToUtcField;

        [OptionalField]
        private string TimeUnit_UnitField;

        [OptionalField]
        private int ValueField;

        [OptionalField]
        private string WorldTimeZone_TimeZoneField;

        /// <summary>
        /// Whether the date time is converted to UTC.
        /// </summary>
        [DataMember()]
        public bool ConvertToUtc
        {
            get
            {
                return this.ConvertToUtcField;
            }

            set
            {
                this.ConvertToUtcField = value;
            }
        }

        /// <summary>
        /// The serialized time unit.
        /// </summary>
        [DataMember()]
        public string TimeUnit_Unit
        {
            get
            {
                return this.TimeUnit_UnitField;
            }

            set
            {
                this.TimeUnit_UnitField = value;
            }
        }

        /// <summary>
        /// The amount of time to adjust by.
        /// </summary>
        [DataMember()]
        public int Value
        {
            get
            {
                return this.ValueField;
            }

            set
            {
                this.ValueField = value;
            }
        }

        /// <summary>
        /// The serialized time zone.
        /// </summary>
        [DataMember()]
        public string WorldTimeZone_TimeZone
        {
            get
            {
                return this.WorldTimeZone_TimeZoneField;
            }

            set
            {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public RelativeDateTime()
        {
            this.TimeZone = SingleRegionContext.CurrentRegionTimeZone;
        }

        /// <summary>
        /// The name of this date filter.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// The usage type of this date filter.
        /// </summary>
        [DataMember]
        public RelativeDateTimeUsageType UsageType { get; private set; }

        /// <summary>
        /// Gets the date time.
        /// </summary>
        public DateTime? ToolTip
        {
            get
            {
                if (this.UsageType == RelativeDateTimeUsageType.StartDate || this.UsageType == RelativeDateTimeUsageType.EndDate || this.UsageType == RelativeDateTimeUsageType.Distinct)
                {
                    return this.ToDateTime();
                }

                return null;
            }
        }

        /// <summary>
        /// Gets the display string to use when rendering the view.
        /// </summary>
        public string DisplayString
        {
            get
            {
                if (this.UsageType == RelativeDateTimeUsageType.StartDate || this.UsageType == RelativeDateTimeUsageType.EndDate || this.UsageType == RelativeDateTimeUsageType.Distinct)
                {
                    return string.Format("{0} ({1})", this.Name, this.ToDateTime().ToShortDateString());
                }

                return this.Name;
            }
        }

        /// <summary>
        /// All of the available preset Relative Date / Times.
        /// </summary>
        public static ObservableCollection<RelativeDateTime> AllRelativeDateTimes
        {
            get
            {
                var allDateTimes = new ObservableCollection<RelativeDateTime>() 
                { 
                    Today, Tomorrow, Yesterday, 
                    ThisWeek, BeginningThisWeek, EndingThisWeek, 
                    NextWeek, BeginningNextWeek, EndingNextWeek, 
                    LastWeek, BeginningLastWeek, EndingLastWeek, 
                    ThisMonth, BeginningThisMonth, EndingThisMonth, 
                    NextMonth, BeginningNextMonth, EndingNextMonth,
                    LastMonth, BeginningLastMonth, EndingLastMonth,
                    ThisYear, BeginningThisYear, EndingThisYear,
                    LastYear, BeginningLastYear, EndingLastYear,
                    OneWeekAgo, OneMonthAgo, ThreeMonthsAgo, SixMonthsAgo, OneYearAgo 
                };


                return allDateTimes;
            }
        }

        /// <summary>
        /// Convert from relative date to absolute DateTime
        /// </summary>
        /// <returns>Returns the resulted DateTime</returns>
        public DateTime ToDateTime()
        {
            System.DateTime dateTime;
            
            #region Minutes
            if (this.Unit == TimeUnit.Minute)
            {
                dateTime = DateTime.UtcNow;
                return dateTime.AddMinutes(this.Value);
            }
            #endregion

            #region Hours
            if (this.Unit == TimeUnit.Hour)
            {
                dateTime = DateTime.UtcNow;
                return dateTime.AddHours(this.Value);
            }
            #endregion
            
            #region Days
            if (this.Unit == TimeUnit.Day)
            {
                dateTime = System.DateTime.Today;
                return dateTime.AddDays(this.Value);
            }
            #endregion

            #region Weeks
            if (this.Unit == TimeUnit.Week)
            {
                // Set the day appropriately
                int translateDate = -((((int)DateTime.Today.DayOfWeek) - (int)DayOfWeek.Monday + 7) % 7);
                dateTime = System.DateTime.Today.AddDays(translateDate);

                if (this.UsageType == RelativeDateTimeUsageType.EndDate)
                {
                    dateTime = dateTime.AddDays(6);
                }

                return dateTime.AddWeeks(this.Value);
            }
            #endregion

            #region Months
            if (this.Unit == TimeUnit.Month)
            {
                dateTime = new System.DateTime(System.DateTime.Today.Year, System.DateTime.Today.Month, 1);
                dateTime = dateTime.AddMonths(this.Value);

                if (this.UsageType == RelativeDateTimeUsageType.EndDate)
                {
                    dateTime = new DateTime(dateTime.Year, dateTime.Month, System.DateTime.DaysInMonth(dateTime.Year, dateTime.Month));
                }

                return dateTime;
            }
            #endregion

            #region Years
            if (this.Unit == TimeUnit.Year)
            {
                if (this.UsageType == RelativeDateTimeUsageType.EndDate)
                {
                    dateTime = new DateTime(System.DateTime.Today.Year, 12, 31);
                }
                else
                {
                    dateTime = new System.DateTime(System.DateTime.Today.Year, 1, 1);
                }

                return dateTime.AddYears(this.Value);
            }

            #endregion

            return DateTime.UtcNow;
        }

        /// <summary>
        /// Convert the object to text
        /// </summary>
        /// <returns>The displayed text</returns>
        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// Basic value comparator
        /// </summary>
        /// <param name="obj">The other object being compared against</param>
        /// <returns>True if the object's are equal in magnitude, false otherwise</returns>
        public override bool Equals(object obj)
        {
            RelativeDateTime otherRelativeDateTime = obj as RelativeDateTime;
            
            // If we don't successfully cast as a relative date time, we're not equal for sure
            if (otherRelativeDateTime == null)
            {
                return false;
            }

            // Here we evaluate the magnitude of the relative date times
            return otherRelativeDateTime.Unit == this.Unit
                && otherRelativeDateTime.Value == this.Value
                && otherRelativeDateTime.UsageType == this.UsageType;
        }

        /// <summary>
        /// Get the object hash
        /// </summary>
        /// <returns>The hash</returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Get the display for give date filter
        /// </summary>
        /// <param name="time">Current date filter initialized</param>
        /// <returns>The date filter display</returns>
        public static RelativeDateTime GetDateTimeDisplay(RelativeDateTime time)
        {
            foreach (var relativeDateTime in AllRelativeDateTimes)
            {
                if (relativeDateTime.Equals(time))
                {
                    return relativeDateTime;
                }
            }

            return null;
        }

        /// <summary>
        /// Method to get the predefined relative Date time display. For eg. ProjectResources.YesterdayCaption for Value -1 and Unit TimeUnit.Day
        /// </summary>
        /// <param name="time">Relative Date Time</param>
        /// <returns>The Relative Date Time</returns>
        public static RelativeDateTime GetPreDefinedDateTimeDisplay(RelativeDateTime time)
        {
            foreach (var relativeDateTime in AllRelativeDateTimes)
            {
                if (time.Unit == relativeDateTime.Unit && time.Value == relativeDateTime.Value)
                {
                    return relativeDateTime;
                }
            }

            return null;
        }

        /// <summary>
        /// Update Relative Date Time with the selected Time Zone
        /// </summary>
        /// <param name="timeZone">Selected Time Zone</param>
        public static void UpdateRelativeDateTimesTimeZone(WorldTimeZone timeZone)
        {
            foreach (var relativeDateTime in AllRelativeDateTimes)
            {
                relativeDateTime.TimeZone = timeZone;
            }
        }

        /// <summary>
        /// Method to CalculateNumberofDaysFromToday.
        /// </summary>
        /// <param name="numberOfUnitsToSubtract">Enter the Value</param>
        /// <param name="timeUnit">Enter the unit</param>
        /// <returns>Returns number of Days from today (based on the unit)</returns>
        private static int CalculateNumberofDaysFromToday(int numberOfUnitsToSubtract, TimeUnit timeUnit)
        {
            int days = 0;
            DateTime currentDate = DateTime.Today;

            if (timeUnit == TimeUnit.Month)
            {
                currentDate = currentDate.AddMonths(numberOfUnitsToSubtract);
            }
            else if (timeUnit == TimeUnit.Year)
            {
                currentDate = currentDate.AddYears(numberOfUnitsToSubtract);
            }
            else if (timeUnit == TimeUnit.Week)
            {
                currentDate = currentDate.AddWeeks(numberOfUnitsToSubtract);
            }
            else if (timeUnit == TimeUnit.Day)
            {
                currentDate = currentDate.AddDays(numberOfUnitsToSubtract);
            }
            else if (timeUnit == TimeUnit.Hour)
            {
                currentDate = currentDate.AddHours(numberOfUnitsToSubtract);
            }
            else if (timeUnit == TimeUnit.Minute)
            {
                currentDate = currentDate.AddMinutes(numberOfUnitsToSubtract);
            }

            days = (DateTime.Today - currentDate).Days;

            // Convert this to a negative value for days ago value
            if (days > 0)
            {
                days = (days * -1);
            }
            
            return days;
        }

        /// <summary>
        /// The time unit for this date time.
        /// </summary>
        Fenrario.Base.Temporal.TimeUnit IRelativeDateTime.Unit
        {
            get
            {
                return (Fenrario.Base.Temporal.TimeUnit)Enum.Parse(typeof(Fenrario.Base.Temporal.TimeUnit), this.Unit.ToString());
            }
        }

        /// <summary>
        /// The amount of time to adjust by.
        /// </summary>
        int IRelativeDateTime.Value
        {
            get
            {
                return this.Value;
            }
        }

        /// <summary>
        /// The time zone to use for this date time.
        /// </summary>
        Fenrario.Base.TimeZone.WorldTimeZone IRelativeDateTime.TimeZone
        {
            get
            {
                return this.TimeZone.ToBaseWorldTimeZone();
            }
        }

        /// <summary>
        /// Whether this date time is converted to UTC.
        /// </summary>
        bool IRelativeDateTime.ConvertToUtc
        {
            get
            {
                return this.ConvertToUtc;
            }
        }

        /// <summary>
        /// Time Unit DTO
        /// </summary>
        [DataMember()]
        public TimeUnit Unit
        {
            get
            {
                TimeUnit enumValue;
                Enum.TryParse<TimeUnit>(this.TimeUnit_Unit, out enumValue);
                return enumValue;
            }

            set
            {
                this.TimeUnit_Unit = value.ToString();
            }
        }

        /// <summary>
        /// World Time Zone DTO
        /// </summary>
        [DataMember()]
        public WorldTimeZone TimeZone
        {
            get
            {
                WorldTimeZone enumValue;
                Enum.TryParse<WorldTimeZone>(this.WorldTimeZone_TimeZone, out enumValue);
                return enumValue;
            }

            set
            {
                this.WorldTimeZone_TimeZone = value.ToString();
            }
        }

        /// <summary>
        /// Today
        /// </summary>
        public static RelativeDateTime Today = new RelativeDateTime()
        {
            Name = ProjectResources.TodayCaption,
            Unit = TimeUnit.Day,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.Any
        };

        /// <summary>
        /// Tomorrow
        /// </summary>
        public static RelativeDateTime Tomorrow = new RelativeDateTime()
        {
            Name = ProjectResources.TomorrowCaption,
            Unit = TimeUnit.Day,
            Value = 1,
            UsageType = RelativeDateTimeUsageType.Any
        };

        /// <summary>
        /// Yesterday
        /// </summary>
        public static RelativeDateTime Yesterday = new RelativeDateTime()
        {
            Name = ProjectResources.YesterdayCaption,
            Unit = TimeUnit.Day,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.Any
        };

        /// <summary>
        /// This Week
        /// </summary>
        public static RelativeDateTime ThisWeek = new RelativeDateTime()
        {
            Name = ProjectResources.ThisWeekCaption,
            Unit = TimeUnit.Week,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.Range
        };

        /// <summary>
        /// Beginning week date representation
        /// </summary>
        public static RelativeDateTime BeginningThisWeek = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateBeginningFormatString, ProjectResources.ThisWeekCaption),
            Unit = TimeUnit.Week,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.StartDate
        };

        /// <summary>
        /// Ending week date representation
        /// </summary>
        public static RelativeDateTime EndingThisWeek = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateEndingFormatString, ProjectResources.ThisWeekCaption),
            Unit = TimeUnit.Week,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.EndDate
        };

        /// <summary>
        /// Next Week
        /// </summary>
        public static RelativeDateTime NextWeek = new RelativeDateTime()
        {
            Name = ProjectResources.NextWeekCaption,
            Unit = TimeUnit.Week,
            Value = 1,
            UsageType = RelativeDateTimeUsageType.Range
        };

        /// <summary>
        /// Beginning week date representation
        /// </summary>
        public static RelativeDateTime BeginningNextWeek = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateBeginningFormatString, ProjectResources.NextWeekCaption),
            Unit = TimeUnit.Week,
            Value = 1,
            UsageType = RelativeDateTimeUsageType.StartDate
        };

        /// <summary>
        /// Ending week date representation
        /// </summary>
        public static RelativeDateTime EndingNextWeek = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateEndingFormatString, ProjectResources.NextWeekCaption),
            Unit = TimeUnit.Week,
            Value = 1,
            UsageType = RelativeDateTimeUsageType.EndDate
        };

        /// <summary>
        /// Last Week
        /// </summary>
        public static RelativeDateTime LastWeek = new RelativeDateTime()
        {
            Name = ProjectResources.LastWeekCaption,
            Unit = TimeUnit.Week,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.Range
        };

        /// <summary>
        /// Beginning week date representation
        /// </summary>
        public static RelativeDateTime BeginningLastWeek = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateBeginningFormatString, ProjectResources.LastWeekCaption),
            Unit = TimeUnit.Week,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.StartDate
        };

        /// <summary>
        /// Ending week date representation
        /// </summary>
        public static RelativeDateTime EndingLastWeek = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateEndingFormatString, ProjectResources.LastWeekCaption),
            Unit = TimeUnit.Week,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.EndDate
        };

        /// <summary>
        /// Next Month
        /// </summary>
        public static RelativeDateTime NextMonth = new RelativeDateTime()
        {
            Name = ProjectResources.NextMonthCaption,
            Unit = TimeUnit.Month,
            Value = 1,
            UsageType = RelativeDateTimeUsageType.Range
        };

        /// <summary>
        /// Beginning month date representation
        /// </summary>
        public static RelativeDateTime BeginningNextMonth = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateBeginningFormatString, ProjectResources.NextMonthCaption),
            Unit = TimeUnit.Month,
            Value = 1,
            UsageType = RelativeDateTimeUsageType.StartDate
        };

        /// <summary>
        /// Ending month date representation
        /// </summary>
        public static RelativeDateTime EndingNextMonth = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateEndingFormatString, ProjectResources.NextMonthCaption),
            Unit = TimeUnit.Month,
            Value = 1,
            UsageType = RelativeDateTimeUsageType.EndDate
        };

        /// <summary>
        /// Last Month
        /// </summary>
        public static RelativeDateTime LastMonth = new RelativeDateTime()
        {
            Name = ProjectResources.LastMonthCaption,
            Unit = TimeUnit.Month,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.Range
        };

        /// <summary>
        /// Beginning month date representation
        /// </summary>
        public static RelativeDateTime BeginningLastMonth = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateBeginningFormatString, ProjectResources.LastMonthCaption),
            Unit = TimeUnit.Month,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.StartDate
        };

        /// <summary>
        /// Ending month date representation
        /// </summary>
        public static RelativeDateTime EndingLastMonth = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateEndingFormatString, ProjectResources.LastMonthCaption),
            Unit = TimeUnit.Month,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.EndDate
        };

        /// <summary>
        /// This Month
        /// </summary>
        public static RelativeDateTime ThisMonth = new RelativeDateTime()
        {
            Name = ProjectResources.ThisMonthCaption,
            Unit = TimeUnit.Month,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.Range
        };

        /// <summary>
        /// Beginning month date representation
        /// </summary>
        public static RelativeDateTime BeginningThisMonth = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateBeginningFormatString, ProjectResources.ThisMonthCaption),
            Unit = TimeUnit.Month,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.StartDate
        };

        /// <summary>
        /// Ending month date representation
        /// </summary>
        public static RelativeDateTime EndingThisMonth = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateEndingFormatString, ProjectResources.ThisMonthCaption),
            Unit = TimeUnit.Month,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.EndDate
        };

        /// <summary>
        /// Three Months Ago
        /// </summary>
        public static RelativeDateTime ThreeMonthsAgo = new RelativeDateTime()
        {
            Name = ProjectResources.ThreeMonthsAgoCaption,
            Unit = TimeUnit.Day,
            Value = CalculateNumberofDaysFromToday(-3, TimeUnit.Month),
            UsageType = RelativeDateTimeUsageType.Distinct
        };

        /// <summary>
        /// Six Months Ago
        /// </summary>
        public static RelativeDateTime SixMonthsAgo = new RelativeDateTime()
        {
            Name = ProjectResources.SixMonthsAgoCaption,
            Unit = TimeUnit.Day,
            Value = CalculateNumberofDaysFromToday(-6, TimeUnit.Month),
            UsageType = RelativeDateTimeUsageType.Distinct
        };

        /// <summary>
        /// One Year Ago
        /// </summary>
        public static RelativeDateTime OneYearAgo = new RelativeDateTime()
        {
            Name = ProjectResources.OneYearAgoCaption,
            Unit = TimeUnit.Day,
            Value = CalculateNumberofDaysFromToday(-1, TimeUnit.Year),
            UsageType = RelativeDateTimeUsageType.Distinct
        };

        /// <summary>
        /// Last Year
        /// </summary>
        public static RelativeDateTime LastYear = new RelativeDateTime()
        {
            Name = ProjectResources.LastYearCaption,
            Unit = TimeUnit.Year,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.Range
        };

        /// <summary>
        /// Beginning year date representation
        /// </summary>
        public static RelativeDateTime BeginningLastYear = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateBeginningFormatString, ProjectResources.LastYearCaption),
            Unit = TimeUnit.Year,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.StartDate
        };

        /// <summary>
        /// Ending year date representation
        /// </summary>
        public static RelativeDateTime EndingLastYear = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateEndingFormatString, ProjectResources.LastYearCaption),
            Unit = TimeUnit.Year,
            Value = -1,
            UsageType = RelativeDateTimeUsageType.EndDate
        };

        /// <summary>
        /// This Year
        /// </summary>
        public static RelativeDateTime ThisYear = new RelativeDateTime()
        {
            Name = ProjectResources.ThisYearCaption,
            Unit = TimeUnit.Year,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.Range
        };

        /// <summary>
        /// Beginning year date representation
        /// </summary>
        public static RelativeDateTime BeginningThisYear = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateBeginningFormatString, ProjectResources.ThisYearCaption),
            Unit = TimeUnit.Year,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.StartDate
        };

        /// <summary>
        /// Ending year date representation
        /// </summary>
        public static RelativeDateTime EndingThisYear = new RelativeDateTime()
        {
            Name = string.Format(ProjectResources.RelativeDateEndingFormatString, ProjectResources.ThisYearCaption),
            Unit = TimeUnit.Year,
            Value = 0,
            UsageType = RelativeDateTimeUsageType.EndDate
        };

        /// <summary>
        /// One Week Ago
        /// </summary>
        public static RelativeDateTime OneWeekAgo = new RelativeDateTime()
        {
            Name = ProjectResources.OneWeekAgoCaption,
            Unit = TimeUnit.Day,
            Value = -7,
            UsageType = RelativeDateTimeUsageType.Distinct
        };

        /// <summary>
        /// One Month Ago
        /// </summary>
        public static RelativeDateTime OneMonthAgo = new RelativeDateTime()
        {
            Name = ProjectResources.OneMonthAgoCaption,
            Unit = TimeUnit.Day,
            Value = CalculateNumberofDaysFromToday(-1, TimeUnit.Month),
            UsageType = RelativeDateTimeUsageType.Distinct
        };
    }

    /// <summary>
    /// HOS rule set
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "HosRuleSet", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class HosRuleSet : DataTransferObject
    {
        [OptionalField]
        private bool DeprecatedField;

        [OptionalField]
        private int HosRuleSetCodeField;

        [OptionalField]
        private string HosRuleSetJurisdictionType_JurisdictionTypeField;

        [OptionalField]
        private string LocalizedNameField;

        /// <summary>
        /// Whether the rule set is deprecated
        /// </summary>
        [DataMember()]
        public bool Deprecated
        {
            get
            {
                return this.DeprecatedField;
            }

            set
            {
                this.DeprecatedField = value;
            }
        }

        /// <summary>
        /// Rule set code
        /// </summary>
        [DataMember()]
        public int HosRuleSetCode
        {
            get
            {
                return this.HosRuleSetCodeField;
            }

            set
            {
                this.HosRuleSetCodeField = value;
            }
        }

        /// <summary>
        /// Serialized jurisdiction type
        /// </summary>
        [DataMember()]
        public string HosRuleSetJurisdictionType_JurisdictionType
        {
            get
            {
                return this.HosRuleSetJurisdictionType_JurisdictionTypeField;
            }

            set
            {
                this.HosRuleSetJurisdictionType_JurisdictionTypeField = value;
            }
        }

        /// <summary>
        /// Localized name
        /// </summary>
        [DataMember()]
        public string LocalizedName
        {
            get
            {
                return this.LocalizedNameField;
            }

            set
            {
                this.LocalizedNameField = value;
            }
        }

        /// <summary>
        /// Retrieves a string representation of this instance.
        /// </summary>
        /// <returns>A string representation of this instance</returns>
        public override string ToString()
        {
            return this.LocalizedName;
        }

        /// <summary>
        /// Jurisdiction type
        /// </summary>
        [DataMember()]
        public HosRuleSetJurisdictionType JurisdictionType
        {
            get
            {
                HosRuleSetJurisdictionType enumValue;
                Enum.TryParse<HosRuleSetJurisdictionType>(this.HosRuleSetJurisdictionType_JurisdictionType, out enumValue);
                return enumValue;
            }

            set
            {
                this.HosRuleSetJurisdictionType_JurisdictionType = value.ToString();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public HosRuleSet()
        {
        }
    }

    /// <summary>
    /// Notification data
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NotificationResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    [KnownType(typeof(KpiNotificationResult))]
    public class NotificationResult : DataTransferObject
    {
        [OptionalField]
        private long? EntityPkeyField;

        [OptionalField]
        private int NotificationCountField;

        /// <summary>
        /// Entity key
        /// </summary>
        [DataMember()]
        public long? EntityPkey
        {
            get
            {
                return this.EntityPkeyField;
            }

            set
            {
                this.EntityPkeyField = value;
            }
        }

        /// <summary>
        /// Notification count
        /// </summary>
        [DataMember()]
        public int NotificationCount
        {
            get
            {
                return this.NotificationCountField;
            }

            set
            {
                this.NotificationCountField = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public NotificationResult()
        {
        }
    }
    
     /// <summary>
    /// Notification data
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "KpiNotificationResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class KpiNotificationResult : NotificationResult
    {
        [OptionalField]
        private string FolderNameField;

        [OptionalField]
        private string NameField;

        /// <summary>
        /// Folder name
        /// </summary>
        [DataMember()]
        public string FolderName
        {
            get
            {
                return this.FolderNameField;
            }

            set
            {
                this.FolderNameField = value;
            }
        }

        /// <summary>
        /// Name
        /// </summary>
        [DataMember()]
        public string Name
        {
            get
            {
                return this.NameField;
            }

            set
            {
                this.NameField = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public KpiNotificationResult()
        {
        }
    }

    /// <summary>
    /// Worker overview
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "WorkerOverview", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class WorkerOverview : DataTransferObject
    {
        [OptionalField]
        private string ContactNumberField;

        [OptionalField]
        private EquipmentInformation[] CurrentEquipmentField;

        [OptionalField]
        private RouteInformation CurrentRouteField;

        [OptionalField]
        private long EntityKeyField;

        [OptionalField]
        private string FirstNameField;

        [OptionalField]
        private string IdentifierField;

        [OptionalField]
        private string LastNameField;

        [OptionalField]
        private TimeSpan? RemainingDutyTimeTodayField;

        [OptionalField]
        private string WorkerDutyStatus_DutyStatusField;

        /// <summary>
        /// Worker's contact number
        /// </summary>
        [DataMember()]
        public string ContactNumber
        {
            get
            {
                return this.ContactNumberField;
            }

            set
            {
                this.ContactNumberField = value;
            }
        }

        /// <summary>
        /// Worker's current equipment
        /// </summary>
        [DataMember()]
        public EquipmentInformation[] CurrentEquipment
        {
            get
            {
                return this.CurrentEquipmentField;
            }

            set
            {
                this.CurrentEquipmentField = value;
            }
        }

        /// <summary>
        /// Worker's current route
        /// </summary>
        [DataMember()]
        public RouteInformation CurrentRoute
        {
            get
            {
                return this.CurrentRouteField;
            }

            set
            {
                this.CurrentRouteField = value;
            }
        }

        /// <summary>
        /// Entity key
        /// </summary>
        [DataMember()]
        public long EntityKey
        {
            get
            {
                return this.EntityKeyField;
            }

            set
            {
                this.EntityKeyField = value;
            }
        }

        /// <summary>
        /// Worker's first name
        /// </summary>
        [DataMember()]
        public string FirstName
        {
            get
            {
                return this.FirstNameField;
            }

            set
            {
                this.FirstNameField = value;
            }
        }

        /// <summary>
        /// Worker's identifier
        /// </summary>
        [DataMember()]
        public string Identifier
        {
            get
            {
                return this.IdentifierField;
            }

            set
            {
                this.IdentifierField = value;
            }
        }

        /// <summary>
        /// Worker's last name
        /// </summary>
        [DataMember()]
        public string LastName
        {
            get
            {
                return this.LastNameField;
            }

            set
            {
                this.LastNameField = value;
            }
        }

        /// <summary>
        /// Worker's remaining duty time today
        /// </summary>
        [DataMember()]
        public TimeSpan? RemainingDutyTimeToday
        {
            get
            {
                return this.RemainingDutyTimeTodayField;
            }

            set
            {
                this.RemainingDutyTimeTodayField = value;
            }
        }

        /// <summary>
        /// Serialized duty status
        /// </summary>
        [DataMember()]
        public string WorkerDutyStatus_DutyStatus
        {
            get
            {
                return this.WorkerDutyStatus_DutyStatusField;
            }

            set
            {
                this.WorkerDutyStatus_DutyStatusField = value;
            }
        }

        /// <summary>
        /// Worker's duty status
        /// </summary>
        [DataMember()]
        public WorkerDutyStatus DutyStatus
        {
            get
            {
                WorkerDutyStatus enumValue;
                Enum.TryParse<WorkerDutyStatus>(this.WorkerDutyStatus_DutyStatus, out enumValue);
                return enumValue;
            }

            set
            {
                this.WorkerDutyStatus_DutyStatus = value.ToString();
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public WorkerOverview()
        {
        }
    }

    /// <summary>
    /// Composite search result
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CompositeSearchResult", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class CompositeSearchResult : DataTransferObject
    {
        [OptionalField]
        private SearchResult[] RelatedResultsField;

        [OptionalField]
        private SearchResult ResultField;

        /// <summary>
        /// Related results
        /// </summary>
        [DataMember()]
        public SearchResult[] RelatedResults
        {
            get
            {
                return this.RelatedResultsField;
            }

            set
            {
                this.RelatedResultsField = value;
            }
        }

        /// <summary>
        /// Main result
        /// </summary>
        [DataMember()]
        public SearchResult Result
        {
            get
            {
                return this.ResultField;
            }

            set
            {
                this.ResultField = value;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public CompositeSearchResult()
        {
        }
    }
}
