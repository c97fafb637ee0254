using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using Rallaria.Controls.com.Rallaria;
using Rallaria.Controls.Custom;
using Rallaria.CtrlCommon;

namespace Rallaria.Controls
{
    /// <summary>
    /// This is winform allows user to view a name, add a name, edit a name or 
    /// copy a name depends on the mode.
    /// </summary>
    public partial class frmNameDefinition : Form
    {
        #region Enum for position

        /// <summary>
        /// Used by btnMoveUp_Click event 
        /// to determine if the items in the 
        /// list can still be moved up or move down
        /// </summary>
        enum PhoneNumberOrder
        {
            OnlyOneItem,
            First,
            Last,
            Middle,
            NoItem
        }
        #endregion

            #region delegate
        /// <summary>
        /// Communicates back to the parent form.
        /// </summary>
        /// <param name="refreshPhoneNameList">True if the parent form needs to refresh its phone name list.</param>
        public delegate void SavedPhoneNameHandler(bool refreshPhoneNameList);
        public event SavedPhoneNameHandler OnSavedPhoneName;
            #endregion

		#region Fields
        private frmPhoneNameList _parentForm;

        //Used if edit or copy function is used
        private PhoneName _currentPhoneName;

        /// <summary>
        /// The connections sent on save. In Edit mode this is the list bound to the grid.
        /// </summary>
        List<PhoneNumber> _phoneNumbers = new List<PhoneNumber>();
        /// <summary>
        /// Saved connections deleted in this session. They are sent only with an update, never with
        /// an add.
        /// </summary>
        List<PhoneNumber> _removedNumbers = new List<PhoneNumber>();
        private ControlMode _currentMode;
        private RallariaWS _rallariaWS = RallariaWSFactory.GetNewRallariaWSObject(ControlName.PhoneBook);
        public PhoneNumber _phoneNumber; 
        List<String> SzUserIDs = new List<String>();

		#endregion

		#region Constructor
        public frmNameDefinition(frmPhoneNameList parentForm, List<String> UserIDs)
        {
            InitializeComponent();
            _parentForm = parentForm;

            this.SzUserIDs = UserIDs;

            //New document
            _currentMode = ControlMode.AddNew;
            // Marked dirty so that saving a new name always asks the parent to restart and refresh
            // its list.
            _currentPhoneName = _rallariaWS.GetNewPhoneNameObject();
            _currentPhoneName.IsDirty = true;
        }

		#endregion

		#region Public Function

        /// <summary>
        /// Copies the right reference of the PhoneName object to this Form's phonename object
        /// </summary>
        /// <param name="editPhoneName"></param>
        public void EditPhoneName(PhoneName editPhoneName)
        {
            // Must be called before the form is shown, because Load reads the mode. The form works
            // on the caller's object itself, so saved field values are written onto that object;
            // an update that is not stored puts the object's stored values back.
            _currentMode = ControlMode.Edit;
            _currentPhoneName = editPhoneName;
        }

        /// <summary>
        /// Copies a phone name and allow user to make any changes it wants except auto id, 
        /// the new phone name will be added to the list
        /// </summary>
        /// <param name="selectedPhoneName">Name number clicked by user</param>
        public void CopyPhoneName(PhoneName selectedPhoneName)
        {
            // Keeps the fresh object made in the constructor and copies only the name-level fields
            // onto it. The source's phone numbers are not loaded, since Load fetches numbers only
            // in Edit mode. Must be called before the form is shown.
            _currentMode = ControlMode.AddNew;
            _currentPhoneName.SzPassword = selectedPhoneName.SzPassword;
            _currentPhoneName.SzSoundFile = selectedPhoneName.SzSoundFile;
            _currentPhoneName.SzUserID = selectedPhoneName.SzUserID;
            _currentPhoneName.SzUserName = selectedPhoneName.SzUserName;
         }

		#endregion

        #region Sort Comparer

