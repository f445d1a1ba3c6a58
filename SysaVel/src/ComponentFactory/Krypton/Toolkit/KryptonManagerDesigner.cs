/*
 * Supplies one smart-tag action list, a KryptonManagerActionList bound to this designer, built
 * anew on each read.
 */
using System.ComponentModel.Design; 
using System.Windows.Forms.Design;

namespace ComponentFactory.Krypton.Toolkit
{
	internal class KryptonManagerDesigner : ComponentDesigner
	{
		#region Public

		public override DesignerActionListCollection ActionLists
		{
			get
			{
				DesignerActionListCollection coll = new DesignerActionListCollection();
				coll.Add(new KryptonManagerActionList(this));
				return coll;
			}
		} 

		#endregion
	}
}
