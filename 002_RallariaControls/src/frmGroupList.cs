using System;
using System.Windows.Forms;
using Rallaria.Controls.Custom;

namespace Rallaria.Controls
{
    /// <summary>
    /// The parent of frmGroupUsers. A restart recorded by its dialogs is applied when it closes.
    /// </summary>
    public class frmGroupList : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Boolean _needRestart;

        public frmGroupList()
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
            this.SuspendLayout();
            // 
            // frmGroupList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 370);
            this.Name = "frmGroupList";
            this.Text = "Groups";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmGroupList_FormClosed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Records that the service must restart to apply the changes.
        /// </summary>
        public void SetNeedRestart()
        {
            _needRestart = true;
        }

        private void frmGroupList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The Restart service's last factory step, RefreshApplication, is the restart.
            if (_needRestart)
            {
                RallariaWSFactory.GetNewRallariaWSObject(ControlName.Restart);
            }
        }
    }
}
