/*
 * Lets a type expose one SimpleExpressionBase through ClientExpression.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IClientExpression
    {
        Models.SimpleExpressionBase ClientExpression { get; }
    }
}
