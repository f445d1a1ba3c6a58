using System;
using System.Drawing;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Model.Viewing;
using View = SysaVel.Framework.Model.Viewing.View;

namespace SysaVel.Framework.Model.Design
{
	/// <summary>
	/// Represent a tool that provided a selection of document element. 
	/// </summary>
	[ExcludeDocumentation]
	public class SelectTool: DesignTool
	{
		/// <summary>
		/// The gesture in progress between MouseDown and MouseUp; MouseMove and MouseUp dispatch on
		/// it, and MouseUp and Disable always reset it to None.
		/// </summary>
		private enum State 
		{
			None,
			Move,
			DragAdornment,
			Lasso,
		}

		#region protected methods
		protected SelectionDesigner GetDesigner()
		{
			SelectionDesigner designer = null;
			ISelectionDesignerService svc = (ISelectionDesignerService)Manager.GetService(typeof(ISelectionDesignerService));
			if (svc != null)
				designer = svc.GetSelectionDesigner();
			return designer;
		}
		#endregion
		
		/// <summary>
		/// Creates a new instance of the SelectTool
		/// </summary>
		/// <param name="manager">The object being the part of a tool concept</param>
		public SelectTool(ViewManager manager) :base(manager)
		{
		}

		#region Fields
		bool canShowAdornments = true;
		bool canMove = true;
		State state;
		object adornment;
		SelectionDesigner startDesigner;
		private Cursor cursor;
		private Vector startPosition = Vector.Empty;
		private Vector currentPosition = Vector.Empty;
		private ElementDesigner highlightDesigner;
		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets system cursor corresponding to selected tool.
		/// </summary>
		private Cursor Cursor
		{
			get { return cursor; }
			set 
			{
				if (cursor != value)
				{
					cursor = value;
					Manager.UpdateView();
				}
			}
		}

