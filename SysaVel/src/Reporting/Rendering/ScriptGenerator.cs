using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using SysaVel.Reporting.DOM;

namespace SysaVel.Reporting.Rendering
{
	/// <summary>
	/// Compiles the scripts of a template (its common script, the scripts of its events, the
	/// expressions of its data bindings, totals and groups) into one class derived from
	/// <see cref="ScriptBase"/>, in the template's script language, through CodeDom.
	/// </summary>
	public static class ScriptGenerator
	{
		public const string Namespace = "SysaVel.Reporting.Scripts";
		public const string ClassName = "ReportScript";

		/// <summary>
		/// Shared by all callers and guarded by locking on itself. The key is the provider type
		/// name plus the generated source, so a template whose generated code is unchanged reuses
		/// its type.
		/// </summary>
		private static readonly Dictionary<string, Type> compiled = new Dictionary<string, Type>();

		/// <summary>Maps compiler errors back to the property whose expression they are in.</summary>
		public static class ErrorInfo
		{
			/// <summary>A line pragma naming the property; the control's name is put before it when the script is made.</summary>
			public static CodeLinePragma GetStatementLinePragma(string property)
			{
				return new CodeLinePragma(property, 1);
			}
		}

		private static bool IsIdentifier(string name)
		{
			// The length check comes first, so an empty name is rejected without consulting
			// CodeGenerator.
			return name.Length > 0 && CodeGenerator.IsValidLanguageIndependentIdentifier(name);
		}

		private static void CollectControls(ReportControl control, List<ReportControl> controls)
		{
			// Pre-order walk: each control is added before its children, so a parent always comes
			// before them in the list.
			controls.Add(control);
			ContainerControl container = control as ContainerControl;
			if (container != null)
				foreach (ReportControl child in container.Controls)
					CollectControls(child, controls);
		}

		/// <summary>Gives the controls without a name one, so that scripts can refer to them.</summary>
		private static List<ReportControl> NameControls(Document document)
		{
			List<ReportControl> controls = new List<ReportControl>();
			foreach (Page page in document.Pages)
				CollectControls(page, controls);
			// All existing names are gathered before any new name is made, so a generated name can
			// never clash with a name set on a control later in the list.
			HashSet<string> names = new HashSet<string>();
			foreach (ReportControl c in controls)
				names.Add(c.Name);
			foreach (ReportControl c in controls)
				if (c.Name.Length == 0)
				{
					// For example, an unnamed TextBox gets the base "textBox"; with "textBox1"
					// taken, the loop settles on "textBox2". Only empty names are replaced; two
					// controls that share a name keep it.
					string baseName = char.ToLowerInvariant(c.GetType().Name[0]) + c.GetType().Name.Substring(1);
					int n = 1;
					while (names.Contains(baseName + n))
						n++;
					c.Name = baseName + n;
					names.Add(c.Name);
				}
			return controls;
		}

		private static bool IsEmpty(ScriptInfo script)
		{
			return (script.Statements == null || script.Statements.Count == 0)
				&& (script.ScriptText == null || script.ScriptText.Trim().Length == 0);
		}

