// Stands in for the Krypton navigator page (ComponentFactory.Krypton.Navigator): a panel with the
// texts, image and unique name under which the docking manager shows it, and its flags.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Navigator
{
	[Flags]
	public enum KryptonPageFlags
	{
		None = 0,
		AllowPageDrag = 1,
		DockingAllowAutoHidden = 2,
		DockingAllowDocked = 4,
		DockingAllowFloating = 8,
		DockingAllowWorkspace = 16,
		DockingAllowClose = 32,
		All = AllowPageDrag | DockingAllowAutoHidden | DockingAllowDocked | DockingAllowFloating | DockingAllowWorkspace | DockingAllowClose
	}

	public class KryptonPage : Panel
	{
		private KryptonPageFlags _flags = KryptonPageFlags.All;
		private string _textTitle = "Page", _textDescription = "";

		public KryptonPage()
		{
			UniqueName = Guid.NewGuid().ToString("N");
			Text = "Page";
		}

		/// <summary>Raised when the page's texts or image change, so the container showing it follows.</summary>
		internal event EventHandler Changed;

		public string TextTitle { get { return _textTitle; } set { _textTitle = value ?? ""; OnChanged(); } }
		public string TextDescription { get { return _textDescription; } set { _textDescription = value ?? ""; OnChanged(); } }

		private Image _imageSmall;
		public Image ImageSmall { get { return _imageSmall; } set { _imageSmall = value; OnChanged(); } }

		public string UniqueName { get; set; }

		public KryptonPageFlags Flags { get { return _flags; } }

		public void SetFlags(KryptonPageFlags flags) { _flags |= flags; }

		public void ClearFlags(KryptonPageFlags flags) { _flags &= ~flags; }

		public bool AreFlagsSet(KryptonPageFlags flags) { return (_flags & flags) == flags; }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			OnChanged();
		}

		private void OnChanged()
		{
			EventHandler h = Changed;
			if (h != null) h(this, EventArgs.Empty);
		}
	}
}
