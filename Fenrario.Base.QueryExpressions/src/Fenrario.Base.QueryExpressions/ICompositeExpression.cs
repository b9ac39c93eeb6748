/*
 * Query expression that groups any number of child expressions together.
 */
using System.Collections.Generic;

namespace Fenrario.Base.QueryExpressions
{
    public interface ICompositeExpression : IExpression
    {
        IEnumerable<IExpression> Expressions { get; }
    }
}
