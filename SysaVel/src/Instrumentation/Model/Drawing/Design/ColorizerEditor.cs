/*
 * Lets a property grid edit a Colorizer in a modal dialog. GetEditStyle asks for the modal style
 * whenever there is an instance being edited. EditValue gets the Windows Forms editor service and
 * gives the current colorizer to a ColorizerEditorForm. It returns the form's colorizer only when
 * the dialog closes with OK.
 */
using System;
using SysaVel.Instrumentation.Windows.Forms;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;

namespace SysaVel.Instrumentation.Model.Drawing.Design
{
	#region ColorizerEditor

	///<summary>
	///   Represents a UITypeEditor to edit a Colorizer.
	///</summary>
	internal class ColorizerEditor : UITypeEditor
	{
		private IWindowsFormsEditorService edSvc;

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (context != null && context.Instance != null && provider != null)
			{
				this.edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				if (this.edSvc != null)
				{
					Colorizer colorizer = (Colorizer)value;
					using (ColorizerEditorForm form = new ColorizerEditorForm())
					{
						form.Colorizer = colorizer;
						if (edSvc.ShowDialog(form) == DialogResult.OK)
						{
							colorizer = form.Colorizer;
						}
					}
					// If the dialog was cancelled, this is still the original value passed in.
					return colorizer;
				}
			}
			// With no context, instance, provider or editor service, the incoming value is
			// returned unchanged.
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null && context.Instance != null)
			{
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle(context);
		}
	}

	#endregion
} 
