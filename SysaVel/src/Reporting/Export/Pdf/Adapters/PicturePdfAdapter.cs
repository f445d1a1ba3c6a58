/*
 * Draws a report Picture control into a PDF page by building an iText template that holds the
 * scaled, rotated and aligned image, then stamping that template at the control's position.
 * RenderContent does the work; GetShift supplies the alignment offsets for the Uniform size mode.
 * When options.ReuseImage is set, templates are fetched from and stored in the shared PdfWriter
 * cache, so the image is only laid out once per cache key. Layout uses report internal units,
 * converted to PDF points, with the page's y axis growing upward from the bottom edge.
 */
using System;
using System.Drawing;
using iTextSharp.text;
using PdfFont = iTextSharp.text.pdf.BaseFont;

using Math = System.Math;

using SysaVel.Framework.Drawing;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Export.Pdf.Writer;

namespace SysaVel.Reporting.Export.Pdf.Adapters
{
    /// <summary>
    /// Picture rendering implementation.
    /// </summary>
    public class PicturePdfAdapter : BoxPdfAdapter
    {
        /// <summary>
        /// The base adapter keeps the control as _control; if it is not a Picture, RenderContent
        /// draws nothing.
        /// </summary>
        public PicturePdfAdapter(ReportControl control)
            : base(control)
        {
        }


        /// <summary>
        /// Returns how far an image of imageSize must move inside bounds to honour ImageAlign, in
        /// the same units as its arguments and measured from the bottom-left corner. Example:
        /// bounds 100x50, image 60x50 with MiddleCenter gives (20, 0).
        /// </summary>
        private Vector GetShift(Vector imageSize, Vector bounds)
        {
            Picture pict = _control as Picture;

            double dx = 0;
            double dy = 0;

            // Horizontal offset: zero for left, half the spare width for center, all of it for
            // right.
            switch (pict.ImageAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.BottomLeft:
                    dx = 0;
                    break;
                case ContentAlignment.TopCenter:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.BottomCenter:
                    dx = (bounds.Width - imageSize.Width) / 2;
                    break;
                case ContentAlignment.TopRight:
                case ContentAlignment.MiddleRight:
                case ContentAlignment.BottomRight:
                    dx = bounds.Width - imageSize.Width;
                    break;
            }

            // Vertical offset is measured upward, so Top alignment takes the whole spare height
            // and Bottom takes none.
            switch (pict.ImageAlign)
            {
                case ContentAlignment.TopLeft:
                case ContentAlignment.TopCenter:
                case ContentAlignment.TopRight:
                    dy = bounds.Height - imageSize.Height;
                    break;
                case ContentAlignment.MiddleLeft:
                case ContentAlignment.MiddleCenter:
                case ContentAlignment.MiddleRight:
                    dy = (bounds.Height - imageSize.Height) / 2;
                    break;
                case ContentAlignment.BottomLeft:
                case ContentAlignment.BottomCenter:
                case ContentAlignment.BottomRight:
                    dy = 0;
                    break;
            }

            return new Vector(dx, dy);
        }


