/*
 * Keeps the CAN merge and split rule lists that back two DataGridViews, and moves rules between
 * those lists and the per-port rule objects CAN1Param.CANRule and CAN2Param.CANRule. Each list
 * lives in a form-level DataTable (dt_CANMergeRule or dt_CANSplitRule), which holds display
 * columns plus per-message columns marked Hidden. The grid is bound to a fresh copy made by
 * DataView.ToTable, so every change is made to the DataTable first and then the grid is rebound.
 * On the merge page, clearing starts an empty table, up/down swap neighbouring rows together with
 * their No values, and confirm turns every row's hidden columns into CANRule_Merge entries for the
 * chosen port. On the split page, choosing a port loads that port's stored split rules into the
 * table and turns their flag fields into text labels. Combo index 0 selects CAN1Param and index 1
 * selects CAN2Param in every handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;    

using I_7532_FD_Utility;

namespace I_7532_FD_Utility
{
    public partial class MainForm : Form
    {
        #region "Merge TAB Page"
        /// <summary>
        /// Resets the merge rule list to an empty table with the fixed column layout that the
        /// up/down and confirm handlers read by position and by name, then rebinds the grid and
        /// sets the widths of its visible columns.
        /// </summary>
        private void btnCANClear_Merge_Click(object sender, EventArgs e)
        {
            // Drops the columns of the previous binding so that the grid's columns come only from
            // the table bound below, which keeps the index-based width settings aligned.
            dgvCANRule_Merge.Columns.Clear();


            // The new table replaces the old one, so all merge rules shown before are discarded
            // and the table starts with zero rows.
            dt_CANMergeRule = new DataTable();

            // Add column header to DataTable, the DataGridView will be auto-generated.
            dt_CANMergeRule.Columns.Add("No", typeof(UInt32));
            // Columns 1 to 7 hold display text for the rule; confirm does not read them, it reads
            // only the hidden numeric columns added after them.
            dt_CANMergeRule.Columns.Add("C_Type", typeof(string));
            dt_CANMergeRule.Columns.Add("F_Type", typeof(string));
            dt_CANMergeRule.Columns.Add("Format", typeof(string));
            dt_CANMergeRule.Columns.Add("DL", typeof(string));
            dt_CANMergeRule.Columns.Add("BRS", typeof(string));
            dt_CANMergeRule.Columns.Add("ID(hex)", typeof(string));
            dt_CANMergeRule.Columns.Add("Stuff(hex)", typeof(string));
            // Number of classic CAN messages in the rule; confirm reads only this many of the
            // eight C{n} pairs and fills the rest with zeros.
            dt_CANMergeRule.Columns.Add("CANMsgNum", typeof(byte));
            // The eight C0..C7 pairs are found by confirm through names built as "C{j}Msg_s1" and
            // "C{j}Msg_s2", so renaming any of them breaks that lookup.
            dt_CANMergeRule.Columns.Add("C0Msg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C0Msg_s2", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C1Msg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C1Msg_s2", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C2Msg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C2Msg_s2", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C3Msg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C3Msg_s2", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C4Msg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C4Msg_s2", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C5Msg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C5Msg_s2", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C6Msg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C6Msg_s2", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C7Msg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("C7Msg_s2", typeof(UInt32));
            // One pair for the CAN FD side of the rule; confirm always reads it, whatever
            // CANMsgNum is.
            dt_CANMergeRule.Columns.Add("FDMsg_s1", typeof(UInt32));
            dt_CANMergeRule.Columns.Add("FDMsg_s2", typeof(UInt32));

            // Hide some columns
            DataView myDataView = new DataView(dt_CANMergeRule);
            // myDataView.Table is dt_CANMergeRule itself, so these 19 lines change the columns of
            // the working table, not of a copy.
            myDataView.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

            // Set DataSource
            dgvCANRule_Merge.DataSource = myDataView.ToTable();

            // Adjust column width
            DataGridView Grid = this.dgvCANRule_Merge;
            // Widths are set by position for the eight columns from No to Stuff(hex), on the
            // assumption that hidden columns do not appear in the grid. FillWeight equals Width,
            // so in fill mode Stuff(hex) gets 100 parts against 30 for No.
            Grid.Columns[0].MinimumWidth = 30; Grid.Columns[0].FillWeight = 30; Grid.Columns[0].Width = 30;
            Grid.Columns[1].MinimumWidth = 60; Grid.Columns[1].FillWeight = 60; Grid.Columns[1].Width = 60;
            Grid.Columns[2].MinimumWidth = 60; Grid.Columns[2].FillWeight = 60; Grid.Columns[2].Width = 60;
            Grid.Columns[3].MinimumWidth = 70; Grid.Columns[3].FillWeight = 70; Grid.Columns[3].Width = 70;
            Grid.Columns[4].MinimumWidth = 50; Grid.Columns[4].FillWeight = 50; Grid.Columns[4].Width = 50;
            Grid.Columns[5].MinimumWidth = 50; Grid.Columns[5].FillWeight = 50; Grid.Columns[5].Width = 50;
            Grid.Columns[6].MinimumWidth = 90; Grid.Columns[6].FillWeight = 90; Grid.Columns[6].Width = 90;
            Grid.Columns[7].MinimumWidth = 100; Grid.Columns[7].FillWeight = 100; Grid.Columns[7].Width = 100;
        }

        /// <summary>
        /// Moves the selected merge rule one place up by swapping it with the row above in
        /// dt_CANMergeRule, then rebinds the grid and keeps the selection on the moved rule.
        /// </summary>
        private void btnUp_Merge_Click(object sender, EventArgs e)
        {
            // A swap needs at least two rows.
            if (dgvCANRule_Merge.Rows.Count > 1)
            {
                Int32 index;
                Int32 index_next;
                // The grid row index is used directly as the dt_CANMergeRule row index, so the
                // grid must show the rows in the table's order.
                index = dgvCANRule_Merge.CurrentCell.RowIndex;
                index_next = index - 1;
                // The top row (index 0) has nothing above it, so the click does nothing.
                if (index > 0)
                {
                    DataRow row1 = dt_CANMergeRule.Rows[index];
                    DataRow row2 = dt_CANMergeRule.Rows[index_next];

                    // The No values are swapped so the numbering stays tied to position. For
                    // example, with rules A(No 0) and B(No 1) and B selected, B gets 0 and A gets
                    // 1 before they trade places.
                    row1.BeginEdit();
                    row2.BeginEdit();

                    // Values pass through strings and are converted back to UInt32 on assignment
                    // because the No column is typed UInt32.
                    string s1 = row1[0].ToString();
                    string s2 = row2[0].ToString();
                    row1[0] = s2;
                    row2[0] = s1;

                    row1.EndEdit();
                    row2.EndEdit();

                    // Both rows are copied into new rows before the originals are removed, so
                    // their values survive the removal.
                    DataRow nRow1 = dt_CANMergeRule.NewRow();
                    DataRow nRow2 = dt_CANMergeRule.NewRow();
                    nRow1.ItemArray = row1.ItemArray;
                    nRow2.ItemArray = row2.ItemArray;

                    // Both rows are removed before anything is inserted, so the insert indexes
                    // below count only the remaining rows.
                    dt_CANMergeRule.Rows.Remove(row1);
                    dt_CANMergeRule.Rows.Remove(row2);

                    // Trace with rows A, B, C and C selected (index 2): after removal only A is
                    // left, C is inserted at 1 giving A, C, and then B is inserted at 2 giving A,
                    // C, B.
                    dt_CANMergeRule.Rows.InsertAt(nRow1, index_next);
                    dt_CANMergeRule.Rows.InsertAt(nRow2, index);

                    // Hide some columns
                    DataView myDataView = new DataView(dt_CANMergeRule);
                    myDataView.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;
                    dgvCANRule_Merge.DataSource = myDataView.ToTable();

                    // Moves the current cell to the row's new place so that repeated clicks keep
                    // moving the same rule.
                    dgvCANRule_Merge.CurrentCell = dgvCANRule_Merge.Rows[index_next].Cells[0];
                }
            } 
        }

        /// <summary>
        /// Moves the selected merge rule one place down by swapping it with the row below; it uses
        /// the same copy, remove and reinsert steps as the up handler.
        /// </summary>
        private void btnDown_Merge_Click(object sender, EventArgs e)
        {
            if (dgvCANRule_Merge.Rows.Count > 1)
            {
                Int32 index;
                Int32 index_next;
                index = dgvCANRule_Merge.CurrentCell.RowIndex;
                index_next = index + 1;
                // The last row has nothing below it, so the click does nothing.
                if (index_next < dgvCANRule_Merge.Rows.Count)
                {
                    DataRow row1 = dt_CANMergeRule.Rows[index];
                    DataRow row2 = dt_CANMergeRule.Rows[index_next];

                    row1.BeginEdit();
                    row2.BeginEdit();

                    string s1 = row1[0].ToString();
                    string s2 = row2[0].ToString();
                    row1[0] = s2;
                    row2[0] = s1;

                    row1.EndEdit();
                    row2.EndEdit();


                    DataRow nRow1 = dt_CANMergeRule.NewRow();
                    DataRow nRow2 = dt_CANMergeRule.NewRow();
                    nRow1.ItemArray = row1.ItemArray;
                    nRow2.ItemArray = row2.ItemArray;

                    dt_CANMergeRule.Rows.Remove(row1);
                    dt_CANMergeRule.Rows.Remove(row2);

                    // Trace with rows A, B, C and A selected (index 0): after removal only C is
                    // left, B is inserted at 0 giving B, C, and then A is inserted at 1 giving B,
                    // A, C.
                    dt_CANMergeRule.Rows.InsertAt(nRow2, index);
                    dt_CANMergeRule.Rows.InsertAt(nRow1, index_next);

                    // Hide some columns
                    DataView myDataView = new DataView(dt_CANMergeRule);
                    myDataView.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                    myDataView.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;
                    dgvCANRule_Merge.DataSource = myDataView.ToTable();

                    // The selection follows the moved rule to its new, lower index.
                    dgvCANRule_Merge.CurrentCell = dgvCANRule_Merge.Rows[index_next].Cells[0];
                }
            } 
        }

        /// <summary>
        /// Writes every row of dt_CANMergeRule into the merge rules of the port chosen in
        /// cboCANPort_Merge, together with the enable flag from the checkbox.
        /// </summary>
        private void btnCANConfirm_Merge_Click(object sender, EventArgs e)
        {
            // With no port chosen, nothing is written and no message is shown.
            if (cboCANPort_Merge.SelectedIndex < 0)
            {
                return;
            }

            try
            {   
                // Index 0 writes to CAN1Param and index 1 to CAN2Param; any other index writes
                // nothing and shows no message.
                switch (cboCANPort_Merge.SelectedIndex)
                {
                    case 0:
                        {
                            // The checkbox is stored as 1 or 0. The split page later reads only
                            // bit 0 of its own enable field.
                            if (chkCANEnable_Merge.Checked)
                            {
                                CAN1Param.CANRule.Merge_EnableMode = 1;
                            }
                            else
                            {
                                CAN1Param.CANRule.Merge_EnableMode = 0;
                            }

                            // The rule count is the table's row count. An empty table stores 0 and
                            // skips the loop. More than 65535 rows throws an OverflowException,
                            // which the catch below reports.
                            CAN1Param.CANRule.Merge_Number = Convert.ToUInt16(dt_CANMergeRule.Rows.Count);
                            for (int i = 0; i < CAN1Param.CANRule.Merge_Number; i++)
                            {
                                // Values come from dt_CANMergeRule, not from the grid, because the
                                // grid is bound to a copy. Edits typed into grid cells therefore
                                // do not reach this point.
                                string s_msgnum = dt_CANMergeRule.Rows[i]["CANMsgNum"].ToString();
                                string s1;
                                string s2;
                                UInt32 u1;
                                UInt32 u2;
                                // Each rule always gets exactly eight message slots, whatever
                                // CANMsgNum says.
                                MergeRule_CANMsg[] msg = new MergeRule_CANMsg[8];
                                MergeRule_CANFDMsg fdmsg;
                                // Convert.ToByte throws on text that is not a number from 0 to
                                // 255; the catch reports it.
                                byte n_Msg = Convert.ToByte(s_msgnum);

                                // Example: with n_Msg = 3, slots 0 to 2 are read from the C0, C1
                                // and C2 columns and slots 3 to 7 are set to (0, 0). A value above
                                // 8 still fills only the eight slots.
                                for (byte j = 0; j < 8; j++)
                                {
                                    if (j < n_Msg)
                                    {
                                        // Builds the column names "C{j}Msg_s1" and "C{j}Msg_s2"
                                        // from the slot index, matching the columns added when the
                                        // table was created.
                                        s1 = dt_CANMergeRule.Rows[i]["C" + string.Format("{0}Msg_s1", j)].ToString();
                                        s2 = dt_CANMergeRule.Rows[i]["C" + string.Format("{0}Msg_s2", j)].ToString();

                                        // A DBNull cell turns into empty text, and
                                        // Convert.ToUInt32 throws a FormatException on it, which
                                        // ends the whole loop in the catch.
                                        u1 = Convert.ToUInt32(s1);
                                        u2 = Convert.ToUInt32(s2);
                                        msg[j] = new MergeRule_CANMsg(u1, u2);
                                    }
                                    else
                                    {
                                        // Slots beyond n_Msg are filled with zeros so that the
                                        // array never holds null entries.
                                        msg[j] = new MergeRule_CANMsg(0,0);
                                    }
                                }
                                
                                // The FD pair is read for every row, so these cells must always
                                // hold numbers.
                                s1 = dt_CANMergeRule.Rows[i]["FDMsg_s1"].ToString();
                                s2 = dt_CANMergeRule.Rows[i]["FDMsg_s2"].ToString();

                                u1 = Convert.ToUInt32(s1);
                                u2 = Convert.ToUInt32(s2);
                                fdmsg = new MergeRule_CANFDMsg(u1, u2);
                                // The rule at table row i is stored at arrMerge index i, so the
                                // order on screen becomes the stored order.
                                CAN1Param.CANRule.arrMerge[i] = new CANRule_Merge(n_Msg, msg, fdmsg);
                            }
                            MessageBox.Show(string.Format("Set CAN1 merging rules successfully."), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;

                    // Same steps as case 0, but every value goes to CAN2Param.
                    case 1:
                        {
                            if (chkCANEnable_Merge.Checked)
                            {
                                CAN2Param.CANRule.Merge_EnableMode = 1;
                            }
                            else
                            {
                                CAN2Param.CANRule.Merge_EnableMode = 0;
                            }

                            CAN2Param.CANRule.Merge_Number = Convert.ToUInt16(dt_CANMergeRule.Rows.Count);
                            for (int i = 0; i < CAN2Param.CANRule.Merge_Number; i++)
                            {
                                string s_msgnum = dt_CANMergeRule.Rows[i]["CANMsgNum"].ToString();
                                string s1;
                                string s2;
                                UInt32 u1;
                                UInt32 u2;
                                MergeRule_CANMsg[] msg = new MergeRule_CANMsg[8];
                                MergeRule_CANFDMsg fdmsg;
                                byte n_Msg = Convert.ToByte(s_msgnum);

                                for (byte j = 0; j < 8; j++)
                                {
                                    if (j < n_Msg)
                                    {
                                        s1 = dt_CANMergeRule.Rows[i]["C" + string.Format("{0}Msg_s1", j)].ToString();
                                        s2 = dt_CANMergeRule.Rows[i]["C" + string.Format("{0}Msg_s2", j)].ToString();

                                        u1 = Convert.ToUInt32(s1);
                                        u2 = Convert.ToUInt32(s2);
                                        msg[j] = new MergeRule_CANMsg(u1, u2);
                                    }
                                    else
                                    {
                                        msg[j] = new MergeRule_CANMsg(0, 0);
                                    }
                                }

                                s1 = dt_CANMergeRule.Rows[i]["FDMsg_s1"].ToString();
                                s2 = dt_CANMergeRule.Rows[i]["FDMsg_s2"].ToString();

                                u1 = Convert.ToUInt32(s1);
                                u2 = Convert.ToUInt32(s2);
                                fdmsg = new MergeRule_CANFDMsg(u1, u2);
                                CAN2Param.CANRule.arrMerge[i] = new CANRule_Merge(n_Msg, msg, fdmsg);
                            }
                            MessageBox.Show(string.Format("Set CAN2 merging rules successfully."), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Conversion errors end up here. The enable mode, the count and the rules for rows
                // before the failing one have already been written, and the success message is not
                // shown.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region "Split TAB page"
        /// <summary>
        /// Rebuilds the split rule table from the stored split rules of the chosen port whenever
        /// the port selection changes, and sets the enable checkbox from the stored mode.
        /// </summary>
        private void cboCANPort_Split_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared selection (index -1) leaves the grid and the table as they were.
            if (cboCANPort_Split.SelectedIndex < 0)
            {
                return;
            }

            // Init. Grid
            dgvCANRule_Split.Columns.Clear();
            
            // Reset DataTable
            dt_CANSplitRule = new DataTable();
            // Holds the six text labels (frame type, ID format, frame format, size, BRS, hex ID)
            // for one row; the array is reused for every rule.
            string[] strArr = new string[6];

            // Add column header to DataTable, the DataGridView will be auto-generated.
            dt_CANSplitRule.Columns.Add("No", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C_Type", typeof(string));
            dt_CANSplitRule.Columns.Add("F_Type", typeof(string));
            dt_CANSplitRule.Columns.Add("Format", typeof(string));
            dt_CANSplitRule.Columns.Add("DL", typeof(string));
            dt_CANSplitRule.Columns.Add("BRS", typeof(string));
            dt_CANSplitRule.Columns.Add("ID(hex)", typeof(string));
            dt_CANSplitRule.Columns.Add("CANMsgNum", typeof(byte));
            dt_CANSplitRule.Columns.Add("C0Msg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C0Msg_s2", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C1Msg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C1Msg_s2", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C2Msg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C2Msg_s2", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C3Msg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C3Msg_s2", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C4Msg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C4Msg_s2", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C5Msg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C5Msg_s2", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C6Msg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C6Msg_s2", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C7Msg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C7Msg_s2", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("FDMsg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("FDMsg_s2", typeof(UInt32));

            // Index 0 reads CAN1Param and index 1 reads CAN2Param. Any other index leaves the new
            // table empty.
            switch (cboCANPort_Split.SelectedIndex)
            {
                // Only bit 0 of Split_EnableMode sets the checkbox. For example, a mode of 0x03
                // checks it and 0x02 clears it.
                case 0:
                    {
                        // Read Current Config.
                        if ((CAN1Param.CANRule.Split_EnableMode & 0x01) == 0x01)
                        {
                            chkCANEnable_Split.Checked = true;
                        }
                        else
                        {
                            chkCANEnable_Split.Checked = false;
                        }

                        // CAN Splitting
                        for (int i = 0; i < CAN1Param.CANRule.Split_Number; i++)
                        {
                            // Flag fields become labels: fdf goes to C_Type (CAN or CANFD), xtd to
                            // F_Type (STD or EXT) and rtr to Format (Data or RTR). Any non-zero
                            // value chooses the second label.
                            strArr[0] = string.Format("{0}", CAN1Param.CANRule.arrSplit[i].CANFDMsg_t.fdf == 0x00 ? "CAN" : "CANFD");
                            strArr[1] = string.Format("{0}", CAN1Param.CANRule.arrSplit[i].CANFDMsg_t.xtd == 0x00 ? "STD" : "EXT");
                            strArr[2] = string.Format("{0}", CAN1Param.CANRule.arrSplit[i].CANFDMsg_t.rtr == 0x00 ? "Data" : "RTR");
                            // DL and BRS show the stored size and brs values as plain numbers,
                            // with no conversion.
                            strArr[3] = string.Format("{0}", CAN1Param.CANRule.arrSplit[i].CANFDMsg_t.size);
                            strArr[4] = string.Format("{0}", CAN1Param.CANRule.arrSplit[i].CANFDMsg_t.brs);
                            // The ID is written as upper-case hex without a prefix; for example,
                            // id 419 gives "1a3", which becomes "1A3".
                            strArr[5] = string.Format("{0}", Convert.ToString(CAN1Param.CANRule.arrSplit[i].CANFDMsg_t.id, 16).ToUpper());

                            // No is the 0-based loop index. All eight classic message pairs and
                            // the FD pair are copied into the hidden columns, whatever CANMsgNum
                            // is.
                            dt_CANSplitRule.Rows.Add(i, strArr[0], strArr[1], strArr[2], strArr[3], strArr[4], strArr[5],
                                                        CAN1Param.CANRule.arrSplit[i].CANMsgNum,
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[0].GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[0].GetMsgSplit_s2(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[1].GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[1].GetMsgSplit_s2(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[2].GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[2].GetMsgSplit_s2(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[3].GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[3].GetMsgSplit_s2(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[4].GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[4].GetMsgSplit_s2(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[5].GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[5].GetMsgSplit_s2(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[6].GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[6].GetMsgSplit_s2(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[7].GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANMsg_t[7].GetMsgSplit_s2(),
                                                        CAN1Param.CANRule.arrSplit[i].CANFDMsg_t.GetMsgSplit_s1(),
                                                        CAN1Param.CANRule.arrSplit[i].CANFDMsg_t.GetMsgSplit_s2());
                        }
                    }
                    break;

                // Same loading steps as case 0, but from CAN2Param.
                case 1:
                    {
                        // Read Current Config.
                       if ((CAN2Param.CANRule.Split_EnableMode & 0x01) == 0x01)
                        {
                            chkCANEnable_Split.Checked = true;
                        }
                        else
                        {
                            chkCANEnable_Split.Checked = false;
                        }

                        for (int i = 0; i < CAN2Param.CANRule.Split_Number; i++)
                        {
                            strArr[0] = string.Format("{0}", CAN2Param.CANRule.arrSplit[i].CANFDMsg_t.fdf == 0x00 ? "CAN" : "CANFD");
                            strArr[1] = string.Format("{0}", CAN2Param.CANRule.arrSplit[i].CANFDMsg_t.xtd == 0x00 ? "STD" : "EXT");
                            strArr[2] = string.Format("{0}", CAN2Param.CANRule.arrSplit[i].CANFDMsg_t.rtr == 0x00 ? "Data" : "RTR");
                            strArr[3] = string.Format("{0}", CAN2Param.CANRule.arrSplit[i].CANFDMsg_t.size);
                            strArr[4] = string.Format("{0}", CAN2Param.CANRule.arrSplit[i].CANFDMsg_t.brs);
                            strArr[5] = string.Format("{0}", Convert.ToString(CAN2Param.CANRule.arrSplit[i].CANFDMsg_t.id, 16).ToUpper());

                            dt_CANSplitRule.Rows.Add(i, strArr[0], strArr[1], strArr[2], strArr[3], strArr[4], strArr[5],
                                                        CAN2Param.CANRule.arrSplit[i].CANMsgNum,
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[0].GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[0].GetMsgSplit_s2(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[1].GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[1].GetMsgSplit_s2(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[2].GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[2].GetMsgSplit_s2(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[3].GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[3].GetMsgSplit_s2(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[4].GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[4].GetMsgSplit_s2(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[5].GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[5].GetMsgSplit_s2(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[6].GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[6].GetMsgSplit_s2(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[7].GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANMsg_t[7].GetMsgSplit_s2(),
                                                        CAN2Param.CANRule.arrSplit[i].CANFDMsg_t.GetMsgSplit_s1(),
                                                        CAN2Param.CANRule.arrSplit[i].CANFDMsg_t.GetMsgSplit_s2());
                        }
                    }
                    break;
            }
            

            // Hide some columns
            DataView myDataView = new DataView(dt_CANSplitRule);
            // The Hidden marks are set after the rows are added; they change the columns of
            // dt_CANSplitRule itself before the copy is bound.
            myDataView.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
            myDataView.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

            // Set DataSource
            dgvCANRule_Split.DataSource = myDataView.ToTable();

            // Adjust column width
            DataGridView Grid = this.dgvCANRule_Split;
            // Widths are set for the seven visible columns from No to ID(hex). ID(hex) is the last
            // visible column here and gets 190 because there is no Stuff(hex) column after it.
            Grid.Columns[0].MinimumWidth = 30; Grid.Columns[0].FillWeight = 30; Grid.Columns[0].Width = 30;
            Grid.Columns[1].MinimumWidth = 60; Grid.Columns[1].FillWeight = 60; Grid.Columns[1].Width = 60;
            Grid.Columns[2].MinimumWidth = 60; Grid.Columns[2].FillWeight = 60; Grid.Columns[2].Width = 60;
            Grid.Columns[3].MinimumWidth = 70; Grid.Columns[3].FillWeight = 70; Grid.Columns[3].Width = 70;
            Grid.Columns[4].MinimumWidth = 50; Grid.Columns[4].FillWeight = 50; Grid.Columns[4].Width = 50;
            Grid.Columns[5].MinimumWidth = 50; Grid.Columns[5].FillWeight = 50; Grid.Columns[5].Width = 50;
            Grid.Columns[6].MinimumWidth = 190; Grid.Columns[6].FillWeight = 190; Grid.Columns[6].Width = 190;
        }
        #endregion
    }
}
