using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Policy;
using System.Drawing.Design;

using SysaVel.Reporting.Designer;
using SysaVel.Instrumentation.Model;
using SysaVel.Instrumentation.Windows.Forms.Design;
using SysaVel.Framework.Localization;
using SysaVel.Framework.Serialization;
using DesignerForm = SysaVel.Instrumentation.Windows.Forms.Design.DesignerForm;

namespace SysaVel.Reporting.DOM.Design
{
	/// <summary>
	/// Modal editor for Instrument values. Editing happens on a copy, so cancelling leaves the
	/// original untouched.
	/// </summary>
	internal class InstrumentEditor: UITypeEditor
	{
		private IWindowsFormsEditorService edSvc = null;

		/// <summary>
		/// Edits the specifiedi value using the editor style indicated by the GetEditStyle method.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <param name="provider">An IServiceProvider that this editor can use to obtain services.</param>
		/// <param name="value">The object to edit.</param>
		/// <returns>
		/// The new value of the object. If the value of the object has not changed, 
		/// this should return the same object it was passed.
		/// </returns>
		public override Object EditValue( ITypeDescriptorContext context, IServiceProvider provider, object value )
		{
			// Without a context instance, provider, editor service or value, the value is returned
			// unchanged.
			if( context != null && context.Instance != null && provider != null )
			{
				edSvc = (IWindowsFormsEditorService)provider.GetService( typeof( IWindowsFormsEditorService ) );
				IReportDesignerService reportDesignerService = (IReportDesignerService)provider.GetService( typeof( IReportDesignerService ) );
				if( edSvc != null && value != null )
				{
					Instrument instrument = (Instrument)value;					
					using( DesignerForm dlg = Instrument.CreateInstrumentDesignerForm() )
					{
						Instrument tempInstrument = null;
						if( instrument != null )
							tempInstrument = (Instrument)XSerializationManager.Clone( instrument ); 
						dlg.Instrument = tempInstrument;
						if( edSvc.ShowDialog( dlg ) == DialogResult.OK )
						{
							instrument = dlg.Instrument;
							// Passes both the old and the new instrument so the designer can
							// record the property change; a property grid that offers no designer service
							// records the value it is given back through its own change event.
							if( reportDesignerService != null )
								reportDesignerService.ObjectPropertyChanged( context.Instance, "Instrument", value, instrument );							
						}
					}
					// Returns the edited copy after OK, otherwise the original instance.
					return instrument;
				}
			}
			return value;
		}

		/// <summary>
		/// Gets the editor style used by the EditValue method.
		/// </summary>
		/// <param name="context">An ITypeDescriptorContext that can be used to gain additional context information.</param>
		/// <returns>A UITypeEditorEditStyle value that indicates the style of editor used by EditValue. If the UITypeEditor does not support this method, then GetEditStyle will return UITypeEditorEditStyle.None.</returns>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// Modal editing is offered only when there is an instance to edit.
			if( context != null && context.Instance != null )
			{
				return UITypeEditorEditStyle.Modal;
			}
			
			return base.GetEditStyle(context);
		}
	}
}
