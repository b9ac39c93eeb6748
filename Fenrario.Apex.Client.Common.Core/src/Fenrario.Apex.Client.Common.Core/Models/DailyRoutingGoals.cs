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

	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="DailyRoutingGoals", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class DailyRoutingGoals : DataTransferObject
	{
		
		[OptionalField()]
		private double BasicGoalsMissedTimeWindowFactorField;
		
		[OptionalField()]
		private double BasicGoalsRunTimeBalanceFactorField;
		
		[OptionalField()]
		private double CellBoundariesFactorField;
		
		[OptionalField()]
		private double MissedTimeWindowEarlyFactorField;
		
		[OptionalField()]
		private double MissedTimeWindowLateFactorField;
		
		[OptionalField()]
		private double PreferredRunTimeFactorField;
		
		[OptionalField()]
		private double QuantityBalanceFactorField;
		
		[OptionalField()]
		private double RouteClusteringFactorField;
		
		[OptionalField()]
		private double RouteTemplateFactorField;
		
		[OptionalField()]
		private double RunTimeBalanceFactorField;
		
		[OptionalField()]
		private bool UseAdvancedGoalsField;

		/// <summary>
		/// Gets or sets the BasicGoalsMissedTimeWindowFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BasicGoalsMissedTimeWindowFactor
		{
			get
			{
				return this.BasicGoalsMissedTimeWindowFactorField;
			}
			set
			{
				this.BasicGoalsMissedTimeWindowFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BasicGoalsRunTimeBalanceFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BasicGoalsRunTimeBalanceFactor
		{
			get
			{
				return this.BasicGoalsRunTimeBalanceFactorField;
			}
			set
			{
				this.BasicGoalsRunTimeBalanceFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the CellBoundariesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double CellBoundariesFactor
		{
			get
			{
				return this.CellBoundariesFactorField;
			}
			set
			{
				this.CellBoundariesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the MissedTimeWindowEarlyFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double MissedTimeWindowEarlyFactor
		{
			get
			{
				return this.MissedTimeWindowEarlyFactorField;
			}
			set
			{
				this.MissedTimeWindowEarlyFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the MissedTimeWindowLateFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double MissedTimeWindowLateFactor
		{
			get
			{
				return this.MissedTimeWindowLateFactorField;
			}
			set
			{
				this.MissedTimeWindowLateFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the PreferredRunTimeFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double PreferredRunTimeFactor
		{
			get
			{
				return this.PreferredRunTimeFactorField;
			}
			set
			{
				this.PreferredRunTimeFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the QuantityBalanceFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double QuantityBalanceFactor
		{
			get
			{
				return this.QuantityBalanceFactorField;
			}
			set
			{
				this.QuantityBalanceFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the RouteClusteringFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double RouteClusteringFactor
		{
			get
			{
				return this.RouteClusteringFactorField;
			}
			set
			{
				this.RouteClusteringFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the RouteTemplateFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double RouteTemplateFactor
		{
			get
			{
				return this.RouteTemplateFactorField;
			}
			set
			{
				this.RouteTemplateFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the RunTimeBalanceFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double RunTimeBalanceFactor
		{
			get
			{
				return this.RunTimeBalanceFactorField;
			}
			set
			{
				this.RunTimeBalanceFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the UseAdvancedGoals.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool UseAdvancedGoals
		{
			get
			{
				return this.UseAdvancedGoalsField;
			}
			set
			{
				this.UseAdvancedGoalsField = value;
			}
		}
	}
}
