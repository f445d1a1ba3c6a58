using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Xml;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>
	/// Reads resources embedded in the assembly of the given type, by their full name or by a
	/// name relative to the type's namespace. As an XmlResolver it serves stylesheet includes and
	/// document() calls whose file name is such a resource, and files otherwise.
	/// </summary>
	public class XmlResourceResolver : XmlUrlResolver
	{
		private readonly Type anchor;

		public XmlResourceResolver(Type anchor)
		{
			this.anchor = anchor;
		}

		public Stream GetManifestResourceStream(string name)
		{
			Assembly assembly = anchor.Assembly;
			return assembly.GetManifestResourceStream(name) ?? assembly.GetManifestResourceStream(anchor.Namespace + "." + name);
		}

		public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
		{
			Stream resource = GetManifestResourceStream(Path.GetFileName(absoluteUri.LocalPath));
			return resource ?? base.GetEntity(absoluteUri, role, ofObjectToReturn);
		}
	}
}
