#region Using Statements
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Base.Measurement;
#endregion

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Apex represents the various entities in Apex, instances of which are used in the Apex application and represent real world concepts.
	/// </summary>
	[Serializable()]
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="Temperature", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class Temperature : Common.Core.Models.DataTransferObject
	{
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private string TemperatureUnit_UnitField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private double ValueField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public string TemperatureUnit_Unit
		{
			get
			{
				return this.TemperatureUnit_UnitField;
			}
			set
			{
				this.TemperatureUnit_UnitField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public double Value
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

		public override string ToString()
		{
			return string.Format(Resources.ProjectResources.TemperatureUnitFormat,
				Value.ToString("F1"), TemperatureUnitExtensions.ToAbbreviatedLocalizedString(Unit));
		}

		public Fenrario.Base.Measurement.Temperature ToBaseDistance()
		{
			return new Fenrario.Base.Measurement.Temperature(Value, TemperatureUnitExtensions.ToBaseTemperatureUnit(Unit));
		}

		[System.Runtime.Serialization.DataMemberAttribute()]
		public TemperatureUnit Unit
		{
			get
			{
				TemperatureUnit value;
				Enum.TryParse<TemperatureUnit>(TemperatureUnit_Unit, out value);
				return value;
			}
			set
			{
				TemperatureUnit_Unit = value.ToString();
			}
		}

		public Temperature()
			: base()
		{
		}
	}
}
