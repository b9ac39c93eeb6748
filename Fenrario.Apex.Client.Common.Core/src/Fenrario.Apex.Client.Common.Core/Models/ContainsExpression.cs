using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;
using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A type of Query used for taking <see cref="LikeExpression"/> and
    /// making it so one string is like the other.
    /// </summary>
    public class ContainsExpression : ComparisonExpressionBase, IExtendedServerExpression
    {
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public ContainsExpression()
        {
        }

        /// <summary>
        /// Make a new expression based on name/value
        /// </summary>
        /// <param name="name">The name of the property</param>
        /// <param name="value">The value it should be</param>
        public ContainsExpression(string name, object value)
        {
            Left = new PropertyExpression { Name = name };
            Right = new ValueExpression { Value = value };
        }

        /// <summary>
        /// Getter for what a server expression type should be for a like, which is &amp;Like&amp with wildcards
        /// </summary>
        public SimpleExpressionBase ServerExpression 
        {
            // Reading this property has a side effect: a null Value is replaced on this instance
            // by an empty string, so later reads of Value see "" instead of null.
            get
            {
                // This is slightly hacky but in history it was determined to be null instead of blank. 
                // refs #18564
                if (Value == null)
                {
                    Value = string.Empty;
                }

                // Only string values are wrapped in percent wildcards, e.g. "abc" becomes "%abc%"
                // and the empty string becomes "%%"; non-string values pass through unchanged.
                var retVal = new LikeExpression 
                {
                    PropertyName = PropertyName, 
                    Type = TypeIdentifier,
                    Value = Value is string ? "%" + Value + "%" : Value
                };
                return retVal; 
            }   
        }

        /// <summary>
        /// Gets the type identifier.
        /// </summary>
        public static string TypeIdentifier 
        {
            // The LikeExpression built in ServerExpression carries this string as its Type, so
            // changing it changes what the server receives.
            get { return "ContainsExpression"; }
        }

        /// <summary>
        /// Gets the descriptor.
        /// </summary>
        public override string Descriptor
        {
            get { return ProjectResources.ContainsExpressionDescriptor; }
        }
    }
}
