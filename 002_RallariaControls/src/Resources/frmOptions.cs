/*
 * Lets the user edit the six service URLs, which are stored in the library's config file under the
 * keys GroupRallariaWSURL through ActivateRallariaWSURL. Load reads the current values into the
 * text boxes. Ok, which Enter also triggers, writes all six back and closes with OK. Cancel, which
 * Escape also triggers, closes with Cancel and writes nothing.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using LibraryConfiguration;

namespace Rallaria.Controls.Resources
{
    /// <summary>
    /// Shows the URLs of the six services for editing. OK saves them to the library's config file,
    /// where RallariaWSFactory reads them; Cancel leaves them as they were.
    /// </summary>
    public class frmOptions : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblGroupURL;
        private System.Windows.Forms.TextBox tboxGroupURL;
        private System.Windows.Forms.Label lblPhoneBookURL;
        private System.Windows.Forms.TextBox tboxPhoneBookURL;
        private System.Windows.Forms.Label lblScheduleURL;
        private System.Windows.Forms.TextBox tboxScheduleURL;
        private System.Windows.Forms.Label lblRestartURL;
        private System.Windows.Forms.TextBox tboxRestartURL;
        private System.Windows.Forms.Label lblStandbyURL;
        private System.Windows.Forms.TextBox tboxStandbyURL;
        private System.Windows.Forms.Label lblActivateURL;
        private System.Windows.Forms.TextBox tboxActivateURL;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public frmOptions()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblGroupURL = new System.Windows.Forms.Label();
            this.tboxGroupURL = new System.Windows.Forms.TextBox();
            this.lblPhoneBookURL = new System.Windows.Forms.Label();
            this.tboxPhoneBookURL = new System.Windows.Forms.TextBox();
            this.lblScheduleURL = new System.Windows.Forms.Label();
            this.tboxScheduleURL = new System.Windows.Forms.TextBox();
            this.lblRestartURL = new System.Windows.Forms.Label();
            this.tboxRestartURL = new System.Windows.Forms.TextBox();
            this.lblStandbyURL = new System.Windows.Forms.Label();
            this.tboxStandbyURL = new System.Windows.Forms.TextBox();
            this.lblActivateURL = new System.Windows.Forms.Label();
            this.tboxActivateURL = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGroupURL
            // 
            this.lblGroupURL.Location = new System.Drawing.Point(12, 18);
            this.lblGroupURL.Name = "lblGroupURL";
            this.lblGroupURL.Size = new System.Drawing.Size(110, 13);
            this.lblGroupURL.TabIndex = 0;
            this.lblGroupURL.Text = "Group service:";
            this.lblGroupURL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tboxGroupURL
            // 
            this.tboxGroupURL.Location = new System.Drawing.Point(128, 15);
            this.tboxGroupURL.Name = "tboxGroupURL";
            this.tboxGroupURL.Size = new System.Drawing.Size(340, 20);
            this.tboxGroupURL.TabIndex = 1;
            // 
            // lblPhoneBookURL
            // 
            this.lblPhoneBookURL.Location = new System.Drawing.Point(12, 48);
            this.lblPhoneBookURL.Name = "lblPhoneBookURL";
            this.lblPhoneBookURL.Size = new System.Drawing.Size(110, 13);
            this.lblPhoneBookURL.TabIndex = 2;
            this.lblPhoneBookURL.Text = "Phone Book service:";
            this.lblPhoneBookURL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tboxPhoneBookURL
            // 
            this.tboxPhoneBookURL.Location = new System.Drawing.Point(128, 45);
            this.tboxPhoneBookURL.Name = "tboxPhoneBookURL";
            this.tboxPhoneBookURL.Size = new System.Drawing.Size(340, 20);
            this.tboxPhoneBookURL.TabIndex = 3;
            // 
            // lblScheduleURL
            // 
            this.lblScheduleURL.Location = new System.Drawing.Point(12, 78);
            this.lblScheduleURL.Name = "lblScheduleURL";
            this.lblScheduleURL.Size = new System.Drawing.Size(110, 13);
            this.lblScheduleURL.TabIndex = 4;
            this.lblScheduleURL.Text = "Schedule service:";
            this.lblScheduleURL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tboxScheduleURL
            // 
            this.tboxScheduleURL.Location = new System.Drawing.Point(128, 75);
            this.tboxScheduleURL.Name = "tboxScheduleURL";
            this.tboxScheduleURL.Size = new System.Drawing.Size(340, 20);
            this.tboxScheduleURL.TabIndex = 5;
            // 
            // lblRestartURL
            // 
            this.lblRestartURL.Location = new System.Drawing.Point(12, 108);
            this.lblRestartURL.Name = "lblRestartURL";
            this.lblRestartURL.Size = new System.Drawing.Size(110, 13);
            this.lblRestartURL.TabIndex = 6;
            this.lblRestartURL.Text = "Restart service:";
            this.lblRestartURL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tboxRestartURL
            // 
            this.tboxRestartURL.Location = new System.Drawing.Point(128, 105);
            this.tboxRestartURL.Name = "tboxRestartURL";
            this.tboxRestartURL.Size = new System.Drawing.Size(340, 20);
            this.tboxRestartURL.TabIndex = 7;
            // 
            // lblStandbyURL
            // 
            this.lblStandbyURL.Location = new System.Drawing.Point(12, 138);
            this.lblStandbyURL.Name = "lblStandbyURL";
            this.lblStandbyURL.Size = new System.Drawing.Size(110, 13);
            this.lblStandbyURL.TabIndex = 8;
            this.lblStandbyURL.Text = "Standby service:";
            this.lblStandbyURL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tboxStandbyURL
            // 
            this.tboxStandbyURL.Location = new System.Drawing.Point(128, 135);
            this.tboxStandbyURL.Name = "tboxStandbyURL";
            this.tboxStandbyURL.Size = new System.Drawing.Size(340, 20);
            this.tboxStandbyURL.TabIndex = 9;
            // 
            // lblActivateURL
            // 
            this.lblActivateURL.Location = new System.Drawing.Point(12, 168);
            this.lblActivateURL.Name = "lblActivateURL";
            this.lblActivateURL.Size = new System.Drawing.Size(110, 13);
            this.lblActivateURL.TabIndex = 10;
            this.lblActivateURL.Text = "Activate service:";
            this.lblActivateURL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tboxActivateURL
            // 
            this.tboxActivateURL.Location = new System.Drawing.Point(128, 165);
            this.tboxActivateURL.Name = "tboxActivateURL";
            this.tboxActivateURL.Size = new System.Drawing.Size(340, 20);
            this.tboxActivateURL.TabIndex = 11;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(312, 196);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "&Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(393, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 231);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tboxGroupURL);
            this.Controls.Add(this.lblGroupURL);
            this.Controls.Add(this.tboxPhoneBookURL);
            this.Controls.Add(this.lblPhoneBookURL);
            this.Controls.Add(this.tboxScheduleURL);
            this.Controls.Add(this.lblScheduleURL);
            this.Controls.Add(this.tboxRestartURL);
            this.Controls.Add(this.lblRestartURL);
            this.Controls.Add(this.tboxStandbyURL);
            this.Controls.Add(this.lblStandbyURL);
            this.Controls.Add(this.tboxActivateURL);
            this.Controls.Add(this.lblActivateURL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            // The settings are read again each time the form loads. A key missing from the file
            // gives null, which the text box shows as empty.
            NameValueCollection settings = LibraryCustomConfig.AppSettings;
            tboxGroupURL.Text = settings["GroupRallariaWSURL"];
            tboxPhoneBookURL.Text = settings["PhoneBookRallariaWSURL"];
            tboxScheduleURL.Text = settings["ScheduleRallariaWSURL"];
            tboxRestartURL.Text = settings["RestartRallariaWSURL"];
            tboxStandbyURL.Text = settings["StandbyRallariaWSURL"];
            tboxActivateURL.Text = settings["ActivateRallariaWSURL"];
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            NameValueCollection settings = new NameValueCollection();
            settings["GroupRallariaWSURL"] = tboxGroupURL.Text.Trim();
            settings["PhoneBookRallariaWSURL"] = tboxPhoneBookURL.Text.Trim();
            settings["ScheduleRallariaWSURL"] = tboxScheduleURL.Text.Trim();
            settings["RestartRallariaWSURL"] = tboxRestartURL.Text.Trim();
            settings["StandbyRallariaWSURL"] = tboxStandbyURL.Text.Trim();
            settings["ActivateRallariaWSURL"] = tboxActivateURL.Text.Trim();
            LibraryCustomConfig.Save(settings);
            // btnOk has no DialogResult in the designer, so it is set here after the save. If Save
            // throws, these two lines are skipped and the dialog stays open.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
