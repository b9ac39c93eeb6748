namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System;
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Windows;
	using Fenrario.Apex.Client.Common.Core.Interfaces;
	using Fenrario.Apex.Client.Common.Core.Tools;
	using Fenrario.Base.Persistence;
	using Fenrario.Base;
	using Fenrario.Apex.Client.Common.Core.Resources;
	using System.Runtime.Serialization;

	/// <summary>
	/// Used to define special attributes about the <see cref="StrategicPass"/> entity.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="StrategicPassAttributes", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class StrategicPassAttributes : DataTransferObject
	{
		
		[OptionalField()]
		private System.Nullable<long>[] DailyLoadPercentagesField;
		
		[OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingGoals GoalsField;
		
		[OptionalField()]
		private bool IgnoreDayAnchoringField;
		
		[OptionalField()]
		private bool IgnoreWeekAnchoringField;
		
		[OptionalField()]
		private System.Nullable<System.TimeSpan>[] MaximumRunTimeOverrideByDayOfWeekField;
		
		[OptionalField()]
		private System.Nullable<System.TimeSpan>[] MaximumTravelTimeOverrideByDayOfWeekField;
		
		[OptionalField()]
		private System.Nullable<System.TimeSpan>[] PreferredRunTimeOverrideByDayOfWeekField;
		
		[OptionalField()]
		private System.Nullable<int> RouteBalancingSizeField;
		
		[OptionalField()]
		private System.Nullable<System.TimeSpan>[] StartTimeOverrideByDayOfWeekField;
		
		[OptionalField()]
		private string TerritoryLayoutMethod_RouteCreationMethodField;

		/// <summary>
		/// Gets or sets the DailyLoadPercentages.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<long>[] DailyLoadPercentages
		{
			get
			{
				return this.DailyLoadPercentagesField;
			}
			set
			{
				this.DailyLoadPercentagesField = value;
			}
		}

		/// <summary>
		/// Gets or sets the Goals.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.StrategicRoutingGoals Goals
		{
			get
			{
				return this.GoalsField;
			}
			set
			{
				this.GoalsField = value;
			}
		}

		/// <summary>
		/// Gets or sets the IgnoreDayAnchoring.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IgnoreDayAnchoring
		{
			get
			{
				return this.IgnoreDayAnchoringField;
			}
			set
			{
				this.IgnoreDayAnchoringField = value;
			}
		}

		/// <summary>
		/// Gets or sets the IgnoreWeekAnchoring.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool IgnoreWeekAnchoring
		{
			get
			{
				return this.IgnoreWeekAnchoringField;
			}
			set
			{
				this.IgnoreWeekAnchoringField = value;
			}
		}

		/// <summary>
		/// Gets or sets the MaximumRunTimeOverrideByDayOfWeek.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan>[] MaximumRunTimeOverrideByDayOfWeek
		{
			get
			{
				return this.MaximumRunTimeOverrideByDayOfWeekField;
			}
			set
			{
				this.MaximumRunTimeOverrideByDayOfWeekField = value;
			}
		}

		/// <summary>
		/// Gets or sets the MaximumTravelTimeOverrideByDayOfWeek.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan>[] MaximumTravelTimeOverrideByDayOfWeek
		{
			get
			{
				return this.MaximumTravelTimeOverrideByDayOfWeekField;
			}
			set
			{
				this.MaximumTravelTimeOverrideByDayOfWeekField = value;
			}
		}

		/// <summary>
		/// Gets or sets the PreferredRunTimeOverrideByDayOfWeek.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan>[] PreferredRunTimeOverrideByDayOfWeek
		{
			get
			{
				return this.PreferredRunTimeOverrideByDayOfWeekField;
			}
			set
			{
				this.PreferredRunTimeOverrideByDayOfWeekField = value;
			}
		}

		/// <summary>
		/// Gets or sets the RouteBalancingSize.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<int> RouteBalancingSize
		{
			get
			{
				return this.RouteBalancingSizeField;
			}
			set
			{
				this.RouteBalancingSizeField = value;
			}
		}

		/// <summary>
		/// Gets or sets the StartTimeOverrideByDayOfWeek.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public System.Nullable<System.TimeSpan>[] StartTimeOverrideByDayOfWeek
		{
			get
			{
				return this.StartTimeOverrideByDayOfWeekField;
			}
			set
			{
				this.StartTimeOverrideByDayOfWeekField = value;
			}
		}

		/// <summary>
		/// Gets or sets the DAO TerritoryLayoutMethod_RouteCreationMethod.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string TerritoryLayoutMethod_RouteCreationMethod
		{
			get
			{
				return this.TerritoryLayoutMethod_RouteCreationMethodField;
			}
			set
			{
				this.TerritoryLayoutMethod_RouteCreationMethodField = value;
			}
		}

		/// <summary>
		/// Gets or sets RouteCreationMethod.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public TerritoryLayoutMethod RouteCreationMethod
		{
			get { TerritoryLayoutMethod value; Enum.TryParse(this.TerritoryLayoutMethod_RouteCreationMethod, out value); return value; }
			set { this.TerritoryLayoutMethod_RouteCreationMethod = value.ToString(); }
		}
	}
}
