using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Rallaria.Controls.com.Rallaria;
using Xunit;

namespace Rallaria.Controls.Tests
{
    public class NameDefinitionTests
    {
        private readonly StandIn service = new StandIn();
        private readonly frmPhoneNameList list;

        public NameDefinitionTests()
        {
            list = Build.PhoneNameList(service.Client);
            list.Show();
        }

        private frmNameDefinition Edit(string userName, params string[] userIDs)
        {
            // The form receives the list's own object, which the last test shows a refused save
            // leaves unchanged.
            frmNameDefinition form = Build.NameDefinition(service.Client, list, userIDs.ToList());
            form.EditPhoneName(Listed(userName));
            form.Show();
            return form;
        }

        private PhoneName Listed(string userName)
        {
            return Private.Get<BindingSource>(list, "PhoneNameBindingSource").Cast<PhoneName>().Single(n => n.SzUserName == userName);
        }

        /// <summary>
        /// Each answer goes to the next box the save raises, in order; the result holds every box
        /// shown.
        /// </summary>
        private static List<Shown> Save(frmNameDefinition form, params DialogResult[] answers)
        {
            return Modals.Answer(() => Private.Click(form, "btnCloseAndSave_Click"), answers.Select(Modals.Reply).ToArray());
        }

        private static BindingSource Rows(frmNameDefinition form)
        {
            return Private.Get<BindingSource>(form, "PhoneNumberBindingSource");
        }

