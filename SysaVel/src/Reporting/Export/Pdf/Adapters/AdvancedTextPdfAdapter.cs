/*
 * Renders an AdvancedText control into the PDF by letting the control's formatted text drive the
 * nested builder through IFormattedTextBuilder callbacks. RenderContent works out the layout area
 * inside the margins and starts the build. The builder turns each paragraph into an iTextSharp
 * Paragraph, collects them all in one table cell and, at EndBuild, writes that cell as a
 * one-column table at the control's place on the page, clipped to its rectangle. NewParagraph has
 * to run before OutText, NewLine or EndParagraph, because they work on the paragraph it creates.
 * Text is measured with GDI+, not with iTextSharp.
 */
using System;
using System.Drawing;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export.Pdf.Writer;
using SysaVel.Reporting.Layouter;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Text;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Font = System.Drawing.Font;
using Color = System.Drawing.Color;
using PdfWriter = SysaVel.Reporting.Export.Pdf.Writer.PdfWriter;

namespace SysaVel.Reporting.Export.Pdf.Adapters
{
	/// <summary>
	/// Компонент, инкапсулирующий логику по выводу контрола <see cref="AdvancedText"/> в pdf-документ.
	/// </summary>
	/// <seealso cref="BoxPdfAdapter"/>
	/// <seealso cref="PdfAdapter"/>
	public class AdvancedTextPdfAdapter : BoxPdfAdapter
	{
		/// <summary>
		/// Инициализирует новый экземпляр <see cref="AdvancedTextPdfAdapter"/>.
		/// </summary>
		/// <param name="control">Отчетный контрол <see cref="AdvancedText"/>, для которого создается адаптер.</param>
		public AdvancedTextPdfAdapter( ReportControl control ) : base( control ) { }

		/// <summary>
		/// Выводит содержимое контрола в pdf-документ.
		/// </summary>
		/// <param name="writer">Объект, осуществляющий запись в pdf-документ.</param>
		/// <param name="options">Опции pdf-вывода.</param>
		public override void RenderContent( PdfWriter writer, PdfExportOptions options )
		{
			var advancedText = _control as AdvancedText;
			if( advancedText != null )
			{
				var formattedText = advancedText.GetFormattedText();

				VectorRectangle bounds;
				// If the angle is a multiple of 180 the text lies along the control's width; any
				// other angle swaps width and height. For example, a 200×100 control with margins
				// of 10 on every side at 90° gets bounds 80 wide and 180 tall.
				if( advancedText.Angle % 180 == 0 )
				{
					bounds = new VectorRectangle(
						0,
						0,
						advancedText.Size.Width - advancedText.Margins.Left - advancedText.Margins.Right,
						advancedText.Size.Height - advancedText.Margins.Bottom - advancedText.Margins.Top
						);
				}
				else
				{
					bounds = new VectorRectangle(
						0,
						0,
						advancedText.Size.Height - advancedText.Margins.Bottom - advancedText.Margins.Top,
						advancedText.Size.Width - advancedText.Margins.Left - advancedText.Margins.Right
						);
				}

				var builder = new PdfFormattedTextBuilder( writer, advancedText, options );
				formattedText.Build( builder, bounds );
			}
		}

		#region Nested type: PdfFormattedTextBuilder

		private class PdfFormattedTextBuilder : IFormattedTextBuilder
		{
			private AdvancedText _control;

			private iTextSharp.text.pdf.PdfWriter _writer;
			private iTextSharp.text.Paragraph _curParagraph;
			private iTextSharp.text.pdf.PdfContentByte _contentByte;
			private iTextSharp.text.pdf.PdfDocument _document;
			private FontUtilities _fontUtilities;
			/// <summary>
			/// This one cell collects every paragraph of the control, and EndBuild writes it as the
			/// table's only cell.
			/// </summary>
			private PdfPCell _cell = new PdfPCell();
			private bool _isFirstLine;
			private bool _prevLineIsBreak;
			
			public PdfFormattedTextBuilder( PdfWriter pdfWriter, AdvancedText control, PdfExportOptions options )
			{
				_writer = pdfWriter.Writer;
				_contentByte = _writer.DirectContent;
				_document = _contentByte.PdfDocument;
			    _control = control;
			    _fontUtilities = new FontUtilities(options, pdfWriter.FontFactory);

				_fontUtilities.ClearFontCache();
			}

