using System;
using System.ComponentModel;
using System.Drawing;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Model;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;

namespace SysaVel.Reporting.DOM
{
    /// <summary>
    /// Represent a base class for a band in a report, where a band is a distinct rectangular region that contains its own content and,
    /// either alone or with other bands, forms a report page.
    /// </summary>
    public class BandBase : Section
    {
        #region Internal

        /// <summary>
        /// Height of the caption strip drawn above the band in design mode. ControlAt widens the
        /// band's hit area upward by the same amount, so a click on the caption selects the band.
        /// </summary>
        internal const float captionHeight = 45;

        #endregion

        /// <summary>
        /// Default constructor. Create a new instance of the <see cref="BandBase"/>.
        /// </summary>
        public BandBase()
        {
        }

        /// <summary>
        /// Paints in band-local coordinates. The caption sits at negative Y, above the band's
        /// origin. The caption and border are drawn before base.OnPaint runs.
        /// </summary>
        protected override void OnPaint(PaintArguments args)
        {
            Graphics g = args.Graphics;

            using (Pen p = new Pen(Color.Gray, 4.1666666f))
            using (Font captionFont = new Font("Arial", 8))
            using (Brush brush = new SolidBrush(GetSectionCaptionColor()))
            {
                // The caption appears only when ShowCaption is set, but the band border is always
                // drawn.
                if (ShowCaption)
                {
                    g.FillRectangle(brush, 0, -captionHeight, (float)Size.X, captionHeight);
                    g.DrawRectangle(p, 0, -captionHeight, (float)Size.X, captionHeight);
                    g.DrawString(GetSectionCaption(), captionFont, Brushes.Black, new PointF(0.4f, -captionHeight + 0.02f));
                }
                g.DrawRectangle(p, 0, 0, (float)Size.X, (float)Size.Y);
            }
            base.OnPaint(args);
        }

        /// <summary>
        /// Gets the text, which needs to be painted like a band caption.
        /// </summary>
        /// <returns></returns>
        protected override string GetSectionCaption()
        {
            string sectionTypeName = Language.CurrentLanguage.GetString("Reporting.Controls", GetType().Name, GetType().Name);

            // An unnamed band shows only the localized type name; a named one shows
            // "Name:TypeName".
            if (Name == String.Empty)
                return sectionTypeName;

            return Name + ":" + sectionTypeName;
        }

        /// <summary>
        /// The point is in band-local coordinates. Children are tried from last to first, so when
        /// several contain the point, the one later in the collection wins.
        /// </summary>
        private ReportControl GetHitTest(PointF ip)
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                ReportControl control = (ReportControl)Controls[i];

                ReportControl result = control.ControlAt(ip);
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }


        /// <summary>
        /// The point is in the parent's coordinates. Inside the band or its caption strip, the band
        /// itself is returned when no child claims the point. Outside, children are still asked,
        /// because a child may reach past the band's edges, but the band itself is never returned.
        /// </summary>
        public override ReportControl ControlAt(PointF point)
        {
            VectorRectangle r = Bounds;
            r.Y -= captionHeight;
            r.Height += captionHeight;
            ReportControl re = null;
            if (r.Contains(point))
            {
                PointF ip = new PointF((float)(point.X - Location.X), (float)(point.Y - Location.Y));
                re = GetHitTest(ip);
                if (re == null)
                {
                    re = this;
                }
            }
            else
            {
                re = GetHitTest(new PointF((float)(point.X - Location.X), (float)(point.Y - Location.Y)));
            }

            return re;
        }

        /// <summary>
        /// When a page is set, the band always starts at X = 0 and spans the full template width;
        /// only its Y and height are kept.
        /// </summary>
        protected override VectorRectangle ReCalculateBounds(VectorRectangle currentBounds)
        {
            return Page != null ? new VectorRectangle(0, currentBounds.Y, Page.TemplateSize.Width, currentBounds.Height) : currentBounds;
        }

        /// <summary>
        /// Gets or sets the value, indicated whether the current band can grow in size during rendering to match a bigger size 
        /// of its rendered content regardless of the band's size in the report template.
        /// The сrossband can not grow in size during rendering. If the band is CrossBand then the value of the property is equal to false.
        /// </summary>
        /// <seealso cref="CanShrink"/>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [ReportBindable]
        [LocalizableDescription("Reporting.Descriptions", "BandBase.CanGrow", "Indicates whether the current band can grow in size during rendering to match a bigger size of its rendered content regardless of the band's size in the report template.")]
        public bool CanGrow { get; set; }

        /// <summary>
        /// Gets or sets the value, indicated whether the current band can Hrink in size during rendering to match a smaller size 
        /// of its rendered content regardless of the band's size in the report template.
        /// </summary>
        /// <seealso cref="CanGrow"/>
        [XSerializable]
        [DefaultValue(false)]
        [Category("Render")]
        [ReportBindable]
        [LocalizableDescription("Reporting.Descriptions", "BandBase.CanShrink", "Indicates whether the current band can shrink in size during rendering to match a smaller size of its rendered content regardless of the band's size in the report template.")]
        public bool CanShrink { get; set; }

        /// <summary>
        /// Gets or sets the value, indicated whether the title line  should be drawn for the current band object in desing mode.
        /// </summary>
        [XSerializable]
        [DefaultValue(true)]
        [Category("Design")]
        [LocalizableDescription("Reporting.Descriptions", "BandBase.ShowCaption", "Indicates whether the title line should be drawn for the current band object in design mode.")]
        public bool ShowCaption { get; set; } = true;

        /// <summary>
        /// RenderHeight starts at the template height. rt is the lowest bottom of any visible
        /// child, using each child's render height. For example, with Size.Height 50, a child
        /// ending at 70 gives 70 only if CanGrow is set, and a lowest bottom of 30 gives 30 only if
        /// CanShrink is set. With no visible children rt stays 0, so CanShrink yields a height of
        /// 0.
        /// </summary>
        protected internal override void CalculateRenderHeight()
        {
            Vector ns = Size;
            RenderHeight = ns.Height;

            double rt = 0;
            foreach (ReportControl c in Controls)
                if (c.Visible)
                {
                    // The child's own height must be computed first, because its bottom is taken
                    // from its RenderHeight.
                    c.CalculateRenderHeight();
                    VectorRectangle r = c.Bounds;
                    double cbt = r.Top + c.RenderHeight;
                    rt = Math.Max(cbt, rt);
                }

            if (CanGrow)
                if (rt > Size.Height)
                    RenderHeight = rt;

            if (CanShrink)
                if (rt < Size.Height)
                    RenderHeight = rt;
        }

    }

}
