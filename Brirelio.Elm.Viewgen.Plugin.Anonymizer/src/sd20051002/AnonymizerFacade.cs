/*
 * Runs the anonymizer from command-line arguments. Invoke parses options, anonymizes the document
 * in place and saves it to the chosen or default file. Bad arguments print the usage text instead.
 * The usage text reports the namespace for GetSupportedVersion, which subclasses override per
 * format.
 */
using CommandLine;
using CommandLine.Text;
using Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20051002;
using Brirelio.Elm.Viewgen.Shared;
using System;
using System.Drawing.Imaging;
using System.IO;
using Version = Brirelio.Elm.Viewgen.Shared.Version;

namespace Brirelio.Elm.Viewgen.Plugin.Anonymizer.sd20051002
{
    public class AnonymizerFacade : AbstractPlugin
    {
        public sealed class Options : IOptions
        {
            [Option("f", "outputFilename", Required = false, HelpText = "Output filename (Default=.\\{inputFilename}-anonymized.xml)")]
            public string OutputFilename;
        }

        public override string GetName()
        {
            return "Anonymizer";
        }

        public override string GetUsageString()
        {
            HelpText helpText =
                new HelpText("Plug-In Anonymizer (" + GetName() + "), version " + GetVersion() + ", namespace " + VersionUtils.GetSalaryDeclarationNS(GetSupportedVersion()));
            // Adds the Options fields with their help text to the usage output.
            helpText.AddOptions(new AnonymizerFacade.Options());
            return helpText; 
        }

        public override void Invoke(ViewgenDocument vd, string[] args, TextWriter writer, ImageFormat imageFormat)
        {
            ICommandLineParser commandLineParser = new CommandLineParser();
            AnonymizerFacade.Options options = new AnonymizerFacade.Options();
            if (commandLineParser.ParseArguments(args, options))
            {
                // For input C:\data\decl.xml, the default is decl-anonymized.xml in the current
                // directory, because only the bare name is kept.
                String filename = options.OutputFilename ?? Path.GetFileNameWithoutExtension(vd.GetFilename()) + "-anonymized.xml";
                Anonymizer reductor = new Anonymizer();
                // Mutates vd before saving, so the document stays anonymized even if saving fails.
                reductor.Anonymize(vd);
                // A bare filename has an empty directory part, so no directory is created for it.
                if (!String.IsNullOrEmpty(Path.GetDirectoryName(filename)) && !Directory.Exists(Path.GetDirectoryName(filename)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(filename));
                }
                vd.Save(filename);
            }
            else
            {
                // On a parse failure nothing is anonymized or saved.
                writer.WriteLine("Invalid parameters for specified plugin:");
                writer.WriteLine();
                writer.WriteLine(GetUsageString());
            }
        }
        public override void Invoke(ViewgenDocument vd, string[] args, Stream outputStream)
        {
            // Stream output is not offered, so callers must use the TextWriter overload.
            throw new NotSupportedException();
        }
        public override Version GetSupportedVersion()
        {
            return Version.VERSION_2005;
        }
    }
}
