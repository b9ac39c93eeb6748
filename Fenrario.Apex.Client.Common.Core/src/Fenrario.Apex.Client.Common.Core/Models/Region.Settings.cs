namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.Runtime.Serialization;

	public partial class Region
	{
		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[DataContractAttribute(Name="Region.IftaSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
		[System.SerializableAttribute()]
		public partial class IftaSettings : DataTransferObject
		{
			[OptionalFieldAttribute()]
			private double AcceptableFuelEfficiencyMaxField;

			[DataMemberAttribute()]
			public double AcceptableFuelEfficiencyMax
			{
				get
				{
					return this.AcceptableFuelEfficiencyMaxField;
				}
				set
				{
					this.AcceptableFuelEfficiencyMaxField = value;
				}
			}

			[OptionalFieldAttribute()]
			private double AcceptableFuelEfficiencyMinField;

			[DataMemberAttribute()]
			public double AcceptableFuelEfficiencyMin
			{
				get
				{
					return this.AcceptableFuelEfficiencyMinField;
				}
				set
				{
					this.AcceptableFuelEfficiencyMinField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string AccountNumberField;

			[DataMemberAttribute()]
			public string AccountNumber
			{
				get
				{
					return this.AccountNumberField;
				}
				set
				{
					this.AccountNumberField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string FederalIdField;

			[DataMemberAttribute()]
			public string FederalId
			{
				get
				{
					return this.FederalIdField;
				}
				set
				{
					this.FederalIdField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string FilingJurisdictionField;

			[DataMemberAttribute()]
			public string FilingJurisdiction
			{
				get
				{
					return this.FilingJurisdictionField;
				}
				set
				{
					this.FilingJurisdictionField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string FilingTitleField;

			[DataMemberAttribute()]
			public string FilingTitle
			{
				get
				{
					return this.FilingTitleField;
				}
				set
				{
					this.FilingTitleField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string JurisdictionIdField;

			[DataMemberAttribute()]
			public string JurisdictionId
			{
				get
				{
					return this.JurisdictionIdField;
				}
				set
				{
					this.JurisdictionIdField = value;
				}
			}

			[OptionalFieldAttribute()]
			private OrganizationAddress OrganizationAddressField;

			[DataMemberAttribute()]
			public OrganizationAddress OrganizationAddress
			{
				get
				{
					return this.OrganizationAddressField;
				}
				set
				{
					this.OrganizationAddressField = value;
				}
			}

			[OptionalFieldAttribute()]
			private IftaReportFilingFrequencyOptions ReportFilingFrequencyField;

			[DataMemberAttribute()]
			public IftaReportFilingFrequencyOptions ReportFilingFrequency
			{
				get
				{
					return this.ReportFilingFrequencyField;
				}
				set
				{
					this.ReportFilingFrequencyField = value;
				}
			}

			[OptionalFieldAttribute()]
			private bool UseCustomerSettingsField;

			[DataMemberAttribute()]
			public bool UseCustomerSettings
			{
				get
				{
					return this.UseCustomerSettingsField;
				}
				set
				{
					this.UseCustomerSettingsField = value;
				}
			}

			[OptionalFieldAttribute()]
			private bool UseRegionAddressField;

			[DataMemberAttribute()]
			public bool UseRegionAddress
			{
				get
				{
					return this.UseRegionAddressField;
				}
				set
				{
					this.UseRegionAddressField = value;
				}
			}
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[DataContractAttribute(Name="Region.MeasurementOptionsSettings", Namespace="http://fenrario.com/apex/DataContracts/")]
		[System.SerializableAttribute()]
		public partial class MeasurementOptionsSettings : DataTransferObject
		{
			[OptionalFieldAttribute()]
			private string DistanceUnit_DistanceUnitField;

			[DataMemberAttribute()]
			public string DistanceUnit_DistanceUnit
			{
				get
				{
					return this.DistanceUnit_DistanceUnitField;
				}
				set
				{
					this.DistanceUnit_DistanceUnitField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string FuelEconomyUnit_FuelEconomyUnitField;

			[DataMemberAttribute()]
			public string FuelEconomyUnit_FuelEconomyUnit
			{
				get
				{
					return this.FuelEconomyUnit_FuelEconomyUnitField;
				}
				set
				{
					this.FuelEconomyUnit_FuelEconomyUnitField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string LengthUnit_LengthUnitField;

			[DataMemberAttribute()]
			public string LengthUnit_LengthUnit
			{
				get
				{
					return this.LengthUnit_LengthUnitField;
				}
				set
				{
					this.LengthUnit_LengthUnitField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string LiquidVolumeUnit_LiquidVolumeUnitField;

			[DataMemberAttribute()]
			public string LiquidVolumeUnit_LiquidVolumeUnit
			{
				get
				{
					return this.LiquidVolumeUnit_LiquidVolumeUnitField;
				}
				set
				{
					this.LiquidVolumeUnit_LiquidVolumeUnitField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string SpeedUnit_SpeedUnitField;

			[DataMemberAttribute()]
			public string SpeedUnit_SpeedUnit
			{
				get
				{
					return this.SpeedUnit_SpeedUnitField;
				}
				set
				{
					this.SpeedUnit_SpeedUnitField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string TemperatureUnit_TemperatureUnitField;

			[DataMemberAttribute()]
			public string TemperatureUnit_TemperatureUnit
			{
				get
				{
					return this.TemperatureUnit_TemperatureUnitField;
				}
				set
				{
					this.TemperatureUnit_TemperatureUnitField = value;
				}
			}

			[OptionalFieldAttribute()]
			private string WeightUnit_WeightUnitField;

			[DataMemberAttribute()]
			public string WeightUnit_WeightUnit
			{
				get
				{
					return this.WeightUnit_WeightUnitField;
				}
				set
				{
					this.WeightUnit_WeightUnitField = value;
				}
			}

			public Fenrario.Base.Measurement.DistanceUnit DistanceUnit
			{
				get
				{
					Fenrario.Base.Measurement.DistanceUnit result;
					System.Enum.TryParse(this.DistanceUnit_DistanceUnit, out result);
					return result;
				}
				set
				{
					this.DistanceUnit_DistanceUnit = value.ToString();
				}
			}

			public Fenrario.Base.Measurement.FuelEconomyUnit FuelEconomyUnit
			{
				get
				{
					Fenrario.Base.Measurement.FuelEconomyUnit result;
					System.Enum.TryParse(this.FuelEconomyUnit_FuelEconomyUnit, out result);
					return result;
				}
				set
				{
					this.FuelEconomyUnit_FuelEconomyUnit = value.ToString();
				}
			}

			public Fenrario.Base.Measurement.LengthUnit LengthUnit
			{
				get
				{
					Fenrario.Base.Measurement.LengthUnit result;
					System.Enum.TryParse(this.LengthUnit_LengthUnit, out result);
					return result;
				}
				set
				{
					this.LengthUnit_LengthUnit = value.ToString();
				}
			}

			public Fenrario.Base.Measurement.LiquidVolumeUnit LiquidVolumeUnit
			{
				get
				{
					Fenrario.Base.Measurement.LiquidVolumeUnit result;
					System.Enum.TryParse(this.LiquidVolumeUnit_LiquidVolumeUnit, out result);
					return result;
				}
				set
				{
					this.LiquidVolumeUnit_LiquidVolumeUnit = value.ToString();
				}
			}

			public Fenrario.Base.Measurement.SpeedUnit SpeedUnit
			{
				get
				{
					Fenrario.Base.Measurement.SpeedUnit result;
					System.Enum.TryParse(this.SpeedUnit_SpeedUnit, out result);
					return result;
				}
				set
				{
					this.SpeedUnit_SpeedUnit = value.ToString();
				}
			}

			public Fenrario.Base.Measurement.TemperatureUnit TemperatureUnit
			{
				get
				{
					Fenrario.Base.Measurement.TemperatureUnit result;
					System.Enum.TryParse(this.TemperatureUnit_TemperatureUnit, out result);
					return result;
				}
				set
				{
					this.TemperatureUnit_TemperatureUnit = value.ToString();
				}
			}

			public Fenrario.Apex.Client.Common.Core.Models.WeightUnit WeightUnit
			{
				get
				{
					Fenrario.Apex.Client.Common.Core.Models.WeightUnit result;
					System.Enum.TryParse(this.WeightUnit_WeightUnit, out result);
					return result;
				}
				set
				{
					this.WeightUnit_WeightUnit = value.ToString();
				}
			}
		}

		[System.Diagnostics.DebuggerStepThroughAttribute()]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
		[DataContractAttribute(Name="Region.RegionMatrixOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
		[System.SerializableAttribute()]
		public partial class RegionMatrixOptions : DataTransferObject
		{
			[OptionalFieldAttribute()]
			private System.Nullable<Distance1> MaxDepotDistanceField;

			[DataMemberAttribute()]
			public System.Nullable<Distance1> MaxDepotDistance
			{
				get
				{
					return this.MaxDepotDistanceField;
				}
				set
				{
					this.MaxDepotDistanceField = value;
				}
			}

			[OptionalFieldAttribute()]
			private System.Nullable<int> MaxFriendCountField;

			[DataMemberAttribute()]
			public System.Nullable<int> MaxFriendCount
			{
				get
				{
					return this.MaxFriendCountField;
				}
				set
				{
					this.MaxFriendCountField = value;
				}
			}

			[OptionalFieldAttribute()]
			private System.Nullable<Distance1> MaxFriendDistanceField;

			[DataMemberAttribute()]
			public System.Nullable<Distance1> MaxFriendDistance
			{
				get
				{
					return this.MaxFriendDistanceField;
				}
				set
				{
					this.MaxFriendDistanceField = value;
				}
			}
		}
	}
}
