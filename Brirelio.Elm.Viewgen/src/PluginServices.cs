using System;
using System.Collections;
using System.Reflection;
using System.IO;
using Brirelio.Elm.Viewgen.Shared;

namespace Brirelio.Elm.Viewgen
{
	/// <summary>
	/// The PluginServices class is a class that has static methods
	/// that aid in locating and constructing plugins.
	/// </summary>
	public class PluginServices
	{
		//This struct is used to store the information
		//about each valid plugin that is discovered.
		public struct AvailablePlugin
		{
			public string AssemblyPath;
			public string FullName;
			public string PluginName;
			public Brirelio.Elm.Viewgen.Shared.Version Version;

			/// <summary>
			/// Each read of this property loads the assembly and creates a new plugin instance;
			/// empty text when that fails.
			/// </summary>
			public string UsageString
			{
				get
				{
					Brirelio.Elm.Viewgen.Shared.IPlugin p = null;
					p = PluginServices.CreateInstance(this);
					if (p == null) return string.Empty;
					return p.GetUsageString();
				}
			}
		}

		//This static method accepts a path, which should
		//point to a directory that contains 1 or more DLLs with plugins.
		//It accepts the name of the interface type to look for.
		//It returns an array of AvailablePlugin structs, which
		//contain an assemblyPath and a ClassName for each valid
		//plugin that was found, or null if none was found.
		public static AvailablePlugin[] FindPlugins(string strPath, string strInterface)
		{
			//This Arraylist is used to store each AvailablePlugin item
			//that is found.  When all DLLs have been enumerated, the
			//contents are copied to the array to be returned.
			ArrayList impFound = new ArrayList();

			//This line obtains an array of the file system entries in strPath.
			//Currently, the search pattern only looks for files ending in "dll".
			string[] objFiles = Directory.GetFileSystemEntries(strPath, "*.dll");

			//Examine each file...
			for (int i = 0; i <= objFiles.Length-1;i++)
			{
				//(Do not search the shared library for plugins)
				if (objFiles[i].EndsWith("shared.dll"))
					continue;

				// This file is skipped by name like the shared library, so it is never loaded as a
				// plugin.
				if (objFiles[i].EndsWith("vjsnativ.dll"))
					continue;

				try 
				{
					// load dll and collect types
					Assembly objDLL = Assembly.LoadFrom(objFiles[i]);

					// A failure in one DLL is only printed, so the search goes on with the
					// remaining files.
					ExamineAssembly(objDLL, strInterface, impFound);
				}
				catch(Exception e)
				{
				
					System.Console.WriteLine(e.ToString());

				
				}
			}

			//Copy the items that were found to the array and return it.
			AvailablePlugin[] Plugins = new AvailablePlugin[impFound.Count];
			// An empty search gives null rather than an empty array, so callers that index the
			// result must allow for null.
			if (impFound.Count != 0) 
			{
				impFound.CopyTo(Plugins);
				return Plugins;
			}
			else 
				return null;
		}

		private static void ExamineAssembly(Assembly objDLL, string strInterface, IList Plugins)
		{
			try 
			{
				foreach(System.Type objExportedType in objDLL.GetTypes())
				{
					//Make sure the type is public, not abstract, and implements the interface.
					if (objExportedType.IsPublic && ((objExportedType.Attributes & TypeAttributes.Abstract) != TypeAttributes.Abstract))
					{
						// The interface is matched by name with case ignored, not by type
						// identity.
						System.Type objInterface = objExportedType.GetInterface(strInterface, true);
						//If it does, create a struct, fill it in, and add it to the Arraylist.
						if (objInterface != null)
						{
							// A temporary instance is made only to read the name and supported
							// version; it needs a public parameterless constructor.
							Brirelio.Elm.Viewgen.Shared.IPlugin myPlugin =(Brirelio.Elm.Viewgen.Shared.IPlugin) objDLL.CreateInstance(objExportedType.FullName);
							AvailablePlugin newPlugin;
							newPlugin.AssemblyPath = objDLL.Location;
							newPlugin.FullName = objExportedType.FullName;
							newPlugin.PluginName = myPlugin.GetName();
							newPlugin.Version = myPlugin.GetSupportedVersion();
							Plugins.Add(newPlugin);
						}
					}
				}
			}
			catch (ReflectionTypeLoadException e)
			{
				// When some types cannot be loaded, the plugins already added from this assembly
				// stay in the list and the rest of it is skipped.
				foreach (Exception ex in e.LoaderExceptions){
					System.Console.WriteLine(ex.InnerException);
					System.Console.WriteLine(ex.StackTrace);
				}
			}
		}

		//this static method instantiates a plugin,
		//given the path of the DLL and the class name of
		//the type to instantiate.
		public static Brirelio.Elm.Viewgen.Shared.IPlugin CreateInstance(AvailablePlugin Plugin)
		{
			object instance;
			try 
			{
				Assembly objDLL = Assembly.LoadFrom(Plugin.AssemblyPath);

				//load the specified type from the dll
				instance = objDLL.CreateInstance(Plugin.FullName);
			}
			catch (Exception) 
			{
				// Any load or construction failure gives null; a type that does not implement
				// IPlugin still throws at the cast below.
				return null;
			}

			//cast it to an IPlugin and return it.
			return (Brirelio.Elm.Viewgen.Shared.IPlugin) instance;
		}
	}
}
