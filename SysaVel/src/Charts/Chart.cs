/*
 * Registers the chart element types for a designer toolbar, builds and configures the chart
 * designer form around them, and lets chart recalculation be suspended during initialization.
 * Chart extends Instrument and implements ISupportInitialize through a nesting counter. BeginInit
 * raises the counter, EndInit lowers it, and the overridden Calculate skips the base calculation
 * while the counter is above zero. GetCategoryTypes feeds CreateChartDesignerForm, which puts the
 * same list on the designer toolbar and wires a static handler for the About form.
 */
using System;
using System.ComponentModel;
using SysaVel.Charts.Windows.Forms.Design;
using SysaVel.Framework;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Localization;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Model.Design;
using SysaVel.Instrumentation.Windows.Forms.Design;
using SysaVel.Charts.Design;
using SysaVel.Framework.Serialization;
using Line = SysaVel.Instrumentation.Model.Line;
using Label = SysaVel.Instrumentation.Model.Label;

using System.ComponentModel.Design;

namespace SysaVel.Charts
{
	/// <summary>
	/// Represents business chart.
	/// </summary>
    [ToolboxImage(typeof(SysaVel.Charts.Chart))]
	[TypeConverter(typeof(ChartConverter))]
	public class Chart: Instrument, ISupportInitialize
	{
        /// <summary>
        /// Nesting depth of open BeginInit calls; Calculate runs the base calculation only while
        /// this is zero. For example, two BeginInit calls followed by one EndInit leave it at 1, so
        /// calculation stays suppressed.
        /// </summary>
        private int initCounter;

        [ExcludeDocumentation]
        public static Element.CategoryType[] GetCategoryTypes()
        {
            // A new array is built on each call. Chart and scale element types use
            // HostContext.All, while the drawing primitives use HostContext.Drawing only. Line and
            // Label resolve through the using aliases to the Instrumentation.Model types.
            return
                new Element.CategoryType[]
                    {
                        new Element.CategoryType("Chart", typeof(ChartArea), (int) HostContext.All),
                        new Element.CategoryType("Chart", typeof(Axis), (int) HostContext.All),
                        new Element.CategoryType("Chart", typeof(Legend), (int) HostContext.All),
                        new Element.CategoryType("Chart", typeof(Series), (int) HostContext.All),
                        new Element.CategoryType("Chart", typeof(ValueLabels), (int) HostContext.All),
                        new Element.CategoryType("Chart", typeof(Title), (int) HostContext.All),
                        new Element.CategoryType("Chart", typeof(GridLines), (int) HostContext.All),
                        new Element.CategoryType("Chart", typeof(ValueMarkers), (int) HostContext.All),

                        new Element.CategoryType("Scale Elements", typeof(ScaleLabels), (int) HostContext.All),
                        new Element.CategoryType("Scale Elements", typeof(ScaleMarks), (int) HostContext.All),
                        new Element.CategoryType("Scale Elements", typeof(Ticks), (int) HostContext.All),
                        new Element.CategoryType("Scale Elements", typeof(CustomLabels), (int) HostContext.All),
                        new Element.CategoryType("Scale Elements", typeof(ScaleTitle), (int) HostContext.All),

                        new Element.CategoryType("Primitives", typeof(Circle), (int) HostContext.Drawing),
                        new Element.CategoryType("Primitives", typeof(Ellipse), (int) HostContext.Drawing),

                        new Element.CategoryType("Primitives", typeof(SysaVel.Instrumentation.Model.Rectangle), (int) HostContext.Drawing),
                        new Element.CategoryType("Primitives", typeof(RoundedRectangle), (int) HostContext.Drawing),

                        new Element.CategoryType("Primitives", typeof(Frame), (int) HostContext.Drawing),
                        new Element.CategoryType("Primitives", typeof(Picture), (int) HostContext.Drawing),
                        new Element.CategoryType("Primitives", typeof(PictureSet), (int) HostContext.Drawing),
                        
                        new Element.CategoryType("Primitives", typeof(Label), (int) HostContext.Drawing),

                        new Element.CategoryType("Primitives", typeof(Arc), (int) HostContext.Drawing),
                        new Element.CategoryType("Primitives", typeof(Pie), (int) HostContext.Drawing),

                        new Element.CategoryType("Primitives", typeof(RingSector), (int) HostContext.Drawing),

                        new Element.CategoryType("Primitives", typeof(Line), (int) HostContext.Drawing),
                    };
        }

