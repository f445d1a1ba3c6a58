/*
 * Shared state for level-style value presenters: a division count and its stroke, a start and an
 * end color, and extra colored sections that derived elements turn into a gradient fill. Each
 * property setter that changes a value recalculates and then invalidates the element.
 * SetStartDistance centres the element on the requested distance instead of placing it there
 * directly.
 */
using System.ComponentModel;

using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using SysaVel.Instrumentation.Model.Drawing;

namespace SysaVel.Instrumentation.Model {
	public abstract class LevelBase : ValuePresenterScaleElement {

		private int divisions;
		[DefaultValue(0)]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "LevelBase.Divisions", "The divisions count for this element.")]
		[Calculable(true)]
		[XSerializable]
		public int Divisions {
			get { return divisions; }
			set {
				if(divisions != value) {
					divisions = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		private Stroke divisionsStroke;
		[DefaultValue(null)]
		[XSerializable]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "LevelBase.DivisionsStroke", "The Stroke for divisions separator painting.")]
		[Calculable(true)]
		public Stroke DivisionsStroke {
			get { return divisionsStroke; }
			set {
				if(divisionsStroke != value) {
					divisionsStroke = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		private System.Drawing.Color startColor = System.Drawing.Color.Black;
		[XSerializable]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "LevelBase.StartColor", "The start color for this element.")]
		[Calculable(true)]
		public System.Drawing.Color StartColor {
			get { return startColor; }
			set {
				// Colors are compared by ARGB value, so assigning an equal color under another
				// name, such as a named color and the same FromArgb color, triggers no
				// recalculation.
				if(startColor.ToArgb() != value.ToArgb()) {
					startColor = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		private System.Drawing.Color endColor = System.Drawing.Color.White;
		[XSerializable]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "LevelBase.EndColor", "The end color for this element.")]
		[Calculable(true)]
		public System.Drawing.Color EndColor {
			get { return endColor; }
			set {
				if(endColor.ToArgb() != value.ToArgb()) {
					endColor = value;
					Recalculate();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Read-only reference that is filled in place; RangedLevel adds each section as a gradient
		/// stop at its Portion.
		/// </summary>
		private ColorSectionCollection colors = new ColorSectionCollection();
		[Category("Appearance")]
		[LocalizableDescription("Instrumentation.Model.Description", "LevelBase.Colors", "The collection of colors used in the level gradient fill.")]
		[XSerializable]
		public ColorSectionCollection Colors {
			get { return colors; }
		}

		/// <summary>
		/// Shifts by half the element's size: with GetSize 20 and a requested distance 100,
		/// Distance becomes 110.
		/// </summary>
		public override void SetStartDistance(double distance) {
			Distance = distance + GetSize() / 2.0;
		}
	}
}
