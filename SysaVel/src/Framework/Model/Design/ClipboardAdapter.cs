using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using SysaVel.Framework.Serialization;

namespace SysaVel.Framework.Model.Design
{
	/// <summary>
	/// Model elements on the clipboard: they travel as the XML text of a <see cref="ModelSubset"/>,
	/// so that a copy can be pasted into another designer, or another program as text.
	/// </summary>
	[ExcludeDocumentation]
	public class ClipboardAdapter
	{
		private readonly ArrayList elements = new ArrayList();

		public IList Elements
		{
			get { return elements; }
		}

		/// <summary>Puts the elements on the clipboard.</summary>
		public void SaveToClipboard()
		{
			ModelSubset subset = new ModelSubset();
			foreach (object element in elements)
				subset.Elements.Add(element);
			StringWriter writer = new StringWriter();
			XSerializationManager.Write(subset, writer);
			Clipboard.SetDataObject(new DataObject(DataFormats.Text, writer.ToString()), true);
		}

		/// <summary>The elements on the clipboard, or null when it holds none.</summary>
		public static ClipboardAdapter LoadFromClipboard()
		{
			IDataObject data;
			try
			{
				data = Clipboard.GetDataObject();
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
				return null;
			}
			string text = data == null ? null : data.GetData(DataFormats.Text) as string;
			if (string.IsNullOrEmpty(text))
				return null;
			ModelSubset subset;
			try
			{
				subset = XSerializationManager.Read(new StringReader(text)) as ModelSubset;
			}
			catch (Exception)
			{
				return null;
			}
			if (subset == null)
				return null;
			ClipboardAdapter adapter = new ClipboardAdapter();
			foreach (object element in subset.Elements)
				adapter.Elements.Add(element);
			return adapter;
		}
	}

	/// <summary>Elements taken out of a model, as written to the clipboard.</summary>
	[ExcludeDocumentation]
	public class ModelSubset
	{
		private readonly ArrayList elements = new ArrayList();

		[XSerializable]
		public ArrayList Elements
		{
			get { return elements; }
		}
	}

	/// <summary>An entry of a designer's error list, naming the model element it is about.</summary>
	[ExcludeDocumentation]
	public class ErrorWarningItem
	{
		private readonly object modelElement;

		public ErrorWarningItem(object modelElement)
		{
			this.modelElement = modelElement;
		}

		public object ModelElement
		{
			get { return modelElement; }
		}
	}
}
