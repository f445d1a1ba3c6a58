/*
 * Data bindings pair a control property name with a script expression. ReportDataBindingCollection
 * keeps them in order, finds one by property name and turns all of them into CodeDOM assignments
 * that run in the control's Generate event. Where the property's type can be found, each value is
 * passed through ScriptBase.ConvertValue and cast to that type.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.DOM
{
	/// <summary>An expression whose value a property of a control takes each time the control renders.</summary>
	public class ReportDataBinding : ICloneable
	{
		private string propertyName = string.Empty;
		private string expression = string.Empty;

		public ReportDataBinding()
		{
		}

		public ReportDataBinding(string propertyName, string expression)
		{
			PropertyName = propertyName;
			Expression = expression;
		}

		[XSerializable]
		[DefaultValue("")]
		public string PropertyName
		{
			get { return propertyName; }
			// Null becomes an empty string, so both properties never return null.
			set { propertyName = value ?? string.Empty; }
		}

		[XSerializable]
		[DefaultValue("")]
		[Editor(typeof(Design.ScriptEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string Expression
		{
			get { return expression; }
			set { expression = value ?? string.Empty; }
		}

		public object Clone()
		{
			// The two strings are immutable, so sharing them makes the clone independent.
			return new ReportDataBinding(propertyName, expression);
		}

		public override string ToString()
		{
			// Lists that show items by ToString display a binding by its property name.
			return propertyName;
		}
	}

	/// <summary>The data bindings of a control, found by property name.</summary>
	public class ReportDataBindingCollection : CollectionBase
	{
		public ReportDataBinding this[int index]
		{
			get { return (ReportDataBinding)List[index]; }
		}

		public int Add(ReportDataBinding binding)
		{
			return List.Add(binding);
		}

		public int Add(string propertyName, string expression)
		{
			return Add(new ReportDataBinding(propertyName, expression));
		}

		public void Remove(ReportDataBinding binding)
		{
			List.Remove(binding);
		}

		public void Insert(int index, ReportDataBinding binding)
		{
			List.Insert(index, binding);
		}

		public int IndexOf(ReportDataBinding binding)
		{
			return List.IndexOf(binding);
		}

		/// <summary>The binding of the property, or null.</summary>
		public ReportDataBinding FindBinding(string propertyName)
		{
			// First match by ==, so case matters; a null name never matches, since stored names
			// are never null.
			foreach (ReportDataBinding binding in List)
				if (binding.PropertyName == propertyName)
					return binding;
			return null;
		}

		/// <summary>
		/// The Generate script of the control: for each binding, the property takes the expression's
		/// value, converted to the property's type.
		/// </summary>
		internal ScriptInfo CreateScript(ReportControl control)
		{
			CodeStatementCollection statements = new CodeStatementCollection();
			foreach (ReportDataBinding binding in List)
			{
				// Blank expressions produce no statement, so an unused binding costs nothing at
				// run time.
				if (binding.Expression.Trim().Length == 0)
					continue;
				// GetProperty returns null for an unknown name, which leaves the value uncast
				// below.
				PropertyInfo property = control.GetType().GetProperty(binding.PropertyName);
				CodeExpression target = new CodePropertyReferenceExpression(
					new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), control.Name), binding.PropertyName);
				CodeExpression value = new CodeSnippetExpression(binding.Expression);
				// For a string Text property on control textBox1 this builds textBox1.Text =
				// (string)ScriptBase.ConvertValue(expr, typeof(string)); object properties and
				// unknown names get the bare expression.
				if (property != null && property.PropertyType != typeof(object))
					value = new CodeCastExpression(property.PropertyType, new CodeMethodInvokeExpression(
						new CodeTypeReferenceExpression(typeof(ScriptBase)), "ConvertValue", value, new CodeTypeOfExpression(property.PropertyType)));
				CodeAssignStatement statement = new CodeAssignStatement(target, value);
				// Compile errors are reported against "DataBindings[name]" instead of a position
				// in the generated code.
				statement.LinePragma = ScriptGenerator.ErrorInfo.GetStatementLinePragma("DataBindings[" + binding.PropertyName + "]");
				// Statements keep list order, so of two bindings on the same property, the later
				// one assigns last.
				statements.Add(statement);
			}
			// The script is returned even when no binding produced a statement.
			ScriptInfo script = new ScriptInfo();
			script.Control = control;
			script.EventName = "Generate";
			script.EventArgType = typeof(EventArgs);
			script.EventDelegateType = typeof(EventHandler);
			script.Statements = statements;
			return script;
		}
	}
}
