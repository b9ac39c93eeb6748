/*
 * Lets a type expose one SimpleExpressionBase through ServerExpression.
 */
namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IExtendedServerExpression
    {
        Models.SimpleExpressionBase ServerExpression { get; }
    }
}
