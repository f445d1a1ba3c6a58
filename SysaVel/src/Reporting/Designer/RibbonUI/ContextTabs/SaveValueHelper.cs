/*
 * Declares an internal class that has only an empty parameterless constructor and holds no state
 * or other members.
 */
using System.ComponentModel;

using SysaVel.Framework;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Windows.Forms;
using SysaVel.Reporting.Windows.Forms;

using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Designer.RibbonUI.ActionBinds;

using SysaVel.Reporting.Designer.RibbonUI.ContextTabs;

namespace SysaVel.Reporting.Designer.RibbonUI.ContextTabs
{
	internal class SaveValueHelper
	{
		public SaveValueHelper()
		{
		}
	}
}
