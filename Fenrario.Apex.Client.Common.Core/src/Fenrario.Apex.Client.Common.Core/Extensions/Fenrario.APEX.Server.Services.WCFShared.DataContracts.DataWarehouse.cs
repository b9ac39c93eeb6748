namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Class AtomicMeasure.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AtomicMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class AtomicMeasure : Fenrario.Apex.Client.Common.Core.Models.IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ConversionFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseAtomicMeasureType_MeasureTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehousePlannedActualType_PlannedOrActualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DimensionFilter[] DimensionFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Filters FiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeAllDataForMatchingRoutesField;

        /// <summary>
        /// Gets or sets the conversion factor.
        /// </summary>
        /// <value>The conversion factor.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ConversionFactor {
            get {
                return this.ConversionFactorField;
            }
            set {
                this.ConversionFactorField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the data warehouse atomic measure_ measure.
        /// </summary>
        /// <value>The type of the data warehouse atomic measure_ measure.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseAtomicMeasureType_MeasureType {
            get {
                return this.DataWarehouseAtomicMeasureType_MeasureTypeField;
            }
            set {
                this.DataWarehouseAtomicMeasureType_MeasureTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the data warehouse planned actual_ planned or actual.
        /// </summary>
        /// <value>The type of the data warehouse planned actual_ planned or actual.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehousePlannedActualType_PlannedOrActual {
            get {
                return this.DataWarehousePlannedActualType_PlannedOrActualField;
            }
            set {
                this.DataWarehousePlannedActualType_PlannedOrActualField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the dimension filters.
        /// </summary>
        /// <value>The dimension filters.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DimensionFilter[] DimensionFilters {
            get {
                return this.DimensionFiltersField;
            }
            set {
                this.DimensionFiltersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the filters.
        /// </summary>
        /// <value>The filters.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Filters Filters {
            get {
                return this.FiltersField;
            }
            set {
                this.FiltersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [include all data for matching routes].
        /// </summary>
        /// <value>
        /// <c>true</c> if [include all data for matching routes]; otherwise, <c>false</c>.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeAllDataForMatchingRoutes {
            get {
                return this.IncludeAllDataForMatchingRoutesField;
            }
            set {
                this.IncludeAllDataForMatchingRoutesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the measure.
        /// </summary>
        /// <value>The type of the measure.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseAtomicMeasureType MeasureType {
            get {
                Enum.TryParse<DataWarehouseAtomicMeasureType>(this.DataWarehouseAtomicMeasureType_MeasureType, out var result);
                return result;
            }
            set {
                this.DataWarehouseAtomicMeasureType_MeasureType = value.ToString();
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the planned or actual.
        /// </summary>
        /// <value>The type of the planned or actual.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehousePlannedActualType PlannedOrActual {
            get {
                Enum.TryParse<DataWarehousePlannedActualType>(this.DataWarehousePlannedActualType_PlannedOrActual, out var result);
                return result;
            }
            set {
                this.DataWarehousePlannedActualType_PlannedOrActual = value.ToString();
            }
        }
    }

    /// <summary>
    /// Class Filters.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Filters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class Filters : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<DataWarehouseSecondaryDimensionType, DimensionFilterValues> DimensionFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeAllDataForMatchingRoutesField;

        /// <summary>
        /// Gets or sets the dimension filters.
        /// </summary>
        /// <value>The dimension filters.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<DataWarehouseSecondaryDimensionType, DimensionFilterValues> DimensionFilters {
            get {
                return this.DimensionFiltersField;
            }
            set {
                this.DimensionFiltersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [include all data for matching routes].
        /// </summary>
        /// <value>
        /// <c>true</c> if [include all data for matching routes]; otherwise, <c>false</c>.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeAllDataForMatchingRoutes {
            get {
                return this.IncludeAllDataForMatchingRoutesField;
            }
            set {
                this.IncludeAllDataForMatchingRoutesField = value;
            }
        }
    }

    /// <summary>
    /// Class DimensionFilterValues.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DimensionFilterValues", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DimensionFilterValues : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] EntityKeysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExclusiveField;

        /// <summary>
        /// Gets or sets the entity keys.
        /// </summary>
        /// <value>The entity keys.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long[] EntityKeys {
            get {
                return this.EntityKeysField;
            }
            set {
                this.EntityKeysField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="DimensionFilterValues" /> is exclusive.
        /// </summary>
        /// <value><c>true</c> if exclusive; otherwise, <c>false</c>.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Exclusive {
            get {
                return this.ExclusiveField;
            }
            set {
                this.ExclusiveField = value;
            }
        }
    }

    /// <summary>
    /// Class CompositeMeasure.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompositeMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class CompositeMeasure : Fenrario.Apex.Client.Common.Core.Models.IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DimensionFilter[] DimensionFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure Operand1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure Operand2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OperatorType_OperatorField;

        /// <summary>
        /// Gets or sets the dimension filters.
        /// </summary>
        /// <value>The dimension filters.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DimensionFilter[] DimensionFilters {
            get {
                return this.DimensionFiltersField;
            }
            set {
                this.DimensionFiltersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the operand1.
        /// </summary>
        /// <value>The operand1.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure Operand1 {
            get {
                return this.Operand1Field;
            }
            set {
                this.Operand1Field = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the operand2.
        /// </summary>
        /// <value>The operand2.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure Operand2 {
            get {
                return this.Operand2Field;
            }
            set {
                this.Operand2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OperatorType_Operator {
            get {
                return this.OperatorType_OperatorField;
            }
            set {
                this.OperatorType_OperatorField = value;
            }
        }

        /// <summary>
        /// Gets or sets the operator.
        /// </summary>
        /// <value>The operator.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OperatorType Operator {
            get {
                Enum.TryParse<OperatorType>(this.OperatorType_Operator, out var result);
                return result;
            }
            set {
                this.OperatorType_Operator = value.ToString();
            }
        }
    }

    /// <summary>
    /// Class DayCountMeasure.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DayCountMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DayCountMeasure : Fenrario.Apex.Client.Common.Core.Models.IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AtomicMeasure ReferenceMeasureField;

        /// <summary>
        /// Gets or sets the reference measure.
        /// </summary>
        /// <value>The reference measure.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AtomicMeasure ReferenceMeasure {
            get {
                return this.ReferenceMeasureField;
            }
            set {
                this.ReferenceMeasureField = value;
            }
        }
    }

    /// <summary>
    /// Class MultiMeasure.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="MultiMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class MultiMeasure : Fenrario.Apex.Client.Common.Core.Models.IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure[] MeasuresField;

        /// <summary>
        /// Gets or sets the measures.
        /// </summary>
        /// <value>The measures.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure[] Measures {
            get {
                return this.MeasuresField;
            }
            set {
                this.MeasuresField = value;
            }
        }
    }

    /// <summary>
    /// Class PredefinedCompositeMeasure.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PredefinedCompositeMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class PredefinedCompositeMeasure : Fenrario.Apex.Client.Common.Core.Models.IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ConversionFactorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseCompositeMeasureType_MeasureTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehousePlannedActualType_PlannedOrActualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DimensionFilter[] DimensionFiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Filters FiltersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IncludeAllDataForMatchingRoutesField;

        /// <summary>
        /// Gets or sets the conversion factor.
        /// </summary>
        /// <value>The conversion factor.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ConversionFactor {
            get {
                return this.ConversionFactorField;
            }
            set {
                this.ConversionFactorField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the data warehouse composite measure_ measure.
        /// </summary>
        /// <value>The type of the data warehouse composite measure_ measure.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseCompositeMeasureType_MeasureType {
            get {
                return this.DataWarehouseCompositeMeasureType_MeasureTypeField;
            }
            set {
                this.DataWarehouseCompositeMeasureType_MeasureTypeField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the data warehouse planned actual_ planned or actual.
        /// </summary>
        /// <value>The type of the data warehouse planned actual_ planned or actual.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehousePlannedActualType_PlannedOrActual {
            get {
                return this.DataWarehousePlannedActualType_PlannedOrActualField;
            }
            set {
                this.DataWarehousePlannedActualType_PlannedOrActualField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the dimension filters.
        /// </summary>
        /// <value>The dimension filters.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DimensionFilter[] DimensionFilters {
            get {
                return this.DimensionFiltersField;
            }
            set {
                this.DimensionFiltersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the filters.
        /// </summary>
        /// <value>The filters.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Filters Filters {
            get {
                return this.FiltersField;
            }
            set {
                this.FiltersField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [include all data for matching routes].
        /// </summary>
        /// <value>
        /// <c>true</c> if [include all data for matching routes]; otherwise, <c>false</c>.
        /// </value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IncludeAllDataForMatchingRoutes {
            get {
                return this.IncludeAllDataForMatchingRoutesField;
            }
            set {
                this.IncludeAllDataForMatchingRoutesField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the measure.
        /// </summary>
        /// <value>The type of the measure.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseCompositeMeasureType MeasureType {
            get {
                Enum.TryParse<DataWarehouseCompositeMeasureType>(this.DataWarehouseCompositeMeasureType_MeasureType, out var result);
                return result;
            }
            set {
                this.DataWarehouseCompositeMeasureType_MeasureType = value.ToString();
            }
        }
        
        /// <summary>
        /// Gets or sets the type of the planned or actual.
        /// </summary>
        /// <value>The type of the planned or actual.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehousePlannedActualType PlannedOrActual {
            get {
                Enum.TryParse<DataWarehousePlannedActualType>(this.DataWarehousePlannedActualType_PlannedOrActual, out var result);
                return result;
            }
            set {
                this.DataWarehousePlannedActualType_PlannedOrActual = value.ToString();
            }
        }
    }

    /// <summary>
    /// Class ScoreMeasure.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScoreMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class ScoreMeasure : Fenrario.Apex.Client.Common.Core.Models.IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScorecardBand[] BandsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private IMeasure MeasureField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WeightField;

        /// <summary>
        /// Gets or sets the bands.
        /// </summary>
        /// <value>The bands.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScorecardBand[] Bands {
            get {
                return this.BandsField;
            }
            set {
                this.BandsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the measure.
        /// </summary>
        /// <value>The measure.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public IMeasure Measure {
            get {
                return this.MeasureField;
            }
            set {
                this.MeasureField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        /// <value>The weight.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Weight {
            get {
                return this.WeightField;
            }
            set {
                this.WeightField = value;
            }
        }
    }

    /// <summary>
    /// Class ScorecardBand.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScorecardBand", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class ScorecardBand : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScorecardBandThreshold HighThresholdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ScorecardBandThreshold LowThresholdField;

        /// <summary>
        /// Gets or sets the high threshold.
        /// </summary>
        /// <value>The high threshold.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScorecardBandThreshold HighThreshold {
            get {
                return this.HighThresholdField;
            }
            set {
                this.HighThresholdField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the low threshold.
        /// </summary>
        /// <value>The low threshold.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ScorecardBandThreshold LowThreshold {
            get {
                return this.LowThresholdField;
            }
            set {
                this.LowThresholdField = value;
            }
        }
    }

    /// <summary>
    /// Class ScorecardBandThreshold.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScorecardBandThreshold", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class ScorecardBandThreshold : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ValueField;

        /// <summary>
        /// Gets or sets the score.
        /// </summary>
        /// <value>The score.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Score {
            get {
                return this.ScoreField;
            }
            set {
                this.ScoreField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }

    /// <summary>
    /// Class SecondaryDimensionCountMeasure.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecondaryDimensionCountMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class SecondaryDimensionCountMeasure : Fenrario.Apex.Client.Common.Core.Models.IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DataWarehouseSecondaryDimensionType_DimensionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private AtomicMeasure ReferenceMeasureField;

        /// <summary>
        /// Gets or sets the type of the data warehouse secondary dimension_ dimension.
        /// </summary>
        /// <value>The type of the data warehouse secondary dimension_ dimension.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DataWarehouseSecondaryDimensionType_Dimension {
            get {
                return this.DataWarehouseSecondaryDimensionType_DimensionField;
            }
            set {
                this.DataWarehouseSecondaryDimensionType_DimensionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the reference measure.
        /// </summary>
        /// <value>The reference measure.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AtomicMeasure ReferenceMeasure {
            get {
                return this.ReferenceMeasureField;
            }
            set {
                this.ReferenceMeasureField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the dimension.
        /// </summary>
        /// <value>The dimension.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseSecondaryDimensionType Dimension {
            get {
                Enum.TryParse<DataWarehouseSecondaryDimensionType>(this.DataWarehouseSecondaryDimensionType_Dimension, out var result);
                return result;
            }
            set {
                this.DataWarehouseSecondaryDimensionType_Dimension = value.ToString();
            }
        }
    }

    /// <summary>
    /// Class ValueMeasure.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.IMeasure" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ValueMeasure", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class ValueMeasure : Fenrario.Apex.Client.Common.Core.Models.IMeasure {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ValueField;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Value {
            get {
                return this.ValueField;
            }
            set {
                this.ValueField = value;
            }
        }
    }

    /// <summary>
    /// Class DataWarehouseKpiExecutionJobResult.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiExecutionJobResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseKpiExecutionJobResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KpiQueryResults KpiQueryResultsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseKpiResult KpiResultField;

        /// <summary>
        /// Gets or sets the kpi query results.
        /// </summary>
        /// <value>The kpi query results.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KpiQueryResults KpiQueryResults {
            get {
                return this.KpiQueryResultsField;
            }
            set {
                this.KpiQueryResultsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the kpi result.
        /// </summary>
        /// <value>The kpi result.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiResult KpiResult {
            get {
                return this.KpiResultField;
            }
            set {
                this.KpiResultField = value;
            }
        }
    }

    /// <summary>
    /// Class DataWarehouseKpiResult.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataW" +
        "arehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseKpiResult : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseKpiDescription KpiDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private KpiQueryResults KpiQueryResultsField;

        /// <summary>
        /// Gets or sets the kpi description.
        /// </summary>
        /// <value>The kpi description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiDescription KpiDescription {
            get {
                return this.KpiDescriptionField;
            }
            set {
                this.KpiDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the kpi query results.
        /// </summary>
        /// <value>The kpi query results.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public KpiQueryResults KpiQueryResults {
            get {
                return this.KpiQueryResultsField;
            }
            set {
                this.KpiQueryResultsField = value;
            }
        }
    }

    /// <summary>
    /// Class DataWarehouseKpiDescription.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiDescription", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseKpiDescription : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DateRangeDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> ExclusiveFiltersDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GroupingDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<int, string> GroupingDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> InclusiveFiltersDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseKpiMeasureDescription[] KpiMeasureDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RuleDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<int, string> RuleDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SortingDescriptionField;

        /// <summary>
        /// Gets or sets the date range description.
        /// </summary>
        /// <value>The date range description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DateRangeDescription {
            get {
                return this.DateRangeDescriptionField;
            }
            set {
                this.DateRangeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the exclusive filters descriptions.
        /// </summary>
        /// <value>The exclusive filters descriptions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> ExclusiveFiltersDescriptions {
            get {
                return this.ExclusiveFiltersDescriptionsField;
            }
            set {
                this.ExclusiveFiltersDescriptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the grouping description.
        /// </summary>
        /// <value>The grouping description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GroupingDescription {
            get {
                return this.GroupingDescriptionField;
            }
            set {
                this.GroupingDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the grouping descriptions.
        /// </summary>
        /// <value>The grouping descriptions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> GroupingDescriptions {
            get {
                return this.GroupingDescriptionsField;
            }
            set {
                this.GroupingDescriptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the inclusive filters descriptions.
        /// </summary>
        /// <value>The inclusive filters descriptions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> InclusiveFiltersDescriptions {
            get {
                return this.InclusiveFiltersDescriptionsField;
            }
            set {
                this.InclusiveFiltersDescriptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the kpi measure descriptions.
        /// </summary>
        /// <value>The kpi measure descriptions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseKpiMeasureDescription[] KpiMeasureDescriptions {
            get {
                return this.KpiMeasureDescriptionsField;
            }
            set {
                this.KpiMeasureDescriptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the rule description.
        /// </summary>
        /// <value>The rule description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RuleDescription {
            get {
                return this.RuleDescriptionField;
            }
            set {
                this.RuleDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the rule descriptions.
        /// </summary>
        /// <value>The rule descriptions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<int, string> RuleDescriptions {
            get {
                return this.RuleDescriptionsField;
            }
            set {
                this.RuleDescriptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the sorting description.
        /// </summary>
        /// <value>The sorting description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SortingDescription {
            get {
                return this.SortingDescriptionField;
            }
            set {
                this.SortingDescriptionField = value;
            }
        }
    }

    /// <summary>
    /// Class DataWarehouseKpiMeasureDescription.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseKpiMeasureDescription", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseKpiMeasureDescription : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AverageDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string[] CompareDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> ExclusiveFiltersDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, string> InclusiveFiltersDescriptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MeasureDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DataWarehouseScorecardKpiMeasureCriteria ScorecardCriteriaField;

        /// <summary>
        /// Gets or sets the description of the average.
        /// </summary>
        /// <value>The description of the average.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AverageDescription {
            get {
                return this.AverageDescriptionField;
            }
            set {
                this.AverageDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the compare descriptions.
        /// </summary>
        /// <value>The compare descriptions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] CompareDescriptions {
            get {
                return this.CompareDescriptionsField;
            }
            set {
                this.CompareDescriptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the exclusive filters descriptions.
        /// </summary>
        /// <value>The exclusive filters descriptions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> ExclusiveFiltersDescriptions {
            get {
                return this.ExclusiveFiltersDescriptionsField;
            }
            set {
                this.ExclusiveFiltersDescriptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the inclusive filters descriptions.
        /// </summary>
        /// <value>The inclusive filters descriptions.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.Dictionary<string, string> InclusiveFiltersDescriptions {
            get {
                return this.InclusiveFiltersDescriptionsField;
            }
            set {
                this.InclusiveFiltersDescriptionsField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the measure description.
        /// </summary>
        /// <value>The measure description.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MeasureDescription {
            get {
                return this.MeasureDescriptionField;
            }
            set {
                this.MeasureDescriptionField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the scorecard criteria.
        /// </summary>
        /// <value>The scorecard criteria.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DataWarehouseScorecardKpiMeasureCriteria ScorecardCriteria {
            get {
                return this.ScorecardCriteriaField;
            }
            set {
                this.ScorecardCriteriaField = value;
            }
        }
    }

    /// <summary>
    /// Class DataWarehouseScorecardKpiMeasureCriteria.
    /// Implements the <see cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    /// </summary>
    /// <seealso cref="Fenrario.Apex.Client.Common.Core.Models.DataTransferObject" />
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DataWarehouseScorecardKpiMeasureCriteria", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCF" +
        "Shared.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class DataWarehouseScorecardKpiMeasureCriteria : Fenrario.Apex.Client.Common.Core.Models.DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsReverseHighLowOrderField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MaxScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MinScoreField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double WeightField;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is reverse high low order.
        /// </summary>
        /// <value><c>true</c> if this instance is reverse high low order; otherwise, <c>false</c>.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsReverseHighLowOrder {
            get {
                return this.IsReverseHighLowOrderField;
            }
            set {
                this.IsReverseHighLowOrderField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the maximum score.
        /// </summary>
        /// <value>The maximum score.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MaxScore {
            get {
                return this.MaxScoreField;
            }
            set {
                this.MaxScoreField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the minimum score.
        /// </summary>
        /// <value>The minimum score.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MinScore {
            get {
                return this.MinScoreField;
            }
            set {
                this.MinScoreField = value;
            }
        }
        
        /// <summary>
        /// Gets or sets the weight.
        /// </summary>
        /// <value>The weight.</value>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Weight {
            get {
                return this.WeightField;
            }
            set {
                this.WeightField = value;
            }
        }
    }
}
