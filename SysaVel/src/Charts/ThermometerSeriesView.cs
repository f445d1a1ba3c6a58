/*
 * Reuses LevelSeriesView's layout and value portion, then switches each element into thermometer
 * form. The pocket radius is half the slot's width, and the core width is the fixed CoreWidth
 * instead of the area width. Clone copies the same settings as LevelSeriesView plus CoreWidth.
 */
using System;
using SysaVel.Framework;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Framework.Localization;
using System.ComponentModel;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Drawing.Design;

namespace SysaVel.Charts
{
	/// <summary>
	/// Defines visualization of <see cref="Series"/> as thermometer level elements (<see cref="LevelElement"/>).
	/// </summary>
	public class ThermometerSeriesView : LevelSeriesView
	{
		/// <summary>
		/// Defaults to 10, and the setter raises no change event. It does not follow AreaWidth: an
		/// area 40 wide gives a pocket radius of 20 but a core width of 10.
		/// </summary>
		private double coreWidth = 10;
		[ TypeConverter(typeof(MeasuredDoubleConverter))]
		[ Category("Appearance")]
		[ LocalizableDescription ("Charts.Description", "CoreWidth", "Width of the thermometer core for the given series.") ]
		[ XSerializable]
		public double CoreWidth
		{
			get	{return coreWidth;}
			set	{coreWidth = value;}
		}
		[ExcludeDocumentation]
		protected override SysaVel.Instrumentation.Model.Element GetElement(SysaVel.Framework.Drawing.VectorRectangle area, double value, int paletteIndex)
		{
			// The cast holds because LevelSeriesView.GetElement always returns a LevelElement.
			LevelElement	element = (LevelElement)base.GetElement(area, value, paletteIndex);
			element.ShowAsThermometer = true;
			element.PocketRadius = area.Width/2;
			element.Width = this.CoreWidth;
			return element;
		}
		public override SeriesView Clone()
		{
			ThermometerSeriesView view = new ThermometerSeriesView();
			view.Stroke = Stroke;
			view.Fill = StoredFill;
			view.AreaWidth = AreaWidth;
			view.AciveLayer = (LevelSeriesView.LevelProperties)((ICloneable)AciveLayer).Clone();
			view.InaciveLayer = (LevelSeriesView.LevelProperties)((ICloneable)InaciveLayer).Clone();
			view.CoreWidth = CoreWidth;
			return view;
		}
	}
}
