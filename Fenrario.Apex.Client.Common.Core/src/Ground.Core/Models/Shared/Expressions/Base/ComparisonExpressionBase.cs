using System;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.QueryExpressions;

namespace Fenrario.Apex.Client.Common.Core.Models {
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "ComparisonExpressionBase", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    [KnownType(typeof(SpatialWithinExpression))]
    [KnownType(typeof(EqualToExpression))]
    [KnownType(typeof(GreaterThanExpression))]
    [KnownType(typeof(GreaterThanOrEqualToExpression))]
    [KnownType(typeof(InExpression))]
    [KnownType(typeof(LessThanExpression))]
    [KnownType(typeof(LessThanOrEqualToExpression))]
    [KnownType(typeof(LikeExpression))]
    public abstract class ComparisonExpressionBase : BinaryExpressionBase, IComparisonExpression, IBinaryExpression {

        public static RequiredValidationRule OperatorExpression = new RequiredValidationRule
        {
            ValidatedProperty = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.FilterOperator
        };

        /// <summary>
        /// Gets an expression descriptor.
        /// </summary>
        /// <value>The function name.</value>
        public abstract string Descriptor {
            get;
        }

#pragma warning disable 1591

        /// <summary>
        /// Gets or sets the name of the Left side property expression
        /// </summary>
        public string PropertyName {
            get { return (Left == null) ? null : (Left as PropertyExpression).Name; }
            set {
                if (Left == null) {
                    Left = new PropertyExpression();
                }
                (Left as PropertyExpression).Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the Right side value expression
        /// </summary>
        public object Value {
            get { return (Right == null) ? null : (Right as ValueExpression).Value; }
            set {
                if (Right == null) {
                    Right = new ValueExpression();
                }
                (Right as ValueExpression).Value = value;
            }
        }

        /// <summary>Gets or sets the flag that indicates whether the dates are going to be compared by date only.</summary>
        /// <value>True if the values are being compared by date only, otherwise False when comparing date and time.</value>
        [DataMember]
        public bool CompareByDate { get; set; }

#pragma warning restore 1591
    }
}
