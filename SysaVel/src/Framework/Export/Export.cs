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

		/// <summary>Writes the drawing to a new file.</summary>
		public void Save(string fileName, PaintCallBack paintMethod, Vector size)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
				Save(stream, paintMethod, size);
		}

		protected static string GetAllFilesFilter()
		{
			return Language.CurrentLanguage.GetString("SysaVel.Framework.Export", "AllFilesFilter", "All files (*.*)|*.*");
		}
	}
}
