// Stand-in for the 1.x command-line parser library's usage builder (CommandLine.Text): a heading,
// a copyright line and one line per [Option] field of the objects added.
using System;
using System.Reflection;
using System.Text;

namespace CommandLine.Text
{
	public class HelpText
	{
		private readonly string heading;
		private readonly StringBuilder options = new StringBuilder();

		public HelpText(string heading)
		{
			this.heading = heading;
		}

		public string Copyright { get; set; }

		public void AddOptions(object options)
		{
			foreach (FieldInfo field in options.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				OptionAttribute a = CommandLineParser.Option(field);
				if (a == null) continue;
				string names = (String.IsNullOrEmpty(a.ShortName) ? "    " : "-" + a.ShortName + ", ") + "--" + a.LongName;
				// Each option becomes one unwrapped line, with its names padded to 26 columns. The
				// library's HelpText instead wraps long help text to its maximum display width.
				this.options.AppendLine("  " + names.PadRight(26) + (a.Required ? "Required. " : "") + a.HelpText);
			}
			foreach (MethodInfo m in options.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)) {
				object[] help = m.GetCustomAttributes(typeof(HelpOptionAttribute), false);
				if (help.Length > 0)
					this.options.AppendLine("  " + ("    --" + ((HelpOptionAttribute) help[0]).LongName).PadRight(26) + ((HelpOptionAttribute) help[0]).HelpText);
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine(heading);
			if (!String.IsNullOrEmpty(Copyright)) sb.AppendLine(Copyright);
			sb.AppendLine();
			sb.Append(options);
			return sb.ToString();
		}

		public static implicit operator string(HelpText helpText)
		{
			return helpText.ToString();
		}
	}

	public class CopyrightInfo
	{
		private readonly string author;
		private readonly int year;

		public CopyrightInfo(string author, int year)
		{
			this.author = author;
			this.year = year;
		}

		public override string ToString()
		{
			return "Copyright (C) " + year + " " + author;
		}

		public static implicit operator string(CopyrightInfo info)
		{
			return info.ToString();
		}
	}
}
