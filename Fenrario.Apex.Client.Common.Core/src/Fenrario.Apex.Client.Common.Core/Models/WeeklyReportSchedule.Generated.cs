#pragma warning disable 649
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    using Fenrario.Apex.Client.Common.Core.Interfaces;
	
	
	/// <summary>
	/// There are no comments for WeeklyReportSchedule in the schema.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Runtime.Serialization.DataContractAttribute(Name="WeeklyReportSchedule", Namespace="http://contracts.example/apex/DataContracts/")]
	public class WeeklyReportSchedule : ReportSchedule, IEntityTypeAttributesAware
	{
		#region Data Members
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string DayOfWeekFlags_DaysField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string DayOfWeekFlags_Days
		{
			get
			{
				return this.DayOfWeekFlags_DaysField;
			}
			set
			{
				this.DayOfWeekFlags_DaysField = value;
			}
		}
		#endregion
		
		#region Mapped Properties
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DayOfWeekFlags Days
		{
			get
			{
				DayOfWeekFlags tempDays;
				Enum.TryParse(DayOfWeekFlags_Days, out tempDays);
				return tempDays;
			}
			set
			{
				this.DayOfWeekFlags_Days = value.ToString();
			}
		}
        #endregion
        #region Constructors

        public WeeklyReportSchedule()
		: base()
        {
        }

        #endregion

        #region Framework Defined Code

                      
        public static Core.Models.EntityTypeAttributes EntityTypeAttributes = new Core.Models.EntityTypeAttributes
        {
                        TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ReportScheduleEntityPluralTitle,
            TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ReportScheduleEntitySingularTitle,
            IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ScheduleRoutes,
            FunctionalGroup = EntityFunctionalGroup.Reporting,
                        HasPermissions = false,
            HasImportOptions = false,
            IsCacheable = false,
            HasRelatedEntityDisplaySettings = false,


        };



        #endregion

        }
}
#pragma warning restore 649
