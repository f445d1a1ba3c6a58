using System;
using System.Collections;
using System.ComponentModel;

using SysaVel.Framework.Expressions;
using SysaVel.Framework.Serialization;

namespace SysaVel.Instrumentation.Model
{
	/// <summary>
	/// Gives a property of an element the value of an expression, calculated when the element
	/// is; the expression's names are those the element and its parents know (see
	/// <see cref="Element.GetObject"/>).
	/// </summary>
	public class ExpressionBinding
	{
		private string propertyName = string.Empty;
		private string expression = string.Empty;

		public ExpressionBinding()
		{
		}

		public ExpressionBinding(string propertyName, string expression)
		{
			PropertyName = propertyName;
			Expression = expression;
		}

		[XSerializable]
		public string PropertyName
		{
			get { return propertyName; }
			set { propertyName = value ?? string.Empty; }
		}

		[XSerializable]
		public string Expression
		{
			get { return expression; }
			set { expression = value ?? string.Empty; }
		}

		/// <summary>The value of the expression for the element, as the type; failures throw <see cref="CalculateException"/>.</summary>
		public object Evaluate(Type resultType, Element element)
		{
			try
			{
				return new Expression(expression).Evaluate(resultType, new ElementSite(element));
			}
			catch (CalculateException)
			{
				throw;
			}
			catch (Exception e)
			{
				throw new CalculateException(e.Message, e);
			}
		}

		private class ElementSite : IExpressionSite
		{
			private readonly Element element;

			public ElementSite(Element element)
			{
				this.element = element;
			}

			public object GetObject(string name)
			{
				for (Element e = element; e != null; e = e.Parent)
				{
					object value = e.GetObject(name);
					if (value != null)
						return value;
				}
				throw new CalculateException(string.Format("Unknown name '{0}'.", name));
			}

			public IFunction GetFunction(string name)
			{
				throw new CalculateException(string.Format("Unknown function '{0}'.", name));
			}
		}
	}

	public class ExpressionBindingCollection : CollectionBase
	{
		public ExpressionBinding this[int index]
		{
			get { return (ExpressionBinding)List[index]; }
		}

		/// <summary>The binding of the property, or null.</summary>
		public ExpressionBinding this[string propertyName]
		{
			get
			{
				foreach (ExpressionBinding binding in List)
					if (binding.PropertyName == propertyName)
						return binding;
				return null;
			}
		}

		public int Add(ExpressionBinding binding)
		{
			return List.Add(binding);
		}

		public void Remove(ExpressionBinding binding)
		{
			List.Remove(binding);
		}
	}
}
