#pragma warning disable 649
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    using Fenrario.Apex.Client.Common.Core.Interfaces;
	
	
	/// <summary>
	/// There are no comments for MonthlyReportSchedule in the schema.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Runtime.Serialization.DataContractAttribute(Name="MonthlyReportSchedule", Namespace="http://contracts.example/apex/DataContracts/")]
	public class MonthlyReportSchedule : ReportSchedule, IEntityTypeAttributesAware
	{
		#region Data Members
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private int DayField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public int Day
		{
			get
			{
				return this.DayField;
			}
			set
			{
				this.DayField = value;
			}
		}
		#endregion
		#region Constructors

        public MonthlyReportSchedule()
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
