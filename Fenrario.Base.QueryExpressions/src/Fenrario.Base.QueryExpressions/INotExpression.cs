/*
 * Query expression that negates the single inner expression it wraps.
 */
namespace Fenrario.Base.QueryExpressions
{
    public interface INotExpression : IExpression
    {
        IExpression Expression { get; }
    }
}
