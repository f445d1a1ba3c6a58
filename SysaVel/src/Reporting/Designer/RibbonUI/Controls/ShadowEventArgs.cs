using System;
using SysaVel.Framework.Drawing;

namespace SysaVel.Reporting.Designer.RibbonUI.Controls
{
    /// <summary>The shadow chosen or previewed by the shadow button; null ends a preview.</summary>
    public class ShadowEventArgs : EventArgs
    {
        private readonly Shadow shadow;

        public ShadowEventArgs(Shadow shadow)
        {
            this.shadow = shadow;
        }

        public Shadow Shadow
        {
            get { return shadow; }
        }
    }
}
