using System;
using System.Collections.Generic;
using SysaVel.Reporting.Designer.Listeners;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Designer
{
	/// <summary>
	/// The controls selected in the designer. The first one selected is the main one (the others
	/// are aligned and sized after it); the selected object may also be the document itself.
	/// Listeners attached to it are told of every change.
	/// </summary>
	public class DesignerSelection
	{
		private readonly ReportControlCollection selection = new ReportControlCollection();
		private readonly List<IListener> listeners = new List<IListener>();
		private object selectedObject;

		public event EventHandler Changed;

		/// <summary>The selected controls, the main one first.</summary>
		public ReportControlCollection Selection
		{
			get { return selection; }
		}

		/// <summary>The selected controls as an array.</summary>
		public ReportControl[] SelectedObjects
		{
			get
			{
				ReportControl[] result = new ReportControl[selection.Count];
				for (int i = 0; i < selection.Count; i++)
					result[i] = selection[i];
				return result;
			}
		}

		public ReportControl Main
		{
			get { return selection.Count == 0 ? null : selection[0]; }
		}

		/// <summary>The selected control when exactly one is selected, else null.</summary>
		public ReportControl Single
		{
			get { return selection.Count == 1 ? selection[0] : null; }
		}

		public bool IsSingle
		{
			get { return selection.Count == 1; }
		}

		public bool IsEmpty
		{
			get { return selection.Count == 0; }
		}

		/// <summary>The selected controls none of whose containers is selected too.</summary>
		public IEnumerable<ReportControl> MainSelection
		{
			get
			{
				foreach (ReportControl c in selection)
				{
					bool inner = false;
					for (ReportControl p = c.Parent; p != null && !inner; p = p.Parent)
						inner = selection.Contains(p);
					if (!inner)
						yield return c;
				}
			}
		}

		/// <summary>What the property window shows: the main control, or the document when set so.</summary>
		public object SelectedObject
		{
			get { return selectedObject ?? Main; }
			set
			{
				selection.Clear();
				selectedObject = null;
				if (value is ReportControl)
					selection.Add((ReportControl)value);
				else
					selectedObject = value;
				OnChanged();
			}
		}

		public void Select(ReportControl control)
		{
			SelectedObject = control;
		}

		public void Add(ReportControl control)
		{
			selectedObject = null;
			if (!selection.Contains(control))
				selection.Add(control);
			OnChanged();
		}

		public void AddRange(ReportControl[] controls)
		{
			selectedObject = null;
			foreach (ReportControl c in controls)
				if (!selection.Contains(c))
					selection.Add(c);
			OnChanged();
		}

		public void Remove(ReportControl control)
		{
			selection.Remove(control);
			OnChanged();
		}

		public void Clear()
		{
			selection.Clear();
			selectedObject = null;
			OnChanged();
		}

		public bool Contains(ReportControl control)
		{
			return selection.Contains(control);
		}

		public void Attach(IListener listener)
		{
			listeners.Add(listener);
		}

		private void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
			foreach (IListener listener in listeners)
				listener.UpdateElements();
		}
	}
}
