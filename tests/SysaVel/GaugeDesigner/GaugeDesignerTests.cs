using System;
using Color = System.Drawing.Color;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Windows.Forms;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Windows.Forms.Design;
using Xunit;

namespace CALLAREL.Tests.SysaVel.GaugeDesigner
{
	/// <summary>The gauge designer (Instrument.CreateInstrumentDesignerForm) on an instrument file, under Xvfb.</summary>
	[Collection("SysaVelLanguage")]
	public class GaugeDesignerTests
	{
		private static T Field<T>(object form, string name)
		{
			return (T)typeof(DesignerForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		private static MouseArguments At(double x, double y)
		{
			return new MouseArguments(x, y, MouseButtons.Left, 1, 0, false, false, false);
		}

		[Fact]
		public void OpenedInstrument_GetsAnEllipseFromTheInsertMenuAFillAndIsSaved()
		{
			string file = Path.Combine(Path.GetTempPath(), "gauge-" + Guid.NewGuid().ToString("N") + ".imk");
			var gauge = new Instrument { Name = "Gauge", Size = new Vector(1200, 800) };
			gauge.Elements.Add(new global::SysaVel.Instrumentation.Model.Rectangle { Name = "Back", Bounds = new VectorRectangle(0, 0, 1200, 800) });
			XSerializationManager.Write(gauge, file);
			try
			{
				using (DesignerForm form = Instrument.CreateInstrumentDesignerForm())
				{
					typeof(DesignerForm).GetMethod("Open", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool), typeof(string) }, null)
						.Invoke(form, new object[] { false, file });
					Assert.Equal("Gauge", form.Instrument.Name);

					// Insert > Primitives > Ellipse, then a drag on the view from (260, 260) to (660, 560).
					ToolStripMenuItem insert = Field<ToolStripMenuItem>(form, "insertToolStripMenuItem");
					ToolStripMenuItem primitives = insert.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Primitives");
					primitives.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text.StartsWith("Ellipse")).PerformClick();
					ViewFrame view = Field<ViewFrame>(form, "viewFrame1");
					view.Manager.Tool.MouseDown(At(260, 260));
					view.Manager.Tool.MouseUp(At(660, 560));
					Ellipse ellipse = form.Instrument.Elements.OfType<Ellipse>().Single();
					Assert.Equal(new VectorRectangle(200, 200, 400, 300), ellipse.Bounds);
					Assert.Equal("Ellipse1", ellipse.Name);

					// The select tool the view went back to picks the ellipse; the fill menu makes it red.
					view.Manager.Tool.MouseDown(At(460, 410));
					view.Manager.Tool.MouseUp(At(460, 410));
					Field<ToolStripSplitButton>(form, "fillToolStripSplitButton").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Red").PerformClick();
					Assert.Equal(Color.Red.ToArgb(), ((SolidFill)ellipse.Fill).Color.ToArgb());

					Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick();
				}
				var saved = (Instrument)XSerializationManager.Read(file);
				Assert.Equal(new[] { "Back", "Ellipse1" }, saved.Elements.Cast<Element>().Select(e => e.Name).ToArray());
				var savedEllipse = (Ellipse)saved.Elements[1];
				Assert.Equal(new VectorRectangle(200, 200, 400, 300), savedEllipse.Bounds);
				Assert.Equal(Color.Red.ToArgb(), ((SolidFill)savedEllipse.Fill).Color.ToArgb());
			}
			finally
			{
				File.Delete(file);
			}
		}
	}
}
