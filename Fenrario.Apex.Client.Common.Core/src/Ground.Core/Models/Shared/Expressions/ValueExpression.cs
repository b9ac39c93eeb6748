using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// Represents a constant value in a query expression.
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ValueExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class ValueExpression : SimpleExpressionBase, IValueExpression {

        [OptionalField]
        private object ValueField;

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>The value.</value>
        [DataMember]
        public object Value {
            get { return ValueField; }
            set { ValueField = value; }
        }
    }
}
