#region Using Statements
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
#endregion

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Apex represents the various entities in Apex, instances of which are used in the Apex application and represent real world concepts.
	/// </summary>
	[Serializable()]
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="HarshDrivingThreshold", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class HarshDrivingThreshold : Common.Core.Models.DataTransferObject
	{
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private double AccelerationThresholdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool AccelerationThresholdEnabledField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private double BrakingThresholdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool BrakingThresholdEnabledField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private double CorneringThresholdField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool CorneringThresholdEnabledField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string EquipmentClassification_EquipmentClassificationField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double AccelerationThreshold
		{
			get
			{
				return this.AccelerationThresholdField;
			}
			set
			{
				this.AccelerationThresholdField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool AccelerationThresholdEnabled
		{
			get
			{
				return this.AccelerationThresholdEnabledField;
			}
			set
			{
				this.AccelerationThresholdEnabledField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double BrakingThreshold
		{
			get
			{
				return this.BrakingThresholdField;
			}
			set
			{
				this.BrakingThresholdField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool BrakingThresholdEnabled
		{
			get
			{
				return this.BrakingThresholdEnabledField;
			}
			set
			{
				this.BrakingThresholdEnabledField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double CorneringThreshold
		{
			get
			{
				return this.CorneringThresholdField;
			}
			set
			{
				this.CorneringThresholdField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool CorneringThresholdEnabled
		{
			get
			{
				return this.CorneringThresholdEnabledField;
			}
			set
			{
				this.CorneringThresholdEnabledField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string EquipmentClassification_EquipmentClassification
		{
			get
			{
				return this.EquipmentClassification_EquipmentClassificationField;
			}
			set
			{
				this.EquipmentClassification_EquipmentClassificationField = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public EquipmentClassification EquipmentClassification
		{
			get
			{
				EquipmentClassification value;
				Enum.TryParse<EquipmentClassification>(EquipmentClassification_EquipmentClassification, out value);
				return value;
			}
			set
			{
				EquipmentClassification_EquipmentClassification = value.ToString();
			}
		}

		public HarshDrivingThreshold()
			: base()
		{
		}
	}
}
