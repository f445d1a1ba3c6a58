using System.ComponentModel;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
	/// <summary>A control holding other controls, placed relative to it.</summary>
	public class ContainerControl : ReportControl, IContainerControl
	{
		private readonly ReportControlCollection controls;

		public ContainerControl()
		{
			controls = new ReportControlCollection(this);
		}

		[XSerializable]
		[Browsable(false)]
		public ReportControlCollection Controls
		{
			get { return controls; }
		}

		public virtual bool IsValidChild(ReportControl c)
		{
			return true;
		}

		/// <summary>The first control of the container and its children with the name, or null.</summary>
		public ReportControl ControlByName(string controlName)
		{
			foreach (ReportControl c in controls)
			{
				if (c.Name == controlName)
					return c;
				ContainerControl container = c as ContainerControl;
				ReportControl found = container == null ? null : container.ControlByName(controlName);
				if (found != null)
					return found;
			}
			return null;
		}

		public override void GetScripts(ScriptInfoCollection scripts)
		{
			base.GetScripts(scripts);
			foreach (ReportControl c in controls)
				c.GetScripts(scripts);
		}

		protected override void OnPaint(PaintArguments args)
		{
			base.OnPaint(args);
			foreach (ReportControl c in controls)
				if (c.Visible)
					c.Paint(args);
		}

		public override IContainerControl FindParent(ReportControl c)
		{
			if (!Bounds.GetPositiveRectangle().Contains(c.PageLocation - (Parent == null ? Vector.Empty : Parent.PageLocation)))
				return null;
			for (int i = controls.Count - 1; i >= 0; i--)
			{
				IContainerControl found = controls[i].FindParent(c);
				if (found != null)
					return found;
			}
			return IsValidChild(c) ? this : null;
		}
	}

	/// <summary>A part of a page that holds controls in a strip: the bands.</summary>
	public class Section : ContainerControl
	{
		/// <summary>The order in which sections of a container render; lower first.</summary>
		[Browsable(false)]
		public virtual int SortPriority
		{
			get { return 1000; }
		}

		/// <summary>Whether the section's aggregates are taken after its content renders.</summary>
		[Browsable(false)]
		public virtual bool ProcessAggregatesAfter
		{
			get { return false; }
		}

		/// <summary>The caption shown over the section in design mode.</summary>
		protected virtual string GetSectionCaption()
		{
			return Name;
		}

		protected virtual System.Drawing.Color GetSectionCaptionColor()
		{
			return System.Drawing.Color.LightGray;
		}
	}
}
