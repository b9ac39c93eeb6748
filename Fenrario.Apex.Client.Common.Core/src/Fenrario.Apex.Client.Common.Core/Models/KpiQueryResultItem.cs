namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Linq;
	using System.Runtime.Serialization;
	using System;
	
	
	/// <summary>
	/// The Result Item for a KPI
	/// </summary>
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DebuggerStepThrough()]
	[DataContract(Name="KpiQueryResultItem", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataWarehous" +
        "e")]
	[Serializable()]
	public class KpiQueryResultItem : DataTransferObject {
		
		[OptionalField()]
		private MeasureResultDataPoint[] DataPointsField;
		
		[OptionalField()]
		private System.Nullable<bool> DataWithoutFeatureExcludedField;
		
		[OptionalField()]
		private bool HasMoreDataField;
		
		[OptionalField()]
		private string[] ListOfMeasureUnitType_UnitTypesField;
		
		[OptionalField()]
		private IMeasure MeasureField;
		
		[OptionalField()]
		private long[] OperationsUnitAncestorsField;
		
		[DataMember()]
		public MeasureResultDataPoint[] DataPoints {
			get {
				return DataPointsField;
			}
			set {
				DataPointsField = value;
			}
		}
		
		/// <summary>
		/// Nullable flag to consider if result is compliant
		/// </summary>
		[DataMember()]
		public System.Nullable<bool> DataWithoutFeatureExcluded {
			get {
				return DataWithoutFeatureExcludedField;
			}
			set {
				DataWithoutFeatureExcludedField = value;
			}
		}
		
		/// <summary>
		/// Indicates if more data is available while querying.
		/// </summary>
		[DataMember()]
		public bool HasMoreData {
			get {
				return HasMoreDataField;
			}
			set {
				HasMoreDataField = value;
			}
		}
        
        [DataMember()]
        public string[] ListOfMeasureUnitType_UnitTypes {
            get {
                return this.ListOfMeasureUnitType_UnitTypesField;
            }
            set {
                this.ListOfMeasureUnitType_UnitTypesField = value;
            }
        }
		/// <summary>
		/// The Kpi has a UnitType
		/// </summary>
		[DataMember()]
		public MeasureUnitType[] UnitTypes
        {
            get
            {
                MeasureUnitType temp;
                if(ListOfMeasureUnitType_UnitTypes == null)
                {
                    return null;
                }
                    
                return ListOfMeasureUnitType_UnitTypes.Select(a =>
                {
                    Enum.TryParse<MeasureUnitType>(a, out temp);
                    return temp;
                }).ToArray();
            }
            set
            {
                if (value == null)
                {
                    ListOfMeasureUnitType_UnitTypes = null;
                }
                else
                {
                    ListOfMeasureUnitType_UnitTypes = value.Select(a =>
                    {
                        return a.ToString();
                    }).ToArray();
                }
            }
        }

        /// <summary>
        /// The Kpi Identity
        /// </summary>
        [DataMember()]
        public IMeasure Measure {
			get {
				return MeasureField;
			}
			set {
				MeasureField = value;
			}
		}
		
		/// <summary>
		/// A value is returned when running the Kpi query against specific Operations Units.  The value is summarized
		///across all returned operations units.
		/// </summary>
		[DataMember()]
		public long[] OperationsUnitAncestors {
			get {
				return OperationsUnitAncestorsField;
			}
			set {
				OperationsUnitAncestorsField = value;
			}
		}

    }
}
