/*
 * Sets up and drives the Rallaria forms for tests. A web service is started on a free loopback
 * port against a private copy of the seed phone book, and its client is kept for the forms to use.
 * Build creates each form without running its own constructor, filling its private fields through
 * Private, which also runs event handlers by name. Modals answers the dialogs those handlers open
 * by polling Application.OpenForms from a WinForms timer. Machine writes the library's settings
 * file so every service URL points at one address, and records browser launches in a log that
 * Opened reads back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Rallaria.Controls.com.Rallaria;
using Rallaria.CtrlCommon;
using Xunit;

// The forms share Application.OpenForms, the settings file and PATH.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Rallaria.Controls.Tests
{
    /// <summary>
    /// The service stand-in, run in this process on a free loopback port with a fresh copy of the seed data.
    /// </summary>
    internal sealed class StandIn
    {
        public readonly string Url;
        public readonly string DataFile;
        public readonly RallariaWS Client;

        public StandIn()
        {
            // Binding to port 0 lets the OS pick an unused port; the listener is stopped at once
            // so the server thread can bind that number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Naming the copy after the port gives each instance its own data file, e.g. port
            // 51234 uses PhoneBook-51234.xml in the temp folder.
            DataFile = Path.Combine(Path.GetTempPath(), "PhoneBook-" + port + ".xml");
            // The seed file is looked up next to the test assembly, and overwrite is true so an
            // earlier copy under the same name is replaced.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(StandIn).Assembly.Location), "PhoneBook.xml"), DataFile, true);
            File.Delete(DataFile + ".log");
            Thread server = new Thread(() => RallariaWSStandIn.Program.Main(new[] { port.ToString(), DataFile }));
            // A background thread does not keep the test process alive after the tests finish.
            server.IsBackground = true;
            server.Start();
            Url = "http://localhost:" + port + "/RallariaWS.asmx";
            Client = new RallariaWS { Url = Url };
            // Polls up to 100 times, 100 ms apart (about ten seconds), until IsMDBReadOnly returns
            // without a WebException, which is taken to mean the server is answering.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    Client.IsMDBReadOnly();
                    return;
                }
                catch (WebException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public PhoneName Name(string userName)
        {
            // Single throws when no name, or more than one, has this user name.
            return Client.GetPhoneNames().Single(n => n.SzUserName == userName);
        }

        /// <summary>
        /// Another user's removal of a name from the phone book, made in the data file.
        /// </summary>
        public void RemoveName(string userName)
        {
            XDocument data = XDocument.Load(DataFile);
            // Matches PhoneName elements by local name, so any XML namespace is ignored, and
            // removes each one that has a direct child element whose value equals userName.
            data.Descendants().Where(e => e.Name.LocalName == "PhoneName" && e.Elements().Any(f => f.Value == userName)).Remove();
            data.Save(DataFile);
            // RefreshApplication is called only after the edited file has been saved.
            Client.RefreshApplication();
        }

        public static ClientLogInfo OtherUser()
        {
            return new ClientLogInfo { Ip = "127.0.0.2", RemotePCName = "other-pc", WindowsUserName = "other" };
        }
    }

    /// <summary>
    /// Builds each form as its constructor would, minus the factory call: the licence check always
    /// refuses, so tests begin behind it (see shared/DESIGN.md).
    /// </summary>
    internal static class Build
    {
        private static T Uninitialized<T>(RallariaWS service, string serviceField) where T : Form
        {
            // GetUninitializedObject allocates the form without running any constructor, so the
            // derived form's constructor body is skipped.
            T form = (T)FormatterServices.GetUninitializedObject(typeof(T));
            // The base Form constructor is then run on that same instance, so the object has its
            // Form state before InitializeComponent creates controls.
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(form, null);
            // The field name is case-sensitive to reflection, which is why some forms take
            // "_rallariaWS" and others "_RallariaWS".
            Private.Set(form, serviceField, service);
            return form;
        }

        public static frmPhoneNameList PhoneNameList(RallariaWS service)
        {
            frmPhoneNameList form = Uninitialized<frmPhoneNameList>(service, "_rallariaWS");
            Private.Call(form, "InitializeComponent");
            return form;
        }

        public static frmNameDefinition NameDefinition(RallariaWS service, frmPhoneNameList parentForm, List<string> userIDs)
        {
            frmNameDefinition form = Uninitialized<frmNameDefinition>(service, "_rallariaWS");
            // Both lists are assigned before InitializeComponent runs; the parent, user IDs, mode
            // and phone name are assigned after it.
            Private.Set(form, "_phoneNumbers", new List<PhoneNumber>());
            Private.Set(form, "_removedNumbers", new List<PhoneNumber>());
            Private.Call(form, "InitializeComponent");
            Private.Set(form, "_parentForm", parentForm);
            Private.Set(form, "SzUserIDs", userIDs);
            Private.Set(form, "_currentMode", ControlMode.AddNew);
            PhoneName phoneName = service.GetNewPhoneNameObject();
            // A new phone name from the service is marked dirty before the form receives it.
            phoneName.IsDirty = true;
            Private.Set(form, "_currentPhoneName", phoneName);
            return form;
        }

        public static frmConnectionDefinition ConnectionDefinition(RallariaWS service, frmNameDefinition parentForm)
        {
            frmConnectionDefinition form = Uninitialized<frmConnectionDefinition>(service, "_RallariaWS");
            Private.Call(form, "InitializeComponent");
            Private.Set(form, "_parentForm", parentForm);
            Private.Set(form, "_currentMode", ControlMode.AddNew);
            PhoneNumber phoneNumber = service.GetNewPhoneNumberObject();
            phoneNumber.AutoID = -1;
            Private.Set(form, "_currentPhoneNumber", phoneNumber);
            return form;
        }

        /// <summary>
        /// What Name Definition's New and Copy buttons do: the new dialog hands its number back.
        /// </summary>
        public static frmConnectionDefinition NewConnection(RallariaWS service, frmNameDefinition parentForm)
        {
            frmConnectionDefinition form = ConnectionDefinition(service, parentForm);
            // CreateDelegate binds the parent's ClosePhoneNumberDefinitionClick to this dialog's
            // close event, and throws ArgumentException if no method by that name fits the handler
            // type.
            form.OnCloseDefinition += (frmConnectionDefinition.CloseDefinitionHandler)Delegate.CreateDelegate(
                typeof(frmConnectionDefinition.CloseDefinitionHandler), parentForm, "ClosePhoneNumberDefinitionClick");
            return form;
        }

        public static frmGroupUsers GroupUsers(RallariaWS service, frmGroupList parentForm)
        {
            frmGroupUsers form = Uninitialized<frmGroupUsers>(service, "_RallariaWS");
            Private.Call(form, "InitializeComponent");
            Private.Set(form, "_parentForm", parentForm);
            Private.Set(form, "_currentGroup", service.GetNewGroupObject());
            Private.Set(form, "_nameListsToDelete", new List<NameList>());
            Private.Set(form, "_nameListsToAdd", new List<NameList>());
            return form;
        }
    }

    /// <summary>
    /// What a message box or a modal dialog showed.
    /// </summary>
    internal sealed class Shown
    {
        public string Caption;
        public string Text;
    }

    /// <summary>
    /// Answers the modal windows that an action opens, in order, so that none hangs, and tells what
    /// they showed. A window past the last handler is cancelled.
    /// </summary>
    internal static class Modals
    {
        public static List<Shown> Answer(Action action, params Action<Form>[] handlers)
        {
            List<Shown> shown = new List<Shown>();
            // Forms already open before the action are recorded as seen, so only windows the
            // action opens get answered.
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A WinForms timer ticks on the UI thread's message loop, which a modal dialog keeps
            // pumping, so ticks still fire while the action is blocked inside ShowDialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The list is copied first because answering a form can close it and change
                // OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (seen.Contains(form) || !form.Modal || !form.Visible)
                    {
                        continue;
                    }
                    seen.Add(form);
                    FieldInfo message = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    // Text is read from a private msgbox_text field when the form type has one,
                    // else null. The nth window gets the nth handler; later ones are cancelled,
                    // e.g. with two handlers a third window gets Cancel.
                    shown.Add(new Shown { Caption = form.Text, Text = message == null ? null : (string)message.GetValue(form) });
                    (shown.Count <= handlers.Length ? handlers[shown.Count - 1] : Reply(DialogResult.Cancel))(form);
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is stopped and disposed even when the action throws.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }

        public static Action<Form> Reply(DialogResult result)
        {
            // Setting DialogResult on a modal form closes it and makes ShowDialog return that
            // result.
            return form => form.DialogResult = result;
        }
    }

    internal static class Private
    {
        /// <summary>
        /// Public and non-public, instance and static members are all searched.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            // GetField returns null for a missing name, so a wrong field name ends in
            // NullReferenceException; a wrong T gives InvalidCastException.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // GetMethod throws AmbiguousMatchException when the name is overloaded.
            return target.GetType().GetMethod(name, Any).Invoke(target, args);
        }

        /// <summary>
        /// Runs a control's event handler, as a click on it does.
        /// </summary>
        public static void Click(object form, string handler)
        {
            // Sender is null, so this fits handlers taking (object, EventArgs) that do not read
            // their sender.
            Call(form, handler, null, EventArgs.Empty);
        }

        public static void SetText(Form form, string control, string text)
        {
            Get<Control>(form, control).Text = text;
        }

        /// <summary>
        /// Runs a control's Validating handler; true when it refuses the value.
        /// </summary>
        public static bool Refuses(Form form, string handler, string control)
        {
            System.ComponentModel.CancelEventArgs e = new System.ComponentModel.CancelEventArgs();
            // The control is passed as sender with fresh CancelEventArgs whose Cancel starts
            // false, so true means the handler set it.
            Call(form, handler, Get<Control>(form, control), e);
            return e.Cancel;
        }
    }

    /// <summary>
    /// The library's settings file, and a browser that records what it was asked to open.
    /// </summary>
    internal static class Machine
    {
        public static readonly string ConfigFile = typeof(RallariaWS).Assembly.Location + ".config";
        /// <summary>
        /// A GUID in the name gives each test run its own log.
        /// </summary>
        private static readonly string BrowserLog = Path.Combine(Path.GetTempPath(), "opened-" + Guid.NewGuid() + ".log");

        /// <summary>
        /// Runs once, before Machine is first used; BrowserLog is already set because static field
        /// initializers run before the static constructor body.
        /// </summary>
        static Machine()
        {
            string folder = Path.Combine(Path.GetTempPath(), "browser-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            string opener = Path.Combine(folder, "xdg-open");
            // The script appends its arguments as one line to the log per call, so the line count
            // is the number of opens.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$@\" >> " + BrowserLog + "\n");
            Process.Start("chmod", "+x " + opener).WaitForExit();
            // Prepending the folder to PATH makes any xdg-open looked up through PATH find this
            // script first.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// Points all six service settings at one URL.
        /// </summary>
        public static void PointSettingsAt(string url)
        {
            string[] services = { "Group", "PhoneBook", "Schedule", "Restart", "Standby", "Activate" };
            // Replaces the whole file; each service name becomes a key, e.g. Group gives
            // GroupRallariaWSURL, with the same value for all six.
            File.WriteAllText(ConfigFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <appSettings>\n"
                + string.Concat(services.Select(s => "    <add key=\"" + s + "RallariaWSURL\" value=\"" + url + "\" />\n"))
                + "  </appSettings>\n</configuration>\n");
        }

        /// <summary>
        /// What the browser has been asked to open, waiting up to two seconds for the count expected.
        /// </summary>
        public static string[] Opened(int expected)
        {
            // Up to 40 waits of 50 ms (two seconds) while the log is missing or has fewer lines
            // than expected.
            for (int i = 0; i < 40 && (!File.Exists(BrowserLog) || File.ReadAllLines(BrowserLog).Length < expected); i++)
            {
                Thread.Sleep(50);
            }
            // May return fewer lines than expected when time runs out, and an empty array when
            // nothing was opened.
            return File.Exists(BrowserLog) ? File.ReadAllLines(BrowserLog) : new string[0];
        }
    }
}
