using System;
using System.Data;
using System.Xml.XPath;
using SysaVel.Framework;

namespace SysaVel.Reporting.Data.Groupping
{
	/// <summary>
	/// Represents data model implementation based on <see cref="Group"/> interface. 
	/// Uses <see cref="Group.CreateField"/> for creating fields.
	/// </summary>
    [ExcludeDocumentation]
	internal class GroupDataNavigator : ListNavigator
	{
		#region Constructors

		/// <summary>
		/// Initializates a new instance of the <see cref="GroupDataNavigator"/> class with the specified group.
		/// </summary>
		/// <param name="group"><see cref="Group"/> to associate the <see cref="GroupDataNavigator"/> with.</param>
		public GroupDataNavigator( Group group )
			: base( group.Items )
		{
			// Items of an ElementsGroup are Element wrappers. This flag makes Current and
			// FirstRecord return the wrapped Value instead of the wrapper.
			this.unpack = group is ElementsGroup;
		}

		#endregion

		#region Fields

		private bool unpack;

		#endregion

		#region DataNavigator properties
		
		/// <summary>
		/// See <see cref="DataNavigator.Current"/> property description.
		/// </summary>
		public override object Current
		{
			get
			{
				// Checked before the cast, so a position with no record yields null instead of a
				// cast failure.
				if ( (base.Current == null) )
				{
					return null;
				}

				if ( unpack )
				{
					return ( (Element)base.Current ).Value;
				}

				return base.Current;
			}
		}

        /// <summary>
        /// See <see cref="ListNavigator.FirstRecord"/> property description.
        /// </summary>
        public override object FirstRecord
        {
            get
            {
                if ( unpack )
                {
                    return ((Element)base.FirstRecord).Value;
                }
                return base.FirstRecord;
            }
        }

		#endregion

		#region DataNavigator methods

		/// <summary>
		/// See <see cref="DataNavigator.GetFieldNavigator"/> description.
		/// </summary>
		public override DataNavigator GetFieldNavigator( string name )
		{
            object o;
			// The record kinds are tried in order: DataRowView, DataRow, Group, XPathNavigator,
			// then any other object.
			if (ValidRecord != null)
			{
				try
				{
                    o = ValidRecord;

                    //Check if valid record is DataRowView or DataRow
                    DataRowView rowView = o as DataRowView;
                    if( rowView != null )
                    {
                        return GetFieldNavigatorByDataRowView( name, rowView );
                    }
                    DataRow row = o as DataRow;
                    if( row != null )
                    {
                        return GetFieldNavigatorByDataRow( name, row );
                    }

                    // A Group record resolves fields against its first record. A field of the
                    // group therefore has the value that field has in the first item.
                    Group group = ValidRecord as Group;
                    if ( group != null )
                    {
                        o = group.FirstRecord;
                    }

                    //Check if valid record is XPathNavigator
                    XPathNavigator nav = o as XPathNavigator;
                    if( nav != null )
                    {
                        return XPathNodeDataNavigator.GetRecordFieldValue( nav, name );
                    }

					return DataNavigator.CreateNavigator( 
						DataNavigator.GetRecordFieldValue( name, o ) );
				}
				catch ( Exception e )
				{
					// Any failure while resolving the field is reported as an empty data source,
					// with the original exception attached.
					throw ReportingExceptionBuilder.DataSourceEmpty( name, e );
				}
			}
			else
			{
				// With no valid record, every field lookup fails the same way.
				throw ReportingExceptionBuilder.DataSourceEmpty( name );
			}
		}

        /// <summary>
        /// Returns field navigator for <see cref="DataRowView"/> object by name.
        /// </summary>
        /// <param name="name">The field name.</param>
        /// <param name="row">The <see cref="DataRowView"/> object.</param>
        /// <returns><see cref="DataNavigator"/> for field.</returns>
        private static DataNavigator GetFieldNavigatorByDataRowView( string name, DataRowView row )
        {
            // Relations are checked before columns. If a child relation and a column share a name,
            // the child view is returned.
            DataRelation relation = row.Row.Table.ChildRelations[name];
            if( relation != null )
            {
                return DataNavigator.CreateNavigator( row.CreateChildView( relation ) );
            }

            // A missing column makes the indexer throw ArgumentException. That yields a
            // NullNavigator instead of an error.
            try
            {
                return new DataFieldNavigator( row.Row, name, row[name] );
            }
            catch( ArgumentException )
            {
                return new NullNavigator();
            }
        }

        /// <summary>
        /// Returns field navigator for <see cref="DataRow"/> object by name.
        /// </summary>
        /// <param name="name">The field name.</param>
        /// <param name="row">The <see cref="DataRow"/> object.</param>
        /// <returns><see cref="DataNavigator"/> for field.</returns>
        private static DataNavigator GetFieldNavigatorByDataRow( string name, DataRow row )
        {
            DataRelation relation = row.Table.ChildRelations[name];
            if( relation != null )
            {
                // For a plain DataRow, the child rows come back as an array, not as a DataView.
                return DataNavigator.CreateNavigator( row.GetChildRows( relation ) );
            }

            try
            {
                return new DataFieldNavigator( row, name, row[name] );
            }
            catch( ArgumentException )
            {
                return new NullNavigator();
            }
        }
		#endregion
	}
}
