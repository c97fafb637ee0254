// The library's example: a caller that opens its dialogs.
//   RallariaExample.exe              a frmPhoneNameList, with frmNameDefinition over it for a new name
//   RallariaExample.exe group NAME   a frmGroupList, with frmGroupUsers over it for the group NAME
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Rallaria.Controls;
using Rallaria.Controls.com.Rallaria;

namespace RallariaExample
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (args.Length == 2 && args[0] == "group")
            {
                frmGroupList groupList = new frmGroupList();
                groupList.Shown += delegate
                {
                    Group group = new Group();
                    group.SzGroupName = args[1];
                    OpenDialog(groupList, delegate
                    {
                        frmGroupUsers groupUsers = new frmGroupUsers(groupList);
                        groupUsers.EditGroup(group);
                        return groupUsers;
                    });
                };
                Application.Run(groupList);
            }
            else
            {
                frmPhoneNameList phoneNameList = new frmPhoneNameList();
                // A new name; no access codes are in use.
                phoneNameList.Shown += delegate
                {
                    OpenDialog(phoneNameList, delegate { return new frmNameDefinition(phoneNameList, new List<string>()); });
                };
                Application.Run(phoneNameList);
            }
        }

        /// <summary>
        /// Each dialog asks RallariaWSFactory for its service as it is made. When the factory gives
        /// none (the licence was refused, or the user gave up), the dialog can't be made.
        /// </summary>
        static void OpenDialog(Form owner, Func<Form> createDialog)
        {
            Form dialog;
            try
            {
                dialog = createDialog();
            }
            catch (NullReferenceException)
            {
                return;
            }
            dialog.ShowDialog(owner);
        }
    }
}
