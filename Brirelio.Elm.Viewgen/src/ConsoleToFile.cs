using System;
using System.IO;

namespace Brirelio.Elm.Viewgen
{
	// from:
	// http://support.microsoft.com/kb/555804/en-us
	public class ConsoleToFile : IDisposable
	{
		private readonly StreamWriter fileOutput;
		private readonly TextWriter oldOutput;
		private readonly TextWriter oldError;

		public ConsoleToFile(string outFileName)
		{
			// The writers in use before construction are kept so Dispose can put standard output
			// and standard error back.
			this.oldOutput = System.Console.Out;
			this.oldError = System.Console.Error;
			this.fileOutput = new StreamWriter(new FileStream(outFileName, FileMode.Create));
			this.fileOutput.AutoFlush = true;

			// Both standard output and standard error go to the same file from here on.
			System.Console.SetOut(this.fileOutput);
			System.Console.SetError(this.fileOutput);
		}

		public void Dispose()
		{
			System.Console.SetOut(this.oldOutput);
			System.Console.SetError(this.oldError);
			this.fileOutput.Close();
		}
	}
}
