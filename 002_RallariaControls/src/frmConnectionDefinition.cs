/*
 * Dialog that creates or edits a single PhoneNumber entry: its connection type, address or number,
 * duty schedule, retry count, and two delays with their units. The constructor starts in add mode
 * with a blank object from the web service. EditPhoneNumber or CopyPhoneNumber must be called
 * before the form loads, because the Load handler fills the combo boxes from the service and then
 * copies _currentPhoneNumber into the controls. The chosen connection decides which fields are
 * enabled and how they are labelled, and the Validating handlers and OK checks gate saving. OK
 * writes the control values back into _currentPhoneNumber, raises OnCloseDefinition only in add
 * mode, then closes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Rallaria.Controls.com.Rallaria;
using Rallaria.CtrlCommon;
using Rallaria.Controls.Custom;
using System.Text.RegularExpressions;
using System.Collections.Generic;

namespace Rallaria.Controls
{
    /// <summary>
    /// Connection Definition form
    /// </summary>
    public partial class frmConnectionDefinition : Form
    {

        #region Data Members
        /// <summary>
        /// Service client created for each form instance; it supplies the blank PhoneNumber, the
        /// schedule list and the connection list.
        /// </summary>
        private RallariaWS                       _RallariaWS              = RallariaWSFactory.GetNewRallariaWSObject(ControlName.PhoneBook);

        /// <summary>
        /// The one object the form reads and writes. In edit mode it is the caller's own instance,
        /// so OK changes it directly; in add mode it is the object handed out through
        /// OnCloseDefinition.
        /// </summary>
        private PhoneNumber                     _currentPhoneNumber;
        /// <summary>
        /// Read on OK to decide whether OnCloseDefinition is raised; only AddNew raises it.
        /// </summary>
        private ControlMode                     _currentMode;
        private frmNameDefinition               _parentForm;
        public delegate void                    CloseDefinitionHandler(PhoneNumber pNumber);
        /// <summary>
        /// Raised once, after a successful OK in add or copy mode, with the filled object. Edit
        /// mode and Cancel never raise it.
        /// </summary>
        public event CloseDefinitionHandler     OnCloseDefinition;
        #endregion
        #region Constructors
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="parentForm"></param>
        public frmConnectionDefinition(frmNameDefinition parentForm)
        {
            // Designer setup runs first so the controls exist; the Load handler, not the
            // constructor, puts values into them.
            InitializeComponent();

            _parentForm                 = parentForm;
            _currentMode                = ControlMode.AddNew;
            // Add mode starts from a blank service object with AutoID -1. Copy keeps this object
            // and its AutoID, while edit replaces the whole object.
            _currentPhoneNumber         = _RallariaWS.GetNewPhoneNumberObject();
            _currentPhoneNumber.AutoID  = -1;
        }

        /// <summary>
        /// Switches to edit mode and swaps in the caller's object, dropping the blank one the
        /// constructor made. Call it before Show so Load displays these values.
        /// </summary>
        public void EditPhoneNumber(PhoneNumber editPhoneNumber)
        {
            _currentMode = ControlMode.Edit;
            _currentPhoneNumber = editPhoneNumber;
        }

        /// <summary>
        /// Stays in add mode and copies the editable fields of the source into the blank object.
        /// The source is left untouched, and OK produces a new entry with AutoID -1.
        /// SConnectionType and the display strings are not copied because OK recomputes them from
        /// the controls.
        /// </summary>
        public void CopyPhoneNumber(PhoneNumber copiedPhoneNumber)
        {
            _currentMode = ControlMode.AddNew;

            _currentPhoneNumber.SConnection = copiedPhoneNumber.SConnection;
            _currentPhoneNumber.SzService = copiedPhoneNumber.SzService;
            _currentPhoneNumber.SzNumber = copiedPhoneNumber.SzNumber;
            _currentPhoneNumber.SzSchedule = copiedPhoneNumber.SzSchedule;
            _currentPhoneNumber.SNumberOfRetries = copiedPhoneNumber.SNumberOfRetries;
            _currentPhoneNumber.LDelayBeforeRetries = copiedPhoneNumber.LDelayBeforeRetries;
            _currentPhoneNumber.LDelayBeforeNextNumber = copiedPhoneNumber.LDelayBeforeNextNumber;
            _currentPhoneNumber.BRetriesSecs = copiedPhoneNumber.BRetriesSecs;
            _currentPhoneNumber.BNextNumberSecs = copiedPhoneNumber.BNextNumberSecs;
        }
        /// <summary>
        /// Data sources are bound before ShowEditingPhoneNumber runs, since selecting an item by
        /// SelectedValue only finds items that are already bound.
        /// </summary>
        private void frmConnectionDefinition_Load(object sender, EventArgs e)
        {
            Schedule[] scheduleArray = _RallariaWS.GetSchedules();
            this.cboxDutySchedule.DataSource = FixScheduleForComboBox(scheduleArray);
            this.cboxConnection.DataSource = _RallariaWS.GetConnections();
            // Two separate unit lists are used. Binding one list to both combo boxes would give
            // them a shared currency manager, so choosing a unit in one box would change the
            // other.
            List<TimeUnit> timeUnits = new List<TimeUnit>();
            timeUnits.Add(new TimeUnit(true, "Seconds"));
            timeUnits.Add(new TimeUnit(false, "Minutes"));
            List<TimeUnit> timeUnits2 = new List<TimeUnit>();
            timeUnits2.Add(new TimeUnit(true, "Seconds"));
            timeUnits2.Add(new TimeUnit(false, "Minutes"));
            this.cboxBetweenPages.DataSource = timeUnits;
            this.cboxBetweenRetries.DataSource = timeUnits2;
            ShowEditingPhoneNumber();
        }
        #endregion

        #region SetControlStates
        /// <summary>
        /// Method sets controls with phone name values
        /// </summary>
        private void ShowEditingPhoneNumber()
        {
            try
            {
                if (_currentPhoneNumber != null)
                {
                    tboxService.Text = _currentPhoneNumber.SzService;
                    tboxNumber.Text = _currentPhoneNumber.SzNumber;

                    // Only values from 1 to 9999 are copied. Zero or anything outside that range
                    // leaves the up-down at its designer default of 0.
                    if (_currentPhoneNumber.SNumberOfRetries > 0 && _currentPhoneNumber.SNumberOfRetries < 10000)
                    {
                        this.upDownNumOfRetries.Value = _currentPhoneNumber.SNumberOfRetries;
                    }

                    if (_currentPhoneNumber.LDelayBeforeRetries > 0 && _currentPhoneNumber.LDelayBeforeRetries < 10000)
                    {
                        this.upDownBetweenRetries.Value = _currentPhoneNumber.LDelayBeforeRetries;
                    }

                    if (_currentPhoneNumber.LDelayBeforeNextNumber > 0 && _currentPhoneNumber.LDelayBeforeNextNumber < 10000)
                    {
                        this.upDownBetweenPages.Value = _currentPhoneNumber.LDelayBeforeNextNumber;
                    }

                    // With connection 0, the combo keeps whatever item binding selected.
                    // Otherwise, setting SelectedValue raises SelectedValueChanged, and
                    // cboxConnection_SelectedValueChanged relabels and enables the fields for that
                    // type. The Int32 conversion matters for the match, because a boxed Int16
                    // never equals a boxed Int32.
                    if (_currentPhoneNumber.SConnection != 0)
                    {
                        this.cboxConnection.SelectedValue = Convert.ToInt32(_currentPhoneNumber.SConnection);
                    }

                    if (_currentPhoneNumber.SzSchedule != null)
                    {
                        this.cboxDutySchedule.SelectedValue =_currentPhoneNumber.SzSchedule;
                    }

                    // The booleans are matched against the IsSecond values of the unit lists built
                    // in Load.
                    this.cboxBetweenRetries.SelectedValue = _currentPhoneNumber.BRetriesSecs;
                    this.cboxBetweenPages.SelectedValue = _currentPhoneNumber.BNextNumberSecs;
                }
            }
            catch (Exception ex)
            {
                // Any exception while filling the controls is shown as a message. The assignments
                // after the failing one are skipped, and the form still opens.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion        

        #region Button Events
        /// <summary>
        /// Cancel Button Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without touching _currentPhoneNumber. CausesValidation is off for this button
            // in the designer, so it works even while a field is showing an error.
            this.Close();
        }

        /// <summary>
        /// Method processes changes after confirmation and exits from the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // The required checks run in this order and stop at the first failure, leaving the
            // form open. Text boxes disabled for the chosen connection type are skipped. The
            // messages reuse the current label text, for example "Pager PIN: is required".
            if (this.cboxConnection.SelectedValue == null)
            {
                MessageBox.Show("Connection type is required");
                return;
            }
            if (cboxDutySchedule.SelectedValue == null)
            {
                MessageBox.Show("Schedule type is required");
                return;
            }

            if (tboxNumber.Enabled && tboxNumber.Text.Trim() == "")
            {
                string message = lblNumber.Text + " is required";
                MessageBox.Show(message);
                return;
            }

            if (tboxService.Enabled && tboxService.Text.Trim() == "")
            {
                string message = lblService.Text + " is required";
                MessageBox.Show(message);
                return;
            }

            // Each field is passed to Utils.CheckForDirty with the object, the old value and the
            // new control value, and the result is converted back to the property's type. Values
            // are read from disabled controls too, so a disabled box still writes its text.
            _currentPhoneNumber.SConnection = Convert.ToInt16(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.SConnection, Convert.ToInt16(cboxConnection.SelectedValue)));
            // The type name comes from the selected Connection item itself, so it is taken from
            // the same entry as the ID stored on the line above.
            _currentPhoneNumber.SConnectionType = Convert.ToString(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.SConnectionType, ((Connection)cboxConnection.SelectedItem).Type));
            _currentPhoneNumber.SzService = Convert.ToString(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.SzService, tboxService.Text.Trim()));
            _currentPhoneNumber.SzNumber = Convert.ToString(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.SzNumber, tboxNumber.Text.Trim()));
            _currentPhoneNumber.SzSchedule = Convert.ToString(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.SzSchedule, cboxDutySchedule.SelectedValue.ToString()));
            _currentPhoneNumber.SNumberOfRetries = Convert.ToInt16(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.SNumberOfRetries, Convert.ToInt16(upDownNumOfRetries.Value)));

            _currentPhoneNumber.LDelayBeforeRetries = Convert.ToInt32(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.LDelayBeforeRetries, Convert.ToInt32(upDownBetweenRetries.Value)));
            _currentPhoneNumber.LDelayBeforeNextNumber = Convert.ToInt32(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.LDelayBeforeNextNumber, Convert.ToInt32(upDownBetweenPages.Value)));
            _currentPhoneNumber.BRetriesSecs = Convert.ToBoolean(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.BRetriesSecs, Convert.ToBoolean(cboxBetweenRetries.SelectedValue)));
            _currentPhoneNumber.BNextNumberSecs = Convert.ToBoolean(Utils.CheckForDirty(_currentPhoneNumber, _currentPhoneNumber.BNextNumberSecs, Convert.ToBoolean(cboxBetweenPages.SelectedValue)));
            // The displayed schedule uses the same "spans N weeks" form as the schedule combo box.
            _currentPhoneNumber.SzScheduleToDisplay = GetMorphedSchedule(_currentPhoneNumber.SzSchedule);

            // Example: a delay of 30 with the Seconds unit gives "30 seconds"; with Minutes it
            // gives "30 minutes". The retries text below is built the same way.
            if (_currentPhoneNumber.BNextNumberSecs)
            {
                _currentPhoneNumber.StrNextNumberDisplay = _currentPhoneNumber.LDelayBeforeNextNumber.ToString() + " seconds";
            }
            else
            {
                _currentPhoneNumber.StrNextNumberDisplay = _currentPhoneNumber.LDelayBeforeNextNumber.ToString() + " minutes";
            }

            if (_currentPhoneNumber.BRetriesSecs)
            {
                _currentPhoneNumber.StrRetriesDisplay = _currentPhoneNumber.LDelayBeforeRetries.ToString() + " seconds";
            }
            else
            {
                _currentPhoneNumber.StrRetriesDisplay = _currentPhoneNumber.LDelayBeforeRetries.ToString() + " minutes";
            }

            ChangesSavedAndCloseForm();
            
        }
        

        /// <summary>
        /// Turns a multi-week schedule ID into the label FixScheduleForComboBox shows in the list;
        /// any ID without "(week 1 of" comes back unchanged.
        /// </summary>
        private string GetMorphedSchedule(string scheduleID)
        {
            if (scheduleID.Contains("(week 1 of"))
            {
                // For "Night (week 1 of 3)", splitting on '(' gives "Night " as the name.
                // Splitting on space and ')' ends with "3" and then an empty string, so the
                // second-to-last token is the week count. The result is "Night (spans 3 weeks)".
                string[] tokens1 = scheduleID.Split('(');
                string[] tokens2 = scheduleID.Split(' ', ')');

                string resultString = tokens1[0].Trim() + " (spans " + tokens2[tokens2.Length - 2] + " weeks)";

                return resultString;
            }
            else
            {
                return scheduleID;
            }
        }

        /// <summary>
        /// Method calls when changes were saved and form should be closed
        /// </summary>
        private void ChangesSavedAndCloseForm()
        {
            // Edit mode skips the event because the caller's object has already been changed in
            // place.
            if (_currentMode == ControlMode.AddNew && OnCloseDefinition != null)
            {
                this.OnCloseDefinition(_currentPhoneNumber);
            }

            this.Close();
        }

        /// <summary>
        /// A delay between retries only applies when there is at least one retry, and its unit only
        /// applies when that delay is above zero. Example: retries 0 disables both; retries 2 with
        /// delay 0 enables the delay but not the unit.
        /// </summary>
        private void upDownNumOfRetries_ValueChanged(object sender, EventArgs e)
        {
            this.upDownBetweenRetries.Enabled = (upDownNumOfRetries.Value > 0);
            this.cboxBetweenRetries.Enabled = upDownBetweenRetries.Enabled && (upDownBetweenRetries.Value > 0);
        }
        #endregion
        #region Validation
        /// <summary>
        /// Validating handlers run when focus leaves the control. Setting e.Cancel keeps focus
        /// there, and the ErrorProvider shows the message beside the control.
        /// </summary>
        private void tboxService_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Nothing is checked until a connection is chosen.
            if (cboxConnection.SelectedValue != null)
            {
                if (tboxService.Enabled && tboxService.Text.Trim() == "")
                {       
                    e.Cancel = true;
                    string message = "Invalid " + lblService.Text;
                    MainErrorProvider.SetError(tboxService, message);
                }

                if (cboxConnection.Text == "E-Mail")
                {
                    string regularExpras = @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$";
                    if (!Regex.IsMatch(tboxService.Text.Trim(), regularExpras))
                    {
                        e.Cancel = true;
                        MainErrorProvider.SetError(tboxService, "Invalid email address");
                    }
                }
                else if (cboxConnection.Text == "SMS Message")
                {
                    // Every character must be a digit, so "+44" fails at '+'. Empty text passes
                    // this loop and is caught only by the required check above when the box is
                    // enabled.
                    foreach (var item in tboxService.Text)
                    {
                        if (!char.IsDigit(item))
                        {
                            e.Cancel = true;
                            MainErrorProvider.SetError(tboxService, "Only digits (0-9) are valid for SMS Country Code");
                            break;
                        }
                    }
                }

                // The error is cleared only when no rule failed, so a message stays visible until
                // the input is corrected.
                if (!e.Cancel)
                {
                    MainErrorProvider.SetError(tboxService, String.Empty);
                }
            }
        }

        private void tboxNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unlike the service check, this runs even when no connection is selected. The SMS
            // digit rule below follows the same pattern as for the service box.
            if (tboxNumber.Enabled && tboxNumber.Text.Trim() == "")
            {
                e.Cancel = true;
                string message = "Invalid " + lblNumber.Text;
                MainErrorProvider.SetError(tboxNumber, message);
            }
            if (cboxConnection.Text == "SMS Message")
            {
                foreach (var item in tboxNumber.Text)
                {
                    if (!char.IsDigit(item))
                    {
                        e.Cancel = true;
                        MainErrorProvider.SetError(tboxNumber, "Only digits (0-9) are valid for SMS Phone Number");
                        break;
                    }
                }
            }

            if (!e.Cancel)
            {
                MainErrorProvider.SetError(tboxNumber, String.Empty);
            }
        }

        private void cboxDutySchedule_Validating(object sender, CancelEventArgs e)
        {
            // An unselected list fails; a selection clears any earlier error. The connection check
            // below works the same way.
            if (cboxDutySchedule.SelectedValue == null)
            {
                e.Cancel = true;
                MainErrorProvider.SetError(cboxDutySchedule, "Schedule is required");
                return;
            }
            MainErrorProvider.SetError(cboxDutySchedule, string.Empty);
        }

        private void cboxConnection_Validating(object sender, CancelEventArgs e)
        {
            if (cboxConnection.SelectedValue == null)
            {
                e.Cancel = true;
                MainErrorProvider.SetError(cboxConnection, "Connection type is required");
                return;
            }
            MainErrorProvider.SetError(cboxConnection, string.Empty);
        }

        #endregion

        /// <summary>
        /// Multi-week schedules arrive as one entry per week, named like "Ops (week 2 of 3)". Only
        /// week 1 is kept, relabelled "Ops (spans 3 weeks)", and weeks 2 onward are removed. IDs
        /// without the week suffix pass through with their DisplayScheduleID unchanged. A null or
        /// empty array is returned as is.
        /// </summary>
        private Schedule[] FixScheduleForComboBox(Schedule[] schedules)
        {
            if (schedules != null && schedules.Length > 0)
            {
                List<Schedule> adjustedSchedules = new List<Schedule>(schedules);
                // The loop walks this separate copy, so removing from adjustedSchedules does not
                // change the list being enumerated.
                List<Schedule> listSchedules = new List<Schedule>(schedules);

                foreach (Schedule schedule in listSchedules)
                {
                    // IDs are trimmed before matching, so trailing spaces do not stop a week
                    // suffix from being recognised.
                    Match match = Regex.Match(schedule.ScheduleID.Trim(), @"^(.*)\s\(week\s(\d+)\sof\s(\d+)\)$");
                    if (match.Success)
                    {
                        match = Regex.Match(schedule.ScheduleID.Trim(), @"^(.*)\s\(week\s1\sof\s(\d+)\)$");
                        if (match.Success && match.Groups.Count == 3)
                        {
                            // DisplayScheduleID is written on the Schedule objects themselves,
                            // which the returned array shares with the input array.
                            schedule.DisplayScheduleID = string.Format("{0} (spans {1} weeks)", match.Groups[1].Value, match.Groups[2].Value);
                        }
                        else
                        {
                            adjustedSchedules.Remove(schedule);
                        }
                    }
                }
                return adjustedSchedules.ToArray();
            }
            else
            {
                return schedules;
            }
        }

        
        /// <summary>
        /// Resets labels and enabled states to their defaults, then the switch on the connection ID
        /// overrides them. ID 0 disables every input; 4, 6 and 8 disable the retry controls; 3
        /// renames retries to redials; 7 uses only the service box; 9 uses both boxes. An ID
        /// outside 0–10 returns with the defaults and leaves the text boxes' enabled state as it
        /// was.
        /// </summary>
        private void cboxConnection_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cboxConnection.SelectedValue != null)
            {
                lblNumerOfRetries.Text = "Number of Retries:";
                lblBetweenRetries.Text = "Between Retries:";
                lblBetweenPagesNumbers.Text = "Between same connection type:";
                upDownNumOfRetries.Enabled = true;
                upDownBetweenPages.Enabled = true;
                
                // The same enabling rules as the ValueChanged handlers are reapplied here, because
                // the previous connection type may have disabled these controls.
                cboxBetweenPages.Enabled = upDownBetweenPages.Value > 0;

                upDownBetweenRetries.Enabled = (upDownNumOfRetries.Value > 0);
                cboxBetweenRetries.Enabled = upDownBetweenRetries.Enabled && (upDownBetweenRetries.Value > 0);
                switch (Convert.ToInt32(cboxConnection.SelectedValue))
                {
                    case 0:
                        lblService.Text = "N/A:";
                        lblNumber.Text = "N/A:";
                        tboxService.Enabled = false;
                        tboxNumber.Enabled = false;
                        upDownNumOfRetries.Enabled = false;
                        upDownBetweenPages.Enabled = cboxBetweenPages.Enabled = false;
                        upDownBetweenRetries.Enabled = cboxBetweenRetries.Enabled = false;
                        break;
                    case 1:
                        lblService.Text = "Phone Number:";
                        lblNumber.Text = "Pager PIN:";
                        tboxService.Enabled = true;
                        tboxNumber.Enabled = true;
                        break;
                    case 2:
                        lblService.Text = "N/A:";
                        lblNumber.Text = "Phone Number:";
                        tboxService.Enabled = false;
                        tboxNumber.Enabled = true;
                        break;
                    case 3:
                        lblService.Text = "N/A:";
                        lblNumber.Text = "Phone Number:";
                        lblNumerOfRetries.Text = "Number of Redials:";
                        lblBetweenRetries.Text = "Between Redials:";
                        tboxService.Enabled = false;
                        tboxNumber.Enabled = true;
                        break;
                    case 4:
                        lblService.Text = "N/A:";
                        lblNumber.Text = "Phone Number:";
                        tboxService.Enabled = false;
                        tboxNumber.Enabled = true;
                        upDownNumOfRetries.Enabled = false;
                        upDownBetweenRetries.Enabled = false;
                        cboxBetweenRetries.Enabled = false;
                        break;
                    case 5:
                        lblService.Text = "N/A:";
                        lblNumber.Text = "Pager PIN:";
                        tboxService.Enabled = false;
                        tboxNumber.Enabled = true;
                        break;
                    case 6:
                        lblService.Text = "N/A:";
                        lblNumber.Text = "Pager PIN:";
                        tboxService.Enabled = false;
                        tboxNumber.Enabled = true;
                        upDownNumOfRetries.Enabled = false;
                        upDownBetweenRetries.Enabled = false;
                        cboxBetweenRetries.Enabled = false;
                        break;
                    case 7:
                        lblService.Text = "E-Mail Address:";
                        lblNumber.Text = "N/A:";
                        tboxService.Enabled = true;
                        tboxNumber.Enabled = false;
                        break;
                    case 8:
                        lblService.Text = "N/A:";
                        lblNumber.Text = "Phone Number:";
                        tboxService.Enabled = false;
                        tboxNumber.Enabled = true;
                        upDownNumOfRetries.Enabled = false;
                        upDownBetweenRetries.Enabled = false;
                        cboxBetweenRetries.Enabled = false;
                        break;
                    case 9:
                        lblService.Text = "Country Code:";
                        lblNumber.Text = "Phone Number:";
                        tboxService.Enabled = true;
                        tboxNumber.Enabled = true;
                        break;
                    case 10:
                        lblService.Text = "N/A:";
                        lblNumber.Text = "Device ID:";
                        tboxService.Enabled = false;
                        tboxNumber.Enabled = true;
                        break;
                    default:
                        return;
                }
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the page for this dialog; CausesValidation is off for the button, so help
            // opens even while a field is invalid.
            HelpFileManager.OpenHelpFile(this, "Connection_Definition.htm");
        }

        private void upDownBetweenRetries_ValueChanged(object sender, EventArgs e)
        {
            // The unit only means something for a nonzero delay, so a delay of 0 disables it.
            this.cboxBetweenRetries.Enabled = (upDownBetweenRetries.Value > 0);
        }

        private void upDownBetweenPages_ValueChanged(object sender, EventArgs e)
        {
            // Same rule as for retries: the unit box is enabled only while the delay between pages
            // is above zero.
            this.cboxBetweenPages.Enabled = (upDownBetweenPages.Value > 0);
        }
    }
}
