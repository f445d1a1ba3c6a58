// Stand-in for the add-on framework's message box of the client (SwissAddonFramework.UI.Dialogs.MessageBox), shown
// as a WinForms message box, and its status bar (SwissAddonFramework.Messaging.StatusBar), written to the console.
using System;

namespace SwissAddonFramework.UI.Dialogs
{
    public static class MessageBox
    {
        public static void Show(string pText, string pCaption)
        {
            System.Windows.Forms.MessageBox.Show(pText, pCaption);
        }
    }
}

namespace SwissAddonFramework.Messaging
{
    public static class StatusBar
    {
        public static void WriteWarning(string pText)
        {
            Console.WriteLine("Warning: " + pText);
        }

        public static void WriteSucess(string pText)
        {
            Console.WriteLine("Success: " + pText);
        }
    }
}
