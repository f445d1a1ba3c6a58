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

		/// <summary>The data band the section belongs to, or null.</summary>
		[Browsable(false)]
		protected internal DataBandBase MasterBand
		{
			get { return Parent as DataBandBase; }
		}

		/// <summary>Sections raise their Generate event when they render, not when their container prepares.</summary>
		public override void Prepare()
		{
		}

		/// <summary>Whether the section renders at this point (a group header only when its group changes).</summary>
		protected virtual bool CheckConditions()
		{
			return true;
		}

		/// <summary>Prepares the controls of the section (runs their scripts and data bindings).</summary>
		protected void PrepareControls()
		{
			foreach (ReportControl c in Controls)
				if (!(c is Section))
					c.Prepare();
		}

		/// <summary>Lets the visible controls stretch to the section's render height.</summary>
		protected void GrowControls()
		{
			foreach (ReportControl c in Controls)
				if (!(c is Section) && c.Visible)
					c.GrowRenderHeight(RenderHeight);
		}

		/// <summary>Renders the visible controls of the section at the engine's caret.</summary>
		protected virtual void RenderControls()
		{
			foreach (ReportControl c in Controls)
				if (!(c is Section) && c.Visible)
					c.Render();
		}

		/// <summary>Puts the engine's caret where the section starts on the page.</summary>
		protected virtual void CalculateCaretPosition()
		{
		}

		/// <summary>Takes the section's room out of the area left on the page.</summary>
		protected virtual void UpdatePageArea()
		{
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
