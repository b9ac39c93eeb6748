using System;
using System.Runtime.Serialization;
using Fenrario.Base.QueryExpressions;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models {

    /// <summary>
    /// Represents the query expression '(x) greater than (y)
    /// </summary>
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "GreaterThanExpression", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.Expression")]
    public class GreaterThanExpression : ComparisonExpressionBase, IExtendedServerExpression, IClientExpression, IGreaterThanExpression, IComparisonExpression, IBinaryExpression {

        /// <summary>Gets the type identifier.</summary>
        public static string TypeIdentifier {
            get { return typeof(GreaterThanExpression).Name; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GreaterThanExpression" /> class.
        /// </summary>
        public GreaterThanExpression() {}


        /// <summary>
        /// Initializes a new instance of the <see cref="GreaterThanExpression" /> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public GreaterThanExpression(string name, object value) {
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
                if (Value is DateTime) {
                    var value = (DateTime)Value;
                    if (CompareByDate) {
                        value = value.AddDays(1);
                        return new GreaterThanOrEqualToExpression { PropertyName = PropertyName, Value = value, Group = CompareByDateString, Type = TypeIdentifier };
                    } else {
                        value = value.AddSeconds(60 - value.Second);
                        return new GreaterThanOrEqualToExpression { PropertyName = PropertyName, Value = value, Type = TypeIdentifier };
                    }
                }

                if (Value is RelativeDateTime) {
                    var rel = new RelativeDateTime {
                        Unit = (Value as RelativeDateTime).Unit,
                        Value = (Value as RelativeDateTime).Value + 1,
                        ConvertToUtc = (Value as RelativeDateTime).ConvertToUtc
                    };

                    return new GreaterThanOrEqualToExpression { PropertyName = PropertyName, Value = rel, Type = TypeIdentifier };
                }

                return this;
            }
        }

        /// <summary>Gets the client expression.</summary>
        public SimpleExpressionBase ClientExpression {
            get {
                CompareByDate = Group == CompareByDateString;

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
            get { return ProjectResources.GreaterThanExpressionDescriptor; }
        }

        #endregion
    }
}
