namespace Rallaria.Controls
{
    partial class frmNameDefinition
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmNameDefinition));
            this.label1 = new System.Windows.Forms.Label();
            this.tboxName = new System.Windows.Forms.TextBox();
            this.tboxNameSound = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tboxAccessCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tboxAcknowledgeCode = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gvConnections = new System.Windows.Forms.DataGridView();
            this.PhoneNumberBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnCloseAndSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.sConnectionTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.szServiceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.szNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.szScheduleDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sNumberOfRetriesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lDelayBeforeRetriesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lDelayBeforeNextNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvConnections)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneNumberBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(99, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name:";
            // 
            // tboxName
            // 
            this.tboxName.Location = new System.Drawing.Point(156, 12);
            this.tboxName.MaxLength = 64;
            this.tboxName.Name = "tboxName";
            this.tboxName.Size = new System.Drawing.Size(420, 20);
            this.tboxName.TabIndex = 1;
            this.tboxName.Validating += new System.ComponentModel.CancelEventHandler(this.tboxName_Validating);
            // 
            // tboxNameSound
            // 
            this.tboxNameSound.Location = new System.Drawing.Point(156, 51);
            this.tboxNameSound.MaxLength = 255;
            this.tboxNameSound.Name = "tboxNameSound";
            this.tboxNameSound.Size = new System.Drawing.Size(420, 20);
            this.tboxNameSound.TabIndex = 3;
            this.tboxNameSound.Validating += new System.ComponentModel.CancelEventHandler(this.tboxNameSound_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(65, 54);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Name Sound:";
            // 
            // tboxAccessCode
            // 
            this.tboxAccessCode.Location = new System.Drawing.Point(156, 90);
            this.tboxAccessCode.MaxLength = 15;
            this.tboxAccessCode.Name = "tboxAccessCode";
            this.tboxAccessCode.Size = new System.Drawing.Size(128, 20);
            this.tboxAccessCode.TabIndex = 5;
            this.tboxAccessCode.Validating += new System.ComponentModel.CancelEventHandler(this.tboxAccessCode_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(64, 93);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Access Code:";
            // 
            // tboxAcknowledgeCode
            // 
            this.tboxAcknowledgeCode.Location = new System.Drawing.Point(448, 90);
            this.tboxAcknowledgeCode.MaxLength = 15;
            this.tboxAcknowledgeCode.Name = "tboxAcknowledgeCode";
            this.tboxAcknowledgeCode.Size = new System.Drawing.Size(128, 20);
            this.tboxAcknowledgeCode.TabIndex = 7;
            this.tboxAcknowledgeCode.Validating += new System.ComponentModel.CancelEventHandler(this.tboxAcknowledgeCode_Validating);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(339, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Acknowledge Code:";
            // 
            // gvConnections
            // 
            this.gvConnections.AllowUserToAddRows = false;
            this.gvConnections.AllowUserToDeleteRows = false;
            this.gvConnections.AllowUserToResizeRows = false;
            this.gvConnections.AutoGenerateColumns = false;
            this.gvConnections.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gvConnections.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvConnections.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gvConnections.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvConnections.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sConnectionTypeDataGridViewTextBoxColumn,
            this.szServiceDataGridViewTextBoxColumn,
            this.szNumberDataGridViewTextBoxColumn,
            this.szScheduleDataGridViewTextBoxColumn,
            this.sNumberOfRetriesDataGridViewTextBoxColumn,
            this.lDelayBeforeRetriesDataGridViewTextBoxColumn,
            this.lDelayBeforeNextNumberDataGridViewTextBoxColumn});
            this.gvConnections.DataSource = this.PhoneNumberBindingSource;
            this.gvConnections.GridColor = System.Drawing.SystemColors.Control;
            this.gvConnections.Location = new System.Drawing.Point(17, 127);
            this.gvConnections.MultiSelect = false;
            this.gvConnections.Name = "gvConnections";
            this.gvConnections.ReadOnly = true;
            this.gvConnections.RowHeadersVisible = false;
            this.gvConnections.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvConnections.Size = new System.Drawing.Size(559, 157);
            this.gvConnections.TabIndex = 8;
            this.gvConnections.DataMemberChanged += new System.EventHandler(this.gvConnections_DataMemberChanged);
            this.gvConnections.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvConnections_CellDoubleClick);
            this.gvConnections.SelectionChanged += new System.EventHandler(this.gvConnections_SelectionChanged);
            // 
            // PhoneNumberBindingSource
            // 
            this.PhoneNumberBindingSource.DataSource = typeof(Rallaria.Controls.com.Rallaria.PhoneNumber);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.CausesValidation = false;
            this.btnMoveUp.Enabled = false;
            this.btnMoveUp.Location = new System.Drawing.Point(166, 290);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(75, 23);
            this.btnMoveUp.TabIndex = 9;
            this.btnMoveUp.Text = "Move &Up";
            this.btnMoveUp.UseVisualStyleBackColor = true;
            this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.CausesValidation = false;
            this.btnMoveDown.Enabled = false;
            this.btnMoveDown.Location = new System.Drawing.Point(352, 290);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(75, 23);
            this.btnMoveDown.TabIndex = 10;
            this.btnMoveDown.Text = "&Move Down";
            this.btnMoveDown.UseVisualStyleBackColor = true;
            this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
            // 
            // btnCloseAndSave
            // 
            this.btnCloseAndSave.Location = new System.Drawing.Point(22, 331);
            this.btnCloseAndSave.Name = "btnCloseAndSave";
            this.btnCloseAndSave.Size = new System.Drawing.Size(86, 23);
            this.btnCloseAndSave.TabIndex = 11;
            this.btnCloseAndSave.Text = "E&xit";
            this.btnCloseAndSave.UseVisualStyleBackColor = true;
            this.btnCloseAndSave.Click += new System.EventHandler(this.btnCloseAndSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(110, 331);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNew
            // 
            this.btnNew.CausesValidation = false;
            this.btnNew.Location = new System.Drawing.Point(187, 331);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 13;
            this.btnNew.Text = "&New";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.CausesValidation = false;
            this.btnCopy.Enabled = false;
            this.btnCopy.Location = new System.Drawing.Point(264, 331);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 14;
            this.btnCopy.Text = "C&opy";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.CausesValidation = false;
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(341, 331);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 15;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnHelp
            // 
            this.btnHelp.CausesValidation = false;
            this.btnHelp.Location = new System.Drawing.Point(495, 331);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(75, 23);
            this.btnHelp.TabIndex = 16;
            this.btnHelp.Text = "&Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.CausesValidation = false;
            this.btnEdit.Enabled = false;
            this.btnEdit.Location = new System.Drawing.Point(418, 331);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(75, 23);
            this.btnEdit.TabIndex = 17;
            this.btnEdit.Text = "&Edit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // sConnectionTypeDataGridViewTextBoxColumn
            // 
            this.sConnectionTypeDataGridViewTextBoxColumn.DataPropertyName = "SConnectionType";
            this.sConnectionTypeDataGridViewTextBoxColumn.HeaderText = "Connection";
            this.sConnectionTypeDataGridViewTextBoxColumn.Name = "sConnectionTypeDataGridViewTextBoxColumn";
            this.sConnectionTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // szServiceDataGridViewTextBoxColumn
            // 
            this.szServiceDataGridViewTextBoxColumn.DataPropertyName = "szNumberDisplay";
            this.szServiceDataGridViewTextBoxColumn.HeaderText = "Phone #/Device ID";
            this.szServiceDataGridViewTextBoxColumn.Name = "szServiceDataGridViewTextBoxColumn";
            this.szServiceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // szNumberDataGridViewTextBoxColumn
            // 
            this.szNumberDataGridViewTextBoxColumn.DataPropertyName = "szServiceDisplay";
            this.szNumberDataGridViewTextBoxColumn.HeaderText = "Pager PIN/E-Mail";
            this.szNumberDataGridViewTextBoxColumn.Name = "szNumberDataGridViewTextBoxColumn";
            this.szNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // szScheduleDataGridViewTextBoxColumn
            // 
            this.szScheduleDataGridViewTextBoxColumn.DataPropertyName = "SzScheduleToDisplay";
            this.szScheduleDataGridViewTextBoxColumn.HeaderText = "Schedule";
            this.szScheduleDataGridViewTextBoxColumn.Name = "szScheduleDataGridViewTextBoxColumn";
            this.szScheduleDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sNumberOfRetriesDataGridViewTextBoxColumn
            // 
            this.sNumberOfRetriesDataGridViewTextBoxColumn.DataPropertyName = "SNumberOfRetries";
            this.sNumberOfRetriesDataGridViewTextBoxColumn.HeaderText = "Retries";
            this.sNumberOfRetriesDataGridViewTextBoxColumn.Name = "sNumberOfRetriesDataGridViewTextBoxColumn";
            this.sNumberOfRetriesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lDelayBeforeRetriesDataGridViewTextBoxColumn
            // 
            this.lDelayBeforeRetriesDataGridViewTextBoxColumn.DataPropertyName = "StrRetriesDisplay";
            this.lDelayBeforeRetriesDataGridViewTextBoxColumn.HeaderText = "Delay Between";
            this.lDelayBeforeRetriesDataGridViewTextBoxColumn.Name = "lDelayBeforeRetriesDataGridViewTextBoxColumn";
            this.lDelayBeforeRetriesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // lDelayBeforeNextNumberDataGridViewTextBoxColumn
            // 
            this.lDelayBeforeNextNumberDataGridViewTextBoxColumn.DataPropertyName = "StrNextNumberDisplay";
            this.lDelayBeforeNextNumberDataGridViewTextBoxColumn.HeaderText = "Delay After";
            this.lDelayBeforeNextNumberDataGridViewTextBoxColumn.Name = "lDelayBeforeNextNumberDataGridViewTextBoxColumn";
            this.lDelayBeforeNextNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // frmNameDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnCloseAndSave);
            this.Controls.Add(this.btnMoveDown);
            this.Controls.Add(this.btnMoveUp);
            this.Controls.Add(this.gvConnections);
            this.Controls.Add(this.tboxAcknowledgeCode);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tboxAccessCode);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tboxNameSound);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tboxName);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmNameDefinition";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Name Definition";
            this.Load += new System.EventHandler(this.frmNameDefinition_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvConnections)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PhoneNumberBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tboxName;
        private System.Windows.Forms.TextBox tboxNameSound;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tboxAccessCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tboxAcknowledgeCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DataGridView gvConnections;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnCloseAndSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.BindingSource PhoneNumberBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn sConnectionTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn szServiceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn szNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn szScheduleDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn sNumberOfRetriesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lDelayBeforeRetriesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn lDelayBeforeNextNumberDataGridViewTextBoxColumn;
    }
}