		/// <summary>The compiled scripts of the template, or null when it has none.</summary>
		public static ScriptBase CreateScript(Document document)
		{
			List<ReportControl> controls = NameControls(document);
			ScriptInfoCollection all = new ScriptInfoCollection();
			document.GetScripts(all);
			foreach (Page page in document.Pages)
				page.GetScripts(all);
			List<ScriptInfo> scripts = new List<ScriptInfo>();
			foreach (ScriptInfo script in all)
				if (!IsEmpty(script))
					scripts.Add(script);
			// With no non-empty script and only whitespace in the common script, no class is
			// compiled at all.
			if (scripts.Count == 0 && document.CommonScript.Trim().Length == 0)
				return null;

			CodeTypeDeclaration type = new CodeTypeDeclaration(ClassName);
			type.BaseTypes.Add(typeof(ScriptBase));
			Dictionary<string, ReportComponent> fields = new Dictionary<string, ReportComponent>();
			foreach (ReportControl c in controls)
				if (IsIdentifier(c.Name) && !fields.ContainsKey(c.Name))
				{
					fields.Add(c.Name, c);
					CodeMemberField field = new CodeMemberField(c.GetType(), c.Name);
					field.Attributes = MemberAttributes.Public;
					type.Members.Add(field);
				}
			if (document.CommonScript.Trim().Length > 0)
			{
				CodeSnippetTypeMember common = new CodeSnippetTypeMember(document.CommonScript);
				common.LinePragma = new CodeLinePragma("Document.CommonScript", 1);
				type.Members.Add(common);
			}
			List<string> methods = new List<string>();
			for (int i = 0; i < scripts.Count; i++)
			{
				ScriptInfo script = scripts[i];
				string owner = script.Control is Document ? "Document" : script.Control.Name;
				CodeMemberMethod method = new CodeMemberMethod();
				// The index keeps method names unique when several scripts handle the same event.
				// methods[i] always belongs to scripts[i], which is how Methods lines up with
				// Bindings.
				method.Name = "Script" + i + "_" + script.EventName;
				method.Attributes = MemberAttributes.Public | MemberAttributes.Final;
				// Parameters are copied from the event delegate's Invoke method, so each method's
				// signature matches its event's delegate.
				foreach (ParameterInfo parameter in script.EventDelegateType.GetMethod("Invoke").GetParameters())
					method.Parameters.Add(new CodeParameterDeclarationExpression(parameter.ParameterType, parameter.Name));
				if (script.Statements != null)
					foreach (CodeStatement statement in script.Statements)
					{
						if (statement.LinePragma != null)
							statement.LinePragma = new CodeLinePragma(owner + "." + statement.LinePragma.FileName, statement.LinePragma.LineNumber);
						method.Statements.Add(statement);
					}
				else
				{
					CodeSnippetStatement body = new CodeSnippetStatement(script.ScriptText);
					body.LinePragma = new CodeLinePragma(owner + "." + script.EventName + "Script", 1);
					method.Statements.Add(body);
				}
				type.Members.Add(method);
				methods.Add(method.Name);
			}

			CodeNamespace ns = new CodeNamespace(Namespace);
			foreach (string import in new string[] { "System", "System.Data", "System.Drawing", "SysaVel.Reporting.DOM" })
				ns.Imports.Add(new CodeNamespaceImport(import));
			// The template's imports may be separated by semicolons, commas or line breaks. The
			// split drops empty pieces and the trim check drops blank ones, so "System.Xml;
			// System.Linq" yields two imports.
			foreach (string import in document.ImportsString.Split(new char[] { ';', ',', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
				if (import.Trim().Length > 0)
					ns.Imports.Add(new CodeNamespaceImport(import.Trim()));
			ns.Types.Add(type);
			CodeCompileUnit unit = new CodeCompileUnit();
			unit.Namespaces.Add(ns);

			// Compile may hand back a cached type, but each call still creates a new instance.
			ScriptBase result = (ScriptBase)Activator.CreateInstance(Compile(document, unit));
			result.Fields = fields;
			result.Bindings = scripts;
			result.Methods = methods;
			return result;
		}

		/// <summary>The code provider of the template's script language.</summary>
		private static CodeDomProvider CreateProvider(Document document)
		{
			Dictionary<string, string> options = new Dictionary<string, string>();
			// The CompilerVersion option is passed only when the template names one.
			if (document.CompilerVersion.Length > 0)
				options["CompilerVersion"] = document.CompilerVersion;
			switch (document.ScriptLanguage)
			{
				case ScriptLanguage.CSharp:
					return new CSharpCodeProvider(options);
				case ScriptLanguage.VisualBasicNET:
					return new VBCodeProvider(options);
				default:
					// Any other language uses the provider type named in CustomLanguageProvider.
					// With throwOnError set, an unknown type name throws instead of giving null.
					Type providerType = Type.GetType(document.CustomLanguageProvider, true);
					return (CodeDomProvider)Activator.CreateInstance(providerType);
			}
		}

		private static Type Compile(Document document, CodeCompileUnit unit)
		{
			using (CodeDomProvider provider = CreateProvider(document))
			{
				StringWriter source = new StringWriter();
				// The source text is generated only to form the cache key; compilation itself
				// still goes from the DOM unit.
				provider.GenerateCodeFromCompileUnit(unit, source, new CodeGeneratorOptions());
				string key = provider.GetType().FullName + "\n" + source;
				// The lock is held across compilation, so a concurrent caller with the same key
				// waits and then finds the cached type instead of compiling again.
				lock (compiled)
				{
					Type type;
					if (compiled.TryGetValue(key, out type))
						return type;
					CompilerParameters parameters = new CompilerParameters();
					parameters.GenerateInMemory = true;
					parameters.GenerateExecutable = false;
					foreach (Assembly assembly in ReferencedAssemblies())
						if (!parameters.ReferencedAssemblies.Contains(assembly.Location))
							parameters.ReferencedAssemblies.Add(assembly.Location);
					CompilerResults results = provider.CompileAssemblyFromDom(parameters, unit);
					// Warnings alone do not fail the build; any error throws with the generated
					// source attached.
					if (results.Errors.HasErrors)
						throw new ScriptException(results.Errors, source.ToString());
					// throwOnError is true, so the compiled assembly must contain
					// Namespace.ClassName.
					type = results.CompiledAssembly.GetType(Namespace + "." + ClassName, true);
					compiled[key] = type;
					return type;
				}
			}
		}

		/// <summary>The framework assemblies scripts use, this library, and the application's own assemblies.</summary>
		private static IEnumerable<Assembly> ReferencedAssemblies()
		{
			yield return typeof(object).Assembly;
			yield return typeof(Uri).Assembly;
			yield return typeof(System.Data.DataRow).Assembly;
			yield return typeof(System.Drawing.Color).Assembly;
			yield return typeof(System.Windows.Forms.Form).Assembly;
			yield return typeof(System.Xml.XmlNode).Assembly;
			yield return typeof(System.Linq.Enumerable).Assembly;
			yield return typeof(ScriptBase).Assembly;
			// GetEntryAssembly can be null, for example under an unmanaged host, and an assembly
			// loaded from bytes has an empty Location that cannot be referenced; both cases are
			// skipped.
			Assembly entry = Assembly.GetEntryAssembly();
			if (entry != null && entry.Location.Length > 0)
				yield return entry;
		}
	}

	/// <summary>The errors the compiler found in a template's scripts; each names the control and property it is in.</summary>
	public class ScriptException : Exception
	{
		private readonly CompilerErrorCollection errors;
		private readonly string source;

		public ScriptException(CompilerErrorCollection errors, string source)
			: base(BuildMessage(errors))
		{
			this.errors = errors;
			this.source = source;
		}

		public CompilerErrorCollection Errors
		{
			get { return errors; }
		}

		/// <summary>The code the scripts were compiled from.</summary>
		public string Source
		{
			get { return source; }
		}

		/// <summary>
		/// The control and property the error is in (the file name of its line pragma, which some
		/// compilers make a path), or empty for an error in the generated code around them.
		/// </summary>
		public static string GetPlace(CompilerError error)
		{
			string name = Path.GetFileName(error.FileName ?? string.Empty);
			string extension = Path.GetExtension(name).ToLowerInvariant();
			return extension == ".cs" || extension == ".vb" ? string.Empty : name;
		}

		private static string BuildMessage(CompilerErrorCollection errors)
		{
			StringBuilder message = new StringBuilder(SysaVel.Framework.Localization.Language.CurrentLanguage.GetString(
				"Reporting.Exceptions", "ScriptCompilationFailed", "The report's scripts do not compile:"));
			foreach (CompilerError error in errors)
			{
				// Only errors go into the message; warnings are skipped, as in the error list
				// form.
				if (error.IsWarning)
					continue;
				message.AppendLine();
				string place = GetPlace(error);
				// A line reads like "label1.Text (1,5): CS1002 ; expected"; an error with no place
				// shows only its number and text.
				if (place.Length > 0)
					message.AppendFormat("{0} ({1},{2}): ", place, error.Line, error.Column);
				message.AppendFormat("{0} {1}", error.ErrorNumber, error.ErrorText);
			}
			return message.ToString();
		}
	}
}
