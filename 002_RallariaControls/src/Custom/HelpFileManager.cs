using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Rallaria.Controls.Custom
{
    internal class HelpFileManager
    {
        /// <summary>
        /// Opens a topic of the library's help, shipped in the Help folder beside the library, in
        /// the system's browser.
        /// </summary>
        /// <param name="form">The dialog whose Help button was pressed.</param>
        /// <param name="topic">The topic's file name, such as "Group_Edit.htm".</param>
        public static void OpenHelpFile(Form form, string topic)
        {
            string helpFile = Path.Combine(Path.GetDirectoryName(typeof(HelpFileManager).Assembly.Location), "Help", topic);
            // Mono's shell execute does not hand a document on to the desktop's opener, so on Unix
            // the page goes to xdg-open itself.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                Process.Start("xdg-open", "\"" + helpFile + "\"");
            }
            else
            {
                Process.Start(helpFile);
            }
        }
    }
}
