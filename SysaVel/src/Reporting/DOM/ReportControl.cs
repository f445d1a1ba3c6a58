using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Designer;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// A control of a report template: a box at a location (relative to its parent) with a size,
	/// in document units. Rendering makes a production copy of the control on the pages of the
	/// rendered document.
	/// </summary>
	public class ReportControl : ReportComponent
	{
		private Vector location;
		private Vector size;
		private bool visible = true;
		private ReportControl parent;
		private double renderHeight;
		private string styleName = string.Empty;
		private string toolTip = string.Empty;
		private readonly ReportDataBindingCollection dataBindings = new ReportDataBindingCollection();
		private static readonly ArrayList controlTypes = new ArrayList();

		/// <summary>The control types the designer offers; an application adds its own with RegisterControlType.</summary>
		public static IList ControlTypes
		{
			get { return controlTypes; }
		}

		public static void RegisterControlType(Type type)
		{
			if (type == null)
				throw new ArgumentNullException("type");
			if (!typeof(ReportControl).IsAssignableFrom(type))
				throw new ArgumentException(type.FullName + " is not a report control.", "type");
			lock (controlTypes)
				if (!controlTypes.Contains(type))
					controlTypes.Add(type);
		}

		/// <summary>The properties set from expressions while the report renders.</summary>
		[XSerializable]
		[Category("Data")]
		[LocalizableDescription("Reporting.Descriptions", "ReportControl.DataBindings", "Determines the expressions that set the object's properties while the report renders.")]
		public ReportDataBindingCollection DataBindings
		{
			get { return dataBindings; }
		}

		/// <summary>The name of the style of the document's style sheet the control is drawn with.</summary>
		[XSerializable]
		[DefaultValue("")]
		[Category("Appearance")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "ReportControl.StyleName", "Determines the name of the style the object is drawn with.")]
		public string StyleName
		{
			get { return styleName; }
			set { styleName = value ?? string.Empty; }
		}

		[XSerializable]
		[DefaultValue("")]
		[Category("Behaviour")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "ReportControl.ToolTip", "Determines the text shown when the mouse rests over the object in the preview.")]
		public string ToolTip
		{
			get { return toolTip; }
			set { toolTip = value ?? string.Empty; }
		}

		/// <summary>The style named by StyleName, looked up in the document and its master reports, or null.</summary>
		protected internal Style GetStyle()
		{
			Document document = Document;
			if (styleName.Length == 0 || document == null)
				return null;
			Document owner;
			return document.FindStyle(styleName, out owner);
		}

		[XSerializable]
		[Category("Layout")]
		[LocalizableDescription("Reporting.Descriptions", "ReportControl.Location", "Determines the location of the object relative to its parent.")]
		public Vector Location
		{
			get { return Bounds.Location; }
			set { Bounds = new VectorRectangle(value, size); }
		}

		[XSerializable]
		[Category("Layout")]
		[LocalizableDescription("Reporting.Descriptions", "ReportControl.Size", "Determines the size of the object.")]
		public Vector Size
		{
			get { return Bounds.Size; }
			set { Bounds = new VectorRectangle(location, value); }
		}

		/// <summary>The location and size; a control may keep its bounds in shape (see ReCalculateBounds).</summary>
		[Browsable(false)]
		public virtual VectorRectangle Bounds
		{
			get { return new VectorRectangle(location, size); }
			set
			{
				VectorRectangle bounds = ReCalculateBounds(value);
				location = bounds.Location;
				size = bounds.Size;
			}
		}

		protected virtual VectorRectangle ReCalculateBounds(VectorRectangle currentBounds)
		{
			return currentBounds;
		}

		/// <summary>The location relative to the page.</summary>
		[Browsable(false)]
		public Vector PageLocation
		{
			get
			{
				Vector result = Location;
				for (ReportControl p = parent; p != null; p = p.parent)
					result += p.Location;
				return result;
			}
			set { Location = value - (parent == null ? Vector.Empty : parent.PageLocation); }
		}

		[XSerializable]
		[DefaultValue(true)]
		[Category("Behaviour")]
		[ReportBindable]
		[LocalizableDescription("Reporting.Descriptions", "ReportControl.Visible", "Indicates whether the object is shown.")]
		public bool Visible
		{
			get { return visible; }
			set { visible = value; }
		}

		[Browsable(false)]
		public ReportControl Parent
		{
			get { return parent; }
			internal set { parent = value; }
		}

		/// <summary>The page the control lies on.</summary>
		[Browsable(false)]
		public Page Page
		{
			get
			{
				ReportControl c = this;
				while (c != null && !(c is Page))
					c = c.parent;
				return (Page)c;
			}
		}

		/// <summary>The document of the control's page; set on a page when it joins a document.</summary>
		[Browsable(false)]
		public Document Document
		{
			get
			{
				Page page = Page;
				return page == null ? null : page.document;
			}
		}

		internal Document document;

		/// <summary>The engine rendering the document the control belongs to.</summary>
		[Browsable(false)]
		public RenderEngine Engine
		{
			get
			{
				Document d = Document;
				return d == null ? null : d.Engine;
			}
		}

		/// <summary>The height the control takes when rendered (see CalculateRenderHeight).</summary>
		[Browsable(false)]
		public double RenderHeight
		{
			get { return renderHeight; }
			set { renderHeight = value; }
		}

		protected internal virtual void CalculateRenderHeight()
		{
			renderHeight = size.Height;
		}

		/// <summary>Lets a control stretch to the height its band takes when rendered.</summary>
		protected internal virtual void GrowRenderHeight(double bandHeight)
		{
		}

		/// <summary>Sets a new control's defaults when it is inserted in the designer.</summary>
		public virtual void InitNew()
		{
		}

		/// <summary>The size a control inserted in the designer gets.</summary>
		[System.ComponentModel.Browsable(false)]
		public virtual Vector DefaultSize
		{
			get { return new Vector(300, 150); }
		}

		#region z-order (the order in the container's controls: the last is in front)
		private IList Siblings
		{
			get { return parent is IContainerControl ? (IList)((IContainerControl)parent).Controls : null; }
		}

		private void MoveTo(int index)
		{
			IList siblings = Siblings;
			if (siblings == null || index < 0 || index >= siblings.Count)
				return;
			ReportControl p = parent;
			siblings.Remove(this);
			siblings.Insert(index, this);
			parent = p;
		}

		public void BringToFront()
		{
			if (Siblings != null)
				MoveTo(Siblings.Count - 1);
		}

		public void PutToBack()
		{
			MoveTo(0);
		}

		public void MoveForward()
		{
			if (Siblings != null)
				MoveTo(Siblings.IndexOf(this) + 1);
		}

		public void MoveBackward()
		{
			if (Siblings != null)
				MoveTo(Siblings.IndexOf(this) - 1);
		}
		#endregion

		/// <summary>Shows the dialog that edits the control's settings in the designer.</summary>
		public virtual void RunPropertyDesigner(IReportDesignerService service)
		{
		}

		#region Generate
		/// <summary>Raised before the control renders; its handler (a script) may change the control.</summary>
		public event EventHandler Generate;

		protected virtual void OnGenerate(EventArgs e)
		{
			EventHandler handler = Generate;
			if (handler == null)
				return;
			try
			{
				handler(this, e);
			}
			catch (Exception ex)
			{
				if (Engine == null)
					throw;
				Engine.Handle(ReportingExceptionBuilder.UserScriptFailed("Generate", this, ex));
			}
		}

		protected void RaiseGenerate()
		{
			OnGenerate(EventArgs.Empty);
		}
		#endregion

		#region rendering
		/// <summary>
		/// Made ready for rendering, before its visibility is checked: the Generate event runs the
		/// control's scripts and data bindings.
		/// </summary>
		public virtual void Prepare()
		{
			RaiseGenerate();
		}

		/// <summary>A new control of the same type, to be filled as the production copy.</summary>
		protected virtual ReportControl CreateBlankControl()
		{
			return (ReportControl)Activator.CreateInstance(GetType());
		}

		/// <summary>
		/// Places the production copy on the production page: a control on a page keeps its
		/// location, a control in a band is placed relative to the engine's caret.
		/// </summary>
		protected void RenderLocation(ReportControl production)
		{
			production.Location = parent is Page ? location : Engine.Caret + location;
			if (renderHeight > 0 && !(parent is Page))
				production.Size = new Vector(size.Width, renderHeight);
		}

		/// <summary>Adds the scripts of the control's data bindings: one Generate handler setting each bound property.</summary>
		public override void GetScripts(ScriptInfoCollection scripts)
		{
			base.GetScripts(scripts);
			if (dataBindings.Count > 0)
				scripts.Add(dataBindings.CreateScript(this));
		}

		public virtual void Render()
		{
		}

		/// <summary>Copies the template's properties to a production instance.</summary>
		protected virtual void PopulateProperties(ReportControl production)
		{
			production.Name = Name;
			production.location = location;
			production.size = size;
			production.visible = visible;
			production.styleName = styleName;
			production.toolTip = toolTip;
		}
		#endregion

		#region painting and hit testing
		/// <summary>Paints the control at its location.</summary>
		public void Paint(PaintArguments args)
		{
			args.Stream.BeginGroup();
			using (System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix())
			{
				matrix.Translate((float)location.X, (float)location.Y);
				args.Stream.Transform(matrix);
			}
			OnPaint(args);
			args.Stream.EndGroup();
		}

		/// <summary>Paints the control in its own coordinates.</summary>
		protected virtual void OnPaint(PaintArguments args)
		{
		}

		/// <summary>The control at the point (in the parent's coordinates), or null.</summary>
		public virtual ReportControl ControlAt(PointF point)
		{
			return Bounds.GetPositiveRectangle().Contains(point) ? this : null;
		}

		/// <summary>The container that would take the control at its page location, or null.</summary>
		public virtual IContainerControl FindParent(ReportControl c)
		{
			return null;
		}

		/// <summary>Whether the control may be placed in the given control.</summary>
		public virtual bool IsValidParent(ReportControl c)
		{
			IContainerControl container = c as IContainerControl;
			return container != null && container.IsValidChild(this);
		}
		#endregion
	}
}
