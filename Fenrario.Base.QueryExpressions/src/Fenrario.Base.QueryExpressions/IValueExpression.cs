/*
 * Query expression that carries a constant Value of any object type.
 */
namespace Fenrario.Base.QueryExpressions
{
    public interface IValueExpression : IExpression
    {
        object Value { get; }
    }
}
