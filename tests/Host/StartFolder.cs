using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CALLAREL.Constants;
using CALLAREL.Library;
using CALLAREL.Library.Translation;
using CALLAREL.Tests.Data;

namespace CALLAREL.Tests.Host
{
    /// <summary>
    /// A program's start from a copy of the folder the build lays out, in a folder of the test with the user's application
    /// data (the settings) in it. The process-wide context the start changes (the library's globals, the fields given, the
    /// translator) is given back, and the folder removed, at the end.
    /// </summary>
    internal sealed class StartFolder : IDisposable
    {
        private readonly Dictionary<FieldInfo, object> oldStatics;
        private readonly Dictionary<FieldInfo, object> oldTranslator = typeof(Translator).GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
            .ToDictionary(f => f, f => f.GetValue(Translator.Instance));
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        /// <summary>The folder: one per process, as the runtime loads a program's assembly once, from the first folder it is loaded from.</summary>
        public readonly string Folder;

        /// <summary>
        /// The files of the project's build output (below its bin/&lt;configuration&gt;/net48/, in pSubfolder) that pCopied
        /// takes by their path there, copied into the folder named after pName.
        /// </summary>
        public StartFolder(string pName, string pProject, string pSubfolder, Func<string, bool> pCopied, params FieldInfo[] pStatics)
        {
            this.oldStatics = typeof(Globals).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Concat(new[] { typeof(General).GetField("TranslationDocument") }).Concat(pStatics)
                .Where(f => !f.IsInitOnly && !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
            this.Folder = Path.Combine(Path.GetTempPath(), pName + "-" + System.Diagnostics.Process.GetCurrentProcess().Id);
            string strBuilt = Path.Combine(TestServer.RepoRoot, pProject, "bin",
                new DirectoryInfo(Path.GetDirectoryName(new Uri(typeof(StartFolder).Assembly.CodeBase).LocalPath)).Parent.Name, "net48", pSubfolder);
            foreach (string strFile in Directory.GetFiles(strBuilt, "*", SearchOption.AllDirectories).Select(f => f.Substring(strBuilt.Length + 1)).Where(pCopied))
            {
                string strCopy = Path.Combine(this.Folder, strFile);
                Directory.CreateDirectory(Path.GetDirectoryName(strCopy));
                File.Copy(Path.Combine(strBuilt, strFile), strCopy);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(this.Folder, "AppData"));
        }

        /// <summary>The program's settings beside it, as shipped, with the test's mandates database.</summary>
        public void Settings(string pMandates)
        {
            string strFile = Path.Combine(this.Folder, "CALLARELConfig.xml");
            File.WriteAllText(strFile, File.ReadAllText(strFile).Replace("<MandateDatabase />", "<MandateDatabase>" + pMandates + "</MandateDatabase>"));
        }

        public void Dispose()
        {
            foreach (KeyValuePair<FieldInfo, object> pair in this.oldStatics)
            {
                pair.Key.SetValue(null, pair.Value);
            }
            foreach (KeyValuePair<FieldInfo, object> pair in this.oldTranslator)
            {
                pair.Key.SetValue(Translator.Instance, pair.Value);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", this.oldConfigHome);
            Directory.Delete(this.Folder, true);
        }
    }
}
