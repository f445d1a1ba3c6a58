using System;
using System.Collections;
using System.ComponentModel;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Data;

namespace SysaVel.Reporting.DOM
{
	/// <summary>A data source kept in a report template.</summary>
	public abstract class DocumentDataSource : IDataSource, ICloneable
	{
		private string name = string.Empty;

		[XSerializable]
		[DefaultValue("")]
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public abstract DataNavigator GetDataNavigator();

		public abstract object Clone();

		public override string ToString()
		{
			return name;
		}
	}

	/// <summary>The data sources of a document.</summary>
	public class DocumentDataSourceCollection : CollectionBase
	{
		public DocumentDataSource this[int index]
		{
			get { return (DocumentDataSource)List[index]; }
		}

		public int Add(DocumentDataSource dataSource)
		{
			return List.Add(dataSource);
		}
	}

	/// <summary>The arguments of the event that works out a sub-report parameter.</summary>
	public class CalculateSubReportParameterEventArgs : EventArgs
	{
	}
}
