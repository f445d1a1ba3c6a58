/*
 * Drives the instrument and chart designer forms the way a user would: through their menus,
 * toolbar items and the view's current mouse tool. Each test then checks the saved file or the
 * resulting model. Private controls are reached by reflection on DesignerForm's field names, so
 * renaming one of those fields breaks these tests. Modal dialogs and the chart wizard are answered
 * from a WinForms timer, whose Tick only fires while a message loop is pumping, and a modal
 * dialog's own loop provides that. Each test deletes its temporary file, and the chart test puts
 * back the registry value it changed.
 */
using System;
using System.Collections.Generic;
using Bitmap = System.Drawing.Bitmap;
using Color = System.Drawing.Color;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALLAREL.Tests.Data;
using CALLAREL.Tests.SalaryGUI;
using SysaVel.Charts;
using SysaVel.Charts.Windows.Forms.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Windows.Forms;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Utilities;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Windows.Forms.Design;
using Xunit;

namespace CALLAREL.Tests.SysaVel.GaugeDesigner
{
	/// <summary>The gauge and chart designers (Instrument.CreateInstrumentDesignerForm, Chart.CreateChartDesignerForm), under Xvfb.</summary>
	[Collection("SysaVelLanguage")]
	public class GaugeDesignerTests
	{
		/// <summary>
		/// Reads a private instance field of DesignerForm by name. A wrong name makes GetField
		/// return null, so the call fails with a NullReferenceException; a wrong T fails with an
		/// InvalidCastException.
		/// </summary>
		private static T Field<T>(object form, string name)
		{
			return (T)typeof(DesignerForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Builds a left-button mouse argument at a view point; every call uses the same values for
		/// the other constructor arguments.
		/// </summary>
		private static MouseArguments At(double x, double y)
		{
			return new MouseArguments(x, y, MouseButtons.Left, 1, 0, false, false, false);
		}

		[Fact]
		public void OpenedInstrument_GetsAnEllipseFromTheInsertMenuAFillAndIsSaved()
		{
			// The GUID gives each run its own file. It is written before the designer opens it and
			// deleted in the finally block even when an assertion fails.
			string file = Path.Combine(Path.GetTempPath(), "gauge-" + Guid.NewGuid().ToString("N") + ".imk");
			var gauge = new Instrument { Name = "Gauge", Size = new Vector(1200, 800) };
			// Back shows that existing elements are kept and new ones are appended after them,
			// which the saved order Back, Ellipse1 checks.
			gauge.Elements.Add(new global::SysaVel.Instrumentation.Model.Rectangle { Name = "Back", Bounds = new VectorRectangle(0, 0, 1200, 800) });
			XSerializationManager.Write(gauge, file);
			try
			{
				using (DesignerForm form = Instrument.CreateInstrumentDesignerForm())
				{
					// Open is private and is called with a bool and the path. No save dialog is
					// answered in this test, so the Save click below has to write straight back to
					// this path.
					typeof(DesignerForm).GetMethod("Open", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(bool), typeof(string) }, null)
						.Invoke(form, new object[] { false, file });
					Assert.Equal("Gauge", form.Instrument.Name);

					// Insert > Primitives > Ellipse, then a drag on the view from (260, 260) to (660, 560).
					ToolStripMenuItem insert = Field<ToolStripMenuItem>(form, "insertToolStripMenuItem");
					ToolStripMenuItem primitives = insert.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Primitives");
					primitives.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text.StartsWith("Ellipse")).PerformClick();
					ViewFrame view = Field<ViewFrame>(form, "viewFrame1");
					// view.Manager.Tool is read again for every event, because the menu click
					// installs a creation tool and finishing the drag replaces it. The drag spans
					// 660 - 260 = 400 by 560 - 260 = 300, and the expected bounds (200, 200, 400,
					// 300) put the corner 60 units up and left of the mouse-down point.
					view.Manager.Tool.MouseDown(At(260, 260));
					view.Manager.Tool.MouseUp(At(660, 560));
					Ellipse ellipse = form.Instrument.Elements.OfType<Ellipse>().Single();
					Assert.Equal(new VectorRectangle(200, 200, 400, 300), ellipse.Bounds);
					// The generated name numbers the instrument's first ellipse.
					Assert.Equal("Ellipse1", ellipse.Name);

					// The select tool the view went back to picks the ellipse; the fill menu makes it red.
					view.Manager.Tool.MouseDown(At(460, 410));
					// (460, 410) is the middle of the earlier drag, (260 + 660) / 2 and (260 +
					// 560) / 2, so the click lands inside the ellipse and selects it.
					view.Manager.Tool.MouseUp(At(460, 410));
					Field<ToolStripSplitButton>(form, "fillToolStripSplitButton").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Red").PerformClick();
					// Colours are compared through ToArgb because Color equality also compares the
					// name, so a named Red and the same ARGB value would differ.
					Assert.Equal(Color.Red.ToArgb(), ((SolidFill)ellipse.Fill).Color.ToArgb());

					Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick();
				}
				// The form is already disposed; reading the file back checks that bounds and fill
				// were stored, not only held in the form's model.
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

		[Fact]
		public void StarAndDigitalTextArePlacedFromTheInsertMenuAndSaved()
		{
			// The blank instrument has no path yet, so Save asks for one and this name, placed in
			// TestServer.DialogFolder, is the answer.
			string file = Path.Combine(TestServer.DialogFolder, "gauge-" + Guid.NewGuid().ToString("N") + ".imk");
			// The save dialog of the new instrument is given the file's name.
			var files = new Queue<string>(new[] { file });
			// Each tick answers every visible modal form with the next queued file name; the save
			// dialog's modal loop is what lets the ticks run.
			var timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				// ToList copies the forms first, because answering a dialog can close it and
				// change Application.OpenForms during the loop.
				foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
					ProcessingShell.AnswerFile(dialog, files, new List<string>());
			};
			try
			{
				timer.Start();
				using (DesignerForm form = Instrument.CreateInstrumentDesignerForm())
				{
					Field<ToolStripMenuItem>(form, "blankToolStripMenuItem").PerformClick();
					ToolStripMenuItem insert = Field<ToolStripMenuItem>(form, "insertToolStripMenuItem");
					ViewFrame view = Field<ViewFrame>(form, "viewFrame1");
					// Clicks Insert, then the category, then the item, which arms a creation tool,
					// then presses at from and releases at to; the tool is fetched again for each
					// event.
					Action<string, string, MouseArguments, MouseArguments> place = (category, name, from, to) =>
					{
						insert.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == category)
							.DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == name).PerformClick();
						view.Manager.Tool.MouseDown(from);
						view.Manager.Tool.MouseUp(to);
					};
					// A star dragged from its centre (400, 400) out to its radius, then made red; a digital text from corner to corner.
					place("Primitives", "Star", At(460, 460), At(460, 160));
					// Under the same 60 offset the star's press at (460, 460) is the centre (400,
					// 400), and the release 300 above sets Radius 300; the test expects
					// InternalRadius 100. Clicking the centre again selects the star for the red
					// fill.
					view.Manager.Tool.MouseDown(At(460, 460));
					view.Manager.Tool.MouseUp(At(460, 460));
					Field<ToolStripSplitButton>(form, "fillToolStripSplitButton").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Red").PerformClick();
					// The corners (760, 160) and (1060, 460) become bounds (700, 100, 300, 300).
					place("Specialized", "DigitalText", At(760, 160), At(1060, 460));
					Field<ToolStripMenuItem>(form, "saveToolStripMenuItem").PerformClick();
				}
				var saved = (Instrument)XSerializationManager.Read(file);
				var star = saved.Elements.OfType<Star>().Single();
				Assert.Equal(new Vector(400, 400), star.Center);
				Assert.Equal(300, star.Radius, 6);
				Assert.Equal(100, star.InternalRadius, 6);
				var text = saved.Elements.OfType<global::SysaVel.Instrumentation.Model.Specialized.DigitalText>().Single();
				Assert.Equal(new VectorRectangle(700, 100, 300, 300), text.Bounds);
				// The text and the LightBlue active colour are what the designer gives a new
				// DigitalText; the test sets neither.
				Assert.Equal("Digital Text", text.Text);
				Assert.Equal(Color.LightBlue.ToArgb(), text.ActiveColor.ToArgb());

				// Document units are 1/300 inch, 96 pixels to the inch: the star's upper point is red, the notch beside it
				// (within the radius, outside the inner one) is not; the digital text's rectangle is black.
				Func<Bitmap, double, double, int> pixel = (bitmap, x, y) => bitmap.GetPixel((int)(x * 96 / 300), (int)(y * 96 / 300)).ToArgb();
				using (Bitmap bitmap = global::CALLAREL.Tests.SysaVel.Instrumentation.GaugeTests.Paint(saved, 320, 320))
				{
					// The int casts truncate: (400, 150) maps to pixel (128, 48), (547, 198) to
					// (175, 63) and (950, 380) to (304, 121).
					Assert.Equal(Color.Red.ToArgb(), pixel(bitmap, 400, 150));
					Assert.Equal(Color.White.ToArgb(), pixel(bitmap, 547, 198));
					Assert.Equal(Color.Black.ToArgb(), pixel(bitmap, 950, 380));
				}
			}
			finally
			{
				// Disposing stops the timer, so it cannot answer dialogs raised by later tests.
				timer.Dispose();
				File.Delete(file);
			}
		}

