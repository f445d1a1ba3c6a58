// Stands in for the Krypton toolkit's palette manager (ComponentFactory.Krypton.Toolkit): the
// global palette mode that part 008's ribbon designer picks and stores, the colours it reads back
// from the global palette, the palette enums, and the smart-tag action lists of the Krypton
// design-time helpers. Written from its callers; the colours are plain WinForms colour tables.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
	public enum PaletteModeManager
	{
		ProfessionalSystem,
		ProfessionalOffice2003,
		Office2007Blue,
		Office2007Silver,
		Office2007Black,
		Office2010Blue,
		Office2010Silver,
		Office2010Black
	}

	public enum PaletteBackStyle { HeaderForm, HeaderSecondary }
	public enum PaletteState { Normal, Disabled }
	public enum PaletteButtonStyle { Standalone }
	public enum PaletteButtonSpecStyle { Generic, Close, DropDown }
	public enum PaletteRelativeAlign { Near, Center, Far }
	public enum PaletteDrawBorders { None, Top, Bottom, TopBottom, All }
	public enum LabelStyle { NormalControl, NormalPanel }
	public enum ButtonStyle { Standalone, CalendarDay }
	public enum SeparatorStyle { LowProfile, HighProfile }
	public enum InheritBool { Inherit, True, False }

	/// <summary>The colours of one palette mode: a WinForms colour table plus the header and separator colours.</summary>
	public class KryptonPalette
	{
		private readonly Color _header, _secondary, _separator;

		internal KryptonPalette(PaletteModeManager mode)
		{
			switch (mode)
			{
				case PaletteModeManager.Office2007Blue:
				case PaletteModeManager.Office2010Blue:
					_header = Color.FromArgb(191, 219, 255); _secondary = Color.FromArgb(227, 239, 255); _separator = Color.FromArgb(154, 198, 255);
					break;
				case PaletteModeManager.Office2007Silver:
				case PaletteModeManager.Office2010Silver:
					_header = Color.FromArgb(208, 212, 221); _secondary = Color.FromArgb(234, 236, 240); _separator = Color.FromArgb(165, 172, 181);
					break;
				case PaletteModeManager.Office2007Black:
				case PaletteModeManager.Office2010Black:
					_header = Color.FromArgb(83, 83, 83); _secondary = Color.FromArgb(185, 185, 185); _separator = Color.FromArgb(120, 120, 120);
					break;
				case PaletteModeManager.ProfessionalOffice2003:
					_header = Color.FromArgb(158, 190, 245); _secondary = Color.FromArgb(221, 236, 254); _separator = Color.FromArgb(106, 140, 203);
					break;
				default:
					_header = SystemColors.ActiveCaption; _secondary = SystemColors.Control; _separator = SystemColors.ControlDark;
					break;
			}
			ColorTable = new ModeColorTable(_header, _secondary);
		}

		public KryptonColorTable ColorTable { get; private set; }

		internal Color Background { get { return _secondary; } }

		public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
		{
			Color c = style == PaletteBackStyle.HeaderForm ? _header : _secondary;
			return state == PaletteState.Disabled ? ControlPaint.Light(c) : c;
		}

		public Color GetRibbonGroupSeparatorLight(PaletteState state)
		{
			return state == PaletteState.Disabled ? ControlPaint.Light(_separator) : _separator;
		}

		private class ModeColorTable : KryptonColorTable
		{
			private readonly Color _begin, _end;
			public ModeColorTable(Color begin, Color end) { _begin = begin; _end = end; UseSystemColors = false; }
			public override Color ToolStripContentPanelGradientBegin { get { return _end; } }
			public override Color ToolStripContentPanelGradientEnd { get { return _begin; } }
			public override Color MenuItemText { get { return _begin.GetBrightness() < 0.4f ? Color.White : Color.Black; } }
		}
	}

	/// <summary>A tool strip colour table with the colour of menu item text.</summary>
	public class KryptonColorTable : ProfessionalColorTable
	{
		public virtual Color MenuItemText { get { return SystemColors.MenuText; } }
	}

	/// <summary>
	/// Holds the palette mode for every Krypton control of the process; a change repaints the
	/// open Krypton forms in the new colours.
	/// </summary>
	[Designer("ComponentFactory.Krypton.Toolkit.KryptonManagerDesigner, SysaVel")]
	public class KryptonManager : Component
	{
		private static PaletteModeManager _mode = PaletteModeManager.Office2007Blue;
		private static KryptonPalette _palette = new KryptonPalette(_mode);

		/// <summary>Raised after the global palette mode changed.</summary>
		public static event EventHandler GlobalPaletteChanged;

		public KryptonManager() { }

		public KryptonManager(IContainer container) { if (container != null) container.Add(this); }

		public PaletteModeManager GlobalPaletteMode
		{
			get { return _mode; }
			set
			{
				if (_mode == value) return;
				_mode = value;
				_palette = new KryptonPalette(value);
				EventHandler h = GlobalPaletteChanged;
				if (h != null) h(null, EventArgs.Empty);
			}
		}

		public KryptonPalette GlobalPalette { get { return _palette; } }

		internal static KryptonPalette CurrentGlobalPalette { get { return _palette; } }
	}

	/// <summary>
	/// Smart-tag list of the named properties of the designed component; each is read and written
	/// through its property descriptor, so changes take part in the designer's undo.
	/// </summary>
	public abstract class KryptonPropertyActionList : DesignerActionList
	{
		private readonly string[] _names;

		protected KryptonPropertyActionList(ComponentDesigner owner, params string[] names) : base(owner.Component)
		{
			_names = names;
		}

		public override DesignerActionItemCollection GetSortedActionItems()
		{
			DesignerActionItemCollection items = new DesignerActionItemCollection();
			PropertyDescriptorCollection props = TypeDescriptor.GetProperties(Component);
			foreach (string name in _names)
			{
				PropertyDescriptor pd = props[name];
				if (pd != null)
					items.Add(new DesignerActionPropertyItem(name, pd.DisplayName, "Visuals", pd.Description));
			}
			return items;
		}

		/// <summary>The value of a listed property of the component.</summary>
		protected object GetValue(string name) { return TypeDescriptor.GetProperties(Component)[name].GetValue(Component); }

		protected void SetValue(string name, object value) { TypeDescriptor.GetProperties(Component)[name].SetValue(Component, value); }
	}

	public class KryptonManagerActionList : KryptonPropertyActionList
	{
		public KryptonManagerActionList(ComponentDesigner owner) : base(owner, "GlobalPaletteMode") { }

		public PaletteModeManager GlobalPaletteMode
		{
			get { return (PaletteModeManager)GetValue("GlobalPaletteMode"); }
			set { SetValue("GlobalPaletteMode", value); }
		}
	}

	public class KryptonPaletteActionList : KryptonPropertyActionList
	{
		public KryptonPaletteActionList(ComponentDesigner owner) : base(owner, "BasePaletteMode") { }
	}

	public class KryptonWrapLabelActionList : KryptonPropertyActionList
	{
		public KryptonWrapLabelActionList(ComponentDesigner owner) : base(owner, "LabelStyle", "Text") { }
	}
}
