using System.Linq;
using System.Windows.Forms;
using Rallaria.Controls.com.Rallaria;
using Xunit;

namespace Rallaria.Controls.Tests
{
    public class ConnectionDefinitionTests
    {
        /// <summary>
        /// xUnit constructs the class again for every Fact, so each test gets a fresh, already
        /// shown form.
        /// </summary>
        private readonly frmConnectionDefinition form;
        /// <summary>
        /// Set only by the OnCloseDefinition handler; null means the form has not handed a number
        /// back.
        /// </summary>
        private PhoneNumber returned;

        public ConnectionDefinitionTests()
        {
            form = Build.ConnectionDefinition(new StandIn().Client, null);
            form.OnCloseDefinition += number => returned = number;
            form.Show();
        }

        /// <summary>
        /// Writes SelectedValue rather than an index, so id is matched against the combo's values.
        /// The labels and enabled flags read afterwards show the form reacting to the change.
        /// </summary>
        private void SetType(int id)
        {
            Private.Get<ComboBox>(form, "cboxConnection").SelectedValue = id;
        }

        private string[] Labels()
        {
            // Label texts in service, number, retries order. This matches the control order in
            // Enabled, so the two arrays line up field by field.
            return new[] { "lblService", "lblNumber", "lblNumerOfRetries" }.Select(l => Private.Get<Label>(form, l).Text).ToArray();
        }

        private bool[] Enabled()
        {
            return new[] { "tboxService", "tboxNumber", "upDownNumOfRetries" }.Select(c => Private.Get<Control>(form, c).Enabled).ToArray();
        }

        [Fact]
        public void TypeSetsTheFieldsSchedulesSpanWeeksAndOkReturnsTheNumber()
        {
            // Each type changes which of the three fields apply. For example, id 6 disables both
            // the service box and the retries spinner, while id 9 enables all three.
            SetType(3);
            Assert.Equal(new[] { "N/A:", "Phone Number:", "Number of Redials:" }, Labels());
            Assert.Equal(new[] { false, true, true }, Enabled());
            SetType(6);
            Assert.Equal(new[] { "N/A:", "Pager PIN:", "Number of Retries:" }, Labels());
            Assert.Equal(new[] { false, true, false }, Enabled());
            SetType(9);
            Assert.Equal(new[] { "Country Code:", "Phone Number:", "Number of Retries:" }, Labels());
            Assert.Equal(new[] { true, true, true }, Enabled());
            // The schedule list shows display names, so one stored schedule can appear under a
            // different text. The returned number keeps both, as SzSchedule and
            // SzScheduleToDisplay.
            ComboBox schedules = Private.Get<ComboBox>(form, "cboxDutySchedule");
            Assert.Equal(new[] { "Always", "Weekdays", "Nights", "Weekend (spans 2 weeks)" },
                schedules.Items.Cast<Schedule>().Select(s => s.DisplayScheduleID));

            // With the service filled but the number still empty, OK raises exactly one
            // required-field box and returned stays null.
            Private.SetText(form, "tboxService", "44");
            Assert.Equal("Phone Number: is required", Modals.Answer(() => Private.Click(form, "btnOk_Click")).Single().Text);
            Assert.Null(returned);

            Private.SetText(form, "tboxNumber", "5551234");
            // SelectedValue takes the stored schedule name, while the list shows the spanning
            // display form.
            schedules.SelectedValue = "Weekend (week 1 of 2)";
            Private.Get<NumericUpDown>(form, "upDownNumOfRetries").Value = 2;
            Private.Get<NumericUpDown>(form, "upDownBetweenRetries").Value = 30;
            // Each delay pairs a spinner with a unit combo. Per the assertion below, true gives
            // seconds and false gives minutes: 30 with true reads "30 seconds" and 4 with false
            // reads "4 minutes".
            Private.Get<ComboBox>(form, "cboxBetweenRetries").SelectedValue = true;
            Private.Get<NumericUpDown>(form, "upDownBetweenPages").Value = 4;
            Private.Get<ComboBox>(form, "cboxBetweenPages").SelectedValue = false;
            // A clean save shows no box, raises the event and disposes the form, as checked below.
            Assert.Empty(Modals.Answer(() => Private.Click(form, "btnOk_Click")));

            Assert.Equal(new[] { "SMS Message", "44", "5551234", "Weekend (week 1 of 2)", "Weekend (spans 2 weeks)", "30 seconds", "4 minutes" },
                new[] { returned.SConnectionType, returned.SzService, returned.SzNumber, returned.SzSchedule, returned.SzScheduleToDisplay, returned.StrRetriesDisplay, returned.StrNextNumberDisplay });
            Assert.Equal(2, returned.SNumberOfRetries);
            // Values written through the form leave the returned number dirty.
            Assert.True(returned.IsDirty);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void EmailAndSmsValidatorsRefuseBadAddressesAndDigits()
        {
            // Under id 7 the service box is checked as an email address. An address whose domain
            // has no dot is refused, and the message goes to MainErrorProvider.
            SetType(7);
            Private.SetText(form, "tboxService", "ann@example");
            Assert.True(Private.Refuses(form, "tboxService_Validating", "tboxService"));
            Assert.Equal("Invalid email address", Private.Get<ErrorProvider>(form, "MainErrorProvider").GetError(Private.Get<Control>(form, "tboxService")));
            Private.SetText(form, "tboxService", "ann.lee@example.com");
            Assert.False(Private.Refuses(form, "tboxService_Validating", "tboxService"));

            // Under id 9 both boxes take digits only, so a letter in the service or a dash in the
            // number is refused.
            SetType(9);
            Private.SetText(form, "tboxService", "4a");
            Private.SetText(form, "tboxNumber", "555-1234");
            Assert.True(Private.Refuses(form, "tboxService_Validating", "tboxService"));
            Assert.True(Private.Refuses(form, "tboxNumber_Validating", "tboxNumber"));
            Private.SetText(form, "tboxService", "44");
            Private.SetText(form, "tboxNumber", "5551234");
            Assert.False(Private.Refuses(form, "tboxService_Validating", "tboxService"));
            Assert.False(Private.Refuses(form, "tboxNumber_Validating", "tboxNumber"));

            // Under id 2 the same dashed number that id 9 refused is accepted.
            SetType(2);
            Private.SetText(form, "tboxNumber", "555-1234");
            Assert.False(Private.Refuses(form, "tboxNumber_Validating", "tboxNumber"));
        }
    }
}
