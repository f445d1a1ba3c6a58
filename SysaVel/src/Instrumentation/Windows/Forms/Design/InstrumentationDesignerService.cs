using System;
using System.Drawing.Design;
using SysaVel.Framework.Drawing;
using SysaVel.Framework.Drawing.Design;
using SysaVel.Framework.Model.Design;
using SysaVel.Framework.Expressions.Design;
using SysaVel.Framework;
using SysaVel.Instrumentation.Model.Design;

namespace SysaVel.Instrumentation.Windows.Forms.Design
{
    /// <summary>
    /// <b>CALLAREL.Instrumentation</b> The instrumentation designer service.
    /// </summary>
    /// <see cref="SysaVel.Instrumentation"/>
    [SysaVel.Framework.ExcludeDocumentation()]
    [System.ComponentModel.ToolboxItem(false)]
    public class InstrumentationDesignerService : DesignerService
    {
        // Fields
        private IExpressionDataService expressionDataService = null;
        private ISelectionDesignerService selectionDesigner = null;

        // Services
        private MeasureUnitService measureUnitService = new MeasureUnitService();

        // Constructors

        /// <summary>
        /// Instantiates the designer service with specified container.
        /// </summary>
        /// <param name="container">An IContainer that represents the container for the designer service.</param>
        public InstrumentationDesignerService(System.ComponentModel.IContainer container)
            : base(container)
        {
            // Both constructors must create this, since GetService returns it as is for
            // ISelectionDesignerService.
            selectionDesigner = new SelectionDesignerService(this, typeof(InstrumentationSelectionDesigner));
        }

        /// <summary>
        /// Instantiates the designer service.
        /// </summary>
        public InstrumentationDesignerService()
        {
            selectionDesigner = new SelectionDesignerService(this, typeof(InstrumentationSelectionDesigner));
        }

        // Properties

        /// <summary>
        /// Gets or sets the expression data service provides access to expression data. 
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public IExpressionDataService ExpressionData
        {
            get { return expressionDataService; }
            set { expressionDataService = value; }
        }

        /// <summary>
        /// Gets or sets the measurement unit.
        /// </summary>
        public Unit MeasureUnit
        {
            // The unit is stored in measureUnitService, so this property and the object GetService
            // returns for IMeasureUnitService always report the same value.
            get { return measureUnitService.MeasureUnit; }
            set { measureUnitService.MeasureUnit = value; }
        }

        /// <summary>
        /// Gets the service object of the specified type. 
        /// </summary>
        /// <param name="service">A Type that specifies the type of service object to get. </param>
        /// <returns>A service object of type service or a null reference (<b>Nothing</b> in Visual Basic) if there is no service object of type serviceType.</returns>
        protected override object GetService(Type service)
        {
            // These service types are matched before the base class is asked, so for them the base
            // class is never consulted.
            if (service == typeof(ISelectionDesignerService))
                return selectionDesigner;

            else if (service == typeof(IMeasureUnitService))
                return measureUnitService;

            // The request is passed on to the object assigned to ExpressionData rather than
            // answered here; with none assigned there is no such service.
            if (service == typeof(IExpressionDataService))
                return expressionDataService == null ? null : expressionDataService.GetService(service);

            return base.GetService(service);
        }
    }
}
