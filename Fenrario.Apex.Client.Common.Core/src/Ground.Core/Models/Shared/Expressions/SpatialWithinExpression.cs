using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Apex.Client.Common.Core.Resources;


namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// Represents the query expression '(x) within (y)
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SpatialWithinExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class SpatialWithinExpression : ComparisonExpressionBase {

        /// <summary>
        /// Initializes a new instance of the <see cref="SpatialWithinExpression" /> class.
        /// </summary>
        public SpatialWithinExpression() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="SpatialWithinExpression" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public SpatialWithinExpression(string name, object value) {
            Left = new PropertyExpression { Name = name };
            Right = new ValueExpression { Value = value };
        }

        #region IExpr Members

        /// <summary>
        /// Gets an expression descriptor.
        /// </summary>
        /// <value>The function name.</value>
        public override string Descriptor {
            get { return ProjectResources.SpatialWithinExpressionDescriptor; }
        }

        #endregion
    }
}
