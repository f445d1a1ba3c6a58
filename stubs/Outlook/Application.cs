// Stand-in for the Outlook interop's Application (Outlook can't run here): it makes mail items
// that are written, with their attachments, into a folder instead of being sent. The folder is
// the app setting "Outlook.Outbox", else "Outlook/Outbox" in the user's local application data.
using System;
using System.Configuration;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlItemType
	{
		olMailItem = 0
	}

	public class Application
	{
		/// <summary>The folder the mail items are written into.</summary>
		public static string OutboxFolder
		{
			get
			{
				string folder = ConfigurationManager.AppSettings["Outlook.Outbox"];
				if (string.IsNullOrEmpty(folder))
					folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Outlook", "Outbox");
				return folder;
			}
		}

		public object CreateItem(OlItemType ItemType)
		{
			return new MailItem(OutboxFolder);
		}
	}
}
