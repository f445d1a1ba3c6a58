/*
 * Provides the design-time behaviour of a chart viewer. Double-clicking the control, or choosing
 * the Run Designer smart-tag item, opens a maximized designer dialog on the viewer's chart. The
 * chart is read from the viewer's serialized text, or started as a new chart when there is none.
 * On OK the edited chart is stored back and the change is reported to the host. The designer also
 * paints a usage hint, offers a tool bar toggle, and ties the viewer's data sources to it.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using SysaVel.Charts.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Windows.Forms.Design;
using System.IO;
using System.Collections;



namespace SysaVel.Charts.Windows.Forms.Design
{
	internal class ChartViewerDesigner : ControlDesigner
	{
		/// <summary>
		/// Built on the first read of ActionLists and reused afterwards, so the smart-tag panel
		/// always gets the same two lists.
		/// </summary>
		DesignerActionListCollection actionLists;

		public new ChartViewer Component
		{
			get { return base.Component as ChartViewer; }
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				if(actionLists == null)
				{
					actionLists = new DesignerActionListCollection();
					actionLists.Add(new RunDesignerActionList(this));
					actionLists.Add(new PropertiesShowDesignerActionList(this));
				}
				return actionLists;
			}
		}

		/// <summary>
		/// Double-clicking the control on the design surface calls this, so it opens the same
		/// dialog as the Run Designer smart-tag item.
		/// </summary>
		public override void DoDefaultAction()
		{
			ExecuteDesigner();            
		}

		protected virtual void ExecuteDesigner()
		{
			// The form is disposed when the block ends, whether the dialog was accepted or
			// cancelled.
			using (DesignerForm form  = Chart.CreateChartDesignerForm())
			{
				form.WindowState = FormWindowState.Maximized;
				
				ChartViewer viewer = Component;
				
				Instrument instrument =  null;
				string str = viewer.ChartStream;
				// An empty ChartStream means the viewer has no saved chart yet, so a new Chart
				// named "Chart" is edited instead of deserializing.
				if(str.Length > 0)
				{
					instrument =(Instrument)XSerializationManager.Read(new StringReader(str));
				}
				else
				{
					instrument = new Chart();
					instrument.Name = "Chart";
				}
				form.DataContext = viewer;
				form.Instrument = instrument;
				// The editing surface takes the size of the chart rectangle, not of the whole
				// control.
				form.WidgetSize = viewer.ChartRectangle.Size;
				// Both the form and the instrument get the viewer as their DataContext, so the
				// chart being edited sees the same context as the dialog.
				instrument.DataContext = viewer;
				
				if (form.ShowDialog() == DialogResult.OK) 
				{
					// The "as" cast yields null if the form returns an instrument that is not a
					// Chart.
					viewer.Chart = form.Instrument as Chart;
					

					PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(viewer);
					PropertyDescriptor pd = pdc.Find("Chart", false);

					// Notifies the host's component change service that Chart changed, so the edit
					// is marked and serialized. The same object is passed as old and new value
					// because the previous chart is not kept.
					RaiseComponentChanged(pd, viewer.Chart, viewer.Chart);
				}
			}
		}

		protected override void OnPaintAdornments(PaintEventArgs e)
		{
			base.OnPaintAdornments(e);
			ChartViewer cv = Component;
			if (cv != null)
			{
				using (StringFormat format = new StringFormat()) 
				{
					format.LineAlignment = StringAlignment.Far;
					format.Alignment = StringAlignment.Far;
					using (Font font = new Font("Times", 8))
					{
						// Far alignment on both axes anchors the text's bottom-right corner at the
						// given point, which puts the hint in the lower right just above the tool
						// bar.
						e.Graphics.DrawString("Double click to run designer.",font, Brushes.Blue, cv.DisplayRectangle.Right, cv.DisplayRectangle.Bottom - cv.ToolBar.Height, format);
					}
				}
			}
		}

		/// <summary>
		/// Returning DataSources makes the designer treat those components as belonging to the
		/// viewer in operations such as copy and paste.
		/// </summary>
		public override ICollection AssociatedComponents
		{
			get
			{
				ChartViewer chartViewer = base.Component as ChartViewer;
				if (chartViewer != null)
				{
					return chartViewer.DataSources;
				}
				return base.AssociatedComponents;
			}
		}

		class RunDesignerActionList : DesignerActionList
		{
			private ChartViewerDesigner owner;
			public RunDesignerActionList(ChartViewerDesigner owner) : base(owner.Component)
			{ 
				this.owner = owner;
			}

			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();
				// The action list finds the method by this name through reflection, so it must
				// match the public RunDesigner below.
				DesignerActionMethodItem item = new DesignerActionMethodItem(this, "RunDesigner", "Run Designer");
				item.RelatedComponent = owner.Component;
				items.Add(item);
				return items;
			}
			public void RunDesigner()
			{
				owner.ExecuteDesigner();
			}
		}

		class PropertiesShowDesignerActionList : DesignerActionList
		{
			private ChartViewerDesigner owner;

			public PropertiesShowDesignerActionList(ChartViewerDesigner owner) : base(owner.Component)
			{ 
				this.owner = owner;
			}
			public override DesignerActionItemCollection GetSortedActionItems()
			{
				DesignerActionItemCollection items = new DesignerActionItemCollection();
				
				DesignerActionPropertyItem item = new DesignerActionPropertyItem("ToolBarVisible", "Show tool bar");
				items.Add(item);
				item.RelatedComponent = owner.Component;
				
				return items;
			}
			public bool ToolBarVisible
			{
				set
				{
					// Setting the value through the property descriptor, rather than assigning it
					// directly, raises component change notifications, so the designer records and
					// serializes the change. The getter needs no notification.
					PropertyDescriptor property =  TypeDescriptor.GetProperties(typeof(ChartViewer))["ToolBarVisible"];
					property.SetValue(owner.Component, value);
				}
				get
				{
					return owner.Component.ToolBarVisible;
				}
			}
		}
	}
}
