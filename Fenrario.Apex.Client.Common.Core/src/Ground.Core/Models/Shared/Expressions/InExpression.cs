using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Apex.Client.Common.Core.Resources;
using System.Collections;

namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// Represents the query expression '(x) in (y)
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "InExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class InExpression : ComparisonExpressionBase, IInExpression, IComparisonExpression, IBinaryExpression {

        /// <summary>
        /// Initializes a new instance of the <see cref="InExpression" /> class.
        /// </summary>
        public InExpression() { }


        /// <summary>
        /// Initializes a new instance of the <see cref="InExpression" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public InExpression(string name, ICollection value) {
            Left = new PropertyExpression { Name = name };
            Right = new ValueExpression { Value = value };
        }

        #region IExpr Members

        /// <summary>
        /// Gets an expression descriptor.
        /// </summary>
        /// <value>The function name.</value>
        public override string Descriptor {
            get { throw new NotSupportedException(); }
        }

        #endregion
    }
}