        /// <summary>
        /// Sorting helper function for PhoneNumbers.
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        static int ComparePhoneNumbersByCallOrder(PhoneNumber x, PhoneNumber y)
        {
            // Sorts ascending by call order. List.Sort is not stable, so numbers with equal call
            // orders may come back in any order.
            return x.LCallOrder.CompareTo(y.LCallOrder);
        }
        #endregion

        #region Form Events
        
        private void frmNameDefinition_Load(object sender, EventArgs e)
        {
            // In New mode, which copy also uses, connections cannot be added.
            btnNew.Enabled = (_currentMode != ControlMode.AddNew);

            // Numbers are fetched only in Edit mode, keyed by the stored user name. A new or
            // copied name starts with no connections.
            if (_currentMode == ControlMode.Edit && _currentPhoneName != null)
            {
                PhoneNumber[] numbers = _rallariaWS.GetPhoneNumberbyUserName(_currentPhoneName.SzUserName);
                //Sort by call order and load new phone names into _phoneNumbers collection 
                _phoneNumbers = new List<PhoneNumber>();
                _phoneNumbers.AddRange(numbers);
                _phoneNumbers.Sort(ComparePhoneNumbersByCallOrder);

                foreach (PhoneNumber item in _phoneNumbers)
                {
                    if (item.BNextNumberSecs)
                    {
                        // Builds the grid's delay columns from the value and its unit flag. For
                        // example, 30 with BNextNumberSecs false shows as '30 minutes'.
                        item.StrNextNumberDisplay = item.LDelayBeforeNextNumber.ToString() + " seconds";
                    }
                    else
                    {
                        item.StrNextNumberDisplay = item.LDelayBeforeNextNumber.ToString() + " minutes";
                    }

                    if (item.BRetriesSecs)
                    {
                        item.StrRetriesDisplay = item.LDelayBeforeRetries.ToString() + " seconds";
                    }
                    else
                    {
                        item.StrRetriesDisplay = item.LDelayBeforeRetries.ToString() + " minutes";
                    }
                }
                

                // The binding wraps this same list instance. Adds, removes and swaps made through
                // PhoneNumberBindingSource therefore change _phoneNumbers, which is what the save
                // reads.
                PhoneNumberBindingSource.DataSource = _phoneNumbers;
            }
            ShowEditingPhoneName(_currentPhoneName);
        }
        #endregion

        #region Form Events for Name details
        /// <summary>
        /// Mark the need to restart as true
        /// </summary>
        public void SetNeedRestart()
        {
            _parentForm.SetNeedRestart();
        }
        /// <summary>
        /// Takes a reference of the current phone name, dumps the name, assess code and acknowledge code into the textboxes on the form.
        /// </summary>
        /// <param name="phoneName"></param>
        private void ShowEditingPhoneName(PhoneName phoneName)
        {
            if (phoneName != null)
            {
                tboxAccessCode.Text = phoneName.SzUserID;
                tboxAcknowledgeCode.Text = phoneName.SzPassword;
                tboxName.Text = phoneName.SzUserName;
                tboxNameSound.Text = phoneName.SzSoundFile;
            }
        }

