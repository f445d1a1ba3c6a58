using System.Data;
using System.Collections;
using System.ComponentModel;

namespace SysaVel.Reporting.Data
{
	internal class DataSetDataNavigator : SingleObjectDataNavigator
	{
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="DataSetDataNavigator"/> for
		/// the specified data object.
		/// </summary>
		/// <param name="dataObject">The specified data object.</param>
		public DataSetDataNavigator( object dataObject )
			: base( dataObject )
		{
			// dataObject is expected to be a DataSet. Any other object leaves dataSet null, and
			// the methods below then throw NullReferenceException.
			dataSet = dataObject as DataSet;
			Reset();
		}

		#endregion

		#region Public properties

		public object DataSet
		{
			get { return dataSet; }
		}

		#endregion

		#region Public methods

		public override DataNavigator[] GetChildNavigators()
		{
			// Creates one navigator per table, in table order. Each one is named after its table's
			// TableName.
			DataNavigator[] navigators = new DataNavigator[dataSet.Tables.Count];
			for( int i = 0; i < dataSet.Tables.Count; i++ )
			{
				// Uses DefaultView, so that view's sort and filter apply to the rows.
				navigators[i] = new DataTableDataNavigator( dataSet.Tables[i].DefaultView );
				navigators[i].Name = dataSet.Tables[i].TableName;
			}
			return navigators;
		}

		/// <summary>
		/// Gets a field navigator with a specified field name.
		/// </summary>
		/// <param name="name">The name of the field.</param>
		/// <returns>A field navigator.</returns>
		public override DataNavigator GetFieldNavigator( string name )
		{
			// DataTableCollection returns null for an unknown name, so the navigator is created
			// from null.
			return DataNavigator.CreateNavigator( dataSet.Tables[name] );
		}

		public override IList GetList()
		{
			return (dataSet as IListSource).GetList();
		}

		#endregion

		#region Private Fields

		DataSet dataSet;

		#endregion
	}
}
