/*
 * Defines a report band that groups the records of the data band it sits in. When the band starts,
 * CreateNavigator takes the parent band's current item as a Group, stores its name and starts a
 * group navigator over it. Totals, record processing and page totals are forwarded to the nearest
 * DataBand above. As an IGroupDescription it returns the stored Group and Sort values whatever
 * element it is given.
 */
using System;

using SysaVel.Framework.Drawing;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.Data.Groupping;
using SysaVel.Framework.Localization;
using System.Text;

namespace SysaVel.Reporting.DOM
{
	/// <summary>
	/// Represents a group of elements in the report. 
	/// </summary>
	[ ToolboxImage( typeof( GroupBand ) ) ]
	public class GroupBand : DataBandBase, IGroupDescription
	{
		#region Fields

		private string groupExpression = string.Empty;
		private string sortExpression = string.Empty;
		private GroupOrder order;

		/// <summary>
		/// Set by CreateNavigator to the top group's name and returned by CalculateGroup for every
		/// element.
		/// </summary>
		private object group;
		private object sort;
		/// <summary>
		/// Null until CreateNavigator runs; GetGroup returns it as is.
		/// </summary>
		private Group topGroup;

		#endregion

		#region Properties

		[ XSerializable ]
		[ System.ComponentModel.Category( "Data" ) ]
		[ LocalizableDescription( "Reporting.Descriptions", "DataBandBase.GroupExpression", "Group Expression") ]
		[ System.ComponentModel.DefaultValue( "" ) ]
		[ System.ComponentModel.Editor( typeof( SysaVel.Reporting.DOM.Design.ScriptEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]	
		public string GroupExpression
		{
			get { return groupExpression; }
			set { groupExpression = value; }
		}

		[ XSerializable ]
		[ System.ComponentModel.Category( "Data" ) ]
		[ LocalizableDescription( "Reporting.Descriptions", "DataBandBase.Order", "Indicates the sort order")]
		[ System.ComponentModel.DefaultValue( GroupOrder.KeepOriginal ) ]
		public GroupOrder Order
		{
			get{ return order; }
			set{ order = value; }
		}

		[ XSerializable ]
		[ System.ComponentModel.Category( "Data" ) ]
		[ LocalizableDescription( "Reporting.Descriptions", "DataBandBase.SortExpression", "Defines an object by which the sorting is performed") ]
		[ System.ComponentModel.DefaultValue( "" ) ]
		[ System.ComponentModel.Editor( typeof( SysaVel.Reporting.DOM.Design.ScriptEditor ), typeof( System.Drawing.Design.UITypeEditor ) ) ]		
		public string SortExpression
		{
			get { return sortExpression; }
			set { sortExpression = value; }
		}

		[ System.ComponentModel.Browsable( false ) ]
		public object Group
		{
			get 
			{
				return group;
			}
			set
			{
				group = value;
			}
		}
		[ System.ComponentModel.Browsable( false ) ]
		public object Sort
		{
			get 
			{
				return sort;
			}
			set
			{
				sort = value;
			}
		}

		#endregion

		/// <summary>
		/// Delegates to the parent band, so nested group bands resolve the name through their
		/// parents; outside a data band the name is empty.
		/// </summary>
		internal override string GetDataListName()
		{
			DataBandBase band = Parent as DataBandBase;
			if( band == null )
			{
				return string.Empty;
			}
			return band.GetDataListName();
		}

		protected override Data.DataNavigator CreateNavigator()
		{
			DataBandBase parentBand = Parent as DataBandBase;
			if( parentBand == null )
				throw new Exception( Language.CurrentLanguage.GetString( "Reporting.Descriptions", "ShouldBeInDataBand", "Should be in Data Band" ) );//GroupBand should be in Data Band

			topGroup = parentBand.DataItem as Group;
			group = topGroup.Name;
			DataNavigator nav = new GroupDataNavigator( topGroup );
			// Element groups are registered under the parent band's data list name; any other
			// group is registered under "Groups".
			string navigatorName = topGroup is ElementsGroup ? parentBand.GetDataListName() : "Groups";
			Engine.DataNavigationManager.StartNavigator( navigatorName, nav );
			return nav;
		}

		/// <summary>
		/// For a group expression "Customer" the caption is the base caption, two spaces, then
		/// "Group = Customer", with "Group" localised.
		/// </summary>
		protected override string GetSectionCaption()
		{
			StringBuilder result = new StringBuilder( base.GetSectionCaption() );
			result.Append( "  " );
			result.Append( Language.CurrentLanguage.GetString( "Reporting.CommonStrings", "Group", "Group" ) );
			result.Append( " = " );
			result.Append( GroupExpression );
			return result.ToString();
		}
		
		/// <summary>
		/// Walks up from the control's parent, not the control itself, and returns the first
		/// DataBand found; returns null once a parent is not a ReportControl, including a null
		/// parent.
		/// </summary>
		protected DataBand GetMainBand( ReportControl control )
		{
			if( !(control.Parent is ReportControl) )
			{
				return null;
			}
			DataBand band = control.Parent as DataBand;
			if( band != null )
			{
				return band;
			}
			return GetMainBand( control.Parent as ReportControl );
		}

		/// <summary>
		/// Totals, record processing and page total bookkeeping all go to the enclosing DataBand,
		/// so a group band keeps no totals of its own.
		/// </summary>
		protected override DataBandTotalCollection GetTotals()
		{
			return GetMainBand( this ).Totals;
		}
		protected override Group GetGroup()
		{
			return topGroup;
		}

		protected internal override void ProcessRecordCore()
		{
			GetMainBand( this ).ProcessRecordCore();
		}

		internal override void ClearPageTotalsStatus()
		{
			GetMainBand( this ).ClearPageTotalsStatus();
		}

		internal override void CalculatePageTotals()
		{
			GetMainBand( this ).CalculatePageTotals();
		}


		/// <summary>
		/// Any DataBandBase is accepted as parent, which includes another GroupBand, so group bands
		/// can nest.
		/// </summary>
		public override bool IsValidParent( ReportControl c )
		{
			return c is DataBandBase;
		}
		
		/// <summary>
		/// The element argument is not consulted; the result is whatever Group holds, whether set
		/// by CreateNavigator or by a caller.
		/// </summary>
		object IGroupDescription.CalculateGroup( object element )
		{
			return group;
		}

		object IGroupDescription.CalculateSort( object element )
		{
			return sort;
		}
	}
}
