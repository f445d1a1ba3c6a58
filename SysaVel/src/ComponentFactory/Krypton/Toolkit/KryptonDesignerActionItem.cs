/*
 * Wraps a designer verb as a smart-tag method item: the base is built with null arguments, and the
 * overrides supply the category given to the constructor and the verb's text and description.
 * Invoking the item forwards to the verb. It reports no member name and is kept out of the
 * designer verb list.
 */
using System; 
using System.ComponentModel; 
using System.ComponentModel.Design; 
using System.Windows.Forms.Design; 

namespace ComponentFactory.Krypton.Toolkit
{
	public class KryptonDesignerActionItem : DesignerActionMethodItem 
	{ 
		DesignerVerb _verb; 
		string _category;

		public KryptonDesignerActionItem(DesignerVerb verb, string category) : base(null, null, null) 
		{ 
			if (verb == null) 
				throw new ArgumentNullException("verb"); 
			if (category == null) 
				throw new ArgumentNullException("category");
			_verb = verb; 
			_category = category; 
		} 
		public override void Invoke() 
		{ 
			// Delegate to the Verb.Invoke() method. 
			_verb.Invoke(); 
		} 
		public override string Category 
		{ 
			get { return _category; } 
		} 
		public override string Description 
		{ 
			get { return _verb.Description; } 
		} 
		public override string DisplayName 
		{ 
			get { return _verb.Text; } 
		} 
		public override bool IncludeAsDesignerVerb 
		{ 
			get { return false; } 
		} 
		public override string MemberName 
		{ 
			// Tell the DesignerAction the corresponding Property/Method name is null. 
			get { return null; } 
		} 
	} 
}
