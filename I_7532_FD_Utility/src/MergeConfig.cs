/*
 * Dialog that edits one merge rule: a CAN FD frame (ID, frame type, BRS, DL, stuff byte) plus a
 * list of up to 8 CAN messages. On load it reads the owner MainForm's CANRule_TrigButton. Value 0
 * starts an empty rule with defaults. Value 1 unpacks row CANRule_SelRowIndex of the owner's
 * dt_CANMergeRule through MergeRule_CANMsg and MergeRule_CANFDMsg into the controls and into
 * dt_CANMsg. The CAN list lives in dt_CANMsg, and the grid shows a copy that each handler rebuilds
 * after changing it. Confirm validates the frame, packs everything back into words, and appends or
 * updates the owner's row before closing with DialogResult.Yes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using System.Data;

namespace I_7532_FD_Utility
{
	public class MergeConfig : System.Windows.Forms.Form
	{	
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpCANFD;
		private System.Windows.Forms.GroupBox grpCAN;
		private System.Windows.Forms.TextBox txtCANFD_ID;
		private System.Windows.Forms.Label lblCANFD_ID;
		private System.Windows.Forms.Label lblCANFD_FrameType;
		private System.Windows.Forms.ComboBox cboCANFD_FrameType;
		private System.Windows.Forms.ComboBox cboCANFD_DL;
		private System.Windows.Forms.Label lblCANFD_DL;
		private System.Windows.Forms.CheckBox chkCANFD_BRS;
		private System.Windows.Forms.TextBox txtCANFD_StuffByte;
		private System.Windows.Forms.Label lblCANFD_StuffByte;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnConfirm;
		private System.Windows.Forms.Button btnCANModify;
		private System.Windows.Forms.Button btnCANAdd;
		private System.Windows.Forms.Button btnCANClear;
		private System.Windows.Forms.Button btnCANDelete;
		private System.Windows.Forms.Button btnUp;
		private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.DataGridView dgvCANMsg;
		/// <summary>
		/// Child dialog, created anew on each Add or Modify and shown modally with this form as
		/// Owner.
		/// </summary>
		private MergeCANConfig frmCANFrameConfig;
		/// <summary>
		/// Working list of CAN messages: No, ID(hex), DL, F_Type, Format and the two packed words
		/// CANMsg_s1/CANMsg_s2. Load and Clear replace the whole table, so any reference taken to
		/// an earlier instance goes stale.
		/// </summary>
		public System.Data.DataTable dt_CANMsg;
		/// <summary>
		/// 0 for add, 1 for modify; set before the child dialog opens so it is in place while that
		/// dialog runs.
		/// </summary>
		public byte CANMsg_TrigButton;
		public string strFormLanguage;

		/// <summary>
		/// Row of dt_CANMsg chosen for Modify; stays -1 until Modify is first used.
		/// </summary>
		public int CANMsg_SelRowIndex = -1;

		public MergeConfig()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// The grid is read-only, single-select, full-row and refuses user add/delete, so
		/// CurrentCell.RowIndex names exactly one message. The DL combo lists 16 items, so its
		/// index runs 0 to 15 and is used directly as the DLC code.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeConfig));
			this.grpCANFD = new System.Windows.Forms.GroupBox();
			this.lblCANFD_StuffByte = new System.Windows.Forms.Label();
			this.txtCANFD_StuffByte = new System.Windows.Forms.TextBox();
			this.chkCANFD_BRS = new System.Windows.Forms.CheckBox();
			this.cboCANFD_DL = new System.Windows.Forms.ComboBox();
			this.lblCANFD_DL = new System.Windows.Forms.Label();
			this.lblCANFD_FrameType = new System.Windows.Forms.Label();
			this.cboCANFD_FrameType = new System.Windows.Forms.ComboBox();
			this.txtCANFD_ID = new System.Windows.Forms.TextBox();
			this.lblCANFD_ID = new System.Windows.Forms.Label();
			this.grpCAN = new System.Windows.Forms.GroupBox();
			this.dgvCANMsg = new System.Windows.Forms.DataGridView();
			this.btnDown = new System.Windows.Forms.Button();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnCANModify = new System.Windows.Forms.Button();
			this.btnCANAdd = new System.Windows.Forms.Button();
			this.btnCANClear = new System.Windows.Forms.Button();
			this.btnCANDelete = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnConfirm = new System.Windows.Forms.Button();
			this.grpCANFD.SuspendLayout();
			this.grpCAN.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgvCANMsg)).BeginInit();
			this.SuspendLayout();
			// 
			// grpCANFD
			// 
			this.grpCANFD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.grpCANFD.Controls.Add(this.lblCANFD_StuffByte);
			this.grpCANFD.Controls.Add(this.txtCANFD_StuffByte);
			this.grpCANFD.Controls.Add(this.chkCANFD_BRS);
			this.grpCANFD.Controls.Add(this.cboCANFD_DL);
			this.grpCANFD.Controls.Add(this.lblCANFD_DL);
			this.grpCANFD.Controls.Add(this.lblCANFD_FrameType);
			this.grpCANFD.Controls.Add(this.cboCANFD_FrameType);
			this.grpCANFD.Controls.Add(this.txtCANFD_ID);
			this.grpCANFD.Controls.Add(this.lblCANFD_ID);
			this.grpCANFD.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpCANFD.ForeColor = System.Drawing.Color.Black;
			this.grpCANFD.Location = new System.Drawing.Point(8, 8);
			this.grpCANFD.Name = "grpCANFD";
			this.grpCANFD.Size = new System.Drawing.Size(416, 88);
			this.grpCANFD.TabIndex = 0;
			this.grpCANFD.TabStop = false;
			this.grpCANFD.Text = "CAN FD";
			// 
			// lblCANFD_StuffByte
			// 
			this.lblCANFD_StuffByte.Location = new System.Drawing.Point(152, 59);
			this.lblCANFD_StuffByte.Name = "lblCANFD_StuffByte";
			this.lblCANFD_StuffByte.Size = new System.Drawing.Size(112, 16);
			this.lblCANFD_StuffByte.TabIndex = 30;
			this.lblCANFD_StuffByte.Text = "Stuff Byte(Hex)";
			this.lblCANFD_StuffByte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCANFD_StuffByte
			// 
			this.txtCANFD_StuffByte.Location = new System.Drawing.Point(264, 56);
			this.txtCANFD_StuffByte.MaxLength = 2;
			this.txtCANFD_StuffByte.Name = "txtCANFD_StuffByte";
			this.txtCANFD_StuffByte.Size = new System.Drawing.Size(40, 22);
			this.txtCANFD_StuffByte.TabIndex = 5;
			this.txtCANFD_StuffByte.Text = "FF";
			this.txtCANFD_StuffByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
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
			this.cboCANFD_DL.Location = new System.Drawing.Point(72, 55);
			this.cboCANFD_DL.Name = "cboCANFD_DL";
			this.cboCANFD_DL.Size = new System.Drawing.Size(48, 24);
			this.cboCANFD_DL.TabIndex = 4;
			// 
			// lblCANFD_DL
			// 
			this.lblCANFD_DL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCANFD_DL.ForeColor = System.Drawing.Color.Black;
			this.lblCANFD_DL.Location = new System.Drawing.Point(8, 58);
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
			this.txtCANFD_ID.Text = "000";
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
			// grpCAN
			// 
			this.grpCAN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
			this.grpCAN.Controls.Add(this.dgvCANMsg);
			this.grpCAN.Controls.Add(this.btnDown);
			this.grpCAN.Controls.Add(this.btnUp);
			this.grpCAN.Controls.Add(this.btnCANModify);
			this.grpCAN.Controls.Add(this.btnCANAdd);
			this.grpCAN.Controls.Add(this.btnCANClear);
			this.grpCAN.Controls.Add(this.btnCANDelete);
			this.grpCAN.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grpCAN.ForeColor = System.Drawing.Color.Black;
			this.grpCAN.Location = new System.Drawing.Point(8, 104);
			this.grpCAN.Name = "grpCAN";
			this.grpCAN.Size = new System.Drawing.Size(416, 264);
			this.grpCAN.TabIndex = 1;
			this.grpCAN.TabStop = false;
			this.grpCAN.Text = "CAN";
			// 
			// dgvCANMsg
			// 
			this.dgvCANMsg.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.dgvCANMsg.AllowUserToAddRows = false;
			this.dgvCANMsg.AllowUserToDeleteRows = false;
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
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.dgvCANMsg.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dgvCANMsg.ColumnHeadersHeight = 20;
			this.dgvCANMsg.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgvCANMsg.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.dgvCANMsg.EnableHeadersVisualStyles = false;
			this.dgvCANMsg.Location = new System.Drawing.Point(8, 64);
			this.dgvCANMsg.MultiSelect = false;
			this.dgvCANMsg.Name = "dgvCANMsg";
			this.dgvCANMsg.ReadOnly = true;
			this.dgvCANMsg.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvCANMsg.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
			this.dgvCANMsg.RowHeadersVisible = false;
			this.dgvCANMsg.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			this.dgvCANMsg.RowsDefaultCellStyle = dataGridViewCellStyle4;
			this.dgvCANMsg.RowTemplate.Height = 20;
			this.dgvCANMsg.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.dgvCANMsg.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgvCANMsg.ShowCellErrors = false;
			this.dgvCANMsg.ShowCellToolTips = false;
			this.dgvCANMsg.ShowEditingIcon = false;
			this.dgvCANMsg.ShowRowErrors = false;
			this.dgvCANMsg.Size = new System.Drawing.Size(400, 192);
			this.dgvCANMsg.TabIndex = 48;
			this.dgvCANMsg.TabStop = false;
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
			this.btnCancel.Location = new System.Drawing.Point(256, 376);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 31);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnConfirm
			// 
			this.btnConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.btnConfirm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnConfirm.ForeColor = System.Drawing.Color.Black;
			this.btnConfirm.Location = new System.Drawing.Point(88, 376);
			this.btnConfirm.Name = "btnConfirm";
			this.btnConfirm.Size = new System.Drawing.Size(96, 31);
			this.btnConfirm.TabIndex = 12;
			this.btnConfirm.Text = "Confirm";
			this.btnConfirm.UseVisualStyleBackColor = false;
			this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
			// 
			// MergeConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
			this.ClientSize = new System.Drawing.Size(433, 416);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnConfirm);
			this.Controls.Add(this.grpCAN);
			this.Controls.Add(this.grpCANFD);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MergeConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Merging Rule Configuration";
			this.Load += new System.EventHandler(this.MergeConfig_Load);
			this.grpCANFD.ResumeLayout(false);
			this.grpCANFD.PerformLayout();
			this.grpCAN.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgvCANMsg)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		//----------------  取得各種語言檔路徑  ----------------
		private void ChangeLanguage(string strLanguage)
		{		
			//可存取每個控制元件
			System.Windows.Forms.Control[] ctrl = {lblCANFD_FrameType, 
													 chkCANFD_BRS, 
													 lblCANFD_DL, 
													 lblCANFD_StuffByte, 
													 btnCANAdd, 
													 btnCANDelete, 
													 btnCANModify, 
													 btnCANClear, 
													 btnConfirm,
													 btnCancel,
												   };	
			
			//存取該程式執行路徑檔案或資料夾 : XmlDocument
			XmlDocument xmlDoc = new XmlDocument();
			// Null resolver means DTDs and external entities referenced by the XML are not fetched
			// while loading.
			xmlDoc.XmlResolver = null;
			
			// Concatenated without a separator, so App.app.Path has to end with one for the file
			// to be found.
			string filename = App.app.Path + "Language.xml";

			// Load sits outside the try, so a missing or malformed file throws out of
			// ChangeLanguage and out of the Load handler.
			xmlDoc.Load(filename);

			//將空間與檔案串聯
			try {
				// Looks up the root child named after the control, then its child named by the
				// language. A missing entry gives null and throws; the empty catch then stops the
				// loop, and later controls keep their designer text.
				for (int i = 0; i < ctrl.Length; i++)
				{
					ctrl[i].Text = xmlDoc.DocumentElement[ctrl[i].Name.ToString()][strLanguage].InnerText;
				}
			}catch (Exception) {}
		}

		#region method
		//啟動即執行
		private void MergeConfig_Load(object sender, System.EventArgs e)
		{
			
			//欄位清空
			this.dgvCANMsg.Columns.Clear();

			//資料表格重新創建
			this.dt_CANMsg = new System.Data.DataTable();
			// Display strings for ID, DL, frame type and format, reused for each row in modify
			// mode.
			string[] CANMsgFieldContent = new string[4];
			
			//啟動
            this.strFormLanguage = ((MainForm)this.Owner).strFormLanguage;
			// Owner must be a MainForm or this cast throws; the language comes from it before any
			// text is shown.
			ChangeLanguage(this.strFormLanguage);

			//----------------  設定資料表欄位  ----------------

			// No. : 0-202
			this.dt_CANMsg.Columns.Add("No", typeof(System.UInt32));

			//ID : 0x0-0x7FF(STD)
			this.dt_CANMsg.Columns.Add("ID(hex)", typeof(System.String));

			//DL : 0-8
			this.dt_CANMsg.Columns.Add("DL", typeof(System.String));

			//Frame Type : STD/EXT
			this.dt_CANMsg.Columns.Add("F_Type", typeof(System.String));

			//Format : Data/RTR
			this.dt_CANMsg.Columns.Add("Format", typeof(System.String));

			//CAN Rule Content(32bit) = 0x00C00000 | nSize :4
			this.dt_CANMsg.Columns.Add("CANMsg_s1", typeof(System.UInt32));

			//CAN Rule Content(32bit) = 0x00800000 | nSize :4
			this.dt_CANMsg.Columns.Add("CANMsg_s2", typeof(System.UInt32));

			//----------------  顯示資料表  ----------------

			//以下為選取CANMessage時會有不同結果顯示
			switch(((MainForm)this.Owner).CANRule_TrigButton)
			{
					
				//新增
				case 0:

					//更改狀態
                    this.Text = "Merging Rule Configuration - Add";

					//modify stuff : 4-2022
					this.txtCANFD_ID.Text = "000";
					// Index 0 is Standard; changing it fires
					// cboCANFD_FrameType_SelectedIndexChanged, which masks and pads the ID to
					// "000" and sets MaxLength 3.
					this.cboCANFD_FrameType.SelectedIndex = 0;
					this.chkCANFD_BRS.Checked = true;
					// Index 8 is item "8", the default DLC.
					this.cboCANFD_DL.SelectedIndex = 8;
					this.txtCANFD_StuffByte.Text = "FF";
					break;

				//編輯
				case 1:
					//更改狀態
                    this.Text = "Merging Rule Configuration - Modify";
					
					//顯示選取的index內容
					int index = ((MainForm)this.Owner).CANRule_SelRowIndex;

					//讀取對應的CANMessage資訊
					MergeRule_CANMsg[] CANMsg_Merge = new MergeRule_CANMsg[8];
					// Message count stored on the rule row; Convert.ToByte throws unless it parses
					// as 0 to 255.
					string CANMsgNum_Str=((MainForm)this.Owner).dt_CANMergeRule.Rows[index]["CANMsgNum"].ToString();
					byte CANMsgNum=Convert.ToByte(CANMsgNum_Str);
					// Fills all 8 slots. Slots past the count get zero words, so later code can
					// index 0 to 7 freely.
					for (byte i = 0; i < 8; i++)
					{
						if(i<CANMsgNum)
						{
							// Column names run C0Msg_s1 to C7Msg_s2; for example, i=2 gives
							// "C2Msg_s1" and "C2Msg_s2".
							string CANMsg_s1 = ((MainForm)this.Owner).dt_CANMergeRule.Rows[index][string.Format("C{0}Msg_s1",i)].ToString();
							string CANMsg_s2 = ((MainForm)this.Owner).dt_CANMergeRule.Rows[index][string.Format("C{0}Msg_s2",i)].ToString();
			
							// The words come back as decimal text from ToString, so base-10
							// conversion is right here.
							uint u_CANMsg_s1 = System.Convert.ToUInt32(CANMsg_s1);
							uint u_CANMsg_s2 = System.Convert.ToUInt32(CANMsg_s2);
			
							// The object built from the two words supplies the id, size, xtd and
							// rtr values read below.
							CANMsg_Merge[i] = new MergeRule_CANMsg(u_CANMsg_s1,u_CANMsg_s2);
						}
						else
						{
							CANMsg_Merge[i] = new MergeRule_CANMsg(0,0);
						}
					}

					//讀取對應的CANFDMessage資訊
					string FDMsg_s1 = ((MainForm)this.Owner).dt_CANMergeRule.Rows[index]["FDMsg_s1"].ToString();
					string FDMsg_s2 = ((MainForm)this.Owner).dt_CANMergeRule.Rows[index]["FDMsg_s2"].ToString();
			
					uint u_FDMsg_s1 = System.Convert.ToUInt32(FDMsg_s1);
					uint u_FDMsg_s2 = System.Convert.ToUInt32(FDMsg_s2);

					// Same unpacking for the FD frame; id, xtd, dlc, stuff and brs are read from
					// it below.
					MergeRule_CANFDMsg CANFDMsg_Merge = new MergeRule_CANFDMsg(u_FDMsg_s1,u_FDMsg_s2);

					//modify stuff : 4-2022
					this.txtCANFD_ID.Text = Convert.ToString(CANFDMsg_Merge.id, 16).ToUpper();
					// Must follow the ID assignment above. Setting the index fires the frame-type
					// handler, which masks and pads that ID; for example, id 0x123 with xtd 1
					// becomes "00000123".
					this.cboCANFD_FrameType.SelectedIndex = (CANFDMsg_Merge.xtd & 0x1);
					// The DLC nibble is the combo index; for example, dlc 13 selects item "32".
					this.cboCANFD_DL.SelectedIndex = (CANFDMsg_Merge.dlc & 0xF);
					// Shown without padding, so 0x0F appears as "F"; Confirm parses it back as hex
					// either way.
					this.txtCANFD_StuffByte.Text = Convert.ToString(CANFDMsg_Merge.stuff, 16).ToUpper();
					// Any nonzero brs value checks the box.
					if(CANFDMsg_Merge.brs == 0)
						this.chkCANFD_BRS.Checked = false;
					else
						this.chkCANFD_BRS.Checked = true;


					// Numbering starts at 0. The hidden words are regenerated with
					// GetMsgMerge_s1/s2 rather than copied from the stored text.
					for (int i = 0; i < CANMsgNum; i++)
					{
						//更改CANMessage顯示內容
						CANMsgFieldContent[0] = Convert.ToString(CANMsg_Merge[i].id, 16).ToUpper();
						CANMsgFieldContent[1] = Convert.ToString(CANMsg_Merge[i].size);
						CANMsgFieldContent[2] = (CANMsg_Merge[i].xtd == 0) ? "STD" : "EXT";
						CANMsgFieldContent[3] = (CANMsg_Merge[i].rtr == 0) ? "Data" : "RTR";

						this.dt_CANMsg.Rows.Add(i, 
												CANMsgFieldContent[0], 
												CANMsgFieldContent[1], 
												CANMsgFieldContent[2], 
												CANMsgFieldContent[3],
												CANMsg_Merge[i].GetMsgMerge_s1(),
												CANMsg_Merge[i].GetMsgMerge_s2()
											   );
					}
					break;
			}

			// dv.Table is dt_CANMsg itself, so the Hidden mapping is set on the working table. The
			// grid is bound to a ToTable copy, so later edits to dt_CANMsg only appear after
			// DataSource is reassigned, which every handler does.
			DataView dv = new DataView(this.dt_CANMsg);
			dv.Table.Columns["CANMsg_s1"].ColumnMapping = MappingType.Hidden;
			dv.Table.Columns["CANMsg_s2"].ColumnMapping = MappingType.Hidden;
			this.dgvCANMsg.DataSource = dv.ToTable();

			// Indexes 0 to 4 assume the visible column order No, ID(hex), DL, F_Type, Format.
			this.dgvCANMsg.Columns[0].MinimumWidth = 50;
			this.dgvCANMsg.Columns[0].FillWeight = 50;
			this.dgvCANMsg.Columns[0].Width = 50;

			this.dgvCANMsg.Columns[1].MinimumWidth = 110;
			this.dgvCANMsg.Columns[1].FillWeight = 110;
			this.dgvCANMsg.Columns[1].Width = 110;

			this.dgvCANMsg.Columns[2].MinimumWidth = 60;
			this.dgvCANMsg.Columns[2].FillWeight = 60;
			this.dgvCANMsg.Columns[2].Width = 60;

			this.dgvCANMsg.Columns[3].MinimumWidth = 90;
			this.dgvCANMsg.Columns[3].FillWeight = 90;
			this.dgvCANMsg.Columns[3].Width = 90;

			this.dgvCANMsg.Columns[4].MinimumWidth = 90;
			this.dgvCANMsg.Columns[4].FillWeight = 90;
			this.dgvCANMsg.Columns[4].Width = 90;

			//表格欄位顯示區設定
			for (int i = 0; i < this.dgvCANMsg.Columns.Count; i++)
			{
				// Sorting is disabled so grid row i stays dt_CANMsg row i; Delete, Modify, Up and
				// Down all index dt_CANMsg by the grid's row index.
				this.dgvCANMsg.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				this.dgvCANMsg.Columns[i].Resizable = DataGridViewTriState.False;
				this.dgvCANMsg.Columns[i].ReadOnly = true;
			} 			                     
		}

		//取消設定
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// No tells the caller the rule table was left alone; Dispose then closes the form.
			this.DialogResult = DialogResult.No;
            this.Dispose();
		}
		
		//確定目前設定
		private void btnConfirm_Click(object sender, System.EventArgs e)
		{
			//檢查CANFD MEssage內容
			string CANMsg_s1;
			string CANMsg_s2;
			uint u_CANMsg_s1;
			uint u_CANMsg_s2;

			// All 8 slots are filled below because the rule row stores 8 word pairs whatever the
			// count.
			MergeRule_CANMsg[] CANMsg_Merge = new MergeRule_CANMsg[8];
			// Starts from zero words; every field is then set from the controls.
			MergeRule_CANFDMsg CANFDMsg_Merge = new MergeRule_CANFDMsg(0,0);

			// Parsed as hex; for example, "7FF" gives 2047.
			CANFDMsg_Merge.id = Convert.ToUInt32(this.txtCANFD_ID.Text, 16);
			// rtr is forced to 0 and fdf to 1, so the summary columns below always read "Data" and
			// "CANFD".
			CANFDMsg_Merge.rtr = 0;
			CANFDMsg_Merge.xtd = (byte)((this.cboCANFD_FrameType.SelectedIndex) & 0x1);
			CANFDMsg_Merge.fdf = 1;
			if(!this.chkCANFD_BRS.Checked)
				CANFDMsg_Merge.brs = 0;
			else
				CANFDMsg_Merge.brs = 1;
			// Combo index equals the DLC code; for example, index 13 gives dlc 13.
			CANFDMsg_Merge.dlc = (byte)((this.cboCANFD_DL.SelectedIndex) & 0xF);
			// The stuff byte box has no key filter, so empty or non-hex text is refused here.
			if(!byte.TryParse(this.txtCANFD_StuffByte.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out CANFDMsg_Merge.stuff))
			{
				MessageBox.Show("Setting error, stuff byte must be a hex value from 00 to FF."
							, "Info."
							, MessageBoxButtons.OK
							, MessageBoxIcon.Error
							);
				return;
			}
			// Converts the DLC code into the data length via the lookup table; that length is the
			// capacity the sum check below compares against.
			CANFDMsg_Merge.size = Global.CANFD_DLC2DBN[CANFDMsg_Merge.dlc & 0xf];
			// Round-trips through the packed words, so the values shown and compared below are the
			// ones decoded from the words that get stored.
			CANFDMsg_Merge = new MergeRule_CANFDMsg(CANFDMsg_Merge.GetMsgMerge_s1(),CANFDMsg_Merge.GetMsgMerge_s2());
			
			//檢查CANMessages內容
			byte CANMsgNum = (byte)dt_CANMsg.Rows.Count;
			// Messages are packed in table order, the order Up and Down arrange.
			for (int i = 0; i < 8; i++)
			{
				if(i<CANMsgNum)
				{
					// The hidden columns are read by name, so Clear and Load must both create them
					// with these names.
					CANMsg_s1 = this.dt_CANMsg.Rows[i]["CANMsg_s1"].ToString();
					CANMsg_s2 = this.dt_CANMsg.Rows[i]["CANMsg_s2"].ToString();
		
					u_CANMsg_s1 = System.Convert.ToUInt32(CANMsg_s1);
					u_CANMsg_s2 = System.Convert.ToUInt32(CANMsg_s2);
		
					//==================  CANFD Message整合的格式轉換  ==================
					CANMsg_Merge[i] = new MergeRule_CANMsg(u_CANMsg_s1, u_CANMsg_s2);		
				}
				else
				{
					CANMsg_Merge[i] = new MergeRule_CANMsg(0,0);
				}
			}
			// CANMsgNum is a byte, so only zero fails this test; a rule needs at least one
			// message.
			if(CANMsgNum <= 0)
			{
				MessageBox.Show(string.Format("Setting error, CANMsg number({0}) can not <= 0).", CANMsgNum)
							, "Info."
							, MessageBoxButtons.OK
							, MessageBoxIcon.Error
							);
				return;
			}
			// Sums all eight slots, including the zero-word slots past the count.
			ushort totalCANMsgDL=0x0000;
			for (int i = 0; i < 8; i++)
			{
				totalCANMsgDL+=CANMsg_Merge[i].size;
			}
			// For example, messages of 8, 8 and 4 bytes sum to 20, and the rule is refused if the
			// FD size is below 20.
			if(totalCANMsgDL>CANFDMsg_Merge.size)
			{
				MessageBox.Show(string.Format("Setting error, the sum of all CANMsg DL ({0}) must less or equal to CANFD DL ({1}).",totalCANMsgDL,CANFDMsg_Merge.size)
							, "Info."
							, MessageBoxButtons.OK
							, MessageBoxIcon.Error
							);
				return;
			}
			
			//modify stuff : 4-2022
			string[] FieldContent = new string[7];
			// Text for summary columns 1 to 7 of the owner's rule row, in the same order in both
			// the add and the modify branch.
			FieldContent[0] = string.Format("{0}", (CANFDMsg_Merge.fdf == 0) ? "CAN" : "CANFD");
			FieldContent[1] = string.Format("{0}", (CANFDMsg_Merge.xtd == 0) ? "STD" : "EXT");
			FieldContent[2] = string.Format("{0}", (CANFDMsg_Merge.rtr == 0) ? "Data" : "RTR");
			FieldContent[3] = string.Format("{0}", CANFDMsg_Merge.size);
			FieldContent[4] = string.Format("{0}", (CANFDMsg_Merge.brs));
			FieldContent[5] = string.Format("{0}", Convert.ToString(CANFDMsg_Merge.id, 16).ToUpper());
            // The stuff byte is padded to two digits ("F" becomes "0F"); the ID is not padded.
            FieldContent[6] = string.Format("{0}", Convert.ToString(CANFDMsg_Merge.stuff, 16).ToUpper().PadLeft(2, '0'));
			

			//根據CANFDRule編輯模式決定執行動作
			switch(((MainForm)this.Owner).CANRule_TrigButton)
			{
				//新增CANFDMessage Rule
				case 0: 
				{
					//modify stuff : 4-2022
                    ((MainForm)this.Owner).dt_CANMergeRule.Rows.Add(
															((MainForm)this.Owner).dt_CANMergeRule.Rows.Count, 
															 FieldContent[0], 
															 FieldContent[1], 
															 FieldContent[2], 
															 FieldContent[3],
															 FieldContent[4],
															 FieldContent[5],
                                                             FieldContent[6],
															 CANMsgNum,
															 CANMsg_Merge[0].GetMsgMerge_s1(),
															 CANMsg_Merge[0].GetMsgMerge_s2(),
															 CANMsg_Merge[1].GetMsgMerge_s1(),
															 CANMsg_Merge[1].GetMsgMerge_s2(),
															 CANMsg_Merge[2].GetMsgMerge_s1(),
															 CANMsg_Merge[2].GetMsgMerge_s2(),
															 CANMsg_Merge[3].GetMsgMerge_s1(),
															 CANMsg_Merge[3].GetMsgMerge_s2(),
															 CANMsg_Merge[4].GetMsgMerge_s1(),
															 CANMsg_Merge[4].GetMsgMerge_s2(),
															 CANMsg_Merge[5].GetMsgMerge_s1(),
															 CANMsg_Merge[5].GetMsgMerge_s2(),
															 CANMsg_Merge[6].GetMsgMerge_s1(),
															 CANMsg_Merge[6].GetMsgMerge_s2(),
															 CANMsg_Merge[7].GetMsgMerge_s1(),
															 CANMsg_Merge[7].GetMsgMerge_s2(),
															 CANFDMsg_Merge.GetMsgMerge_s1(),
															 CANFDMsg_Merge.GetMsgMerge_s2()
														    );
					break;
				}

				//編輯CAN Message Rule
				case 1:
				{
					//顯示選取的index內容
					int index = ((MainForm)this.Owner).CANRule_SelRowIndex;

					//找到CANFDRule Table對應Row
					DataRow dr = ((MainForm)this.Owner).dt_CANMergeRule.Rows[index];

					//更新資料
					dr.BeginEdit();
					// Layout shared with the add branch: 1 to 7 summary, 8 count, 9 to 24 word
					// pairs for messages 0 to 7, 25 to 26 FD words. Column 0 (No) is untouched, so
					// the row keeps its number; the add branch instead uses the current row count,
					// numbering from 0.
					dr[ 1] = FieldContent[0];
                    dr[ 2] = FieldContent[1];
                    dr[ 3] = FieldContent[2];
                    dr[ 4] = FieldContent[3];
                    dr[ 5] = FieldContent[4];
                    dr[ 6] = FieldContent[5];
                    dr[ 7] = FieldContent[6];
                    dr[ 8] = CANMsgNum;
                    dr[ 9] = CANMsg_Merge[0].GetMsgMerge_s1();
					dr[10] = CANMsg_Merge[0].GetMsgMerge_s2();
					dr[11] = CANMsg_Merge[1].GetMsgMerge_s1();
					dr[12] = CANMsg_Merge[1].GetMsgMerge_s2();
					dr[13] = CANMsg_Merge[2].GetMsgMerge_s1();
					dr[14] = CANMsg_Merge[2].GetMsgMerge_s2();
					dr[15] = CANMsg_Merge[3].GetMsgMerge_s1();
					dr[16] = CANMsg_Merge[3].GetMsgMerge_s2();
					dr[17] = CANMsg_Merge[4].GetMsgMerge_s1();
					dr[18] = CANMsg_Merge[4].GetMsgMerge_s2();
					dr[19] = CANMsg_Merge[5].GetMsgMerge_s1();
					dr[20] = CANMsg_Merge[5].GetMsgMerge_s2();
					dr[21] = CANMsg_Merge[6].GetMsgMerge_s1();
					dr[22] = CANMsg_Merge[6].GetMsgMerge_s2();
					dr[23] = CANMsg_Merge[7].GetMsgMerge_s1();
					dr[24] = CANMsg_Merge[7].GetMsgMerge_s2();
					dr[25] = CANFDMsg_Merge.GetMsgMerge_s1();
					dr[26] = CANFDMsg_Merge.GetMsgMerge_s2();
					// EndEdit commits all the column changes to the row together.
					dr.EndEdit();		
					break;
				}
			}
			// Yes tells the caller the owner's rule table has changed.
			this.DialogResult = DialogResult.Yes;
            this.Dispose();
			
		}

		//更新ID欄位格式
		private void cboCANFD_FrameType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//轉數字格式
			uint id = System.Convert.ToUInt32(this.txtCANFD_ID.Text, 16);

			//檢查範圍Standard or Extended
			if(this.cboCANFD_FrameType.SelectedIndex == 0)
			{
				// Standard keeps the low 11 bits; for example, "1ABCDEF" becomes 0x5EF, shown as
				// "5EF".
				id = id & 0x7FF;
				this.txtCANFD_ID.MaxLength = 3;
				this.txtCANFD_ID.Text = Convert.ToString(id, 16).ToUpper().PadLeft(3, '0');
			}
			else
			{
				// Extended keeps 29 bits and pads to 8 digits; for example, "7FF" becomes
				// "000007FF".
				id = id & 0x1FFFFFFF;
				this.txtCANFD_ID.MaxLength = 8;
				this.txtCANFD_ID.Text = Convert.ToString(id, 16).ToUpper().PadLeft(8, '0');
			}
		}

		//確保ID區間在STD(11bit)或EXT(29bit)，超過時設為最大值
		private void txtCANFD_ID_TextChanged(object sender, System.EventArgs e)
		{
			//ID輸入不為空白
			if(this.txtCANFD_ID.Text != "")
			{
				// MaxLength is at most 8 hex digits, so the value always fits in a uint.
				uint id = System.Convert.ToUInt32(this.txtCANFD_ID.Text, 16);

				//檢查範圍Standard or Extended
				if(this.cboCANFD_FrameType.SelectedIndex == 0)
				{
					// Values above the range are clamped. Typing "800" in Standard mode becomes
					// "7FF"; the reassignment re-enters this handler, which then finds the value
					// in range.
					if(id > 0x7FF)
					{
						this.txtCANFD_ID.Text = "7FF";
					}
				}
				else
				{
					// Extended limit is the 29-bit maximum.
					if(id > 0x1FFFFFFF)
					{
						this.txtCANFD_ID.Text = "1FFFFFFF";
					}
				}
			}

			//若格式為英文一律轉大寫
			this.txtCANFD_ID.Text = this.txtCANFD_ID.Text.ToUpper();
			// Assigning Text resets the caret, so it is moved back to the end to let typing
			// continue.
			this.txtCANFD_ID.SelectionStart = this.txtCANFD_ID.Text.Length;
		}

		//離開時若ID為STD格式，空格補零
		private void txtCANFD_ID_Leave(object sender, System.EventArgs e)
		{
			//檢查範圍Standard or Extended 
			if(this.cboCANFD_FrameType.SelectedIndex == 0)
			{
				// Pads short IDs; for example, "5" becomes "005" and an empty box becomes "000".
				this.txtCANFD_ID.Text = this.txtCANFD_ID.Text.PadLeft(3, '0');
			}
			else
			{
				// Extended IDs are padded to 8 digits; for example, "5" becomes "00000005".
				this.txtCANFD_ID.Text = this.txtCANFD_ID.Text.PadLeft(8, '0');
			}
		}

		//ID輸入格式檢查
		private void txtCANFD_ID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//檢查按鍵是否為數字
			char key = e.KeyChar;

			//非數字輸入則取消動作
			if(!((key == (char)Keys.Back) || 
				(key >= 'A' && key <= 'F') || 
				(key >= 'a' && key <= 'f') || 
				(key >= '0' && key <= '9')
				))
			{
				// Only hex digits and Backspace get through. Any other key is dropped before it
				// reaches the box.
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Opens the child dialog in add mode, then refreshes the grid from dt_CANMsg.
		/// </summary>
		private void btnCANAdd_Click(object sender, System.EventArgs e)
		{
			// The grid copy was rebuilt from dt_CANMsg, so its row count equals the message count;
			// the cap of 8 matches the 8 word pairs per rule.
			if(this.dgvCANMsg.Rows.Count < 8)
			{
				this.CANMsg_TrigButton = 0;
				this.frmCANFrameConfig = new MergeCANConfig();
				this.frmCANFrameConfig.Owner = this;
				DialogResult result = this.frmCANFrameConfig.ShowDialog(this);
				// Any result other than Yes leaves the grid and selection as they were.
				if(result != DialogResult.Yes) return;

				DataView dv = new DataView(this.dt_CANMsg);
				dv.Table.Columns["CANMsg_s1"].ColumnMapping = MappingType.Hidden;
				dv.Table.Columns["CANMsg_s2"].ColumnMapping = MappingType.Hidden;
				this.dgvCANMsg.DataSource = dv.ToTable();
				// Selects the last row after the rebuild.
				this.dgvCANMsg.CurrentCell = this.dgvCANMsg.Rows[this.dgvCANMsg.Rows.Count - 1].Cells[0];
			}
			else
			{
				MessageBox.Show(string.Format("Maximum support 8 CAN Messages")
							, "Info."
							, MessageBoxButtons.OK
							, MessageBoxIcon.Asterisk
							);
			}
		}
		
		/// <summary>
		/// Same flow as Add, in mode 1, for the selected row.
		/// </summary>
		private void btnCANModify_Click(object sender, System.EventArgs e)
		{
			if(this.dgvCANMsg.Rows.Count > 0)
			{
				// Kept in a public field so the selected row index is in place while the child
				// dialog runs.
				this.CANMsg_SelRowIndex = this.dgvCANMsg.CurrentCell.RowIndex;
				if(this.CANMsg_SelRowIndex >= 0)
				{
					this.CANMsg_TrigButton = 1;
					this.frmCANFrameConfig = new MergeCANConfig();
					this.frmCANFrameConfig.Owner = this;
					DialogResult result = this.frmCANFrameConfig.ShowDialog(this);
					if(result != DialogResult.Yes) return;

					DataView dv = new DataView(this.dt_CANMsg);
					dv.Table.Columns["CANMsg_s1"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["CANMsg_s2"].ColumnMapping = MappingType.Hidden;
					this.dgvCANMsg.DataSource = dv.ToTable();
					// Reselects the edited row after the rebuild.
					this.dgvCANMsg.CurrentCell = this.dgvCANMsg.Rows[this.CANMsg_SelRowIndex].Cells[0];
				}
			}
		}
		
		/// <summary>
		/// Removes the selected message and renumbers the rest.
		/// </summary>
		private void btnCANDelete_Click(object sender, System.EventArgs e)
		{
			if(this.dgvCANMsg.Rows.Count > 0)
			{
				// Grid row index equals dt_CANMsg row index because sorting is disabled.
				int index = this.dgvCANMsg.CurrentCell.RowIndex;
				if(index >= 0)
				{
					//刪除選取資料
					this.dt_CANMsg.Rows.RemoveAt(index);

					//重新編號
					for (int i = 0; i < dt_CANMsg.Rows.Count; i++)
					{
						//打開CANMsg Table資料
						DataRow dr = dt_CANMsg.Rows[i];
						// Renumbers No from 0; for example, deleting row 1 of 0,1,2 leaves 0,2,
						// which becomes 0,1.
						dr.BeginEdit();
						dr[0] = i;
						dr.EndEdit();	
					}
					
					DataView dv = new DataView(this.dt_CANMsg);
					dv.Table.Columns["CANMsg_s1"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["CANMsg_s2"].ColumnMapping = MappingType.Hidden;
					this.dgvCANMsg.DataSource = dv.ToTable();

					if(dt_CANMsg.Rows.Count > 0)
					{
						// The row that slid into the deleted spot is selected, or the new last row
						// if the last one was deleted. An empty list leaves no selection.
						if(index < dt_CANMsg.Rows.Count)
						{
							this.dgvCANMsg.CurrentCell = this.dgvCANMsg.Rows[index].Cells[0];
						}
						else
						{
							this.dgvCANMsg.CurrentCell = this.dgvCANMsg.Rows[dt_CANMsg.Rows.Count - 1].Cells[0];
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Empties the list without asking, by building a fresh table with the same seven columns
		/// Load creates; Confirm reads CANMsg_s1/CANMsg_s2 by name.
		/// </summary>
		private void btnCANClear_Click(object sender, System.EventArgs e)
		{
			//欄位清空
			this.dgvCANMsg.Columns.Clear();

			//資料表格重新創建
            this.dt_CANMsg = new System.Data.DataTable();
            
			//----------------  設定資料表欄位  ----------------

			// No. : 0-202
			this.dt_CANMsg.Columns.Add("No", typeof(System.UInt32));

			//ID : 0x0-0x7FF(STD)
			this.dt_CANMsg.Columns.Add("ID(hex)", typeof(System.String));

			//DL : 0-8
			this.dt_CANMsg.Columns.Add("DL", typeof(System.String));

			//Frame Type : STD/EXT
			this.dt_CANMsg.Columns.Add("F_Type", typeof(System.String));

			//Format : Data/RTR
			this.dt_CANMsg.Columns.Add("Format", typeof(System.String));

			//CAN Rule Content(32bit) = 0x00C00000 | nSize :4
			this.dt_CANMsg.Columns.Add("CANMsg_s1", typeof(System.UInt32));

			//CAN Rule Content(32bit) = 0x00800000 | nSize :4
			this.dt_CANMsg.Columns.Add("CANMsg_s2", typeof(System.UInt32));

            // Rebinds the grid to a copy of the empty table, hiding the two word columns.
            DataView dv = new DataView(this.dt_CANMsg);
			dv.Table.Columns["CANMsg_s1"].ColumnMapping = MappingType.Hidden;
			dv.Table.Columns["CANMsg_s2"].ColumnMapping = MappingType.Hidden;
			this.dgvCANMsg.DataSource = dv.ToTable();

			// Same widths as Load, since clearing the columns dropped them.
			this.dgvCANMsg.Columns[0].MinimumWidth = 50;
			this.dgvCANMsg.Columns[0].FillWeight = 50;
			this.dgvCANMsg.Columns[0].Width = 50;

			this.dgvCANMsg.Columns[1].MinimumWidth = 110;
			this.dgvCANMsg.Columns[1].FillWeight = 110;
			this.dgvCANMsg.Columns[1].Width = 110;

			this.dgvCANMsg.Columns[2].MinimumWidth = 60;
			this.dgvCANMsg.Columns[2].FillWeight = 60;
			this.dgvCANMsg.Columns[2].Width = 60;

			this.dgvCANMsg.Columns[3].MinimumWidth = 90;
			this.dgvCANMsg.Columns[3].FillWeight = 90;
			this.dgvCANMsg.Columns[3].Width = 90;

			this.dgvCANMsg.Columns[4].MinimumWidth = 90;
			this.dgvCANMsg.Columns[4].FillWeight = 90;
			this.dgvCANMsg.Columns[4].Width = 90;

			//表格欄位顯示區設定
			for (int i = 0; i < this.dgvCANMsg.Columns.Count; i++)
			{
				this.dgvCANMsg.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
				this.dgvCANMsg.Columns[i].Resizable = DataGridViewTriState.False;
				this.dgvCANMsg.Columns[i].ReadOnly = true;
			} 	
		}
		
		/// <summary>
		/// Swaps the selected message with the one above; the top row cannot move.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			if(this.dgvCANMsg.Rows.Count > 1)
			{
				int index = this.dgvCANMsg.CurrentCell.RowIndex;
				int move = index - 1;
				if(index > 0)
				{
					//index及另一個的Row資料
					DataRow dr1 = dt_CANMsg.Rows[index];
					DataRow dr2 = dt_CANMsg.Rows[move];

					//交換兩行資料之前編輯兩行的號碼
					dr1.BeginEdit();
					dr2.BeginEdit();
					// No values are swapped first, so numbering still reads 0..n-1 from the top
					// after the rows trade places.
					string dr1_No = dr1[0].ToString();
					string dr2_No = dr2[0].ToString();
					dr1[0] = dr2_No;
					dr2[0] = dr1_No;
					dr1.EndEdit();	
					dr2.EndEdit();

					//新增兩個ROW COPY dr1, dr2的資料
					DataRow newdr1 = dt_CANMsg.NewRow();
					DataRow newdr2 = dt_CANMsg.NewRow();

					//將兩行資料Copy到新的ROW
					newdr1.ItemArray = dr1.ItemArray;
					newdr2.ItemArray = dr2.ItemArray;

					//刪除兩行資料
					dt_CANMsg.Rows.Remove(dr1);
					dt_CANMsg.Rows.Remove(dr2);

					//將交換資料加入Table
					dt_CANMsg.Rows.InsertAt(newdr1, move);
					dt_CANMsg.Rows.InsertAt(newdr2, index);

					DataView dv = new DataView(this.dt_CANMsg);
					dv.Table.Columns["CANMsg_s1"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["CANMsg_s2"].ColumnMapping = MappingType.Hidden;
					this.dgvCANMsg.DataSource = dv.ToTable();
				// Selection follows the moved message up.
				this.dgvCANMsg.CurrentCell = this.dgvCANMsg.Rows[move].Cells[0];
			}
		}
		}
		
		/// <summary>
		/// Mirror of Up: swaps the selected message with the one below.
		/// </summary>
		private void btnDown_Click(object sender, System.EventArgs e)
		{
			if(this.dgvCANMsg.Rows.Count > 1)
			{
				int index = this.dgvCANMsg.CurrentCell.RowIndex;
				int move = index + 1;
				// The last row has no row below it, so nothing happens.
				if(move < this.dgvCANMsg.Rows.Count)
				{
					//index及另一個的Row資料
					DataRow dr1 = dt_CANMsg.Rows[index];
					DataRow dr2 = dt_CANMsg.Rows[move];

					//交換兩行資料之前編輯兩行的號碼
					dr1.BeginEdit();
					dr2.BeginEdit();
					string dr1_No = dr1[0].ToString();
					string dr2_No = dr2[0].ToString();
					dr1[0] = dr2_No;
					dr2[0] = dr1_No;
					dr1.EndEdit();	
					dr2.EndEdit();

					//新增兩個ROW COPY dr1, dr2的資料
					DataRow newdr1 = dt_CANMsg.NewRow();
					DataRow newdr2 = dt_CANMsg.NewRow();

					//將兩行資料Copy到新的ROW
					newdr1.ItemArray = dr1.ItemArray;
					newdr2.ItemArray = dr2.ItemArray;

					//刪除兩行資料
					dt_CANMsg.Rows.Remove(dr1);
					dt_CANMsg.Rows.Remove(dr2);

					//將交換資料加入Table
					dt_CANMsg.Rows.InsertAt(newdr2, index);
					dt_CANMsg.Rows.InsertAt(newdr1, move);
					
					DataView dv = new DataView(this.dt_CANMsg);
					dv.Table.Columns["CANMsg_s1"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["CANMsg_s2"].ColumnMapping = MappingType.Hidden;
					this.dgvCANMsg.DataSource = dv.ToTable();
					// Selection follows the moved message down.
					this.dgvCANMsg.CurrentCell = this.dgvCANMsg.Rows[move].Cells[0];
				}
			}
		}
		#endregion
	}
}
