using System;
using System.Collections;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using SysaVel.Framework.Serialization;
using SysaVel.Reporting.Components.Internal;
using SysaVel.Reporting.Data;
using SysaVel.Reporting.DOM;
using SysaVel.Reporting.Rendering;

namespace SysaVel.Reporting.Components
{
	/// <summary>
	/// Holds the reports of an application and the data they are rendered with: the data sources
	/// by name (ResolveDataSource asks for those it lacks) and the report slots.
	/// </summary>
	[ToolboxItem(true)]
	public class ReportManager : Component, IDataSourceManager, IResolveSubReport
	{
		private ObjectPointerCollection dataSources = new ObjectPointerCollection(new string[0], new object[0]);
		private readonly ReportSlotCollection reports;
		private Form ownerForm;

		public ReportManager()
		{
			reports = new ReportSlotCollection(this);
		}

		public ReportManager(IContainer container)
			: this()
		{
			container.Add(this);
		}

		/// <summary>The form the progress and error windows of the renderings belong to; without one none are shown.</summary>
		[Browsable(false)]
		public Form OwnerForm
		{
			get { return ownerForm; }
			set { ownerForm = value; }
		}

		/// <summary>The data sources by name: data sets, tables, views, rows, lists, objects.</summary>
		public ObjectPointerCollection DataSources
		{
			get { return dataSources; }
			set { dataSources = value ?? new ObjectPointerCollection(new string[0], new object[0]); }
		}

		public ReportSlotCollection Reports
		{
			get { return reports; }
		}

		/// <summary>Asks for a data source the collection lacks.</summary>
		public event ResolveDataSourceEventHandler ResolveDataSource;

		/// <summary>Asks for the values of the parameters of every report of the manager.</summary>
		public event GetReportParameterEventHandler GetReportParameter;

		/// <summary>Asks for the template of a sub-report (or master report) by name.</summary>
		public event ResolveSubReportEventHandler ResolveSubReport;

		internal void OnGetReportParameter(object sender, GetReportParameterEventArgs e)
		{
			if (GetReportParameter != null)
				GetReportParameter(sender, e);
		}

		/// <summary>The names of the manager's reports.</summary>
		public System.Collections.Specialized.StringCollection GetAvailableTemplateNames()
		{
			System.Collections.Specialized.StringCollection names = new System.Collections.Specialized.StringCollection();
			foreach (ReportSlot slot in reports)
				names.Add(slot.ReportName);
			return names;
		}

		/// <summary>The slot of the report of that name, or null.</summary>
		public IReportSource GetSubReportSource(string templateName)
		{
			foreach (ReportSlot slot in reports)
				if (slot.ReportName == templateName)
					return slot;
			return null;
		}

		/// <summary>The template of the sub-report: the slot of that name, else what ResolveSubReport gives; null when none.</summary>
		public Document GetSubReportTemplate(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;
			foreach (ReportSlot slot in reports)
				if (slot.ReportName == name)
					return slot.LoadTemplate();
			ResolveSubReportEventArgs e = new ResolveSubReportEventArgs(name);
			if (ResolveSubReport != null)
				ResolveSubReport(this, e);
			return e.Template;
		}

		#region IDataSourceManager
		public object GetDataSource(string name)
		{
			if (dataSources.Contains(name))
				return dataSources[name];
			if (ResolveDataSource == null)
				return null;
			ResolveDataSourceEventArgs e = new ResolveDataSourceEventArgs(name);
			ResolveDataSource(this, e);
			return e.DataSource;
		}

		public string[] GetKnownDataSourceNames()
		{
			return dataSources.GetNames();
		}

		public object[] GetDataSources()
		{
			return dataSources.GetObjects();
		}
		#endregion
	}

	/// <summary>Data objects by name, in the order they were added.</summary>
	public class ObjectPointerCollection : IEnumerable
	{
		private readonly ArrayList names = new ArrayList();
		private readonly ArrayList objects = new ArrayList();

		public ObjectPointerCollection(string[] names, object[] objects)
		{
			for (int i = 0; i < names.Length; i++)
				Add(names[i], objects[i]);
		}

		public int Count
		{
			get { return names.Count; }
		}

		/// <summary>The object of the name, or null; setting a new name adds it.</summary>
		public object this[string name]
		{
			get
			{
				int index = names.IndexOf(name);
				return index < 0 ? null : objects[index];
			}
			set
			{
				int index = names.IndexOf(name);
				if (index < 0)
					Add(name, value);
				else
					objects[index] = value;
			}
		}

