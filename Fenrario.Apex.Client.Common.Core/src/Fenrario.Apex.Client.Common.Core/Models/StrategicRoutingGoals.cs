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
	[System.Runtime.Serialization.DataContractAttribute(Name="StrategicRoutingGoals", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class StrategicRoutingGoals : DataTransferObject
	{
		
		[OptionalField()]
		private double BalanceCapacityUtilizationBetweenTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceCapacityUtilizationWithinTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceLoadBetweenTerritoriesFactorsField;
		
		[OptionalField()]
		private double BalanceLoadWithinTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceNumberOfOrderGroupsBetweenTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceNumberOfStopBetweenTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceNumberOfStopsWithinTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceRunTimeBetweenTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceRunTimeWithinTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceServiceTimeBetweenTerritoriesFactorField;
		
		[OptionalField()]
		private double BalanceServiceTimeWithinTerritoriesFactorField;
		
		[OptionalField()]
		private double ClusteredTerritoriesFactorField;
		
		[OptionalField()]
		private double EvenServiceGapsField;
		
		[OptionalField()]
		private double MissedTimeWindowEarlyFactorField;
		
		[OptionalField()]
		private double MissedTimeWindowLateFactorField;
		
		[OptionalField()]
		private double PreferredRunTimeFactorField;
		
		[OptionalField()]
		private double RouteClusteringFactorField;

		/// <summary>
		/// Gets or sets the BalanceCapacityUtilizationBetweenTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceCapacityUtilizationBetweenTerritoriesFactor
		{
			get
			{
				return this.BalanceCapacityUtilizationBetweenTerritoriesFactorField;
			}
			set
			{
				this.BalanceCapacityUtilizationBetweenTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceCapacityUtilizationWithinTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceCapacityUtilizationWithinTerritoriesFactor
		{
			get
			{
				return this.BalanceCapacityUtilizationWithinTerritoriesFactorField;
			}
			set
			{
				this.BalanceCapacityUtilizationWithinTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceLoadBetweenTerritoriesFactors.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceLoadBetweenTerritoriesFactors
		{
			get
			{
				return this.BalanceLoadBetweenTerritoriesFactorsField;
			}
			set
			{
				this.BalanceLoadBetweenTerritoriesFactorsField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceLoadWithinTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceLoadWithinTerritoriesFactor
		{
			get
			{
				return this.BalanceLoadWithinTerritoriesFactorField;
			}
			set
			{
				this.BalanceLoadWithinTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceNumberOfOrderGroupsBetweenTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceNumberOfOrderGroupsBetweenTerritoriesFactor
		{
			get
			{
				return this.BalanceNumberOfOrderGroupsBetweenTerritoriesFactorField;
			}
			set
			{
				this.BalanceNumberOfOrderGroupsBetweenTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceNumberOfStopBetweenTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceNumberOfStopBetweenTerritoriesFactor
		{
			get
			{
				return this.BalanceNumberOfStopBetweenTerritoriesFactorField;
			}
			set
			{
				this.BalanceNumberOfStopBetweenTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceNumberOfStopsWithinTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceNumberOfStopsWithinTerritoriesFactor
		{
			get
			{
				return this.BalanceNumberOfStopsWithinTerritoriesFactorField;
			}
			set
			{
				this.BalanceNumberOfStopsWithinTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceRunTimeBetweenTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceRunTimeBetweenTerritoriesFactor
		{
			get
			{
				return this.BalanceRunTimeBetweenTerritoriesFactorField;
			}
			set
			{
				this.BalanceRunTimeBetweenTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceRunTimeWithinTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceRunTimeWithinTerritoriesFactor
		{
			get
			{
				return this.BalanceRunTimeWithinTerritoriesFactorField;
			}
			set
			{
				this.BalanceRunTimeWithinTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceServiceTimeBetweenTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceServiceTimeBetweenTerritoriesFactor
		{
			get
			{
				return this.BalanceServiceTimeBetweenTerritoriesFactorField;
			}
			set
			{
				this.BalanceServiceTimeBetweenTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the BalanceServiceTimeWithinTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BalanceServiceTimeWithinTerritoriesFactor
		{
			get
			{
				return this.BalanceServiceTimeWithinTerritoriesFactorField;
			}
			set
			{
				this.BalanceServiceTimeWithinTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the ClusteredTerritoriesFactor.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double ClusteredTerritoriesFactor
		{
			get
			{
				return this.ClusteredTerritoriesFactorField;
			}
			set
			{
				this.ClusteredTerritoriesFactorField = value;
			}
		}

		/// <summary>
		/// Gets or sets the EvenServiceGaps.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double EvenServiceGaps
		{
			get
			{
				return this.EvenServiceGapsField;
			}
			set
			{
				this.EvenServiceGapsField = value;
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
	}
}
