/*
 * Holds the style names for each kind of pivot table cell: dimension headers on each axis, fact
 * cells in even and odd rows, three levels of totals and two kinds of caption. Each value is a
 * plain string, empty by default, picked in the designer through StyleEditor and saved through
 * XSerializable. The class itself performs no lookup or validation of the names.
 */
using SysaVel.Reporting.Designer;
using SysaVel.Framework.Serialization;
using System.ComponentModel;
using SysaVel.Framework.Localization;

namespace SysaVel.Reporting.DOM.Olap
{
	public class PivotTableStyles
	{
		#region Fields

		/// <summary>
		/// Every field starts as an empty string, so an unset property returns empty text rather
		/// than null unless a caller assigns null.
		/// </summary>
		private string xDimensionStyle = string.Empty;
		private string yDimensionStyle = string.Empty;
		private string evenRowfactStyle = string.Empty;
		private string oddRowfactStyle = string.Empty;
		private string groupTotalStyle = string.Empty;
		private string totalStyle = string.Empty;
		private string mainTotalStyle = string.Empty;

		private string fieldCaptionStyle = string.Empty;
		private string tableCaptionStyle = string.Empty;

		#endregion

		#region Properties

		/// <summary>
		/// The setter stores the given name as is; whether it matches a defined style is left to
		/// whoever reads the value.
		/// </summary>
		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.XDimensionStyle", "Determines the style for X dimension cells.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string XDimensionStyle
		{
			get
			{
				return xDimensionStyle;
			}
			set
			{
				xDimensionStyle = value;
			}
		}

		/// <summary>
		/// Kept apart from XDimensionStyle so the two axes of the table can be styled
		/// independently.
		/// </summary>
		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.YDimensionStyle", "Determines the style for Y dimension cells.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string YDimensionStyle
		{
			get
			{
				return yDimensionStyle;
			}
			set
			{
				yDimensionStyle = value;
			}
		}

		/// <summary>
		/// Even and odd fact rows have separate names; assigning the same name to both removes any
		/// visual alternation between rows.
		/// </summary>
		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.EvenRowFactStyle", "Determines the style for fact cells included in even row.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string EvenRowFactStyle
		{
			get
			{
				return evenRowfactStyle;
			}
			set
			{
				evenRowfactStyle = value;
			}
		}

		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.OddRowFactStyle", "Determines the style for fact cells included in odd row.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string OddRowFactStyle
		{
			get
			{
				return oddRowfactStyle;
			}
			set
			{
				oddRowfactStyle = value;
			}
		}

		/// <summary>
		/// Group totals, row or column totals and the table total each have their own name, so the
		/// three total levels can look different.
		/// </summary>
		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.GroupTotalStyle", "Determines the style for fact cells containing group total.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string GroupTotalStyle
		{
			get
			{
				return groupTotalStyle;
			}
			set
			{
				groupTotalStyle = value;
			}
		}

		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.TotalStyle", "Determines the style for fact cells containing total by row or column.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string TotalStyle
		{
			get
			{
				return totalStyle;
			}
			set
			{
				totalStyle = value;
			}
		}

		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.MainTotalStyle", "Determines the style for fact cells containing pivot table total.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string MainTotalStyle
		{
			get
			{
				return mainTotalStyle;
			}
			set
			{
				mainTotalStyle = value;
			}
		}

		/// <summary>
		/// Field captions and the table caption are styled separately from the data and total
		/// cells.
		/// </summary>
		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.FieldCaptionStyle", "Determines the style for cells representing field caption.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string FieldCaptionStyle
		{
			get
			{
				return fieldCaptionStyle;
			}
			set
			{
				fieldCaptionStyle = value;
			}
		}

		[ XSerializable ]
		[ LocalizableDescription( "Reporting.Descriptions", "PivotTableStyles.TableCaptionStyle", "Determines the style for cells representing table caption.") ]
		[ Editor( typeof( SysaVel.Reporting.DOM.Design.StyleEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ] 
		public string TableCaptionStyle
		{
			get
			{
				return tableCaptionStyle;
			}
			set
			{
				tableCaptionStyle = value;
			}
		}
	
		#endregion

		/// <summary>
		/// Display string in form
		/// </summary>
		public override string ToString()
		{
			// An empty string makes the property grid show no text for this object instead of its
			// type name.
			return "";
		}
	}
}
