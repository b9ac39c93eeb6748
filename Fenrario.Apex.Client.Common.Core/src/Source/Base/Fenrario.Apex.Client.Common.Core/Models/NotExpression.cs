/*
 * Wraps a comparison expression type T so that it reaches the server as a negation and is shown
 * with a "not" descriptor. ServerExpression builds a fresh T from this object's PropertyName,
 * Value and CompareByDate, then nests it inside a NotExpression. Descriptor picks a caption by
 * testing T against four known comparison types.
 */
using System;

using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class NotExpression<T> : ComparisonExpressionBase, IExtendedServerExpression where T : ComparisonExpressionBase, new()
    {
        public SimpleExpressionBase ServerExpression
        {
            get
            {
                //Construct the base expression to be wrapped
                var baseExpression = new T {PropertyName = PropertyName, Value = Value, CompareByDate = CompareByDate};

                //Prepare the NotExpression with the base above
                var notExpression = new NotExpression();
                // If T supplies its own server form, that form is nested instead of the raw T, so
                // a type that translates itself keeps that translation under the negation.
                if (baseExpression is IExtendedServerExpression)
                    notExpression.Expression = (baseExpression as IExtendedServerExpression).ServerExpression;
                else
                    notExpression.Expression = baseExpression;

                // Returns the non-generic NotExpression, a different type from this wrapper.
                return notExpression;
            }
        }

        /// <summary>
        /// The same fixed identifier for every T.
        /// </summary>
        public string TypeIdentifier{get { return "NotExpression"; }}

        public override string Descriptor
        {
            get
            {
                // These are exact type tests, so a subclass of one of these types does not match
                // and falls through to the empty string.
                if (typeof(T) == typeof (EqualToExpression))
                    return Resources.ProjectResources.NotEqualToExpressionDescriptor;
                if (typeof(T) == typeof(ContainsExpression))
                    return Resources.ProjectResources.NotContainsExpressionDescriptor;
                if (typeof(T) == typeof(BeginsWithExpression))
                    return Resources.ProjectResources.NotBeginsWithExpressionDescriptor;
                if (typeof(T) == typeof(EndsWithExpression))
                    return Resources.ProjectResources.NotEndsWithExpressionDescriptor;

                // Any T other than the four listed gets an empty descriptor.
                return String.Empty;
            }
        }
    }
}