        ///<summary>
        /// Creates the new <see cref="DesignerForm"/> for designing ChartModelKit.
        ///</summary>
        ///<returns>a new <see cref="DesignerForm"/> for designing ChartModelKit</returns>
        public static DesignerForm CreateChartDesignerForm()
        {
            // Each call creates and configures a separate designer; nothing is cached or shared
            // between calls.
            DesignerForm designer = new DesignerForm();

            designer.NewElementType = typeof(Chart);
            // The extension has no leading dot and matches the "*.cmk" pattern in the dialog
            // filter below.
            designer.DefaultExtention = "cmk";
            // The toolbar receives exactly the entries from GetCategoryTypes, so adding a type
            // there also adds it to this designer.
            designer.ToolBarElements.AddRange(GetCategoryTypes());
            designer.DefaultInstrumentName = "Chart";
            // A localized lookup with an English fallback; the text is the standard file-dialog
            // format of pipe-separated description and pattern pairs.
            designer.DialogFilter = Language.CurrentLanguage.GetString("Charts.Chart", "ChartModelKitFileFilter",
                                                                       "Chart ModelKit (*.cmk)|*.cmk| All files (*.*)|*.*");
            designer.ShowExpressionsPropertyGrid = false;
            designer.Caption = Language.CurrentLanguage.GetString("Charts.Chart", "ChartModelKitDesigner", "Chart ModelKit designer");
            // The handler is static, so this subscription keeps no reference to any Chart
            // instance.
            designer.AboutFormShow += ShowAboutForm;
            designer.WizardType = typeof (SysaVel.Charts.Windows.Forms.Design.WizardForm);
            designer.RegistryPath = @"Chart ModelKit\Settings";
            // Loads the icon from a manifest resource named relative to the namespace of Chart.
            designer.Icon = new System.Drawing.Icon(typeof(Chart), "ChartDesigner.ico");
            designer.ShowTestToolButton = false;

            return designer;
        }

        private static void ShowAboutForm(object sender, EventArgs args)
        {
            // The using block disposes the About form once its modal dialog closes.
            using (SysaVel.Charts.Windows.Forms.Design.AboutForm aboutForm = new SysaVel.Charts.Windows.Forms.Design.AboutForm())
                aboutForm.ShowDialog();
        }
		/// <summary>
		/// Rebinds all data sources. 
		/// </summary>
		public void DataChanged()
		{
			// All rebinding work is done by the inherited ResetDataSources.
			ResetDataSources();
		}
        
        #region ISupportInitialize Members


        /// <summary>
        /// Stops to recalculate elements after changing element properties.
        /// </summary>
        public void BeginInit()
        {
            // Calls nest, and each one must be paired with an EndInit before calculation resumes.
            initCounter++;
        }

        /// <summary>
        /// Begins to recalculate elements after changing element properties.
        /// </summary>
        public void EndInit()
        {
            // The guard keeps an unmatched EndInit from driving the counter negative. EndInit does
            // not recalculate by itself; the next Calculate call after the count reaches zero
            // does.
            if(initCounter > 0)
                initCounter--;
        }

        #endregion

        [ExcludeDocumentation]
        protected override void Calculate()
        {
            // While any initialization is open, the calculation is skipped rather than queued.
            if(initCounter == 0)
                base.Calculate();
        }
    }
}
