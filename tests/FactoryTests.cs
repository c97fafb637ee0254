/*
 * Exercises the factory that builds the web-service client, plus help buttons, the group list's
 * restart check on close, and Utils.CheckForDirty. Machine.PointSettingsAt writes the service URL
 * into the settings file before each factory call. Modals.Answer replies in order to each box or
 * dialog the call raises and returns what was shown. A null client is how the factory reports that
 * the attempt ended, whether the host was unreachable or the licence box was dismissed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Rallaria.Controls.com.Rallaria;
using Rallaria.Controls.Custom;
using Rallaria.CtrlCommon;
using Xunit;

namespace Rallaria.Controls.Tests
{
    public class FactoryTests
    {
        /// <summary>
        /// The reserved .invalid domain never resolves, so this URL can never be reached.
        /// </summary>
        private const string Unreachable = "http://nohost.invalid:8911/RallariaWS.asmx";
        private readonly StandIn service = new StandIn();

        private static RallariaWS Connect(ControlName controlName)
        {
            // The type is fetched by name from the client's assembly. GetMethod with no binding
            // flags finds only a public method, and the null target makes Invoke a static call.
            Type factory = typeof(RallariaWS).Assembly.GetType("Rallaria.Controls.Custom.RallariaWSFactory");
            return (RallariaWS)factory.GetMethod("GetNewRallariaWSObject").Invoke(null, new object[] { controlName });
        }

        [Fact]
        public void UnreachableServiceOffersToReconfigureAndNoGivesNull()
        {
            Machine.PointSettingsAt(Unreachable);
            RallariaWS client = new RallariaWS();

            // client starts non-null, so the null afterwards shows the factory itself returned
            // null once No declined the reconfigure offer.
            List<Shown> shown = Modals.Answer(() => client = Connect(ControlName.PhoneBook), Modals.Reply(DialogResult.No));

            Assert.Null(client);
            Assert.Equal("Control Aborted - Destination Unreachable", shown.Single().Caption);
            // The message names only the host, not the full URL.
            Assert.StartsWith("The following destination could not be reached:\n  nohost.invalid\nWould you like", shown[0].Text);
        }

        [Fact]
        public void RunningServiceEndsAtTheRefusedLicenceEachTime()
        {
            Machine.PointSettingsAt(service.Url);
            // Repeated three times to show that every call ends at the licence box again.
            for (int i = 0; i < 3; i++)
            {
                RallariaWS client = new RallariaWS();

                List<Shown> shown = Modals.Answer(() => client = Connect(ControlName.Group), Modals.Reply(DialogResult.OK));

                Assert.Null(client);
                Assert.Equal("Licence", shown.Single().Caption);
            }
        }

        [Fact]
        public void UrlSavedInOptionsIsTheOneTheFactoryTriesNext()
        {
            // Port 1 on localhost gives the service-unreachable box rather than the
            // destination-unreachable one.
            Machine.PointSettingsAt("http://localhost:1/RallariaWS.asmx");

            // Replies in order: Yes opens Options, where the new URL is typed with a trailing
            // space and saved. The retry then reaches the service, and the licence box is closed
            // with OK.
            List<Shown> shown = Modals.Answer(() => Connect(ControlName.PhoneBook), Modals.Reply(DialogResult.Yes), options =>
            {
                Private.SetText(options, "tboxPhoneBookURL", service.Url + " ");
                Private.Click(options, "btnOk_Click");
            }, Modals.Reply(DialogResult.OK));

            Assert.Equal(new[] { "Control Aborted - Service Unreachable", "Options", "Licence" }, shown.Select(s => s.Caption));
            string settings = File.ReadAllText(Machine.ConfigFile);
            // The saved value has lost the trailing space, and only the PhoneBook key changed; the
            // Group key keeps the old URL.
            Assert.Contains("key=\"PhoneBookRallariaWSURL\" value=\"" + service.Url + "\"", settings);
            Assert.Contains("key=\"GroupRallariaWSURL\" value=\"http://localhost:1/RallariaWS.asmx\"", settings);
        }

        [Fact]
        public void HelpButtonsOpenTheirOwnPages()
        {
            // Pages already opened are counted first and skipped, so only these three clicks are
            // compared.
            string[] before = Machine.Opened(0);
            Private.Click(Build.NameDefinition(service.Client, null, new List<string>()), "btnHelp_Click");
            Private.Click(Build.ConnectionDefinition(service.Client, null), "btnHelp_Click");
            Private.Click(Build.GroupUsers(service.Client, null), "btnHelp_Click");

            string[] opened = Machine.Opened(before.Length + 3).Skip(before.Length).ToArray();

            Assert.Equal(new[] { "Name_Definition.htm", "Connection_Definition.htm", "Group_Edit.htm" }, opened.Select(Path.GetFileName));
            // Every opened path must be a readable page containing a heading.
            Assert.All(opened, page => Assert.Contains("<h1>", File.ReadAllText(page)));
        }

        [Fact]
        public void ListClosingWithARestartPendingAsksForTheRestartService()
        {
            Machine.PointSettingsAt(Unreachable);
            frmGroupList unchanged = new frmGroupList();
            unchanged.Show();
            // With no restart pending, closing shows nothing.
            Assert.Empty(Modals.Answer(() => unchanged.Close()));

            frmGroupList changed = new frmGroupList();
            changed.Show();
            // With a restart pending, closing tries to reach the service. That fails here, shows
            // the apply-aborted box, and No ends it.
            changed.SetNeedRestart();
            List<Shown> shown = Modals.Answer(() => changed.Close(), Modals.Reply(DialogResult.No));

            Assert.Equal("Apply Aborted - Destination Unreachable", shown.Single().Caption);
        }

        [Fact]
        public void CheckForDirtyMarksOnlyAChange()
        {
            // CheckForDirty returns the new value either way. It marks the object dirty only on a
            // real change from a non-null value: null to "a" and 5 to 5 leave it clean, "a" to "b"
            // does not.
            PhoneName name = new PhoneName();
            Assert.Equal("a", Utils.CheckForDirty(name, null, "a"));
            Assert.Equal(5, Utils.CheckForDirty(name, 5, 5));
            Assert.False(name.IsDirty);
            Assert.Equal("b", Utils.CheckForDirty(name, "a", "b"));
            Assert.True(name.IsDirty);
        }
    }
}
