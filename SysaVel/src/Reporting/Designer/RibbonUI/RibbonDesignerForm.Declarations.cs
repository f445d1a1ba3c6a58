#region Using directives

using System.Windows.Forms;
using System.Linq.Expressions;

using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Navigator;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Docking;
using ComponentFactory.Krypton.Workspace;

using SysaVel.Framework;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;

using SysaVel.Reporting.DOM.Design;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Designer;
using SysaVel.Reporting.Designer.Actions;
using SysaVel.Reporting.Designer.Services;
using SysaVel.Reporting.Designer.RibbonUI;
using SysaVel.Reporting.Windows.Forms;
using SysaVel.Reporting.Wizards;
using SysaVel.Reporting.Designer.RibbonUI.Localization;
using SysaVel.Reporting.Designer.RibbonUI.ContextTabs;
using SysaVel.Reporting.Designer.RibbonUI.ActionBinds;

#endregion


namespace SysaVel.Reporting.Designer.RibbonUI
{
	/// <summary>
	/// Provides form that contains report designer.
	/// </summary>
	public partial class RibbonDesignerForm : KryptonForm, IDesignerTool
	{
		#region Nested declarations

		/// <summary>
		/// Names three ways of matching sizes: width only, height only, or width and height
		/// together.
		/// </summary>
		private enum ResizeMode
		{
			SameWidth,
			SameHeight,
			SameSize
		}

		#endregion

		#region Fields

		/// <summary>
		/// Static, so this value is shared by every designer form in the process rather than kept
		/// per window.
		/// </summary>
#if REPEATED_MEMBERS // repeats ignoreObsoleteWarning of RibbonDesignerForm.InsertAndWindows.cs
		private static bool ignoreObsoleteWarning = false;
#endif
		private static bool againShow = true;

		#endregion
	}
}
