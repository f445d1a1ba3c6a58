using System.Collections.Generic;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Rendering
{
	/// <summary>
	/// The navigators of the data bands being rendered, by the name their records are read under,
	/// and the data sources they start from. A data member "name.field.field" is read from the
	/// innermost navigator of that name (or from the data source of that name), field by field.
	/// </summary>
	public class DataNavigationManager
	{
		private readonly RenderEngine engine;
		private readonly IDataSourceManager dataSources;
		private readonly List<KeyValuePair<string, DataNavigator>> navigators = new List<KeyValuePair<string, DataNavigator>>();

		public DataNavigationManager(RenderEngine engine, IDataSourceManager dataSources)
		{
			this.engine = engine;
			this.dataSources = dataSources;
		}

		/// <summary>The number of navigators started; EndNavigators goes back to a depth.</summary>
		public int Depth
		{
			get { return navigators.Count; }
		}

		/// <summary>Makes the navigator the one the name reads until it ends.</summary>
		public void StartNavigator(string name, DataNavigator navigator)
		{
			navigators.Add(new KeyValuePair<string, DataNavigator>(name, navigator));
		}

		/// <summary>Ends the navigators started after the depth.</summary>
		public void EndNavigators(int depth)
		{
			while (navigators.Count > depth)
				navigators.RemoveAt(navigators.Count - 1);
		}

		/// <summary>The innermost navigator started under the name, or null.</summary>
		public DataNavigator GetNavigator(string name)
		{
			for (int i = navigators.Count - 1; i >= 0; i--)
				if (navigators[i].Key == name)
					return navigators[i].Value;
			return null;
		}

		/// <summary>The data source of the name: the document's own first, then those of the report manager; null when none has it.</summary>
		public object GetDataSource(string name)
		{
			Document template = engine.TemplateDocument;
			if (template != null)
				foreach (DocumentDataSource dataSource in template.DataSources)
					if (dataSource.Name == name)
						return dataSource.GetDataNavigator();
			return dataSources == null ? null : dataSources.GetDataSource(name);
		}

		/// <summary>
		/// The navigator a path starts from: the longest leading part of it that names a navigator
		/// being rendered or a data source, and the number of parts it takes.
		/// </summary>
		private DataNavigator Resolve(string[] parts, out int used, bool positionOnFirst)
		{
			for (used = parts.Length; used > 0; used--)
			{
				string name = string.Join(".", parts, 0, used);
				DataNavigator navigator = GetNavigator(name);
				if (navigator != null)
					return navigator;
				object source = GetDataSource(name);
				if (source != null)
				{
					navigator = DataNavigator.CreateNavigator(source);
					ListNavigator list = navigator as ListNavigator;
					if (positionOnFirst && list != null && list.Position < 0)
						list.MoveNext();
					return navigator;
				}
			}
			throw ReportingExceptionBuilder.DataSourceNotFound(string.Join(".", parts));
		}

		/// <summary>A new navigator over the records a data band names: a data source, or a field (relation) of a record being rendered.</summary>
		public DataNavigator CreateNavigator(string path)
		{
			string[] parts = path.Split('.');
			int used;
			DataNavigator navigator = Resolve(parts, out used, false);
			if (used == parts.Length && GetNavigator(path) == navigator)
				navigator = DataNavigator.CreateNavigator(navigator.GetList());
			for (int i = used; i < parts.Length; i++)
				navigator = navigator.GetFieldNavigator(parts[i]);
			return navigator;
		}

		/// <summary>The value of a data member: "name.field" reads the field of the current record of name.</summary>
		public object GetData(string dataMember)
		{
			string[] parts = dataMember.Split('.');
			int used;
			DataNavigator navigator = Resolve(parts, out used, true);
			for (int i = used; i < parts.Length; i++)
				navigator = navigator.GetFieldNavigator(parts[i]);
			return navigator.Current;
		}
	}
}