        /// <summary>
        /// This function checks if all the fields are valid, if it is valid it will update/add the name and all the phone number in the system and 
        /// close the form but if it is not valid it will leave the form open and allow user to update its name, access code or acknowledge code.
        /// </summary>
        private void btnCloseAndSave_Click(object sender, EventArgs e)
        {
            // The checks run in this order, and each failure returns with the form still open:
            // name, the 'Anyone' confirmation, access code, duplicate access code, zero access
            // code, acknowledge code.
            if (string.IsNullOrEmpty(tboxName.Text))
            {
                MessageBox.Show("Name is required");
                tboxName.Focus();

                return;
            }

            // Compares the whole untrimmed text and ignores case, so ' Anyone' with a leading
            // space is not caught.
            if (string.Equals(tboxName.Text, "anyone", StringComparison.OrdinalIgnoreCase))
            {
                string confirmAnyone = "A Phone Book Name of 'Anyone' will disable the requirement\n for Access Codes and Acknowledge Codes for all users and\nallow both inbound and outbound calls to use just a '#' key\nto gain access and acknowledge alarms.\nUse the Phone Book Name of 'Anyone'?";
                DialogResult confirmDLG = MessageBox.Show(confirmAnyone, "Phone Book Control", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (confirmDLG != DialogResult.Yes)
                {
                    tboxName.Focus();
                    tboxName.SelectAll();
                    return;
                }
             }

            if (string.IsNullOrEmpty(tboxAccessCode.Text))
            {
                MessageBox.Show("Access Code is required");
                tboxAccessCode.Focus();

                return;
            }

            if (tboxAccessCode.Text != null)
            {
                //Used to check if there's any duplicated access code, if duplicate ask user if they really want to save it
                if (SzUserIDs.Contains(tboxAccessCode.Text.Trim()))
                {
                    string result = "This Access Code is not unique!\n";
                    result += "If a duplicate Access Code is used it will\n";
                    result += "be impossible to identify specific users.\n";
                    result +=  "Use duplicate Access Code(s) anyway?";

                    // The trimmed code is compared exactly against the IDs given to the
                    // constructor. Only an answer of No stops the save.
                    DialogResult dupAns = MessageBox.Show(result, "Duplicate Access Code", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                    if (DialogResult.No == dupAns)
                    {
                       
                            tboxAccessCode.Focus();
                            return;
                    }
                }
            }

            // Only an exact '0' after trimming triggers this warning; '00' does not.
            if (tboxAccessCode.Text.Trim() == "0")
            {
                string confirmMessage = "Warning: Dialogic Users!\n\nAn Access Code of 0 (zero) for any Phone Book\ndefinition will disable request for an Access Code\nfor all inbound calls or 0 code outbound calls.\nUse an Access Code of 0 (zero) anyway?";
                DialogResult confirmDlg = MessageBox.Show(confirmMessage, "Phone Book Control", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (confirmDlg != DialogResult.Yes)
                {
                    tboxAccessCode.Focus();
                    tboxAccessCode.SelectAll();
                    return;
                }
            }

            if (string.IsNullOrEmpty(tboxAcknowledgeCode.Text))
            {
                MessageBox.Show("Acknowledge Code is required");
                tboxAcknowledgeCode.Focus();

                return;
            }

            WSResult result2 = null;

            try
            {

                // The name is stored exactly as typed, while the other three fields are trimmed.
                _currentPhoneName.SzUserName =
                    Convert.ToString(Utils.CheckForDirty(_currentPhoneName, _currentPhoneName.SzUserName, tboxName.Text));

                _currentPhoneName.SzSoundFile =
                    Convert.ToString(Utils.CheckForDirty(_currentPhoneName, _currentPhoneName.SzSoundFile, tboxNameSound.Text.Trim()));

                _currentPhoneName.SzUserID =
                    Convert.ToString(Utils.CheckForDirty(_currentPhoneName, _currentPhoneName.SzUserID, tboxAccessCode.Text.Trim()));

                _currentPhoneName.SzPassword =
                    Convert.ToString(Utils.CheckForDirty(_currentPhoneName, _currentPhoneName.SzPassword, tboxAcknowledgeCode.Text.Trim()));

                PhoneNumber[] pNumbers = _phoneNumbers.ToArray();

                // Each number carries the name it belongs to, so a rename is sent along with every
                // number.
                foreach (PhoneNumber phoneNumber in pNumbers)
                {
                    phoneNumber.SzUserName = _currentPhoneName.SzUserName;
                }

                if (_currentMode == ControlMode.AddNew)
                {
                    //Add new phone name
                    result2 = _rallariaWS.AddNewPhoneName(_currentPhoneName, pNumbers, PopulateClientLogInfoObject());
                    if (result2.Success)
                    {
                        ChangesSavedAndCloseForm();
                    }
                    else
                    {
                        MessageBox.Show("Error! " + Environment.NewLine + result2.DetailReason);
                    }
                }
                else
                {
                    //Update phone name
                    result2 = _rallariaWS.UpdatePhoneNameAndPhoneNumbers(_currentPhoneName, pNumbers, _removedNumbers.ToArray(), PopulateClientLogInfoObject());
                    // Only the update path handles concurrent edits. The add path just shows
                    // DetailReason and leaves the form open.
                    if (result2.Success)
                    {
                        ChangesSavedAndCloseForm();
                    }
                    else if (result2.FailureReason == WSResultType.RecordChanged)
                    {
                        //Prompt to to ask if user want to save anyway
                        if (MessageBox.Show("Records has changed, click OK to save your changes or Cancel to discard", "Concurrency problem", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                        {
                            // The forced update is tried once. If it fails, the error is shown and
                            // the form stays open. Choosing Cancel at the prompt sends nothing and
                            // also leaves the form open with its edits.
                            result2 = _rallariaWS.ForceUpdatePhoneNameAndPhoneNumbers(_currentPhoneName, pNumbers, _removedNumbers.ToArray(), PopulateClientLogInfoObject());
                            if (result2.Success)
                            {
                                ChangesSavedAndCloseForm();
                            }
                            else if (result2.FailureReason == WSResultType.RecordsRemovedByOther)
                            {
                                MessageBox.Show("Record(s) has been removed by other user" + Environment.NewLine + result2.DetailReason);
                            }
                            else if (result2.FailureReason == WSResultType.FailedDuringUpdate)
                            {
                                MessageBox.Show("Database error!" + Environment.NewLine + result2.DetailReason);
                            }
                            else
                            {
                                MessageBox.Show("Unknown error!" + Environment.NewLine + result2.DetailReason);
                            }
                        }
                    }
                    else
                    {
                        if (result2.FailureReason == WSResultType.RecordsRemovedByOther)
                        {
                            MessageBox.Show("Record(s) has been removed by another user" + Environment.NewLine + result2.DetailReason);
                        }
                        else if (result2.FailureReason == WSResultType.FailedDuringUpdate)
                        {
                            MessageBox.Show("Database error!" + Environment.NewLine + result2.DetailReason);
                        }
                        else
                        {
                            MessageBox.Show("Unknown error!" + Environment.NewLine + result2.DetailReason);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A duplicate name is recognised only by this text in the exception message. The
                // catch also covers exceptions thrown while building the client log info.
                if (ex.Message.Contains("duplicate values in the index"))
                {
                    MessageBox.Show("Duplicate Names are not allowed. Please change the Name and try again!");
                    tboxName.SelectAll();
                }
                else
                {
                    MessageBox.Show(ex.Message);
                }
            }

            // An update that is not stored leaves the caller's object, which its list shows, as stored.
            if (_currentMode == ControlMode.Edit && (result2 == null || !result2.Success))
            {
                _currentPhoneName.SzUserName = _currentPhoneName.OrgSzUserName;
                _currentPhoneName.SzSoundFile = _currentPhoneName.OrgSzSoundFile;
                _currentPhoneName.SzUserID = _currentPhoneName.OrgSzUserID;
                _currentPhoneName.SzPassword = _currentPhoneName.OrgSzPassword;
            }
        }

        /// <summary>
        /// Describes the calling machine and Windows user. It is built fresh for every add, update
        /// or forced update.
        /// </summary>
        private ClientLogInfo PopulateClientLogInfoObject()
        {
            ClientLogInfo cLogInfo = new ClientLogInfo();
            cLogInfo.RemotePCName = Dns.GetHostName();
            IPHostEntry ipHostEntry = Dns.GetHostEntry(cLogInfo.RemotePCName);
            // Takes the first address the host resolves to, which can be of any address family. An
            // empty address list throws, and the save handler shows that as a message.
            cLogInfo.Ip = ipHostEntry.AddressList[0].ToString();
            cLogInfo.WindowsUserName = WindowsIdentity.GetCurrent().Name;
            return cLogInfo;
        }

        private void ChangesSavedAndCloseForm()
        {
            bool hasDirtyUser = false;

            foreach (PhoneNumber number in _phoneNumbers)
            {
                if (number.IsDirty)
                {
                    hasDirtyUser = true;
                    break;
                }
            }

            // A restart is requested if the name, any number, or the removal list changed. The
            // parent's list is refreshed only when the name itself changed.
            if (_currentPhoneName.IsDirty || hasDirtyUser || _removedNumbers.Count > 0)
            {
                _parentForm.SetNeedRestart();
            }

            if (_currentPhoneName.IsDirty)
                _parentForm.RefreshBindingSource();

            Close();
        }

        /// <summary>
        /// Allow user to exit without saving anything
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Opens a new Connection window for user to add a corresponding connection to the phone name
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {

            // The dialog is modal. A new connection comes back through
            // ClosePhoneNumberDefinitionClick before ShowDialog returns.
            frmConnectionDefinition frm = new frmConnectionDefinition(this);
           
            frm.OnCloseDefinition += new frmConnectionDefinition.CloseDefinitionHandler(ClosePhoneNumberDefinitionClick);

            frm.ShowDialog();

        }

        /// <summary>
        /// Adds phone number in the current edit list of phone numbers to datasource
        /// </summary>
        /// <param name="num">The new phone number object</param>
        private void ClosePhoneNumberDefinitionClick(PhoneNumber num)
        {
            // An AutoID of -1 or 0 marks a number that has not been saved yet. It is appended with
            // LCallOrder set to the row count before adding, so with rows ordered 0..2 the new one
            // gets 3. Numbers with any other AutoID are not appended.
            if (num.AutoID == -1 || num.AutoID == 0)
            {
                num.LCallOrder = PhoneNumberBindingSource.Count;

                PhoneNumberBindingSource.Add(num);
            }
        }

        /// <summary>
        /// Copies the phone number id 
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            if (PhoneNumberBindingSource.Current != null)
            {
               //Create object of type Connection
                PhoneNumber selectedItem = (PhoneNumber) PhoneNumberBindingSource.Current;

               //Pass in current form reference and call copy function
                frmConnectionDefinition frm = new frmConnectionDefinition(this);

                frm.OnCloseDefinition += new frmConnectionDefinition.CloseDefinitionHandler(ClosePhoneNumberDefinitionClick);

                frm.CopyPhoneNumber(selectedItem);

                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Edits the selected connection
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {

            EditSelectedPhoneNumberObj();

        }

        private void EditSelectedPhoneNumberObj()
        {

            if (PhoneNumberBindingSource.Current != null)
            {

                //Set connection object to selected object
                PhoneNumber selectedPhoneNumber = (PhoneNumber) PhoneNumberBindingSource.Current;
                //Create new phone number frm
                frmConnectionDefinition frm = new frmConnectionDefinition(this);

                // No close handler is attached here, so nothing is appended to the list after an
                // edit.
                frm.EditPhoneNumber(selectedPhoneNumber);

                frm.ShowDialog();
            }
        }
        
        /// <summary>
        /// Add the newly created phone number to datasource
        /// </summary>
        /// <param name="newPhoneNumber">New phone number created by user</param>
        protected void AddNewPhoneNumberObject(PhoneNumber newPhoneNumber)
        {
            
        }

        /// <summary>
        /// Delete the current selected connection
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (PhoneNumberBindingSource.CurrencyManager.Current != null)
            {

                //Store last saved position
                int position = PhoneNumberBindingSource.CurrencyManager.Position;

                //Find the last number in the list
                int lastNumberPosition = PhoneNumberBindingSource.CurrencyManager.Position;
                int count = PhoneNumberBindingSource.CurrencyManager.Count - 1;

                // If the deleted row was the last one, selection goes to the row before it.
                // Otherwise it stays at the deleted row's position, where the next row now sits.
                if (position == count)
                {
                    //Last number in the list
                    lastNumberPosition = position - 1;
                }

                //Delete new phone number
                if (((PhoneNumber)PhoneNumberBindingSource.Current).AutoID == -1 || ((PhoneNumber)PhoneNumberBindingSource.Current).AutoID == 0)
                {

                    // A row with AutoID -1 or 0 has never been saved. It is only dropped from the
                    // list, and nothing is sent to the service for it. The rows after it move up
                    // one call order, so the orders keep no gap.
                    int removedCallOrder = ((PhoneNumber)PhoneNumberBindingSource.Current).LCallOrder;
                    PhoneNumberBindingSource.CurrencyManager.RemoveAt(PhoneNumberBindingSource.CurrencyManager.Position);
                    foreach (PhoneNumber number in _phoneNumbers)
                    {
                        if (number.LCallOrder > removedCallOrder)
                        {
                            number.LCallOrder = Convert.ToInt32(Utils.CheckForDirty(number, number.LCallOrder, number.LCallOrder - 1));
                        }
                    }

                }
                else
                {
                    ((PhoneNumber)PhoneNumberBindingSource.CurrencyManager.Current).MarkForDelete = true;
                    // A saved row is flagged and added to _removedNumbers. That list grows across
                    // deletes until the save.
                    _removedNumbers.Add(((PhoneNumber)PhoneNumberBindingSource.CurrencyManager.Current));
  
                    // Moves the deleted row to the end by swapping it with each row after it.
                    // SwapNumbersPosition moves the selection along with the row and also swaps
                    // call orders, so the rows behind it shift up one place and their order has no
                    // gap. For example, with orders 0,1,2,3 and row 1 deleted, the remaining rows
                    // end up with 0,1,2 and the deleted row with 3. The loop stops when the
                    // selection reaches the last index.
                    while (position < count)
                    {
                        //Move each item after the currently selected item up one position in the list
                        SwapNumbersPosition(((PhoneNumber) PhoneNumberBindingSource.Current),
                                            ((PhoneNumber) PhoneNumberBindingSource[position + 1]));

                        PhoneNumberBindingSource.CurrencyManager.Refresh();
                        position = PhoneNumberBindingSource.CurrencyManager.Position;
                    }

                    // The deleted row is now last, so removing it leaves the other rows in order.
                    // It stays in _removedNumbers so the update call can act on it.
                    PhoneNumberBindingSource.CurrencyManager.RemoveAt(PhoneNumberBindingSource.CurrencyManager.Position);
                    PhoneNumberBindingSource.CurrencyManager.Position = lastNumberPosition;

                    PhoneNumberBindingSource.CurrencyManager.Refresh();
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Pass in the help filename
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            HelpFileManager.OpenHelpFile(this, "Name_Definition.htm");
        }

        /// <summary>
        /// Pass in gridview's selected item to the helper
        /// </summary>
        private void gvConnections_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            EditSelectedPhoneNumberObj();
        }

        /// <summary>
        /// Enable or disable UP and DOWN arrow depends on if there's any item in the list
        /// </summary>
        private void gvConnections_DataMemberChanged(object sender, EventArgs e)
        {
            // Enables both move buttons whenever there are rows; SelectionChanged then narrows
            // them by position.
            btnMoveDown.Enabled = PhoneNumberBindingSource.Count > 0;
            btnMoveUp.Enabled = PhoneNumberBindingSource.Count > 0;
        }

        /// <summary>
        /// Disable edit,delete and copy buttons if nothing is selected, or enable buttons if anything is
        /// in selected. special cases
        /// #1 only can move down, #2 can only move up or down, #3 can only move up 
        /// </summary>
        private void gvConnections_SelectionChanged(object sender, EventArgs e)
        {

            //Allow user alter stuff in the list if anything is selected
            btnCopy.Enabled = PhoneNumberBindingSource.Current != null;
            btnDelete.Enabled = PhoneNumberBindingSource.Current != null;
            btnEdit.Enabled = PhoneNumberBindingSource.Current != null;

            //Determine where in the list the selecteditem is to become
            if (PhoneNumberBindingSource.Current != null)
            {
                // Only reached when there is a current row. Without one, the move buttons keep
                // their previous state.
                PhoneNumberOrder order = DeterminePhoneNumberPosition();
                switch (order)
                {
                    case PhoneNumberOrder.OnlyOneItem:
                    case PhoneNumberOrder.NoItem:
                        btnMoveUp.Enabled = btnMoveDown.Enabled = false;
                        break;
                    case PhoneNumberOrder.First:
                        btnMoveUp.Enabled = false;
                        btnMoveDown.Enabled = true;
                        break;
                    case PhoneNumberOrder.Last:
                        btnMoveUp.Enabled = true;
                        btnMoveDown.Enabled = false;
                        break;
                    default:
                        btnMoveUp.Enabled = btnMoveDown.Enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Switches the selected phone number with the destination phone number in the datasource
        /// </summary>
        /// <param name="currentSelectedNumber">Selected phone number</param>
        /// <param name="destinationNumber">The other phone number that's gonna swtich position</param>
        private void SwapNumbersPosition(PhoneNumber currentSelectedNumber, PhoneNumber destinationNumber)
        {
            if (currentSelectedNumber != null && destinationNumber != null)
            {
                // After the swap, selection follows the moved item to its new index. The delete
                // loop relies on this.
                int selectedIndex = PhoneNumberBindingSource.IndexOf(currentSelectedNumber);
                int destinationIndex = PhoneNumberBindingSource.IndexOf(destinationNumber);

                //Update datasouce with new position
                PhoneNumberBindingSource[selectedIndex] = destinationNumber;
                PhoneNumberBindingSource[destinationIndex] = currentSelectedNumber;

                //Set position to currently selected item
                PhoneNumberBindingSource.CurrencyManager.Position = destinationIndex;

                //Update the call order so the WDS Service would get a correct order when call out
                int selectedCallOrder = currentSelectedNumber.LCallOrder;
                int destCallOrder = destinationNumber.LCallOrder;

                // Call orders are swapped by value, which assumes each call order is unique in
                // _phoneNumbers. For example, orders 2 and 3 become 3 and 2. A repeated value
                // would change every row that holds it.
                foreach (PhoneNumber number in _phoneNumbers)
                {
                    if (number.LCallOrder == selectedCallOrder)
                    {
                        number.LCallOrder = Convert.ToInt32(Utils.CheckForDirty(number, number.LCallOrder, destCallOrder));
                    }
                    else if (number.LCallOrder == destCallOrder)
                    {
                        number.LCallOrder = Convert.ToInt32(Utils.CheckForDirty(number, number.LCallOrder, selectedCallOrder));
                    }
                }
            }
        }

        /// <summary>
        /// Moves the selected item one position up in the current list.
        /// </summary>
        private void btnMoveUp_Click(object sender, EventArgs e)
        {
            // Requires that the selection is not the first row; SelectionChanged enforces this by
            // disabling the button. At position 0 the index would be -1.
            SwapNumbersPosition(((PhoneNumber) PhoneNumberBindingSource.Current),
                                ((PhoneNumber) PhoneNumberBindingSource[PhoneNumberBindingSource.CurrencyManager.Position - 1]));
        }

        /// <summary>
        /// Moves the selected item one position down in the current list
        /// </summary>
        private void btnMoveDown_Click(object sender, EventArgs e)
        {
            // Requires that the selection is not the last row, otherwise the index would run past
            // the end.
            SwapNumbersPosition(((PhoneNumber) PhoneNumberBindingSource.Current),
                                ((PhoneNumber) PhoneNumberBindingSource[PhoneNumberBindingSource.CurrencyManager.Position + 1]));
        }

        /// <summary>
        /// Determines the position of the phone number object selected,
        /// returns one of the following enum type
        /// OnlyOneItem, First, Last, Middle, NoItem
        /// </summary>
        private PhoneNumberOrder DeterminePhoneNumberPosition()
        {
            // The count checks must come first. With a single row the position is 0 and would
            // otherwise be reported as First.
            if (PhoneNumberBindingSource.Count < 1)
            {
                //No item in list
                return PhoneNumberOrder.NoItem;
            }
            if (PhoneNumberBindingSource.Count == 1)
            {
                //Only one item in list
                return PhoneNumberOrder.OnlyOneItem;
            }
            if (PhoneNumberBindingSource.CurrencyManager.Position == 0)
            {
                //Selected Item is First
                return PhoneNumberOrder.First;
            }
            if (PhoneNumberBindingSource.CurrencyManager.Position == PhoneNumberBindingSource.CurrencyManager.Count - 1)
            {
                //Selected Item is Last
                return PhoneNumberOrder.Last;
            }

            //If not First, Last, OnlyOneItem, or NoItem then Selected Item is in the middle of the list
            return PhoneNumberOrder.Middle;
        }
        #endregion

        #region Validate User Input

        /// <summary>
        /// See if the text entered is valid
        /// </summary>
        private void tboxName_Validating(object sender, CancelEventArgs e)
        {
            // Setting e.Cancel keeps focus in the box, which blocks the Exit/save button. Cancel,
            // New, Copy, Edit, Delete, Help and the move buttons have CausesValidation off, so
            // they still work while a field is invalid.
            TextBox tbox = (TextBox) sender;

            if (string.IsNullOrEmpty(tbox.Text))
            {
                errorProvider.SetError(tbox, "Name is required");
                e.Cancel = true;
            }
            else if (tbox.Text.Contains("\""))
            {
                errorProvider.SetError(tbox, "The charcater (\") is not allowed");
                e.Cancel = true;
            }
            else
            {
                errorProvider.SetError(tbox, String.Empty);
            }
        }

        /// <summary>
        /// See if the text entered is valid
        /// </summary>
        private void tboxNameSound_Validating(object sender, CancelEventArgs e)
        {
            TextBox tbox = (TextBox)sender;

            //Check if any of the bad char is in the textbox
            foreach (Char c in tbox.Text)
            {
                // These are the characters Windows forbids in file names. An empty value passes,
                // so the sound file is optional.
                if (c.Equals('*') ||
                    c.Equals('|') ||
                    c.Equals(':') ||
                    c.Equals('<') ||
                    c.Equals('>') ||
                    c.Equals('/') ||
                    c.Equals('?') ||
                    c.Equals('"') ||
                    c.Equals('\\'))
                {
                    errorProvider.SetError(tbox, "The following characters are not allowed: *|:<>/\\?\"");
                    e.Cancel = true;
                    return;
                }
            }
            //If clean do this
            errorProvider.SetError(tbox, String.Empty);
        }

        /// <summary>
        /// See if the text entered is valid
        /// </summary>
        private void tboxAccessCode_Validating(object sender, CancelEventArgs e)
        {
            TextBox tbox = (TextBox)sender;

            // The length test comes first because the pattern also matches an empty string.
            // Surrounding spaces pass, since the save trims them.
            if (tbox.Text.Trim().Length < 1)
            {
                errorProvider.SetError(tbox, "Access code is required");
                e.Cancel = true;
            }
            else
            {
                var decimalCheck = Regex.IsMatch(tbox.Text.Trim(), @"^\d*$");

                if (decimalCheck == false)
                {
                    errorProvider.SetError(tbox, "Only decimal numeric characters 0-9 are allowed");
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tbox, String.Empty);
                }
            }
        }

        /// <summary>
        /// See if the text entered is valid
        /// </summary>
        private void tboxAcknowledgeCode_Validating(object sender, CancelEventArgs e)
        {
            TextBox tbox = (TextBox)sender;

            // Same rules as the access code: required, and digits only after trimming.
            if (tbox.Text.Trim().Length < 1)
            {
                errorProvider.SetError(tbox, "Acknowledge code is required");
                e.Cancel = true;
            }
            else
            {
                var decimalCheck = Regex.IsMatch(tbox.Text.Trim(), @"^\d*$");

                if (decimalCheck == false)
                {
                    errorProvider.SetError(tbox, "Only decimal numeric characters 0-9 are allowed");
                    e.Cancel = true;
                }
                else
                {
                    errorProvider.SetError(tbox, String.Empty);
                }
            }
        }

        #endregion

    }
}
