/*
 * Every property passes its own name to Get. The first read of a name builds the bitmap, draws its
 * outline and stores it in the shared dictionary. Each later read of that name returns the same
 * object.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SysaVel.Instrumentation.Properties
{
	/// <summary>
	/// The images of the gauge designer's menus and tool bars. The image files are not in the
	/// project, so each is a blank 16x16 placeholder (one instance per name).
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Entries are never removed, so each bitmap lives as long as the process. All callers
		/// share this one cache.
		/// </summary>
		private static readonly Dictionary<string, Bitmap> images = new Dictionary<string, Bitmap>();

		/// <summary>
		/// The lookup uses the default ordinal string comparer, so keys are case-sensitive: "Copy"
		/// and "copy" would produce two separate bitmaps.
		/// </summary>
		private static Bitmap Get(string name)
		{
			Bitmap image;
			if (!images.TryGetValue(name, out image))
			{
				// The 13x13 rectangle at (1,1) covers pixels 1 through 14. That leaves a one-pixel
				// empty margin on every side of the 16-pixel image.
				image = new Bitmap(16, 16);
				// Only the Graphics is disposed. The bitmap stays cached and is handed to every
				// caller, so no caller may dispose it.
				using (Graphics g = Graphics.FromImage(image))
					g.DrawRectangle(SystemPens.ControlDark, 1, 1, 13, 13);
				images[name] = image;
			}
			return image;
		}

		/// <summary>
		/// Repeated reads return one shared instance. For example, the New menu item and the New
		/// tool button both hold the same bitmap.
		/// </summary>
		internal static Bitmap ActualSize { get { return Get("ActualSize"); } }
		internal static Bitmap BringBack16 { get { return Get("BringBack16"); } }
		internal static Bitmap BringToFront { get { return Get("BringToFront"); } }
		internal static Bitmap CheckScript { get { return Get("CheckScript"); } }
		internal static Bitmap Copy { get { return Get("Copy"); } }
		internal static Bitmap Cut { get { return Get("Cut"); } }
		internal static Bitmap Delete { get { return Get("Delete"); } }
		internal static Bitmap DynamicZoom { get { return Get("DynamicZoom"); } }
		internal static Bitmap FillSmall { get { return Get("FillSmall"); } }
		internal static Bitmap MoveToBack { get { return Get("MoveToBack"); } }
		internal static Bitmap MoveToForward { get { return Get("MoveToForward"); } }
		internal static Bitmap New { get { return Get("New"); } }
		internal static Bitmap Open { get { return Get("Open"); } }
		internal static Bitmap PanInstrument { get { return Get("PanInstrument"); } }
		internal static Bitmap Paste { get { return Get("Paste"); } }
		internal static Bitmap Redo { get { return Get("Redo"); } }
		internal static Bitmap RegionZoom { get { return Get("RegionZoom"); } }
		internal static Bitmap Save { get { return Get("Save"); } }
		internal static Bitmap SelectTool { get { return Get("SelectTool"); } }
		internal static Bitmap ShowGrid { get { return Get("ShowGrid"); } }
		internal static Bitmap ShowRulers { get { return Get("ShowRulers"); } }
		internal static Bitmap Smooth16 { get { return Get("Smooth16"); } }
		internal static Bitmap SnapToGrid { get { return Get("SnapToGrid"); } }
		internal static Bitmap TestTool { get { return Get("TestTool"); } }
		internal static Bitmap Undo { get { return Get("Undo"); } }
		internal static Bitmap VisibleSmall { get { return Get("VisibleSmall"); } }
		internal static Bitmap Wizard { get { return Get("Wizard"); } }
		internal static Bitmap ZoomIn { get { return Get("ZoomIn"); } }
		internal static Bitmap ZoomOut { get { return Get("ZoomOut"); } }
		internal static Bitmap inactive { get { return Get("inactive"); } }
		internal static Bitmap stroke { get { return Get("stroke"); } }

	}
}