		/// <summary>Adds the object under the name, or replaces the object the name has.</summary>
		public void Add(string name, object value)
		{
			int index = names.IndexOf(name);
			if (index >= 0)
			{
				objects[index] = value;
				return;
			}
			names.Add(name);
			objects.Add(value);
		}

		public void Remove(string name)
		{
			int index = names.IndexOf(name);
			if (index < 0)
				return;
			names.RemoveAt(index);
			objects.RemoveAt(index);
		}

		public bool Contains(string name)
		{
			return names.Contains(name);
		}

		public void Clear()
		{
			names.Clear();
			objects.Clear();
		}

		public string[] GetNames()
		{
			return (string[])names.ToArray(typeof(string));
		}

		public object[] GetObjects()
		{
			return objects.ToArray();
		}

		/// <summary>Enumerates the objects.</summary>
		public IEnumerator GetEnumerator()
		{
			return objects.GetEnumerator();
		}
	}

	/// <summary>The report slots of a manager; a slot added takes the manager.</summary>
	public class ReportSlotCollection : CollectionBase
	{
		private readonly ReportManager manager;

		public ReportSlotCollection(ReportManager manager)
		{
			this.manager = manager;
		}

		public ReportSlot this[int index]
		{
			get { return (ReportSlot)List[index]; }
		}

		/// <summary>The slot with the report name, or null.</summary>
		public ReportSlot this[string reportName]
		{
			get
			{
				foreach (ReportSlot slot in List)
					if (slot.ReportName == reportName)
						return slot;
				return null;
			}
		}

		public int Add(ReportSlot slot)
		{
			return List.Add(slot);
		}

		public void AddRange(ReportSlot[] slots)
		{
			foreach (ReportSlot slot in slots)
				Add(slot);
		}

		public void Remove(ReportSlot slot)
		{
			if (List.Contains(slot))
				List.Remove(slot);
		}

		public bool Contains(ReportSlot slot)
		{
			return List.Contains(slot);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			((ReportSlot)value).Manager = manager;
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			((ReportSlot)value).Manager = null;
		}

		protected override void OnClear()
		{
			foreach (ReportSlot slot in InnerList)
				slot.Manager = null;
		}
	}

	/// <summary>
	/// One report of a manager: a template known by name, rendered with the manager's data into
	/// Document. Rendering asks for the parameters (GetReportParameter), shows progress and
	/// errors through a <see cref="ReportSlotRenderSite"/>, and raises RenderCompleted.
	/// </summary>
	public abstract class ReportSlot : Component, IReportSource
	{
		private ReportManager manager;
		private string reportName = string.Empty;
		private StyleSheet styleSheet;
		private Document document;
		private ExceptionMode exceptionMode = ExceptionMode.Fail;

		/// <summary>The manager that holds the slot.</summary>
		[Browsable(false)]
		public ReportManager Manager
		{
			get { return manager; }
			set { manager = value; }
		}

		[DefaultValue("")]
		public string ReportName
		{
			get { return reportName; }
			set { reportName = value ?? string.Empty; }
		}

		/// <summary>A style sheet that replaces the template's own; null keeps the template's.</summary>
		[DefaultValue(null)]
		public StyleSheet StyleSheet
		{
			get { return styleSheet; }
			set { styleSheet = value; }
		}

		/// <summary>What an error met while rendering does: stop the run (Fail), ask (Warning) or nothing (Ignore).</summary>
		[DefaultValue(ExceptionMode.Fail)]
		public ExceptionMode ExceptionMode
		{
			get { return exceptionMode; }
			set { exceptionMode = value; }
		}

		/// <summary>The rendered document; null before rendering and when it has no pages.</summary>
		[Browsable(false)]
		public Document Document
		{
			get { return document; }
			set { document = value; }
		}

		/// <summary>Whether the template can be written back (see SaveReport).</summary>
		[Browsable(false)]
		public virtual bool SupportsSaving
		{
			get { return false; }
		}

		/// <summary>Writes the template back where it came from.</summary>
		public virtual void SaveReport(Document template)
		{
			throw new NotSupportedException();
		}

		/// <summary>Reads the template.</summary>
		protected abstract Document LoadTemplateCore();

		/// <summary>The template, with the slot's style sheet when it has one.</summary>
		public Document LoadTemplate()
		{
			Document template = LoadTemplateCore();
			if (template != null && styleSheet != null)
				template.StyleSheet = styleSheet;
			return template;
		}

