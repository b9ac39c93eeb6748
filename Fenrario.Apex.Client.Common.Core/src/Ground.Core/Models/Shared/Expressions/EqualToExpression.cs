using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// Represents the query expression '(x) equal to (y)
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "EqualToExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class EqualToExpression : ComparisonExpressionBase, IExtendedServerExpression, IEqualToExpression, IComparisonExpression, IBinaryExpression {

        public static readonly string DateTimeTypeIdentifier = "DateTimeExpression";

        /// <summary>
        /// Initializes a new instance of the <see cref="EqualToExpression" /> class.
        /// </summary>
        public EqualToExpression() {}


        /// <summary>
        /// Initializes a new instance of the <see cref="EqualToExpression" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public EqualToExpression(string name, object value) {
            Left = new PropertyExpression { Name = name };
            Right = new ValueExpression { Value = value };
        }


        #region IExtendedExpr Members

        /// <summary>
        /// Gets the server expression, that may be a different type or more extended than 
        /// the default, to suit a server configuration.
        /// </summary>
        /// <value>The server expression.</value>
        public SimpleExpressionBase ServerExpression {
            get {
                // Flipping pretty dates to custom indexed ones
                if (Value is DateTime) {
                    var value = (DateTime)Value;
                    var ceiling = new DateTime();
                    
                    if (CompareByDate) {
                        ceiling = value.AddDays(1);
                    } else {
                        value = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, 0);
                        ceiling = value.AddMinutes(1);
                    }

                    var terms = new AndExpression { Expressions = new SimpleExpressionBase[2],  Type = DateTimeTypeIdentifier };

                    if (CompareByDate) {
                        terms.Group = CompareByDateString;
                    }

                    var firstTerm = new GreaterThanOrEqualToExpression { PropertyName = PropertyName, Value = value };
                    terms.Expressions[0] = firstTerm;

                    var secondTerm = new LessThanExpression { PropertyName = PropertyName, Value = ceiling };
                    terms.Expressions[1] = secondTerm;

                    return terms;
                }

                if (Value is RelativeDateTime) {
                    var rel = Value as RelativeDateTime;
                    var ceiling = new RelativeDateTime {
                        Unit = rel.Unit, Value = rel.Value + 1,
                        ConvertToUtc = rel.ConvertToUtc
                    };

                    
                    var terms = new AndExpression {
                        Expressions = new SimpleExpressionBase[] {
                            new GreaterThanOrEqualToExpression {
                                PropertyName = PropertyName, Value = rel
                            } ,
                            new LessThanExpression {
                                PropertyName = PropertyName, Value = ceiling
                            }
                        },
                        Type = DateTimeTypeIdentifier
                    };

                    return terms;
                }

                // Convert `IsDeleted` filters into filters on `DeletedEntityKey = 0`
                if ("IsDeleted".Equals(PropertyName, StringComparison.Ordinal)) {
                    var isDeleted = Value as Boolean?;
                    if (!isDeleted.HasValue) return this;

                    var expression = new EqualToExpression {
                        Left = new PropertyExpression { Name = "DeletedEntityKey" },
                        Right = new ValueExpression { Value = 0 }
                    };

                    if (!isDeleted.Value) return expression;

                    // Must invert the filter because we use "Equals 0"
                    return new NotExpression { Expression = expression };
                }
                
                return this;
            }
        }

        /// <summary>
        /// Gets an expression descriptor.
        /// </summary>
        /// <value>The function name.</value>
        public override string Descriptor {
            get { return ProjectResources.EqualToExpressionDescriptor; }
        }

        #endregion
    }
}
