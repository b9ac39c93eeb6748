using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models 
{
    /// <summary>
    /// A comparison expression that expresses that the value is the suffix of a string property's value.
    /// </summary>
    public class EndsWithExpression : ComparisonExpressionBase, IExtendedServerExpression
    {
        /// <summary>
        /// The server expression from which this may be calculated.
        /// </summary>
        public SimpleExpressionBase ServerExpression
        {
            get 
            {
                // Reading this property replaces a null Value with an empty string on this
                // instance, and an empty suffix gives the pattern "%".
                if (Value == null)
                    Value = string.Empty;

                var expression = new LikeExpression();
                expression.PropertyName = PropertyName;
                expression.Type = TypeIdentifier;

                // Only string values get the leading wildcard; for example "ton" becomes "%ton".
                // Other value types pass through unchanged.
                if (this.Value is string)
                    expression.Value = string.Concat("%", Value.ToString());
                else expression.Value = Value;

                return expression;
            }
        }

        /// <summary>
        /// The type identifier of this class.
        /// </summary>
        public static string TypeIdentifier
        {
            get
            {
                return "EndsWithExpression";
            }
        }

        /// <summary>
        /// A human descriptor of the expression.
        /// </summary>
        public override string Descriptor
        {
            get { return ProjectResources.EndsWithExpressionDescriptor; }
        }
    }
}
