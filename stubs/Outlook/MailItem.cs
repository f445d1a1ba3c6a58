// Stand-in for the Outlook interop's MailItem, Recipients and Attachments: Save writes the mail
// (recipients, subject, body, attachments) into its own folder under the outbox, with a copy of
// each attached file; Send writes it again marked as sent.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlAttachmentType
	{
		olByValue = 1
	}

	public class MailItem
	{
		private readonly string outbox;
		private string folder;
		private bool sent;

		public MailItem(string pOutbox)
		{
			outbox = pOutbox;
			Recipients = new Recipients();
			Attachments = new Attachments();
			Subject = string.Empty;
			Body = string.Empty;
		}

		public Recipients Recipients { get; private set; }
		public Attachments Attachments { get; private set; }
		public string Subject { get; set; }
		public string Body { get; set; }

		/// <summary>
		/// Unlike Outlook, which keeps a saved item in Drafts, this writes mail.txt and copies of
		/// the attached files into a folder under the outbox, made on the first save and reused
		/// after it.
		/// </summary>
		public void Save()
		{
			if (folder == null)
			{
				folder = Path.Combine(outbox, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8));
				Directory.CreateDirectory(folder);
			}
			StringBuilder mail = new StringBuilder();
			mail.AppendLine("To: " + string.Join("; ", Recipients.Addresses));
			mail.AppendLine("Subject: " + Subject);
			mail.AppendLine("Sent: " + (sent ? "yes" : "no"));
			foreach (Attachments.Attachment attachment in Attachments.Items)
			{
				string copy = Path.Combine(folder, Path.GetFileName(attachment.Source));
				if (File.Exists(attachment.Source))
					File.Copy(attachment.Source, copy, true);
				mail.AppendLine("Attachment: " + Path.GetFileName(attachment.Source) + " (" + attachment.DisplayName + ", position " + attachment.Position + ")");
			}
			mail.AppendLine();
			mail.Append(Body);
			File.WriteAllText(Path.Combine(folder, "mail.txt"), mail.ToString());
		}

		public void Send()
		{
			sent = true;
			Save();
		}
	}

	public class Recipients
	{
		internal readonly List<string> Addresses = new List<string>();

		public void Add(string Name)
		{
			Addresses.Add(Name);
		}
	}

	public class Attachments
	{
		internal class Attachment
		{
			public string Source;
			public int Position;
			public string DisplayName;
		}

		internal readonly List<Attachment> Items = new List<Attachment>();

		/// <summary>
		/// Type is ignored, so every attachment is copied like olByValue.
		/// </summary>
		public void Add(object Source, object Type, object Position, object DisplayName)
		{
			Items.Add(new Attachment { Source = (string)Source, Position = Convert.ToInt32(Position), DisplayName = Convert.ToString(DisplayName) });
		}
	}
}
