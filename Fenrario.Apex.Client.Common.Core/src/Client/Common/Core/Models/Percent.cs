using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Percent", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class Percent : DataTransferObject
    {
        [System.Runtime.Serialization.OptionalField()]
        private string PercentFormat_FormatField;
        [System.Runtime.Serialization.OptionalField()]
        private double ValueField;

        public Percent()
        {
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PercentFormat_Format
        {
            get
            {
                return this.PercentFormat_FormatField;
            }
            set
            {
                this.PercentFormat_FormatField = value;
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

        [System.Runtime.Serialization.DataMemberAttribute()]
        public PercentFormat Format
        {
            get
            {
                PercentFormat format;
                System.Enum.TryParse<PercentFormat>(this.PercentFormat_Format, out format);
                return format;
            }
            set
            {
                this.PercentFormat_Format = value.ToString();
            }
        }
    }

    #pragma warning restore 1591
}
