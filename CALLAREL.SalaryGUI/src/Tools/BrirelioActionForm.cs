/*
 * Shows the outcome of a Brirelio action and can open a completion page. The constructor fills the
 * read-only boxes, then the caller picks one Set method, which writes the next-step text and sets
 * whether Next is enabled. Only SetSuccess with an unexpired, non-test completion stores
 * credentials and enables Next. Next opens the page, and GetCompletionUrl returns the URL it
 * opened.
 */
using System;
using System.Windows.Forms;
using CALLAREL.Library;
using CALLAREL.Library.Controls;
using CALLAREL.Brirelio;

namespace CALLAREL.SalaryGUI.Tools
{
	public partial class BrirelioActionForm : CALLARELForm
	{
		string strUrl = string.Empty;
		string strKey = string.Empty;
		string strPass = string.Empty;
		string strCompletionUrl = string.Empty;

		public BrirelioActionForm(string pDomain, string pResult, string pMessage)
		{
			InitializeComponent();

			Text = Globals.ShellWindow.Text;
			tbxDomain.Text = pDomain;
			tbxResult.Text = pResult;
			tbxMessage.Text = pMessage;
			// The hidden labels are still used as text sources by the Set methods.
			lblIgnoredText.Hide();
			lblSuccessText.Hide();
			lblWaitingText.Hide();

			TranslateControls();

			lblTestData.Hide();
		}

		public void SetDelayed()
		{
			SetProcessing();
		}

		public void SetSuccess(CALLAREL.Brirelio.ch.itserve.tst.SuccessResponseType pSuccessResult)
		{
			tbxNextStep.Text = lblSuccessText.Text;
			btnNext.Enabled = false;

			if (pSuccessResult.AddresseeContext.Completion == null)
			{
				tbxNextStep.Text = string.Empty;
				return;
			}

			// An expired completion gets a translated notice, and Next stays disabled.
			if (DateTime.Now < pSuccessResult.AddresseeContext.Completion.ExpiryDate)
			{
				// Test data shows a note and leaves Next disabled.
				if (pSuccessResult.AddresseeContext.TestCase != null)
				{
					lblTestData.Show();
					tbxNextStep.Text += "\r\n\r\n" + lblTestData.Text;
					return;
				}

				// These fields are read only by btnNext_Click.
				strKey		= pSuccessResult.AddresseeContext.Completion.Key;
				strPass		= pSuccessResult.AddresseeContext.Completion.Password;
				strUrl		= pSuccessResult.AddresseeContext.Completion.Url;
				btnNext.Enabled = true;
			}
			else
			{
				tbxNextStep.Text	+= "\r\n\r\n" + Globals.Translator.TranslateMessage(this.GetType().ToString(), "DateExpired", Globals.Mandate.Language);
			}

		}

		public void SetIgnored()
		{
			tbxNextStep.Text = lblIgnoredText.Text;
			btnNext.Enabled = false;
		}

		public void SetProcessing()
		{
			tbxNextStep.Text = lblWaitingText.Text;
			btnNext.Enabled = false;
		}

		public void SetError()
		{
			tbxNextStep.Text = string.Empty;
			btnNext.Enabled = false;
		}

		protected override void OnShown(EventArgs e)
		{
			int offset = 50;

			CenterToScreen();
			// Overrides the centred position with one 50 pixels right of and below the shell
			// window's corner.
			Location = new System.Drawing.Point(Globals.ShellWindow.Location.X + offset, Globals.ShellWindow.Location.Y + offset);
			base.OnShown(e);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			Uri completionUri;

			// An empty URL, a relative URL or a non-http(s) URL closes the form with Cancel.
			if (strUrl != string.Empty
				&& Uri.TryCreate(strUrl, UriKind.Absolute, out completionUri)
				&& (completionUri.Scheme == Uri.UriSchemeHttp || completionUri.Scheme == Uri.UriSchemeHttps))
			{
				string strUrlTemp = strUrl;

				// A URL already holding "?a=1" gets "&key=…", and one without a query gets
				// "?key=…".
				if (strUrlTemp.Contains("?"))
				{
					strUrlTemp += "&";
				}
				else
				{
					strUrlTemp += "?";
				}
				strUrlTemp += "key=" + System.Web.HttpUtility.UrlEncode(strKey);
				strUrlTemp += "&password=" + System.Web.HttpUtility.UrlEncode(strPass);

				System.Diagnostics.Process.Start(strUrlTemp);
				Globals.ShellWindow.SendToBack();

				// Set only on the OK path, so it stays empty after Cancel.
				strCompletionUrl = strUrlTemp;
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}

			Close();
		}

		public string GetCompletionUrl()
		{
			return strCompletionUrl;
		}
	}
}
