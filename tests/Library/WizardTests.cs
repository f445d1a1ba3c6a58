/*
 * Drives a three-page wizard through its accept button. A page whose validation fails keeps the
 * wizard on it, and once that page passes, the ChooseFirstMandate page is shown. Choosing the demo
 * mandate closes the wizard with OK without showing the last page.
 */
using System.Windows.Forms;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Library.Wizard;
using Xunit;

namespace CALLAREL.Tests.Library
{
    [Collection("TranslationDocument")]
    public class WizardTests
    {
        /// <summary>
        /// The page returns Valid from validation and counts the calls to ShowInWizard.
        /// </summary>
        private class Page : CALLARELUserControl
        {
            public bool Valid = true;
            public int Shown;
            public override bool ValidateControl() { return Valid; }
            public override void ShowInWizard() { Shown++; }
        }

        [Fact]
        public void FirstSetupWizardEndsWithTheDemoMandate()
        {
            // These are cleared so nothing from an earlier test is present.
            Globals.Config = null;
            Globals.Mandate = null;
            using (var wizard = new CALLARELWizard())
            {
                var first = new Page { Valid = false };
                var choose = new ChooseFirstMandate(wizard);
                var last = new Page();
                wizard.Pages.Add(first);
                wizard.Pages.Add(choose);
                wizard.Pages.Add(last);
                wizard.SetActivePage(0);
                wizard.Show();
                var next = (IButtonControl)wizard.AcceptButton;

                next.PerformClick();                 // the page refuses: the wizard stays on it
                // The next page has no parent until the wizard shows it.
                Assert.Null(choose.Parent);
                first.Valid = true;
                next.PerformClick();
                Assert.NotNull(choose.Parent);

                ((RadioButton)choose.Controls.Find("rdbDemoMandate", true)[0]).Checked = true;
                next.PerformClick();                 // the demo mandate needs no more pages
                Assert.Equal(DialogResult.OK, wizard.DialogResult);
                Assert.Equal(0, last.Shown);
                // The first page was shown once, by SetActivePage; the refused click didn't show
                // it again.
                Assert.Equal(1, first.Shown);
            }
        }
    }
}
