using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using SysaVel.Framework.Expressions;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Rendering
{
	/// <summary>
	/// The base of the class compiled from a template's scripts: the members its expressions use
	/// (GetData, GetTotal, GetParameter, the page number...). The class has a field for each named
	/// control of the template and a method for each script, bound to the control's event.
	/// </summary>
	public class ScriptBase
	{
		private RenderEngine engine;
		private readonly List<KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>> handlers =
			new List<KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>>();

		/// <summary>The fields to set (control by field name) and the events to bind (control, event, method) when attached.</summary>
		internal Dictionary<string, ReportComponent> Fields = new Dictionary<string, ReportComponent>();
		internal List<ScriptInfo> Bindings = new List<ScriptInfo>();
		internal List<string> Methods = new List<string>();

		/// <summary>Sets the control fields and binds the scripts to the events.</summary>
		internal void Attach(RenderEngine engine)
		{
			this.engine = engine;
			foreach (KeyValuePair<string, ReportComponent> field in Fields)
			{
				FieldInfo info = GetType().GetField(field.Key);
				if (info != null)
					info.SetValue(this, field.Value);
			}
			for (int i = 0; i < Bindings.Count; i++)
			{
				ScriptInfo script = Bindings[i];
				EventInfo eventInfo = script.Control.GetType().GetEvent(script.EventName);
				Delegate handler = Delegate.CreateDelegate(eventInfo.EventHandlerType, this, Methods[i]);
				eventInfo.AddEventHandler(script.Control, handler);
				handlers.Add(new KeyValuePair<object, KeyValuePair<EventInfo, Delegate>>(script.Control,
					new KeyValuePair<EventInfo, Delegate>(eventInfo, handler)));
			}
		}

		/// <summary>Unbinds the scripts from the template's events.</summary>
		internal void Detach()
		{
			foreach (KeyValuePair<object, KeyValuePair<EventInfo, Delegate>> handler in handlers)
				handler.Value.Key.RemoveEventHandler(handler.Key, handler.Value.Value);
			handlers.Clear();
		}

		public RenderEngine Engine
		{
			get { return engine; }
		}

		/// <summary>The template being rendered.</summary>
		public Document Document
		{
			get { return engine.TemplateDocument; }
		}

		public ObjectPointerCollection DataObjects
		{
			get { return engine.DataObjects; }
		}

		public int PageNumber
		{
			get { return engine.PageNumber; }
		}

		public int PageCount
		{
			get { return engine.PageCount; }
		}

		public int ColumnNumber
		{
			get { return 1; }
		}

		public DateTime Now
		{
			get { return engine.StartTime; }
		}

		/// <summary>The group value of the group band being rendered.</summary>
		public object Group
		{
			get { return engine.CurrentGroup; }
		}

		/// <summary>The value of a data member: "Employees.Name" is the Name field of the current Employees record.</summary>
		public object GetData(string dataMember)
		{
			return engine.DataNavigationManager.GetData(dataMember);
		}

		/// <summary>The total of the innermost data band (or group band) being rendered that has it.</summary>
		public object GetTotal(string name)
		{
			return engine.GetTotal(name, false, false);
		}

		/// <summary>The total over all records so far, across the groups.</summary>
		public object GetRunningTotal(string name)
		{
			return engine.GetTotal(name, true, false);
		}

		/// <summary>The total of the records on the current page.</summary>
		public object GetPageTotal(string name)
		{
			return engine.GetTotal(name, false, true);
		}

		public object GetParameter(string paramName)
		{
			return engine.GetParameter(paramName);
		}

		/// <summary>The value in the type of the property it is assigned to (used by the data bindings).</summary>
		public static object ConvertValue(object value, Type type)
		{
			if (type == typeof(string))
				return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
			return AtomExp.CastType(value, type);
		}
	}
}
