/*
 * Wraps the iText PDF writer used by the export together with a font factory and a cache of image
 * templates. Picture adapters look up and store templates through GetPictureTemplate and
 * AddPictureTemplate, keyed by a string built from the picture's size, size mode, alignment and an
 * MD5 of its image bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;

using iTextSharp.text.pdf;

using PDFTemplate = iTextSharp.text.pdf.PdfTemplate;

namespace SysaVel.Reporting.Export.Pdf.Writer
{
    public class PdfWriter
	{
		#region Fields
		private iTextSharp.text.pdf.PdfWriter  _writer;
		private FontFactory factory;
        /// <summary>
        /// Keyed by GetPictureHash; holds one template per distinct key for the whole writer's
        /// lifetime.
        /// </summary>
        private Dictionary<string, PDFTemplate> imageTemplates = new Dictionary<string, PDFTemplate>();
        #endregion

        #region Ctor
        public PdfWriter()
		{
			factory = new FontFactory();
		}
		#endregion

		#region Properties
		public iTextSharp.text.pdf.PdfWriter Writer
		{
			get { return _writer; }
			set { _writer = value; }
		}

		internal FontFactory FontFactory
		{
			get { return factory; }
			set { factory = value; }
		}
        #endregion

        #region Functions

        public PDFTemplate GetPictureTemplate(DOM.Picture picture)
        {
            PDFTemplate template;
            // Returns null when no template has been stored under this picture's key.
            this.imageTemplates.TryGetValue(this.GetPictureHash(picture), out template);
            return template;
        }

        public void AddPictureTemplate(DOM.Picture picture, PDFTemplate template)
        {
            string hash = this.GetPictureHash(picture);
            // When a key already exists the first stored template is kept and this one is
            // discarded.
            if (!this.imageTemplates.ContainsKey(hash))
            {
                this.imageTemplates.Add(hash, template);
            }
        }

        private string GetPictureHash(DOM.Picture picture)
        {
            StringBuilder result = new StringBuilder();
            if (picture != null)
            {
                // The key reads like "100x50;Clip;MiddleCenter;" followed by the Base64 MD5 of the
                // image; the picture's angle and content rectangle are not part of it.
                result.AppendFormat("{0}x{1}", picture.Size.Width, picture.Size.Height);
                result.Append(";");
                result.Append(picture.SizeMode);
                result.Append(";");
                result.Append(picture.ImageAlign);
                result.Append(";");
                if (picture.Image != null)
                {
                    System.Drawing.ImageConverter imgconv = new System.Drawing.ImageConverter();
                    // ImageConverter encodes the image to bytes, so two pictures whose images
                    // encode to the same bytes share a key.
                    byte[] data = imgconv.ConvertTo(picture.Image, typeof(byte[])) as byte[];
                    System.Security.Cryptography.MD5CryptoServiceProvider md = new System.Security.Cryptography.MD5CryptoServiceProvider();
                    byte[] hashdata = md.ComputeHash(data);
                    result.Append(Convert.ToBase64String(hashdata));
                }
            }
            return result.ToString();
        }
        #endregion

	}
}
