using System;

namespace SysaVel.Framework.Expressions
{
	/// <summary>
	/// Checks the syntax of expressions: <see cref="Parse"/> gives the expression, or an
	/// <see cref="ErrorExp"/> with the message and position of the first syntax error. Names and
	/// functions are not resolved here; they are known only when the expression is evaluated.
	/// </summary>
	[ExcludeDocumentation]
	public class Parser
	{
		public IExpression Parse(string text)
		{
			Expression expression = new Expression(text);
			try
			{
				expression.Evaluate(typeof(object), new SyntaxSite());
			}
			catch (FormatException e)
			{
				if (e.Data.Contains("Position"))
					return new ErrorExp(e.Message, (int)e.Data["Position"]);
			}
			catch (Exception)
			{
				// Errors of the values (division by zero, wrong types) are not syntax errors.
			}
			return expression;
		}

		/// <summary>Answers every name and function with a number, so that only the syntax is tried.</summary>
		private class SyntaxSite : IExpressionSite, IFunction
		{
			public object GetObject(string name)
			{
				return 0d;
			}

			public IFunction GetFunction(string name)
			{
				return this;
			}

			public object Evaluate(string name, params object[] prms)
			{
				return 0d;
			}
		}
	}

	/// <summary>An expression with a syntax error; evaluating it throws <see cref="CalculateException"/>.</summary>
	[ExcludeDocumentation]
	public class ErrorExp : IExpression
	{
		private readonly string errorMessage;
		private readonly int errorPosition;

		public ErrorExp(string errorMessage, int errorPosition)
		{
			this.errorMessage = errorMessage;
			this.errorPosition = errorPosition;
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
		}

		public int ErrorPosition
		{
			get { return errorPosition; }
		}

		public object Evaluate(Type resultType, IExpressionSite site)
		{
			throw new CalculateException(errorMessage);
		}
	}

	/// <summary>An expression could not be calculated (unknown name, wrong value, syntax error).</summary>
	[Serializable]
	public class CalculateException : Exception
	{
		public CalculateException(string message) : base(message)
		{
		}

		public CalculateException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
