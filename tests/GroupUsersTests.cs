using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Rallaria.Controls.com.Rallaria;
using Xunit;

namespace Rallaria.Controls.Tests
{
    public class GroupUsersTests
    {
        private readonly StandIn service = new StandIn();
        /// <summary>
        /// Never shown; it only serves as the parent whose restart flag is read.
        /// </summary>
        private readonly frmGroupList groupList = new frmGroupList();

        private frmGroupUsers Edit(string groupName)
        {
            frmGroupUsers form = Build.GroupUsers(service.Client, groupList);
            form.EditGroup(new Group { SzGroupName = groupName });
            form.Show();
            return form;
        }

        private static void Select(frmGroupUsers form, string list, string userName)
        {
            // Single throws unless exactly one item has that text, so the helper relies on unique
            // names in the list.
            Private.Get<ListView>(form, list).Items.Cast<ListViewItem>().Single(i => i.Text == userName).Selected = true;
        }

        private static string[] Shown(frmGroupUsers form)
        {
            return Private.Get<ListView>(form, "lwSelectedUsers").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        private string[] Stored()
        {
            return service.Client.GetNameListByGroupName("Maintenance").Select(n => n.SzUserName).ToArray();
        }

        [Fact]
        public void EditedNamesAreStoredInTheirOrderAndLogged()
        {
            frmGroupUsers form = Edit("Maintenance");
            Assert.Equal(new[] { "John Smith", "Mary Jones" }, Shown(form));

            Select(form, "lwAvailableUsers", "Night Shift");
            Private.Click(form, "btnAddUser_Click");
            // The added name lands between the two existing members, not at the end.
            Assert.Equal(new[] { "John Smith", "Night Shift", "Mary Jones" }, Shown(form));
            // Moves the just-added name to the top, giving the order that the later steps build
            // on.
            Private.Click(form, "btnMoveUserUp_Click");
            Select(form, "lwSelectedUsers", "Mary Jones");
            Private.Click(form, "btnRemoveUser_Click");
            Select(form, "lwAvailableUsers", "Mary Jones");
            // A double-click on the available list adds the selected name, like the add button;
            // null sender and args are enough.
            Private.Call(form, "lwAvailableUsers_MouseDoubleClick", null, null);
            Select(form, "lwSelectedUsers", "John Smith");
            Private.Click(form, "btnMoveUserDown_Click");
            Assert.Equal(new[] { "Night Shift", "Mary Jones", "John Smith" }, Shown(form));

            // Exit saves without any prompt when the service was not changed meanwhile.
            Assert.Empty(Modals.Answer(() => Private.Click(form, "btnExit_Click")));

            Assert.Equal(new[] { "Night Shift", "Mary Jones", "John Smith" }, Stored());
            // Both original members appear among the added and among the removed, so the save
            // replaces the whole membership rather than only the difference.
            Assert.EndsWith("added [Maintenance/Night Shift, Maintenance/Mary Jones, Maintenance/John Smith] removed [Maintenance/John Smith, Maintenance/Mary Jones]",
                System.IO.File.ReadAllText(service.DataFile + ".log").Trim());
            Assert.True(Private.Get<bool>(groupList, "_needRestart"));
        }

        [Fact]
        public void CancelStoresNothing()
        {
            frmGroupUsers form = Edit("Maintenance");
            Select(form, "lwSelectedUsers", "John Smith");
            Private.Call(form, "lwSelectedUsers_MouseDoubleClick", null, null);
            Assert.Equal(new[] { "Mary Jones" }, Shown(form));

            // Cancel drops the double-click removal and flags no restart.
            Private.Click(form, "btnCancel_Click");

            Assert.Equal(new[] { "John Smith", "Mary Jones" }, Stored());
            Assert.False(Private.Get<bool>(groupList, "_needRestart"));
        }

        [Fact]
        public void DeleteOfANameRemovedMeanwhileIsSentAgainOnOK()
        {
            frmGroupUsers form = Edit("Maintenance");
            // Another user deletes a member after the editor loaded. The save still meets the
            // changed records, shows the concurrency prompt, and OK sends it again, leaving only
            // that member stored.
            NameList mary = service.Client.GetNameListByGroupName("Maintenance").Single(n => n.SzUserName == "Mary Jones");
            service.Client.DeleteNameLists(new[] { mary }, StandIn.OtherUser());
            Select(form, "lwSelectedUsers", "John Smith");
            Private.Click(form, "btnRemoveUser_Click");

            List<Shown> shown = Modals.Answer(() => Private.Click(form, "btnExit_Click"), Modals.Reply(DialogResult.OK));

            Assert.Equal("Records has changed, click OK to save your changes or Cancel to discard", shown.Single().Text);
            Assert.Equal(new[] { "Mary Jones" }, Stored());
        }

        [Fact]
        public void InsertThatFailsAfterTheDeletesKeepsTheListOpenAndIsSentAgainOnOK()
        {
            frmGroupUsers form = Edit("Maintenance");
            Select(form, "lwAvailableUsers", "Night Shift");
            Private.Click(form, "btnAddUser_Click");
            // With the name gone from the service, inserting its membership fails after the
            // deletes already ran. That is why the stored list is empty while the form stays open.
            service.RemoveName("Night Shift");

            Assert.Equal("Concurrency problem", Modals.Answer(() => Private.Click(form, "btnExit_Click")).Single().Caption);
            Assert.False(form.IsDisposed);
            Assert.Equal(new[] { "John Smith", "Night Shift", "Mary Jones" }, Shown(form));
            Assert.Empty(Stored());

            // The name is restored while the prompt is open, so the OK retry inserts all three
            // members and the form closes.
            Modals.Answer(() => Private.Click(form, "btnExit_Click"), box =>
            {
                service.Client.AddNewPhoneName(new PhoneName { SzUserName = "Night Shift", SzUserID = "1003", SzPassword = "33" }, new PhoneNumber[0], StandIn.OtherUser());
                box.DialogResult = DialogResult.OK;
            });
            Assert.Equal(new[] { "John Smith", "Night Shift", "Mary Jones" }, Stored());
            Assert.True(form.IsDisposed);
        }
    }
}
