/*
 * Marks an expression with two operands, exposed as Left and Right.
 */
namespace Fenrario.Base.QueryExpressions
{
    public interface IBinaryExpression
    {
        IExpression Left { get; }
        IExpression Right { get; }
    }
}
