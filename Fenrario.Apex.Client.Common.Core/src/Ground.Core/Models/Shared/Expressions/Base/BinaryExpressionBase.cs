using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "BinaryExpressionBase", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    [KnownType(typeof(ArithmeticExpressionBase))]
    [KnownType(typeof(AddExpression))]
    [KnownType(typeof(MultiplyExpression))]
    [KnownType(typeof(DivideExpression))]
    [KnownType(typeof(SubtractExpression))]
    [KnownType(typeof(ComparisonExpressionBase))]
    [KnownType(typeof(SpatialWithinExpression))]
    [KnownType(typeof(EqualToExpression))]
    [KnownType(typeof(GreaterThanExpression))]
    [KnownType(typeof(GreaterThanOrEqualToExpression))]
    [KnownType(typeof(InExpression))]
    [KnownType(typeof(LessThanExpression))]
    [KnownType(typeof(LessThanOrEqualToExpression))]
    [KnownType(typeof(LikeExpression))]
    public class BinaryExpressionBase : SimpleExpressionBase, IBinaryExpression {

        [OptionalField]
        private SimpleExpressionBase LeftField;

        [OptionalField]
        private SimpleExpressionBase RightField;

#pragma warning disable 109,108
        /// <summary>
        /// Gets or sets the left.
        /// </summary>
        /// <value>The left.</value>
        [DataMember]
        public SimpleExpressionBase Left {
            get { return LeftField; }
            set { LeftField = value; }
        }
        /// <summary>
        /// Gets or sets the right.
        /// </summary>
        /// <value>The right.</value>
        [DataMember]
        public SimpleExpressionBase Right {
            get { return RightField; }
            set { RightField = value; }
        }
#pragma warning restore 109,108

        IExpression IBinaryExpression.Left {
            get { return Left; }
        }

        IExpression IBinaryExpression.Right {
            get { return Right; }
        }

    }
}
