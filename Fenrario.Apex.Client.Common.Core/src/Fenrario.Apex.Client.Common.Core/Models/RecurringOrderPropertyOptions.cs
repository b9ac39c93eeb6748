namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines what properties of <see cref="RecurringOrder"/> to serialize and send to the client.
    /// </summary>
    [Serializable]
    [DataContract(Name = "RecurringOrderPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RecurringOrderPropertyOptions : OrderBasePropertyOptions
    {
        /// <summary>
        /// Serialize <see cref="RecurringOrder.AnchorDaysRange"/>
        /// </summary>
        [DataMember]
        public bool AnchorDaysRange { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.AnchorDaysWrap"/>
        /// </summary>
        [DataMember]
        public bool AnchorDaysWrap { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.AnchorWeeksRange"/>
        /// </summary>
        [DataMember]
        public bool AnchorWeeksRange { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.AnchorWeeksWrap"/>
        /// </summary>
        [DataMember]
        public bool AnchorWeeksWrap { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.CurrentServicePatternEntityKey"/>
        /// </summary>
        [DataMember]
        public bool CurrentServicePatternEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.CycleNumberOfTimeUnits"/>
        /// </summary>
        [DataMember]
        public bool CycleNumberOfTimeUnits { get; set; }
        
        /// <summary>
        /// Serialize <see cref="RecurringOrder.CycleTimeUnitType"/>
        /// </summary>
        [DataMember]
        public bool CycleTimeUnitType { get { return TimeUnit_CycleTimeUnitType; } set { TimeUnit_CycleTimeUnitType = value; } }
        
        /// <summary>
        /// Serialize <see cref="RecurringOrder.TimeUnit_CycleTimeUnitType"/>
        /// </summary>
        [DataMember]
        public bool TimeUnit_CycleTimeUnitType { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.DayOfWeekFlags_PreviousDays"/>
        /// </summary>
        [DataMember]
        public bool PreviousDays { get { return DayOfWeekFlags_PreviousDays; } set { DayOfWeekFlags_PreviousDays = value; } }
        
        /// <summary>
        /// Serialize <see cref="RecurringOrder.DayOfWeekFlags_PreviousDays"/>
        /// </summary>
        [DataMember]
        public bool DayOfWeekFlags_PreviousDays { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.EstimatedNumberOfStops"/>
        /// </summary>
        [DataMember]
        public bool EstimatedNumberOfStops { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.EstimatedServiceTime"/>
        /// </summary>
        [DataMember]
        public bool EstimatedServiceTime { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.IsConsideredForAssignDays"/>
        /// </summary>
        [DataMember]
        public bool IsConsideredForAssignDays { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.MaxDaysServiceGap"/>
        /// </summary>
        [DataMember]
        public bool MaxDaysServiceGap { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.MinDaysServiceGap"/>
        /// </summary>
        [DataMember]
        public bool MinDaysServiceGap { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.NumberOfDaysToShift"/>
        /// </summary>
        [DataMember]
        public bool NumberOfDaysToShift { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.OpenCloseDetails"/>
        /// </summary>
        [DataMember]
        public bool OpenCloseDetails { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.OpenCloseDetailsOptions"/>
        /// </summary>
        [DataMember]
        public OpenCloseDetailPropertyOptions OpenCloseDetailsOptions { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.PreviousDeliveryWeeks"/>
        /// </summary>
        [DataMember]
        public bool PreviousDeliveryWeeks { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.PreviousOriginId"/>
        /// </summary>
        [DataMember]
        public bool PreviousOriginId { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.PreviousTerritoryIds"/>
        /// </summary>
        [DataMember]
        public bool PreviousTerritoryIds { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.PreviousVisitDate"/>
        /// </summary>
        [DataMember]
        public bool PreviousVisitDate { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.PreviousWeek"/>
        /// </summary>
        [DataMember]
        public bool PreviousWeek { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.ServicePatternSetEntityKey"/>
        /// </summary>
        [DataMember]
        public bool ServicePatternSetEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.ServiceWindowDetails"/>
        /// </summary>
        [DataMember]
        public bool ServiceWindowDetails { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.ServiceWindowDetailsOptions"/>
        /// </summary>
        [DataMember]
        public ServiceWindowDetailPropertyOptions ServiceWindowDetailsOptions { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.SessionDate"/>
        /// </summary>
        [DataMember]
        public bool SessionDate { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.SessionEntityKey"/>
        /// </summary>
        [DataMember]
        public bool SessionEntityKey { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.ShouldConsiderPreviousVisit"/>
        /// </summary>
        [DataMember]
        public bool ShouldConsiderPreviousVisit { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.ShouldUseAnchorDays"/>
        /// </summary>
        [DataMember]
        public bool ShouldUseAnchorDays { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.ShouldUseAnchorWeeks"/>
        /// </summary>
        [DataMember]
        public bool ShouldUseAnchorWeeks { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.TasksOptions"/>
        /// </summary>
        [DataMember]
        public TaskPropertyOptions TasksOptions { get; set; }

        /// <summary>
        /// Serialize <see cref="RecurringOrder.TerritoryEntityKeys"/>
        /// </summary>
        [DataMember]
        public bool TerritoryEntityKeys { get; set; }
    }
}
