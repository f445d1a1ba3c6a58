// The resources of the report designer: blank placeholder images (Resources.resx), read as the
// generated resource class of a Visual Studio project reads them.
namespace SysaVel.Reporting.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    internal class Resources
    {
        /// <summary>
        /// Backing field for ResourceManager. It stays null until the first property read creates
        /// the manager, and is then kept for the life of the process.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// Builds the manager lazily, so the resource set costs nothing until some image is first
        /// asked for.
        /// </summary>
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("SysaVel.Reporting.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// While this is null, ResourceManager looks resources up for the current UI culture.
        /// Setting it makes every property below read that culture's entries, falling back to the
        /// neutral resources where the culture has none.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// The single lookup path for all properties: it asks the shared manager for the named
        /// object in Culture and casts the result to Bitmap.
        /// </summary>
        private static Bitmap GetBitmap(string name)
        {
            // A key that is not in the resources gives null, which the cast passes through, so
            // callers get null rather than an exception. An entry that is not a bitmap makes the
            // cast throw InvalidCastException.
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        /// <summary>
        /// Each property passes its own name as the key, and nothing in this class caches the
        /// result, so every read makes a new ResourceManager lookup.
        /// </summary>
        internal static Bitmap ActualSize { get { return GetBitmap("ActualSize"); } }
        internal static Bitmap AddPage { get { return GetBitmap("AddPage"); } }
        internal static Bitmap AlignObject { get { return GetBitmap("AlignObject"); } }
        internal static Bitmap Angle016 { get { return GetBitmap("Angle016"); } }
        internal static Bitmap Angle18016 { get { return GetBitmap("Angle18016"); } }
        internal static Bitmap Angle27016 { get { return GetBitmap("Angle27016"); } }
        internal static Bitmap Angle9016 { get { return GetBitmap("Angle9016"); } }
        internal static Bitmap Border { get { return GetBitmap("Border"); } }
        internal static Bitmap BorderFill16 { get { return GetBitmap("BorderFill16"); } }
        internal static Bitmap BringToFront { get { return GetBitmap("BringToFront"); } }
        internal static Bitmap CheckScript { get { return GetBitmap("CheckScript"); } }
        internal static Bitmap Clean16 { get { return GetBitmap("Clean16"); } }
        internal static Bitmap ClipboardCopy16 { get { return GetBitmap("ClipboardCopy16"); } }
        internal static Bitmap ClipboardCut16 { get { return GetBitmap("ClipboardCut16"); } }
        internal static Bitmap ClipboardDelete16 { get { return GetBitmap("ClipboardDelete16"); } }
        internal static Bitmap ClipboardPaste16 { get { return GetBitmap("ClipboardPaste16"); } }
        internal static Bitmap Copy { get { return GetBitmap("Copy"); } }
        internal static Bitmap Cut { get { return GetBitmap("Cut"); } }
        internal static Bitmap DataSources { get { return GetBitmap("DataSources"); } }
        internal static Bitmap Delete { get { return GetBitmap("Delete"); } }
        internal static Bitmap DeletePage { get { return GetBitmap("DeletePage"); } }
        internal static Bitmap DistributeVertically16 { get { return GetBitmap("DistributeVertically16"); } }
        /// <summary>
        /// Keys are compared case-sensitively and must match the resource names character for
        /// character, underscores included.
        /// </summary>
        internal static Bitmap Distribute_Horizontally16 { get { return GetBitmap("Distribute_Horizontally16"); } }
        internal static Bitmap DocumentProperties { get { return GetBitmap("DocumentProperties"); } }
        internal static Bitmap DynamicZoom { get { return GetBitmap("DynamicZoom"); } }
        internal static Bitmap Edit16 { get { return GetBitmap("Edit16"); } }
        internal static Bitmap FitToPageWidth { get { return GetBitmap("FitToPageWidth"); } }
        internal static Bitmap FitWholePage { get { return GetBitmap("FitWholePage"); } }
        internal static Bitmap FontTextColor16 { get { return GetBitmap("FontTextColor16"); } }
        internal static Bitmap LayoutAlignBottom16 { get { return GetBitmap("LayoutAlignBottom16"); } }
        internal static Bitmap LayoutAlignCenter16 { get { return GetBitmap("LayoutAlignCenter16"); } }
        internal static Bitmap LayoutAlignLeft16 { get { return GetBitmap("LayoutAlignLeft16"); } }
        internal static Bitmap LayoutAlignMiddle16 { get { return GetBitmap("LayoutAlignMiddle16"); } }
        internal static Bitmap LayoutAlignRight16 { get { return GetBitmap("LayoutAlignRight16"); } }
        internal static Bitmap LayoutAlignTop16 { get { return GetBitmap("LayoutAlignTop16"); } }
        internal static Bitmap LayoutBands { get { return GetBitmap("LayoutBands"); } }
        internal static Bitmap LayoutBringToFront16 { get { return GetBitmap("LayoutBringToFront16"); } }
        internal static Bitmap LayoutMoveBack16 { get { return GetBitmap("LayoutMoveBack16"); } }
        internal static Bitmap LayoutMoveForward16 { get { return GetBitmap("LayoutMoveForward16"); } }
        internal static Bitmap LayoutSendToBack16 { get { return GetBitmap("LayoutSendToBack16"); } }
        internal static Bitmap LayoutSizeSameHeight16 { get { return GetBitmap("LayoutSizeSameHeight16"); } }
        internal static Bitmap LayoutSizeSameSize16 { get { return GetBitmap("LayoutSizeSameSize16"); } }
        internal static Bitmap LayoutSizeSameWidth16 { get { return GetBitmap("LayoutSizeSameWidth16"); } }
        internal static Bitmap MoveToBack { get { return GetBitmap("MoveToBack"); } }
        internal static Bitmap MoveToForward { get { return GetBitmap("MoveToForward"); } }
        internal static Bitmap New { get { return GetBitmap("New"); } }
        internal static Bitmap ObjectBounds { get { return GetBitmap("ObjectBounds"); } }
        internal static Bitmap Open { get { return GetBitmap("Open"); } }
        internal static Bitmap PageProperties { get { return GetBitmap("PageProperties"); } }
        internal static Bitmap PanTool { get { return GetBitmap("PanTool"); } }
        internal static Bitmap Paste { get { return GetBitmap("Paste"); } }
        internal static Bitmap PreviewReport { get { return GetBitmap("PreviewReport"); } }
        internal static Bitmap Redo { get { return GetBitmap("Redo"); } }
        internal static Bitmap RegionZoom { get { return GetBitmap("RegionZoom"); } }
        internal static Bitmap Save { get { return GetBitmap("Save"); } }
        internal static Bitmap ScriptEditor { get { return GetBitmap("ScriptEditor"); } }
        internal static Bitmap SelectTool { get { return GetBitmap("SelectTool"); } }
        internal static Bitmap SendToBack { get { return GetBitmap("SendToBack"); } }
        internal static Bitmap ShowGrid { get { return GetBitmap("ShowGrid"); } }
        internal static Bitmap ShowHideRulers { get { return GetBitmap("ShowHideRulers"); } }
        internal static Bitmap ShowRulers { get { return GetBitmap("ShowRulers"); } }
        internal static Bitmap SnapToGrid { get { return GetBitmap("SnapToGrid"); } }
        internal static Bitmap StyleEditor16 { get { return GetBitmap("StyleEditor16"); } }
        internal static Bitmap Undo { get { return GetBitmap("Undo"); } }
        internal static Bitmap WindowsProperties16 { get { return GetBitmap("WindowsProperties16"); } }
        internal static Bitmap ZoomIn { get { return GetBitmap("ZoomIn"); } }
        internal static Bitmap ZoomOut { get { return GetBitmap("ZoomOut"); } }
        /// <summary>
        /// The lower-case properties follow the same rule: the string given to GetBitmap is the
        /// exact key. Renaming a property without changing its string still reads the old entry,
        /// and changing only the string breaks the lookup.
        /// </summary>
        internal static Bitmap backFill { get { return GetBitmap("backFill"); } }
        internal static Bitmap bold { get { return GetBitmap("bold"); } }
        internal static Bitmap bottomAlign { get { return GetBitmap("bottomAlign"); } }
        internal static Bitmap centeralign { get { return GetBitmap("centeralign"); } }
        internal static Bitmap font { get { return GetBitmap("font"); } }
        internal static Bitmap italic { get { return GetBitmap("italic"); } }
        internal static Bitmap leftalign { get { return GetBitmap("leftalign"); } }
        internal static Bitmap marginsEditor { get { return GetBitmap("marginsEditor"); } }
        internal static Bitmap midleAlign { get { return GetBitmap("midleAlign"); } }
        internal static Bitmap rightalign { get { return GetBitmap("rightalign"); } }
        internal static Bitmap style { get { return GetBitmap("style"); } }
        internal static Bitmap textFill { get { return GetBitmap("textFill"); } }
        internal static Bitmap textFormat { get { return GetBitmap("textFormat"); } }
        internal static Bitmap topAlign { get { return GetBitmap("topAlign"); } }
        internal static Bitmap underline { get { return GetBitmap("underline"); } }
        /// <summary>
        /// An image needs both a resx entry and a property here; a property without its entry just
        /// returns null.
        /// </summary>
        internal static Bitmap useStyle { get { return GetBitmap("useStyle"); } }
    }
}
