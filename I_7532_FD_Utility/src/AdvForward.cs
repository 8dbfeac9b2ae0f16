/*
 * Edits the forwarding rules for two CAN channels by reading and writing the owner MainForm's
 * CAN1Param and CAN2Param CANRule.Forward fields. On load, it sets control captions from
 * Language.xml, then copies each stored field into combo boxes, check boxes and a hex text box.
 * Choosing "CAN FD" as the target for received CAN frames shows a panel with the data length,
 * stuff byte, BRS and Stuff options. Confirm parses both stuff bytes, writes every field back to
 * the owner and closes the form, while Cancel closes it without writing. Owner must be a MainForm
 * by the time the form loads.
 */
#define UNSAFE
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

#pragma warning disable 1591

namespace I_7532_FD_Utility
{
	public class AdvForward : System.Windows.Forms.Form
	{
		/// <summary>
		/// InitializeComponent never assigns this, so it can stay null, and Dispose checks for
		/// that.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox grpAdvFd_CAN1;
		private System.Windows.Forms.GroupBox grpRxCAN1;
		private System.Windows.Forms.GroupBox grpRxCANFD1;
		private System.Windows.Forms.Panel pnlRxCAN1;
		private System.Windows.Forms.Label lblRxCANFD1;
		private System.Windows.Forms.Label lblRxCAN1;
		/// <summary>
		/// Index 0 means CAN and 1 means CAN FD; RxCANTo stores this index masked to one bit, and
		/// index 1 shows pnlRxCAN1.
		/// </summary>
		private System.Windows.Forms.ComboBox cboRxCANTo1;
		private System.Windows.Forms.ComboBox cboRxCANFDTo1;
		/// <summary>
		/// Holds the stuff byte as hex, at most two characters; txtRxCAN1_StuffByte_KeyPress
		/// filters its keys, and txtRxCAN2_StuffByte shares that handler.
		/// </summary>
		private System.Windows.Forms.TextBox txtRxCAN1_StuffByte;
		private System.Windows.Forms.Label lblRxCAN1_StuffByte;
		private System.Windows.Forms.ComboBox cboRxCAN1_DLC;
		private System.Windows.Forms.Label lblRxCAN1_DL;
		private System.Windows.Forms.CheckBox chkRxCAN1_Stuff;
		private System.Windows.Forms.CheckBox chkRxCAN1_BRS;
		private System.Windows.Forms.Button btnCANForwardConfirm;
		private System.Windows.Forms.Button btnCANForwardCancel;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox grpRxCANFD2;
		private System.Windows.Forms.ComboBox cboRxCANFDTo2;
		private System.Windows.Forms.Label lblRxCANFD2;
		private System.Windows.Forms.GroupBox grpRxCAN2;
		private System.Windows.Forms.ComboBox cboRxCANTo2;
		private System.Windows.Forms.Label lblRxCAN2;
		private System.Windows.Forms.Panel pnlRxCAN2;
		private System.Windows.Forms.CheckBox chkRxCAN2_Stuff;
		private System.Windows.Forms.CheckBox chkRxCAN2_BRS;
		private System.Windows.Forms.TextBox txtRxCAN2_StuffByte;
		private System.Windows.Forms.Label lblRxCAN2_StuffByte;
		private System.Windows.Forms.ComboBox cboRxCAN2_DLC;
		private System.Windows.Forms.Label lblRxCAN2_DL;

