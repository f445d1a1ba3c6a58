/*
 * Property-grid editor that edits a string value in a modal TextEditorForm: GetEditStyle reports
 * Modal when a component instance is being edited, and EditValue then opens the form through the
 * Windows Forms editor service.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace SysaVel.Instrumentation.Model.Design
{
	internal class TextEditor : UITypeEditor{

		System.Windows.Forms.Design.IWindowsFormsEditorService edSvc;
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value){
			// Without a context instance, a provider or the editor service, the incoming value is
			// returned unchanged.
			if(context != null && context.Instance!= null && provider != null){
				edSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)
				provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				
				if(edSvc != null){
					string selection = (string) value;
					using ( TextEditorForm tef = new TextEditorForm()){
						tef.textBox.Text = selection;
						// Cancelling the dialog keeps the original string, because selection is
						// only replaced on OK.
						if (edSvc.ShowDialog(tef) == System.Windows.Forms.DialogResult.OK){
							selection = tef.textBox.Text;
						}
					}
					return selection;
				}
			}
			return value;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context){
			if(context != null && context.Instance != null){
				return UITypeEditorEditStyle.Modal;
			}
			return base.GetEditStyle(context);
		}	
	}
}
