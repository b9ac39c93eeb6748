using System;
using System.Linq;
using System.Linq.Expressions;

using Aqe = Fenrario.Base.QueryExpressions;

namespace Fenrario.Base.DynamicLinq
{
    public static class QueryableExtensions
    {
        /// <summary>
        /// Filters the items by a query expression, converted to a LINQ predicate by <see cref="QueryExpressionLinqConverter"/>.
        /// </summary>
        public static IQueryable<T> Where<T>(this IQueryable<T> source, Aqe.IExpression queryExpression)
        {
            // The cast throws InvalidCastException if the converter returns a lambda that is not a
            // Func<T, bool> over the source element type.
            var predicate = (Expression<Func<T, bool>>)new QueryExpressionLinqConverter(source, queryExpression).ToLambda();
            return source.Where(predicate);
        }
    }
}
