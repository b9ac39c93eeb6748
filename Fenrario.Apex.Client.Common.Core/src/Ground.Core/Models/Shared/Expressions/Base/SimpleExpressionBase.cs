using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using System;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "SimpleExpressionBase", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    [KnownType(typeof(BinaryExpressionBase))]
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
    [KnownType(typeof(ValueExpression))]
    [KnownType(typeof(PropertyExpression))]
    [KnownType(typeof(CompositeExpressionBase))]
    [KnownType(typeof(AndExpression))]
    [KnownType(typeof(OrExpression))]
    [KnownType(typeof(NotExpression))]
    [KnownType(typeof(ContainsExpression))]
    [KnownType(typeof(BeginsWithExpression))]
    [KnownType(typeof(EndsWithExpression))]
    [KnownType(typeof(NotExpression<EqualToExpression>))]
    [KnownType(typeof(NotExpression<ContainsExpression>))]
    [KnownType(typeof(NotExpression<BeginsWithExpression>))]
    [KnownType(typeof(NotExpression<EndsWithExpression>))]
    public class SimpleExpressionBase : ImmutableObject, IExpression
    {
        public static readonly string CompareByDateString = "CompareByDate";

        [OptionalField]
        private string GroupField;

        [OptionalField]
        private string TypeField;
#pragma warning disable 108,114
        /// <summary>
        /// Gets or sets the expression group.
        /// </summary>
        /// <value>The group.</value>
        [DataMember]
        public string Group {
            get { return GroupField; }
            set { GroupField = value; }
        }
        /// <summary>
        /// Gets or sets the expression type.
        /// </summary>
        /// <value>The type.</value>
        [DataMember]
        public string Type {
            get { return TypeField; }
            set { TypeField = value; }
        }

#pragma warning restore 108,114

    }
}
