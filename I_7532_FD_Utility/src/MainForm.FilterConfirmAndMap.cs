/*
 * Copies the CAN acceptance filter settings for one of two ports into that port's parameters, and
 * shows and edits a grid of message mapping rules. The filter handler reads the reject checkboxes
 * and the rows of two filter tables, one standard and one extended. It writes them into CAN1Param
 * or CAN2Param, depending on the selected port. The mapping handlers all share dt_CANMapRule, a
 * table with eight display columns followed by six hidden columns that hold raw source and
 * destination data. After every change the grid is rebound to a copy of that table, so edits only
 * appear once it is rebound. Add and Modify set CANRule_TrigButton, and Modify also sets
 * CANRule_SelRowIndex, before opening MapConfig as a modal dialog.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Data;

namespace I_7532_FD_Utility
{
	public partial class MainForm : Form
	{
		#region CAN Filter
		/// <summary>
		/// Rebuilds the selected port's filter from the two filter tables. A new CANFilter replaces
		/// the old one, so nothing from the previous settings survives. If parsing fails part way,
		/// the exception is caught below, but the new and partly filled filter is already attached
		/// to the port.
		/// </summary>
		private void btnCANFilterConfirm_Click(object sender, EventArgs e)
		{
			// With no port selected, neither port's filter is touched.
			if (cboCANFilterPort.SelectedIndex < 0) {
				return;
			}
			
			try {
				switch (cboCANFilterPort.SelectedIndex)
				{
					case 0:
						{
							CAN1Param.CANFilter = new CANFilter();

							// The checkbox state is stored as 1 when checked and 0 when clear.
							if (chkRejectSTD.Checked) {
								CAN1Param.CANFilter.RejectRFS = 1;
							}
							else {
								CAN1Param.CANFilter.RejectRFS = 0;
							}

							if (chkRejectEXT.Checked) {
								CAN1Param.CANFilter.RejectRFE = 1;
							}
							else {
								CAN1Param.CANFilter.RejectRFE = 0;
							}

							// The entry counts come straight from the row counts of the standard
							// and extended tables and are narrowed to ushort.
							CAN1Param.CANFilter.STDFIDNum = (ushort)dt_CANFilter_STDDGV.Rows.Count;
							CAN1Param.CANFilter.EXTFIDNum = (ushort)dt_CANFilter_EXTDGV.Rows.Count;

							// Every slot up to the global maximum gets its own new frame before
							// any is filled. The fill loops then write into existing objects, and
							// the slots past the row count stay as freshly created frames.
							for(int i=0; i<Global.CANFilterMaxNum_STD; i++) {
								CAN1Param.CANFilter.arrSTDFrame[i] = new CANFilterListFrame();
							}
							for(int i=0; i<Global.CANFilterMaxNum_EXT; i++) {
								CAN1Param.CANFilter.arrEXTFrame[i] = new CANFilterListFrame();
							}

							// Only the decimal columns are parsed into numbers, and the hex
							// columns are kept as their text. For example, a row holding "256" in
							// From CAN ID(dec) gives CANID_Start 256. Text that is not a plain
							// unsigned number throws, and the catch block reports it.
							for(int i=0; i<CAN1Param.CANFilter.STDFIDNum; i++) {
								CAN1Param.CANFilter.arrSTDFrame[i].CANID_Start = Convert.ToUInt32(dt_CANFilter_STDDGV.Rows[i]["From CAN ID(dec)"].ToString());
								CAN1Param.CANFilter.arrSTDFrame[i].CANID_End = Convert.ToUInt32(dt_CANFilter_STDDGV.Rows[i]["To CAN ID(dec)"].ToString());
								CAN1Param.CANFilter.arrSTDFrame[i].str_canid_start = dt_CANFilter_STDDGV.Rows[i]["From CAN ID(hex)"].ToString();
								CAN1Param.CANFilter.arrSTDFrame[i].str_canid_end = dt_CANFilter_STDDGV.Rows[i]["To CAN ID(hex)"].ToString();
							}
							for(int i=0; i<CAN1Param.CANFilter.EXTFIDNum; i++) {
								CAN1Param.CANFilter.arrEXTFrame[i].CANID_Start = Convert.ToUInt32(dt_CANFilter_EXTDGV.Rows[i]["From CAN ID(dec)"].ToString());
								CAN1Param.CANFilter.arrEXTFrame[i].CANID_End = Convert.ToUInt32(dt_CANFilter_EXTDGV.Rows[i]["To CAN ID(dec)"].ToString());
								CAN1Param.CANFilter.arrEXTFrame[i].str_canid_start = dt_CANFilter_EXTDGV.Rows[i]["From CAN ID(hex)"].ToString();
								CAN1Param.CANFilter.arrEXTFrame[i].str_canid_end = dt_CANFilter_EXTDGV.Rows[i]["To CAN ID(hex)"].ToString();
							}
							
							MessageBox.Show(String.Format("Set CAN1 filter settings successfully."), "Info.",MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						break;
					
					// Same steps as case 0, writing into CAN2Param instead.
					case 1:
						{
							CAN2Param.CANFilter = new CANFilter();

							if (chkRejectSTD.Checked) {
								CAN2Param.CANFilter.RejectRFS = 1;
							}
							else {
								CAN2Param.CANFilter.RejectRFS = 0;
							}

							if (chkRejectEXT.Checked) {
								CAN2Param.CANFilter.RejectRFE = 1;
							}
							else {
								CAN2Param.CANFilter.RejectRFE = 0;
							}

							CAN2Param.CANFilter.STDFIDNum = (ushort)dt_CANFilter_STDDGV.Rows.Count;
							CAN2Param.CANFilter.EXTFIDNum = (ushort)dt_CANFilter_EXTDGV.Rows.Count;

							for(int i=0; i<Global.CANFilterMaxNum_STD; i++) {
								CAN2Param.CANFilter.arrSTDFrame[i] = new CANFilterListFrame();
							}
							for(int i=0; i<Global.CANFilterMaxNum_EXT; i++) {
								CAN2Param.CANFilter.arrEXTFrame[i] = new CANFilterListFrame();
							}

							for(int i=0; i<CAN2Param.CANFilter.STDFIDNum; i++) {
								CAN2Param.CANFilter.arrSTDFrame[i].CANID_Start = Convert.ToUInt32(dt_CANFilter_STDDGV.Rows[i]["From CAN ID(dec)"].ToString());
								CAN2Param.CANFilter.arrSTDFrame[i].CANID_End = Convert.ToUInt32(dt_CANFilter_STDDGV.Rows[i]["To CAN ID(dec)"].ToString());
								CAN2Param.CANFilter.arrSTDFrame[i].str_canid_start = dt_CANFilter_STDDGV.Rows[i]["From CAN ID(hex)"].ToString();
								CAN2Param.CANFilter.arrSTDFrame[i].str_canid_end = dt_CANFilter_STDDGV.Rows[i]["To CAN ID(hex)"].ToString();
							}
							for(int i=0; i<CAN2Param.CANFilter.EXTFIDNum; i++) {
								CAN2Param.CANFilter.arrEXTFrame[i].CANID_Start = Convert.ToUInt32(dt_CANFilter_EXTDGV.Rows[i]["From CAN ID(dec)"].ToString());
								CAN2Param.CANFilter.arrEXTFrame[i].CANID_End = Convert.ToUInt32(dt_CANFilter_EXTDGV.Rows[i]["To CAN ID(dec)"].ToString());
								CAN2Param.CANFilter.arrEXTFrame[i].str_canid_start = dt_CANFilter_EXTDGV.Rows[i]["From CAN ID(hex)"].ToString();
								CAN2Param.CANFilter.arrEXTFrame[i].str_canid_end = dt_CANFilter_EXTDGV.Rows[i]["To CAN ID(hex)"].ToString();
							}
							
							MessageBox.Show(String.Format("Set CAN2 filter settings successfully."), "Info.",MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						break;
				}
	        }
	        catch(Exception ex) {
	            // Any exception ends the handler with its message shown, and no success message
	            // appears.
	            MessageBox.Show(ex.Message, "Error",MessageBoxButtons.OK, MessageBoxIcon.Error);
	        }
		}
		#endregion

		
		#region Mapping
		/// <summary>
		/// Rebuilds the mapping grid from the rules already stored for the chosen port. It replaces
		/// whatever rows the grid held before.
		/// </summary>
		private void cboCANPort_Map_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(cboCANPort_Map.SelectedIndex < 0) {
				return;
			}
			
			// The old grid columns are cleared before the new table is bound, so the grid
			// generates its columns again from the new schema.
			dgvCANRule_Map.Columns.Clear();
			dt_CANMapRule = new DataTable();
			
			// Holds the seven "source > destination" strings for the current rule and is
			// overwritten for each rule.
			string[] txt = new string[7];
			
			// Column order matters. Rows.Add below fills the columns by position, and the width
			// settings at the end address columns 0 to 7 by index.
			dt_CANMapRule.Columns.Add("No", typeof(UInt32));
			dt_CANMapRule.Columns.Add("C_Type", typeof(String));
			dt_CANMapRule.Columns.Add("F_Type", typeof(String));
			dt_CANMapRule.Columns.Add("Format", typeof(String));
			dt_CANMapRule.Columns.Add("DL", typeof(String));
			dt_CANMapRule.Columns.Add("BRS", typeof(String));
			dt_CANMapRule.Columns.Add("ID(hex)", typeof(String));
			dt_CANMapRule.Columns.Add("Data(hex)", typeof(String));
			// These six columns carry each rule's raw data string and the two values from
			// GetMsgMap_s1 and GetMsgMap_s2, for source and destination. They are not display
			// text.
			dt_CANMapRule.Columns.Add("SrcStrData", typeof(String));
			dt_CANMapRule.Columns.Add("SrcMsg_s1", typeof(UInt32));
			dt_CANMapRule.Columns.Add("SrcMsg_s2", typeof(UInt32));
			dt_CANMapRule.Columns.Add("DestStrData", typeof(String));
			dt_CANMapRule.Columns.Add("DestMsg_s1", typeof(UInt32));
			dt_CANMapRule.Columns.Add("DestMsg_s2", typeof(UInt32));
			
			switch (cboCANPort_Map.SelectedIndex)
			{
				case 0:		// one Mapping rule to CAN1
					{
						// Only bit 0 of Map_EnableMode drives the enable checkbox, and the other
						// bits are ignored here.
						if ((CAN1Param.CANRule.Map_EnableMode & 1) == 1) {
							chkCANEnable_Map.Checked = true;
						}
						else {
							chkCANEnable_Map.Checked = false;
						}

						// Each display cell reads "source > destination". A side shows "*" when
						// its enable bit for that field is clear. Bits 0 to 6 select id, rtr,
						// xtd, size, brs, fdf and data, as MapConfig writes them. For example, an
						// enable value of 0x21 shows only id and fdf.
						for(int i=0; i<CAN1Param.CANRule.Map_Number; i++) {
							txt[0] = String.Format("{0} > {1}",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Src.enable >> 5 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Src.fdf.ToString() : "*",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 5 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Dest.fdf.ToString() : "*");
							txt[1] = String.Format("{0} > {1}",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Src.enable >> 2 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Src.xtd.ToString() : "*",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 2 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Dest.xtd.ToString() : "*");
							txt[2] = String.Format("{0} > {1}",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Src.enable >> 1 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Src.rtr.ToString() : "*",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 1 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Dest.rtr.ToString() : "*");
							txt[3] = String.Format("{0} > {1}",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Src.enable >> 3 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Src.size.ToString() : "*",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 3 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Dest.size.ToString() : "*");
							txt[4] = String.Format("{0} > {1}",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Src.enable >> 4 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Src.brs.ToString() : "*",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 4 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Dest.brs.ToString() : "*");
							// The ID is shown as uppercase hex, so id
							// 427 appears as "1AB".
							txt[5] = String.Format("{0} > {1}",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Src.enable & 1) == 1) ? Convert.ToString(CAN1Param.CANRule.arrMap[i].CANMsg_Src.id, 16).ToUpper() : "*",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Dest.enable & 1) == 1) ? Convert.ToString(CAN1Param.CANRule.arrMap[i].CANMsg_Dest.id, 16).ToUpper() : "*");
							txt[6] = String.Format("{0} > {1}",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Src.enable >> 6 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Src.strdata : "*",
							                       ((CAN1Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 6 & 1) == 1) ? CAN1Param.CANRule.arrMap[i].CANMsg_Dest.strdata : "*");
							// The No column is the rule's position in arrMap, starting at 0, so
							// the third rule gets No 2.
							dt_CANMapRule.Rows.Add(i, txt[0], txt[1], txt[2], txt[3], txt[4], txt[5], txt[6],
							                       CAN1Param.CANRule.arrMap[i].CANMsg_Src.strdata,
							                       CAN1Param.CANRule.arrMap[i].CANMsg_Src.GetMsgMap_s1(),
							                       CAN1Param.CANRule.arrMap[i].CANMsg_Src.GetMsgMap_s2(),
							                       CAN1Param.CANRule.arrMap[i].CANMsg_Dest.strdata,
							                       CAN1Param.CANRule.arrMap[i].CANMsg_Dest.GetMsgMap_s1(),
							                       CAN1Param.CANRule.arrMap[i].CANMsg_Dest.GetMsgMap_s2());
						}
					}
					break;
					
				// Same layout as case 0, reading the rules stored in CAN2Param.
				case 1:		// one Mapping rule to CAN2
					{
						if ((CAN2Param.CANRule.Map_EnableMode & 1) == 1) {
							chkCANEnable_Map.Checked = true;
						}
						else {
							chkCANEnable_Map.Checked = false;
						}

						for(int i=0; i<CAN2Param.CANRule.Map_Number; i++) {
							txt[0] = String.Format("{0} > {1}",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Src.enable >> 5 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Src.fdf.ToString() : "*",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 5 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Dest.fdf.ToString() : "*");
							txt[1] = String.Format("{0} > {1}",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Src.enable >> 2 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Src.xtd.ToString() : "*",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 2 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Dest.xtd.ToString() : "*");
							txt[2] = String.Format("{0} > {1}",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Src.enable >> 1 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Src.rtr.ToString() : "*",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 1 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Dest.rtr.ToString() : "*");
							txt[3] = String.Format("{0} > {1}",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Src.enable >> 3 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Src.size.ToString() : "*",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 3 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Dest.size.ToString() : "*");
							txt[4] = String.Format("{0} > {1}",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Src.enable >> 4 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Src.brs.ToString() : "*",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 4 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Dest.brs.ToString() : "*");
							txt[5] = String.Format("{0} > {1}",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Src.enable & 1) == 1) ? Convert.ToString(CAN2Param.CANRule.arrMap[i].CANMsg_Src.id, 16).ToUpper() : "*",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Dest.enable & 1) == 1) ? Convert.ToString(CAN2Param.CANRule.arrMap[i].CANMsg_Dest.id, 16).ToUpper() : "*");
							txt[6] = String.Format("{0} > {1}",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Src.enable >> 6 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Src.strdata : "*",
							                       ((CAN2Param.CANRule.arrMap[i].CANMsg_Dest.enable >> 6 & 1) == 1) ? CAN2Param.CANRule.arrMap[i].CANMsg_Dest.strdata : "*");
							dt_CANMapRule.Rows.Add(i, txt[0], txt[1], txt[2], txt[3], txt[4], txt[5], txt[6],
							                       CAN2Param.CANRule.arrMap[i].CANMsg_Src.strdata,
							                       CAN2Param.CANRule.arrMap[i].CANMsg_Src.GetMsgMap_s1(),
							                       CAN2Param.CANRule.arrMap[i].CANMsg_Src.GetMsgMap_s2(),
							                       CAN2Param.CANRule.arrMap[i].CANMsg_Dest.strdata,
							                       CAN2Param.CANRule.arrMap[i].CANMsg_Dest.GetMsgMap_s1(),
							                       CAN2Param.CANRule.arrMap[i].CANMsg_Dest.GetMsgMap_s2());
						}
					}
					break;
			}
			
			// Setting Hidden on dv.Table changes the columns of dt_CANMapRule itself. The ToTable
			// copy keeps those column settings, so the grid generates only the eight display
			// columns. The grid is bound to that copy, which is why every later change to
			// dt_CANMapRule is followed by a rebind.
			DataView dv = new DataView(dt_CANMapRule);
            dv.Table.Columns["SrcStrData"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["SrcMsg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["SrcMsg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["DestStrData"].ColumnMapping = MappingType.Hidden;
			dv.Table.Columns["DestMsg_s1"].ColumnMapping = MappingType.Hidden;
			dv.Table.Columns["DestMsg_s2"].ColumnMapping = MappingType.Hidden;
			
			dgvCANRule_Map.DataSource = dv.ToTable();

            // Widths are set by column position, so adding or reordering columns in the table
            // schema shifts which column each width applies to.
            dgvCANRule_Map.Columns[0].MinimumWidth = 30;
            dgvCANRule_Map.Columns[0].FillWeight = 30;
            dgvCANRule_Map.Columns[0].Width = 30;

            dgvCANRule_Map.Columns[1].MinimumWidth = 60;
            dgvCANRule_Map.Columns[1].FillWeight = 60;
            dgvCANRule_Map.Columns[1].Width = 60;

            dgvCANRule_Map.Columns[2].MinimumWidth = 60;
            dgvCANRule_Map.Columns[2].FillWeight = 60;
            dgvCANRule_Map.Columns[2].Width = 60;

            dgvCANRule_Map.Columns[3].MinimumWidth = 70;
            dgvCANRule_Map.Columns[3].FillWeight = 70;
            dgvCANRule_Map.Columns[3].Width = 70;

            dgvCANRule_Map.Columns[4].MinimumWidth = 50;
            dgvCANRule_Map.Columns[4].FillWeight = 50;
            dgvCANRule_Map.Columns[4].Width = 50;

            dgvCANRule_Map.Columns[5].MinimumWidth = 50;
            dgvCANRule_Map.Columns[5].FillWeight = 50;
            dgvCANRule_Map.Columns[5].Width = 50;

            dgvCANRule_Map.Columns[6].MinimumWidth = 90;
            dgvCANRule_Map.Columns[6].FillWeight = 90;
            dgvCANRule_Map.Columns[6].Width = 90;

            dgvCANRule_Map.Columns[7].MinimumWidth = 100;
            dgvCANRule_Map.Columns[7].FillWeight = 100;
            dgvCANRule_Map.Columns[7].Width = 100;
		}

		/// <summary>
		/// Opens MapConfig to add one rule, as long as the grid has fewer rows than
		/// Global.CANRuleMaxNum_Map. The grid's row count is used as the rule count because every
		/// handler rebinds the grid to a copy of dt_CANMapRule.
		/// </summary>
		private void btnCANAdd_Map_Click(object sender, EventArgs e)
		{
			if(dgvCANRule_Map.Rows.Count < Global.CANRuleMaxNum_Map) {
				// Setting 0 here marks the dialog as an add. The field must be set before
				// ShowDialog.
				CANRule_TrigButton = 0;	// Add
				frmMapConfig = new MapConfig();
				frmMapConfig.Owner = this;
				DialogResult result = frmMapConfig.ShowDialog(this);

				// Only a Yes result rebinds the grid, and any other result leaves the displayed
				// rows unchanged.
				if(result == DialogResult.Yes) {
					DataView dv = new DataView(dt_CANMapRule);
			        dv.Table.Columns["SrcStrData"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["SrcMsg_s1"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["SrcMsg_s2"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["DestStrData"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["DestMsg_s1"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["DestMsg_s2"].ColumnMapping = MappingType.Hidden;
					dgvCANRule_Map.DataSource = dv.ToTable();
					// The last row of the rebuilt grid becomes current.
					dgvCANRule_Map.CurrentCell = dgvCANRule_Map.Rows[dgvCANRule_Map.Rows.Count-1].Cells[0];
				}
			}
			else {
				// At the limit, no dialog opens and only this message is shown.
				MessageBox.Show(String.Format("Maximum support {0} CAN mapping rules", Global.CANRuleMaxNum_Map), "Info.",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Opens MapConfig to change the rule in the current grid row. It does nothing while the
		/// grid is empty.
		/// </summary>
		private void btnCANModify_Map_Click(object sender, EventArgs e)
		{
			if(dgvCANRule_Map.Rows.Count > 0) {
				// The selected index is stored in a form field, not a local, before the dialog
				// opens. That index is also used afterwards to restore the selection.
				CANRule_SelRowIndex = dgvCANRule_Map.CurrentCell.RowIndex;
				if (CANRule_SelRowIndex >= 0) {
					CANRule_TrigButton = 1;	// Modify
					frmMapConfig = new MapConfig();
					frmMapConfig.Owner = this;
					DialogResult result = frmMapConfig.ShowDialog(this);
					if(result == DialogResult.Yes) {
						DataView dv = new DataView(dt_CANMapRule);
				        dv.Table.Columns["SrcStrData"].ColumnMapping = MappingType.Hidden;
				        dv.Table.Columns["SrcMsg_s1"].ColumnMapping = MappingType.Hidden;
				        dv.Table.Columns["SrcMsg_s2"].ColumnMapping = MappingType.Hidden;
				        dv.Table.Columns["DestStrData"].ColumnMapping = MappingType.Hidden;
						dv.Table.Columns["DestMsg_s1"].ColumnMapping = MappingType.Hidden;
						dv.Table.Columns["DestMsg_s2"].ColumnMapping = MappingType.Hidden;
						dgvCANRule_Map.DataSource = dv.ToTable();
						// After a Yes result, the same row position is selected again.
						dgvCANRule_Map.CurrentCell = dgvCANRule_Map.Rows[CANRule_SelRowIndex].Cells[0];
					}
				}
			}
		}

		/// <summary>
		/// Removes the current rule from dt_CANMapRule, renumbers the rest and rebinds the grid.
		/// The selection stays at the same position where possible.
		/// </summary>
		private void btnCANDelete_Map_Click(object sender, EventArgs e)
		{
			if(dgvCANRule_Map.Rows.Count > 0) {
				int _selectedRow = dgvCANRule_Map.CurrentCell.RowIndex;
				if (_selectedRow >= 0) {
					dt_CANMapRule.Rows.RemoveAt(_selectedRow);

					// After a removal, the No values are rewritten so they match the row positions
					// again. For example, deleting row 1 of 0,1,2,3 leaves 0,2,3, which becomes
					// 0,1,2.
					for (int i=0; i<dt_CANMapRule.Rows.Count; i++) {
						DataRow row = dt_CANMapRule.Rows[i];
						row.BeginEdit();
						row[0] = i;
						row.EndEdit();
					}

					DataView dv = new DataView(dt_CANMapRule);
			        dv.Table.Columns["SrcStrData"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["SrcMsg_s1"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["SrcMsg_s2"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["DestStrData"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["DestMsg_s1"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["DestMsg_s2"].ColumnMapping = MappingType.Hidden;
					dgvCANRule_Map.DataSource = dv.ToTable();

					// An empty table leaves no current row. Otherwise the same index is kept, or
					// the new last row if the deleted row was last. For example, deleting index 4
					// of five rows selects index 3.
					if (dt_CANMapRule.Rows.Count > 0) {
						if (_selectedRow < dt_CANMapRule.Rows.Count) {
							dgvCANRule_Map.CurrentCell = dgvCANRule_Map.Rows[_selectedRow].Cells[0];
						}
						else {
							dgvCANRule_Map.CurrentCell = dgvCANRule_Map.Rows[dt_CANMapRule.Rows.Count-1].Cells[0];
						}
					}
				}
			}
		}

		/// <summary>
		/// Replaces dt_CANMapRule with an empty table that has the same fourteen columns, and
		/// rebinds the grid. Only the table and grid are reset here; the rules stored in CAN1Param
		/// and CAN2Param are not changed.
		/// </summary>
		private void btnCANClear_Map_Click(object sender, EventArgs e)
		{
			dgvCANRule_Map.Columns.Clear();
			dt_CANMapRule = new DataTable();
		
			dt_CANMapRule.Columns.Add("No", typeof(UInt32));
			dt_CANMapRule.Columns.Add("C_Type", typeof(String));
			dt_CANMapRule.Columns.Add("F_Type", typeof(String));
			dt_CANMapRule.Columns.Add("Format", typeof(String));
			dt_CANMapRule.Columns.Add("DL", typeof(String));
			dt_CANMapRule.Columns.Add("BRS", typeof(String));
			dt_CANMapRule.Columns.Add("ID(hex)", typeof(String));
			dt_CANMapRule.Columns.Add("Data(hex)", typeof(String));
			dt_CANMapRule.Columns.Add("SrcStrData", typeof(String));
			dt_CANMapRule.Columns.Add("SrcMsg_s1", typeof(UInt32));
			dt_CANMapRule.Columns.Add("SrcMsg_s2", typeof(UInt32));
			dt_CANMapRule.Columns.Add("DestStrData", typeof(String));
			dt_CANMapRule.Columns.Add("DestMsg_s1", typeof(UInt32));
			dt_CANMapRule.Columns.Add("DestMsg_s2", typeof(UInt32));
			
			DataView dv = new DataView(dt_CANMapRule);
	        dv.Table.Columns["SrcStrData"].ColumnMapping = MappingType.Hidden;
	        dv.Table.Columns["SrcMsg_s1"].ColumnMapping = MappingType.Hidden;
	        dv.Table.Columns["SrcMsg_s2"].ColumnMapping = MappingType.Hidden;
	        dv.Table.Columns["DestStrData"].ColumnMapping = MappingType.Hidden;
			dv.Table.Columns["DestMsg_s1"].ColumnMapping = MappingType.Hidden;
			dv.Table.Columns["DestMsg_s2"].ColumnMapping = MappingType.Hidden;
			
			dgvCANRule_Map.DataSource = dv.ToTable();

            // The widths must be applied again because Columns.Clear dropped the earlier grid
            // columns.
            dgvCANRule_Map.Columns[0].MinimumWidth = 30;
            dgvCANRule_Map.Columns[0].FillWeight = 30;
            dgvCANRule_Map.Columns[0].Width = 30;

            dgvCANRule_Map.Columns[1].MinimumWidth = 60;
            dgvCANRule_Map.Columns[1].FillWeight = 60;
            dgvCANRule_Map.Columns[1].Width = 60;

            dgvCANRule_Map.Columns[2].MinimumWidth = 60;
            dgvCANRule_Map.Columns[2].FillWeight = 60;
            dgvCANRule_Map.Columns[2].Width = 60;

            dgvCANRule_Map.Columns[3].MinimumWidth = 70;
            dgvCANRule_Map.Columns[3].FillWeight = 70;
            dgvCANRule_Map.Columns[3].Width = 70;

            dgvCANRule_Map.Columns[4].MinimumWidth = 50;
            dgvCANRule_Map.Columns[4].FillWeight = 50;
            dgvCANRule_Map.Columns[4].Width = 50;

            dgvCANRule_Map.Columns[5].MinimumWidth = 50;
            dgvCANRule_Map.Columns[5].FillWeight = 50;
            dgvCANRule_Map.Columns[5].Width = 50;

            dgvCANRule_Map.Columns[6].MinimumWidth = 90;
            dgvCANRule_Map.Columns[6].FillWeight = 90;
            dgvCANRule_Map.Columns[6].Width = 90;

            dgvCANRule_Map.Columns[7].MinimumWidth = 100;
            dgvCANRule_Map.Columns[7].FillWeight = 100;
            dgvCANRule_Map.Columns[7].Width = 100;
		}

		/// <summary>
		/// Moves the current rule one place up by swapping it with the row above. This needs at
		/// least two rows and a selection below the first row.
		/// </summary>
		private void btnUp_Map_Click(object sender, EventArgs e)
		{
			if(dgvCANRule_Map.Rows.Count > 1) {
				int _selectedRow = dgvCANRule_Map.CurrentCell.RowIndex;
				int _upRow = _selectedRow-1;
				
				if(_selectedRow > 0) {
					DataRow selectRow = dt_CANMapRule.Rows[_selectedRow];
					DataRow upRow = dt_CANMapRule.Rows[_upRow];
					selectRow.BeginEdit();
					upRow.BeginEdit();
					// The two No values are swapped first so numbering stays in position order.
					// The text is converted back to UInt32 by the column's type. For example, rows
					// 2 and 1 become No 1 and No 2.
					String selectIndex = selectRow[0].ToString();
					String upIndex = upRow[0].ToString();
					selectRow[0] = upIndex;
					upRow[0] = selectIndex;
					selectRow.EndEdit();
					upRow.EndEdit();

					// Both rows' values are copied into new rows before the originals are removed,
					// and only the new rows are inserted.
					DataRow newSelectRow = dt_CANMapRule.NewRow();
					DataRow newUpRow = dt_CANMapRule.NewRow();
					newSelectRow.ItemArray = selectRow.ItemArray;
					newUpRow.ItemArray = upRow.ItemArray;
					dt_CANMapRule.Rows.Remove(selectRow);
					dt_CANMapRule.Rows.Remove(upRow);
					// Inserting at _upRow before _selectedRow puts each copy at its swapped
					// position. After both removals, index _upRow is free and _selectedRow then
					// follows it.
					dt_CANMapRule.Rows.InsertAt(newSelectRow, _upRow);
					dt_CANMapRule.Rows.InsertAt(newUpRow, _selectedRow);

					DataView dv = new DataView(dt_CANMapRule);
			        dv.Table.Columns["SrcStrData"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["SrcMsg_s1"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["SrcMsg_s2"].ColumnMapping = MappingType.Hidden;
			        dv.Table.Columns["DestStrData"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["DestMsg_s1"].ColumnMapping = MappingType.Hidden;
					dv.Table.Columns["DestMsg_s2"].ColumnMapping = MappingType.Hidden;
					dgvCANRule_Map.DataSource = dv.ToTable();
					// The selection follows the moved rule to its new, higher position.
					dgvCANRule_Map.CurrentCell = dgvCANRule_Map.Rows[_upRow].Cells[0];
				}
			}
		}
		#endregion
	}
}
