/*
 * Wizard panel that gets an external installer into the user's application-data Tools folder, then
 * runs it with fixed arguments and waits for it to finish. ValidateControl drives the whole flow,
 * reusing an existing file or calling DownloadComponent, which streams the file in chunks and
 * calls UpdateProgress after each one. If the download fails, the user may pick a file by hand,
 * and a launch failure deletes the Tools copy and retries once. Everything runs on the UI thread,
 * so Application.DoEvents is called between steps to keep the panel painting. strInstallSource,
 * the progress counters and lInstalled are shared across these methods and across repeated
 * ValidateControl calls.
 */
namespace CALLAREL.Library.Potpourri
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Threading;
    using System.Windows.Forms;

    using CALLAREL.Library.Controls;
    using CALLAREL.Library.Messages;

    public partial class InstallComponent : CALLARELTextPanelControl
    {
        /// <summary>
        /// Set to true only after the installer process has exited, so any later ValidateControl
        /// call skips straight to the final return.
        /// </summary>
        private bool lInstalled;
        private string strInstallSource = string.Empty;
        private string strDownloadURL = string.Empty;
        private string strInstallArguments = string.Empty;
        private string _ExeName = string.Empty;
        private int iPercentProgress;
        /// <summary>
        /// Cumulative bytes written locally, compared with iTotalBytes to compute the bar position.
        /// </summary>
        private long iBytesRead;
        private long iTotalBytes;
        /// <summary>
        /// Ends with a backslash, so folder names such as "Tools" are appended to it directly.
        /// </summary>
        private string sApplicationDataPath = string.Empty;

        public InstallComponent(string pTranslationName, string pDownloadURL, string pInstallArguments, string pExeName)
        {
            this.InitializeComponent();

            // Prefixes the caller's name so all texts for this panel sit under one translation
            // group.
            this.TranslationName = "WizardInstallComponent." + pTranslationName;
            this.Header = string.Empty;
            this.TextLabel = string.Empty;
            this._ExeName = pExeName;

            this.strDownloadURL = pDownloadURL;
            this.strInstallArguments = pInstallArguments;
            this.prbDownload.Minimum = 0;
            this.prbDownload.Maximum = 100;
            this.prbDownload.Value = 0;

            this.lblStepDescription.Text = string.Empty;

            this.VisibleChanged += new EventHandler (this.InstallSQLExpress_VisibleChanged);

            // Built once here, and both DownloadComponent and ValidateControl derive the Tools
            // folder from it.
            this.sApplicationDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\" + Globals.AppDataOwner + "\\";
        }

        /// <summary>
        /// Each time the panel is shown, focus moves to the opt-out checkbox.
        /// </summary>
        private void InstallSQLExpress_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible == true)
            {
                this.cbxDoNotInstall.Focus();
                this.cbxDoNotInstall.Refresh();
            }
        }

        /// <summary>
        /// Any failure here (network, file or directory) propagates to ValidateControl, which
        /// cleans up and offers a manual file choice.
        /// </summary>
        private void DownloadComponent()
        {
            // Download
            this.strInstallSource = this.sApplicationDataPath + "Tools";
            if (Directory.Exists(this.strInstallSource) == false)
            {
                Directory.CreateDirectory(this.strInstallSource);
            }
            // Overwrites the field with the full target path, which ValidateControl then launches.
            this.strInstallSource = this.strInstallSource + "\\" + this._ExeName;
            using (WebClient client = new WebClient())
            {
                Stream strmLocal = null;
                Stream strmNet = null;
                try
                {
                    HttpWebRequest r = (HttpWebRequest)HttpWebRequest.Create(this.strDownloadURL);
                    r.Credentials = CredentialCache.DefaultCredentials;
                    HttpWebResponse rp = (HttpWebResponse)r.GetResponse();
                    // ContentLength is -1 when the server sends no length, which leaves
                    // iTotalBytes non-positive so UpdateProgress skips the percentage.
                    this.iTotalBytes = rp.ContentLength;

                    strmNet = client.OpenRead(this.strDownloadURL);

                    // FileMode.Create truncates any earlier partial file at this path.
                    strmLocal = new FileStream(this.strInstallSource, FileMode.Create, FileAccess.Write, FileShare.None);
                    int iBytesLocal = 0;
                    byte[] buffer = new byte[4096];
                    while ((iBytesLocal = strmNet.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        strmLocal.Write(buffer, 0, iBytesLocal);
                        // Uses the local file's length, so the count is the running total, not the
                        // size of this chunk.
                        this.iBytesRead = strmLocal.Length;
                        this.UpdateProgress();
                    }
                }
                finally
                {
                    if (strmNet != null)
                    {
                        strmNet.Close();
                    }
                    if (strmLocal != null)
                    {
                        strmLocal.Close();
                    }
                }
            }
        }

        private void UpdateProgress()
        {
            if (this.iTotalBytes > 0)
            {
                // Download is scaled to 0–80 so the bar only reaches 100 after the installer
                // exits; e.g. 2,000,000 of 5,000,000 bytes gives 2,000,000*80/5,000,000 = 32.
                // Math.Min caps it at 80 if more bytes arrive than announced.
                this.iPercentProgress = System.Convert.ToInt32(Math.Min(this.iBytesRead, this.iTotalBytes) * 80 / this.iTotalBytes);
                this.prbDownload.Value = this.iPercentProgress;
            }
            this.prbDownload.PerformLayout();
            this.prbDownload.Refresh();
            this.Update();
            this.BringToFront();
            this.Refresh();
            // Lets the message loop paint the bar, because the download blocks the UI thread.
            Application.DoEvents();
        }

        /// <summary>
        /// Returns true when the user opted out or the installer has run, and false when the user
        /// cancels the manual file choice.
        /// </summary>
        public override bool ValidateControl()
        {
            if (this.cbxDoNotInstall.Checked == false)
            {
                if (this.lInstalled == false)
                {
                    string s = this.sApplicationDataPath + "Tools";
                    // Reset on every call, because an earlier call may have left the field
                    // pointing at a file the user picked elsewhere.
                    this.strInstallSource = s + "\\" + this._ExeName;
                    // Two attempts at most: a failed launch deletes the Tools copy and continues,
                    // so the second pass downloads it again.
                    for (int i = 0; i < 2; i++)
                    {
                        this.lblStepDescription.Text = this.lblStepDownloading.Text;
                        Application.DoEvents();

                        // An existing file in Tools is launched as is, without downloading it
                        // again.
                        if (File.Exists(this.strInstallSource) == false)
                        {
                            try
                            {
                                this.DownloadComponent();
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    // Only a partial file inside Tools is deleted, never a file
                                    // from another location.
                                    if (Path.GetDirectoryName(this.strInstallSource) == s)
                                    {
                                        if (File.Exists(this.strInstallSource) == true)
                                        {
                                            File.Delete(this.strInstallSource);
                                        }
                                    }
                                }catch{}

                                DialogResult dr = CALLARELMessageBox.TranslateAndShow(
                                                                                this.GetType().ToString(),
                                                                                "LoadFileFromDifferentLocation",
                                                                                Globals.Config.LastUsedLanguage,
                                                                                MessageBoxButtons.OKCancel,
                                                                                MessageBoxIcon.Warning,
                                                                                this
                                                                                );
                                if (dr == DialogResult.OK)
                                {
                                    OpenFileDialog ofd = new OpenFileDialog();
                                    ofd.InitialDirectory = Environment.SpecialFolder.MyComputer.ToString();
                                    ofd.Multiselect = false;
                                    dr = ofd.ShowDialog();
                                    if (dr == DialogResult.OK)
                                    {
                                        this.strInstallSource = ofd.FileName;
                                    }
                                }
                                // Cancel in either the warning or the file dialog ends validation
                                // with false and leaves lInstalled false.
                                if (dr != DialogResult.OK)
                                {
                                    return false;
                                }
                            }
                        }

                        Process p = new Process();
                        try
                        {
                            p.StartInfo.FileName = this.strInstallSource;
                            p.StartInfo.Arguments = this.strInstallArguments;
                            this.lblStepDescription.Text = this.lblStepInstalling.Text;
                            // A value of 0 means nothing was downloaded (file reused or picked by
                            // hand), so the bar jumps to 50 after a short pause instead.
                            if (this.prbDownload.Value == 0)
                            {
                                Thread.Sleep(500);
                                this.prbDownload.Value = 50;
                            }
                            Application.DoEvents();
                            p.Start();
                            Application.DoEvents();
                            // Blocks until the installer ends, and lInstalled is set whatever exit
                            // code it returns.
                            p.WaitForExit();
                            this.prbDownload.Value = 100;
                            Application.DoEvents();
                            this.lInstalled = true;

                        }
                        catch
                        {
                            this.prbDownload.Value = 0;
                            Application.DoEvents();
                            try
                            {
                                // A launch failure removes the Tools copy so the next pass fetches
                                // a fresh one; a file chosen elsewhere stays and is simply tried
                                // again.
                                if (Path.GetDirectoryName(this.strInstallSource) == s)
                                {
                                    File.Delete(this.strInstallSource);
                                }
                            }
                            catch
                            {
                                // If the file cannot be deleted, a retry would hit the same file,
                                // so the loop stops with lInstalled still false.
                                break;
                            }
                            
                            continue; //check til max 2
                        }
                        // Reached only after a successful launch, ending the attempts.
                        break; // do not check started
                    }
                }
            }

            return this.cbxDoNotInstall.Checked || this.lInstalled;
        }
    }
}
