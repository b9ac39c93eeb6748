namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// The not operator for the equal expression.
	/// </summary>
	public class NotEqualToExpression
	{
		private readonly string _name;

		private readonly object _value;

		/// <summary>
		/// Initializes a new instance of the NotEqualToExpression class.
		/// </summary>
		/// <param name="name">
		/// A qualified name.
		/// </param>
		/// <param name="value">
		/// A non-null value.
		/// </param>
		public NotEqualToExpression(string name, object value)
		{
			_name = name;
			_value = value;
		}

		/// <summary>
		/// Performs an implicit conversion from <see cref="NotEqualToExpression"/> to
		/// <see cref="SimpleExpressionBase"/>.
		/// </summary>
		/// <param name="expression">
		/// An <see cref="NotEqualToExpression"/> instance.
		/// </param>
		/// <returns>
		/// <see cref="SimpleExpressionBase"/> whose value is the expression validation against <param name="expression"></param>
		/// </returns>
		public static implicit operator SimpleExpressionBase(NotEqualToExpression expression)
		{
			// No dedicated not-equal node is built: the name and value are wrapped as
			// NotExpression over EqualToExpression. Each conversion creates new expression
			// objects.
			return new NotExpression(new EqualToExpression(expression._name, expression._value));
		}
	}
}
