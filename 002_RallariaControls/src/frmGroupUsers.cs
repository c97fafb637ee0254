/*
 * Lets a user edit which names belong to one group: the left list shows every phone name from the
 * web service in ascending order, and the right list shows the group's stored name lists in the
 * order the service returns them. On load every stored record is queued for deletion. Adds,
 * removals, double-clicks and moves change only the right list and set a changed flag. On Exit the
 * rows are turned into new records, and if anything changed, the old records are deleted and the
 * rows inserted in display order, with concurrency prompts and messages chosen from the service
 * result. EditGroup must be called before the form loads, since loading and saving both read the
 * group name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using System.Security.Principal;
using System.Windows.Forms;
using Rallaria.Controls.com.Rallaria;
using Rallaria.Controls.Custom;

namespace Rallaria.Controls
{
    public class frmGroupUsers : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lwAvailableUsers;
        private System.Windows.Forms.ListView lwSelectedUsers;
        private System.Windows.Forms.Button btnAddUser;
        private System.Windows.Forms.Button btnRemoveUser;
        private System.Windows.Forms.Button btnMoveUserUp;
        private System.Windows.Forms.Button btnMoveUserDown;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblAvailableUsers;
        private System.Windows.Forms.Label lblSelectedUsers;
        private System.Windows.Forms.BindingSource AvailableUsersBindingSource;

        /// <summary>
        /// Every service call on this form, for reads, deletes, inserts and logging, goes through
        /// this one object, created for the Group control.
        /// </summary>
        private RallariaWS _RallariaWS = RallariaWSFactory.GetNewRallariaWSObject(ControlName.Group);
        /// <summary>
        /// _nameListsToDelete holds the stored records a save removes, filled on load and by
        /// double-clicking a right-hand row; _nameListsToAdd is rebuilt from the right-hand rows at
        /// each save and cleared after a completed save or a failed insert.
        /// </summary>
        private List<NameList> _nameListsToDelete, _nameListsToAdd;
        private Group _currentGroup;
        /// <summary>
        /// Told to restart after any save that was attempted with changes, whether or not the
        /// service calls succeeded.
        /// </summary>
        private frmGroupList _parentForm ;
        /// <summary>
        /// Set by add, remove, move and double-click; while it is false, Exit closes the form
        /// without calling the service.
        /// </summary>
        private Boolean _changesMade;

        public frmGroupUsers(frmGroupList parentForm)
        {
            InitializeComponent();
            _parentForm = parentForm;
            // The field initializer has already created _RallariaWS, so it can be used here.
            // EditGroup replaces this placeholder group before the form loads.
            _currentGroup = _RallariaWS.GetNewGroupObject();
            _nameListsToDelete = new List<NameList>();
            _nameListsToAdd = new List<NameList>();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the two lists side by side; only the available list sorts itself, so the right
        /// list keeps the user's order, which is the order saved.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGroupUsers));
            this.lwAvailableUsers = new System.Windows.Forms.ListView();
            this.lwSelectedUsers = new System.Windows.Forms.ListView();
            this.btnAddUser = new System.Windows.Forms.Button();
            this.btnRemoveUser = new System.Windows.Forms.Button();
            this.btnMoveUserUp = new System.Windows.Forms.Button();
            this.btnMoveUserDown = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblAvailableUsers = new System.Windows.Forms.Label();
            this.lblSelectedUsers = new System.Windows.Forms.Label();
            this.AvailableUsersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.AvailableUsersBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lwAvailableUsers
            // 
            this.lwAvailableUsers.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lwAvailableUsers.AutoArrange = true;
            this.lwAvailableUsers.FullRowSelect = true;
            this.lwAvailableUsers.HideSelection = false;
            this.lwAvailableUsers.Location = new System.Drawing.Point(12, 39);
            this.lwAvailableUsers.MultiSelect = false;
            this.lwAvailableUsers.Name = "lwAvailableUsers";
            this.lwAvailableUsers.ShowGroups = false;
            this.lwAvailableUsers.Size = new System.Drawing.Size(176, 271);
            this.lwAvailableUsers.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lwAvailableUsers.TabIndex = 0;
            this.lwAvailableUsers.UseCompatibleStateImageBehavior = false;
            this.lwAvailableUsers.View = System.Windows.Forms.View.List;
            this.lwAvailableUsers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lwAvailableUsers_MouseDoubleClick);
            // 
            // lwSelectedUsers
            // 
            this.lwSelectedUsers.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.lwSelectedUsers.AutoArrange = true;
            this.lwSelectedUsers.FullRowSelect = true;
            this.lwSelectedUsers.HideSelection = false;
            this.lwSelectedUsers.Location = new System.Drawing.Point(301, 39);
            this.lwSelectedUsers.MultiSelect = false;
            this.lwSelectedUsers.Name = "lwSelectedUsers";
            this.lwSelectedUsers.ShowGroups = false;
            this.lwSelectedUsers.Size = new System.Drawing.Size(176, 271);
            this.lwSelectedUsers.TabIndex = 1;
            this.lwSelectedUsers.UseCompatibleStateImageBehavior = false;
            this.lwSelectedUsers.View = System.Windows.Forms.View.List;
            this.lwSelectedUsers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lwSelectedUsers_MouseDoubleClick);
            this.lwSelectedUsers.SelectedIndexChanged += new System.EventHandler(this.lwSelectedUsers_SelectedIndexChanged);
            // 
            // btnAddUser
            // 
            this.btnAddUser.Location = new System.Drawing.Point(210, 116);
            this.btnAddUser.Name = "btnAddUser";
            this.btnAddUser.Size = new System.Drawing.Size(75, 23);
            this.btnAddUser.TabIndex = 2;
            this.btnAddUser.Text = "Add";
            this.btnAddUser.UseVisualStyleBackColor = true;
            this.btnAddUser.Click += new System.EventHandler(this.btnAddUser_Click);
            // 
            // btnRemoveUser
            // 
            this.btnRemoveUser.Location = new System.Drawing.Point(210, 145);
            this.btnRemoveUser.Name = "btnRemoveUser";
            this.btnRemoveUser.Size = new System.Drawing.Size(75, 23);
            this.btnRemoveUser.TabIndex = 3;
            this.btnRemoveUser.Text = "Remove";
            this.btnRemoveUser.UseVisualStyleBackColor = true;
            this.btnRemoveUser.Click += new System.EventHandler(this.btnRemoveUser_Click);
            // 
            // btnMoveUserUp
            // 
            this.btnMoveUserUp.Location = new System.Drawing.Point(210, 174);
            this.btnMoveUserUp.Name = "btnMoveUserUp";
            this.btnMoveUserUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUserUp.TabIndex = 4;
            this.btnMoveUserUp.Text = "Move Up";
            this.btnMoveUserUp.UseVisualStyleBackColor = true;
            this.btnMoveUserUp.Click += new System.EventHandler(this.btnMoveUserUp_Click);
            // 
            // btnMoveUserDown
            // 
            this.btnMoveUserDown.Location = new System.Drawing.Point(210, 203);
            this.btnMoveUserDown.Name = "btnMoveUserDown";
            this.btnMoveUserDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUserDown.TabIndex = 5;
            this.btnMoveUserDown.Text = "Move Down";
            this.btnMoveUserDown.UseVisualStyleBackColor = true;
            this.btnMoveUserDown.Click += new System.EventHandler(this.btnMoveUserDown_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(241, 335);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 23);
            this.btnExit.TabIndex = 6;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(322, 335);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.Location = new System.Drawing.Point(403, 335);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 8;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblAvailableUsers
            // 
            this.lblAvailableUsers.AutoSize = true;
            this.lblAvailableUsers.Location = new System.Drawing.Point(9, 22);
            this.lblAvailableUsers.Name = "lblAvailableUsers";
            this.lblAvailableUsers.Size = new System.Drawing.Size(103, 13);
            this.lblAvailableUsers.TabIndex = 9;
            this.lblAvailableUsers.Text = "Available Name List:";
            // 
            // lblSelectedUsers
            // 
            this.lblSelectedUsers.AutoSize = true;
            this.lblSelectedUsers.Location = new System.Drawing.Point(298, 22);
            this.lblSelectedUsers.Name = "lblSelectedUsers";
            this.lblSelectedUsers.Size = new System.Drawing.Size(102, 13);
            this.lblSelectedUsers.TabIndex = 10;
            this.lblSelectedUsers.Text = "Selected Name List:";
            // 
            // AvailableUsersBindingSource
            // 
            this.AvailableUsersBindingSource.DataSource = typeof(Rallaria.Controls.com.Rallaria.PhoneName);
            // 
            // frmGroupUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(489, 370);
            this.Controls.Add(this.lblSelectedUsers);
            this.Controls.Add(this.lblAvailableUsers);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnMoveUserDown);
            this.Controls.Add(this.btnMoveUserUp);
            this.Controls.Add(this.btnRemoveUser);
            this.Controls.Add(this.btnAddUser);
            this.Controls.Add(this.lwSelectedUsers);
            this.Controls.Add(this.lwAvailableUsers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmGroupUsers";
            this.ShowInTaskbar = false;
            this.Text = "Group Edit";
            this.Load += new System.EventHandler(this.frmGroupUsers_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AvailableUsersBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// Returns false when the form stays open: the old records were deleted but the list
        /// was not inserted.
        /// </summary>
        private Boolean ChangesSavedAndCloseForm()
        {
            NameList tmpNameList;
            // Each row becomes a fresh record in display order, so the arrangement made with the
            // move buttons is the order inserted.
            foreach (ListViewItem lvItem in lwSelectedUsers.Items)
            {
                tmpNameList = _RallariaWS.GetNewNameListObject();
                tmpNameList.SzUserName = lvItem.Text;
                tmpNameList.SzGroupName = _currentGroup.SzGroupName;
                _nameListsToAdd.Add(tmpNameList);
            }
            if (_nameListsToAdd.Count > 0 || _nameListsToDelete.Count > 0)
            {
                if (_changesMade)
                {
                    // Deletes run first, and && skips the inserts when the deletes fail. The
                    // queues are cleared after both succeed, or when only the inserts fail.
                    Boolean deleted = DeleteSelectedNameLists();
                    if (deleted && InsertSelectedNameLists())
                    {
                        _RallariaWS.LogNameLists(_nameListsToAdd.ToArray(), _nameListsToDelete.ToArray(), PopulateClientLogInfoObject());
                        _nameListsToDelete.Clear();
                        _nameListsToAdd.Clear();
                    }
    
                    // Runs once changes were made and something was queued, regardless of whether
                    // the deletes and inserts succeeded.
                    _parentForm.SetNeedRestart();                    
                    if (deleted && _nameListsToAdd.Count > 0)
                    {
                        // The list is kept on the open form, and the next Exit inserts it again.
                        _nameListsToDelete.Clear();
                        _nameListsToAdd.Clear();
                        return false;
                    }
                }
            }
            // Reached when nothing changed, when the deletes failed, or when both steps succeeded.
            Close();
            return true;

        }

        // This function populates the ClientLogInfo object.
        private ClientLogInfo PopulateClientLogInfoObject()
        {
            ClientLogInfo tmpClientLogInfo = new ClientLogInfo();
            tmpClientLogInfo.RemotePCName = Dns.GetHostName();
            IPHostEntry tmpIPHostEntry = Dns.GetHostEntry(tmpClientLogInfo.RemotePCName);
            // Takes the first entry of the host's resolved address list, which may be either an
            // IPv4 or an IPv6 address.
            tmpClientLogInfo.Ip = tmpIPHostEntry.AddressList[0].ToString();
            tmpClientLogInfo.WindowsUserName = WindowsIdentity.GetCurrent().Name;
            return tmpClientLogInfo;
        }

        /// <summary>
        /// Returns true when the queue is empty or the service deletes it, either at once or after
        /// the user accepts the concurrency prompt; all other paths return false, after a message
        /// or after the user picks Cancel.
        /// </summary>
        private Boolean DeleteSelectedNameLists()
        {
            if (_nameListsToDelete.Count > 0)
            {
                WSResult result = _RallariaWS.DeleteNameLists(_nameListsToDelete.ToArray(), PopulateClientLogInfoObject());
                if (result.Success)
                {
                    return true;  // No further action.
                }
                else if (result.FailureReason == WSResultType.RecDeletedByAnotherUser)
                {
                    if (MessageBox.Show("Records has changed, click OK to save your changes or Cancel to discard", "Concurrency problem", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        // Saving anyway deletes the group's records as stored now.
                        _nameListsToDelete = new List<NameList>(_RallariaWS.GetNameListByGroupName(_currentGroup.SzGroupName));
                        // The refetched records replace the queue, so the retry deletes what is
                        // stored now rather than what was loaded.
                        result = _RallariaWS.DeleteNameLists(_nameListsToDelete.ToArray(), PopulateClientLogInfoObject());
                        if (result.Success)
                        {
                            return true; // No further action.
                        }
                        else
                        {
                            if (result.FailureReason == WSResultType.RecordsRemovedByOther)
                            {
                                MessageBox.Show("Record(s) has been removed by other user" + Environment.NewLine + result.DetailReason);
                            }
                            else if (result.FailureReason == WSResultType.FailedDuringUpdate)
                            {
                                MessageBox.Show("Database error!" + Environment.NewLine + result.DetailReason);
                            }
                            else
                            {
                                MessageBox.Show("Unknown error!" + Environment.NewLine + result.DetailReason);
                            }
                            return false; // Error encountered.
                        }
                    }
                }
                else
                {
                    if (result.FailureReason == WSResultType.RecordsRemovedByOther)
                    {
                        MessageBox.Show("Record(s) has been removed by other user" + Environment.NewLine + result.DetailReason);
                    }
                    else if (result.FailureReason == WSResultType.FailedDuringUpdate)
                    {
                        MessageBox.Show("Database error!" + Environment.NewLine + result.DetailReason);
                    }
                    else
                    {
                        MessageBox.Show("Unknown error!" + Environment.NewLine + result.DetailReason);
                    }
                }
                // Also reached when the user picks Cancel on the concurrency prompt, in which case
                // no message is shown.
                return false; // Error encountered.
            }
            return true;
        }

        /// <summary>
        /// Same shape as the delete step, except that the retry after the concurrency prompt
        /// resends the unchanged list instead of refetching anything.
        /// </summary>
        private Boolean InsertSelectedNameLists()
        {
            WSResult result;
            if (_nameListsToAdd.Count > 0)
            {
                result = _RallariaWS.InsertNameLists(_nameListsToAdd.ToArray(), PopulateClientLogInfoObject());
                if (result.Success)
                {
                    return true;  // No further action.
                }
                else if (result.FailureReason == WSResultType.RecDeletedByAnotherUser)
                {
                    if (MessageBox.Show("Records has changed, click OK to save your changes or Cancel to discard", "Concurrency problem", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                    {
                        result = _RallariaWS.InsertNameLists(_nameListsToAdd.ToArray(), PopulateClientLogInfoObject());
                        if (result.Success)
                        {
                            return true; // No further action.
                        }
                        else
                        {
                            if (result.FailureReason == WSResultType.RecordsRemovedByOther)
                            {
                                MessageBox.Show("Record(s) has been removed by other user" + Environment.NewLine + result.DetailReason);
                            }
                            else if (result.FailureReason == WSResultType.FailedDuringUpdate)
                            {
                                MessageBox.Show("Database error!" + Environment.NewLine + result.DetailReason);
                            }
                            else
                            {
                                MessageBox.Show("Unknown error!" + Environment.NewLine + result.DetailReason);
                            }
                            return false; // Error encountered.
                        }
                    }
                }
                else
                {
                    if (result.FailureReason == WSResultType.RecordsRemovedByOther)
                    {
                        MessageBox.Show("Record(s) has been removed by other user" + Environment.NewLine + result.DetailReason);
                    }
                    else if (result.FailureReason == WSResultType.FailedDuringUpdate)
                    {
                        MessageBox.Show("Database error!" + Environment.NewLine + result.DetailReason);
                    }
                    else
                    {
                        MessageBox.Show("Unknown error!" + Environment.NewLine + result.DetailReason);
                    }
                }
                // Also reached on Cancel at the concurrency prompt, with no message.
                return false; // Error encountered.
            }
            return true;
        }

        public void EditGroup(Group editGroup)
        {
            // Must run before Load, which reads SzGroupName to fetch the stored rows; otherwise
            // the placeholder group from the constructor is used.
            _currentGroup = editGroup;
        }

        /// <summary>
        /// Swaps the text of every column between the selected row and its neighbour instead of
        /// moving the ListViewItem, then moves the selection along. Example: rows A, B, C with C
        /// selected and moveUp true swap indexes 2 and 1, giving A, C, B with index 1 selected.
        /// Callers must ensure a row is selected; at the top or bottom it returns without marking a
        /// change.
        /// </summary>
        private void MoveListViewItem(ref ListView lv, Boolean moveUp)
        {
            String tmpItemDetail;
            int selIndex = lv.SelectedItems[0].Index;
            if (moveUp)
            {
                if (selIndex == 0) return;
                _changesMade = true;
                for (int i = 0; i < lv.Items[selIndex].SubItems.Count; i++)
                {
                    tmpItemDetail = lv.Items[selIndex - 1].SubItems[i].Text;
                    lv.Items[selIndex - 1].SubItems[i].Text = lv.Items[selIndex].SubItems[i].Text;
                    lv.Items[selIndex].SubItems[i].Text = tmpItemDetail;
                }
                // now show swapped items
                lv.Items[selIndex].Selected = false;
                lv.Items[selIndex - 1].Selected = true;
                lv.Refresh();
                lv.Focus();
            }
            else
            {
                if (selIndex == lv.Items.Count - 1) return;
                _changesMade = true;
                for (int i = 0; i < lv.Items[selIndex].SubItems.Count; i++)
                {
                    tmpItemDetail = lv.Items[selIndex + 1].SubItems[i].Text;
                    lv.Items[selIndex + 1].SubItems[i].Text = lv.Items[selIndex].SubItems[i].Text;
                    lv.Items[selIndex].SubItems[i].Text = tmpItemDetail;
                }
                // now show swapped items
                lv.Items[selIndex].Selected = false;
                lv.Items[selIndex + 1].Selected = true;
                lv.Refresh();
                lv.Focus();
            }
        }

        private void DataBindAvailableUsersList()
        {
            PhoneName[] availableUsers = _RallariaWS.GetPhoneNames();
            // Cleared first so a reload does not duplicate names.
            lwAvailableUsers.Items.Clear();

            foreach (PhoneName tmpName in availableUsers )
            {
                ListViewItem lvTmpItem = new ListViewItem(tmpName.SzUserName);
                lwAvailableUsers.Items.Add(lvTmpItem);
            }
            // Check for disabled buttons.
            if (lwAvailableUsers.Items.Count == 0)
            {
                // Add stays disabled when the service returned no names.
                btnAddUser.Enabled = false;
            }
            else
            {
                btnAddUser.Enabled = true;
            }
        }

        private void DataBindSelectedUsersList()
        {
            NameList[] selectedNameList = _RallariaWS.GetNameListByGroupName(_currentGroup.SzGroupName);
            lwSelectedUsers.Items.Clear();
            foreach (NameList tmpNameList in selectedNameList)
            {
                // The second column holds AutoID as text; the double-click handler parses it back
                // to look the record up.
                lwSelectedUsers.Items.Add(new ListViewItem(new string[2] { tmpNameList.SzUserName ,Convert.ToString(tmpNameList.AutoID)  }));
                // Every stored record is queued, because a save replaces the whole group with the
                // current rows rather than comparing them.
                _nameListsToDelete.Add(tmpNameList);
            }
        }

        private void frmGroupUsers_Load(object sender, EventArgs e)
        {
            DataBindAvailableUsersList();
            DataBindSelectedUsersList();
            if (lwSelectedUsers.Items.Count > 0)
            {
                // Preselecting rows gives Add, Remove and the move buttons a target without a
                // click.
                lwSelectedUsers.Items[0].Selected = true;
            }
            if (lwAvailableUsers.Items.Count > 0)
            {
                lwAvailableUsers.Items[0].Selected = true;
            }
        }

        private void btnMoveUserUp_Click(object sender, EventArgs e)
        {
            if (lwSelectedUsers.SelectedItems.Count > 0)
            {
                MoveListViewItem(ref lwSelectedUsers, true);
            }
        }

        private void btnMoveUserDown_Click(object sender, EventArgs e)
        {
            if (lwSelectedUsers.SelectedItems.Count > 0)
            {
                MoveListViewItem(ref lwSelectedUsers, false);
            }
        }

        private void btnAddUser_Click(object sender, EventArgs e)
        {
            NameList tmpNameList;

            Boolean newListHasNoItems = false; // Used to determine if the list was previously non-empty
            if (lwSelectedUsers.Items.Count == 0) 
            {
                newListHasNoItems = true;
            }

            int selIndex = 0;
            foreach (ListViewItem selUser in lwAvailableUsers.SelectedItems)
            {
                tmpNameList = _RallariaWS.GetNewNameListObject();
                tmpNameList.SzUserName = selUser.Text;
                tmpNameList.SzGroupName = _currentGroup.SzGroupName;
                if (lwSelectedUsers.SelectedItems.Count > 0)
                {
                    // A new row goes directly below the current selection: it is appended,
                    // selected, and moved up until it reaches that index. Example: rows A, B, C, D
                    // with B selected give target 2; E is appended at 4 and moved up twice, ending
                    // as A, B, E, C, D.
                    selIndex = lwSelectedUsers.SelectedItems[0].Index + 1;
                    // The second column carries the new object's AutoID as text, in the same form
                    // the double-click handler parses.
                    lwSelectedUsers.Items.Add(new ListViewItem(new String[2] { tmpNameList.SzUserName, Convert.ToString(tmpNameList.AutoID) }));
                    lwSelectedUsers.SelectedItems[0].Selected = false;
                    lwSelectedUsers.Items[lwSelectedUsers.Items.Count - 1].Selected = true;
                    while (lwSelectedUsers.SelectedItems[0].Index > selIndex)
                    {
                        MoveListViewItem(ref lwSelectedUsers, true);
                    }
                }
                else
                {
                    // With no row selected on the right, the new name goes to the end.
                    lwSelectedUsers.Items.Add(new ListViewItem(new String[2] { tmpNameList.SzUserName, Convert.ToString(tmpNameList.AutoID) }));
                }
                _changesMade = true;
            }
            if (newListHasNoItems && lwSelectedUsers.Items.Count > 0) // Select the first record, when the list was previously empty.
            {
                lwSelectedUsers.Items[0].Selected = true;
                // Remove is disabled once the last row is removed; this re-enables it when the
                // list fills again.
                btnRemoveUser.Enabled = true;
            }
            RefreshUpDownBtns();
            if (lwAvailableUsers.SelectedItems.Count == 0) return;
            // Moves the highlight to the next available name so repeated clicks add consecutive
            // names; at the last name it stays put.
            selIndex = lwAvailableUsers.SelectedItems[0].Index;
            if (lwAvailableUsers.Items.Count - 1 > selIndex)
            {
                lwAvailableUsers.Items[selIndex].Selected = true;
                lwAvailableUsers.Items[selIndex+1].Selected = true;
            }
        }

        private void btnRemoveUser_Click(object sender, EventArgs e)
        {
            if (lwSelectedUsers.SelectedItems.Count > 0)
            {
                int selIndex = lwSelectedUsers.SelectedItems[0].Index;
                // Only the row is removed; its stored record was already queued for deletion on
                // load, and the save reinserts only the rows that remain.
                lwSelectedUsers.SelectedItems[0].Remove();
                _changesMade = true;
                // select next option
                if (lwSelectedUsers.Items.Count == 0)
                {
                    btnRemoveUser.Enabled = false;
                    return;
                }
                // Keeps the same position selected, or the new last row when the last row was
                // removed. Example: three rows with index 2 removed leave two, so index 1 is
                // selected.
                if (selIndex == lwSelectedUsers.Items.Count) selIndex--;
                lwSelectedUsers.Items[selIndex].Selected = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without calling the service, so all edits since the last save are dropped.
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
             // Rebinds the right list only when the method reports that it closed the form; false
             // means the inserts failed and the rows stay for another Exit.
             if (ChangesSavedAndCloseForm())
             {
                 DataBindSelectedUsersList();
             }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens this form's page through the shared help manager.
            HelpFileManager.OpenHelpFile(this, "Group_Edit.htm");
        }

        private void lwSelectedUsers_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshUpDownBtns();
        }

        private void RefreshUpDownBtns()
        {
            // Does nothing unless exactly one row is selected, so the buttons keep their previous
            // state when the selection is cleared.
            if (lwSelectedUsers.SelectedItems.Count != 1) return;
            int selIndex = lwSelectedUsers.SelectedItems[0].Index;
            if (selIndex == 0)
            {
                btnMoveUserUp.Enabled = false;
            }
            else
            {
                btnMoveUserUp.Enabled = true;
            }

            // A single row is both first and last, so both move buttons are disabled.
            if (selIndex == lwSelectedUsers.Items.Count - 1)
            {
                btnMoveUserDown.Enabled = false;
            }
            else
            {
                btnMoveUserDown.Enabled = true;
            }
        }

        private void lwAvailableUsers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            NameList tmpNameList;

            // Appends the double-clicked name to the end of the right list, without the
            // positioning or button updates that Add performs.
            foreach (ListViewItem selUser in lwAvailableUsers.SelectedItems)
            {
                tmpNameList = _RallariaWS.GetNewNameListObject();
                tmpNameList.SzUserName = selUser.Text;
                tmpNameList.SzGroupName = _currentGroup.SzGroupName;

                // Normal listview
                lwSelectedUsers.Items.Add(new ListViewItem(new String[2] { tmpNameList.SzUserName, Convert.ToString(tmpNameList.AutoID)  }));
                _changesMade = true;
            }
        }

        private void lwSelectedUsers_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            NameList tmpNameList;
            if (lwSelectedUsers.SelectedItems.Count > 0)
            {
                // Looks the stored record up by the AutoID text in the second column;
                // Convert.ToInt32 throws if that text is not a number.
                tmpNameList = _RallariaWS.GetNameListByID(Convert.ToInt32(lwSelectedUsers.SelectedItems[0].SubItems[1].Text ));

                // Only a found record with an AutoID other than -1 is queued; the row is removed
                // in every case.
                if (tmpNameList != null && tmpNameList.AutoID != -1)
                {
                    _nameListsToDelete.Add(tmpNameList);
                }

                lwSelectedUsers.SelectedItems[0].Remove();
                _changesMade = true;
            }
        }
    }
}
