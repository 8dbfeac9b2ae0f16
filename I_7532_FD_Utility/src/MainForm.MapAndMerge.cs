/*
 * Manages the CAN mapping and merging rule grids for two ports: it moves a mapping rule down,
 * writes the mapping table into the chosen port's parameters, loads merge rules from that port's
 * parameters, and adds, modifies or deletes merge rules through a MergeConfig dialog. The rules
 * live in the form's dt_CANMapRule and dt_CANMergeRule tables. The grids are bound to ToTable
 * copies of those tables, so handlers change the table and then rebind. Row indexes taken from a
 * grid are used directly on its table because the copy keeps the same row order. Port combo index
 * 0 selects CAN1Param and index 1 selects CAN2Param.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace I_7532_FD_Utility
{
    ///
    /// [declaration]
    /// 
    partial class MainForm : Form
    {
        #region [variable declaration]
        #endregion /// [variable declaration]

        #region [Event Handler]
        /// <summary>
        /// Moves the selected mapping rule one place down in dt_CANMapRule and rebinds the grid.
        /// The last row cannot move, because its next index equals the row count and the inner
        /// check skips it.
        /// </summary>
        private void btnDown_Map_Click(object sender, EventArgs e)
        {
            // With fewer than two rows there is no row to swap with.
            if (dgvCANRule_Map.Rows.Count > 1)
            {
                int iStartIndex = dgvCANRule_Map.CurrentCell.RowIndex;
                int iEndIndex = iStartIndex + 1;
                if (iEndIndex < dgvCANRule_Map.Rows.Count)
                {
                    DataRow startRow = dt_CANMapRule.Rows[iStartIndex];
                    DataRow endRow = dt_CANMapRule.Rows[iEndIndex];
                    startRow.BeginEdit();
                    endRow.BeginEdit();

                    // Swaps the first-column values so the numbering stays in row order after the
                    // move. For rows numbered 0 and 1 at indexes 0 and 1, the row moved down ends
                    // up with 1 and the row moved up ends up with 0.
                    string s1 = startRow[0].ToString();
                    string s2 = endRow[0].ToString();
                    startRow[0] = s2;
                    endRow[0] = s1;

                    startRow.EndEdit();
                    endRow.EndEdit();

                    // The contents of both rows are copied into new rows first, since both
                    // originals are removed from the table next.
                    DataRow temp1 = dt_CANMapRule.NewRow();
                    DataRow temp2 = dt_CANMapRule.NewRow();
                    temp1.ItemArray = startRow.ItemArray;
                    temp2.ItemArray = endRow.ItemArray;

                    // Trace with rows A, B, C and start index 0: removing A and B leaves [C];
                    // inserting B's copy at 0 gives [B, C]; inserting A's copy at 1 gives [B, A,
                    // C]. The second insert uses iEndIndex because the first insert has already
                    // pushed C down one place.
                    dt_CANMapRule.Rows.Remove(startRow);
                    dt_CANMapRule.Rows.Remove(endRow);
                    dt_CANMapRule.Rows.InsertAt(temp2, iStartIndex);
                    dt_CANMapRule.Rows.InsertAt(temp1, iEndIndex);

                    // dv.Table is dt_CANMapRule itself, so these Hidden mappings change the source
                    // table's columns and not just the view. The six raw message columns marked
                    // here are the ones btnCANConfirm_Map_Click reads back by name.
                    DataView dv = new DataView(dt_CANMapRule);
                    dv.Table.Columns["SrcStrData"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["SrcMsg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["SrcMsg_s2"].ColumnMapping = MappingType.Hidden;

                    dv.Table.Columns["DestStrData"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["DestMsg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["DestMsg_s2"].ColumnMapping = MappingType.Hidden;

                    // The grid gets a new table from ToTable, so cell edits made in the grid do
                    // not reach dt_CANMapRule; later reads use the table.
                    dgvCANRule_Map.DataSource = dv.ToTable();
                    // Keeps the selection on the moved rule, so pressing the button again moves
                    // the same rule down another place.
                    dgvCANRule_Map.CurrentCell = dgvCANRule_Map.Rows[iEndIndex].Cells[0];
                }
            }
        }

        /* From DataGridView to Parameter */
        private void btnCANConfirm_Map_Click(object sender, EventArgs e)
        {
            // Copies every row of dt_CANMapRule, not the grid copy, into the parameter object of
            // the port chosen in cboCANPort_Map. Nothing happens until a port is selected.
            if (cboCANPort_Map.SelectedIndex < 0) return;

            // Any conversion or indexing failure in either case jumps to the catch, which reports
            // it in place of the success box.
            try
            {
                // Index 0 writes CAN1Param and index 1 writes CAN2Param; any other index passes
                // through the switch with no change and no message.
                switch (cboCANPort_Map.SelectedIndex)
                {
                    case 0: //CAN1
                        // The checkbox alone sets the stored mode. It is written before the rules,
                        // so it changes even if a later row fails to convert.
                        if (chkCANEnable_Map.Checked)
                            CAN1Param.CANRule.Map_EnableMode = (int)CANRuleEnableMode.Enable;
                        else
                            CAN1Param.CANRule.Map_EnableMode = (int)CANRuleEnableMode.Disable;

                        // Map_Number is set to the full row count before any row is converted, and
                        // Convert.ToUInt16 throws OverflowException above 65535. If a row fails,
                        // Map_Number and the entries before that row stay as written.
                        CAN1Param.CANRule.Map_Number = Convert.ToUInt16(dt_CANMapRule.Rows.Count);
                        for (int i = 0; i < CAN1Param.CANRule.Map_Number; i++)
                        {
                            // Each hidden column is read by name as text; a DBNull cell gives an
                            // empty string here.
                            string SrcMsg_s1_text = dt_CANMapRule.Rows[i]["SrcMsg_s1"].ToString();
                            string SrcMsg_s2_text = dt_CANMapRule.Rows[i]["SrcMsg_s2"].ToString();
                            string SrcStrData_text = dt_CANMapRule.Rows[i]["SrcStrData"].ToString();
                            string DestMsg_s1_text = dt_CANMapRule.Rows[i]["DestMsg_s1"].ToString();
                            string DestMsg_s2_text = dt_CANMapRule.Rows[i]["DestMsg_s2"].ToString();
                            string DestStrData_text = dt_CANMapRule.Rows[i]["DestStrData"].ToString();

                            // Convert.ToUInt32 throws FormatException on empty or non-numeric
                            // text, and OverflowException on negative values or values above
                            // 4294967295. One bad row therefore stops the loop.
                            uint SrcMapMsg_s1 = Convert.ToUInt32(SrcMsg_s1_text);
                            uint SrcMapMsg_s2 = Convert.ToUInt32(SrcMsg_s2_text);
                            var SrcMapMsg = new MapRule_CANMsg(SrcMapMsg_s1, SrcMapMsg_s2, SrcStrData_text);

                            uint DestMapMsg_s1 = Convert.ToUInt32(DestMsg_s1_text);
                            uint DestMapMsg_s2 = Convert.ToUInt32(DestMsg_s2_text);
                            var DestMapMsg = new MapRule_CANMsg(DestMapMsg_s1, DestMapMsg_s2, DestStrData_text);

                            // arrMap must hold at least Map_Number entries; an index past its end
                            // throws IndexOutOfRangeException, which the catch reports. Each slot
                            // gets a new CANRule_Map built from the source and destination
                            // messages of that row.
                            CAN1Param.CANRule.arrMap[i] = new CANRule_Map(SrcMapMsg, DestMapMsg);
                        }

                        MessageBox.Show("Set CAN1 mapping rules successfully.",
                            "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;

                    // Same steps as the CAN1 case, written into CAN2Param; a change to one case
                    // needs the same change in the other.
                    case 1: //CAN2
                        if (chkCANEnable_Map.Checked)
                            CAN2Param.CANRule.Map_EnableMode = (int)CANRuleEnableMode.Enable;
                        else
                            CAN2Param.CANRule.Map_EnableMode = (int)CANRuleEnableMode.Disable;

                        CAN2Param.CANRule.Map_Number = Convert.ToUInt16(dt_CANMapRule.Rows.Count);
                        for (int i = 0; i < CAN2Param.CANRule.Map_Number; i++)
                        {
                            string SrcMsg_s1_text = dt_CANMapRule.Rows[i]["SrcMsg_s1"].ToString();
                            string SrcMsg_s2_text = dt_CANMapRule.Rows[i]["SrcMsg_s2"].ToString();
                            string SrcStrData_text = dt_CANMapRule.Rows[i]["SrcStrData"].ToString();
                            string DestMsg_s1_text = dt_CANMapRule.Rows[i]["DestMsg_s1"].ToString();
                            string DestMsg_s2_text = dt_CANMapRule.Rows[i]["DestMsg_s2"].ToString();
                            string DestStrData_text = dt_CANMapRule.Rows[i]["DestStrData"].ToString();

                            uint SrcMapMsg_s1 = Convert.ToUInt32(SrcMsg_s1_text);
                            uint SrcMapMsg_s2 = Convert.ToUInt32(SrcMsg_s2_text);
                            var SrcMapMsg = new MapRule_CANMsg(SrcMapMsg_s1, SrcMapMsg_s2, SrcStrData_text);

                            uint DestMapMsg_s1 = Convert.ToUInt32(DestMsg_s1_text);
                            uint DestMapMsg_s2 = Convert.ToUInt32(DestMsg_s2_text);
                            var DestMapMsg = new MapRule_CANMsg(DestMapMsg_s1, DestMapMsg_s2, DestStrData_text);

                            CAN2Param.CANRule.arrMap[i] = new CANRule_Map(SrcMapMsg, DestMapMsg);
                        }

                        MessageBox.Show("Set CAN2 mapping rules successfully.",
                            "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        break;
                }
                
            }
            catch (Exception ex)
            {
                // The exception message is the only feedback; a non-numeric cell, for example,
                // shows the FormatException text.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }				
        }

        /// <summary>
        /// Rebuilds dt_CANMergeRule from the selected port's parameters each time the merge port
        /// changes. Because a new table replaces the old one, merge rules added since the last load
        /// for the other port are dropped from the table.
        /// </summary>
        private void cboCANPort_Merge_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCANPort_Merge.SelectedIndex < 0) return;

            // Clearing the grid's columns first removes the columns generated for the previous
            // table before the new binding.
            dgvCANRule_Merge.Columns.Clear();
            dt_CANMergeRule = new DataTable();
            // Holds the seven display strings for one rule. Each element is reassigned for every
            // row, and each added row keeps the strings it was given.
            string[] MsgProperty = new string[7];
            // Column order matters. The first eight columns are the visible fields, which are
            // sized by position at the end of this method. CANMsgNum and the eighteen s1/s2
            // columns follow and are hidden. Rows.Add below passes its values in exactly this
            // order.
            dt_CANMergeRule.Columns.Add("No", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C_Type", System.Type.GetType("System.String"));
            dt_CANMergeRule.Columns.Add("F_Type", System.Type.GetType("System.String"));
            dt_CANMergeRule.Columns.Add("Format", System.Type.GetType("System.String"));
            dt_CANMergeRule.Columns.Add("DL", System.Type.GetType("System.String"));
            dt_CANMergeRule.Columns.Add("BRS", System.Type.GetType("System.String"));
            dt_CANMergeRule.Columns.Add("ID(hex)", System.Type.GetType("System.String"));
            dt_CANMergeRule.Columns.Add("Stuff(hex)", System.Type.GetType("System.String"));
            dt_CANMergeRule.Columns.Add("CANMsgNum", System.Type.GetType("System.Byte"));
            dt_CANMergeRule.Columns.Add("C0Msg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C0Msg_s2", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C1Msg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C1Msg_s2", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C2Msg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C2Msg_s2", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C3Msg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C3Msg_s2", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C4Msg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C4Msg_s2", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C5Msg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C5Msg_s2", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C6Msg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C6Msg_s2", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C7Msg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("C7Msg_s2", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("FDMsg_s1", System.Type.GetType("System.UInt32"));
            dt_CANMergeRule.Columns.Add("FDMsg_s2", System.Type.GetType("System.UInt32"));

            switch (cboCANPort_Merge.SelectedIndex)
            {
                case 0://CAN1
                    // The checkbox is ticked only when all bits of the Enable value are set in
                    // Merge_EnableMode; other set bits do not change the result.
                    if ((CAN1Param.CANRule.Merge_EnableMode & (int)CANRuleEnableMode.Enable) == (int)CANRuleEnableMode.Enable ){
                        chkCANEnable_Merge.Checked = true;
                    }
                    else {
                        chkCANEnable_Merge.Checked = false;
                    }
                    // Only the first Merge_Number entries of arrMerge are shown. No is the array
                    // index, so rows are numbered from 0.
                    for (int i = 0; i < CAN1Param.CANRule.Merge_Number; i++)
                    {
                        // Display text comes from the CANFDMsg_t flags. fdf, xtd and rtr each map
                        // zero to the first label and any other value to the second; for example,
                        // fdf 0 gives "CAN" and fdf 1 gives "CANFD". size and brs are shown as
                        // plain numbers.
                        MsgProperty[0] = string.Format("{0}", (CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.fdf == 0 ? "CAN" : "CANFD"));
                        MsgProperty[1] = string.Format("{0}", (CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.xtd == 0 ? "STD" : "EXT"));
                        MsgProperty[2] = string.Format("{0}", (CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.rtr == 0 ? "Data" : "RTR"));
                        MsgProperty[3] = string.Format("{0}", CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.size);
                        MsgProperty[4] = string.Format("{0}", CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.brs);
                        // ID is shown in uppercase hex without padding, and Stuff in uppercase hex
                        // padded to two digits: id 419 gives "1A3" and stuff 5 gives "05".
                        MsgProperty[5] = string.Format("{0}", Convert.ToString(CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.id, 16).ToUpper());
                        MsgProperty[6] = string.Format("{0}", Convert.ToString(CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.stuff, 16).ToUpper().PadLeft(2, '0'));
                        // All eight CANMsg_t slots are stored whatever CANMsgNum holds, each as
                        // the pair from GetMsgMerge_s1 and GetMsgMerge_s2, followed by the pair
                        // for CANFDMsg_t. The argument order must match the column order above.
                        dt_CANMergeRule.Rows.Add(
                            i, MsgProperty[0], MsgProperty[1], MsgProperty[2], MsgProperty[3], MsgProperty[4], MsgProperty[5], MsgProperty[6],
                            CAN1Param.CANRule.arrMerge[i].CANMsgNum,
                            CAN1Param.CANRule.arrMerge[i].CANMsg_t[0].GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANMsg_t[0].GetMsgMerge_s2(),
                            CAN1Param.CANRule.arrMerge[i].CANMsg_t[1].GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANMsg_t[1].GetMsgMerge_s2(),
                            CAN1Param.CANRule.arrMerge[i].CANMsg_t[2].GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANMsg_t[2].GetMsgMerge_s2(),
                            CAN1Param.CANRule.arrMerge[i].CANMsg_t[3].GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANMsg_t[3].GetMsgMerge_s2(),
                            CAN1Param.CANRule.arrMerge[i].CANMsg_t[4].GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANMsg_t[4].GetMsgMerge_s2(),
                            CAN1Param.CANRule.arrMerge[i].CANMsg_t[5].GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANMsg_t[5].GetMsgMerge_s2(),
                            CAN1Param.CANRule.arrMerge[i].CANMsg_t[6].GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANMsg_t[6].GetMsgMerge_s2(),
                            CAN1Param.CANRule.arrMerge[i].CANMsg_t[7].GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANMsg_t[7].GetMsgMerge_s2(),
                            CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.GetMsgMerge_s1(), CAN1Param.CANRule.arrMerge[i].CANFDMsg_t.GetMsgMerge_s2());
                    }
                    break;

                // Same as the CAN1 case but reads CAN2Param.
                case 1://CAN2
                    if ((CAN2Param.CANRule.Merge_EnableMode & (int)CANRuleEnableMode.Enable) == (int)CANRuleEnableMode.Enable)
                    {
                        chkCANEnable_Merge.Checked = true;
                    }
                    else
                    {
                        chkCANEnable_Merge.Checked = false;
                    }
                    for (int i = 0; i < CAN2Param.CANRule.Merge_Number; i++)
                    {
                        MsgProperty[0] = string.Format("{0}", (CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.fdf == 0 ? "CAN" : "CANFD"));
                        MsgProperty[1] = string.Format("{0}", (CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.xtd == 0 ? "STD" : "EXT"));
                        MsgProperty[2] = string.Format("{0}", (CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.rtr == 0 ? "Data" : "RTR"));
                        MsgProperty[3] = string.Format("{0}", CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.size);
                        MsgProperty[4] = string.Format("{0}", CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.brs);
                        MsgProperty[5] = string.Format("{0}", Convert.ToString(CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.id, 16).ToUpper());
                        MsgProperty[6] = string.Format("{0}", Convert.ToString(CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.stuff, 16).ToUpper().PadLeft(2, '0'));
                        dt_CANMergeRule.Rows.Add(
                            i, MsgProperty[0], MsgProperty[1], MsgProperty[2], MsgProperty[3], MsgProperty[4], MsgProperty[5], MsgProperty[6],
                            CAN2Param.CANRule.arrMerge[i].CANMsgNum,
                            CAN2Param.CANRule.arrMerge[i].CANMsg_t[0].GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANMsg_t[0].GetMsgMerge_s2(),
                            CAN2Param.CANRule.arrMerge[i].CANMsg_t[1].GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANMsg_t[1].GetMsgMerge_s2(),
                            CAN2Param.CANRule.arrMerge[i].CANMsg_t[2].GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANMsg_t[2].GetMsgMerge_s2(),
                            CAN2Param.CANRule.arrMerge[i].CANMsg_t[3].GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANMsg_t[3].GetMsgMerge_s2(),
                            CAN2Param.CANRule.arrMerge[i].CANMsg_t[4].GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANMsg_t[4].GetMsgMerge_s2(),
                            CAN2Param.CANRule.arrMerge[i].CANMsg_t[5].GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANMsg_t[5].GetMsgMerge_s2(),
                            CAN2Param.CANRule.arrMerge[i].CANMsg_t[6].GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANMsg_t[6].GetMsgMerge_s2(),
                            CAN2Param.CANRule.arrMerge[i].CANMsg_t[7].GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANMsg_t[7].GetMsgMerge_s2(),
                            CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.GetMsgMerge_s1(), CAN2Param.CANRule.arrMerge[i].CANFDMsg_t.GetMsgMerge_s2());
                    }
                    break;
            }
            // Marks CANMsgNum and the eighteen s1/s2 columns Hidden on dt_CANMergeRule itself.
            // When neither port case matched, the table is still bound, with no rows.
            DataView dv = new DataView(dt_CANMergeRule);
            dv.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
            dv.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;
            // Binds a ToTable copy, so the merge grid and dt_CANMergeRule are separate tables; the
            // Add, Modify and Delete handlers below change the table and rebind.
            dgvCANRule_Merge.DataSource = dv.ToTable();
            
            // The first eight grid columns are sized by position, which relies on the table's
            // visible columns coming first; each column gets the same minimum width, fill weight
            // and width.
            dgvCANRule_Merge.Columns[0].MinimumWidth = 30; dgvCANRule_Merge.Columns[0].FillWeight = 30;dgvCANRule_Merge.Columns[0].Width = 30;//No
            dgvCANRule_Merge.Columns[1].MinimumWidth = 60; dgvCANRule_Merge.Columns[1].FillWeight = 60;dgvCANRule_Merge.Columns[1].Width = 60;//C_Type
            dgvCANRule_Merge.Columns[2].MinimumWidth = 60; dgvCANRule_Merge.Columns[2].FillWeight = 60;dgvCANRule_Merge.Columns[2].Width = 60;//F_Type
            dgvCANRule_Merge.Columns[3].MinimumWidth = 70; dgvCANRule_Merge.Columns[3].FillWeight = 70;dgvCANRule_Merge.Columns[3].Width = 70;//Format
            dgvCANRule_Merge.Columns[4].MinimumWidth = 50; dgvCANRule_Merge.Columns[4].FillWeight = 50;dgvCANRule_Merge.Columns[4].Width = 50;//DL
            dgvCANRule_Merge.Columns[5].MinimumWidth = 50; dgvCANRule_Merge.Columns[5].FillWeight = 50;dgvCANRule_Merge.Columns[5].Width = 50;//BRS
            dgvCANRule_Merge.Columns[6].MinimumWidth = 90; dgvCANRule_Merge.Columns[6].FillWeight = 90;dgvCANRule_Merge.Columns[6].Width = 90;//ID
            dgvCANRule_Merge.Columns[7].MinimumWidth =100; dgvCANRule_Merge.Columns[7].FillWeight =100;dgvCANRule_Merge.Columns[7].Width =100;//Stuff
        }

        /// <summary>
        /// Opens the MergeConfig dialog in add mode while the grid has fewer than
        /// Global.CANRuleMaxNum_Merge rows, and otherwise shows the limit. This handler adds no row
        /// itself: on a Yes result it only rebinds, so the new rule is expected to be in
        /// dt_CANMergeRule by then.
        /// </summary>
        private void btnCANAdd_Merge_Click(object sender, EventArgs e)
        {
            // The limit is checked on the grid's row count, which matches the table's because the
            // grid shows a copy of it.
            if (dgvCANRule_Merge.Rows.Count < Global.CANRuleMaxNum_Merge)
            {
                // Set to 0 here and to 1 in btnCANModify_Merge_Click before the dialog opens, so
                // the value tells the two callers apart.
                CANRule_TrigButton = 0;
                // A new dialog instance is created on each click and kept in the frmMergeConfig
                // field, with this form as its owner.
                frmMergeConfig = new MergeConfig();
                frmMergeConfig.Owner = this;
                DialogResult Result = frmMergeConfig.ShowDialog(this);    // this 則frmMergeConfig與form1呈yes no之相依性；Application.Run(new MergeConfig())則呈不相依性

                // Only DialogResult.Yes refreshes the grid; any other result leaves the grid as it
                // was.
                if (Result == DialogResult.Yes) //Press OK Button on Dialog Form
                {                    
                    DataView dv = new DataView(dt_CANMergeRule);
                    dv.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

                    dgvCANRule_Merge.DataSource = dv.ToTable();
                    
                    // Selects the last row, where an added rule ends up. The index is -1 if the
                    // table is still empty, so a row has to exist when Yes is returned.
                    dgvCANRule_Merge.CurrentCell = dgvCANRule_Merge.Rows[dgvCANRule_Merge.Rows.Count - 1].Cells[0];
                }
            }
            else
            {
                MessageBox.Show(string.Format("Maximum support {0} CAN merging rules", Global.CANRuleMaxNum_Merge),
                    "Info.",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
            }
            return;
        }

        /// <summary>
        /// Opens MergeConfig in modify mode for the selected row and, on Yes, rebinds the grid and
        /// reselects that row.
        /// </summary>
        private void btnCANModify_Merge_Click(object sender, EventArgs e)
        {
            if (dgvCANRule_Merge.Rows.Count > 0)
            {
                // The selected index is stored in the CANRule_SelRowIndex field before the dialog
                // opens, so it is set while the dialog is shown and is reused afterwards to
                // reselect the row.
                CANRule_SelRowIndex = dgvCANRule_Merge.CurrentCell.RowIndex;

                if (CANRule_SelRowIndex >= 0)
                {
                    CANRule_TrigButton = 1;
                    frmMergeConfig = new MergeConfig();
                    frmMergeConfig.Owner = this;
                    DialogResult Result = frmMergeConfig.ShowDialog(this);    // this 則frmMergeConfig與form1呈yes no之相依性；Application.Run(new MergeConfig())則呈不相依性

                    if (Result == DialogResult.Yes) //Press OK Button on Dialog Form
                    {
                        DataView dv = new DataView(dt_CANMergeRule);
                        dv.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                        dv.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

                        dgvCANRule_Merge.DataSource = dv.ToTable();

                        // Reselects the edited row by the stored index, which needs the table to
                        // still have a row at that index.
                        dgvCANRule_Merge.CurrentCell = dgvCANRule_Merge.Rows[CANRule_SelRowIndex].Cells[0];
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected merge rule from dt_CANMergeRule, renumbers the remaining rules,
        /// rebinds, and moves the selection to a nearby row.
        /// </summary>
        private void btnCANDelete_Merge_Click(object sender, EventArgs e)
        {
            if (dgvCANRule_Merge.Rows.Count > 0)
            {
                int iStartIndex = dgvCANRule_Merge.CurrentCell.RowIndex;

                if (iStartIndex >= 0)
                {
                    // Removes the row by the grid's index, which is valid because the grid copy
                    // keeps the table's order.
                    dt_CANMergeRule.Rows.RemoveAt(iStartIndex);
                    //ReSet No index
                    for (int i = 0; i < dt_CANMergeRule.Rows.Count; i++)
                    {
                        // Rewrites the first column so the numbers run 0 to n-1 without gaps:
                        // deleting row 1 of rows 0, 1, 2, 3 leaves 0, 2, 3, which become 0, 1, 2.
                        DataRow startRow = dt_CANMergeRule.Rows[i];
                        startRow.BeginEdit();
                        startRow[0] = i;
                        startRow.EndEdit();
                    }
                    // Marks the same columns Hidden as when the table was built, before binding a
                    // fresh copy.
                    DataView dv = new DataView(dt_CANMergeRule);
                    dv.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                    dv.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

                    dgvCANRule_Merge.DataSource = dv.ToTable();

                    // With rows left, the selection goes to the row now at the deleted index,
                    // which is the one that followed it; if the last row was deleted, it goes to
                    // the new last row. For example, deleting index 3 of 4 rows leaves 3 rows and
                    // selects index 2. With no rows left, no cell is selected.
                    if (dt_CANMergeRule.Rows.Count > 0)
                    {
                        if (iStartIndex < dt_CANMergeRule.Rows.Count)
                        {
                            dgvCANRule_Merge.CurrentCell = dgvCANRule_Merge.Rows[iStartIndex].Cells[0];
                        }
                        else
                        {
                            dgvCANRule_Merge.CurrentCell = dgvCANRule_Merge.Rows[dt_CANMergeRule.Rows.Count - 1].Cells[0];
                        }
                    }
                }
            }
        }
        #endregion [Event Handler]
    }
}
