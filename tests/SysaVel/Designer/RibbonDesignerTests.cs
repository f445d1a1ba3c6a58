/*
 * Drives the ribbon report designer form end to end through reflection. A two-page template with a
 * page header is written to a temporary file and loaded through a file slot into the form's
 * designer. Once the form is shown, the ribbon's text box button is clicked, a mouse press on the
 * design surface places the box, bold is turned on and the main menu saves. Errors inside the
 * Shown handler are kept and checked after the modal dialog closes, and the saved file is read
 * back. A second test builds a shadow ribbon button by reflection and clears its selected shadow.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Components;
using SysaVel.Reporting.Designer;
using SysaVel.Reporting.Designer.RibbonUI;
using SysaVel.Reporting.DOM;
using Xunit;
using TextBox = SysaVel.Reporting.DOM.TextBox;

namespace CALLAREL.Tests.SysaVel.Designer
{
	/// <summary>The ribbon report designer of an unregistered copy, under Xvfb.</summary>
	// The designer follows the process-wide Language.CurrentLanguage.
	[Collection("SysaVelLanguage")]
	public class RibbonDesignerTests
	{
		/// <summary>
		/// Reads a private instance field by name to reach ribbon controls the form does not
		/// expose; a wrong name makes GetField return null, so the call throws.
		/// </summary>
		private static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		/// <summary>
		/// Calls a protected Control method such as OnMouseDown directly, so the paint box handles
		/// the press as it would real input without any window messages.
		/// </summary>
		private static void Raise(Control control, string method, MouseEventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		[Fact]
		public void InsertsATextBoxThroughTheRibbonMakesItBoldAndSavesTheTemplate()
		{
			var template = new Document { Name = "Ribbon", ScriptLanguage = ScriptLanguage.CSharp };
			var header = new PageHeader { Name = "pageHeader", Location = new Vector(0, 100), Size = new Vector(2400, 400) };
			header.Controls.Add(new TextBox { Name = "title", Text = "A", Location = new Vector(50, 50), Size = new Vector(600, 60) });
			template.Pages.Add(new Page { Name = "page1" });
			template.Pages.Add(new Page { Name = "page2" });
			template.Pages[0].Controls.Add(header);
			// A GUID in the name keeps repeated runs from sharing a file; the finally block
			// deletes it whatever the outcome.
			string path = Path.Combine(Path.GetTempPath(), "ribbon-" + Guid.NewGuid().ToString("N") + ".rst");
			XSerializationManager.Write(template, path);
			var slot = new FileReportSlot { FilePath = path };
			// Assertions in the Shown handler run inside the dialog's message loop, so an
			// exception there is stored here and checked once ShowDialog returns.
			Exception failure = null;
			try
			{
				// The way the code makes the ribbon form for an unregistered copy.
				using (var form = (RibbonDesignerForm)typeof(RibbonDesignerForm).GetMethod("CreateUnlicenseDesignerForm", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null))
				{
					ReportDesigner designer = form.Designer;
					// Setting the private reportSlot gives the designer the temp file to write
					// back to when the main Save item is clicked.
					typeof(ReportDesigner).GetField("reportSlot", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(designer, slot);
					designer.Document = slot.LoadTemplate();
					form.WindowState = FormWindowState.Normal;
					form.Shown += delegate
					{
						try
						{
							Assert.Equal(new[] { "page1", "page2" }, designer.Document.Pages.Cast<Page>().Select(p => p.Name));
							Assert.Equal("page1", designer.CurrentPage.Name);
							Assert.StartsWith("Ribbon - ", form.Text);

							var band = (PageHeader)designer.CurrentPage.Controls[0];
							Field<KryptonRibbonGroupButton>(form, "_rgBtnTextBox").PerformClick();
							Control paintBox = designer.Controls.Find("paintBox", true).Single();
							// The point is 1000 units right and 200 down from the header band's
							// page location, inside its 2400 x 400 size, converted by the view
							// controller before building the mouse event.
							Vector at = designer.ViewController.PointToScreen(band.PageLocation + new Vector(1000, 200));
							var press = new MouseEventArgs(MouseButtons.Left, 1, (int)at.X, (int)at.Y, 0);
							// A down and an up at the same point place the control chosen by the
							// ribbon button, which then becomes the main selection.
							Raise(paintBox, "OnMouseDown", press);
							Raise(paintBox, "OnMouseUp", press);
							Assert.IsType<TextBox>(designer.Selection.Main);

							var bold = Field<KryptonRibbonGroupClusterButton>(form, "_rgBtnFontBold");
							// The bold button acts on the selection, so it must be enabled once
							// the new text box is selected.
							Assert.True(bold.Enabled);
							bold.PerformClick();
							Assert.Equal(FontStyleMode.On, ((TextBox)designer.Selection.Main).Font.Bold);

							Field<KryptonContextMenuItem>(form, "_contextMenuMainSave").PerformClick();
							// A cleared IsModified shows the save went through the slot set above.
							Assert.False(designer.IsModified);
						}
						catch (Exception ex)
						{
							failure = ex;
						}
						// Close is posted with BeginInvoke so the handler returns first; the form
						// then closes and ShowDialog returns.
						form.BeginInvoke(new MethodInvoker(form.Close));
					};
					form.ShowDialog();
				}
				Assert.Null(failure);

				var saved = (Document)XSerializationManager.Read(path);
				var savedBand = (PageHeader)saved.Pages[0].Controls[0];
				// The inserted box gets the name textBox1 and follows the existing title in the
				// band.
				Assert.Equal(new[] { "title", "textBox1" }, savedBand.Controls.Cast<ReportControl>().Select(c => c.Name));
				Assert.Equal(FontStyleMode.On, ((TextBox)savedBand.Controls[1]).Font.Bold);
				// Only the inserted box is bold; the title keeps its font.
				Assert.NotEqual(FontStyleMode.On, ((TextBox)savedBand.Controls[0]).Font.Bold);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void ShadowButtonTakesNoShadow()
		{
			Assembly library = typeof(RibbonDesignerForm).Assembly;
			// ObjectLocalizer is not public, so CreateInstance is asked to use a non-public
			// constructor.
			object localizer = Activator.CreateInstance(library.GetType("SysaVel.Reporting.Designer.RibbonUI.Localization.ObjectLocalizer"), true);
			Type buttonType = library.GetType("SysaVel.Reporting.Designer.RibbonUI.Controls.ShadowKryptonRibbonGroupButton");
			// The constructor takes two arguments: null first, then the localizer.
			var button = (KryptonRibbonGroupButton)Activator.CreateInstance(buttonType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { null, localizer }, null);
			PropertyInfo selected = buttonType.GetProperty("SelectedShadow");
			Assert.NotNull(selected.GetValue(button));

			// The button then shows its box without a shadow.
			selected.SetValue(button, null);
			Assert.Null(selected.GetValue(button));
			Assert.NotNull(button.ImageSmall);
		}
	}
}