		public AdvForward()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AdvForward));
			this.grpAdvFd_CAN1 = new System.Windows.Forms.GroupBox();
			this.grpRxCANFD1 = new System.Windows.Forms.GroupBox();
			this.cboRxCANFDTo1 = new System.Windows.Forms.ComboBox();
			this.lblRxCANFD1 = new System.Windows.Forms.Label();
			this.grpRxCAN1 = new System.Windows.Forms.GroupBox();
			this.cboRxCANTo1 = new System.Windows.Forms.ComboBox();
			this.lblRxCAN1 = new System.Windows.Forms.Label();
			this.pnlRxCAN1 = new System.Windows.Forms.Panel();
			this.chkRxCAN1_Stuff = new System.Windows.Forms.CheckBox();
			this.chkRxCAN1_BRS = new System.Windows.Forms.CheckBox();
			this.txtRxCAN1_StuffByte = new System.Windows.Forms.TextBox();
			this.lblRxCAN1_StuffByte = new System.Windows.Forms.Label();
			this.cboRxCAN1_DLC = new System.Windows.Forms.ComboBox();
			this.lblRxCAN1_DL = new System.Windows.Forms.Label();
			this.btnCANForwardConfirm = new System.Windows.Forms.Button();
			this.btnCANForwardCancel = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.grpRxCANFD2 = new System.Windows.Forms.GroupBox();
			this.cboRxCANFDTo2 = new System.Windows.Forms.ComboBox();
			this.lblRxCANFD2 = new System.Windows.Forms.Label();
			this.grpRxCAN2 = new System.Windows.Forms.GroupBox();
			this.cboRxCANTo2 = new System.Windows.Forms.ComboBox();
			this.lblRxCAN2 = new System.Windows.Forms.Label();
			this.pnlRxCAN2 = new System.Windows.Forms.Panel();
			this.chkRxCAN2_Stuff = new System.Windows.Forms.CheckBox();
			this.chkRxCAN2_BRS = new System.Windows.Forms.CheckBox();
			this.txtRxCAN2_StuffByte = new System.Windows.Forms.TextBox();
			this.lblRxCAN2_StuffByte = new System.Windows.Forms.Label();
			this.cboRxCAN2_DLC = new System.Windows.Forms.ComboBox();
			this.lblRxCAN2_DL = new System.Windows.Forms.Label();
			this.grpAdvFd_CAN1.SuspendLayout();
			this.grpRxCANFD1.SuspendLayout();
			this.grpRxCAN1.SuspendLayout();
			this.pnlRxCAN1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.grpRxCANFD2.SuspendLayout();
			this.grpRxCAN2.SuspendLayout();
			this.pnlRxCAN2.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpAdvFd_CAN1
			// 
			this.grpAdvFd_CAN1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.grpAdvFd_CAN1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.grpRxCANFD1,
																						this.grpRxCAN1});
			this.grpAdvFd_CAN1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.grpAdvFd_CAN1.ForeColor = System.Drawing.Color.Blue;
			this.grpAdvFd_CAN1.Location = new System.Drawing.Point(8, 8);
			this.grpAdvFd_CAN1.Name = "grpAdvFd_CAN1";
			this.grpAdvFd_CAN1.Size = new System.Drawing.Size(608, 168);
			this.grpAdvFd_CAN1.TabIndex = 0;
			this.grpAdvFd_CAN1.TabStop = false;
			this.grpAdvFd_CAN1.Text = "CAN1";
			// 
			// grpRxCANFD1
			// 
			this.grpRxCANFD1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.cboRxCANFDTo1,
																					  this.lblRxCANFD1});
			this.grpRxCANFD1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.grpRxCANFD1.ForeColor = System.Drawing.Color.Black;
			this.grpRxCANFD1.Location = new System.Drawing.Point(8, 96);
			this.grpRxCANFD1.Name = "grpRxCANFD1";
			this.grpRxCANFD1.Size = new System.Drawing.Size(592, 64);
			this.grpRxCANFD1.TabIndex = 1;
			this.grpRxCANFD1.TabStop = false;
			this.grpRxCANFD1.Text = "Rx CAN FD frame";
			// 
			// cboRxCANFDTo1
			// 
			this.cboRxCANFDTo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboRxCANFDTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRxCANFDTo1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.cboRxCANFDTo1.FormattingEnabled = true;
			this.cboRxCANFDTo1.Items.AddRange(new object[] {
															   "CAN",
															   "CAN FD"});
			this.cboRxCANFDTo1.Location = new System.Drawing.Point(104, 24);
			this.cboRxCANFDTo1.Name = "cboRxCANFDTo1";
			this.cboRxCANFDTo1.Size = new System.Drawing.Size(80, 24);
			this.cboRxCANFDTo1.TabIndex = 2;
			// 
			// lblRxCANFD1
			// 
			this.lblRxCANFD1.AutoSize = true;
			this.lblRxCANFD1.Location = new System.Drawing.Point(16, 28);
			this.lblRxCANFD1.Name = "lblRxCANFD1";
			this.lblRxCANFD1.Size = new System.Drawing.Size(80, 16);
			this.lblRxCANFD1.TabIndex = 2;
			this.lblRxCANFD1.Text = "CAN FD  =>";
			// 
			// grpRxCAN1
			// 
			this.grpRxCAN1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cboRxCANTo1,
																					this.lblRxCAN1,
																					this.pnlRxCAN1});
			this.grpRxCAN1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.grpRxCAN1.ForeColor = System.Drawing.Color.Black;
			this.grpRxCAN1.Location = new System.Drawing.Point(8, 24);
			this.grpRxCAN1.Name = "grpRxCAN1";
			this.grpRxCAN1.Size = new System.Drawing.Size(592, 64);
			this.grpRxCAN1.TabIndex = 0;
			this.grpRxCAN1.TabStop = false;
			this.grpRxCAN1.Text = "Rx CAN frame";
			// 
			// cboRxCANTo1
			// 
			this.cboRxCANTo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboRxCANTo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRxCANTo1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.cboRxCANTo1.FormattingEnabled = true;
			this.cboRxCANTo1.Items.AddRange(new object[] {
															 "CAN",
															 "CAN FD"});
			this.cboRxCANTo1.Location = new System.Drawing.Point(104, 24);
			this.cboRxCANTo1.Name = "cboRxCANTo1";
			this.cboRxCANTo1.Size = new System.Drawing.Size(80, 24);
			this.cboRxCANTo1.TabIndex = 1;
			this.cboRxCANTo1.SelectedIndexChanged += new System.EventHandler(this.cboRxCANTo1_SelectedIndexChanged);
			// 
			// lblRxCAN1
			// 
			this.lblRxCAN1.AutoSize = true;
			this.lblRxCAN1.Location = new System.Drawing.Point(16, 28);
			this.lblRxCAN1.Name = "lblRxCAN1";
			this.lblRxCAN1.Size = new System.Drawing.Size(79, 16);
			this.lblRxCAN1.TabIndex = 1;
			this.lblRxCAN1.Text = "CAN       =>";
			// 
			// pnlRxCAN1
			// 
			this.pnlRxCAN1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkRxCAN1_Stuff,
																					this.chkRxCAN1_BRS,
																					this.txtRxCAN1_StuffByte,
																					this.lblRxCAN1_StuffByte,
																					this.cboRxCAN1_DLC,
																					this.lblRxCAN1_DL});
			this.pnlRxCAN1.Location = new System.Drawing.Point(200, 8);
			this.pnlRxCAN1.Name = "pnlRxCAN1";
			this.pnlRxCAN1.Size = new System.Drawing.Size(384, 54);
			this.pnlRxCAN1.TabIndex = 0;
			this.pnlRxCAN1.Visible = false;
			// 
			// chkRxCAN1_Stuff
			// 
			this.chkRxCAN1_Stuff.AutoSize = true;
			this.chkRxCAN1_Stuff.Location = new System.Drawing.Point(104, 32);
			this.chkRxCAN1_Stuff.Name = "chkRxCAN1_Stuff";
			this.chkRxCAN1_Stuff.Size = new System.Drawing.Size(56, 20);
			this.chkRxCAN1_Stuff.TabIndex = 8;
			this.chkRxCAN1_Stuff.Text = "Stuff";
			this.chkRxCAN1_Stuff.UseVisualStyleBackColor = true;
			// 
			// chkRxCAN1_BRS
			// 
			this.chkRxCAN1_BRS.AutoSize = true;
			this.chkRxCAN1_BRS.Location = new System.Drawing.Point(16, 32);
			this.chkRxCAN1_BRS.Name = "chkRxCAN1_BRS";
			this.chkRxCAN1_BRS.Size = new System.Drawing.Size(54, 20);
			this.chkRxCAN1_BRS.TabIndex = 7;
			this.chkRxCAN1_BRS.Text = "BRS";
			this.chkRxCAN1_BRS.UseVisualStyleBackColor = true;
			// 
			// txtRxCAN1_StuffByte
			// 
			this.txtRxCAN1_StuffByte.Location = new System.Drawing.Point(336, 5);
			this.txtRxCAN1_StuffByte.MaxLength = 2;
			this.txtRxCAN1_StuffByte.Name = "txtRxCAN1_StuffByte";
			this.txtRxCAN1_StuffByte.Size = new System.Drawing.Size(40, 22);
			this.txtRxCAN1_StuffByte.TabIndex = 6;
			this.txtRxCAN1_StuffByte.Text = "FF";
			this.txtRxCAN1_StuffByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtRxCAN1_StuffByte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRxCAN1_StuffByte_KeyPress);
			// 
			// lblRxCAN1_StuffByte
			// 
			this.lblRxCAN1_StuffByte.Location = new System.Drawing.Point(176, 8);
			this.lblRxCAN1_StuffByte.Name = "lblRxCAN1_StuffByte";
			this.lblRxCAN1_StuffByte.Size = new System.Drawing.Size(158, 16);
			this.lblRxCAN1_StuffByte.TabIndex = 1;
			this.lblRxCAN1_StuffByte.Text = "CAN FD Stuff Byte(Hex)";
			this.lblRxCAN1_StuffByte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboRxCAN1_DLC
			// 
			this.cboRxCAN1_DLC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboRxCAN1_DLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRxCAN1_DLC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.cboRxCAN1_DLC.FormattingEnabled = true;
			this.cboRxCAN1_DLC.Items.AddRange(new object[] {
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
			this.cboRxCAN1_DLC.Location = new System.Drawing.Point(128, 4);
			this.cboRxCAN1_DLC.Name = "cboRxCAN1_DLC";
			this.cboRxCAN1_DLC.Size = new System.Drawing.Size(48, 24);
			this.cboRxCAN1_DLC.TabIndex = 5;
			// 
			// lblRxCAN1_DL
			// 
			this.lblRxCAN1_DL.AutoSize = true;
			this.lblRxCAN1_DL.Location = new System.Drawing.Point(8, 8);
			this.lblRxCAN1_DL.Name = "lblRxCAN1_DL";
			this.lblRxCAN1_DL.Size = new System.Drawing.Size(113, 16);
			this.lblRxCAN1_DL.TabIndex = 0;
			this.lblRxCAN1_DL.Text = "CAN FD DataLen";
			this.lblRxCAN1_DL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// btnCANForwardConfirm
			// 
			this.btnCANForwardConfirm.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.btnCANForwardConfirm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCANForwardConfirm.ForeColor = System.Drawing.Color.Black;
			this.btnCANForwardConfirm.Location = new System.Drawing.Point(184, 360);
			this.btnCANForwardConfirm.Name = "btnCANForwardConfirm";
			this.btnCANForwardConfirm.Size = new System.Drawing.Size(96, 31);
			this.btnCANForwardConfirm.TabIndex = 13;
			this.btnCANForwardConfirm.Text = "Confirm";
			this.btnCANForwardConfirm.UseVisualStyleBackColor = false;
			this.btnCANForwardConfirm.Click += new System.EventHandler(this.btnCANForwardConfirm_Click);
			// 
			// btnCANForwardCancel
			// 
			this.btnCANForwardCancel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.btnCANForwardCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.btnCANForwardCancel.ForeColor = System.Drawing.Color.Black;
			this.btnCANForwardCancel.Location = new System.Drawing.Point(352, 360);
			this.btnCANForwardCancel.Name = "btnCANForwardCancel";
			this.btnCANForwardCancel.Size = new System.Drawing.Size(96, 31);
			this.btnCANForwardCancel.TabIndex = 14;
			this.btnCANForwardCancel.Text = "Cancel";
			this.btnCANForwardCancel.UseVisualStyleBackColor = false;
			this.btnCANForwardCancel.Click += new System.EventHandler(this.btnCANForwardCancel_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.grpRxCANFD2,
																					this.grpRxCAN2});
			this.groupBox3.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold);
			this.groupBox3.ForeColor = System.Drawing.Color.Blue;
			this.groupBox3.Location = new System.Drawing.Point(8, 184);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(608, 168);
			this.groupBox3.TabIndex = 38;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "CAN2";
			// 
			// grpRxCANFD2
			// 
			this.grpRxCANFD2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.cboRxCANFDTo2,
																					  this.lblRxCANFD2});
			this.grpRxCANFD2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.grpRxCANFD2.ForeColor = System.Drawing.Color.Black;
			this.grpRxCANFD2.Location = new System.Drawing.Point(8, 96);
			this.grpRxCANFD2.Name = "grpRxCANFD2";
			this.grpRxCANFD2.Size = new System.Drawing.Size(592, 64);
			this.grpRxCANFD2.TabIndex = 1;
			this.grpRxCANFD2.TabStop = false;
			this.grpRxCANFD2.Text = "Rx CAN FD frame";
			// 
			// cboRxCANFDTo2
			// 
			this.cboRxCANFDTo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboRxCANFDTo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRxCANFDTo2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.cboRxCANFDTo2.FormattingEnabled = true;
			this.cboRxCANFDTo2.Items.AddRange(new object[] {
															   "CAN",
															   "CAN FD"});
			this.cboRxCANFDTo2.Location = new System.Drawing.Point(104, 24);
			this.cboRxCANFDTo2.Name = "cboRxCANFDTo2";
			this.cboRxCANFDTo2.Size = new System.Drawing.Size(80, 24);
			this.cboRxCANFDTo2.TabIndex = 4;
			// 
			// lblRxCANFD2
			// 
			this.lblRxCANFD2.AutoSize = true;
			this.lblRxCANFD2.Location = new System.Drawing.Point(16, 28);
			this.lblRxCANFD2.Name = "lblRxCANFD2";
			this.lblRxCANFD2.Size = new System.Drawing.Size(80, 16);
			this.lblRxCANFD2.TabIndex = 2;
			this.lblRxCANFD2.Text = "CAN FD  =>";
			// 
			// grpRxCAN2
			// 
			this.grpRxCAN2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cboRxCANTo2,
																					this.lblRxCAN2,
																					this.pnlRxCAN2});
			this.grpRxCAN2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.grpRxCAN2.ForeColor = System.Drawing.Color.Black;
			this.grpRxCAN2.Location = new System.Drawing.Point(8, 24);
			this.grpRxCAN2.Name = "grpRxCAN2";
			this.grpRxCAN2.Size = new System.Drawing.Size(592, 64);
			this.grpRxCAN2.TabIndex = 0;
			this.grpRxCAN2.TabStop = false;
			this.grpRxCAN2.Text = "Rx CAN frame";
			// 
			// cboRxCANTo2
			// 
			this.cboRxCANTo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboRxCANTo2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRxCANTo2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.cboRxCANTo2.FormattingEnabled = true;
			this.cboRxCANTo2.Items.AddRange(new object[] {
															 "CAN",
															 "CAN FD"});
			this.cboRxCANTo2.Location = new System.Drawing.Point(104, 24);
			this.cboRxCANTo2.Name = "cboRxCANTo2";
			this.cboRxCANTo2.Size = new System.Drawing.Size(80, 24);
			this.cboRxCANTo2.TabIndex = 3;
			this.cboRxCANTo2.SelectedIndexChanged += new System.EventHandler(this.cboRxCANTo2_SelectedIndexChanged);
			// 
			// lblRxCAN2
			// 
			this.lblRxCAN2.AutoSize = true;
			this.lblRxCAN2.Location = new System.Drawing.Point(16, 28);
			this.lblRxCAN2.Name = "lblRxCAN2";
			this.lblRxCAN2.Size = new System.Drawing.Size(79, 16);
			this.lblRxCAN2.TabIndex = 1;
			this.lblRxCAN2.Text = "CAN       =>";
 			// 
			// pnlRxCAN2
			// 
			this.pnlRxCAN2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkRxCAN2_Stuff,
																					this.chkRxCAN2_BRS,
																					this.txtRxCAN2_StuffByte,
																					this.lblRxCAN2_StuffByte,
																					this.cboRxCAN2_DLC,
																					this.lblRxCAN2_DL});
			this.pnlRxCAN2.Location = new System.Drawing.Point(200, 8);
			this.pnlRxCAN2.Name = "pnlRxCAN2";
			this.pnlRxCAN2.Size = new System.Drawing.Size(384, 54);
			this.pnlRxCAN2.TabIndex = 0;
			this.pnlRxCAN2.Visible = false;
			// 
			// chkRxCAN2_Stuff
			// 
			this.chkRxCAN2_Stuff.AutoSize = true;
			this.chkRxCAN2_Stuff.Location = new System.Drawing.Point(104, 32);
			this.chkRxCAN2_Stuff.Name = "chkRxCAN2_Stuff";
			this.chkRxCAN2_Stuff.Size = new System.Drawing.Size(56, 20);
			this.chkRxCAN2_Stuff.TabIndex = 12;
			this.chkRxCAN2_Stuff.Text = "Stuff";
			this.chkRxCAN2_Stuff.UseVisualStyleBackColor = true;
			// 
			// chkRxCAN2_BRS
			// 
			this.chkRxCAN2_BRS.AutoSize = true;
			this.chkRxCAN2_BRS.Location = new System.Drawing.Point(16, 32);
			this.chkRxCAN2_BRS.Name = "chkRxCAN2_BRS";
			this.chkRxCAN2_BRS.Size = new System.Drawing.Size(54, 20);
			this.chkRxCAN2_BRS.TabIndex = 11;
			this.chkRxCAN2_BRS.Text = "BRS";
			this.chkRxCAN2_BRS.UseVisualStyleBackColor = true;
			// 
			// txtRxCAN2_StuffByte
			// 
			this.txtRxCAN2_StuffByte.Location = new System.Drawing.Point(336, 5);
			this.txtRxCAN2_StuffByte.MaxLength = 2;
			this.txtRxCAN2_StuffByte.Name = "txtRxCAN2_StuffByte";
			this.txtRxCAN2_StuffByte.Size = new System.Drawing.Size(40, 22);
			this.txtRxCAN2_StuffByte.TabIndex = 10;
			this.txtRxCAN2_StuffByte.Text = "FF";
			this.txtRxCAN2_StuffByte.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtRxCAN2_StuffByte.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRxCAN1_StuffByte_KeyPress);
			// 
			// lblRxCAN2_StuffByte
			// 
			this.lblRxCAN2_StuffByte.Location = new System.Drawing.Point(176, 8);
			this.lblRxCAN2_StuffByte.Name = "lblRxCAN2_StuffByte";
			this.lblRxCAN2_StuffByte.Size = new System.Drawing.Size(158, 16);
			this.lblRxCAN2_StuffByte.TabIndex = 1;
			this.lblRxCAN2_StuffByte.Text = "CAN FD Stuff Byte(Hex)";
			this.lblRxCAN2_StuffByte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboRxCAN2_DLC
			// 
			this.cboRxCAN2_DLC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboRxCAN2_DLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboRxCAN2_DLC.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
			this.cboRxCAN2_DLC.FormattingEnabled = true;
			this.cboRxCAN2_DLC.Items.AddRange(new object[] {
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
			this.cboRxCAN2_DLC.Location = new System.Drawing.Point(128, 4);
			this.cboRxCAN2_DLC.Name = "cboRxCAN2_DLC";
			this.cboRxCAN2_DLC.Size = new System.Drawing.Size(48, 24);
			this.cboRxCAN2_DLC.TabIndex = 9;
			// 
			// lblRxCAN2_DL
			// 
			this.lblRxCAN2_DL.AutoSize = true;
			this.lblRxCAN2_DL.Location = new System.Drawing.Point(8, 8);
			this.lblRxCAN2_DL.Name = "lblRxCAN2_DL";
			this.lblRxCAN2_DL.Size = new System.Drawing.Size(113, 16);
			this.lblRxCAN2_DL.TabIndex = 0;
			this.lblRxCAN2_DL.Text = "CAN FD DataLen";
			this.lblRxCAN2_DL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// AdvForward
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.ClientSize = new System.Drawing.Size(622, 394);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox3,
																		  this.btnCANForwardCancel,
																		  this.btnCANForwardConfirm,
																		  this.grpAdvFd_CAN1});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AdvForward";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Advanced setting - Forwarding rules";
			this.Load += new System.EventHandler(AdvForward_Load);
			this.grpAdvFd_CAN1.ResumeLayout(false);
			this.grpRxCANFD1.ResumeLayout(false);
			this.grpRxCANFD1.PerformLayout();
			this.grpRxCAN1.ResumeLayout(false);
			this.grpRxCAN1.PerformLayout();
			this.pnlRxCAN1.ResumeLayout(false);
			this.pnlRxCAN1.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.grpRxCANFD2.ResumeLayout(false);
			this.grpRxCANFD2.PerformLayout();
			this.grpRxCAN2.ResumeLayout(false);
			this.grpRxCAN2.PerformLayout();
			this.pnlRxCAN2.ResumeLayout(false);
			this.pnlRxCAN2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Language Convert Function
		/// <summary>
		/// Sets each listed control's Text from the child named strLanguage, found under the root
		/// element named after the control. Load runs outside the try, so a missing or unreadable
		/// Language.xml throws to the caller. Inside the try, the first control with no matching
		/// entry throws and the exception is swallowed, so that control and every later one keep
		/// their designer captions.
		/// </summary>
		private void ChangeLanguage(string strLanguage)
		{
			string strXMLPathName;
			Control[] ctrlLan;
			XmlDocument xmlLan;
			int i;

			ctrlLan = new Control[] {grpRxCAN1,			grpRxCAN2,
									grpRxCANFD1,		grpRxCANFD2,
									lblRxCAN1_DL,		lblRxCAN2_DL,
									lblRxCAN1_StuffByte,lblRxCAN2_StuffByte,
									chkRxCAN1_BRS,		chkRxCAN2_BRS,
									chkRxCAN1_Stuff,	chkRxCAN2_Stuff,
									btnCANForwardConfirm,btnCANForwardCancel};

			xmlLan = new XmlDocument(); //声明XML文档
			// The file name is appended straight to App.app.Path with no separator added.
			strXMLPathName = App.app.Path + "Language.xml";
			xmlLan.Load(strXMLPathName); //加载XML文档
			try
            {
                for (i = 0; i < ctrlLan.Length; i++)
                {
                    ctrlLan[i].Text = xmlLan.DocumentElement[ctrlLan[i].Name][strLanguage].InnerText; //读取语言设定信息
                }
            }
            catch (Exception)
            {
            }
		}
		#endregion

		#region Initial Function Code
		/// <summary>
		/// Any exception, including a failed cast of Owner or a Language.xml error, shows a message
		/// box and skips all field loading after that point.
		/// </summary>
		private void AdvForward_Load(object sender, System.EventArgs e)
		{
			try
			{
				//Interface language set
				ChangeLanguage(((MainForm)Owner).strFormLanguage);

				#region CAN-1
				// Setting SelectedIndex raises cboRxCANTo1_SelectedIndexChanged, so a stored value
				// with bit 0 set shows pnlRxCAN1 here. The mask keeps the index at 0 or 1,
				// matching the two items.
				cboRxCANTo1.SelectedIndex = ((MainForm)Owner).CAN1Param.CANRule.Forward.RxCANTo & 0x1;
				cboRxCANFDTo1.SelectedIndex = ((MainForm)Owner).CAN1Param.CANRule.Forward.RxCANFDTo & 0x1;

				// dlc is used directly as the combo index, and the mask fits the 16 items; for
				// example, dlc 9 selects "12" and dlc 15 selects "64".
				cboRxCAN1_DLC.SelectedIndex = ((MainForm)Owner).CAN1Param.CANRule.Forward.dlc & 0xF;
				// Written as uppercase hex without padding, so 0x0A shows as "A" and 0xFF as "FF";
				// Confirm parses either form back.
				txtRxCAN1_StuffByte.Text = Convert.ToString(((MainForm)Owner).CAN1Param.CANRule.Forward.stuffbyte, 16).ToUpper();
				// Any nonzero brs or stuff counts as checked, but Confirm writes back only 0 or 1.
				if (((MainForm)Owner).CAN1Param.CANRule.Forward.brs == 0)
				{
					chkRxCAN1_BRS.Checked = false;
				}
				else
				{
					chkRxCAN1_BRS.Checked = true;
				}
				if (((MainForm)Owner).CAN1Param.CANRule.Forward.stuff == 0)
				{
					chkRxCAN1_Stuff.Checked = false;
				}
				else
				{
					chkRxCAN1_Stuff.Checked = true;
				}
				#endregion
				#region CAN-2
				// Same steps as CAN-1, using CAN2Param and the second set of controls.
				cboRxCANTo2.SelectedIndex = ((MainForm)Owner).CAN2Param.CANRule.Forward.RxCANTo & 0x1;
				cboRxCANFDTo2.SelectedIndex = ((MainForm)Owner).CAN2Param.CANRule.Forward.RxCANFDTo & 0x1;

				cboRxCAN2_DLC.SelectedIndex = ((MainForm)Owner).CAN2Param.CANRule.Forward.dlc & 0xF;
				txtRxCAN2_StuffByte.Text = Convert.ToString(((MainForm)Owner).CAN2Param.CANRule.Forward.stuffbyte, 16).ToUpper();
				if (((MainForm)Owner).CAN2Param.CANRule.Forward.brs == 0)
				{
					chkRxCAN2_BRS.Checked = false;
				}
				else
				{
					chkRxCAN2_BRS.Checked = true;
				}
				if (((MainForm)Owner).CAN2Param.CANRule.Forward.stuff == 0)
				{
					chkRxCAN2_Stuff.Checked = false;
				}
				else
				{
					chkRxCAN2_Stuff.Checked = true;
				}
				#endregion
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		#endregion

		#region Mouse Operation Code
		/// <summary>
		/// Index 1 (CAN FD) shows the options panel. Hiding the panel keeps its values, and Confirm
		/// still saves them.
		/// </summary>
		private void cboRxCANTo1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboRxCANTo1.SelectedIndex==1)
			{
				pnlRxCAN1.Visible = true;
			}
			else
			{
				pnlRxCAN1.Visible = false;
			}
		}

		private void cboRxCANTo2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboRxCANTo2.SelectedIndex==1)
			{
				pnlRxCAN2.Visible = true;
			}
			else
			{
				pnlRxCAN2.Visible = false;
			}
		}

		/// <summary>
		/// Both stuff bytes are parsed before any field is written, so if one fails to parse
		/// (empty text) nothing changes and the dialog stays open. size is always derived from dlc
		/// through Global.CANFD_DLC2DBN, so the two never disagree.
		/// </summary>
		private void btnCANForwardConfirm_Click(object sender, System.EventArgs e)
		{
			try
			{
				// MaxLength 2 limits typed input to two hex digits, so a parsed value always fits
				// in a byte.
				byte stuffbyte1 = Convert.ToByte(txtRxCAN1_StuffByte.Text, 16);
				byte stuffbyte2 = Convert.ToByte(txtRxCAN2_StuffByte.Text, 16);
				#region Advanced CAN FD setting
				((MainForm)Owner).CAN1Param.CANRule.Forward.RxCANTo    = (byte)(cboRxCANTo1.SelectedIndex & 0x1);
				((MainForm)Owner).CAN1Param.CANRule.Forward.RxCANFDTo  = (byte)(cboRxCANFDTo1.SelectedIndex & 0x1);
		
				((MainForm)Owner).CAN1Param.CANRule.Forward.dlc        = (byte)(cboRxCAN1_DLC.SelectedIndex & 0xF);
				((MainForm)Owner).CAN1Param.CANRule.Forward.size       = Global.CANFD_DLC2DBN[((MainForm)Owner).CAN1Param.CANRule.Forward.dlc];
				((MainForm)Owner).CAN1Param.CANRule.Forward.stuffbyte   = stuffbyte1;
				// An unchecked box stores 0 and a checked box stores 1.
				if (chkRxCAN1_BRS.Checked == false)
				{
					((MainForm)Owner).CAN1Param.CANRule.Forward.brs     = 0;
				}
				else
				{
					((MainForm)Owner).CAN1Param.CANRule.Forward.brs     = 1;
				}
				if (chkRxCAN1_Stuff.Checked == false)
				{
					((MainForm)Owner).CAN1Param.CANRule.Forward.stuff   = 0;
				}
				else
				{
					((MainForm)Owner).CAN1Param.CANRule.Forward.stuff   = 1;
				}

				((MainForm)Owner).CAN2Param.CANRule.Forward.RxCANTo    = (byte)(cboRxCANTo2.SelectedIndex & 0x1);
				((MainForm)Owner).CAN2Param.CANRule.Forward.RxCANFDTo  = (byte)(cboRxCANFDTo2.SelectedIndex & 0x1);

				((MainForm)Owner).CAN2Param.CANRule.Forward.dlc        = (byte)(cboRxCAN2_DLC.SelectedIndex & 0xF);
				((MainForm)Owner).CAN2Param.CANRule.Forward.size       = Global.CANFD_DLC2DBN[((MainForm)Owner).CAN2Param.CANRule.Forward.dlc];
				((MainForm)Owner).CAN2Param.CANRule.Forward.stuffbyte  = stuffbyte2;
				if (chkRxCAN2_BRS.Checked == false)
				{
					((MainForm)Owner).CAN2Param.CANRule.Forward.brs    = 0;
				}
				else
				{
					((MainForm)Owner).CAN2Param.CANRule.Forward.brs    = 1;
				}
				if (chkRxCAN2_Stuff.Checked == false)
				{
					((MainForm)Owner).CAN2Param.CANRule.Forward.stuff  = 0;
				}
				else
				{
					((MainForm)Owner).CAN2Param.CANRule.Forward.stuff  = 1;
				}
				#endregion

				// Reached only after both channels are fully written; any exception instead shows
				// an error box and leaves the dialog open.
				MessageBox.Show(String.Format("Set advanced forwarding rules successfully."), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}
			catch (Exception exc)
			{
				MessageBox.Show(exc.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}
		#endregion

		#region Key Interrupt Code
		/// <summary>
		/// Backspace (char 8) always passes. Any other key is kept only if it is 0-9, a-f or A-F;
		/// setting Handled to true discards it.
		/// </summary>
		private void txtRxCAN1_StuffByte_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			char k = e.KeyChar;
 
			if(k != 8)
			{
				if((k>='a' && k<='f')||(k>='A' && k<='F')||(k>='0' && k<='9'))
					e.Handled = false;
				else
					e.Handled = true;
			}        
		}
		#endregion

		/// <summary>
		/// Closes without touching the owner's parameters, so edits made in the dialog are dropped.
		/// </summary>
		private void btnCANForwardCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

	}
}
#pragma warning restore 1591
