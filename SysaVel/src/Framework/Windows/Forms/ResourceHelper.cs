using System.Drawing;
using SysaVel.Framework.Localization;

namespace SysaVel.Framework.Windows.Forms
{
	/// <summary>Colours a form reads by name, which the current language file may set ("DynamicResources" texts, e.g. "#3060C0").</summary>
	[ExcludeDocumentation]
	public static class ResourceHelper
	{
		public static Color GetDynamicColor(string name, Color defaultColor)
		{
			string text = Language.CurrentLanguage.GetString("DynamicResources", name, null);
			if (string.IsNullOrEmpty(text))
				return defaultColor;
			try
			{
				return ColorTranslator.FromHtml(text);
			}
			catch (System.Exception)
			{
				return defaultColor;
			}
		}
	}

	/// <summary>The objects the actions of an <see cref="ActionList"/> work on.</summary>
	[ExcludeDocumentation]
	public class SelectionContext
	{
		private readonly SysaVel.Framework.Model.Mini.Selection selection;

		public SelectionContext(SysaVel.Framework.Model.Mini.Selection selection)
		{
			this.selection = selection;
		}

		public SysaVel.Framework.Model.Mini.Selection Selection
		{
			get { return selection; }
		}
	}
}
