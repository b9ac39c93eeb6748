/*
 * Turns a tree of query-expression nodes into a LINQ predicate lambda over the element type of a
 * given IQueryable. ToLambda passes the root node to ConvertExpression, which picks a builder by
 * the node's interface, and builders recurse back through ConvertExpression for their operands.
 * Every property access starts from the single parameter created in the constructor. Property
 * paths queue "step == null" tests in a shared list, and each comparison, Like or In drains that
 * list by putting a guard in front of its result, so an item with a null step fails that test
 * instead of throwing. Comparisons also coerce operands: strings compare case-insensitively
 * through string.Compare, DateTime properties meet TimeOfDay or TimeSpan values, and
 * custom-property types are found by sampling the source itself.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using System.Linq.Expressions;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Text;
using Fenrario.Base.Temporal;
using Fenrario.Base.SystemExtensions;

using Aqe = Fenrario.Base.QueryExpressions;

using log4net;

namespace Fenrario.Base.DynamicLinq
{
    /// <summary>
    /// Holds the source, its lambda parameter, the query tree and a mutable null-check queue, so an
    /// instance builds predicates for one source and one query tree.
    /// </summary>
    public class QueryExpressionLinqConverter
    {
        #region Constructors

        /// <summary>
        /// Creates the one parameter that every property path starts from; ToLambda uses this same
        /// instance as the lambda's parameter, which is what binds the body's property accesses to
        /// it.
        /// </summary>
        public QueryExpressionLinqConverter(IQueryable source, Aqe.IExpression queryExpression)
        {
            this._source = source;
            this._sourceItem = Expression.Parameter(source.ElementType);
            this._queryExpression = queryExpression;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Builds Func&lt;T, bool&gt; where T is the source's element type, e.g. a tree for Total
        /// &gt; 5 becomes item =&gt; item.Total &gt; 5 plus any null guards. The converted root
        /// must be bool-typed, otherwise Expression.Lambda throws because the body type differs
        /// from the delegate's return type.
        /// </summary>
        public LambdaExpression ToLambda()
        {
            var overallStart = DateTime.UtcNow;
            _logger.Debug("Enter ToLamda()");

            var converted = this.ConvertExpression(this._queryExpression);
            var lambda = Expression.Lambda(typeof(Func<,>).MakeGenericType(this._sourceItem.Type, typeof(bool)), converted, this._sourceItem);

            _logger.DebugFormat("Result lambda: {0}", lambda);
            _logger.DebugFormat("ToLamda() - exit: {0}", (DateTime.UtcNow - overallStart));
            return lambda;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Tests the node against each supported interface in turn and returns the first match, so
        /// a node type implementing several of these interfaces is handled by whichever check comes
        /// first. Builders call back into this method for their operands, making the conversion a
        /// depth-first recursion over the query tree.
        /// </summary>
        private Expression ConvertExpression(Aqe.IExpression queryExpression)
        {
            #region Scalars

            if (queryExpression is Aqe.IPropertyExpression)
            {
                return this.Property((Aqe.IPropertyExpression)queryExpression);
            }
            if (queryExpression is Aqe.IValueExpression)
            {
                return this.Value((Aqe.IValueExpression)queryExpression);
            }

            #endregion

            #region Comparison

            if (queryExpression is Aqe.IEqualToExpression)
            {
                return this.EqualTo((Aqe.IEqualToExpression)queryExpression);
            }
            if (queryExpression is Aqe.IGreaterThanExpression)
            {
                return this.GreaterThan((Aqe.IGreaterThanExpression)queryExpression);
            }
            if (queryExpression is Aqe.IGreaterThanOrEqualToExpression)
            {
                return this.GreaterThanOrEqualTo((Aqe.IGreaterThanOrEqualToExpression)queryExpression);
            }
            if (queryExpression is Aqe.ILessThanExpression)
            {
                return this.LessThan((Aqe.ILessThanExpression)queryExpression);
            }
            if (queryExpression is Aqe.ILessThanOrEqualToExpression)
            {
                return this.LessThanOrEqualTo((Aqe.ILessThanOrEqualToExpression)queryExpression);
            }
            if (queryExpression is Aqe.ILikeExpression)
            {
                return this.Like((Aqe.ILikeExpression)queryExpression);
            }
            if (queryExpression is Aqe.IInExpression)
            {
                return this.In((Aqe.IInExpression)queryExpression);
            }

            #endregion

            #region Arithmetic

            if (queryExpression is Aqe.IAddExpression)
            {
                return this.Add((Aqe.IAddExpression)queryExpression);
            }
            if (queryExpression is Aqe.ISubtractExpression)
            {
                return this.Subtract((Aqe.ISubtractExpression)queryExpression);
            }
            if (queryExpression is Aqe.IMultiplyExpression)
            {
                return this.Multiply((Aqe.IMultiplyExpression)queryExpression);
            }
            if (queryExpression is Aqe.IDivideExpression)
            {
                return this.Divide((Aqe.IDivideExpression)queryExpression);
            }

            #endregion

            #region Logical

            if (queryExpression is Aqe.IAndExpression)
            {
                return this.And((Aqe.IAndExpression)queryExpression);
            }
            if (queryExpression is Aqe.IOrExpression)
            {
                return this.Or((Aqe.IOrExpression)queryExpression);
            }
            if (queryExpression is Aqe.INotExpression)
            {
                return this.Not((Aqe.INotExpression)queryExpression);
            }

            #endregion

            // A node implementing none of the interfaces above stops conversion of the whole tree
            // with this exception.
            throw new NotImplementedException("ConvertExpression, expression type: " + queryExpression.GetType());
        }

        /// <summary>
        /// Shared builder for the five equality and ordering nodes: converts both operands, applies
        /// the special cases below in order, then wraps the result with the guards its operands
        /// queued. The factory is compared with Expression.Equal by delegate equality, which is how
        /// the null-literal rules recognise an equality test.
        /// </summary>
        private Expression Comparison(Aqe.IComparisonExpression queryExpression, Func<Expression, Expression, Expression> expressionFactoryMethod)
        {
            var left = this.ConvertExpression(queryExpression.Left);
            var right = this.ConvertExpression(queryExpression.Right);

            // translate <entity>.EntityKey = null to <entity> = null, dropping the null check queued for <entity>
            var propertyTest = right as ConstantExpression;
            // propertyTest keeps pointing at the original right constant even after right is
            // replaced further down, so later rules still see the literal value.
            var leftExpression = left as MemberExpression;
            if (leftExpression != null && leftExpression.Member.Name == EntityKeyPropName && expressionFactoryMethod == Expression.Equal
                && propertyTest != null && propertyTest.Value == null)
            {
                // For Parent.EntityKey == null the last queued check is item.Parent == null,
                // because the final path step queues none; its Left, item.Parent, becomes the
                // operand and the check is dropped, giving item.Parent == null instead of a guard
                // that would exclude exactly the items being sought.
                var leftNullCheck = (BinaryExpression)this._propertyNullChecks.Last();
                left = leftNullCheck.Left;
                this._propertyNullChecks.Remove(leftNullCheck);
            }

            // if the left-hand side does not return a value the queryExpression
            //   will not be meaningful, unless we're testing if a null property
            //   is null or empty, or equals null - in either case it should
            //   evaluate to true
            if (left.Type == typeof(Object))
            {
                // An object-typed left side arises, for instance, from a custom property whose
                // type could not be found by sampling; its guards are discarded because the result
                // is a constant. E.g. CustomProperties.Color == null or == "" gives true for every
                // item, while any other comparison gives false.
                this._propertyNullChecks.Clear();
                if (expressionFactoryMethod == Expression.Equal && propertyTest != null &&
                    (propertyTest.Value == null || Object.Equals(propertyTest.Value, string.Empty)))
                {
                    return (Expression.Constant(true));
                }
                else
                {
                    return (Expression.Constant(false));
                }
            }

            // A string right side turns the test into string.Compare against 0, e.g. Name >= "m"
            // becomes string.Compare(item.Name, "m", true) >= 0, so ordering operators work on
            // strings and equality ignores case.
            if (right.Type == typeof(string))
            {
                // A member of the type named by CountryTypeName is compared through its ISO3Abbr
                // property rather than the object itself.
                if (left is MemberExpression && left.Type.FullName == CountryTypeName)
                {
                    left = Expression.Property(left, "ISO3Abbr");
                }
                if (left.Type != typeof(string))
                {
                    // Expression.Convert to string needs a conversion operator from the left type
                    // and throws InvalidOperationException while building if there is none.
                    left = Expression.Convert(left, typeof(string));
                }
                left = this.CaseInsensitiveStringCompare(left, right);
                right = Expression.Constant(0);
            }

            // nullableUnderlying is null unless left is a Nullable<T>; it lets the Date and
            // DateTime checks accept both T and T?.
            var nullableUnderlying = Nullable.GetUnderlyingType(left.Type);
            if (left.Type == typeof(Date) || nullableUnderlying == typeof(Date))
            {
                if (right.Type == typeof(DateTime) && propertyTest != null)
                {
                    // A DateTime literal against a Date property is narrowed to a Date constant;
                    // for a Date? property the types still differ, and the general conversion
                    // below lifts the constant to Date?.
                    right = Expression.Constant(new Date((DateTime)propertyTest.Value));
                }
            }

            if (left.Type != right.Type)
            {
                var leftIsDateTime = left.Type == typeof(DateTime) || nullableUnderlying == typeof(DateTime);

                if (leftIsDateTime && right.Type == typeof(TimeOfDay))
                {
                    // coerce to time
                    _logger.Debug("Encountered an expression comparing a DateTime property to a TimeOfDay value.");
                    // The DateTime property is first swapped for its local-time counterpart when
                    // one exists, then converted to the TimeOfDay type, which depends on a
                    // conversion that type provides.
                    left = TryGetLocalDateTimePropertyExpression(left);
                    left = Expression.Convert(left, right.Type);
                }
                else if (leftIsDateTime && right.Type == typeof(TimeSpan) && propertyTest != null && propertyTest.Value != null)
                {
                    // A TimeSpan literal is read as an offset from the current UTC time, fixed
                    // when the lambda is built rather than when it runs; e.g. CreatedOn > -7 days
                    // becomes CreatedOn > (now minus 7 days). The constant takes left's type so
                    // DateTime? properties match.
                    right = Expression.Constant(DateTime.UtcNow + (TimeSpan)propertyTest.Value, left.Type);
                }
                else if (propertyTest == null || propertyTest.Value != null)
                {
                    // Otherwise the right side is cast to left's type, e.g. an int literal 5
                    // against a long property becomes (long)5; a non-literal right side not
                    // handled above is cast here too.
                    right = Expression.Convert(right, left.Type);
                }
                else if (propertyTest.Value == null && nullableUnderlying == null)
                {
                    // A null literal is object-typed, so a non-nullable left such as a string
                    // property is widened to object and the test becomes a reference comparison
                    // with null.
                    left = Expression.Convert(left, right.Type);
                }
            }

            // Inserting here consumes the guards queued by both operands, so they apply to this
            // comparison only.
            return this.InsertQueuedNullChecks(expressionFactoryMethod(left, right));
        }

        /// <summary>
        /// Only the Equal factory passed from here triggers the null-literal special cases in
        /// Comparison.
        /// </summary>
        private Expression EqualTo(Aqe.IEqualToExpression queryExpression)
        {
            return this.Comparison(queryExpression, Expression.Equal);
        }

        private Expression GreaterThan(Aqe.IGreaterThanExpression queryExpression)
        {
            return this.Comparison(queryExpression, Expression.GreaterThan);
        }

        private Expression GreaterThanOrEqualTo(Aqe.IGreaterThanOrEqualToExpression queryExpression)
        {
            return this.Comparison(queryExpression, Expression.GreaterThanOrEqual);
        }

        private Expression LessThan(Aqe.ILessThanExpression queryExpression)
        {
            return this.Comparison(queryExpression, Expression.LessThan);
        }

        private Expression LessThanOrEqualTo(Aqe.ILessThanOrEqualToExpression queryExpression)
        {
            return this.Comparison(queryExpression, Expression.LessThanOrEqual);
        }

        /// <summary>
        /// Builds Regex.IsMatch on left as a string with the converted pattern and IgnoreCase; the
        /// right side must be a literal string, and anything else throws ArgumentException before
        /// left is converted.
        /// </summary>
        private Expression Like(Aqe.ILikeExpression queryExpression)
        {
            if (!(queryExpression.Right is Aqe.IValueExpression queryExpressionValue))
            {
                throw new ArgumentException("Right side expression must be IValueExpression");
            }

            if (!(queryExpressionValue.Value is string likePattern))   // other types not allowed
            {
                throw new ArgumentException("Value must be string");
            }

            Expression left = this.ConvertExpression(queryExpression.Left);

            // The operand's own null test is queued after the guards its path steps already
            // queued, so outer steps are tested first and Regex.IsMatch never receives null, which
            // it rejects with ArgumentNullException.
            this._propertyNullChecks.Add(Expression.Equal(left, Expression.Constant(null)));

            // no sense in trying since we're going to convert it to a regex and match as ignorecase
            if (left.Type != typeof(string))
            {
                left = Expression.Convert(left, typeof(string));
            }

            var pattern = this.SqlWildcardsToRegexPattern(likePattern);

            // still need to null test properties since all properties are being cast to string
            return this.InsertQueuedNullChecks(Expression.Call(typeof(Regex), "IsMatch", null, new Expression[]
                {
                    left,
                    Expression.Constant(pattern),
                    Expression.Constant(RegexOptions.IgnoreCase)
                }));
        }

        /// <summary>
        /// Converts the children in their given order, each already wrapped with its own guards,
        /// then folds them with AndAlso or OrElse; a null or empty child list is rejected up front
        /// because the fold needs at least one element.
        /// </summary>
        private Expression Composite(Aqe.ICompositeExpression queryExpression, Func<Expression, Expression, Expression> expressionFactoryMethod)
        {
            if (queryExpression.Expressions == null)
            {
                throw new ArgumentException("Expressions cannot be null");
            }

            if (!queryExpression.Expressions.Any())
            {
                throw new ArgumentException("Expressions cannot be empty");
            }

            return this.Composite(queryExpression.Expressions.Select(this.ConvertExpression).ToList(), expressionFactoryMethod);
        }

        /// <summary>
        /// Folds from the right and consumes the list: [a, b, c] becomes a op (b op c) and leaves
        /// the list empty. With AndAlso or OrElse a is still evaluated first, so earlier entries
        /// short-circuit later ones; a single entry is returned unchanged, and an empty list makes
        /// Last() throw InvalidOperationException, which both callers guard against.
        /// </summary>
        private Expression Composite(List<Expression> expressions, Func<Expression, Expression, Expression> expressionFactoryMethod)
        {
            // apply each Expression in the list to the one after it, using BinaryExpressions.
            var convertedExpression = expressions.Last();
            expressions.RemoveAt(expressions.Count - 1);
            while (expressions.Any())
            {
                convertedExpression = expressionFactoryMethod(expressions.Last(), convertedExpression);
                expressions.RemoveAt(expressions.Count - 1);
            }
            return convertedExpression;
        }

        private Expression And(Aqe.IAndExpression queryExpression)
        {
            return this.Composite(queryExpression, Expression.AndAlso);
        }

        private Expression Or(Aqe.IOrExpression queryExpression)
        {
            return this.Composite(queryExpression, Expression.OrElse);
        }

        /// <summary>
        /// Negates by comparing with false instead of Expression.Not, so the operand must be
        /// bool-typed. Since the operand already carries its guards, Not(Parent.Name == "x") is
        /// true for items whose Parent is null.
        /// </summary>
        private Expression Not(Aqe.INotExpression queryExpression)
        {
            return Expression.Equal(this.ConvertExpression(queryExpression.Expression), Expression.Constant(false));
        }

        /// <summary>
        /// Builds an Any call over the literal list with an inner lambda comparing each element to
        /// the left side, e.g. Code in ["a","b"] becomes Queryable.Any(list, o =&gt;
        /// string.Compare((string)o, item.Code, true) == 0). The right side must be a literal,
        /// non-empty IEnumerable.
        /// </summary>
        private Expression In(Aqe.IInExpression queryExpression)
        {
            if (!(queryExpression.Right is Aqe.IValueExpression queryExpressionValue))
            {
                throw new ArgumentException("Right side expression must be IValueExpression");
            }

            if (!(queryExpressionValue.Value is IEnumerable enumerableValue))
            {
                throw new ArgumentException("Value must implement IEnumerable");
            }

            // Cast<object> is lazy, so the value is enumerated separately by Any, First and the
            // final AsQueryable.
            var values = enumerableValue.Cast<object>();
            if (!values.Any())
            {
                throw new ArgumentException("Value cannot be empty");
            }

            ParameterExpression parameter = Expression.Parameter(typeof(object));

            // When the lambda runs, each element is cast or unboxed to the runtime type of the
            // first element.
            Expression valueExpression = Expression.Convert(parameter, values.First().GetType());
            var propertyExpression = this.ConvertExpression(queryExpression.Left);

            // case insensitive string replaces left and setting right to 0 replaces right
            if (valueExpression.Type == typeof(string))
            {
                // For strings the compare call takes the left slot and 0 the right, so the Equal
                // below tests string.Compare(...) == 0.
                valueExpression = this.CaseInsensitiveStringCompare(valueExpression, propertyExpression);
                propertyExpression = Expression.Constant(0);
            }

            // The inner lambda's parameter is object-typed while its body also reads the outer
            // item parameter, which expression trees allow as a closure over the enclosing lambda
            // once quoted.
            var first = Expression.Lambda(typeof(Func<,>).MakeGenericType(parameter.Type, typeof(bool)),
                Expression.Equal(valueExpression, propertyExpression), parameter);

            // call Queryable.Any on the list values, using the comparison lambda
            return this.InsertQueuedNullChecks(Expression.Call(
                typeof(Queryable),
                "Any",
                new[] { parameter.Type },
                new[] {
                    values.AsQueryable().Expression,
                    Expression.Quote(first)
                })
            );
        }

        // a custom property path has exactly two elements: CustomProperties.<prop name>
        private Expression Property(Aqe.IPropertyExpression queryExpression)
        {
            // Turns a dotted path into nested member accesses from the item parameter, queuing a
            // null test for each intermediate step but not for the final value, which the caller
            // compares. E.g. Owner.Address.City yields item.Owner.Address.City and queues
            // item.Owner == null, then item.Owner.Address == null.
            Expression pathExpression;
            string[] propertyPath = queryExpression.Name.Split(new[] { PropertyPathSplitter });

            // handle custom property
            if (propertyPath.First() == CustomPropertiesPropName)
            {
                if (propertyPath.Length != 2)
                {
                    throw new ArgumentException("Custom property path must have exactly 2 elements.");
                }
                string customPropName = propertyPath[1];

                // Unlike normal paths, both the collection and the looked-up value are guarded
                // here, including the final value.
                pathExpression = Expression.Property(this._sourceItem, CustomPropertiesPropName);

                this._propertyNullChecks.Add(Expression.Equal(pathExpression, Expression.Constant(null)));  // --> <item>.CustomProperties != null

                // The collection is cast to the non-generic IDictionary and read through its
                // indexer, so the value stays object-typed until a sampled type is applied.
                pathExpression = Expression.Property(Expression.Convert(pathExpression, this.dictionaryType), this.dictionaryIndexer, Expression.Constant(customPropName));
                this._propertyNullChecks.Add(Expression.Equal(pathExpression, Expression.Constant(null)));  // --> <item>.CustomProperties["<prop name>"] != null

                // If no source item holds a value for the name, the access stays object-typed,
                // which Comparison turns into a constant result.
                if (this.TryGetCustomPropertyType(customPropName, out Type customPropType))
                {
                    pathExpression = Expression.Convert(pathExpression, customPropType);
                }
            }
            else
            {
                // parse property path (for entities within entities)
                pathExpression = this._sourceItem;
                for (var i = 0; i < propertyPath.Length; i++)
                {
                    var pathSegment = propertyPath[i];

                    // try to handle lookup/child tables
                    if (pathSegment.Contains(PropertyClassJoiner))
                    {
                        // A step like Address@PostalAddress reads Address and then downcasts it to
                        // the class named after the @, while a step like @PostalAddress downcasts
                        // the current expression without reading a property; with several @ only
                        // the first and last pieces are used.
                        var pathSegmentPieces = pathSegment.Split(new[] { PropertyClassJoiner });
                        var derivedClassName = pathSegmentPieces.Last();
                        pathSegment = pathSegmentPieces.First();

                        if (pathSegment != string.Empty)
                        {
                            pathExpression = Expression.Property(pathExpression, pathSegment);
                            if (i < propertyPath.Length - 1) // add null check unless it is the last element in the path
                            {
                                this._propertyNullChecks.Add(Expression.Equal(pathExpression, Expression.Constant(null)));
                            }
                        }

                        var derivedTypes = new List<Type>();
                        // Candidates are types in already loaded assemblies whose full name starts
                        // with AssemblyPrefix that strictly subclass the current expression type
                        // and have the given simple name.
                        AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName.StartsWith(AssemblyPrefix)).ForEach(a =>
                            derivedTypes.AddRange(a.GetTypes().Where(t => t.IsSubclassOf(pathExpression.Type) && t.Name == derivedClassName))
                        );

                        // No match throws ArgumentException; with several matches the first in
                        // assembly order is used.
                        var derivedType = derivedTypes.FirstOrDefault();
                        if (derivedType == null)
                        {
                            _logger.ErrorFormat("Could not find a class named {0} derived from {1}",
                                derivedClassName, pathExpression.Type.FullName);
                            throw new ArgumentException();
                        }
                        if (derivedTypes.Count > 1)
                        {
                            _logger.WarnFormat("More than one type matches the name {0}, using {1}",
                                derivedClassName, derivedType.FullName);
                        }
                        // TypeAs gives null for items of another subtype, so the queued null test
                        // makes those items fail the comparison instead of dereferencing null.
                        pathExpression = Expression.TypeAs(pathExpression, derivedType);
                        if (i < propertyPath.Length - 1) // add null check unless it is the last element in the path
                        {
                            this._propertyNullChecks.Add(Expression.Equal(pathExpression, Expression.Constant(null)));
                        }
                    }
                    else // normal property
                    {
                        // Expression.Property throws ArgumentException if the current type has no
                        // property of that name.
                        pathExpression = Expression.Property(pathExpression, pathSegment);
                        if (i < propertyPath.Length - 1) // add null check unless it is the last element in the path
                        {
                            this._propertyNullChecks.Add(Expression.Equal(pathExpression, Expression.Constant(null)));
                        }
                    }
                }
            }

            return pathExpression;
        }

        /// <summary>
        /// A relative date-time is converted to a DateTime when the tree is converted, so the
        /// constant stays fixed if the lambda is reused. The constant takes the value's runtime
        /// type, and a null value gives an object-typed constant, which Comparison's null-literal
        /// rules rely on.
        /// </summary>
        private Expression Value(Aqe.IValueExpression queryExpression)
        {
            var coerced = queryExpression.Value is Aqe.IRelativeDateTime relativeDateTime
                ? (object)Aqe.IRelativeDateTimeExtensions.ToDateTime(relativeDateTime)
                : queryExpression.Value;
            return Expression.Constant(coerced);
        }

        /// <summary>
        /// Applies the factory to both converted operands without type coercion, so they must
        /// already have types the factory accepts. Guards queued by property operands stay queued
        /// until the enclosing comparison inserts them in front of the whole test.
        /// </summary>
        private Expression Arithmetic(Aqe.IArithmeticExpression queryExpression, Func<Expression, Expression, Expression> expressionFactoryMethod)
        {
            return expressionFactoryMethod(
                this.ConvertExpression(queryExpression.Left),
                this.ConvertExpression(queryExpression.Right)
            );
        }

        private Expression Add(Aqe.IAddExpression queryExpression)
        {
            return this.Arithmetic(queryExpression, Expression.Add);
        }

        private Expression Subtract(Aqe.ISubtractExpression queryExpression)
        {
            return this.Arithmetic(queryExpression, Expression.Subtract);
        }

        private Expression Multiply(Aqe.IMultiplyExpression queryExpression)
        {
            return this.Arithmetic(queryExpression, Expression.Multiply);
        }

        private Expression Divide(Aqe.IDivideExpression queryExpression)
        {
            return this.Arithmetic(queryExpression, Expression.Divide);
        }

        /// <summary>
        /// string.Compare with ignoreCase true returns a negative, zero or positive int; callers
        /// compare the result with 0.
        /// </summary>
        private Expression CaseInsensitiveStringCompare(Expression left, Expression right)
        {
            return Expression.Call(typeof(string), "Compare", null,
                new[] { left, right, Expression.Constant(true) });
        }

        /// <summary>
        /// Escapes first, then maps SQL % to .* and _ to ., anchoring both ends so the whole value
        /// must match; escaping leaves % and _ untouched, which is why the replacements still find
        /// them. E.g. "a.b%" becomes ^a\.b.*$.
        /// </summary>
        private string SqlWildcardsToRegexPattern(string value)
        {
            var pattern = new StringBuilder(Regex.Escape(value));
            pattern.Replace("%", ".*").Replace("_", ".");
            pattern.Insert(0, "^").Append("$");
            return pattern.ToString();
        }

        /// <summary>
        /// Puts (c0 || c1 || ...) == false &amp;&amp; in front of the expression, so the expression
        /// runs only when no queued step is null and an item with a null step simply fails.
        /// </summary>
        private Expression InsertQueuedNullChecks(Expression expression)
        {
            // nothing to do
            if (!this._propertyNullChecks.Any())
            {
                return expression;
            }

            // (<property 0> == null || <property 1> == null || <property n> == null) == false && <expression>
            // p => p.Parent != null && p.Parent.SomeProp == "somevalue"
            // p => p.CustomProperties != null &&  p.CustomProperties["abc"] != null && p.CustomProperties["abc"].SomeProp == "somevalue"
            expression = Expression.AndAlso(
                Expression.Equal(this.Composite(this._propertyNullChecks, Expression.OrElse), Expression.Constant(false)),
                expression
            );
            // Composite already empties the queue while folding; clearing keeps it empty for the
            // next comparison regardless.
            this._propertyNullChecks.Clear();

            return expression;
        }

        /// <summary>
        /// Finds a custom property's type by enumerating the source when the tree is converted and
        /// taking the runtime type of the first non-null value under that name; enumerating the
        /// IQueryable executes it through its provider. Items with no collection count as having no
        /// value.
        /// </summary>
        private bool TryGetCustomPropertyType(string customPropName, out Type customPropType)
        {
            PropertyInfo customPropsProperty = this._source.ElementType.GetProperty(CustomPropertiesPropName);
            if (customPropsProperty == null)
            {
                throw new InvalidOperationException("Element type does not have a custom properties collection");
            }

            // iterate through the source items to find the first non-null value for the custom property
            Func<object, object> getValue = (queryListItem) =>
            {
                var collection = customPropsProperty.GetValue(queryListItem, null);
                if (collection != null)
                {
                    return this.dictionaryIndexer.GetValue(collection, new object[] { customPropName });
                }

                return null;
            };
            // FirstOrDefault stops at the first non-null value, so the remaining items are not
            // read.
            object value = this._source.Cast<object>().Select(getValue).FirstOrDefault(val => val != null);

            if (value == null)
            {
                _logger.DebugFormat("No source items have the custom property '{0}'.  Cannot determine type.",
                    customPropName);
                customPropType = null;
                return false;
            }

            // Property then casts every item's value to this runtime type.
            customPropType = value.GetType();
            return true;
        }

        // if a local time property exists for this property, return that property instead
        private Expression TryGetLocalDateTimePropertyExpression(Expression expression)
        {
            // Only member accesses are considered; anything else, such as a constant, comes back
            // unchanged.
            if (!(expression is MemberExpression memberExpression))
            {
                return expression;
            }

            var propertyInfo = memberExpression.Member;

            // if this is an expression (for instance <property>.Ticks) handle that as well
            var possibleChainedExpression = memberExpression.Expression as MemberExpression;
            // For item.Start.Date the member checked is Start, not Date.
            if (possibleChainedExpression != null)
            {
                propertyInfo = possibleChainedExpression.Member;
            }

            // E.g. a property StartTime is looked up as StartTimeLocal, public and instance only,
            // on the type the member was reflected from.
            var localPropName = propertyInfo.Name + LocalAppend;

            var localProperty = propertyInfo.ReflectedType.GetProperty(localPropName, BindingFlags.Public | BindingFlags.Instance);
            if (localProperty == null)
            {
                _logger.DebugFormat("No local DateTime property found, using {0}.{1}",
                    propertyInfo.ReflectedType.Name, propertyInfo.Name);
                return expression;
            }

            _logger.DebugFormat("Converting Expression from using {0}.{1} to using {0}.{2}",
                propertyInfo.ReflectedType.Name, propertyInfo.Name, localPropName);
            // The replacement is built on the item parameter itself and stands in for the whole
            // input expression, chained member included.
            return Expression.Property(this._sourceItem, localProperty.Name);
        }

        #endregion

        #region Private Vars

        /// <summary>
        /// Read for its element type and, for custom properties, enumerated to sample value types.
        /// </summary>
        private readonly IQueryable _source;
        /// <summary>
        /// The single parameter every built expression reads from; a different ParameterExpression
        /// instance, even of the same type, would leave the body unbound.
        /// </summary>
        private readonly ParameterExpression _sourceItem;

        private readonly Aqe.IExpression _queryExpression;
        /// <summary>
        /// Ordered queue of "step == null" tests added by Property and Like and drained by
        /// InsertQueuedNullChecks at each comparison, Like and In; Comparison's EntityKey rule
        /// reads its last entry, and an object-typed operand clears it.
        /// </summary>
        private readonly List<Expression> _propertyNullChecks = new List<Expression>();

        private static readonly ILog _logger = LogManager.GetLogger(typeof(QueryExpressionLinqConverter));

        /// <summary>
        /// Custom property collections are read through the non-generic IDictionary indexer, which
        /// reflection names Item.
        /// </summary>
        private readonly Type dictionaryType = typeof(IDictionary);
        private readonly PropertyInfo dictionaryIndexer = typeof(IDictionary).GetProperty("Item");

        private const string CustomPropertiesPropName = "CustomProperties";
        /// <summary>
        /// Suffix appended to a DateTime property name to find its local-time counterpart.
        /// </summary>
        private const string LocalAppend = "Local";
        private const string EntityKeyPropName = "EntityKey";
        /// <summary>
        /// Full name of the type whose members are compared through ISO3Abbr against strings.
        /// </summary>
        private const string CountryTypeName = "Fenrario.Base.Regional.Country";
        /// <summary>
        /// Prefix of assembly full names searched for derived classes in @ path steps.
        /// </summary>
        private const string AssemblyPrefix = "Fenrario";
        private const char PropertyPathSplitter = '.';
        private const char PropertyClassJoiner = '@';

        #endregion
    }
}
