using System.IO;

namespace CALLAREL.Tests.Library
{
    internal static class LibraryPaths
    {
        /// <summary>The repository root: the first folder above the test assembly (where it was built, not its shadow copy) holding CALLAREL.sln.</summary>
        public static string RepoRoot
        {
            get
            {
                var dir = new DirectoryInfo(Path.GetDirectoryName(new System.Uri(typeof(LibraryPaths).Assembly.CodeBase).LocalPath));
                while (dir != null && !File.Exists(Path.Combine(dir.FullName, "CALLAREL.sln")))
                    dir = dir.Parent;
                return dir.FullName;
            }
        }

        /// <summary>The salary program's root folder (Globals.RootPath).</summary>
        public static string SalaryRoot
        {
            get { return Path.Combine(RepoRoot, "CALLAREL_so.simple"); }
        }
    }
}
