using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export.Pdf.Adapters;
using SysaVel.Reporting.Layouter;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Image=System.Drawing.Image;
using Document = SysaVel.Reporting.DOM.Document;
using PdfWriter = SysaVel.Reporting.Export.Pdf.Writer.PdfWriter;

namespace SysaVel.Reporting.Export.Pdf
{
	/// <summary>Фильтр для экспорта данных в формат Pdf.</summary>
	[ToolboxBitmap( typeof( PdfExportFilter ) )]
	public class PdfExportFilter : ExportFilter
	{
		/// <summary>
		/// Maps control types to adapter types; it is shared by every filter instance and filled in
		/// the static constructor.
		/// </summary>
		private static readonly Hashtable Adapters = new Hashtable();
		private readonly PdfExportOptions _options = new PdfExportOptions();
		private bool _reuseImage;
		
		#region Constructors

		/// <summary>
		/// Runs once for the type, registers the factory and the built-in adapters; registering
		/// again for the same control type replaces the entry.
		/// </summary>
		static PdfExportFilter()
		{
			ExportFilters.Add( PdfExportFilterFactory.Factory );
			lock( Adapters )
			{
				RegisterAdapter( typeof( ReportControl ), typeof( ReportControlPdfAdapter ) );
				RegisterAdapter( typeof( Box ), typeof( BoxPdfAdapter ) );
				RegisterAdapter( typeof( SysaVel.Reporting.DOM.TextBox ), typeof( TextBoxPdfAdapter ) );
				RegisterAdapter( typeof( Picture ), typeof( PicturePdfAdapter ) );
				RegisterAdapter( typeof( Shape ), typeof( ShapePdfAdapter ) );
				RegisterAdapter( typeof( AdvancedText ), typeof ( AdvancedTextPdfAdapter ) );
			}
		}

		/// <summary>
		/// Создает новый экземпляр <see cref="PdfExportFilter"></see>.
		/// </summary>
		public PdfExportFilter()
		{
			// These defaults match the DefaultValue attributes on the properties.
			_options.ImageQuality = 100;
			_options.ImageResolution = 96;
			_options.KeepOriginalImageResolutionAndQuality = true;
		}

		/// <summary>
		/// Создает новый экземпляр <see cref="PdfExportFilter"></see>.
		/// </summary>
		/// <param name="container">Контейнер, в который добавляется фильтр.</param>
		public PdfExportFilter( IContainer container ) : this()
		{
			container.Add( this );
		}

		#endregion
		#region Properties