		/// <summary>
		/// Gets or sets value displayed whether the tool is shown adornments. 
		/// If this property is equal to True then tool shows adornments.
		/// </summary>
		public bool CanShowAdornments
		{
			get 
			{ 
				return canShowAdornments;
			}
			set 
			{ 
				if (canShowAdornments != value)
				{
					canShowAdornments = value;
					this.Manager.Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets value displayed whether selected elements can be moved. 
		/// If this property is equal to True then selected elements possible to move.
		/// </summary>
		public bool CanMove
		{
			get { return canMove; }
			set { canMove = value; }
		}

		#endregion

		#region Events

		/// <inheritdoc />
		public override void MouseDown(MouseArguments args)
		{
			// Both positions start at the press point so the first MouseMove delta and an unmoved
			// lasso rectangle are zero.
			this.startPosition = this.currentPosition = new Vector(args.X, args.Y);
			this.state = State.None;
			this.adornment = null;

			//Checking whether the control point of the selected elements has been clicked;
			SelectionDesigner designer = this.GetDesigner();
			// A handle hit takes priority over element hit-testing, so pressing a handle of a
			// selected element drags the handle instead of moving the element.
			if (designer != null && CanShowAdornments)
				this.adornment = designer.GetAdornment(this.currentPosition, this.Manager.View);
			if (this.adornment != null)
			{
				this.state = State.DragAdornment;
				// The designer is kept because the selection can change later; Drag and EndDrag
				// must reach the same designer that received StartDrag.
				this.startDesigner = designer;
				designer.StartDrag(adornment);
				return;
			}

			//Selecting element. If the element is not selected than it is selected
			//If Shift is pressed then the element is selected or removed from the selection
			IElement element = this.GetElementAt(new Vector(args.X, args.Y));
			if (element != null)
			{
				ISelection selection = (ISelection)this.Manager.GetService(typeof(ISelection));
				// Shift toggles the element; without Shift an already selected element keeps the
				// whole selection so a multi-selection can be moved together.
				if (args.Shift)
					selection.Select(element, SelectionMode.Xor);
				else if (selection.SelectedObjects.IndexOf(element) == -1)
					selection.Select(element, SelectionMode.Replace);
				//Selection could be change, so new SelectionBox must be used.
				designer = this.GetDesigner();
				Manager.Invalidate();
			}

			//Moving or lasso tool is started
			if (element != null && !args.Ctrl && !(element is IRootElement))
			{
				if (designer != null && CanMove && designer.CanMove)
				{
					this.state = State.Move;
					this.startDesigner = designer;
					designer.StartMove();
					return;
				}
			}
			else
				this.state = State.Lasso;
		}
		/// <inheritdoc />
		public override void MouseUp(MouseArguments args)
		{
			switch(this.state)
			{
				case State.DragAdornment:
					this.startDesigner.EndDrag(this.adornment);
					this.adornment = null;
					break;
				case State.Move:
					this.startDesigner.EndMove();
					break;
				case State.Lasso:
					ISelection selection = (ISelection)this.Manager.GetService(typeof(ISelection));
					if (selection != null)
					{
						View view = Manager.View;
						// The rectangle is built from start to end and may have negative size when
						// dragged up or left, hence GetPositiveRectangle.
						VectorRectangle rect = new VectorRectangle(this.startPosition, this.currentPosition - this.startPosition);
						IElementCollection col = view.GetIncludingElements(rect.GetPositiveRectangle());
						// An empty lasso keeps the current selection rather than clearing it.
						if (col != null && col.Count > 0)
						{
							selection.Clear();
							foreach (IElement element in col)
							{
								selection.Select(element, SelectionMode.Add);
							}
						}
					}
					this.Manager.Invalidate();
					break;
			}
			this.state = State.None;
			this.startDesigner = null;
		}
		/// <inheritdoc />
		public override void MouseLeave(EventArgs args)
		{
			base.MouseLeave (args);
			this.HighlightDesigner = null;
		}

		/// <summary>
		/// Gets or sets highlight designer.
		/// </summary>
		private ElementDesigner HighlightDesigner
		{
			get { return this.highlightDesigner; }
			set 
			{ 
				if (this.highlightDesigner != value)
				{ 
					this.highlightDesigner = value; 
					this.Manager.Invalidate();
				}
			}
		}

		/// <inheritdoc />
		public override void MouseMove(MouseArguments args)
		{
			Vector newPosition = new Vector(args.X, args.Y);

			//Changing cursor
			if ((MouseButtons.None == args.Button))
			{
				Cursor cursor = null;
				SelectionDesigner designer = this.GetDesigner();
				if (designer != null)
					cursor = designer.GetCursor(newPosition, Manager.View, this.CanShowAdornments);
				this.Cursor = cursor;

				//Searching highlight designer
				ElementDesigner highlight = null;
				IElementDesignerHost host = (IElementDesignerHost)this.Manager.GetService(typeof(IElementDesignerHost));
				if (host != null)
				{
					IElement element = GetElementAt(new Vector(args.X, args.Y));
					if (element != null)
						highlight = host.GetDesigner(element);
				}
				this.HighlightDesigner	 = highlight;
			}


			Vector delta = newPosition - this.currentPosition;
			Zoom zoom = this.Manager.View.Zoom;
			// Screen pixels are divided by the zoom scale to give document units; e.g. a 10 pixel
			// drag at scale 2 moves the element by 5.
			Vector movement = delta / zoom.Scale;
			switch(this.state)
			{
				case State.DragAdornment:
					this.startDesigner.Drag(this.adornment, movement);
					Manager.Invalidate();
					break;
				case State.Move:
					// A zero movement skips Move and the repaint.
					if (movement.Length > 0)
					{
						this.startDesigner.Move(movement);
						Manager.Invalidate();
					}
					break;
				case State.Lasso:
					this.currentPosition = newPosition;
					this.Manager.Invalidate();
					break;
			}
			// Updated in every state so the next delta is measured from this event, not from the
			// press point.
			this.currentPosition = newPosition;
		}

		/// <summary>
		/// Paints selected element in the document with the SelectTool.
		/// </summary>
		/// <param name="args">Contains information about Graphics object and clip region of document.</param>
		public override void Paint(PaintArguments args)
		{
			if (highlightDesigner != null)
				highlightDesigner.PaintHighlights(args.Stream, this.Manager.View);

			SelectionDesigner designer = this.GetDesigner();
			if (this.CanShowAdornments && designer != null)
				designer.PaintAdornments(args.Stream, this.Manager.View);
			if (this.state == State.Lasso)
			{
				args.Stream.BeginGroup();
				// The pen width is converted so the dashed frame stays one screen pixel wide at
				// any DPI ratio.
				args.Stream.DrawRectangle(new SimpleStroke(LineStyle.Dash, Color.Black, 1d * Manager.View.DocumentDPI / Manager.View.ScreenDPI), new VectorRectangle(this.startPosition, currentPosition - this.startPosition).GetPositiveRectangle());
				args.Stream.EndGroup();
			}
		}
		/// <summary>
		/// Disables the SelectTool
		/// </summary>
		public override void Disable()
		{
			base.Disable ();
			// Drops any gesture without calling EndMove or EndDrag on the designer.
			this.state = SelectTool.State.None;
			this.adornment = null;
			this.startDesigner = null;
		}
		/// <inheritdoc />
		public override Cursor GetCursor()
		{
			// Falls back to the base cursor when no designer supplied one for the pointer
			// position.
			if (this.Cursor != null)
				return this.Cursor;
			return base.GetCursor ();
		}
		#endregion
	}
}
