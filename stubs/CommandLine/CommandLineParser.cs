// Stand-in for the 1.x command-line parser library ("CommandLine" assembly) that the Viewgen options
// classes use: options are public fields marked [Option(shortName, longName)], a method marked
// [HelpOption] builds the usage text. Written from its callers in parts 011, 012 and 014.
using System;
using System.IO;
using System.Reflection;

namespace CommandLine
{
	[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
	public sealed class OptionAttribute : Attribute
	{
		public OptionAttribute(string shortName, string longName)
		{
			ShortName = shortName;
			LongName = longName;
		}

		public string ShortName { get; private set; }
		public string LongName { get; private set; }
		public bool Required { get; set; }
		public string HelpText { get; set; }
	}

	/// <summary>Marks the method returning the usage text; its long name defaults to "help".</summary>
	[AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
	public sealed class HelpOptionAttribute : Attribute
	{
		public HelpOptionAttribute()
		{
			LongName = "help";
		}

		public string LongName { get; set; }
		public string HelpText { get; set; }
	}

	public interface ICommandLineParser
	{
		bool ParseArguments(string[] args, object options);
		bool ParseArguments(string[] args, object options, TextWriter helpWriter);
	}

	/// <summary>
	/// Fills the [Option] fields of an object from the arguments: "--long value", "-s value",
	/// "-svalue" and grouped switches ("-abc"). Tokens that are no option are ignored. Returns false
	/// on an unknown option, a missing or bad value, a missing required option or a help request;
	/// then the usage is written to the help writer, if one is given.
	/// </summary>
	public class CommandLineParser : ICommandLineParser
	{
		public bool ParseArguments(string[] args, object options)
		{
			return ParseArguments(args, options, null);
		}

		public bool ParseArguments(string[] args, object options, TextWriter helpWriter)
		{
			bool ok = Parse(args, options);
			if (!ok && helpWriter != null) {
				MethodInfo help = HelpMethod(options.GetType());
				if (help != null) helpWriter.Write(help.Invoke(options, null));
			}
			return ok;
		}

		private static bool Parse(string[] args, object options)
		{
			FieldInfo[] fields = options.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
			bool[] seen = new bool[fields.Length];
			MethodInfo help = HelpMethod(options.GetType());
			for (int i = 0; i < args.Length; i++) {
				string arg = args[i];
				if (arg.StartsWith("--") && arg.Length > 2) {
					string name = arg.Substring(2);
					if (help != null && name == ((HelpOptionAttribute) help.GetCustomAttributes(typeof(HelpOptionAttribute), false)[0]).LongName)
						return false;
					int f = Find(fields, a => a.LongName == name);
					if (f < 0 || !Assign(fields[f], options, null, args, ref i)) return false;
					seen[f] = true;
				} else if (arg.StartsWith("-") && arg.Length > 1) {
					for (int c = 1; c < arg.Length; c++) {
						string name = arg.Substring(c, 1);
						int f = Find(fields, a => a.ShortName == name);
						if (f < 0) return false;
						seen[f] = true;
						if (fields[f].FieldType == typeof(bool)) {
							fields[f].SetValue(options, true);
							continue;
						}
						string attached = c + 1 < arg.Length ? arg.Substring(c + 1) : null;
						if (!Assign(fields[f], options, attached, args, ref i)) return false;
						break;
					}
				}
			}
			for (int f = 0; f < fields.Length; f++) {
				OptionAttribute a = Option(fields[f]);
				if (a != null && a.Required && !seen[f]) return false;
			}
			return true;
		}

		private static bool Assign(FieldInfo field, object options, string value, string[] args, ref int i)
		{
			Type type = field.FieldType;
			if (type == typeof(bool)) {
				field.SetValue(options, true);
				return true;
			}
			if (value == null) {
				if (i + 1 >= args.Length) return false;
				value = args[++i];
			}
			try {
				if (type.IsEnum) field.SetValue(options, Enum.Parse(type, value, true));
				else field.SetValue(options, Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture));
			} catch (Exception) {
				return false;
			}
			return true;
		}

		private static int Find(FieldInfo[] fields, Predicate<OptionAttribute> match)
		{
			for (int f = 0; f < fields.Length; f++) {
				OptionAttribute a = Option(fields[f]);
				if (a != null && match(a)) return f;
			}
			return -1;
		}

		internal static OptionAttribute Option(FieldInfo field)
		{
			object[] attributes = field.GetCustomAttributes(typeof(OptionAttribute), true);
			return attributes.Length == 0 ? null : (OptionAttribute) attributes[0];
		}

		private static MethodInfo HelpMethod(Type type)
		{
			foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance))
				if (m.IsDefined(typeof(HelpOptionAttribute), false)) return m;
			return null;
		}
	}
}