			public void OutText( string text, TextStyle style, TextMetric metric, double shift )
			{
				// Only this overload clears the break flag; the five-argument overload ignores the
				// format and leaves the flag as it is.
				OutText( text, style, metric, shift, null );
				_prevLineIsBreak = false;
			}

			public void OutText( string text, TextStyle style, TextMetric metric, double shift, StringFormat format )
			{
				Font font;
				// Underline is not part of the GDI font, so it is added to the style flags of a
				// new Font built from the base font.
				if (style.Underline == FontStyleMode.On)
				{
					System.Drawing.FontStyle fontStyle = style.Font.GetFont().Style;
					fontStyle |= System.Drawing.FontStyle.Underline;
					font = new Font(style.Font.GetFont(), fontStyle);
				}
				else
				{
					font = style.Font.GetFont();
				}
				_curParagraph.Add( _fontUtilities.GetPhrases( text, font, new iTextSharp.text.BaseColor( style.TextColor.ToArgb() ) ) );
			}

			public void OutLine( Color color, double width, double startX, double endX, double y )
			{
			}

			public void NewParagraph( ParagraphStyle style )
			{
				_curParagraph = new iTextSharp.text.Paragraph();
				// Leading is 0 fixed plus 1.15 times the font size.
				_curParagraph.SetLeading( 0, 1.15f );
				// Any other alignment value keeps the paragraph's default alignment.
				switch( style.Alignment )
				{
					case ParagraphAlignment.Center:
						_curParagraph.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
						break;
					case ParagraphAlignment.Justify:
						_curParagraph.Alignment = iTextSharp.text.Element.ALIGN_JUSTIFIED;
						break;
					case ParagraphAlignment.Left:
						_curParagraph.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
						break;
					case ParagraphAlignment.Right:
						_curParagraph.Alignment = iTextSharp.text.Element.ALIGN_RIGHT;
						break;
				}
			}

			public void NewLine( Vector startPoint, TextMetric lineMetric )
			{
				// This branch runs on a hard break, or on the first line after a break; && binds
				// before ||. The newline goes onto the last chunk. An empty paragraph instead gets
				// a newline chunk in the control's font, in black.
				if (lineMetric.IsBreak || _prevLineIsBreak && _isFirstLine)
				{
					if (_curParagraph.Count > 0)
						((Chunk)_curParagraph[_curParagraph.Count - 1]).Append("\n");
					else
						_curParagraph.Add(new Chunk('\n', _fontUtilities.GetFont(_control.Font.FamilyName, (float)_control.Font.Size, _control.Font.GetFont().Style, new iTextSharp.text.BaseColor(0, 0, 0))));
					_prevLineIsBreak = lineMetric.IsBreak;
				}
				else if (_curParagraph.Count > 0)
					if (_curParagraph.Alignment != iTextSharp.text.Element.ALIGN_JUSTIFIED)
						((Chunk)_curParagraph[_curParagraph.Count - 1]).Append("\n");
					else
						((Chunk)_curParagraph[_curParagraph.Count - 1]).Append("          ");
				// The flag stays false until StartParagraph sets it again.
				_isFirstLine = false;
			}

			public TextMetric GetTextMetric( string text, TextStyle style )
			{
				// Measures with a 100×100 bitmap at 96 dpi in Document units (1/300 inch), through
				// the same GDI+ builder. The metrics therefore match GDI+ layout, not the PDF
				// fonts.
				using( var bitmap = new Bitmap( 100, 100 ) )
				{
					bitmap.SetResolution( 96, 96 );

					using( var graphics = Graphics.FromImage( bitmap ) )
					{
						graphics.PageUnit = GraphicsUnit.Document;
						graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault; //для точного определения размера текста

						var builder = new GDIPlusFormattedTextBuilder( graphics );
						return builder.GetTextMetric( text, style );
					}
				}
			}

			public void StartParagraph()
			{
				_isFirstLine = true;
			}

			public void EndParagraph()
			{
				if( _curParagraph.Count > 0 )
				{
					// An empty paragraph is skipped, and so is one made of a single newline chunk.
					if (_curParagraph.Count != 1 || string.Compare(((Chunk)_curParagraph[0]).Content, "\n") != 0)
						_cell.AddElement( _curParagraph );
				}
			}

