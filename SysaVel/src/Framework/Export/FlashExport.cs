using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Writers.Flash;

namespace SysaVel.Framework.Export
{	
	#region class FlashExport
	/// <summary>
	/// Экспортер отчетов во Flash.
	/// </summary>
	public class FlashExport: Export
	{
		/// <summary>
		/// Возвращает строку фильтра для диалога сохранения файла
		/// </summary>
		public override string Filter
		{
			get
			{	
				// The localized Flash pattern comes first and the all-files pattern follows after
				// a pipe, so the dialog offers .swf as its default type.
				return Language.CurrentLanguage.GetString("SysaVel.Framework.Export", "FlashFilesFilter", "Flash files (*.swf)|*.swf")+"|"+GetAllFilesFilter();	
			}
		}
		
		/// <summary>
		/// Возвращает строку description
		/// </summary>
		public override string Description
		{
			get 
			{
				return Language.CurrentLanguage.GetString("SysaVel.Framework.Export", "FlashFormat", "SWF - Macromedia Flash 6.0");
			}
		}
		
		/// <summary>
		/// Сохраняет в поток в формате Flash.
		/// </summary>
		/// <param name="stream">Поток для сохранения</param>
		/// <param name="paintMethod">Делегат, содержащий метод, который необходимо использовать для отрисовки</param>
		/// <param name="size">Размер бумаги в пикселях</param>
		public override void Save(System.IO.Stream stream, Export.PaintCallBack paintMethod, Vector size)
		{
			System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
			
			// The Flash stream writes through the same writer, so it must be flushed before the
			// writer is.
			GraphicStream gs = new FlashStream(writer, size);
			paintMethod(gs);
			// Flush the graphic stream first, then the writer, so buffered drawing output reaches
			// the stream.
			gs.Flush();
			
			writer.Flush();
		}
	}
	#endregion
}
