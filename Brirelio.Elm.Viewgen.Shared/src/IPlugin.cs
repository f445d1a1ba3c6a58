/*
 * Defines what a Viewgen plug-in offers: its name, supported version and usage text, and two ways
 * to render a ViewgenDocument with arguments, either into a TextWriter in a given image format or
 * into a Stream. AbstractPlugin keeps all of these abstract and adds the version of the plug-in's
 * own assembly. Options and MainAndPluginArgs hold the parsed command-line switches and an
 * argument list split into two parts.
 */
using System.Drawing.Imaging;
using System.IO;

namespace Brirelio.Elm.Viewgen.Shared
{
	/// <summary>A Viewgen plug-in; Viewgen finds its classes by this interface's name.</summary>
	public interface IPlugin
	{
		string GetName();
		Version GetSupportedVersion();
		string GetUsageString();
		void Invoke(ViewgenDocument vd, string[] args, TextWriter writer, ImageFormat imageFormat);
		void Invoke(ViewgenDocument vd, string[] args, Stream outputStream);
	}

	public abstract class AbstractPlugin : IPlugin
	{
		public abstract string GetName();
		public abstract Version GetSupportedVersion();
		public abstract string GetUsageString();
		public abstract void Invoke(ViewgenDocument vd, string[] args, TextWriter writer, ImageFormat imageFormat);
		public abstract void Invoke(ViewgenDocument vd, string[] args, Stream outputStream);

		/// <summary>The version of the plug-in's assembly.</summary>
		public string GetVersion()
		{
			// GetType() returns the concrete subclass, so the version comes from the assembly that
			// holds the plug-in, not from the one that holds AbstractPlugin.
			return Utils.GetVersionFromAssembly(GetType().Assembly);
		}
	}

	/// <summary>Marks a plug-in's options class.</summary>
	public interface IOptions
	{
	}

	/// <summary>The options every report plug-in takes.</summary>
	public class Options : IOptions
	{
		[CommandLine.Option("o", "output", Required = false, HelpText = "Output PDF file, or folder for {inputFilename}.pdf (Default=.\\{inputFilename}.pdf)")]
		public string OutputFilename;

		[CommandLine.Option("v", "viewer", Required = false, HelpText = "Opens the PDF in the default viewer")]
		public bool Viewer = false;
	}

	public class MainAndPluginArgs
	{
		public string[] MainArgs;
		public string[] PluginArgs;
	}
}
