using System;
using System.Windows.Forms;
using Rallaria.Controls.com.Rallaria;
using Rallaria.Controls.Custom;

namespace Rallaria.Controls
{
    /// <summary>
    /// The phone book: the parent of frmNameDefinition. A restart recorded by its dialogs is
    /// applied when it closes.
    /// </summary>
    public class frmPhoneNameList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListBox lboxPhoneNames;
        private System.Windows.Forms.BindingSource PhoneNameBindingSource;

        private RallariaWS _rallariaWS = RallariaWSFactory.GetNewRallariaWSObject(ControlName.PhoneBook);
        private Boolean _needRestart;

        public frmPhoneNameList()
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
            this.components = new System.ComponentModel.Container();
            this.lboxPhoneNames = new System.Windows.Forms.ListBox();
            this.PhoneNameBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PhoneNameBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lboxPhoneNames
            // 
            this.lboxPhoneNames.DataSource = this.PhoneNameBindingSource;
            this.lboxPhoneNames.DisplayMember = "SzUserName";
            this.lboxPhoneNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lboxPhoneNames.Name = "lboxPhoneNames";
            this.lboxPhoneNames.TabIndex = 0;
            // 
            // PhoneNameBindingSource
            // 
            this.PhoneNameBindingSource.DataSource = typeof(Rallaria.Controls.com.Rallaria.PhoneName);
            // 
            // frmPhoneNameList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 370);
            this.Controls.Add(this.lboxPhoneNames);
            this.Name = "frmPhoneNameList";
            this.Text = "Phone Book";
            this.Load += new System.EventHandler(this.frmPhoneNameList_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPhoneNameList_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.PhoneNameBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Reads the phone names from the service again.
        /// </summary>
        public void RefreshBindingSource()
        {
            PhoneNameBindingSource.DataSource = _rallariaWS.GetPhoneNames();
        }

        /// <summary>
        /// Records that the service must restart to apply the changes.
        /// </summary>
        public void SetNeedRestart()
        {
            _needRestart = true;
        }

        private void frmPhoneNameList_Load(object sender, EventArgs e)
        {
            // The factory gives null when the user gave up or the licence was refused.
            if (_rallariaWS != null)
            {
                RefreshBindingSource();
            }
        }

        private void frmPhoneNameList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The Restart service's last factory step, RefreshApplication, is the restart.
            if (_needRestart)
            {
                RallariaWSFactory.GetNewRallariaWSObject(ControlName.Restart);
            }
        }
    }
}
