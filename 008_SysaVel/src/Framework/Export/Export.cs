using System.IO;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;

namespace SysaVel.Framework.Export
{
	/// <summary>
	/// Saves a drawing in a file format: the caller's paint method draws on the graphic stream
	/// that the format provides.
	/// </summary>
	public abstract class Export
	{
		/// <summary>Draws the content on the stream.</summary>
		public delegate void PaintCallBack(GraphicStream stream);

		/// <summary>The filter string for a save-file dialog.</summary>
		public abstract string Filter { get; }

		/// <summary>The name of the format.</summary>
		public abstract string Description { get; }

		/// <summary>Saves what paintMethod draws on a page of the given size (document units).</summary>
		public abstract void Save(Stream stream, PaintCallBack paintMethod, Vector size);

		protected static string GetAllFilesFilter()
		{
			return Language.CurrentLanguage.GetString("SysaVel.Framework.Export", "AllFilesFilter", "All files (*.*)|*.*");
		}
	}
}
