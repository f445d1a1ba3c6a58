// Stand-in for the IKVM.NET runtime member that Viewgen's Main calls: the Java boot class path
// here is only the list of assemblies registered with it, since no Java code runs in-process
// (XSL-FO is handed to an external fop process).
using System.Collections.Generic;
using System.Reflection;

namespace IKVM.NativeCode.ikvm.runtime
{
	public static class Startup
	{
		private static readonly List<Assembly> bootClassPath = new List<Assembly>();

		public static void addBootClassPathAssemby(Assembly assembly)
		{
			if (!bootClassPath.Contains(assembly)) bootClassPath.Add(assembly);
		}
	}
}
