/*
 * Opens the settings editor, unchecks one setting and presses Apply twice, first with the serial
 * blank and then with a malformed one. Each time the editor stays open, Globals.Config keeps its
 * values and Apply stays enabled. The first press also switches back from the data access page to
 * the general page and marks the serial with the error colour.
 */
using System.Windows.Forms;
using CALLAREL.Library;
using CALLAREL.Library.Config;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Translation;
using Xunit;

namespace CALLAREL.Tests.Library
{
    [Collection("TranslationDocument")]
    public class SettingsDialogTests
    {
        [Fact]
        public void SettingsAreNotSavedWithABlankOrMalformedSerial()
        {
            Globals.RootPath = LibraryPaths.SalaryRoot;
            Globals.Config = new CALLARELConfig();
            Globals.Translator = Translator.Instance;
            // The translator is initialized before the editor is built.
            Globals.Translator.Initialize("Salary");
            try
            {
                using (var editor = new ConfigEditor_New())
                {
                    editor.Show();
                    // Find also searches nested controls, and indexing with [0] throws if a
                    // control is missing.
                    Control behaviour = editor.Controls.Find("BehaviourControl", true)[0];
                    Control dataAccess = editor.Controls.Find("DataAccessControl", true)[0];
                    var serial = (CALLARELMaskedTextBox)editor.Controls.Find("tbxSerialNumber", true)[0];
                    var apply = (Button)editor.Controls.Find("btnApply", true)[0];
                    Assert.True(behaviour.Visible);

                    // A changed setting with the blank serial: Apply keeps the dialog open, back on
                    // the General page with the serial marked, and saves nothing.
                    ((CALLARELCheckBox)editor.Controls.Find("cbxShowWorkBrowser", true)[0]).Checked = false;
                    // Moving to another page first lets the test see Apply switch back to the
                    // general page.
                    editor.trvOptions.Nodes["DataAccess"].Selected = true;
                    Assert.True(dataAccess.Visible);
                    apply.PerformClick();
                    Assert.True(editor.Visible);
                    Assert.True(behaviour.Visible);
                    Assert.False(dataAccess.Visible);
                    Assert.Equal(CALLAREL.Constants.General.TextBoxErrorColor, serial.Appearance.BackColor);
                    // The value is still true, so the unchecked box wasn't saved.
                    Assert.True(Globals.Config.ShowWorkBrowser);

                    // Digits in the serial's mask that are no key are refused the same way.
                    serial.Text = "5212 3451 2345 6000 1111 2222 3333 4444 5555 6666 7777 8888 9999";
                    apply.PerformClick();
                    Assert.True(editor.Visible);
                    // The refused serial isn't stored; the setting stays empty.
                    Assert.Equal(string.Empty, Globals.Config.SerialNumber);
                    Assert.True(Globals.Config.ShowWorkBrowser);
                    Assert.True(apply.Enabled);   // the changes are still pending

                    apply.Enabled = false;        // closing asks nothing more
                }
            }
            finally
            {
                // Config is reset even when an assertion fails, and the other tests of the
                // collection set it again themselves.
                Globals.Config = null;
            }
        }
    }
}
