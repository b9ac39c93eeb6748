/*
 * Turns a list of filter expression models into one predicate string with numbered @N
 * placeholders, plus an object array whose positions match those numbers, and returns both as a
 * Query. BuildQuery maps each model to a private tree of SimpleQueryExpression nodes, in which
 * And, Or and Not nodes nest their children, and then walks that tree to join equations and gather
 * arguments. Placeholder numbers come from a thread-static counter that GetEquation advances while
 * the tree is built. For that reason, the depth-first order used to build the tree and the order
 * used to collect arguments must stay the same. Property paths that start with CustomProperties.
 * are rewritten into typed accessor calls, chosen by the runtime type of the compared value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.Common.Core.Tools
{
    public class QueryBuilderTool
    {
        #region private constants

        /// <summary>
        /// Holds the next placeholder number, with one counter per thread so that builds on
        /// separate threads do not interleave numbers. BuildQuery sets it to 0 before each build,
        /// and GetEquation reads it and then increments it.
        /// </summary>
        [System.ThreadStatic]
        private static int _index = 0;

        private static readonly string _equalsToEquationExpression = "{0}=@{1}";
        private static readonly string _beginsWithEquationExpression = "{0}.StartsWith(@{1})";
        private static readonly string _containsEquationExpression = "{0}.Contains(@{1})";
        private static readonly string _endsWithEquationExpression = "{0}.EndsWith(@{1})";
        private static readonly string _greaterThanEquationExpression = "{0}>@{1}";
        private static readonly string _greaterThanOrEqualtToEquationExpression = "{0}>=@{1}";
        private static readonly string _lessThanEquationExpression = "{0}<@{1}";
        private static readonly string _lessThanOrEqualToEquationExpression = "{0}<=@{1}";

        private static readonly string _andOperatorExpression = " and ";
        private static readonly string _orOperatorExpression = " or ";

        /// <summary>
        /// GetLikeQueryExpression tests these patterns in the order contains, begins with, ends
        /// with. The contains test must run first, because a value such as %abc% also ends in % and
        /// would otherwise be treated as begins with.
        /// </summary>
        private static readonly string _containsRegex = @"^\%.*\%$ *";
        private static readonly string _beginsWithRegex = @"^.*\%$ *";
        private static readonly string _endsWithRegex = @"^\%.*$ *";

        /// <summary>
        /// Accessor templates for custom properties, in which {0} receives the key with the
        /// CustomProperties. prefix removed; GetCustomPropertyName picks one of them by the value's
        /// runtime type.
        /// </summary>
        private static readonly string _dynamicTextPropertyName = "DynamicCustomProperties.GetStringValue(\"{0}\")";
        private static readonly string _dynamicDateTimePropertyName = "DynamicCustomProperties.GetDateTimeValue(\"{0}\")";
        private static readonly string _dynamicIntegerPropertyName = "DynamicCustomProperties.GetIntValue(\"{0}\")";
        private static readonly string _dynamicDecimalPropertyName = "DynamicCustomProperties.GetDoubleValue(\"{0}\")";
        private static readonly string _defaultCustomPropertyName = "DynamicCustomProperties.GetValue(\"{0}\")";

        #endregion

        #region private helper classes

        private class SimpleQueryExpression
        {
            public string Equation { get; set; }
            public object Arg { get; set; }
        }

        /// <summary>
        /// Node that joins its child nodes with Operator inside a single pair of parentheses;
        /// callers read Predicate and Args instead of the inherited Equation and Arg.
        /// </summary>
        private abstract class CompositeQueryExpression : SimpleQueryExpression
        {
            private List<SimpleQueryExpression> _expressions = new List<SimpleQueryExpression>();

            /// <summary>
            /// Null children are dropped, so a model that mapped to null leaves no gap between
            /// operator joins.
            /// </summary>
            public virtual void AddQueryExpression(SimpleQueryExpression expression)
            {
                if (expression != null)
                {
                    _expressions.Add(expression);
                }
            }

            protected abstract string Operator { get; }

            public List<object> Args
            {
                get
                {
                    return GetArgs(_expressions);
                }
            }

            public virtual string Predicate
            {
                get
                {
                    return GetPredicate(_expressions);
                }
            }

            private string GetPredicate(List<SimpleQueryExpression> expressions)
            {
                var predicateExpression = new StringBuilder();
                if (expressions != null && expressions.Count > 0)
                {
                    predicateExpression.Append(_OpenParantheses);
                    for (int i = 0; i < expressions.Count; i++)
                    {
                        var compositeExpression = expressions[i] as CompositeQueryExpression;
                        if (compositeExpression != null)
                        {
                            predicateExpression.Append(compositeExpression.Predicate);
                        }
                        else
                        {
                            predicateExpression.Append(expressions[i].Equation);
                        }
                        if (i < expressions.Count - 1)
                        {
                            predicateExpression.Append(Operator);
                        }
                    }
                    predicateExpression.Append(_closeParantheses);

                }
                return predicateExpression.ToString();
            }

            private List<object> GetArgs(List<SimpleQueryExpression> expressions)
            {
                var args = new List<object>();
                if (expressions != null)
                {
                    foreach (var expression in expressions)
                    {
                        var compositeExpression = expression as CompositeQueryExpression;
                        if (compositeExpression != null)
                        {
                            args.AddRange(compositeExpression.Args);
                        }
                        else if (expression != null)
                        {
                            args.Add(expression.Arg);
                        }
                    }
                }

                return args;
            }

            private static readonly string _OpenParantheses = "(";

            private static readonly string _closeParantheses = ")";
        }

        private class AndQueryExpression : CompositeQueryExpression
        {
            protected override string Operator
            {
                get
                {
                    return _andOperatorExpression;
                }
            }
        }

        private class OrQueryExpression : CompositeQueryExpression
        {
            protected override string Operator
            {
                get
                {
                    return _orOperatorExpression;
                }
            }
        }

        private class NotQueryExpression : CompositeQueryExpression
        {
            private static readonly string _inverseOperator = "!";

            public override string Predicate
            {
                get
                {
                    return string.Format("{0}{1}", _inverseOperator, base.Predicate);
                }
            }

            /// <summary>
            /// Empty operator, because GetNotQueryExpression gives this node at most one child and
            /// nothing ever sits between children.
            /// </summary>
            protected override string Operator
            {
                get
                {
                    return string.Empty;
                }
            }
        }
        #endregion

        public static Query BuildQuery(List<SimpleExpressionBase> expressions)
        {
            Query query = null;

            var predicateExpression = new StringBuilder();
            var queryExpressions = new List<SimpleQueryExpression>();
            var args = new List<object>();

            // Resetting the value of the index parameter from any subsequent run.
            _index = 0;

            // Every placeholder is numbered during this pass, before any predicate text is
            // assembled.
            foreach (var expression in expressions)
            {
                var queryExpression = GetQueryExpression(expression);

                if (queryExpression != null)
                {
                    queryExpressions.Add(queryExpression);
                }
            }

            if (queryExpressions.Count > 0)
            {
                query = new Query();

                for (int i = 0; i < queryExpressions.Count; i++)
                {
                    if (queryExpressions[i] is CompositeQueryExpression)
                    {
                        var queryExpression = queryExpressions[i] as CompositeQueryExpression;
                        predicateExpression.Append(queryExpression.Predicate);
                        args.AddRange(queryExpression.Args);

                    }
                    else if (queryExpressions[i] != null)
                    {
                        predicateExpression.Append(queryExpressions[i].Equation);
                        args.Add(queryExpressions[i].Arg);

                    }

                    // The separator goes only between items, so a single node yields its own text
                    // with no trailing and.
                    if (i < queryExpressions.Count - 1)
                    {
                        predicateExpression.Append(_andOperatorExpression);
                    }
                }

                query.Predicate = predicateExpression.ToString();
                query.Args = args.ToArray();
            }

            return query;
        }

        /// <summary>
        /// Dispatches on the model's runtime type; a model of any other kind returns null, and
        /// callers skip it.
        /// </summary>
        private static SimpleQueryExpression GetQueryExpression(SimpleExpressionBase expression)
        {
            SimpleQueryExpression queryExpression = null;
            if (expression is CompositeExpressionBase)
            {
                queryExpression = GetCompsiteQueryExpression(expression as CompositeExpressionBase);
            }
            else if (expression is NotExpression)
            {
                queryExpression = GetNotQueryExpression(expression as NotExpression);
            }
            else if (expression is ComparisonExpressionBase)
            {
                queryExpression = GetComparisonQueryExpression(expression as ComparisonExpressionBase);
            }

            return queryExpression;
        }

        /// <summary>
        /// Returns null for a composite model that is neither And nor Or.
        /// </summary>
        private static CompositeQueryExpression GetCompsiteQueryExpression(CompositeExpressionBase expression)
        {
            CompositeQueryExpression queryExpression = null;
            if (expression is AndExpression)
            {
                queryExpression = GetAndQueryExpression(expression);
            }
            else if (expression is OrExpression)
            {
                queryExpression = GetOrQueryExpression(expression);
            }

            return queryExpression;
        }

        /// <summary>
        /// Maps children in list order, which fixes their placeholder numbers. Comparisons go
        /// straight to GetComparisonQueryExpression and anything else recurses through
        /// GetQueryExpression, so And, Or and Not can nest to any depth.
        /// </summary>
        private static AndQueryExpression GetAndQueryExpression(CompositeExpressionBase expression)
        {
            var andExpression = expression as AndExpression;
            var query = new AndQueryExpression();

            foreach (var simpleExpression in andExpression.Expressions)
            {
                var comparisonExpression = simpleExpression as ComparisonExpressionBase;
                if (comparisonExpression != null)
                {
                    query.AddQueryExpression(GetComparisonQueryExpression(comparisonExpression));
                }
                else
                {
                    query.AddQueryExpression(GetQueryExpression(simpleExpression));
                }
            }

            return query;
        }

        /// <summary>
        /// Uses the same child mapping as GetAndQueryExpression, but the resulting node joins its
        /// children with or.
        /// </summary>
        private static OrQueryExpression GetOrQueryExpression(CompositeExpressionBase expression)
        {
            var orExpression = expression as OrExpression;
            var query = new OrQueryExpression();
            foreach (var simpleExpression in orExpression.Expressions)
            {
                var comparisonExpression = simpleExpression as ComparisonExpressionBase;
                if (comparisonExpression != null)
                {
                    query.AddQueryExpression(GetComparisonQueryExpression(comparisonExpression));
                }
                else
                {
                    query.AddQueryExpression(GetQueryExpression(simpleExpression));
                }
            }

            return query;
        }

        /// <summary>
        /// Wraps the single inner model as the node's only child; if mapping that model returns
        /// null, no child is added.
        /// </summary>
        private static NotQueryExpression GetNotQueryExpression(NotExpression notExpression)
        {
            var query = new NotQueryExpression();
            if (notExpression.Expression is ComparisonExpressionBase)
            {
                query.AddQueryExpression(GetComparisonQueryExpression(notExpression.Expression as ComparisonExpressionBase));
            }
            else
            {
                query.AddQueryExpression(GetQueryExpression(notExpression.Expression));
            }

            return query;
        }

        /// <summary>
        /// Picks the builder by the comparison's concrete type, checking the types in the listed
        /// order.
        /// </summary>
        private static SimpleQueryExpression GetComparisonQueryExpression(ComparisonExpressionBase expression)
        {
            var queryExpression = new SimpleQueryExpression();
            if (expression is EqualToExpression)
            {
                queryExpression = GetEqualToQueryExpression(expression as EqualToExpression);
            }
            else if (expression is LikeExpression)
            {
                queryExpression = GetLikeQueryExpression(expression as LikeExpression);
            }
            else if (expression is GreaterThanExpression)
            {
                queryExpression = GetGreaterThanQueryExpression(expression as GreaterThanExpression);
            }
            else if (expression is GreaterThanOrEqualToExpression)
            {
                queryExpression = GetGreaterThanOrEqualToQueryExpression(expression as GreaterThanOrEqualToExpression);
            }
            else if (expression is LessThanExpression)
            {
                queryExpression = GetLessThanToQueryExpression(expression as LessThanExpression);
            }
            else if (expression is LessThanOrEqualToExpression)
            {
                queryExpression = GetLessThanOrEqualToQueryExpression(expression as LessThanOrEqualToExpression);
            }

            return queryExpression;
        }

        private static SimpleQueryExpression GetEqualToQueryExpression(EqualToExpression expression)
        {
            return new SimpleQueryExpression
            {
                Equation = GetEquation(_equalsToEquationExpression, expression.PropertyName, GetType(expression.Value)),
                Arg = expression.Value
            };
        }

        /// <summary>
        /// Maps SQL-style % wildcards to string method calls: %abc% becomes Contains with abc, abc%
        /// becomes StartsWith with abc, and %abc becomes EndsWith with abc. A value with no leading
        /// or trailing % falls back to equality with the original value object. Matching runs on
        /// the value's ToString() text, so non-string values are tested by their text.
        /// </summary>
        private static SimpleQueryExpression GetLikeQueryExpression(LikeExpression expression)
        {
            var queryExpression = new SimpleQueryExpression();
            if (Regex.IsMatch(expression.Value.ToString(), _containsRegex))
            {
                queryExpression.Equation = GetEquation(_containsEquationExpression, expression.PropertyName, GetType(expression.Value));
                // Trim removes every leading and trailing %, so %%abc%% also yields abc.
                queryExpression.Arg = expression.Value.ToString().Trim('%');
            }
            else if (Regex.IsMatch(expression.Value.ToString(), _beginsWithRegex))
            {
                queryExpression.Equation = GetEquation(_beginsWithEquationExpression, expression.PropertyName, GetType(expression.Value));
                queryExpression.Arg = expression.Value.ToString().TrimEnd('%');
            }
            else if (Regex.IsMatch(expression.Value.ToString(), _endsWithRegex))
            {
                queryExpression.Equation = GetEquation(_endsWithEquationExpression, expression.PropertyName, GetType(expression.Value));
                queryExpression.Arg = expression.Value.ToString().TrimStart('%');
            }
            else
            {
                queryExpression.Equation = GetEquation(_equalsToEquationExpression, expression.PropertyName, GetType(expression.Value));
                queryExpression.Arg = expression.Value;
            }

            return queryExpression;
        }
     
        private static SimpleQueryExpression GetGreaterThanQueryExpression(GreaterThanExpression expression)
        {
            return new SimpleQueryExpression
            {
                Equation = GetEquation(_greaterThanEquationExpression, expression.PropertyName, GetType(expression.Value)),
                Arg = expression.Value
            };
        }

        private static SimpleQueryExpression GetGreaterThanOrEqualToQueryExpression(GreaterThanOrEqualToExpression expression)
        {
            return new SimpleQueryExpression
            {
                Equation = GetEquation(_greaterThanOrEqualtToEquationExpression, expression.PropertyName, GetType(expression.Value)),
                Arg = expression.Value
            };
        }

        private static SimpleQueryExpression GetLessThanToQueryExpression(LessThanExpression expression)
        {
            return new SimpleQueryExpression
            {
                Equation = GetEquation(_lessThanEquationExpression, expression.PropertyName, GetType(expression.Value)),
                Arg = expression.Value
            };
        }

        private static SimpleQueryExpression GetLessThanOrEqualToQueryExpression(LessThanOrEqualToExpression expression)
        {
            return new SimpleQueryExpression
            {
                Equation = GetEquation(_lessThanOrEqualToEquationExpression, expression.PropertyName, GetType(expression.Value)),
                Arg = expression.Value
            };
        }

        /// <summary>
        /// Produces the final equation text and consumes exactly one placeholder number per call,
        /// taken after any custom-property rewrite.
        /// </summary>
        private static string GetEquation(string equationExpression, string propertyName, System.Type propertyType)
        {
            // For example, CustomProperties.Color with a string value becomes
            // DynamicCustomProperties.GetStringValue("Color").
            if (propertyName.StartsWith("CustomProperties."))
            {
                propertyName = GetCustomPropertyName(propertyName.Substring("CustomProperties.".Length), propertyType);
            }

            return string.Format(equationExpression, propertyName, _index++);
        }

        /// <summary>
        /// Only exact type matches count, so a null value or a value of another numeric type, such
        /// as long or float, falls through to the untyped GetValue accessor.
        /// </summary>
        private static string GetCustomPropertyName(string key, System.Type type)
        {
            if (type == typeof(string))
            {
                return string.Format(_dynamicTextPropertyName, key);
            }
            else if (type == typeof(System.DateTime))
            {
                return string.Format(_dynamicDateTimePropertyName, key);
            }
            else if (type == typeof(double))
            {
                return string.Format(_dynamicDecimalPropertyName, key);
            }
            else if (type == typeof(int))
            {
                return string.Format(_dynamicIntegerPropertyName, key);
            }

            return string.Format(_defaultCustomPropertyName, key);
        }

        /// <summary>
        /// A null value gives a null type, which sends custom properties to the untyped accessor.
        /// </summary>
        private static System.Type GetType(object value)
        {
            return value != null ? value.GetType() : null;
        }

    }

    public class Query
    {
        public string Predicate { get; set; }
        public object[] Args { get; set; }
    }
}
