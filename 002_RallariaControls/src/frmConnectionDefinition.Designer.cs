namespace Rallaria.Controls
{
    partial class frmConnectionDefinition
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The error provider is held in components, so this also disposes it; skipped on the
            // finalizer path, where managed objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConnectionDefinition));
            this.label1 = new System.Windows.Forms.Label();
            this.cboxConnection = new System.Windows.Forms.ComboBox();
            this.lblService = new System.Windows.Forms.Label();
            this.tboxService = new System.Windows.Forms.TextBox();
            this.tboxNumber = new System.Windows.Forms.TextBox();
            this.lblNumber = new System.Windows.Forms.Label();
            this.cboxDutySchedule = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lblNumerOfRetries = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cboxBetweenPages = new System.Windows.Forms.ComboBox();
            this.upDownBetweenPages = new System.Windows.Forms.NumericUpDown();
            this.cboxBetweenRetries = new System.Windows.Forms.ComboBox();
            this.upDownBetweenRetries = new System.Windows.Forms.NumericUpDown();
            this.lblBetweenPagesNumbers = new System.Windows.Forms.Label();
            this.lblBetweenRetries = new System.Windows.Forms.Label();
            this.btnSaveAndClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.upDownNumOfRetries = new System.Windows.Forms.NumericUpDown();
            this.MainErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownBetweenPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownBetweenRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownNumOfRetries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Connection:";
            // 
            // cboxConnection
            // 
            this.cboxConnection.DisplayMember = "Type";
            this.cboxConnection.DropDownHeight = 132;
            this.cboxConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxConnection.FormattingEnabled = true;
            this.cboxConnection.IntegralHeight = false;
            this.cboxConnection.Location = new System.Drawing.Point(139, 15);
            this.cboxConnection.MaxDropDownItems = 10;
            this.cboxConnection.Name = "cboxConnection";
            this.cboxConnection.Size = new System.Drawing.Size(328, 21);
            this.cboxConnection.TabIndex = 1;
            this.cboxConnection.ValueMember = "ID";
            this.cboxConnection.SelectedValueChanged += new System.EventHandler(this.cboxConnection_SelectedValueChanged);
            this.cboxConnection.Validating += new System.ComponentModel.CancelEventHandler(this.cboxConnection_Validating);
            // 
            // lblService
            // 
            this.lblService.Location = new System.Drawing.Point(47, 56);
            this.lblService.Name = "lblService";
            this.lblService.Size = new System.Drawing.Size(85, 13);
            this.lblService.TabIndex = 2;
            this.lblService.Text = "Phone Number:";
            this.lblService.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tboxService
            // 
            this.tboxService.Location = new System.Drawing.Point(139, 53);
            this.tboxService.Name = "tboxService";
            this.tboxService.Size = new System.Drawing.Size(328, 20);
            this.tboxService.TabIndex = 3;
            this.tboxService.Validating += new System.ComponentModel.CancelEventHandler(this.tboxService_Validating);
            // 
            // tboxNumber
            // 
            this.tboxNumber.Location = new System.Drawing.Point(139, 88);
            this.tboxNumber.MaxLength = 255;
            this.tboxNumber.Name = "tboxNumber";
            this.tboxNumber.Size = new System.Drawing.Size(328, 20);
            this.tboxNumber.TabIndex = 5;
            this.tboxNumber.Validating += new System.ComponentModel.CancelEventHandler(this.tboxNumber_Validating);
            // 
            // lblNumber
            // 
            this.lblNumber.Location = new System.Drawing.Point(47, 91);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(85, 13);
            this.lblNumber.TabIndex = 4;
            this.lblNumber.Text = "Pager PIN:";
            this.lblNumber.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // cboxDutySchedule
            // 
            this.cboxDutySchedule.DisplayMember = "DisplayScheduleID";
            this.cboxDutySchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxDutySchedule.FormattingEnabled = true;
            this.cboxDutySchedule.Location = new System.Drawing.Point(139, 126);
            this.cboxDutySchedule.Name = "cboxDutySchedule";
            this.cboxDutySchedule.Size = new System.Drawing.Size(328, 21);
            this.cboxDutySchedule.TabIndex = 7;
            this.cboxDutySchedule.ValueMember = "ScheduleID";
            this.cboxDutySchedule.Validating += new System.ComponentModel.CancelEventHandler(this.cboxDutySchedule_Validating);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(47, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Duty Schedule:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNumerOfRetries
            // 
            this.lblNumerOfRetries.AutoSize = true;
            this.lblNumerOfRetries.Location = new System.Drawing.Point(170, 164);
            this.lblNumerOfRetries.Name = "lblNumerOfRetries";
            this.lblNumerOfRetries.Size = new System.Drawing.Size(95, 13);
            this.lblNumerOfRetries.TabIndex = 8;
            this.lblNumerOfRetries.Text = "Number of Retries:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cboxBetweenPages);
            this.groupBox1.Controls.Add(this.upDownBetweenPages);
            this.groupBox1.Controls.Add(this.cboxBetweenRetries);
            this.groupBox1.Controls.Add(this.upDownBetweenRetries);
            this.groupBox1.Controls.Add(this.lblBetweenPagesNumbers);
            this.groupBox1.Controls.Add(this.lblBetweenRetries);
            this.groupBox1.Location = new System.Drawing.Point(24, 193);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(444, 118);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Delays";
            // 
            // cboxBetweenPages
            // 
            this.cboxBetweenPages.DisplayMember = "Unit";
            this.cboxBetweenPages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxBetweenPages.FormattingEnabled = true;
            this.cboxBetweenPages.Location = new System.Drawing.Point(349, 70);
            this.cboxBetweenPages.Name = "cboxBetweenPages";
            this.cboxBetweenPages.Size = new System.Drawing.Size(80, 21);
            this.cboxBetweenPages.TabIndex = 14;
            this.cboxBetweenPages.ValueMember = "IsSecond";
            // 
            // upDownBetweenPages
            // 
            this.upDownBetweenPages.Location = new System.Drawing.Point(246, 70);
            this.upDownBetweenPages.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.upDownBetweenPages.Name = "upDownBetweenPages";
            this.upDownBetweenPages.Size = new System.Drawing.Size(88, 20);
            this.upDownBetweenPages.TabIndex = 13;
            this.upDownBetweenPages.ValueChanged += new System.EventHandler(this.upDownBetweenPages_ValueChanged);
            // 
            // cboxBetweenRetries
            // 
            this.cboxBetweenRetries.DisplayMember = "Unit";
            this.cboxBetweenRetries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboxBetweenRetries.FormattingEnabled = true;
            this.cboxBetweenRetries.Location = new System.Drawing.Point(349, 30);
            this.cboxBetweenRetries.Name = "cboxBetweenRetries";
            this.cboxBetweenRetries.Size = new System.Drawing.Size(80, 21);
            this.cboxBetweenRetries.TabIndex = 12;
            this.cboxBetweenRetries.ValueMember = "IsSecond";
            // 
            // upDownBetweenRetries
            // 
            this.upDownBetweenRetries.Location = new System.Drawing.Point(246, 30);
            this.upDownBetweenRetries.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.upDownBetweenRetries.Name = "upDownBetweenRetries";
            this.upDownBetweenRetries.Size = new System.Drawing.Size(88, 20);
            this.upDownBetweenRetries.TabIndex = 11;
            this.upDownBetweenRetries.ValueChanged += new System.EventHandler(this.upDownBetweenRetries_ValueChanged);
            // 
            // lblBetweenPagesNumbers
            // 
            this.lblBetweenPagesNumbers.AutoSize = true;
            this.lblBetweenPagesNumbers.Location = new System.Drawing.Point(82, 74);
            this.lblBetweenPagesNumbers.Name = "lblBetweenPagesNumbers";
            this.lblBetweenPagesNumbers.Size = new System.Drawing.Size(159, 13);
            this.lblBetweenPagesNumbers.TabIndex = 10;
            this.lblBetweenPagesNumbers.Text = "Between same connection type:";
            // 
            // lblBetweenRetries
            // 
            this.lblBetweenRetries.AutoSize = true;
            this.lblBetweenRetries.Location = new System.Drawing.Point(152, 33);
            this.lblBetweenRetries.Name = "lblBetweenRetries";
            this.lblBetweenRetries.Size = new System.Drawing.Size(88, 13);
            this.lblBetweenRetries.TabIndex = 9;
            this.lblBetweenRetries.Text = "Between Retries:";
            // 
            // btnSaveAndClose
            // 
            this.btnSaveAndClose.Location = new System.Drawing.Point(24, 331);
            this.btnSaveAndClose.Name = "btnSaveAndClose";
            this.btnSaveAndClose.Size = new System.Drawing.Size(75, 23);
            this.btnSaveAndClose.TabIndex = 12;
            this.btnSaveAndClose.Text = "&Ok";
            this.btnSaveAndClose.UseVisualStyleBackColor = true;
            this.btnSaveAndClose.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.Location = new System.Drawing.Point(207, 331);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.CausesValidation = false;
            this.btnHelp.Location = new System.Drawing.Point(390, 331);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 14;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // upDownNumOfRetries
            // 
            this.upDownNumOfRetries.Location = new System.Drawing.Point(269, 161);
            this.upDownNumOfRetries.Maximum = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.upDownNumOfRetries.Name = "upDownNumOfRetries";
            this.upDownNumOfRetries.Size = new System.Drawing.Size(88, 20);
            this.upDownNumOfRetries.TabIndex = 10;
            this.upDownNumOfRetries.ValueChanged += new System.EventHandler(this.upDownNumOfRetries_ValueChanged);
            // 
            // MainErrorProvider
            // 
            this.MainErrorProvider.ContainerControl = this;
            // 
            // frmConnectionDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(492, 366);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveAndClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.upDownNumOfRetries);
            this.Controls.Add(this.lblNumerOfRetries);
            this.Controls.Add(this.cboxDutySchedule);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tboxNumber);
            this.Controls.Add(this.lblNumber);
            this.Controls.Add(this.tboxService);
            this.Controls.Add(this.lblService);
            this.Controls.Add(this.cboxConnection);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmConnectionDefinition";
            this.ShowInTaskbar = false;
            this.Text = "Connection Definition";
            this.Load += new System.EventHandler(this.frmConnectionDefinition_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownBetweenPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownBetweenRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownNumOfRetries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MainErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Bound with ValueMember ID, which the type switch reads as 0 to 10, and DisplayMember
        /// Type, whose text the validators compare with "E-Mail" and "SMS Message".
        /// </summary>
        private System.Windows.Forms.ComboBox cboxConnection;
        private System.Windows.Forms.Label lblService;
        private System.Windows.Forms.TextBox tboxService;
        private System.Windows.Forms.TextBox tboxNumber;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.ComboBox cboxDutySchedule;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblNumerOfRetries;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnSaveAndClose;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnHelp;
        /// <summary>
        /// Both unit boxes take IsSecond as their value; true means seconds.
        /// </summary>
        private System.Windows.Forms.ComboBox cboxBetweenPages;
        private System.Windows.Forms.ComboBox cboxBetweenRetries;
        private System.Windows.Forms.Label lblBetweenPagesNumbers;
        private System.Windows.Forms.Label lblBetweenRetries;
        private System.Windows.Forms.NumericUpDown upDownBetweenPages;
        private System.Windows.Forms.NumericUpDown upDownBetweenRetries;
        private System.Windows.Forms.NumericUpDown upDownNumOfRetries;
        private System.Windows.Forms.ErrorProvider MainErrorProvider;
    }
}
