using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Model;
using SysaVel.Framework.Model.CommandsModel;
using SysaVel.Framework.Serialization;
using SysaVel.Charts;
using SysaVel.Instrumentation.Model;
using SysaVel.Reporting.Designer;
using DesignerForm = SysaVel.Instrumentation.Windows.Forms.Design.DesignerForm;

namespace SysaVel.Reporting.DOM
{
	/// <summary>A box showing a gauge (an instrument of the gauge model), scaled to its content rectangle.</summary>
	[ToolboxImage(typeof(Widget))]
	public class Widget : Box
	{
		private Instrument instrument;

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		[Editor(typeof(Design.InstrumentEditor), typeof(UITypeEditor))]
		[LocalizableDescription("Reporting.Descriptions", "Widget.Instrument", "Determines the gauge shown.")]
		public Instrument Instrument
		{
			get { return instrument; }
			set { instrument = value; }
		}

		/// <summary>Sets a parameter of the gauge (its value, for instance) from a script or a data binding.</summary>
		public void SetParameterValue(string name, object value)
		{
			if (instrument != null)
				instrument.SetParameterValue(name, value);
		}

		/// <summary>Shows the gauge designer on a copy of the gauge; after OK the designed gauge replaces it.</summary>
		/// <param name="service">Designer services.</param>
		public override void RunPropertyDesigner(IReportDesignerService service)
		{
			Instrument = RunInstrumentDesigner(Instrument.CreateInstrumentDesignerForm(), this, "Instrument", instrument, service);
		}

		/// <summary>
		/// Shows the designer on a copy of a gauge or a chart; after OK the designed one is recorded as the change of the
		/// control's property and returned, else the one given.
		/// </summary>
		internal static T RunInstrumentDesigner<T>(DesignerForm dlg, object control, string property, T current, IReportDesignerService service) where T : Instrument
		{
			using (dlg)
			{
				dlg.Instrument = current == null ? null : (T)XSerializationManager.Clone(current);
				if (dlg.ShowDialog() != DialogResult.OK)
					return current;
				T designed = dlg.Instrument as T;
				if (service != null)
					service.AddCommand(new ChangePropertyCommand(control, property, designed, current));
				return designed;
			}
		}

		protected override void PaintContent(PaintArguments args, RectangleF contentRectangle)
		{
			PaintInstrument(instrument, args, contentRectangle);
		}

		/// <summary>Paints a gauge or a chart scaled to the content rectangle.</summary>
		internal static void PaintInstrument(Instrument instrument, PaintArguments args, RectangleF contentRectangle)
		{
			if (instrument == null || instrument.Size.Width <= 0 || instrument.Size.Height <= 0)
				return;
			args.Stream.BeginGroup();
			using (Matrix matrix = new Matrix())
			{
				matrix.Translate(contentRectangle.X, contentRectangle.Y);
				matrix.Scale((float)(contentRectangle.Width / instrument.Size.Width), (float)(contentRectangle.Height / instrument.Size.Height));
				args.Stream.Transform(matrix);
			}
			instrument.Paint(new PaintArguments(args.Stream, new VectorRectangle(Vector.Empty, instrument.Size), args.Graphics));
			args.Stream.EndGroup();
		}

		/// <summary>The copy shows the gauge as it is when the control renders.</summary>
		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties(production);
			((Widget)production).instrument = instrument == null ? null : (Instrument)XSerializationManager.Clone(instrument);
		}
	}

	/// <summary>A box showing a chart (SysaVel.Charts), scaled to its content rectangle.</summary>
	[ToolboxImage(typeof(ChartControl))]
	public class ChartControl : Box
	{
		private Chart chart;

		[XSerializable]
		[DefaultValue(null)]
		[Category("Appearance")]
		[LocalizableDescription("Reporting.Descriptions", "ChartControl.Chart", "Determines the chart shown.")]
		public Chart Chart
		{
			get { return chart; }
			set { chart = value; }
		}

		protected override void PaintContent(PaintArguments args, RectangleF contentRectangle)
		{
			Widget.PaintInstrument(chart, args, contentRectangle);
		}

		/// <summary>Shows the chart designer on a copy of the chart; after OK the designed chart replaces it.</summary>
		/// <param name="service">Designer services.</param>
		public override void RunPropertyDesigner(IReportDesignerService service)
		{
			Chart = Widget.RunInstrumentDesigner(Chart.CreateChartDesignerForm(), this, "Chart", chart, service);
		}

		/// <summary>The copy shows the chart as it is when the control renders.</summary>
		protected override void PopulateProperties(ReportControl production)
		{
			base.PopulateProperties(production);
			((ChartControl)production).chart = chart == null ? null : (Chart)XSerializationManager.Clone(chart);
		}
	}
}
