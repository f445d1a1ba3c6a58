using System;
using System.Collections;
using System.ComponentModel;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	/// <summary>A named value handed to a report from outside.</summary>
	public class Parameter : ICloneable
	{
		private string name = string.Empty;
		private object value;

		public Parameter()
		{
		}

		public Parameter(string name, object value)
		{
			this.name = name;
			this.value = value;
		}

		[XSerializable]
		[DefaultValue("")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		[XSerializable]
		[DefaultValue(null)]
		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public Parameter Clone()
		{
			return new Parameter(name, value);
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>The parameters of a document, found by name.</summary>
	public class ParameterCollection : CollectionBase
	{
		public Parameter this[int index]
		{
			get { return (Parameter)List[index]; }
		}

		/// <summary>The parameter with the name, or null.</summary>
		public Parameter this[string name]
		{
			get
			{
				foreach (Parameter parameter in List)
					if (parameter.Name == name)
						return parameter;
				return null;
			}
		}

		public int Add(Parameter parameter)
		{
			return List.Add(parameter);
		}

		public int Add(string name, object value)
		{
			return Add(new Parameter(name, value));
		}
	}

	/// <summary>A script bound to an event of a control.</summary>
	public class ScriptInfo
	{
		public ReportComponent Control { get; set; }
		public Type EventArgType { get; set; }
		public Type EventDelegateType { get; set; }
		public string EventName { get; set; }
		public string ScriptText { get; set; }
		/// <summary>The script as code statements, when it is made from expressions rather than written as text.</summary>
		public System.CodeDom.CodeStatementCollection Statements { get; set; }
	}

	/// <summary>The scripts of a document.</summary>
	public class ScriptInfoCollection : CollectionBase
	{
		public ScriptInfo this[int index]
		{
			get { return (ScriptInfo)List[index]; }
		}

		public int Add(ScriptInfo info)
		{
			return List.Add(info);
		}
	}
}