		/// <summary>
		/// Возвращает или устанавливает значение, показывающее, нужно ли использовать сжатие Flate.
		/// </summary>
		/// <value>
		/// Значение <b>true</b>, если нужно использовать сжатие Flate;
		/// <b>false</b> - иначе.
		/// </value>
		[Category( "Filter Options" )]
		[DefaultValue( false )]
		public bool Compress
		{
			get { return _options.Compress; }
			set { _options.Compress = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает значение, показывающее, нужно ли внедрять шрифты в документ.
		/// </summary>
		/// <value>
		/// Значение <b>true</b>, если нужно внедрять шрифты в документ;
		/// <b>false</b> - иначе.
		/// </value>
		[DefaultValue( true )]
		[Category( "Filter Options" )]
		public bool EmbedFonts
		{
			get { return _options.EmbedFonts; }
			set { _options.EmbedFonts = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает значение, показывающее, нужно ли использовать частные символы при кодировании шрифтов.
		/// </summary>
		/// <value>
		/// Значение <b>true</b>, если нужно использовать частные символы при
		/// кодировании шрифтов; <b>false</b> - иначе.
		/// </value>
		[Category( "Filter Options" )]
		[DefaultValue( true )]
		public bool EmbedPrivateCharacters
		{
			get { return _options.EmbedPrivateCharacters; }
			set { _options.EmbedPrivateCharacters = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает разрешение графических объектов.
		/// </summary>
		/// <value>Разрешение графических объектов в пикселах на дюйм.</value>
		[Category( "Filter Options" )]
		[DefaultValue( 96 )]
		public int ImageResolution
		{
			get { return _options.ImageResolution; }
			set { _options.ImageResolution = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает качество сохранения графических объектов.
		/// </summary>
		/// <value>Значение в промежутке [0, 100], где 100 - наилучшее качество.</value>
		[Category( "Filter Options" )]
		[DefaultValue( 100 )]
		public int ImageQuality
		{
			get { return _options.ImageQuality; }
			set { _options.ImageQuality = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает значение, показывающее, нужно ли сохранять изначальные
		/// параметры графических объектов.
		/// </summary>
		/// <value>
		/// Значение <b>true</b>, если нужно сохранять разрешение и качество графических объектов;
		/// <b>false</b> - иначе.
		/// </value>
		/// <remarks>
		/// <para>
		/// Если данное свойство имеет значение <b>false</b>, то разрешение и качество встраиваемых
		/// графических объектов будут определяться значениями свойств <see cref="ImageResolution"/>
		/// и <see cref="ImageQuality"/>. Если же оно имеет значение <b>true</b>, то сохранятся
		/// исходные разрешение и качество графических объектов, а значения свойств <see cref="ImageResolution"/> и
		/// <see cref="ImageQuality"/> - не принимаются во внимание.
		/// </para>
		/// </remarks>
		[DefaultValue( true )]
		[Category( "Filter Options" )]
		public bool KeepOriginalImageResolutionAndQuality
		{
			get { return _options.KeepOriginalImageResolutionAndQuality; }
			set { _options.KeepOriginalImageResolutionAndQuality = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает уровень защиты документа.
		/// </summary>
		[Category( "Filter Options" )]
		[DefaultValue( SecurityLevel.None )]
		public SecurityLevel SecurityLevel
		{
			get { return _options.SecurityLevel; }
			set { _options.SecurityLevel = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает значение, указывающее, разрешено ли печатать документ.
		/// </summary>
		/// <value>
		/// <b>true</b>, если печатать документ разрешено; иначе - <b>false</b>.
		/// </value>
		[DefaultValue( false )]
		[Category( "Filter Options" )]
		public bool AllowPrinting
		{
			get { return _options.AllowPrinting; }
			set { _options.AllowPrinting = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает значение, указывающее, разрешено ли добавлять комментарии в документ.
		/// </summary>
		/// <value>
		/// <b>true</b>, если добавлять комментарии в документ разрешено; иначе - <b>false</b>.
		/// </value>
		[Category( "Filter Options" )]
		[DefaultValue( false )]
		public bool AllowCommenting
		{
			get { return _options.AllowCommenting; }
			set { _options.AllowCommenting = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает значение, указывающее, разрешено ли изменять документ.
		/// </summary>
		/// <value>
		/// <b>true</b>, если изменять документ разрешено; иначе - <b>false</b>.
		/// </value>
		[DefaultValue( false )]
		[Category( "Filter Options" )]
		public bool AllowChangingDocument
		{
			get { return _options.AllowChangingDocument; }
			set { _options.AllowChangingDocument = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает значение, указывающее, разрешено ли копировать
		/// содержимое документа.
		/// </summary>
		/// <value>
		/// <b>true</b>, если копировать содержимое документа разрешено; иначе - <b>false</b>.
		/// </value>
		[Category( "Filter Options" )]
		[DefaultValue( false )]
		public bool AllowCopyingContent
		{
			get { return _options.AllowCopyingContent; }
			set { _options.AllowCopyingContent = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает пользовательский пароль для документа.
		/// </summary>
		/// <value>Пароль для просмотра документа.</value>
		/// <remarks>
		/// Пользовательский пароль используется для открытия документа, в котором при помощи
		/// паролей устанавливался запрет на печать, модификацию и т.п. операции (иначе, если
		/// для документа установлен только владельческий пароль, будет использован пустой пароль
		/// для открытия документа).
		/// </remarks>
		[DefaultValue( "" )]
		[Category( "Filter Options" )]
		public string UserPassword
		{
			get { return _options.UserPassword; }
			set { _options.UserPassword = value; }
		}

		/// <summary>
		/// Возвращает или устанавливает владельческий пароль для документа.
		/// </summary>
		/// <value>Пароль для открытия документа, в котором отключены некоторые операции.</value>
		[Category( "Filter Options" )]
		[DefaultValue( "" )]
		public string ChangePermissionsPassword
		{
			get { return _options.ChangePermissionsPassword; }
			set { _options.ChangePermissionsPassword = value; }
		}

		/// <summary>
		/// Возвращает или задает диапазон печатаемых страниц (например, 1-5,7,9,11-15).
		/// </summary>
		[DefaultValue( "" )]
		[Category( "Filter Options" )]
		public string PagesRange
		{
			get { return _options.PagesRange; }
			set
			{
				// The base class keeps its own copy, so both must be set for page selection and
				// the options to agree.
				base.PagesRange = value;
				_options.PagesRange = value;
			}
		}

		/// <summary>
		/// Возвращает значение, указывающее, что графический ресурс будет использован применительно к
		/// нескольким изображениям.
		/// </summary>
		/// <value>
		/// <b>true</b>, если графический ресурс можно использовать применительно к нескольким
		/// изображениям; <b>false</b> - иначе.
		/// </value>
		[DefaultValue( true )]
		[Category( "Filter Options" )]
		public bool ReuseImage
		{
			get { return _reuseImage; }
			set { _reuseImage = value; }
		}
		#endregion

		protected override void ExportDocument( Document document, string fileName )
		{
			// The file is created or overwritten, and closed after writing (the PDF writer leaves it open).
			using( FileStream stream = new FileStream( fileName, FileMode.Create, FileAccess.Write) )
				ExportDocument( document, stream );
		}

		/// <summary>
		/// The writer setup, including encryption and compression, must come before the document is
		/// opened, since it affects how the file is written.
		/// </summary>
		protected override void ExportDocument( Document document, Stream stream )
		{
			iTextSharp.text.Document pdfDocument = new iTextSharp.text.Document();
			PdfWriter writer = new PdfWriter();
			writer.Writer = iTextSharp.text.pdf.PdfWriter.GetInstance( pdfDocument, stream );
			// A memory stream stays open after the document is closed so the caller can still read
			// it; other streams are closed with the document.
			if( stream is MemoryStream )
				writer.Writer.CloseStream = false;
			writer.Writer.PdfVersion = iTextSharp.text.pdf.PdfWriter.VERSION_1_6;
			writer.Writer.ViewerPreferences = iTextSharp.text.pdf.PdfWriter.PageLayoutOneColumn;
			// Encryption applies only for the two RC4 levels; any other level writes the file
			// without encryption.
			if( SecurityLevel == SecurityLevel.Low40RC4 )
				writer.Writer.SetEncryption( false, _options.UserPassword,
					_options.ChangePermissionsPassword, GetDocumentPermissions() );
			if( SecurityLevel == SecurityLevel.High128RC4 )
				writer.Writer.SetEncryption( true, _options.UserPassword,
					_options.ChangePermissionsPassword, GetDocumentPermissions() );
			if( _options.Compress )
				writer.Writer.SetFullCompression();
			else
				writer.Writer.CompressionLevel = iTextSharp.text.pdf.PdfStream.NO_COMPRESSION;
			pdfDocument.AddTitle( document.Title );
			pdfDocument.AddKeywords( document.Description );
			pdfDocument.Open();
			foreach( Page page in SelectPages(document.Pages) )
			{
				// Page size and margins must be set before NewPage, because they take effect on
				// the next page; each is rounded to whole points.
				pdfDocument.SetPageSize( new iTextSharp.text.Rectangle(
					(float)Math.Round(Unit.Convert( page.Size.Width, Unit.InternalUnit, Unit.Point )),
					(float)Math.Round(Unit.Convert( page.Size.Height, Unit.InternalUnit, Unit.Point ))) );
				pdfDocument.SetMargins(
					(float)Math.Round(Unit.Convert(page.Margins.Left, Unit.InternalUnit, Unit.Point)),
					(float)Math.Round(Unit.Convert(page.Margins.Right, Unit.InternalUnit, Unit.Point)),
					(float)Math.Round(Unit.Convert(page.Margins.Top, Unit.InternalUnit, Unit.Point)),
					(float)Math.Round(Unit.Convert(page.Margins.Bottom, Unit.InternalUnit, Unit.Point)));
				pdfDocument.NewPage();
				//для обновления контентБайт, иначе вырисовка происходит раньше определения шрифтов (подчеркивание и его толщина)
				pdfDocument.Add( new Paragraph(" ") );
				foreach( ReportControl control in page.Controls )
				{
					// Adapters are disposed after each control even when rendering throws.
					using( PdfAdapter adapter = CreateAdapter( control ) )
					{
						// A control with no matching adapter type would already fail inside
						// CreateAdapter, so this check guards only against a null result.
						if( adapter != null )
							adapter.Render( writer, _options );
					}
				}
				// Each page ends with NewPage so the next page picks up its own size and margins.
				pdfDocument.NewPage();
			}
			pdfDocument.Close();
		}

		/// <summary>
		/// Builds the permission bits for encryption; when nothing is allowed it returns zero, so
		/// readers get no printing, copying, commenting or editing.
		/// </summary>
		private int GetDocumentPermissions()
		{
			int permissions = 0;

			if( AllowPrinting )
				permissions |= iTextSharp.text.pdf.PdfWriter.AllowPrinting |
					iTextSharp.text.pdf.PdfWriter.AllowDegradedPrinting;
			if( AllowCopyingContent )
				permissions |= iTextSharp.text.pdf.PdfWriter.AllowCopy;
			if( AllowCommenting )
				permissions |= iTextSharp.text.pdf.PdfWriter.AllowModifyAnnotations;
			if( AllowChangingDocument )
				permissions |= iTextSharp.text.pdf.PdfWriter.AllowModifyContents;
			return permissions;
		}

		/// <summary>
		/// Возвращает соответствующую фабрику для данного фильтра.
		/// </summary>
		/// <remarks>
		/// Данный метод нужен для того, чтобы при переносе <see cref="PdfExportFilter"/> в панель
		/// компонентов стандартный компонент был заменен <see cref="PdfExportFilter"/>, работающим
		/// непосредственно с формой отчёта.
		/// </remarks>
		public override ExportFilterFactory GetFactory()
		{
			return PdfExportFilterFactory.Factory;
		}

		/// <summary>
		/// Регистрирует новый адаптер для заданного отчетного контрола.
		/// </summary>
		/// <param name="controlType">
		/// Тип отчетного контрола, для которого выполняется экспорт в pdf.
		/// </param>
		/// <param name="adapterType">
		/// Тип адаптера, который будет заниматься корректным экспортом отчетного контрола <paramref name="controlType"/>.
		/// </param>
		/// <exception cref="ArgumentNullException">
		/// Передан пустой указатель <paramref name="controlType"/>.
		/// </exception>
		public static void RegisterAdapter( Type controlType, Type adapterType )
		{
			// Remove before Add lets an existing registration be replaced, since Hashtable.Add
			// throws on a duplicate key.
			Adapters.Remove( controlType );
			Adapters.Add( controlType, adapterType );
		}

		/// <summary>
		/// Walks up the base types, so the closest registered ancestor wins; an AdvancedText finds
		/// its own adapter before that of Box or ReportControl. Returns null when nothing up to
		/// object is registered.
		/// </summary>
		public static Type FindAdapterType( Type type )
		{
			while( type != typeof( object ) )
			{
				if( Adapters.ContainsKey( type ) )
					return ( Type )Adapters[type];
				type = type.BaseType;
			}
			return ( null );
		}

		/// <summary>
		/// Every adapter type must have a public constructor taking a single ReportControl.
		/// </summary>
		public static PdfAdapter CreateAdapter( ReportControl control )
		{
			Type adapterType = FindAdapterType(control.GetType());
			System.Reflection.ConstructorInfo ci = adapterType.GetConstructor( new Type[] {typeof( ReportControl )} );
			return ( PdfAdapter )ci.Invoke( new object[] {control} );
		}

		/// <summary>
		/// Отображает окно диалога.
		/// </summary>
		/// <returns>
		/// Одно из значений <see cref="T:System.Windows.Forms.DialogResult"/>. Значение по умолчанию - Cancel.
		/// </returns>
		/// <exception cref="T:System.ComponentModel.Win32Exception">
		/// Не была найдена поддержка Windows dialog.
		/// </exception>
		public override DialogResult ShowDialog()
		{
			PdfOptionsDialog dlg = new PdfOptionsDialog( _options );
			return dlg.ShowDialog();
		}
	}
}
