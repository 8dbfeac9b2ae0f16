/*
 * Manages the splitting-rule tab of the main form. Handlers add, modify, delete, clear and reorder
 * rows of dt_CANSplitRule, and a confirm handler copies every row into CAN1Param or CAN2Param.
 * dt_CANSplitRule holds the data, while the grid is bound to a fresh DataView.ToTable copy after
 * every change. Grid row index i and table row index i name the same rule, because each handler
 * rebuilds the grid from the table in table order. Add and Modify open a modal SplitConfig window
 * after setting CANRule_TrigButton (0 for add, 1 for modify), and Modify also sets
 * CANRule_SelRowIndex; the grid is rebuilt only when that window returns DialogResult.Yes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace I_7532_FD_Utility
{
    partial class MainForm
    {
        #region Variable declarations
        /* Splitting controls */
        #endregion

        #region UI controls trigger functions
        // Function: to add a new splitting rule
        private void btnCANAdd_Split_Click(object sender, EventArgs e)
        {
            // The limit is checked against the grid's row count, which equals the table's count
            // because the grid is rebuilt from dt_CANSplitRule after each change; at the limit no
            // dialog opens and only an information box is shown.
            if(dgvCANRule_Split.Rows.Count < Global.CANRuleMaxNum_Split)
            {
                // The mode is stored in the form field before ShowDialog, so it already holds 0
                // while the dialog is open; btnCANModify_Split_Click sets 1 instead.
                CANRule_TrigButton = 0;                         // This function is triggered when the button 'add' is clicked

                // A new SplitConfig is created on every click and kept in frmSplitConfig; with
                // Owner set and this passed to ShowDialog it is modal to the main form, so this
                // handler waits here until it closes.
                frmSplitConfig = new SplitConfig();             // Pop up the splitting configuration window  
                frmSplitConfig.Owner = this;
                DialogResult dResult = frmSplitConfig.ShowDialog(this);
                // Any result other than Yes, such as No, Cancel or closing the window, returns
                // without rebuilding the grid.
                if (dResult != DialogResult.Yes)
                    return;

                /* Update the strings shown on the 'Current CAN Rule' data list, and hide the columns that don't need to be shown */
                DataView dView_Split = new DataView(dt_CANSplitRule);
                // DataView.Table is dt_CANSplitRule itself, so these lines mark that table's
                // columns, not a copy; ToTable copies each column's mapping, and a data-bound grid
                // gets no column for a Hidden one, so only No through ID(hex) are shown.
                dView_Split.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                dView_Split.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                // After the last column is hidden the grid is bound to ToTable's snapshot, so
                // later writes to dt_CANSplitRule reach the grid only at the next rebuild; the
                // handler then selects Rows.Count - 1, the last row of that snapshot.
                dView_Split.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

                /* bind the DataView to the Data Grid View */
                dgvCANRule_Split.DataSource = (object)dView_Split.ToTable();

                // select the last (newly added) rule
                dgvCANRule_Split.CurrentCell = dgvCANRule_Split.Rows[dgvCANRule_Split.Rows.Count - 1].Cells[0];             
            }
            else
                MessageBox.Show(string.Format("Maximum support {0} CAN splitting rules", Global.CANRuleMaxNum_Split), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // Function: to modify an existing splitting rule
        private void btnCANModify_Split_Click(object sender, EventArgs e)
        {
            // CurrentCell is read next, so an empty grid is ruled out first; with no rows the
            // click does nothing.
            if (dgvCANRule_Split.Rows.Count > 0)
            {
                // The index goes into the field CANRule_SelRowIndex, not a local, so it stays set
                // while the dialog is open and is reused below to reselect the row.
                CANRule_SelRowIndex = dgvCANRule_Split.CurrentCell.RowIndex;                // find current select row index
                if (CANRule_SelRowIndex >= 0)
                {
                    // 1 marks a modify, as against the 0 set by the add handler.
                    CANRule_TrigButton = 1;                                         // this function is triggered when the button 'modify' is clicked
                
                    frmSplitConfig = new SplitConfig();                             // Pop up the splitting configuration window  
                    frmSplitConfig.Owner = this;
                    DialogResult dResult = frmSplitConfig.ShowDialog(this);
                    // A result other than Yes leaves the grid and selection as they were.
                    if (dResult != DialogResult.Yes)
                        return;

                    /* Update the strings shown on the 'Current CAN Rule' data list, and hide the columns that don't need to be shown */
                    DataView dView_Split = new DataView(dt_CANSplitRule);
                    // The same hiding steps as in the add handler; they run before ToTable so the
                    // snapshot carries the Hidden mappings.
                    dView_Split.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                    // Reselection uses the stored index, so the highlight lands on whatever rule
                    // now sits at that table position.
                    dView_Split.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

                    /* bind the DataView to the Data Grid View */
                    dgvCANRule_Split.DataSource = (object)dView_Split.ToTable();

                    /* keep the selection status after modifying the splitting rule */
                    dgvCANRule_Split.CurrentCell = dgvCANRule_Split.Rows[CANRule_SelRowIndex].Cells[0];             
                }
            }
        }

        // Function: to delete an existing splitting rule
        private void btnCANDelete_Split_Click(object sender, EventArgs e)
        {
            // CurrentCell is only read when rows exist; on an empty grid the click does nothing.
            if (dgvCANRule_Split.Rows.Count > 0)
            {
                int RowIndex;
                // Because grid and table rows line up one to one, the grid's current row index is
                // used directly as the table index.
                RowIndex = dgvCANRule_Split.CurrentCell.RowIndex;           // find current select row index
                if (RowIndex >= 0)
                {
                    // RemoveAt shifts every later row up by one; for example, with rows numbered
                    // 0,1,2,3 and index 1 removed, the old rows 0,2,3 sit at indices 0,1,2 and the
                    // loop below corrects their No values.
                    dt_CANSplitRule.Rows.RemoveAt(RowIndex);                // remove the corresponding rule to be deleted
                   
                    /* update 'No' number after the rule deletion operation */
                    for (int i = 0; i < dt_CANSplitRule.Rows.Count; i++)
                    {
                        // Every row is rewritten, not only those after the removed index, so No
                        // always equals the row's position.
                        DataRow dRow = dt_CANSplitRule.Rows[i];

                        dRow.BeginEdit();
                        // i is an int while the No column is UInt32; the DataRow converts the
                        // value to the column's type on assignment.
                        dRow[0] = i;                                    // No
                        dRow.EndEdit();
                    }

                    /* Update the strings shown on the 'Current CAN Rule' data list, and hide the columns that don't need to be shown */
                    DataView dView_Split = new DataView(dt_CANSplitRule);
                    // The hiding steps run on the shortened table before it is copied for the
                    // grid.
                    dView_Split.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

                    /* bind the DataView to the Data Grid View */
                    dgvCANRule_Split.DataSource = (object)dView_Split.ToTable();

                    // When the deleted rule was the only one, the table is empty and no current
                    // cell is set.
                    if (dt_CANSplitRule.Rows.Count > 0)
                    {
                        // Example: with three rules and index 2 deleted, two remain; 2 is not less
                        // than 2, so index 1, the new last row, is selected. Deleting index 0 of
                        // three keeps index 0 selected, which now holds the old second rule.
                        if (RowIndex < dt_CANSplitRule.Rows.Count) // keep the selection on the same row index
                            dgvCANRule_Split.CurrentCell = dgvCANRule_Split.Rows[RowIndex].Cells[0];
                        else
                            dgvCANRule_Split.CurrentCell = dgvCANRule_Split.Rows[dt_CANSplitRule.Rows.Count - 1].Cells[0]; // else select last
                    }
                }
            }
        }

        // Function: to delete all splitting rules
        private void btnCANClear_Split_Click(object sender, EventArgs e)
        {
            // The grid's old columns are dropped first so that only columns for the new table
            // layout exist after binding.
            dgvCANRule_Split.Columns.Clear();                                   // Clear all columns and rows of the data grid view

            // dt_CANSplitRule is replaced by a new empty table rather than cleared, so this
            // handler also sets the layout: seven display columns, CANMsgNum, sixteen C0 to C7
            // value pairs and one FD pair, 26 in all. Column 0 must stay No because the delete and
            // move handlers write row numbers by index 0. The names must match the strings used by
            // the hiding code and the confirm handler.
            dt_CANSplitRule = new DataTable();                                  // Initialize the structure of data grid view
            dt_CANSplitRule.Columns.Add("No", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("C_Type", typeof(string));
            dt_CANSplitRule.Columns.Add("F_Type", typeof(string));
            dt_CANSplitRule.Columns.Add("Format", typeof(string));
            dt_CANSplitRule.Columns.Add("DL", typeof(string));
            dt_CANSplitRule.Columns.Add("BRS", typeof(string));
            dt_CANSplitRule.Columns.Add("ID(hex)", typeof(string));
            // CANMsgNum is how many of the eight C-message pairs are in use; the confirm handler
            // reads only C0 through C(CANMsgNum-1) and fills the rest with zero pairs.
            dt_CANSplitRule.Columns.Add("CANMsgNum", typeof(byte));
            // Each message has two UInt32 values, _s1 and _s2, which the confirm handler passes as
            // the two arguments of SplitRule_CANMsg.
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
            // The FD pair is read for every rule in the confirm handler, whatever CANMsgNum holds.
            dt_CANSplitRule.Columns.Add("FDMsg_s1", typeof(UInt32));
            dt_CANSplitRule.Columns.Add("FDMsg_s2", typeof(UInt32));

            /* Update the strings shown on the 'Current CAN Rule' data list, and hide the columns that don't need to be shown */
            DataView dView_Split = new DataView(dt_CANSplitRule);
            // The Hidden mappings are set on the new table here; the other handlers set them again
            // on each rebuild.
            dView_Split.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
            dView_Split.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

            /* bind the DataView to the Data Grid View */
            dgvCANRule_Split.DataSource = (object)dView_Split.ToTable();

            /* Define the attributes for each columns below */
            dgvCANRule_Split.Columns[0].MinimumWidth = 30; // No
            // Only the seven visible columns get grid columns, so indices 0 to 6 are No through
            // ID(hex) in the order added. FillWeight gives each column's share of spare width when
            // columns fill the grid, MinimumWidth stops it being narrowed below that, and Width
            // sets its starting size.
            dgvCANRule_Split.Columns[0].FillWeight = 30;
            dgvCANRule_Split.Columns[0].Width = 30;

            dgvCANRule_Split.Columns[1].MinimumWidth = 60; // C_Type
            dgvCANRule_Split.Columns[1].FillWeight = 60;
            dgvCANRule_Split.Columns[1].Width = 60;

            dgvCANRule_Split.Columns[2].MinimumWidth = 60; // F_Type
            dgvCANRule_Split.Columns[2].FillWeight = 60;
            dgvCANRule_Split.Columns[2].Width = 60;

            dgvCANRule_Split.Columns[3].MinimumWidth = 70; // Format
            dgvCANRule_Split.Columns[3].FillWeight = 70;
            dgvCANRule_Split.Columns[3].Width = 70;

            dgvCANRule_Split.Columns[4].MinimumWidth = 50; // DL
            dgvCANRule_Split.Columns[4].FillWeight = 50;
            dgvCANRule_Split.Columns[4].Width = 50;

            dgvCANRule_Split.Columns[5].MinimumWidth = 50; // BRS
            dgvCANRule_Split.Columns[5].FillWeight = 50;
            dgvCANRule_Split.Columns[5].Width = 50;

            // ID(hex) gets 190, the largest width, against 30 to 70 for the other columns.
            dgvCANRule_Split.Columns[6].MinimumWidth = 190; // ID(hex)
            dgvCANRule_Split.Columns[6].FillWeight = 190;
            dgvCANRule_Split.Columns[6].Width = 190;
        }

        // Function: move the selected rule up by one line 
        private void btnUp_Split_Click(object sender, EventArgs e)
        {
            // A move needs at least two rows; with one or none the click does nothing.
            if(dgvCANRule_Split.Rows.Count > 1)
            {
                int RowIndex_Current;
                int RowIndex_Up;

                RowIndex_Current = dgvCANRule_Split.CurrentCell.RowIndex;   // current row index
                // RowIndex_Up is -1 when the first row is current; the check below stops that
                // case.
                RowIndex_Up = RowIndex_Current - 1;                         // row index for one line above

                if(RowIndex_Current > 0)                    // if the current row index is not '0'
                {
                    /* Swap the No. information for current row and one row above */
                    DataRow dRow_Current = dt_CANSplitRule.Rows[RowIndex_Current];
                    // Both rows are fetched with grid indices, which works because the grid is a
                    // copy of dt_CANSplitRule in the same order.
                    DataRow dRow_Up = dt_CANSplitRule.Rows[RowIndex_Up];

                    dRow_Current.BeginEdit();
                    dRow_Up.BeginEdit();

                    // No values are swapped first so that, once the rows trade places, each row's
                    // No still equals its new position.
                    string temp_No = dRow_Current[0].ToString();
                    string temp_No_Up = dRow_Up[0].ToString();

                    // The No column is UInt32; the strings read above are converted back to that
                    // type on assignment.
                    dRow_Current[0] = temp_No_Up;
                    dRow_Up[0] = temp_No;
                    
                    dRow_Current.EndEdit();
                    dRow_Up.EndEdit();

                    /* Move the current row one line up */
                    DataRow dRow_Modify_Current = dt_CANSplitRule.NewRow();
                    DataRow dRow_Modify_Up = dt_CANSplitRule.NewRow();

                    // ItemArray returns a new array of the row's values, taken after the No swap,
                    // so the copies carry the swapped numbers into fresh rows from NewRow; those
                    // rows are not in the table until InsertAt.
                    dRow_Modify_Current.ItemArray = dRow_Current.ItemArray;
                    dRow_Modify_Up.ItemArray = dRow_Up.ItemArray;

                    // Both originals are removed before any insert, so the two InsertAt positions
                    // refer to a table two rows shorter.
                    dt_CANSplitRule.Rows.Remove(dRow_Current);      // Clear the current row
                    dt_CANSplitRule.Rows.Remove(dRow_Up);           // Clear the row above

                    // The lower index is filled first so the second InsertAt lands at a valid
                    // position. Example: rows A,B,C with C current at index 2; after the swap C
                    // holds No 1 and B holds 2; removing both leaves [A]; inserting C at 1 gives
                    // [A,C], and B at 2 gives [A,C,B].
                    dt_CANSplitRule.Rows.InsertAt(dRow_Modify_Current, RowIndex_Up);   // Insert the current row to the position above
                    dt_CANSplitRule.Rows.InsertAt(dRow_Modify_Up, RowIndex_Current);   // Insert the row above to the current position

                    /* Update the strings shown on the 'Current CAN Rule' data list, and hide the columns that don't need to be shown */
                    DataView dView_Split = new DataView(dt_CANSplitRule);
                    // The table is re-marked and copied for the grid in its new order.
                    dView_Split.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                    // The selection then follows the moved rule to RowIndex_Up, so repeated clicks
                    // keep moving the same rule.
                    dView_Split.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

                    /* bind the DataView to the Data Grid View */
                    dgvCANRule_Split.DataSource = (object)dView_Split.ToTable();

                    /* keep the selection status after moving the splitting rule up */
                    dgvCANRule_Split.CurrentCell = dgvCANRule_Split.Rows[RowIndex_Up].Cells[0];                // keep the selection status after moving up
                }
            }
        }
        
        // Function: move the selected rule down by one line
        private void btnDown_Split_Click(object sender, EventArgs e)
        {
            // A move needs at least two rows; with fewer the click does nothing.
            if(dgvCANRule_Split.Rows.Count > 1)
            {
                int RowIndex_Current;
                int RowIndex_Down;

                RowIndex_Current = dgvCANRule_Split.CurrentCell.RowIndex;       // current row index
                RowIndex_Down = RowIndex_Current + 1;                           // row index for one line below

                // RowIndex_Down equals Rows.Count when the last row is current, and this check
                // stops that case.
                if(RowIndex_Down < dgvCANRule_Split.Rows.Count)        // if the row below exists
                {
                    /* Swap the No. information for current row and one row below */
                    DataRow dRow_Current = dt_CANSplitRule.Rows[RowIndex_Current];
                    DataRow dRow_Down = dt_CANSplitRule.Rows[RowIndex_Down];

                    dRow_Current.BeginEdit();
                    dRow_Down.BeginEdit();

                    // No values are swapped before the rows trade places, just as in the move-up
                    // handler, so No keeps matching position.
                    string temp_No = dRow_Current[0].ToString();
                    string temp_No_Down = dRow_Down[0].ToString();

                    dRow_Current[0] = temp_No_Down;
                    dRow_Down[0] = temp_No;

                    dRow_Current.EndEdit();
                    dRow_Down.EndEdit();

                    /* Move the current row one line down */
                    DataRow dRow_Modify_Current = dt_CANSplitRule.NewRow();
                    DataRow dRow_Modify_Down = dt_CANSplitRule.NewRow();

                    // The copies are taken after the No swap, so the reinserted rows carry the
                    // swapped numbers.
                    dRow_Modify_Current.ItemArray = dRow_Current.ItemArray;
                    dRow_Modify_Down.ItemArray = dRow_Down.ItemArray;

                    // Both originals are removed before inserting, leaving the table two rows
                    // shorter.
                    dt_CANSplitRule.Rows.Remove(dRow_Current);            // Clear the current row
                    dt_CANSplitRule.Rows.Remove(dRow_Down);               // Clear the row below

                    // The lower index is filled first so both positions stay valid. Example: rows
                    // A,B,C with A current at index 0; removing A and B leaves [C]; B is inserted
                    // at 0 giving [B,C], then A at 1 giving [B,A,C].
                    dt_CANSplitRule.Rows.InsertAt(dRow_Modify_Down, RowIndex_Current);      // Insert the row below to the current position
                    dt_CANSplitRule.Rows.InsertAt(dRow_Modify_Current, RowIndex_Down);      // Insert the current row to the position below
                    
                    /* Update the strings shown on the 'Current CAN Rule' data list, and hide the columns that don't need to be shown */
                    DataView dView_Split = new DataView(dt_CANSplitRule);
                    // The reordered table is re-marked and copied for the grid.
                    dView_Split.Table.Columns["CANMsgNum"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C0Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C0Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C1Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C1Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C2Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C2Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C3Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C3Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C4Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C4Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C5Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C5Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C6Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C6Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C7Msg_s1"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["C7Msg_s2"].ColumnMapping = MappingType.Hidden;
                    dView_Split.Table.Columns["FDMsg_s1"].ColumnMapping = MappingType.Hidden;
                    // The selection then moves with the rule to RowIndex_Down.
                    dView_Split.Table.Columns["FDMsg_s2"].ColumnMapping = MappingType.Hidden;

                    /* bind the DataView to the Data Grid View */
                    dgvCANRule_Split.DataSource = (object)dView_Split.ToTable();

                    /* keep the selection status after moving the splitting rule down */
                    dgvCANRule_Split.CurrentCell = dgvCANRule_Split.Rows[RowIndex_Down].Cells[0];              // Keep the selection status after moving down
                }
            }
        }

        // Function: set the splitting rule(s)
        private void btnCANConfirm_Split_Click(object sender, EventArgs e)
        {
            // With no port chosen, nothing is written and no message is shown.
            if (cboCANPort_Split.SelectedIndex < 0)
                return;

            // An exception from any conversion below is caught and shown in an error box; values
            // already written to the parameter object before the failure keep their new contents,
            // since nothing undoes them.
            try
            {
                // Index 0 writes to CAN1Param and 1 to CAN2Param; the two cases differ only in
                // target object and message, and any other index does nothing because there is no
                // default branch.
                switch(cboCANPort_Split.SelectedIndex)            // Confirm which port we are going to set the splitting rule 
                {
                    case 0:
                        // Split_EnableMode becomes 1 when the box is checked and 0 otherwise, and
                        // it is written even when the table has no rows.
                        if(chkCANEnable_Split.Checked)            // Enable or disable CAN1 splitting rule(s)
                            CAN1Param.CANRule.Split_EnableMode = 1;
                        else
                            CAN1Param.CANRule.Split_EnableMode = 0;

                        /* Write CAN1 splitting rule(s) parameters to CAN1Param */
                        CAN1Param.CANRule.Split_Number = Convert.ToUInt16(dt_CANSplitRule.Rows.Count);
                        // Split_Number is the table's row count, so with an empty table the loop
                        // does not run and only the enable mode and a count of 0 are stored.
                        for (int i = 0; i < CAN1Param.CANRule.Split_Number; i++)
                        {
                            // Cell values are turned into strings and parsed back; a DBNull cell
                            // yields an empty string, which makes the Convert calls throw a
                            // FormatException that the catch reports.
                            string temp_CANMsgNum = dt_CANSplitRule.Rows[i]["CANMsgNum"].ToString();
                            string temp_CxMsg_s1, temp_CxMsg_s2, temp_FxMsg_s1, temp_FxMsg_s2;
                            uint s1_32, s2_32;
                            
                            // A fresh eight-element array is built for each rule, so every
                            // CANRule_Split gets its own array.
                            SplitRule_CANMsg[] tempRule = new SplitRule_CANMsg[8];
                            SplitRule_CANMsg tempRule_FD;
                            
                            // A value above 255 makes Convert.ToByte throw an OverflowException,
                            // which the catch reports.
                            byte tempCANMsgNum = Convert.ToByte(temp_CANMsgNum);

                            /* Configure CxMsg_Split splitting rule */
                            for(byte j=0; j < 8; j++)
                            {
                                // Only the first tempCANMsgNum slots are read from the row, and
                                // the rest become (0, 0). Example: with CANMsgNum 3, C0 to C2 come
                                // from the row and C3 to C7 are zero pairs; a count of 8 or more
                                // reads all eight.
                                if(j < tempCANMsgNum)
                                {
                                    // Column names are built from j, so j = 2 reads C2Msg_s1 and
                                    // C2Msg_s2; they must match the names created by
                                    // btnCANClear_Split_Click.
                                    temp_CxMsg_s1 = dt_CANSplitRule.Rows[i][string.Format("C{0}Msg_s1", j)].ToString();
                                    temp_CxMsg_s2 = dt_CANSplitRule.Rows[i][string.Format("C{0}Msg_s2", j)].ToString();
                                    s1_32 = Convert.ToUInt32(temp_CxMsg_s1);
                                    s2_32 = Convert.ToUInt32(temp_CxMsg_s2);
                                    tempRule[j] = new SplitRule_CANMsg(s1_32, s2_32);
                                }
                                else
                                    tempRule[j] = new SplitRule_CANMsg(0, 0);
                            }

                            /* Configure FxMsg_Split splitting rule */
                            temp_FxMsg_s1 = dt_CANSplitRule.Rows[i]["FDMsg_s1"].ToString();
                            // The FD pair is read for every rule, whatever CANMsgNum holds.
                            temp_FxMsg_s2 = dt_CANSplitRule.Rows[i]["FDMsg_s2"].ToString();
                            s1_32 = Convert.ToUInt32(temp_FxMsg_s1);
                            s2_32 = Convert.ToUInt32(temp_FxMsg_s2);
                            // The rule is then stored at index i, the same as its table row, so
                            // arrSplit follows the order set by the move buttons.
                            tempRule_FD = new SplitRule_CANMsg(s1_32, s2_32);

                            /* Write CxMsg_Split & FxMsg_Split splitting rules to CAN1Param.CANRule.arrSplit */
                            CAN1Param.CANRule.arrSplit[i] = new CANRule_Split(tempCANMsgNum, tempRule, tempRule_FD);
                        }
                        // The success box appears only after every row converted without an
                        // exception.
                        MessageBox.Show(string.Format("Set CAN1 splitting rules successfully."), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;

                    case 1:
                        // Same steps as case 0, writing into CAN2Param instead.
                        if (chkCANEnable_Split.Checked)            // Enable or disable CAN2 splitting rule(s)
                            CAN2Param.CANRule.Split_EnableMode = 1;
                        else
                            CAN2Param.CANRule.Split_EnableMode = 0;

                        /* Write CAN2 splitting rule(s) parameters to CAN2Param */
                        CAN2Param.CANRule.Split_Number = Convert.ToUInt16(dt_CANSplitRule.Rows.Count);
                        // As in case 0, an empty table means no rules are written and only the
                        // enable mode and a count of 0 are stored.
                        for (int i = 0; i < CAN2Param.CANRule.Split_Number; i++)
                        {
                            string temp_CANMsgNum = dt_CANSplitRule.Rows[i]["CANMsgNum"].ToString();
                            string temp_CxMsg_s1, temp_CxMsg_s2, temp_FxMsg_s1, temp_FxMsg_s2;
                            uint s1_32, s2_32;

                            SplitRule_CANMsg[] tempRule = new SplitRule_CANMsg[8];
                            SplitRule_CANMsg tempRule_FD;

                            byte tempCANMsgNum = Convert.ToByte(temp_CANMsgNum);

                            /* Configure CxMsg_Split splitting rule */
                            for (byte j = 0; j < 8; j++)
                            {
                                // Slots from tempCANMsgNum up to 7 are filled with (0, 0) pairs,
                                // as in case 0.
                                if (j < tempCANMsgNum)
                                {
                                    temp_CxMsg_s1 = dt_CANSplitRule.Rows[i][string.Format("C{0}Msg_s1", j)].ToString();
                                    temp_CxMsg_s2 = dt_CANSplitRule.Rows[i][string.Format("C{0}Msg_s2", j)].ToString();
                                    s1_32 = Convert.ToUInt32(temp_CxMsg_s1);
                                    s2_32 = Convert.ToUInt32(temp_CxMsg_s2);
                                    tempRule[j] = new SplitRule_CANMsg(s1_32, s2_32);
                                }
                                else
                                    tempRule[j] = new SplitRule_CANMsg(0, 0);
                            }

                            /* Configure FxMsg_Split splitting rule */
                            temp_FxMsg_s1 = dt_CANSplitRule.Rows[i]["FDMsg_s1"].ToString();
                            temp_FxMsg_s2 = dt_CANSplitRule.Rows[i]["FDMsg_s2"].ToString();
                            s1_32 = Convert.ToUInt32(temp_FxMsg_s1);
                            s2_32 = Convert.ToUInt32(temp_FxMsg_s2);
                            // The FD pair is read for every rule regardless of CANMsgNum, then
                            // stored at arrSplit[i] to match the table order.
                            tempRule_FD = new SplitRule_CANMsg(s1_32, s2_32);
                            
                            /* Write CxMsg_Split & FxMsg_Split splitting rules to CAN2Param.CANRule.arrSplit */
                            CAN2Param.CANRule.arrSplit[i] = new CANRule_Split(tempCANMsgNum, tempRule, tempRule_FD);
                        }
                        MessageBox.Show(string.Format("Set CAN2 splitting rules successfully."), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The box shows only the exception's message; CAN1Param or CAN2Param may then hold
                // a mix of newly written and earlier rules.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
    }
}
