namespace I_7532_FD_Utility
{
    using System;
    using System.Windows.Forms;

    public partial class MergeCANConfig
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblCAN_FrameFormat;
        private System.Windows.Forms.ComboBox cboCAN_FrameFormat;
        private System.Windows.Forms.ComboBox cboCAN_DL;
        private System.Windows.Forms.Label lblCAN_DL;
        private System.Windows.Forms.Label lblCAN_FrameType;
        private System.Windows.Forms.ComboBox cboCAN_FrameType;
        private System.Windows.Forms.TextBox txtCAN_ID;
        private System.Windows.Forms.Label lblCAN_ID;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnConfirm;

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
            this.lblCAN_FrameFormat = new System.Windows.Forms.Label();
            this.cboCAN_FrameFormat = new System.Windows.Forms.ComboBox();
            this.cboCAN_DL = new System.Windows.Forms.ComboBox();
            this.lblCAN_DL = new System.Windows.Forms.Label();
            this.lblCAN_FrameType = new System.Windows.Forms.Label();
            this.cboCAN_FrameType = new System.Windows.Forms.ComboBox();
            this.txtCAN_ID = new System.Windows.Forms.TextBox();
            this.lblCAN_ID = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCAN_FrameFormat
            // 
            this.lblCAN_FrameFormat.Location = new System.Drawing.Point(8, 48);
            this.lblCAN_FrameFormat.Name = "lblCAN_FrameFormat";
            this.lblCAN_FrameFormat.Size = new System.Drawing.Size(104, 24);
            this.lblCAN_FrameFormat.TabIndex = 43;
            this.lblCAN_FrameFormat.Text = "Frame Format";
            this.lblCAN_FrameFormat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboCAN_FrameFormat
            // 
            this.cboCAN_FrameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCAN_FrameFormat.Enabled = false;
            this.cboCAN_FrameFormat.Items.AddRange(new object[] {
            "DATA",
            "RTR"});
            this.cboCAN_FrameFormat.Location = new System.Drawing.Point(112, 48);
            this.cboCAN_FrameFormat.Name = "cboCAN_FrameFormat";
            this.cboCAN_FrameFormat.Size = new System.Drawing.Size(72, 24);
            this.cboCAN_FrameFormat.TabIndex = 42;
            // 
            // cboCAN_DL
            // 
            this.cboCAN_DL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCAN_DL.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cboCAN_DL.Location = new System.Drawing.Point(272, 48);
            this.cboCAN_DL.Name = "cboCAN_DL";
            this.cboCAN_DL.Size = new System.Drawing.Size(56, 24);
            this.cboCAN_DL.TabIndex = 38;
            // 
            // lblCAN_DL
            // 
            this.lblCAN_DL.Location = new System.Drawing.Point(192, 52);
            this.lblCAN_DL.Name = "lblCAN_DL";
            this.lblCAN_DL.Size = new System.Drawing.Size(77, 16);
            this.lblCAN_DL.TabIndex = 41;
            this.lblCAN_DL.Text = "DataLen";
            this.lblCAN_DL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCAN_FrameType
            // 
            this.lblCAN_FrameType.Location = new System.Drawing.Point(152, 11);
            this.lblCAN_FrameType.Name = "lblCAN_FrameType";
            this.lblCAN_FrameType.Size = new System.Drawing.Size(84, 16);
            this.lblCAN_FrameType.TabIndex = 40;
            this.lblCAN_FrameType.Text = "Frame Type";
            this.lblCAN_FrameType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboCAN_FrameType
            // 
            this.cboCAN_FrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCAN_FrameType.Items.AddRange(new object[] {
            "Standard",
            "Extended"});
            this.cboCAN_FrameType.Location = new System.Drawing.Point(240, 7);
            this.cboCAN_FrameType.Name = "cboCAN_FrameType";
            this.cboCAN_FrameType.Size = new System.Drawing.Size(88, 24);
            this.cboCAN_FrameType.TabIndex = 37;
            this.cboCAN_FrameType.SelectedIndexChanged += new System.EventHandler(this.cboCAN_FrameType_SelectedIndexChanged);
            // 
            // txtCAN_ID
            // 
            this.txtCAN_ID.Location = new System.Drawing.Point(64, 8);
            this.txtCAN_ID.MaxLength = 8;
            this.txtCAN_ID.Name = "txtCAN_ID";
            this.txtCAN_ID.Size = new System.Drawing.Size(80, 22);
            this.txtCAN_ID.TabIndex = 36;
            this.txtCAN_ID.Text = "000";
            this.txtCAN_ID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCAN_ID.TextChanged += new System.EventHandler(this.txtCAN_ID_TextChanged);
            this.txtCAN_ID.Leave += new System.EventHandler(this.txtCAN_ID_Leave);
            this.txtCAN_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCAN_ID_KeyPress);
            // 
            // lblCAN_ID
            // 
            this.lblCAN_ID.AutoSize = true;
            this.lblCAN_ID.Location = new System.Drawing.Point(8, 11);
            this.lblCAN_ID.Name = "lblCAN_ID";
            this.lblCAN_ID.Size = new System.Drawing.Size(54, 16);
            this.lblCAN_ID.TabIndex = 39;
            this.lblCAN_ID.Text = "ID(Hex)";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(184, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(96, 31);
            this.btnCancel.TabIndex = 35;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(56, 104);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(96, 31);
            this.btnConfirm.TabIndex = 34;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // MergeCANConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(192)), ((int)(255)), ((int)(192)));
            this.ClientSize = new System.Drawing.Size(341, 148);
            this.Controls.Add(this.lblCAN_FrameFormat);
            this.Controls.Add(this.cboCAN_FrameFormat);
            this.Controls.Add(this.cboCAN_DL);
            this.Controls.Add(this.lblCAN_DL);
            this.Controls.Add(this.lblCAN_FrameType);
            this.Controls.Add(this.cboCAN_FrameType);
            this.Controls.Add(this.txtCAN_ID);
            this.Controls.Add(this.lblCAN_ID);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnConfirm);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MergeCANConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CAN Frame Configuration";
            this.Load += new System.EventHandler(this.MergeCANConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
