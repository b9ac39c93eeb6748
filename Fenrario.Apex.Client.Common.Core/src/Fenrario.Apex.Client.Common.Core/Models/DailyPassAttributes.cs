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
	/// Used to define special attributes about the <see cref="DailyPassTemplate"/> entity.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="DailyPassAttributes", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class DailyPassAttributes : DataTransferObject
	{
		
		[OptionalField()]
		private bool AutoGenerateOrdersField;
		
		[OptionalField()]
		private bool EnforceRouteTemplatesField;
		
		[OptionalField()]
		private Fenrario.Apex.Client.Common.Core.Models.DailyRoutingGoals GoalsField;
		
		[OptionalField()]
		private bool OnlyCreateRoutesFromTemplatesField;
		
		[OptionalField()]
		private long[] RouteTemplateSetEntityKeysField;
		
		[OptionalField()]
		private bool UpdateActivePassesField;
		
		[OptionalField()]
		private bool VisualRouteClusteringField;
		
		[OptionalField()]
		private bool WeeklyRoutingBalanceDaysField;

		/// <summary>
		/// Gets or sets the AutoGenerateOrders.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AutoGenerateOrders
		{
			get
			{
				return this.AutoGenerateOrdersField;
			}
			set
			{
				this.AutoGenerateOrdersField = value;
			}
		}

		/// <summary>
		/// Gets or sets the EnforceRouteTemplates.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool EnforceRouteTemplates
		{
			get
			{
				return this.EnforceRouteTemplatesField;
			}
			set
			{
				this.EnforceRouteTemplatesField = value;
			}
		}

		/// <summary>
		/// Gets or sets the Goals.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Fenrario.Apex.Client.Common.Core.Models.DailyRoutingGoals Goals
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
		/// Gets or sets the OnlyCreateRoutesFromTemplates.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool OnlyCreateRoutesFromTemplates
		{
			get
			{
				return this.OnlyCreateRoutesFromTemplatesField;
			}
			set
			{
				this.OnlyCreateRoutesFromTemplatesField = value;
			}
		}

		/// <summary>
		/// Gets or sets the RouteTemplateSetEntityKeys.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long[] RouteTemplateSetEntityKeys
		{
			get
			{
				return this.RouteTemplateSetEntityKeysField;
			}
			set
			{
				this.RouteTemplateSetEntityKeysField = value;
			}
		}

		/// <summary>
		/// Gets or sets the UpdateActivePasses.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool UpdateActivePasses
		{
			get
			{
				return this.UpdateActivePassesField;
			}
			set
			{
				this.UpdateActivePassesField = value;
			}
		}

		/// <summary>
		/// Gets or sets the VisualRouteClustering.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool VisualRouteClustering
		{
			get
			{
				return this.VisualRouteClusteringField;
			}
			set
			{
				this.VisualRouteClusteringField = value;
			}
		}

		/// <summary>
		/// Gets or sets the WeeklyRoutingBalanceDays.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool WeeklyRoutingBalanceDays
		{
			get
			{
				return this.WeeklyRoutingBalanceDaysField;
			}
			set
			{
				this.WeeklyRoutingBalanceDaysField = value;
			}
		}

		/// <summary>
		/// Sets/gets prefer earlier days (Prefer Late Days deprecated)
		/// </summary>
		public bool PreferEarlierDays
		{
			get { return !this.WeeklyRoutingBalanceDays; }
			set { this.WeeklyRoutingBalanceDays = !value; }
		}
	}
}