			public void StartBuild() {}
			public void EndBuild()
			{
				float x = (float)Unit.Convert(_control.Location.X, Unit.InternalUnit, Unit.Point);
                // PDF coordinates start at the bottom-left corner, so the top edge is the page
                // height minus the control's Y.
                float y = _document.PageSize.Height - (float)Unit.Convert(_control.Location.Y, Unit.InternalUnit, Unit.Point);
				float width = (float)Unit.Convert(_control.Size.Width, Unit.InternalUnit, Unit.Point);
				float height = (float)Unit.Convert(_control.Size.Height, Unit.InternalUnit, Unit.Point);
				
				PdfPTable table = new PdfPTable(1);
				// A zero or negative width is raised to float.Epsilon, so the locked table width
				// is always positive.
				table.TotalWidth = width > float.Epsilon ? width : float.Epsilon;
                table.LockedWidth = true;

				_cell.Border = PdfPCell.NO_BORDER;
				if ( _control.RightToLeft )
				    _cell.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_RTL;
				else
                    _cell.RunDirection = iTextSharp.text.pdf.PdfWriter.RUN_DIRECTION_LTR;
                _cell.UseAscender = true;
		        _cell.UseDescender = true;

                _cell.Rotation = -_control.Angle;
                // The base padding is 1 pt (2 pt on the right), and each margin, converted to
                // points, is added on top of it.
                _cell.Padding = 1.0F;
                _cell.PaddingRight = 2.0F;
                if ( !_control.Margins.IsEmpty )
                {
                    _cell.PaddingLeft += (float)Unit.Convert( _control.Margins.Left, Unit.InternalUnit, Unit.Point );
                    _cell.PaddingRight += (float)Unit.Convert( _control.Margins.Right, Unit.InternalUnit, Unit.Point );
                    _cell.PaddingTop += (float)Unit.Convert( _control.Margins.Top, Unit.InternalUnit, Unit.Point );
                    _cell.PaddingBottom += (float)Unit.Convert( _control.Margins.Bottom, Unit.InternalUnit, Unit.Point );
                }

			    // Only the vertical part of TextAlign is used here; horizontal alignment comes
			    // from each paragraph.
			    switch (_control.TextAlign)
			    {
			        case ContentAlignment.BottomCenter:
			        case ContentAlignment.BottomLeft:
			        case ContentAlignment.BottomRight:
			            _cell.VerticalAlignment = PdfPCell.ALIGN_BOTTOM;
			            break;

			        case ContentAlignment.MiddleCenter:
			        case ContentAlignment.MiddleLeft:
			        case ContentAlignment.MiddleRight:
			            _cell.VerticalAlignment = PdfPCell.ALIGN_MIDDLE;
			            break;

			        case ContentAlignment.TopCenter:
			        case ContentAlignment.TopLeft:
			        case ContentAlignment.TopRight:
			            _cell.VerticalAlignment = PdfPCell.ALIGN_TOP;
			            break;
			    }

                table.AddCell(_cell);
				// Once the table is complete its TotalHeight can be read. If it is taller than the
				// control, each paragraph's leading is scaled by height/TotalHeight; for example,
				// 100/125 = 0.8 turns 1.15 into 0.92.
				table.ElementComplete = true;
                if ( table.TotalHeight > height && _cell.CompositeElements != null )
                {
                    foreach (IElement element in _cell.CompositeElements)
                    {
                        if (element is Paragraph)
                            (element as Paragraph).MultipliedLeading *= (height / table.TotalHeight);
                    }
                }
				// Saving and restoring the state keeps the clip from spreading to later output.
				// The clip rectangle runs from y - height + 1 up to the control's top edge, and
				// WriteSelectedRows places the table's only row with its top-left corner at (x,
				// y).
				_contentByte.SaveState( );
				_contentByte.Rectangle( x, y - height + 1F, width, height );
				_contentByte.Clip();
				_contentByte.NewPath();
				table.WriteSelectedRows( 0, 1, x, y, _contentByte );
                _contentByte.RestoreState();
			}
		}

		#endregion
	}
}
