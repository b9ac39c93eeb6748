using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// Represents the query expression '(x) greater than or equal to (y)
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GreaterThanOrEqualToExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class GreaterThanOrEqualToExpression : ComparisonExpressionBase, IGreaterThanOrEqualToExpression, IComparisonExpression, IBinaryExpression, IClientExpression, IExtendedServerExpression {

        /// <summary>
        /// Initializes a new instance of the <see cref="GreaterThanOrEqualToExpression" /> class.
        /// </summary>
        public GreaterThanOrEqualToExpression() {}


        /// <summary>
        /// Initializes a new instance of the <see cref="GreaterThanOrEqualToExpression" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public GreaterThanOrEqualToExpression(string name, object value) {
            Left = new PropertyExpression { Name = name };
            Right = new ValueExpression { Value = value };
        }

        #region IExtended Members

        /// <summary>
        /// Gets the server expression, that may be a different type or more extended than 
        /// the default, to suit a server configuration.
        /// </summary>
        /// <value>The server expression.</value>
        public SimpleExpressionBase ServerExpression {
            get {
                if ((Value is DateTime) && CompareByDate) {
                    return new GreaterThanOrEqualToExpression { PropertyName = PropertyName, Value = Value, Group = CompareByDateString };
                }

                return this;
            }
        }

        /// <summary>Gets the client expression.</summary>
        public SimpleExpressionBase ClientExpression {
            get {
                CompareByDate = Group == CompareByDateString;

                if (Type == GreaterThanExpression.TypeIdentifier) {
                    if (Value is DateTime) {
                        var value = (DateTime)Value;

                        if (Group == CompareByDateString) {
                            if (value != DateTime.MinValue) {
                                value = value.Date.Subtract(new TimeSpan(1, 0, 0, 0));
                            }
                            return new GreaterThanExpression {PropertyName = PropertyName, Value = value, CompareByDate = true};
                        }
                        return new GreaterThanExpression { PropertyName = PropertyName, Value = value.AddMinutes(-1) };
                    }

                    if (Value is RelativeDateTime) {
                        var rel = new RelativeDateTime {
                            Unit = (Value as RelativeDateTime).Unit,
                            Value = (Value as RelativeDateTime).Value - 1,
                            ConvertToUtc = (Value as RelativeDateTime).ConvertToUtc
                        };

                        return new GreaterThanExpression {
                            PropertyName = PropertyName,
                            Value = RelativeDateTime.GetPreDefinedDateTimeDisplay(rel)
                        };
                    }

                    return this;
                }

                if (Value is RelativeDateTime) {
                    Value = RelativeDateTime.GetPreDefinedDateTimeDisplay(Value as RelativeDateTime);
                }

                return this;
            }
        }

        /// <summary>
        /// Gets an expression descriptor.
        /// </summary>
        /// <value>The function name.</value>
        public override string Descriptor {
            get { return ProjectResources.GreaterThanOrEqualToExpressionDescriptor; }
        }

        #endregion
    }
}
