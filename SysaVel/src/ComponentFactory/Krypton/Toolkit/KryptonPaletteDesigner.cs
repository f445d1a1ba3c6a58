/*
 * Supplies one smart-tag action list, a KryptonPaletteActionList bound to this designer, built
 * anew on each read.
 */
using System.ComponentModel.Design; 
using System.Windows.Forms.Design; 

namespace ComponentFactory.Krypton.Toolkit
{
	internal class KryptonPaletteDesigner : ComponentDesigner
	{
		#region Public

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection coll = new DesignerActionListCollection();
				coll.Add(new KryptonPaletteActionList(this));
				return coll;
			}
		} 

		#endregion
	}
}
