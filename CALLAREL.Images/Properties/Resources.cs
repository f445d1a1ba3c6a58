// The resources of CALLAREL.Images: blank placeholder images (Resources.resx), read as the
// generated resource class of a Visual Studio project reads them.
namespace CALLAREL.Images.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Every bitmap and icon property looks up its resource by name on each read. The lookup goes
    /// through the shared ResourceManager and uses the current Culture, so a Culture change affects
    /// the next read.
    /// </summary>
    public class Resources
    {
        /// <summary>
        /// Created on the first read of ResourceManager and then reused for all later lookups.
        /// </summary>
        private static ResourceManager resourceMan;

        internal Resources()
        {
        }

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("CALLAREL.Images.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// When this is null, ResourceManager.GetObject uses the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        private static Bitmap GetBitmap(string pName)
        {
            // A direct cast is used, so a resource of another type stored under the same name
            // throws InvalidCastException instead of returning null.
            return (Bitmap)ResourceManager.GetObject(pName, Culture);
        }

        internal static Icon GetIcon(string pName)
        {
            return (Icon)ResourceManager.GetObject(pName, Culture);
        }

        /// <summary>
        /// Each property passes its own name as the resource name, so renaming a property needs the
        /// same rename in Resources.resx.
        /// </summary>
        public static Bitmap AddTable { get { return GetBitmap("AddTable"); } }
        public static Bitmap Appearance1 { get { return GetBitmap("Appearance1"); } }
        public static Bitmap Appearance4 { get { return GetBitmap("Appearance4"); } }
        public static Bitmap Check_datagrids { get { return GetBitmap("Check_datagrids"); } }
        public static Bitmap Copy { get { return GetBitmap("Copy"); } }
        public static Bitmap Cut { get { return GetBitmap("Cut"); } }
        public static Bitmap Delete { get { return GetBitmap("Delete"); } }
        public static Bitmap EditTable { get { return GetBitmap("EditTable"); } }
        public static Bitmap Label1 { get { return GetBitmap("Label1"); } }
        public static Bitmap Paste { get { return GetBitmap("Paste"); } }
        public static Bitmap Print { get { return GetBitmap("Print"); } }
        public static Bitmap LogonCALLAREL { get { return GetBitmap("LogonCALLAREL"); } }
        public static Bitmap LogonRalveria { get { return GetBitmap("LogonRalveria"); } }
        public static Icon IconCALLAREL { get { return GetIcon("IconCALLAREL"); } }
        public static Icon IconRalveria { get { return GetIcon("IconRalveria"); } }
    }
}