        /// <summary>
        /// Needs pdfWriter.Writer to be set, since drawing goes through its DirectContent. Nothing
        /// is drawn when the control is not a Picture or has no image.
        /// </summary>
        public override void RenderContent(PdfWriter pdfWriter, PdfExportOptions options)
        {
            Picture pict = _control as Picture;
            if (pict != null && pict.Image != null)
            {
                iTextSharp.text.pdf.PdfContentByte cb = pdfWriter.Writer.DirectContent;
                iTextSharp.text.pdf.PdfDocument doc = cb.PdfDocument;

                System.Drawing.Image image = pict.Image;

                System.Drawing.RectangleF rect = new System.Drawing.RectangleF();
                float dx = 0f;
                float dy = 0f;
                float llx;
                float lly;
                iTextSharp.text.pdf.PdfTemplate template = null;
                // A cached template found here skips all layout below; only the final placement is
                // computed for this control.
                if (options.ReuseImage)
                {
                    template = pdfWriter.GetPictureTemplate(pict);
                }
                if (template == null)
                {
                    float urx;
                    float ury;
                    float width;
                    float height;
                    // Stretch and Uniform modes fit the image into ContentRectangle; Clip keeps
                    // the image's own size inside the control.
                    if (pict.SizeMode != DOM.PictureSizeMode.Clip)
                    {
                        // Rotate ImageSize for associated angles
                        if (pict.Angle % 180 == 0)
                        {
                            rect.Width = (float)Unit.Convert(pict.ContentRectangle.Width, Unit.InternalUnit, Unit.Point);
                            rect.Height = (float)Unit.Convert(pict.ContentRectangle.Height, Unit.InternalUnit, Unit.Point);
                        }
                        else
                        {
                            // For 90 and 270 degrees the box is swapped, because the image is
                            // drawn rotated and its unrotated width must fill the box height.
                            rect.Width = (float)Unit.Convert(pict.ContentRectangle.Height, Unit.InternalUnit, Unit.Point);
                            rect.Height = (float)Unit.Convert(pict.ContentRectangle.Width, Unit.InternalUnit, Unit.Point);
                        }
                        // Uniform uses the smaller of the two scale factors so the whole image
                        // fits. Example: box 200x100 points, image 400x100 pixels gives kx 0.5, ky
                        // 1, k 0.5 and a drawn size of 200x50.
                        if (pict.SizeMode == DOM.PictureSizeMode.Uniform)
                        {    // Scale Image
                            double kx = rect.Width / pict.Image.Width;
                            double ky = rect.Height / pict.Image.Height;
                            double k = Math.Min(kx, ky);
                            rect.Width = pict.Image.Width * (float)k;
                            rect.Height = pict.Image.Height * (float)k;
                            Vector imageSize = new Vector(rect.Width, rect.Height);
                            // GetShift compares against ContentRectangle.Size, so the scaled size
                            // is moved back to internal units first.
                            imageSize = imageSize.ConvertUnits(Unit.Point, Unit.InternalUnit);
                            Vector shift = GetShift(imageSize, pict.ContentRectangle.Size);
                            dy = (float)shift.Y;
                            dx = (float)shift.X;

                            // Offsets are turned into points for SetAbsolutePosition inside the
                            // template.
                            dx = (float)Unit.Convert((double)dx, Unit.InternalUnit, Unit.Point);
                            dy = (float)Unit.Convert((double)dy, Unit.InternalUnit, Unit.Point);
                        }
                        // In Stretch mode the image simply takes the whole (possibly swapped) box
                        // and dx, dy stay zero.
                        width = rect.Width;
                        height = rect.Height;
                        llx = Location.X + (float)Unit.Convert(pict.ContentRectangle.X, Unit.InternalUnit, Unit.Point);
                        lly = doc.PageSize.Height - Location.Y - (float)Unit.Convert(pict.ContentRectangle.Height + pict.ContentRectangle.Y, Unit.InternalUnit, Unit.Point);
                        // The template is exactly the content box, so anything drawn outside it is
                        // cut off by the template bounds.
                        urx = (float)Unit.Convert(pict.ContentRectangle.Width, Unit.InternalUnit, Unit.Point);
                        ury = (float)Unit.Convert(pict.ContentRectangle.Height, Unit.InternalUnit, Unit.Point);
                    }
                    else
                    {
                        // Clip mode: pictW and pictH are the control size, swapped for rotated
                        // angles so they can be compared with the image's own size.
                        float pictW;
                        float pictH;
                        if (pict.Angle % 180 == 0)
                        {
                            pictW = (float)pict.Size.Width;
                            pictH = (float)pict.Size.Height;
                        }
                        else
                        {
                            pictW = (float)pict.Size.Height;
                            pictH = (float)pict.Size.Width;
                        }

                        // The image size is later converted from internal units to points, so
                        // GetImageSize is taken to return internal units.
                        SizeF imageSize = (SizeF)pict.GetImageSize();
                        float imageSizeW = imageSize.Width;
                        float imageSizeH = imageSize.Height;
                        bool isPictOversized = false;
                        // An image larger than the box in either direction keeps its sizes as they
                        // are; the template is widened to fit it further down.
                        if (imageSizeH > pictH || imageSizeW > pictW)
                        {
                            isPictOversized = true;
                        }
                        else
                        {
                            // For a rotated image that fits, the image sizes are swapped and the
                            // box goes back to its unswapped size, so the offsets below are taken
                            // against the box as it appears on the page.
                            if (pict.Angle % 180 != 0)
                            {   // Rotate ImageSize for associated angles
                                imageSizeW = imageSize.Height;
                                imageSizeH = imageSize.Width;
                                pictW = (float)pict.Size.Width;
                                pictH = (float)pict.Size.Height;
                            }
                        }

                        // Correct align for angle
                        ContentAlignment alignment = ContentAlignment.TopLeft;
                        // ImageAlign is remapped for the rotation; any angle other than 0, 90 and
                        // 180 uses the last table. A value missing from a table leaves TopLeft.
                        if (pict.Angle == 0)
                        {
                            alignment = pict.ImageAlign;
                        }
                        else if (pict.Angle == 90)
                        {
                            // 90-degree table, e.g. TopLeft becomes TopRight and MiddleLeft
                            // becomes TopCenter.
                            switch (pict.ImageAlign)
                            {
                                case ContentAlignment.TopLeft:
                                    alignment = ContentAlignment.TopRight;
                                    break;
                                case ContentAlignment.TopCenter:
                                    alignment = ContentAlignment.MiddleRight;
                                    break;
                                case ContentAlignment.TopRight:
                                    alignment = ContentAlignment.BottomRight;
                                    break;
                                case ContentAlignment.MiddleLeft:
                                    alignment = ContentAlignment.TopCenter;
                                    break;
                                case ContentAlignment.MiddleCenter:
                                    alignment = ContentAlignment.MiddleCenter;
                                    break;
                                case ContentAlignment.MiddleRight:
                                    alignment = ContentAlignment.BottomCenter;
                                    break;
                                case ContentAlignment.BottomLeft:
                                    alignment = ContentAlignment.TopLeft;
                                    break;
                                case ContentAlignment.BottomCenter:
                                    alignment = ContentAlignment.MiddleLeft;
                                    break;
                                case ContentAlignment.BottomRight:
                                    alignment = ContentAlignment.BottomLeft;
                                    break;
                            }
                        }
                        else if (pict.Angle == 180)
                        {
                            // 180-degree table mirrors through the centre: each corner swaps with
                            // the opposite one and MiddleCenter stays.
                            switch (pict.ImageAlign)
                            {
                                case ContentAlignment.TopLeft:
                                    alignment = ContentAlignment.BottomRight;
                                    break;
                                case ContentAlignment.TopCenter:
                                    alignment = ContentAlignment.BottomCenter;
                                    break;
                                case ContentAlignment.TopRight:
                                    alignment = ContentAlignment.BottomLeft;
                                    break;
                                case ContentAlignment.MiddleLeft:
                                    alignment = ContentAlignment.MiddleRight;
                                    break;
                                case ContentAlignment.MiddleCenter:
                                    alignment = ContentAlignment.MiddleCenter;
                                    break;
                                case ContentAlignment.MiddleRight:
                                    alignment = ContentAlignment.MiddleLeft;
                                    break;
                                case ContentAlignment.BottomLeft:
                                    alignment = ContentAlignment.TopRight;
                                    break;
                                case ContentAlignment.BottomCenter:
                                    alignment = ContentAlignment.TopCenter;
                                    break;
                                case ContentAlignment.BottomRight:
                                    alignment = ContentAlignment.TopLeft;
                                    break;
                            }
                        }
                        else
                        {
                            // This table is the inverse of the 90-degree one, e.g. TopRight
                            // becomes TopLeft where 90 degrees maps TopLeft to TopRight.
                            switch (pict.ImageAlign)
                            {
                                case ContentAlignment.TopLeft:
                                    alignment = ContentAlignment.BottomLeft;
                                    break;
                                case ContentAlignment.TopCenter:
                                    alignment = ContentAlignment.MiddleLeft;
                                    break;
                                case ContentAlignment.TopRight:
                                    alignment = ContentAlignment.TopLeft;
                                    break;
                                case ContentAlignment.MiddleLeft:
                                    alignment = ContentAlignment.BottomCenter;
                                    break;
                                case ContentAlignment.MiddleCenter:
                                    alignment = ContentAlignment.MiddleCenter;
                                    break;
                                case ContentAlignment.MiddleRight:
                                    alignment = ContentAlignment.TopCenter;
                                    break;
                                case ContentAlignment.BottomLeft:
                                    alignment = ContentAlignment.BottomRight;
                                    break;
                                case ContentAlignment.BottomCenter:
                                    alignment = ContentAlignment.MiddleRight;
                                    break;
                                case ContentAlignment.BottomRight:
                                    alignment = ContentAlignment.TopRight;
                                    break;
                            }
                        }
                        // Same horizontal rule as GetShift, applied to the remapped alignment; a
                        // larger image gives a negative offset.
                        switch (alignment)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.BottomLeft:
                                {
                                    dx += 0;
                                    break;
                                }
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.BottomCenter:
                                {
                                    dx += (pictW - imageSizeW) / 2;
                                    break;
                                }
                            case ContentAlignment.TopRight:
                            case ContentAlignment.MiddleRight:
                            case ContentAlignment.BottomRight:
                                {
                                    dx += (float)(pictW - imageSizeW);
                                    break;
                                }
                        }
                        // Vertical offset, again upward from the bottom: Top takes the full spare
                        // height.
                        switch (alignment)
                        {
                            case ContentAlignment.TopLeft:
                            case ContentAlignment.TopCenter:
                            case ContentAlignment.TopRight:
                                {
                                    dy += (float)(pictH - imageSizeH);
                                    break;
                                }
                            case ContentAlignment.MiddleLeft:
                            case ContentAlignment.MiddleCenter:
                            case ContentAlignment.MiddleRight:
                                {
                                    dy += (pictH - imageSizeH) / 2;
                                    break;
                                }
                            case ContentAlignment.BottomLeft:
                            case ContentAlignment.BottomCenter:
                            case ContentAlignment.BottomRight:
                                {
                                    dy += 0;
                                    break;
                                }
                        }

                        // The offsets and the drawn size were worked out in internal units and are
                        // now turned into points.
                        dx = (float)Unit.Convert((double)dx, Unit.InternalUnit, Unit.Point);
                        dy = (float)Unit.Convert((double)dy, Unit.InternalUnit, Unit.Point);

                        width = (float)Unit.Convert(imageSizeW, Unit.InternalUnit, Unit.Point);
                        height = (float)Unit.Convert(imageSizeH, Unit.InternalUnit, Unit.Point);
                        // For a rotated image that fits, width and height go back to the image's
                        // own orientation, because ScaleAbsolute sizes the image before the
                        // rotation is applied.
                        if (pict.Angle % 180 != 0 && !isPictOversized)
                        {
                            float temp = width;
                            width = height;
                            height = temp;
                        }
                        // Lower-left corner of the control on the page, with y measured up from
                        // the page bottom.
                        llx = Location.X;
                        lly = doc.PageSize.Height - Location.Y - (float)Unit.Convert(pict.Size.Height, Unit.InternalUnit, Unit.Point);
                        urx = (float)Unit.Convert(pict.Size.Width, Unit.InternalUnit, Unit.Point);
                        ury = (float)Unit.Convert(pict.Size.Height, Unit.InternalUnit, Unit.Point);

                        // An image wider or taller than the control enlarges the template in that
                        // direction, and the offset moves into the template's page position
                        // instead of the image's position inside it.
                        if (width > urx)
                        {
                            urx = width;
                            llx += dx;
                            dx = 0;
                        }
                        if (height > ury)
                        {
                            ury = height;
                            lly += dy;
                            dy = 0;
                        }
                    }

                    // The template is built at size urx x ury with the image scaled, rotated and
                    // offset inside it.
                    iTextSharp.text.Image pdfImage = ConvertImage(image, options);
                    template = cb.CreateTemplate(urx, ury);
                    // The negated angle is passed to iText's RotationDegrees.
                    pdfImage.RotationDegrees = -pict.Angle;
                    pdfImage.ScaleAbsolute(width, height);
                    pdfImage.SetAbsolutePosition(dx, dy);
                    template.AddImage(pdfImage);
                    // Stored only after it is fully built, so later pictures with the same cache
                    // key reuse it as is.
                    if (options.ReuseImage)
                    {
                        pdfWriter.AddPictureTemplate(pict, template);
                    }
                }

                // Placement is recomputed here on every call, so a cached template is placed at
                // this control's Location rather than the one it was built for.
                if (pict.SizeMode != DOM.PictureSizeMode.Clip)
                {   // Stretch and Uniform
                    llx = Location.X + (float)Unit.Convert(pict.ContentRectangle.X, Unit.InternalUnit, Unit.Point);
                    lly = doc.PageSize.Height - Location.Y - (float)Unit.Convert(pict.ContentRectangle.Height + pict.ContentRectangle.Y, Unit.InternalUnit, Unit.Point);
                }
                else
                {   // Clip

                    // In Clip mode, a negative image position moves the template's origin left or
                    // down by that amount; positive positions do not move it.
                    Vector position = pict.GetImagePosition();
                    Vector dpiPosition = position.ConvertUnits(Unit.InternalUnit, Unit.Point);

                    llx = Location.X + (dpiPosition.X < 0 ? (float)dpiPosition.X : 0);
                    lly = doc.PageSize.Height - Location.Y - (float)Unit.Convert(pict.Size.Height, Unit.InternalUnit, Unit.Point) + (dpiPosition.Y < 0 ? (float)dpiPosition.Y : 0);
                }
                // Stamps the template onto the page with its lower-left corner at (llx, lly).
                cb.AddTemplate(template, llx, lly);
            }
        }
    }
}
