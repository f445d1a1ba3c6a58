/*
 * Saves a designer form's bounds and maximized state under a per-user registry key named after the
 * form's type, and applies them again when the form loads. SaveSettings writes an
 * "x,y,width,height" string and the window state's name, and LoadSettings reads them back,
 * ignoring anything malformed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace SysaVel.Framework.Windows.Forms.DesignSession
{
	/// <summary>
	/// Keeps a designer window's place and size between sessions, in the application's user
	/// registry key (DesignerFormSettings\the form's type).
	/// </summary>
	public static class UserSettingsManager
	{
		/// <summary>
		/// Reading opens an existing key and gives null when it is absent, while writing creates
		/// the key. Any registry error also gives null, and both callers then do nothing.
		/// </summary>
		private static RegistryKey OpenKey(Form form, bool write)
		{
			string path = "DesignerFormSettings\\" + form.GetType().FullName;
			try
			{
				return write ? Application.UserAppDataRegistry.CreateSubKey(path) : Application.UserAppDataRegistry.OpenSubKey(path);
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static void LoadSettings(Form form)
		{
			using (RegistryKey key = OpenKey(form, false))
			{
				if (key == null)
					return;
				object bounds = key.GetValue("Bounds");
				object state = key.GetValue("WindowState");
				if (bounds is string)
				{
					string[] parts = ((string)bounds).Split(',');
					int x, y, w, h;
					// Bounds apply only as four whole numbers with width and height over 100. For
					// example, "10,20,800,600" is restored, while "10,20,50,600" is ignored.
					if (parts.Length == 4 && int.TryParse(parts[0], out x) && int.TryParse(parts[1], out y) && int.TryParse(parts[2], out w) && int.TryParse(parts[3], out h)
						&& w > 100 && h > 100)
					{
						// The manual start position keeps the form's own start placement from
						// overriding the saved location.
						form.StartPosition = FormStartPosition.Manual;
						form.Bounds = new Rectangle(x, y, w, h);
					}
				}
				// Only the maximized state is restored, so a form saved minimized opens normal.
				if (state is string && (string)state == FormWindowState.Maximized.ToString())
					form.WindowState = FormWindowState.Maximized;
			}
		}

		public static void SaveSettings(Form form)
		{
			using (RegistryKey key = OpenKey(form, true))
			{
				if (key == null)
					return;
				// When the form is maximized or minimized, RestoreBounds holds its normal-state
				// rectangle, so the saved bounds are always the ones to return to.
				Rectangle r = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
				key.SetValue("Bounds", r.X + "," + r.Y + "," + r.Width + "," + r.Height);
				key.SetValue("WindowState", form.WindowState.ToString());
			}
		}
	}
}
