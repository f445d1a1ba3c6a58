/*
 * Designer for scale elements; Initialize casts the component to ScaleElement before the base
 * designer initializes it, so passing any other component type throws an InvalidCastException.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms.Design;

using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.Design;
using SysaVel.Instrumentation.Model.Drawing;
using SysaVel.Framework.Model.Visual;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;

namespace SysaVel.Instrumentation.Model.Design {
	public class ScaleElementDesigner : ModelElementDesigner {
		protected override void Initialize(IComponent model) {
			ScaleElement scaleElement = (ScaleElement)model;

			base.Initialize(model);
		}
	}
}
