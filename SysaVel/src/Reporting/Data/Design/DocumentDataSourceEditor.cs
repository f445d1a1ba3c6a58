using System;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.DOM.Design;

namespace SysaVel.Reporting.Data.Design
{
	/// <summary>Edits the data sources of a document.</summary>
	public class DocumentDataSourceEditor : DesignerCollectionEditor
	{
		public DocumentDataSourceEditor(Type type)
			: base(type)
		{
		}
	}
}
