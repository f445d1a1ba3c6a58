/*
 * Control designer that turns on automatic resize handles and supplies one
 * KryptonWrapLabelActionList bound to itself, built anew on each read.
 */
using System.ComponentModel.Design; 
using System.Windows.Forms; 
using System.Windows.Forms.Design;

namespace ComponentFactory.Krypton.Toolkit
{
	internal class KryptonWrapLabelDesigner : ControlDesigner
	{
		public KryptonWrapLabelDesigner()
		{
			this.AutoResizeHandles = true;
		}

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection coll = new DesignerActionListCollection();
				coll.Add(new KryptonWrapLabelActionList(this));
				return coll;
			}
		} 
	}
}
