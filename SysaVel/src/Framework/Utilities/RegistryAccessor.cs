using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace SysaVel.Framework.Utilities
{
	/// <summary>
	/// Reads and writes values of the current user's registry by path: the last part of the
	/// path names the value, the parts before it the key (e.g. "Software\Company\App\Recent0").
	/// </summary>
	[ExcludeDocumentation]
	public static class RegistryAccessor
	{
		private static void Split(string path, out string key, out string name)
		{
			int index = path.LastIndexOf('\\');
			key = index < 0 ? string.Empty : path.Substring(0, index);
			name = index < 0 ? path : path.Substring(index + 1);
		}

		/// <summary>The value, or null when the key or the value does not exist.</summary>
		public static object GetValue(string path)
		{
			string key, name;
			Split(path, out key, out name);
			using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key))
				return k == null ? null : k.GetValue(name);
		}

		/// <summary>Stores the value, creating the key when needed.</summary>
		public static void SetValue(string path, object value)
		{
			string key, name;
			Split(path, out key, out name);
			using (RegistryKey k = Registry.CurrentUser.CreateSubKey(key))
				k.SetValue(name, value);
		}

		/// <summary>The names of the values the key holds (none when it does not exist).</summary>
		public static string[] GetKeys(string keyPath)
		{
			using (RegistryKey k = Registry.CurrentUser.OpenSubKey(keyPath))
				return k == null ? new string[0] : k.GetValueNames();
		}

		public static void DeleteValue(string path)
		{
			string key, name;
			Split(path, out key, out name);
			using (RegistryKey k = Registry.CurrentUser.OpenSubKey(key, true))
				if (k != null)
					k.DeleteValue(name, false);
		}
	}

	[ExcludeDocumentation]
	public static class FileSystemUtilities
	{
		/// <summary>The name with every character a file name may not hold replaced by '_'.</summary>
		public static string PrepareFileName(string name)
		{
			StringBuilder sb = new StringBuilder(name ?? string.Empty);
			foreach (char c in Path.GetInvalidFileNameChars())
				sb.Replace(c, '_');
			return sb.ToString();
		}
	}

	[ExcludeDocumentation]
	public static class DataBindingUtilities
	{
		/// <summary>The properties of the items of a list data source (a DataTable's columns, a list's item type).</summary>
		public static PropertyDescriptorCollection GetListItemProperties(object dataSource)
		{
			return System.Windows.Forms.ListBindingHelper.GetListItemProperties(dataSource);
		}
	}
}
