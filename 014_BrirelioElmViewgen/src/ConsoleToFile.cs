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

		public ConsoleToFile(string outFileName)
		{
			// The writer in use before construction is kept so Dispose can put standard output
			// back; standard error is not put back.
			this.oldOutput = System.Console.Out;
			this.fileOutput = new StreamWriter(new FileStream(outFileName, FileMode.Create));
			this.fileOutput.AutoFlush = true;

			// Both standard output and standard error go to the same file from here on.
			System.Console.SetOut(this.fileOutput);
			System.Console.SetError(this.fileOutput);
		}

		public void Dispose()
		{
			System.Console.SetOut(this.oldOutput);
			this.fileOutput.Close();
		}
	}
}
