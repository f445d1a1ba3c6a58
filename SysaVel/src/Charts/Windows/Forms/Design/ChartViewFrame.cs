/*
 * View frame that paints normally and then calls the public PaintAdornments delegate, if set, with
 * the same arguments, so anything it draws appears over the frame.
 */
using SysaVel.Framework.Model.Windows.Forms;

#region Using directives

using System.Windows.Forms;

#endregion

namespace SysaVel.Charts.Windows.Forms.Design
{
	public class ChartViewFrame : SimpleViewFrame
	{
		public PaintEventHandler PaintAdornments;
		
		public ChartViewFrame()
		{
		}

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint (e);
            if(PaintAdornments != null)
                PaintAdornments (this, e);
        }

	}
}
