/*
 * Groups a collection of styles with a title and description, edited through StyleSheetEditor and
 * saved through XSerializable.
 */
using System.ComponentModel;
using SysaVel.Framework.Serialization;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.DOM 
{
	[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleSheetEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
	public class StyleSheet
	{
		/// <summary>
		/// File extension for serialized style sheet
		/// </summary>
		public const string StyleSheetExt = "rss";

		#region Fields

		/// <summary>
		/// Created with the sheet and exposed without a setter, so callers change its contents
		/// rather than replace it.
		/// </summary>
		private StyleCollection styles = new StyleCollection();
		private string title = string.Empty;
		private string description = string.Empty;
		#endregion

		#region Properties

		[ XSerializable ]
		public StyleCollection Styles
		{ 
			get{ return styles; }
		}

		[ XSerializable ]
		[ DefaultValue( "" ) ]
		public string Title
		{ 
			get{ return title; }
			set{ title = value; }
		}

		[ XSerializable ]
		[ DefaultValue( "" ) ]
		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}

		#endregion

		/// <summary>
		/// Display string in form
		/// </summary>
		public override string ToString()
		{
			// Shows the title, which is empty for an untitled sheet.
			return Title;
		}
	}
}