        [Fact]
        public void NewNameIsStoredAndTheListReadsItAgain()
        {
            // No EditPhoneName call, so saving inserts a new name. Code 1001 is passed as taken,
            // and 2001 does not clash with it.
            frmNameDefinition form = Build.NameDefinition(service.Client, list, new List<string> { "1001" });
            form.Show();
            Private.SetText(form, "tboxName", "Alice Brown");
            // The stored value shows the spaces around the sound file are trimmed on save.
            Private.SetText(form, "tboxNameSound", " alice.wav ");
            Private.SetText(form, "tboxAccessCode", "2001");
            Private.SetText(form, "tboxAcknowledgeCode", "44");

            Assert.Empty(Save(form));

            PhoneName stored = service.Name("Alice Brown");
            Assert.Equal(new[] { "2001", "44", "alice.wav" }, new[] { stored.SzUserID, stored.SzPassword, stored.SzSoundFile });
            // The list reloads from the service after the insert: three stored names plus the new
            // one.
            Assert.Equal(4, Private.Get<BindingSource>(list, "PhoneNameBindingSource").Count);
            Assert.True(Private.Get<bool>(list, "_needRestart"));
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EditLoadsNumbersInCallOrderSavesAChangeAndForcesItPastAnotherUsersChange()
        {
            frmNameDefinition form = Edit("John Smith");
            List<PhoneNumber> numbers = Private.Get<List<PhoneNumber>>(form, "_phoneNumbers");
            // Rows come in call order, not AutoID order, so the row with AutoID 2 comes first.
            Assert.Equal(new[] { 2, 1, 3 }, numbers.Select(n => n.AutoID));
            // Delays are shown in whichever unit was stored, so 90 seconds stays in seconds.
            Assert.Equal(new[] { "1 minutes", "30 seconds", "0 minutes" }, numbers.Select(n => n.StrRetriesDisplay));
            Assert.Equal(new[] { "90 seconds", "5 minutes", "2 minutes" }, numbers.Select(n => n.StrNextNumberDisplay));
            Private.SetText(form, "tboxAccessCode", "1009");
            Assert.Empty(Save(form));
            Assert.Equal("1009", service.Name("John Smith").SzUserID);

            form = Edit("John Smith");
            // Another user changes the sound file after the form loaded. The form's save then
            // meets a concurrency prompt, and OK writes the form's whole record over it. That
            // brings back the earlier sound file along with the new acknowledge code.
            PhoneName byOtherUser = service.Name("John Smith");
            byOtherUser.SzSoundFile = "other.wav";
            service.Client.UpdatePhoneNameAndPhoneNumbers(byOtherUser, new PhoneNumber[0], new PhoneNumber[0], StandIn.OtherUser());
            Private.SetText(form, "tboxAcknowledgeCode", "77");

            List<Shown> shown = Save(form, DialogResult.OK);

            Assert.Equal("Concurrency problem", shown.Single().Caption);
            Assert.Equal("Records has changed, click OK to save your changes or Cancel to discard", shown[0].Text);
            PhoneName stored = service.Name("John Smith");
            Assert.Equal(new[] { "77", "john.wav" }, new[] { stored.SzPassword, stored.SzSoundFile });
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void CopyTakesTheNameFieldsAndRefusesTheSameName()
        {
            frmNameDefinition form = Build.NameDefinition(service.Client, list, new List<string>());
            // Copy fills the fields from an existing name but saves as an insert. The unchanged
            // name is therefore refused as a duplicate, and the form stays open.
            form.CopyPhoneName(service.Name("John Smith"));
            form.Show();
            Assert.Equal("John Smith", Private.Get<TextBox>(form, "tboxName").Text);

            Assert.Equal("Duplicate Names are not allowed. Please change the Name and try again!", Save(form).Single().Text);
            Assert.False(form.IsDisposed);

            Private.SetText(form, "tboxName", "John Copy");
            Assert.Empty(Save(form));
            PhoneName copy = service.Name("John Copy");
            Assert.Equal(new[] { "1001", "11", "john.wav" }, new[] { copy.SzUserID, copy.SzPassword, copy.SzSoundFile });
            // The copy takes none of the source name's connections.
            Assert.Empty(service.Client.GetPhoneNumberbyUserName("John Copy"));
        }

        [Fact]
        public void ConnectionsAddedCopiedEditedMovedAndDeletedAreStored()
        {
            frmNameDefinition form = Edit("John Smith");
            BindingSource rows = Rows(form);

            // NewConnection makes the dialog append a row on OK. ConnectionDefinition with
            // EditPhoneNumber instead replaces the current row.
            frmConnectionDefinition connection = Build.NewConnection(service.Client, form);
            Modals.Answer(() => connection.ShowDialog(), dialog =>
            {
                Private.Get<ComboBox>(dialog, "cboxConnection").SelectedValue = 2;
                Private.SetText(dialog, "tboxNumber", "5550000");
                Private.Click(dialog, "btnOk_Click");
            });
            rows.Position = 1;
            connection = Build.NewConnection(service.Client, form);
            // The copy of row 1 is appended unchanged as row 4, keeping its email service.
            connection.CopyPhoneNumber((PhoneNumber)rows.Current);
            Modals.Answer(() => connection.ShowDialog(), dialog => Private.Click(dialog, "btnOk_Click"));
            rows.Position = 2;
            connection = Build.ConnectionDefinition(service.Client, form);
            connection.EditPhoneNumber((PhoneNumber)rows.Current);
            Modals.Answer(() => connection.ShowDialog(), dialog =>
            {
                Private.SetText(dialog, "tboxService", "5558888");
                Private.Click(dialog, "btnOk_Click");
            });
            Assert.Equal(new[] { "5550000", "john@example.com" }, new[] { ((PhoneNumber)rows[3]).SzNumber, ((PhoneNumber)rows[4]).SzService });

            rows.Position = 1;
            // Down then up swaps row 1 with row 2 and back, checked by AutoID.
            Private.Click(form, "btnMoveDown_Click");
            Assert.Equal(new[] { 2, 3, 1 }, rows.Cast<PhoneNumber>().Take(3).Select(n => n.AutoID));
            Private.Click(form, "btnMoveUp_Click");
            Assert.Equal(new[] { 2, 1, 3 }, rows.Cast<PhoneNumber>().Take(3).Select(n => n.AutoID));
            rows.Position = 0;
            // Deleting a stored row parks it in _removedNumbers, and the save deletes it from the
            // service.
            Private.Click(form, "btnDelete_Click");
            Assert.Equal(2, Private.Get<List<PhoneNumber>>(form, "_removedNumbers").Single().AutoID);

            Assert.Empty(Save(form));
            PhoneNumber[] stored = service.Client.GetPhoneNumberbyUserName("John Smith").OrderBy(n => n.LCallOrder).ToArray();
            // After saving, the four remaining rows are renumbered 0 to 3, leaving no gap for the
            // deleted row.
            Assert.Equal(new[] { 0, 1, 2, 3 }, stored.Select(n => n.LCallOrder));
            Assert.Equal(new[] { "john@example.com", "5558888", "", "john@example.com" }, stored.Select(n => n.SzService));
            Assert.Equal(new[] { "Voice", "E-Mail" }, stored.Skip(2).Select(n => n.SConnectionType));
            Assert.DoesNotContain(stored, n => n.AutoID == 2);
        }

        [Fact]
        public void ValidatorsRefuseBadNamesSoundFilesAndCodes()
        {
            frmNameDefinition form = Edit("Mary Jones");
            // Each case names a control, two values it must refuse and one it must accept, which
            // must also clear the error. For example, the access code refuses a blank and "12a"
            // but takes " 12 ".
            string[][] cases =
            {
                new[] { "tboxName", "", "\"Bob\"", "Bob" },
                new[] { "tboxNameSound", "a:b.wav", "a\\b.wav", "" },
                new[] { "tboxAccessCode", " ", "12a", " 12 " },
                new[] { "tboxAcknowledgeCode", "", "1.5", "0" },
            };
            foreach (string[] c in cases)
            {
                foreach (string bad in c.Skip(1).Take(2))
                {
                    Private.SetText(form, c[0], bad);
                    Assert.True(Private.Refuses(form, c[0] + "_Validating", c[0]), c[0] + " took " + bad);
                }
                Private.SetText(form, c[0], c[3]);
                Assert.False(Private.Refuses(form, c[0] + "_Validating", c[0]), c[0] + " refused " + c[3]);
                Assert.Equal("", Private.Get<ErrorProvider>(form, "errorProvider").GetError(Private.Get<Control>(form, c[0])));
            }
        }

        [Fact]
        public void AnyoneDuplicateAndZeroCodePromptsAnsweredNoKeepTheFormOpen()
        {
            frmNameDefinition form = Edit("Mary Jones", "1001");
            // Each case is answered No, and the caption shows which check fired: the name Anyone,
            // a code in the taken list, or a zero code.
            string[][] cases =
            {
                new[] { "Anyone", "1002", "Phone Book Control" },
                new[] { "Mary Jones", "1001", "Duplicate Access Code" },
                new[] { "Mary Jones", "0", "Phone Book Control" },
            };
            foreach (string[] c in cases)
            {
                Private.SetText(form, "tboxName", c[0]);
                Private.SetText(form, "tboxAccessCode", c[1]);
                Assert.Equal(c[2], Save(form, DialogResult.No).Single().Caption);
                Assert.False(form.IsDisposed);
            }
            // No save went through, so the stored code is still the loaded one.
            Assert.Equal("1002", service.Name("Mary Jones").SzUserID);

            Private.SetText(form, "tboxName", "Anyone");
            // With name Anyone and code 0 left from the loop, both prompts appear; answering Yes
            // to each lets the save through.
            Assert.Equal(2, Save(form, DialogResult.Yes, DialogResult.Yes).Count);
            Assert.Equal("0", service.Name("Anyone").SzUserID);
        }

        [Fact]
        public void MoveButtonsFollowTheSelectedPosition()
        {
            frmNameDefinition form = Edit("John Smith");
            Button up = Private.Get<Button>(form, "btnMoveUp"), down = Private.Get<Button>(form, "btnMoveDown");
            // Up is off on the first row and down on the last; the middle of three rows enables
            // both.
            bool[][] expected = { new[] { false, true }, new[] { true, true }, new[] { true, false } };
            for (int position = 0; position < 3; position++)
            {
                Rows(form).Position = position;
                Private.Click(form, "gvConnections_SelectionChanged");
                Assert.Equal(expected[position], new[] { up.Enabled, down.Enabled });
            }

            form = Edit("Mary Jones");
            // For this name the selection-change handler leaves both move buttons disabled.
            Private.Click(form, "gvConnections_SelectionChanged");
            Assert.Equal(new[] { false, false }, new[] { Private.Get<Button>(form, "btnMoveUp").Enabled, Private.Get<Button>(form, "btnMoveDown").Enabled });
        }

        [Fact]
        public void UpdateOfANameRemovedMeanwhileIsRefusedAndTheListKeepsTheStoredName()
        {
            PhoneName listed = Listed("Mary Jones");
            frmNameDefinition form = Edit("Mary Jones");
            // The name is removed from the service behind the form. The update is then refused
            // with a removed-by-another-user message, and the form stays open.
            service.RemoveName("Mary Jones");
            Private.SetText(form, "tboxName", "Mary Brown");

            Assert.StartsWith("Record(s) has been removed by another user", Save(form).Single().Text);
            Assert.False(form.IsDisposed);
            Assert.DoesNotContain(service.Client.GetPhoneNames(), n => n.SzUserName.StartsWith("Mary"));
            // The listed object keeps its old name, so the refused save wrote nothing back into
            // it.
            Assert.Equal("Mary Jones", listed.SzUserName);
        }

        [Fact]
        public void DeletingAnUnsavedRowLeavesNoGapInTheCallOrders()
        {
            frmNameDefinition form = Edit("John Smith");
            BindingSource rows = Rows(form);
            // Calling the handler directly appends two unsaved rows with call orders 3 and 4.
            // Deleting the one at position 3 and appending another still gives 0 to 4. Because the
            // deleted row was never stored, it never reaches _removedNumbers.
            Private.Call(form, "ClosePhoneNumberDefinitionClick", service.Client.GetNewPhoneNumberObject());
            Private.Call(form, "ClosePhoneNumberDefinitionClick", service.Client.GetNewPhoneNumberObject());
            rows.Position = 3;
            Private.Click(form, "btnDelete_Click");
            Private.Call(form, "ClosePhoneNumberDefinitionClick", service.Client.GetNewPhoneNumberObject());

            Assert.Equal(new[] { 0, 1, 2, 3, 4 }, rows.Cast<PhoneNumber>().Select(n => n.LCallOrder));
            Assert.Empty(Private.Get<List<PhoneNumber>>(form, "_removedNumbers"));
        }
    }
}
