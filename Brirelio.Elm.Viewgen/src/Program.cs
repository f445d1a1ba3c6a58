/*
 * Runs the command-line tool. It parses the options, splits the arguments into a main set and a
 * plugin set, loads the XML document, and picks a plugin whose name and supported version match
 * the document. It can anonymize the document before invoking that plugin. The plugin list is a
 * static field built from the DLLs next to the executable, and GetUsage appends each plugin's own
 * usage text. Errors go to viewgen.log when --log is set and to standard error otherwise.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using Brirelio.Elm.Viewgen.Shared;
using IKVM.NativeCode.ikvm.runtime;
using System.Reflection;
using CommandLine;
using CommandLine.Text;

namespace Brirelio.Elm.Viewgen
{
	public class Program {

		/// <summary>
		/// The CommandLine parser fills these fields from their Option attributes; Required marks
		/// -x and -p as mandatory for a successful parse.
		/// </summary>
		private sealed class Options {
		
			public Options() {
			}

			[Option("a", "anonymize", Required = false, HelpText = "Anonymize the input document before processing")]
			public bool Anonymize = false;

			[Option("", "log", Required = false, HelpText = "Output is redirected to viewgen.log")]
			public bool LogFile = false;

			[Option("x", "xml", Required = true, HelpText = "Input xml document")]
			public string Xml = null;

			[Option("p", "plugin", Required = true, HelpText = "Specify plugin")]
			public string Plugin = string.Empty;

			// Omitting long name, defaults to name of property, ie "--help"
			[HelpOption(HelpText = "Display this help screen.")]
			public string GetUsage() {
				HelpText help=new HelpText(
				  "Viewgen.NET, version " + Utils.GetVersionFromAssembly(Assembly.GetExecutingAssembly())
				);


				help.Copyright = new CommandLine.Text.CopyrightInfo("Brirelio", 2012);
				help.AddOptions(this);

				System.Text.StringBuilder sb = new StringBuilder();

				sb.Append(help);
				// Reading UsageString creates a new plugin instance each time and yields an empty
				// string if that creation fails.
				for (int i = 0; i < Plugins.Length; i++) {
					sb.AppendLine();
					PluginServices.AvailablePlugin plugin=Plugins[i];
					sb.Append(plugin.UsageString);
				}

				return sb.ToString();
			}

			[Option("", "version", Required = false, HelpText = "Prints Version informations to stdout")]
			public bool PrintVersion = false;

		}

		/// <summary>
		/// Computed once for the class by scanning the executable's directory for public,
		/// non-abstract types that implement an interface named IPlugin.
		/// </summary>
		private readonly static PluginServices.AvailablePlugin[] Plugins =
		  PluginServices.FindPlugins(
		    Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location),
		    typeof(IPlugin).Name);
		  
		/// <summary>
		/// Prints each referenced assembly's name and version, then the executable's own.
		/// Environment.Exit(0) ends the process, so Main never goes past the --version check.
		/// </summary>
		public static void printVersions() {
			// print assembly references
			AssemblyName[] referencedAssemblies=Assembly.GetExecutingAssembly().GetReferencedAssemblies();
			foreach (AssemblyName referencedAssembly in referencedAssemblies) {
				Console.WriteLine("Assembly: "+referencedAssembly.Name);
				Console.WriteLine("Version: "+referencedAssembly.Version);
				Console.WriteLine();
			}

			Console.WriteLine("Assembly: " + Assembly.GetExecutingAssembly().GetName().Name);
			Console.WriteLine("Assembly: " + Assembly.GetExecutingAssembly().GetName().Version);
			Environment.Exit(0);
		}

		/// <summary>
		/// -p/--plugin and -x/--xml take the next token as their value, so the index moves on by
		/// two. Anything unrecognised goes to the plugin. Example:
		/// ["-x","a.xml","-o","out","-p","name"] gives main ["-x","a.xml","-p","name"] and plugin
		/// ["-o","out"]. A trailing -x or -p with no value throws IndexOutOfRangeException, which
		/// Main catches to print help.
		/// </summary>
		private static MainAndPluginArgs separateArgsToMainAndPlugin(string[] args) {

			int startOfArgs = 0;
			ArrayList mainArgsList = new ArrayList();
			ArrayList pluginArgsList = new ArrayList();

			while (startOfArgs < args.Length) {
				if (args[startOfArgs].Equals("-p") || args[startOfArgs].Equals("--plugin")) {
					mainArgsList.Add(args[startOfArgs]);
					mainArgsList.Add(args[startOfArgs + 1]);
					startOfArgs++;
				}
				else if (args[startOfArgs].Equals("-x") || args[startOfArgs].Equals("--xml")) {
					mainArgsList.Add(args[startOfArgs]);
					mainArgsList.Add(args[startOfArgs + 1]);
					startOfArgs++;
				}
				else if (args[startOfArgs].Equals("-a") || args[startOfArgs].Equals("--anonymize")) {
					mainArgsList.Add(args[startOfArgs]);
				}
				else if (args[startOfArgs].Equals("-log") || args[startOfArgs].Equals("--log")) {
					mainArgsList.Add(args[startOfArgs]);
				}
				else if (args[startOfArgs].Equals("-version") || args[startOfArgs].Equals("--version")) {
					mainArgsList.Add(args[startOfArgs]);
				}
				else {
					pluginArgsList.Add(args[startOfArgs]);
				}

				startOfArgs++;
			}
			MainAndPluginArgs outArgs = new MainAndPluginArgs();
			outArgs.MainArgs = (String[])mainArgsList.ToArray(typeof(String));
			outArgs.PluginArgs = (String[])pluginArgsList.ToArray(typeof(String));

			return outArgs;
		}

		public static void Main(string[] args) {
			// Both assemblies are added to the IKVM boot class path before any parsing or plugin
			// loading.
			Startup.addBootClassPathAssemby(System.Reflection.Assembly.Load("Brirelio.Elm.Viewgen.Shared"));
			Startup.addBootClassPathAssemby(System.Reflection.Assembly.Load("Brirelio.Elm.Viewgen.Plugin.Report.Ahv"));

			Options options = new Options();
			var parser = new CommandLine.CommandLineParser();
			// A single-dash "-log" sets LogFile directly and is rewritten in place to "--log", so
			// every later parse and split sees only the long form.
			for (int i = 0; i < args.Length; i++) {
				if (args.GetValue(i).Equals("-log")) {
					options.LogFile = true;
					//restore original --log
					args.SetValue("--log", i);

				}
			}

			// This first parse covers all arguments, plugin ones included, so that --version is
			// seen; its result is ignored.
			parser.ParseArguments(args, options);

			if (options.PrintVersion) {
				printVersions();
			}
			// The logger is created on every run but written to only when LogFile is set.
			Logger logger = new Logger("./viewgen.log");

			MainAndPluginArgs separatedArgs = null;
			try {
				separatedArgs = separateArgsToMainAndPlugin(args);
			} catch (Exception) {
				//print help
				parser.ParseArguments(new string[] { }, options, Console.Error);
				return;
			}

			// parses main args
			if (parser.ParseArguments(separatedArgs.MainArgs, options, Console.Error)) {
				// Standard error as it stands here; this is the writer passed to the plugin in the
				// logging branch.
				TextWriter stdOut1 = Console.Error;
				try {
					// store old error-stream
					// check input parameters
					options.Xml = Utils.slashToBackslash(options.Xml);
					if (!File.Exists(options.Xml)) {
						throw new Exception("XML-File '" + options.Xml + "' does not exist!");
					}

					// determine which plugin
					ViewgenDocument doc = new ViewgenDocument(options.Xml);
					Brirelio.Elm.Viewgen.Shared.Version docVersion = doc.GetVersion;

					if (docVersion == Brirelio.Elm.Viewgen.Shared.Version.UNKNOWN) {
						throw new InvalidDataException("Not a valid ELM document");
					}

					bool validArgumentsTypeAndPlugin = false;

					PluginServices.AvailablePlugin matchedPlugin = new PluginServices.AvailablePlugin(); //by default uninitialized
					// Names are compared case-insensitively, and the version must equal the
					// document's; the first match wins. If nothing matches, the flag stays false
					// and only the usage text is printed.
					for (int i = 0; i < Plugins.Length; i++) {
						matchedPlugin = Plugins[i];
						if (options.Plugin.ToLower().Equals(matchedPlugin.PluginName.ToLower()) && matchedPlugin.Version == docVersion) {
							validArgumentsTypeAndPlugin = true;
							break;
						}
					}

					if (!validArgumentsTypeAndPlugin) {
						Console.Error.WriteLine(options.GetUsage());
						return;
					}

					// plugin param ok, try to convert
					IPlugin plugin = PluginServices.CreateInstance(matchedPlugin);

					// anonymize ?
					if (options.Anonymize) {
						// Anonymization runs on the loaded document before the plugin receives it.
						Plugin.Anonymizer.sd20051002.Anonymizer anonymizer = new Plugin.Anonymizer.sd20051002.Anonymizer();
						anonymizer.Anonymize(doc);
					}

					// production run ...
					if (options.LogFile) {
						// The full command line is logged before the plugin runs.
						logger.Write(Environment.CommandLine);
						plugin.Invoke(doc, separatedArgs.PluginArgs, stdOut1, null);
					} else {
						plugin.Invoke(doc, separatedArgs.PluginArgs, Console.Error, null);
					}
				} catch (Exception e) {
					// Any exception from the checks or the plugin is reported here and not
					// rethrown.
					if (options.LogFile) {
						logger.Write("ERROR: " + e.Message);
						logger.Write("TYPE: " + e.GetType());
					} else {
						// ReSharper disable LocalizableElement
						Console.Error.WriteLine("ERROR: " + e.Message);
						Console.Error.WriteLine("TYPE: " + e.GetType());
						// ReSharper restore LocalizableElement
					}
				} finally {
					// Temp file cleanup also runs after the early return for an unmatched plugin.
					Utils.tryToDeleteTempFiles();
				}
			} else {
				// ReSharper disable once LocalizableElement
				Console.Error.WriteLine("Something might be wrong with the order of your arguments!");
				// ReSharper disable once LocalizableElement
				Console.Error.WriteLine("Hint: Put required arguments first.");
			}
		}
	}
}
