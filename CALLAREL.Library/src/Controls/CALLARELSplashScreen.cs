/*
 * Builds the splash form, colors it and loads the logo from global settings. In debug mode it
 * swaps the logo for the labels beneath it and shows the test version in red. SplashText reads and
 * replaces the loading line.
 */
using System.Windows.Forms;
using CALLAREL.Images;
using System.Drawing;

namespace CALLAREL.Library.Controls
{
    /// <summary>
    /// Splashscreen
    /// </summary>
    public partial class CALLARELSplashScreen : CALLARELForm
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public CALLARELSplashScreen()
        {
            // Must run first, because the following lines set properties on the controls it
            // creates.
            InitializeComponent();
            this.BackColor = Color.FromArgb(Globals.DefaultFormBackGroundColor);

            pbxSplash1.Image = new ImageAdministrator(Globals.SoftwareDistributor).GetLogonImage();

            //debugging
            if (Globals.Config.Debug)
            {
                  lblPath.Text = "P:/VersionCSharp/WorkingVersion";
                  // The picture box covers both labels, so hiding it uncovers them.
                  pbxSplash1.Hide();
                  lblLoading.Text = Globals.Config.TestVersion.ToString();
                  lblLoading.ForeColor = Color.Red;
                  lblLoading.Font = new Font("Tahoma", 8.25f, FontStyle.Bold); 
            }
        }

        /// <summary>
        /// gets and sets "Loading" text
        /// </summary>
        public string SplashText
        {
            get { return lblLoading.Text; }
            // In debug mode, setting this replaces the test version shown.
            set { lblLoading.Text = value; }
        }
    }
}
