/*
 * Query expression that refers to a property by its Name.
 */
namespace Fenrario.Base.QueryExpressions
{
    public interface IPropertyExpression : IExpression
    {
        string Name { get; }
    }
}