		[Fact]
		public void ChartWizardOpensTheChosenTemplateOfTheTemplateFolder()
		{
			// The template folder the user chose at the first wizard, kept in the user's registry: the shipped one.
			const string setting = @"Chart ModelKit\Settings\TemplatesPath";
			// old is null when the value did not exist, so the finally block can either delete the
			// value or restore it.
			object old = RegistryAccessor.GetValue(setting);
			RegistryAccessor.SetValue(setting, Path.Combine(TestServer.RootPath, "Reports", "Charts"));
			string[] offered = null;
			var timer = new Timer { Interval = 200 };
			timer.Tick += delegate
			{
				// Polls until the wizard is visible, then stops the timer so the template is
				// chosen and accepted only once.
				WizardForm wizard = Application.OpenForms.OfType<WizardForm>().FirstOrDefault(f => f.Visible);
				if (wizard == null)
					return;
				timer.Stop();
				ListBox templates = wizard.Controls.OfType<ListBox>().Single();
				// The offered names are captured before selecting, so the test can check that the
				// folder yielded exactly one template.
				offered = templates.Items.Cast<string>().ToArray();
				templates.SelectedItem = "Chart";
				((Button)wizard.AcceptButton).PerformClick();
			};
			try
			{
				timer.Start();
				using (DesignerForm form = Chart.CreateChartDesignerForm())
				{
					// PerformClick returns only after the wizard has closed, so by the next line
					// offered is set and the chart has been built from the template.
					Field<ToolStripMenuItem>(form, "wizardToolStripMenuItem").PerformClick();
					Assert.Equal(new[] { "Chart" }, offered);
					ChartArea area = form.Instrument.Elements.OfType<ChartArea>().Single();
					// The Chart template yields one area holding two axes and one series, in that
					// order.
					Assert.Equal(new[] { "Axis1", "Axis2", "Series1" }, area.Elements.Cast<Element>().Select(e => e.Name).ToArray());
				}
			}
			finally
			{
				timer.Dispose();
				// Deleting the value when none existed before leaves the registry as the test
				// found it.
				if (old == null)
					RegistryAccessor.DeleteValue(setting);
				else
					RegistryAccessor.SetValue(setting, old);
			}
		}
	}
}