		/// <summary>
		/// Opens the template in the report designer (the designer of an unregistered copy) and
		/// keeps what the designer saves (SaveReport); returns when the designer is closed.
		/// </summary>
		public void DesignTemplate()
		{
			using (SysaVel.Reporting.Designer.DesignerForm form = SysaVel.Reporting.Designer.DesignerForm.CreateUnlicenseDesignerForm())
			{
				form.Designer.reportSlot = this;
				form.Designer.Document = LoadTemplate();
				form.ShowDialog(manager == null ? null : manager.OwnerForm);
			}
		}

		/// <summary>Makes the slot ready to render.</summary>
		public virtual void Prepare()
		{
		}

		/// <summary>Renders the template with the manager's data into Document, and returns it.</summary>
		public Document RenderDocument()
		{
			Prepare();
			ReportSlotRenderSite site = new ReportSlotRenderSite(this);
			site.ExceptionMode = exceptionMode;
			site.ProgressStart();
			try
			{
				Document template = LoadTemplate();
				GetReportParameterEventArgs e = new GetReportParameterEventArgs();
				OnGetReportParameter(e);
				foreach (Parameter parameter in e.Parameters)
				{
					Parameter own = template.Parameters[parameter.Name];
					if (own != null)
						own.Value = parameter.Value;
					else
						template.Parameters.Add(parameter.Clone());
				}
				RenderEngine engine = new RenderEngine(site, manager, manager == null ? null : manager.DataSources);
				Document result = engine.Render(template);
				site.DocumentCompleted(result);
			}
			catch (OperationCanceledException)
			{
				site.NotifyCancelRendering();
			}
			catch (Exception ex)
			{
				site.ShowError(ex);
				if (!site.HandleRenderingException(ex))
					throw;
			}
			finally
			{
				site.ProgressEnd();
			}
			return document;
		}

		#region events
		public event EventHandler RenderCompleted;

		public void OnRenderCompleted()
		{
			if (RenderCompleted != null)
				RenderCompleted(this, EventArgs.Empty);
		}

		public event HyperlinkEventHandler HyperlinkClick;

		public void OnHyperlinkClick(HyperlinkEventArgs e)
		{
			if (HyperlinkClick != null)
				HyperlinkClick(this, e);
		}

		/// <summary>Asks for the values of the report's parameters: the slot's handlers, then the manager's.</summary>
		public event GetReportParameterEventHandler GetReportParameter;

		public void OnGetReportParameter(GetReportParameterEventArgs e)
		{
			if (GetReportParameter != null)
				GetReportParameter(this, e);
			if (manager != null)
				manager.OnGetReportParameter(this, e);
		}

		public event EventHandler RenderCanceled;

		public void OnRenderCanceled(EventArgs e)
		{
			if (RenderCanceled != null)
				RenderCanceled(this, e);
		}

		public event EventHandler<RenderingErrorEventArgs> RenderingError;

		public void OnRenderingError(RenderingErrorEventArgs e)
		{
			if (RenderingError != null)
				RenderingError(this, e);
		}
		#endregion

		public override string ToString()
		{
			return reportName;
		}
	}

	/// <summary>A report whose template is a file (.rst).</summary>
	public class FileReportSlot : ReportSlot
	{
		private string filePath = string.Empty;

		[DefaultValue("")]
		public string FilePath
		{
			get { return filePath; }
			set { filePath = value ?? string.Empty; }
		}

		public override bool SupportsSaving
		{
			get { return filePath.Length > 0; }
		}

		protected override Document LoadTemplateCore()
		{
			return (Document)XSerializationManager.Read(filePath);
		}

		public override void SaveReport(Document template)
		{
			XSerializationManager.Write(template, filePath);
		}
	}

	/// <summary>A report whose template is kept as text (the XML of an .rst file), e.g. in a database.</summary>
	public class InlineReportSlot : ReportSlot
	{
		private string documentStream = string.Empty;

		/// <summary>The template's XML.</summary>
		[DefaultValue("")]
		public string DocumentStream
		{
			get { return documentStream; }
			set { documentStream = value ?? string.Empty; }
		}

		public override bool SupportsSaving
		{
			get { return true; }
		}

		protected override Document LoadTemplateCore()
		{
			return (Document)XSerializationManager.Read(new StringReader(documentStream));
		}

		public override void SaveReport(Document template)
		{
			StringWriter writer = new StringWriter();
			XSerializationManager.Write(template, writer);
			documentStream = writer.ToString();
		}

	}
}
