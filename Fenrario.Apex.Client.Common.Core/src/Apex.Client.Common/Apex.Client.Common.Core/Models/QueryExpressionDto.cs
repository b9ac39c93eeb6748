namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class SimpleExpressionBase
    {
    }

    public partial class BinaryExpressionBase
    {
    }

    public partial class ArithmeticExpressionBase
    {
    }
    public partial class AddExpression
    {
    }
    
    public partial class MultiplyExpression
    {
    }

    public partial class DivideExpression
    {
    }

    public partial class SubtractExpression
    {
    }

    public partial class ComparisonExpressionBase
    {
    }

    public partial class SpatialWithinExpression
    {
    }

    public partial class EqualToExpression
    {
    }

    public partial class GreaterThanExpression
    {
    }

    public partial class GreaterThanOrEqualToExpression
    {
    }

    public partial class InExpression
    {
    }

    public partial class LessThanExpression
    {
    }

    public partial class LessThanOrEqualToExpression
    {
    }

    public partial class LikeExpression
    {
    }

    public partial class ValueExpression
    {
    }

    public partial class PropertyExpression
    {
    }

    public partial class CompositeExpressionBase
    {
    }

    public partial class AndExpression
    {
    }

    public partial class OrExpression
    {
    }

    public partial class NotExpression
    {
    }

    public partial class ClosestPointCriteria
    {
    }

    public partial class NetworkID
    {
    }
}
