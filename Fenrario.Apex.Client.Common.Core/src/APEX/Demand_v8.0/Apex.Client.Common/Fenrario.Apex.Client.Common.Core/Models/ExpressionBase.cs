using System;
using System.Collections.Generic;

using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Base.QueryExpressions;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using System.Runtime.Serialization;
using Fenrario.Base.Temporal;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    //These classes are for creating the filter expression for server side

    /// <summary>
    /// Expression that refers to a property by name.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "PropertyExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class PropertyExpression : SimpleExpressionBase, IPropertyExpression
    {
        [OptionalField]
        private string NameField;

        [DataMember]
        public string Name
        {
            get { return NameField; }
            set { NameField = value; }
        }

    }

    /// <summary>
    /// Composite expression base class.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "CompositeExpressionBase", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    [KnownType(typeof(AndExpression))]
    [KnownType(typeof(OrExpression))]

    public class CompositeExpressionBase : SimpleExpressionBase, ICompositeExpression
    {
        [OptionalField]
        private SimpleExpressionBase[] ExpressionsField;

        /// <summary>
        /// Gets or sets the expressions.
        /// </summary>
        /// <value>The expressions.</value>
        [DataMember]
        public SimpleExpressionBase[] Expressions
        {
            get { return ExpressionsField; }
            set { ExpressionsField = value; }
        }

        /// <summary>
        /// This will get the operator that is shown on the headers.
        /// </summary>
        public string Descriptor
        {
            get
            {
                if (this is AndExpression)
                {
                    return Resources.ProjectResources.AndFilterOperator;
                }
                if (this is OrExpression)
                {
                    return Resources.ProjectResources.OrFilterOperator;
                }
                return null;
            }
        }

        IEnumerable<IExpression> ICompositeExpression.Expressions { get { return Expressions; } }
    }

    /// <summary>
    /// A class that defines the 'And' expression.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "AndExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class AndExpression : CompositeExpressionBase, IAndExpression, IClientExpression
    {
        public AndExpression() { }

        /// <summary>
        /// Construction method that takes params of SimpleExpressionBase.
        /// </summary>
        /// <param name="expressions">The expressions.</param>
        public AndExpression(params SimpleExpressionBase[] expressions)
        {
            Expressions = expressions;
        }

        public SimpleExpressionBase ClientExpression
        {
            get
            {
                //Less than or equal to between two dates will be used for server side (so that time component is honoured for e.g. 1/1/2012 3:00 pm)
                //This is shown as Equal to on client side
                if (Type == EqualToExpression.DateTimeTypeIdentifier && Expressions.Length != 0 && Expressions[0] is GreaterThanOrEqualToExpression)
                {
                    GreaterThanOrEqualToExpression expression = Expressions[0] as GreaterThanOrEqualToExpression;
                    if (expression.Value is DateTime)
                    {
                        return new EqualToExpression { Value = expression.Value, PropertyName = expression.PropertyName, CompareByDate = Group == CompareByDateString };
                    }
                    if (expression.Value is RelativeDateTime)
                    {
                        return new EqualToExpression { Value = RelativeDateTime.GetPreDefinedDateTimeDisplay(expression.Value as RelativeDateTime), PropertyName = expression.PropertyName };
                    }
                }

                return this;
            }
        }
    }

    /// <summary>
    /// A class that defines the 'Or' expression.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "OrExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class OrExpression : CompositeExpressionBase, IOrExpression
    {
        public OrExpression() { }

        /// <summary>
        /// Construction method that takes params of SimpleExpressionBase.
        /// </summary>
        /// <param name="expressions">The expressions.</param>
        public OrExpression(params SimpleExpressionBase[] expressions)
        {
            Expressions = expressions;
        }
    }

    /// <summary>
    /// Negates a single expression.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "NotExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class NotExpression : SimpleExpressionBase, INotExpression, IClientExpression
    {
        [OptionalField]
        private SimpleExpressionBase ExpressionField;

        /// <summary>
        /// Gets the expression.
        /// </summary>
        /// <value>The expression.</value>
        [DataMember]
        public SimpleExpressionBase Expression
        {
            get { return ExpressionField; }
            set { ExpressionField = value; }
        }

        public NotExpression() { }

        /// <summary>
        /// Construction method that takes the expression to negate.
        /// </summary>
        /// <param name="expression">The expression.</param>
        public NotExpression(SimpleExpressionBase expression)
        {
            Expression = expression;
        }

        IExpression INotExpression.Expression { get { return Expression; } }

        ///<summary>
        /// Gets the client expression
        /// </summary>
        public SimpleExpressionBase ClientExpression
        {
            get
            {
                if (Expression is IClientExpression)
                {
                    var comparisonExp = (Expression as IClientExpression).ClientExpression as ComparisonExpressionBase;

                    return comparisonExp != null ? GenericsHelper.InvokeGenericMethod(typeof(NotExpression), "GetNotExpression", this, comparisonExp.GetType(), new[] { comparisonExp }) as SimpleExpressionBase : this;
                }
                if (Expression is ComparisonExpressionBase)
                {
                    var comparisonExp = Expression as ComparisonExpressionBase;
                    return GenericsHelper.InvokeGenericMethod(typeof(NotExpression), "GetNotExpression", this, comparisonExp.GetType(), new[] { comparisonExp }) as SimpleExpressionBase;
                }

                return this;
            }
        }

        /// <summary>
        /// Gets he type identifier
        /// </summary>
        public string TypeIdentifier
        {
            get { return "NotExpression"; }
        }

        /// <summary>
        /// Gets the not expression based on type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expression"></param>
        /// <returns></returns>
        public static NotExpression<T> GetNotExpression<T>(ComparisonExpressionBase expression) where T : ComparisonExpressionBase, new()
        {
            return expression != null ? new NotExpression<T>() { Value = expression.Value, PropertyName = expression.PropertyName, CompareByDate = expression.CompareByDate } : null;
        }
    }
}
