namespace I_7532_FD_Utility
{
    partial class SplitConfig
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplitConfig));
            this.grpCANFD = new System.Windows.Forms.GroupBox();
            this.chkCANFD_BRS = new System.Windows.Forms.CheckBox();
            this.cboCANFD_DL = new System.Windows.Forms.ComboBox();
            this.lblCANFD_DL = new System.Windows.Forms.Label();
            this.lblCANFD_FrameType = new System.Windows.Forms.Label();
            this.cboCANFD_FrameType = new System.Windows.Forms.ComboBox();
            this.txtCANFD_ID = new System.Windows.Forms.TextBox();
            this.lblCANFD_ID = new System.Windows.Forms.Label();
            this.btnUp = new System.Windows.Forms.Button();
            this.dgvCANMsg = new System.Windows.Forms.DataGridView();
            this.btnCANModify = new System.Windows.Forms.Button();
            this.btnCANAdd = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnCANClear = new System.Windows.Forms.Button();
            this.btnCANDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpCAN = new System.Windows.Forms.GroupBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.grpCANFD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCANMsg)).BeginInit();
            this.grpCAN.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCANFD
            // 
            this.grpCANFD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.grpCANFD.Controls.Add(this.chkCANFD_BRS);
            this.grpCANFD.Controls.Add(this.cboCANFD_DL);
            this.grpCANFD.Controls.Add(this.lblCANFD_DL);
            this.grpCANFD.Controls.Add(this.lblCANFD_FrameType);
            this.grpCANFD.Controls.Add(this.cboCANFD_FrameType);
            this.grpCANFD.Controls.Add(this.txtCANFD_ID);
            this.grpCANFD.Controls.Add(this.lblCANFD_ID);
            this.grpCANFD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCANFD.ForeColor = System.Drawing.Color.Black;
            this.grpCANFD.Location = new System.Drawing.Point(8, 9);
            this.grpCANFD.Name = "grpCANFD";
            this.grpCANFD.Size = new System.Drawing.Size(416, 88);
            this.grpCANFD.TabIndex = 14;
            this.grpCANFD.TabStop = false;
            this.grpCANFD.Text = "CAN FD";
            // 
            // chkCANFD_BRS
            // 
            this.chkCANFD_BRS.AutoSize = true;
            this.chkCANFD_BRS.Location = new System.Drawing.Point(352, 23);
            this.chkCANFD_BRS.Name = "chkCANFD_BRS";
            this.chkCANFD_BRS.Size = new System.Drawing.Size(54, 20);
            this.chkCANFD_BRS.TabIndex = 3;
            this.chkCANFD_BRS.Text = "BRS";
            this.chkCANFD_BRS.UseVisualStyleBackColor = true;
            // 
            // cboCANFD_DL
            // 
            this.cboCANFD_DL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCANFD_DL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCANFD_DL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCANFD_DL.FormattingEnabled = true;
            this.cboCANFD_DL.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "12",
            "16",
            "20",
            "24",
            "32",
            "48",
            "64"});
            this.cboCANFD_DL.Location = new System.Drawing.Point(72, 53);
            this.cboCANFD_DL.Name = "cboCANFD_DL";
            this.cboCANFD_DL.Size = new System.Drawing.Size(48, 24);
            this.cboCANFD_DL.TabIndex = 4;
            // 
            // lblCANFD_DL
            // 
            this.lblCANFD_DL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCANFD_DL.ForeColor = System.Drawing.Color.Black;
            this.lblCANFD_DL.Location = new System.Drawing.Point(8, 56);
            this.lblCANFD_DL.Name = "lblCANFD_DL";
            this.lblCANFD_DL.Size = new System.Drawing.Size(48, 19);
            this.lblCANFD_DL.TabIndex = 25;
            this.lblCANFD_DL.Text = "DL";
            this.lblCANFD_DL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCANFD_FrameType
            // 
            this.lblCANFD_FrameType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCANFD_FrameType.ForeColor = System.Drawing.Color.Black;
            this.lblCANFD_FrameType.Location = new System.Drawing.Point(160, 23);
            this.lblCANFD_FrameType.Name = "lblCANFD_FrameType";
            this.lblCANFD_FrameType.Size = new System.Drawing.Size(84, 16);
            this.lblCANFD_FrameType.TabIndex = 19;
            this.lblCANFD_FrameType.Text = "Frame Type";
            this.lblCANFD_FrameType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboCANFD_FrameType
            // 
            this.cboCANFD_FrameType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCANFD_FrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCANFD_FrameType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboCANFD_FrameType.FormattingEnabled = true;
            this.cboCANFD_FrameType.Items.AddRange(new object[] {
            "Srandard",
            "Extended"});
            this.cboCANFD_FrameType.Location = new System.Drawing.Point(248, 19);
            this.cboCANFD_FrameType.Name = "cboCANFD_FrameType";
            this.cboCANFD_FrameType.Size = new System.Drawing.Size(88, 24);
            this.cboCANFD_FrameType.TabIndex = 2;
            this.cboCANFD_FrameType.SelectedIndexChanged += new System.EventHandler(this.cboCANFD_FrameType_SelectedIndexChanged);
            // 
            // txtCANFD_ID
            // 
            this.txtCANFD_ID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCANFD_ID.Location = new System.Drawing.Point(64, 20);
            this.txtCANFD_ID.MaxLength = 8;
            this.txtCANFD_ID.Name = "txtCANFD_ID";
            this.txtCANFD_ID.Size = new System.Drawing.Size(80, 22);
            this.txtCANFD_ID.TabIndex = 1;
            this.txtCANFD_ID.Text = "0";
            this.txtCANFD_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCANFD_ID.TextChanged += new System.EventHandler(this.txtCANFD_ID_TextChanged);
            this.txtCANFD_ID.Leave += new System.EventHandler(this.txtCANFD_ID_Leave);
            this.txtCANFD_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCANFD_ID_KeyPress);
            // 
            // lblCANFD_ID
            // 
            this.lblCANFD_ID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCANFD_ID.ForeColor = System.Drawing.Color.Black;
            this.lblCANFD_ID.Location = new System.Drawing.Point(8, 23);
            this.lblCANFD_ID.Name = "lblCANFD_ID";
            this.lblCANFD_ID.Size = new System.Drawing.Size(54, 16);
            this.lblCANFD_ID.TabIndex = 16;
            this.lblCANFD_ID.Text = "ID(Hex)";
            this.lblCANFD_ID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnUp
            // 
            this.btnUp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnUp.Font = new System.Drawing.Font("Wingdings 3", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnUp.ForeColor = System.Drawing.Color.Black;
            this.btnUp.Location = new System.Drawing.Point(352, 24);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(24, 31);
            this.btnUp.TabIndex = 10;
            this.btnUp.Text = "h";
            this.btnUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUp.UseVisualStyleBackColor = false;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // dgvCANMsg
            // 
            this.dgvCANMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.dgvCANMsg.AllowUserToAddRows = false;
            this.dgvCANMsg.AllowUserToDeleteRows = false;
            this.dgvCANMsg.AllowUserToResizeColumns = false;
            this.dgvCANMsg.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCANMsg.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCANMsg.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dgvCANMsg.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCANMsg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCANMsg.ColumnHeadersHeight = 20;
            this.dgvCANMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCANMsg.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvCANMsg.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvCANMsg.EnableHeadersVisualStyles = false;
            this.dgvCANMsg.Location = new System.Drawing.Point(8, 64);
            this.dgvCANMsg.MultiSelect = false;
            this.dgvCANMsg.Name = "dgvCANMsg";
            this.dgvCANMsg.ReadOnly = true;
            this.dgvCANMsg.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvCANMsg.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvCANMsg.RowHeadersVisible = false;
            this.dgvCANMsg.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dgvCANMsg.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvCANMsg.RowTemplate.Height = 20;
            this.dgvCANMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvCANMsg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCANMsg.ShowCellErrors = false;
            this.dgvCANMsg.ShowCellToolTips = false;
            this.dgvCANMsg.ShowEditingIcon = false;
            this.dgvCANMsg.ShowRowErrors = false;
            this.dgvCANMsg.Size = new System.Drawing.Size(400, 192);
            this.dgvCANMsg.TabIndex = 58;
            this.dgvCANMsg.TabStop = false;
            // 
            // btnCANModify
            // 
            this.btnCANModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCANModify.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCANModify.ForeColor = System.Drawing.Color.Black;
            this.btnCANModify.Location = new System.Drawing.Point(168, 24);
            this.btnCANModify.Name = "btnCANModify";
            this.btnCANModify.Size = new System.Drawing.Size(72, 31);
            this.btnCANModify.TabIndex = 8;
            this.btnCANModify.Text = "Modify";
            this.btnCANModify.UseVisualStyleBackColor = false;
            this.btnCANModify.Click += new System.EventHandler(this.btnCANModify_Click);
            // 
            // btnCANAdd
            // 
            this.btnCANAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCANAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCANAdd.ForeColor = System.Drawing.Color.Black;
            this.btnCANAdd.Location = new System.Drawing.Point(8, 24);
            this.btnCANAdd.Name = "btnCANAdd";
            this.btnCANAdd.Size = new System.Drawing.Size(72, 31);
            this.btnCANAdd.TabIndex = 6;
            this.btnCANAdd.Text = "Add";
            this.btnCANAdd.UseVisualStyleBackColor = false;
            this.btnCANAdd.Click += new System.EventHandler(this.btnCANAdd_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnConfirm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnConfirm.ForeColor = System.Drawing.Color.Black;
            this.btnConfirm.Location = new System.Drawing.Point(88, 377);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(96, 31);
            this.btnConfirm.TabIndex = 16;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = false;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnCANClear
            // 
            this.btnCANClear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCANClear.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCANClear.ForeColor = System.Drawing.Color.Black;
            this.btnCANClear.Location = new System.Drawing.Point(248, 24);
            this.btnCANClear.Name = "btnCANClear";
            this.btnCANClear.Size = new System.Drawing.Size(72, 31);
            this.btnCANClear.TabIndex = 9;
            this.btnCANClear.Text = "Clear";
            this.btnCANClear.UseVisualStyleBackColor = false;
            this.btnCANClear.Click += new System.EventHandler(this.btnCANClear_Click);
            // 
            // btnCANDelete
            // 
            this.btnCANDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCANDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCANDelete.ForeColor = System.Drawing.Color.Black;
            this.btnCANDelete.Location = new System.Drawing.Point(88, 24);
            this.btnCANDelete.Name = "btnCANDelete";
            this.btnCANDelete.Size = new System.Drawing.Size(72, 31);
            this.btnCANDelete.TabIndex = 7;
            this.btnCANDelete.Text = "Delete";
            this.btnCANDelete.UseVisualStyleBackColor = false;
            this.btnCANDelete.Click += new System.EventHandler(this.btnCANDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(256, 377);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 31);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // grpCAN
            // 
            this.grpCAN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.grpCAN.Controls.Add(this.btnDown);
            this.grpCAN.Controls.Add(this.btnUp);
            this.grpCAN.Controls.Add(this.dgvCANMsg);
            this.grpCAN.Controls.Add(this.btnCANModify);
            this.grpCAN.Controls.Add(this.btnCANAdd);
            this.grpCAN.Controls.Add(this.btnCANClear);
            this.grpCAN.Controls.Add(this.btnCANDelete);
            this.grpCAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpCAN.ForeColor = System.Drawing.Color.Black;
            this.grpCAN.Location = new System.Drawing.Point(8, 105);
            this.grpCAN.Name = "grpCAN";
            this.grpCAN.Size = new System.Drawing.Size(416, 264);
            this.grpCAN.TabIndex = 15;
            this.grpCAN.TabStop = false;
            this.grpCAN.Text = "CAN";
            // 
            // btnDown
            // 
            this.btnDown.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnDown.Font = new System.Drawing.Font("Wingdings 3", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btnDown.ForeColor = System.Drawing.Color.Black;
            this.btnDown.Location = new System.Drawing.Point(384, 24);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(24, 31);
            this.btnDown.TabIndex = 11;
            this.btnDown.Text = "i";
            this.btnDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDown.UseVisualStyleBackColor = false;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // SplitConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(433, 416);
            this.Controls.Add(this.grpCANFD);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.grpCAN);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplitConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Splitting Rule Configuration";
            this.Load += new System.EventHandler(this.SplitConfig_Load);
            this.grpCANFD.ResumeLayout(false);
            this.grpCANFD.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCANMsg)).EndInit();
            this.grpCAN.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCANFD;
        private System.Windows.Forms.CheckBox chkCANFD_BRS;
        private System.Windows.Forms.ComboBox cboCANFD_DL;
        private System.Windows.Forms.Label lblCANFD_DL;
        private System.Windows.Forms.Label lblCANFD_FrameType;
        private System.Windows.Forms.ComboBox cboCANFD_FrameType;
        private System.Windows.Forms.TextBox txtCANFD_ID;
        private System.Windows.Forms.Label lblCANFD_ID;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.DataGridView dgvCANMsg;
        private System.Windows.Forms.Button btnCANModify;
        private System.Windows.Forms.Button btnCANAdd;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnCANClear;
        private System.Windows.Forms.Button btnCANDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpCAN;
        private System.Windows.Forms.Button btnDown;
    }
}
