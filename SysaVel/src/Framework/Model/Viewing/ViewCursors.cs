using System.Windows.Forms;

namespace SysaVel.Framework.Model.Viewing
{
	/// <summary>The cursors the view tools show (the standard ones; the library ships no cursor files).</summary>
	public static class ViewCursors
	{
		public static Cursor ZoomOut
		{
			get { return Cursors.Cross; }
		}

		public static Cursor DynamicZoom
		{
			get { return Cursors.SizeNS; }
		}

		public static Cursor SizeAll
		{
			get { return Cursors.SizeAll; }
		}
	}
}
