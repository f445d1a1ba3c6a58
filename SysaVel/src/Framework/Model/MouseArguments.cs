using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using View = SysaVel.Framework.Model.Viewing.View;

namespace SysaVel.Framework.Model
{
	/// <summary>A mouse event in view units, with the view it happened in when known.</summary>
	public class MouseArguments
	{
		private readonly double x, y;
		private readonly MouseButtons button;
		private readonly int clicks, delta;
		private readonly bool ctrl, alt, shift;
		private readonly View view;

		public MouseArguments(double x, double y, MouseButtons button, int clicks, int delta, bool ctrl, bool alt, bool shift)
			: this(x, y, button, clicks, delta, ctrl, alt, shift, null)
		{
		}

		public MouseArguments(double x, double y, MouseButtons button, int clicks, int delta, bool ctrl, bool alt, bool shift, View view)
		{
			this.x = x;
			this.y = y;
			this.button = button;
			this.clicks = clicks;
			this.delta = delta;
			this.ctrl = ctrl;
			this.alt = alt;
			this.shift = shift;
			this.view = view;
		}

		public double X { get { return x; } }
		public double Y { get { return y; } }
		public MouseButtons Button { get { return button; } }
		public int Clicks { get { return clicks; } }
		/// <summary>The wheel rotation as the frame reports it: positive away from the user.</summary>
		public int Delta { get { return delta; } }
		public bool Ctrl { get { return ctrl; } }
		public bool Alt { get { return alt; } }
		public bool Shift { get { return shift; } }
		public View View { get { return view; } }

		/// <summary>The position in the element's own coordinates.</summary>
		public Vector GetPosition(IElement element)
		{
			return view.ToElement(element, new Vector(x, y));
		}
	}

	/// <summary>A key event as the tools see it.</summary>
	public class KeyboardArguments
	{
		private readonly Keys key;
		private readonly bool ctrl, alt, shift;

		public KeyboardArguments(KeyEventArgs e)
		{
			key = e.KeyCode;
			ctrl = e.Control;
			alt = e.Alt;
			shift = e.Shift;
		}

		public Keys Key { get { return key; } }
		public bool Ctrl { get { return ctrl; } }
		public bool Alt { get { return alt; } }
		public bool Shift { get { return shift; } }
	}
}
