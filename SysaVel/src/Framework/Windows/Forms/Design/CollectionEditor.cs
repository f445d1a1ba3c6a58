using System;

namespace SysaVel.Framework.Windows.Forms.Design
{
	/// <summary>Edits a collection property in the designer's collection dialog.</summary>
	public class CollectionEditor : System.ComponentModel.Design.CollectionEditor
	{
		public CollectionEditor(Type type)
			: base(type)
		{
		}
	}
}
