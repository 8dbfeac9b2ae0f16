/*
 * Drives the CAN settings, filter and control tabs of the main form. The tab handlers load the two
 * ports' CAN1Param and CAN2Param values into the Settings controls, and they set or reset the port
 * combo boxes so that re-entering a tab reloads it. The Settings confirm button parses the text
 * boxes back into scaled integers, range-checks them and stores them per port. Choosing a filter
 * port rebuilds the shared tables dt_CANFilter_STDDGV and dt_CANFilter_EXTDGV from that port's
 * stored ID ranges; Add, Delete and Clear then edit those tables and bind a copy to each grid.
 * When focus leaves the ID range boxes, their hex text is kept upper-case, padded, within the
 * standard or extended limits, and with the start not above the end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using I7532FD_Net;

namespace I_7532_FD_Utility
{
    public partial class MainForm : Form
    {
        #region CAN status
        /// <summary>
        /// Loads or primes the tab that has just been selected; tabs with nothing to load fall
        /// through without action.
        /// </summary>
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:  //System tab
                    break;
                case 1:  //Settings tab
                    // Only the low bit of each mode selects the combo item, so the index set here
                    // is always 0 or 1.
                    cboCAN1Controller.SelectedIndex = CAN1Param.OPMode & 0x01;
                    cboCAN1Spec.SelectedIndex = CAN1Param.ISOMode & 0x01;
                    // Display scaling: stored baud values are divided by 1000 and shown with three
                    // decimals, and sample points are divided by 100 and shown with two, so 500000
                    // shows as "500.000" and 8750 as "87.50"; btnCANConfirm_Click multiplies back.
                    txtP1Arbitration.Text = String.Format("{0:F3}", CAN1Param.Baud_ArbitP / 1000.0);
                    txtP1ArbitrationSP.Text = String.Format("{0:F2}", CAN1Param.Baud_Arbit_SP / 100.0);
                    txtP1DataPhase.Text = String.Format("{0:F3}", CAN1Param.Baud_DataP / 1000.0);
                    txtP1DataPhaseSP.Text = String.Format("{0:F2}", CAN1Param.Baud_Data_SP / 100.0);

                    cboCAN2Controller.SelectedIndex = CAN2Param.OPMode & 0x01;
                    cboCAN2Spec.SelectedIndex = CAN2Param.ISOMode & 0x01;
                    txtP2Arbitration.Text = String.Format("{0:F3}", CAN2Param.Baud_ArbitP / 1000.0);
                    txtP2ArbitrationSP.Text = String.Format("{0:F2}", CAN2Param.Baud_Arbit_SP / 100.0);
                    txtP2DataPhase.Text = String.Format("{0:F3}", CAN2Param.Baud_DataP / 1000.0);
                    txtP2DataPhaseSP.Text = String.Format("{0:F2}", CAN2Param.Baud_Data_SP / 100.0);
                    break;
                case 2:  //Filter tab
                    // Setting index 0 raises cboCANFilterPort_SelectedIndexChanged, which loads
                    // port 1's filter. Because choosing any other tab sets the index back to -1,
                    // each visit is a real change and reloads from CAN1Param.
                    cboCANFilterPort.SelectedIndex = 0;
                    break;
                case 3:  //Mapping tab
                    // Same -1/0 pattern as the filter port: choosing another tab clears the
                    // selection, so this assignment raises the combo's SelectedIndexChanged each
                    // time the tab is opened.
                    cboCANPort_Map.SelectedIndex = 0;
                    break;
                case 4:  //Merge tab
                    cboCANPort_Merge.SelectedIndex = 0;
                    break;
                case 5:  //Split tab
                    cboCANPort_Split.SelectedIndex = 0;
                    break;
                case 6:  //CAN Control tab
                    // Starts tmrCANStatus, which tabControl1_SelectedIndexChanged stops again when
                    // another tab is chosen; both error-state fields are set to 0xFF on every
                    // entry to this tab.
                    tmrCANStatus.Enabled = true;
                    ErrST_P2 = ErrST_P1 = 0xFF;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Runs on every tab change, not only when a particular tab is left: each block resets the
        /// state of every tab other than the one now selected. Setting a port combo to -1 makes the
        /// filter port handler return early and lets the next assignment of 0 in
        /// tabControl1_Selected count as a change.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region Filter settings
            if (tabControl1.SelectedIndex != 2)
                cboCANFilterPort.SelectedIndex = -1;
            #endregion
            #region Mapping tab
            if (tabControl1.SelectedIndex != 3)
                cboCANPort_Map.SelectedIndex = -1;
            #endregion
            #region Merge tab
            if (tabControl1.SelectedIndex != 4)
                cboCANPort_Merge.SelectedIndex = -1;
            #endregion
            #region Split tab
            if (tabControl1.SelectedIndex != 5)
                cboCANPort_Split.SelectedIndex = -1;
            #endregion
            #region CAN Control tab
            if (tabControl1.SelectedIndex != 6)
            {
                tmrCANStatus.Enabled = false;
                // The clear handler is reused with null sender and arguments, giving the same
                // reset as pressing the button.
                btnCANStatusClear_Click(null, null);

                // The device is closed only while SelectedDeviceOpen is true, and the flag is
                // cleared afterwards so later tab changes skip the close call.
                if (SelectedDeviceOpen == true)
                {
                    I7532FD.CANFD_CloseDevice(CANFD_DEVID);
                    SelectedDeviceOpen = false;
                }
            }
            #endregion
        }
        #endregion
        #region CAN basic settings
        /// <summary>
        /// Lets digits, '.' and backspace through and marks every other key Handled so it never
        /// reaches the box; the text is parsed later with Convert.ToSingle in btnCANConfirm_Click.
        /// </summary>
        private void txtP1Arbitration_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (c == 8)					//backspace
                return;                    
				
			if ((c < '0') || (c > '9'))	//& .
			{
				if(c != '.')
				    e.Handled = true;
			}   
        }
        /// <summary>
        /// Reads both ports' settings from the form, converts them to the scaled integers kept in
        /// CAN1Param and CAN2Param, and stores a port only if all four of its values are in range.
        /// Port 1 is checked and stored before port 2 is read, so if port 2 fails, port 1's new
        /// values have already been kept. Text that is not a number, or that is negative, throws
        /// inside Convert and ends in the catch, which shows the exception message.
        /// </summary>
        private void btnCANConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                byte opMode, iso;
                uint ar_baud, data_baud;
                ushort ar_sp, data_sp;

                #region Settings of CAN plane 1
                // Masking with 0x01 keeps only the low bit of the combo index, so the stored mode
                // is always 0 or 1.
                opMode = (byte)(cboCAN1Controller.SelectedIndex & 0x01);
                iso = (byte)(cboCAN1Spec.SelectedIndex & 0x01);
                // Inverse of the display scaling: "500" becomes 500000 and "87.5" becomes 8750.
                // Convert.ToSingle parses with the current culture's number format, and
                // Convert.ToUInt32 and Convert.ToUInt16 round the product to the nearest integer
                // rather than truncating it.
                ar_baud = Convert.ToUInt32(Convert.ToSingle(txtP1Arbitration.Text) * 1000.0);
                ar_sp = Convert.ToUInt16(Convert.ToSingle(txtP1ArbitrationSP.Text) * 100.0);
                data_baud = Convert.ToUInt32(Convert.ToSingle(txtP1DataPhase.Text) * 1000.0);
                data_sp = Convert.ToUInt16(Convert.ToSingle(txtP1DataPhaseSP.Text) * 100.0);
                // Accepted ranges after scaling: arbitration 5000 to 2000000, data phase 100000 to
                // 12000000, and each sample point 1 to 10000, which is 0.01 to 100.00 as typed.
                // For example, "1" typed for arbitration gives 1000 and is rejected.
                if((ar_baud >= 5000) && (ar_baud <= 2000000) 
                    && (data_baud >= 100000) && (data_baud <= 12000000) 
                    && (ar_sp > 0) && (ar_sp <= 10000) 
                    && (data_sp > 0) && (data_sp <= 10000))
                {
                    CAN1Param.OPMode = opMode;
                    CAN1Param.ISOMode = iso;
                    CAN1Param.Baud_ArbitP = ar_baud;
                    CAN1Param.Baud_Arbit_SP = ar_sp;
                    CAN1Param.Baud_DataP = data_baud;
                    CAN1Param.Baud_Data_SP = data_sp;
                }
                else
                {
                    // Port 1 is left unchanged and port 2 is not read at all.
                    MessageBox.Show("CAN1 arbitration or data phase parameter error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion
                #region Settings of CAN plane 2
                // Port 2 follows the same parsing and range rules as port 1, using its own
                // controls.
                opMode = (byte)(cboCAN2Controller.SelectedIndex & 0x01);
                iso = (byte)(cboCAN2Spec.SelectedIndex & 0x01);
                ar_baud = Convert.ToUInt32(Convert.ToSingle(txtP2Arbitration.Text) * 1000.0);
                ar_sp = Convert.ToUInt16(Convert.ToSingle(txtP2ArbitrationSP.Text) * 100.0);
                data_baud = Convert.ToUInt32(Convert.ToSingle(txtP2DataPhase.Text) * 1000.0);
                data_sp = Convert.ToUInt16(Convert.ToSingle(txtP2DataPhaseSP.Text) * 100.0);
                if((ar_baud >= 5000) && (ar_baud <= 2000000) 
                    && (data_baud >= 100000) && (data_baud <= 12000000) 
                    && (ar_sp > 0) && (ar_sp <= 10000) 
                    && (data_sp > 0) && (data_sp <= 10000))
                {
                    CAN2Param.OPMode = opMode;
                    CAN2Param.ISOMode = iso;
                    CAN2Param.Baud_ArbitP = ar_baud;
                    CAN2Param.Baud_Arbit_SP = ar_sp;
                    CAN2Param.Baud_DataP = data_baud;
                    CAN2Param.Baud_Data_SP = data_sp;
                }
                else
                {
                    // Port 1's values, already stored above, stay in place; only port 2 keeps its
                    // old settings.
                    MessageBox.Show("CAN2 arbitration or data phase parameter error.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                // Shown only when both ports pass. This handler only updates CAN1Param and
                // CAN2Param and makes no device call.
                MessageBox.Show(String.Format("Set CAN basic settings successfully."), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region CAN Filter
        #region Choose CAN port
        /// <summary>
        /// Rebuilds the filter grids for the chosen port. A negative index comes from the reset
        /// done when another tab is chosen, and it returns before anything is touched. Both shared
        /// tables are replaced rather than cleared, so Add, Delete and Clear afterwards work on the
        /// chosen port's rows. The range boxes go back to the full standard range (000-7FF) and
        /// extended range (00000000-1FFFFFFF).
        /// </summary>
        private void cboCANFilterPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboCANFilterPort.SelectedIndex < 0)
                return;

            #region Setting initialization
            txtStartSTDID.Text = "000";
            txtEndSTDID.Text = "7FF";
            txtStartEXTID.Text = "00000000";
            txtEndEXTID.Text = "1FFFFFFF";
            dgvSTDCANID.Columns.Clear();
            dgvEXTCANID.Columns.Clear();
            dt_CANFilter_STDDGV = new DataTable();
            dt_CANFilter_EXTDGV = new DataTable();
            #endregion
            switch (cboCANFilterPort.SelectedIndex)
            {
                // The reject check boxes follow only bit 0 of RejectRFS and RejectRFE. Each stored
                // range becomes a row holding its index as No, its stored hex strings, and its
                // numeric start and end, which are used for comparisons.
                case 0: //Set CAN port 1 
                    #region Settings of CAN port 1
                    //DataGridView parameter setting [STD ID]
                    if ((CAN1Param.CANFilter.RejectRFS & 0x01) == 0x01)
                        chkRejectSTD.Checked = true;
                    else
                        chkRejectSTD.Checked = false;
                    //DataGridView parameter setting [EXT ID]
                    if ((CAN1Param.CANFilter.RejectRFE & 0x01) == 0x01)
                        chkRejectEXT.Checked = true;
                    else
                        chkRejectEXT.Checked = false;
                    //DataGridView initialization [STD ID]
                    dt_CANFilter_STDDGV.Columns.Add("No", System.Type.GetType("System.UInt32"));
                    // Five columns in a fixed order: No, the two hex strings, then the two decimal
                    // values. Add and Delete read them by these names and by index 0-2, so every
                    // place that builds this table has to use the same layout.
                    dt_CANFilter_STDDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
                    dt_CANFilter_STDDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
                    dt_CANFilter_STDDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    dt_CANFilter_STDDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    // STDFIDNum sets how many entries of arrSTDFrame become rows; entries past
                    // that count are not shown.
                    for (int i = 0; i < CAN1Param.CANFilter.STDFIDNum; i++)
                    {
                        dt_CANFilter_STDDGV.Rows.Add(new object[]
                        {
                            i,
                            CAN1Param.CANFilter.arrSTDFrame[i].str_canid_start,
                            CAN1Param.CANFilter.arrSTDFrame[i].str_canid_end,
                            CAN1Param.CANFilter.arrSTDFrame[i].CANID_Start,
                            CAN1Param.CANFilter.arrSTDFrame[i].CANID_End
                        });
                    }
                    //DataGridView initialization [EXT ID]
                    dt_CANFilter_EXTDGV.Columns.Add("No", System.Type.GetType("System.UInt32"));
                    dt_CANFilter_EXTDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
                    dt_CANFilter_EXTDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
                    dt_CANFilter_EXTDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    dt_CANFilter_EXTDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    for (int i = 0; i < CAN1Param.CANFilter.EXTFIDNum; i++)
                    {
                        dt_CANFilter_EXTDGV.Rows.Add(new object[]
                        {
                            i,
                            CAN1Param.CANFilter.arrEXTFrame[i].str_canid_start,
                            CAN1Param.CANFilter.arrEXTFrame[i].str_canid_end,
                            CAN1Param.CANFilter.arrEXTFrame[i].CANID_Start,
                            CAN1Param.CANFilter.arrEXTFrame[i].CANID_End
                        });
                    }
                    #endregion
                    break;
                // Port 2 builds the same table layout from CAN2Param.
                case 1: //Set CAN port 2
                    #region Settings of CAN port 2
                    //DataGridView parameter setting [STD ID]
                    if ((CAN2Param.CANFilter.RejectRFS & 0x01) == 0x01)
                        chkRejectSTD.Checked = true;
                    else
                        chkRejectSTD.Checked = false;
                    //DataGridView parameter setting [EXT ID]
                    if ((CAN2Param.CANFilter.RejectRFE & 0x01) == 0x01)
                        chkRejectEXT.Checked = true;
                    else
                        chkRejectEXT.Checked = false;
                    //DataGridView initialization [STD ID]
                    dt_CANFilter_STDDGV.Columns.Add("No", System.Type.GetType("System.UInt32"));
                    dt_CANFilter_STDDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
                    dt_CANFilter_STDDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
                    dt_CANFilter_STDDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    dt_CANFilter_STDDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    for (int i = 0; i < CAN2Param.CANFilter.STDFIDNum; i++)
                    {
                        dt_CANFilter_STDDGV.Rows.Add(new object[]
                        {
                            i,
                            CAN2Param.CANFilter.arrSTDFrame[i].str_canid_start,
                            CAN2Param.CANFilter.arrSTDFrame[i].str_canid_end,
                            CAN2Param.CANFilter.arrSTDFrame[i].CANID_Start,
                            CAN2Param.CANFilter.arrSTDFrame[i].CANID_End
                        });
                    }
                    //DataGridView initialization [EXT ID]
                    dt_CANFilter_EXTDGV.Columns.Add("No", System.Type.GetType("System.UInt32"));
                    dt_CANFilter_EXTDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
                    dt_CANFilter_EXTDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
                    dt_CANFilter_EXTDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    dt_CANFilter_EXTDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));
                    for (int i = 0; i < CAN2Param.CANFilter.EXTFIDNum; i++)
                    {
                        dt_CANFilter_EXTDGV.Rows.Add(new object[]
                        {
                            i,
                            CAN2Param.CANFilter.arrEXTFrame[i].str_canid_start,
                            CAN2Param.CANFilter.arrEXTFrame[i].str_canid_end,
                            CAN2Param.CANFilter.arrEXTFrame[i].CANID_Start,
                            CAN2Param.CANFilter.arrEXTFrame[i].CANID_End
                        });
                    }
                    #endregion
                    break;
            }
            // ColumnMapping is set on the table behind each view, so the decimal columns are
            // marked hidden and left out of the grid, which then shows only No and the two hex
            // columns. ToTable binds an unsorted copy whose row order matches the table, which is
            // why Delete can use a grid row index to remove the table row.
            DataView dv_CANFilter_STDDGV = new DataView(dt_CANFilter_STDDGV);
            DataView dv_CANFilter_EXTDGV = new DataView(dt_CANFilter_EXTDGV);
            dv_CANFilter_STDDGV.Table.Columns["From CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dv_CANFilter_STDDGV.Table.Columns["To CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dv_CANFilter_EXTDGV.Table.Columns["From CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dv_CANFilter_EXTDGV.Table.Columns["To CAN ID(dec)"].ColumnMapping = MappingType.Hidden;

            dgvSTDCANID.DataSource = dv_CANFilter_STDDGV.ToTable();
            dgvEXTCANID.DataSource = dv_CANFilter_EXTDGV.ToTable();

            #region Set DataGridView column
            // Columns 0-2 are No, From and To in hex. Each gets the same value for minimum width,
            // fill weight and width: 65 for No and 145 for each hex column.
            DataGridViewColumn column = dgvSTDCANID.Columns[0];
            column.MinimumWidth = 65;
            column.FillWeight = 65;
            column.Width = 65;
            column = dgvSTDCANID.Columns[1];
            column.MinimumWidth = 145;
            column.FillWeight = 145;
            column.Width = 145;
            column = dgvSTDCANID.Columns[2];
            column.MinimumWidth = 145;
            column.FillWeight = 145;
            column.Width = 145;
            column = dgvEXTCANID.Columns[0];
            column.MinimumWidth = 65;
            column.FillWeight = 65;
            column.Width = 65;
            column = dgvEXTCANID.Columns[1];
            column.MinimumWidth = 145;
            column.FillWeight = 145;
            column.Width = 145;
            column = dgvEXTCANID.Columns[2];
            column.MinimumWidth = 145;
            column.FillWeight = 145;
            column.Width = 145;
            #endregion
        }
        #endregion
        #region STD ID Value Range
        /// <summary>
        /// Upper-cases the typed hex. Replacing Text moves the caret to the start, so it is put
        /// back at the end; a character typed in the middle therefore still leaves the caret at the
        /// end.
        /// </summary>
        private void txtStartSTDID_TextChanged(object sender, EventArgs e)
        {
            txtStartSTDID.Text = txtStartSTDID.Text.ToUpper();
            txtStartSTDID.SelectionStart = txtStartSTDID.Text.Length;
        }
        /// <summary>
        /// Accepts hex digits of either case and backspace, and drops every other key.
        /// </summary>
        private void txtStartSTDID_KeyPress(object sender, KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (c == 8)                   //backspace
                return;

            if ((c >= '0') && (c <= '9'))	//number
                return;

            if ((c >= 'a') && (c <= 'f'))	//a~f
                return;

            if ((c >= 'A') && (c <= 'F'))	//A~F
                return;

            e.Handled = true;
        }
        /// <summary>
        /// Checks the start standard ID when focus leaves the box. A start above 2047 (0x7FF) is
        /// clamped to "7FF". If the start then exceeds the end, the end is raised to "7FF" rather
        /// than the start being lowered: start "500" with end "100" leaves the end at "7FF". The
        /// text is then padded to three digits, so "5" becomes "005".
        /// </summary>
        private void txtStartSTDID_Leave(object sender, EventArgs e)
        {
            UInt32 startValue, endValue;
            // An emptied box counts as 0, since the hex parse below needs a digit.
            if (txtStartSTDID.Text == "")
                txtStartSTDID.Text = "0";
            startValue = Convert.ToUInt32(txtStartSTDID.Text, 16);
            endValue = Convert.ToUInt32(txtEndSTDID.Text, 16);
            if (startValue > 2047)
            {
                txtStartSTDID.Text = "7FF";
                startValue = Convert.ToUInt32(txtStartSTDID.Text, 16);
            }
            if (startValue > endValue)
                txtEndSTDID.Text = "7FF";

            txtStartSTDID.Text = txtStartSTDID.Text.PadLeft(3, '0');
        }
        private void txtEndSTDID_TextChanged(object sender, EventArgs e)
        {
            txtEndSTDID.Text = txtEndSTDID.Text.ToUpper();
            txtEndSTDID.SelectionStart = txtEndSTDID.Text.Length;
        }
        /// <summary>
        /// Mirror of the start check: an end above 2047 becomes "7FF", and if the start is now
        /// greater, the start is reset to "000" instead of the end being changed. Start "300" with
        /// end "100" leaves start "000" and end "100", and the end text is padded to three digits.
        /// </summary>
        private void txtEndSTDID_Leave(object sender, EventArgs e)
        {
            UInt32 startValue, endValue;
            if (txtEndSTDID.Text == "")
                txtEndSTDID.Text = "0";
            startValue = Convert.ToUInt32(txtStartSTDID.Text, 16);
            endValue = Convert.ToUInt32(txtEndSTDID.Text, 16);
            if (endValue > 2047)
            {
                txtEndSTDID.Text = "7FF";
                endValue = Convert.ToUInt32(txtEndSTDID.Text, 16);
            }
            if (startValue > endValue)
                txtStartSTDID.Text = "000";

            txtEndSTDID.Text = txtEndSTDID.Text.PadLeft(3, '0');
        }
        #endregion
        #region EXT ID Value Range
        /// <summary>
        /// Same upper-casing and caret move as the standard ID boxes.
        /// </summary>
        private void txtStartEXTID_TextChanged(object sender, EventArgs e)
        {
            txtStartEXTID.Text = txtStartEXTID.Text.ToUpper();
            txtStartEXTID.SelectionStart = txtStartEXTID.Text.Length;
        }
        /// <summary>
        /// Extended version of the start check, with a limit of 536870911 (0x1FFFFFFF). "FFFFFFFF"
        /// is clamped to "1FFFFFFF", a start above the end raises the end to "1FFFFFFF", and the
        /// text is padded to eight digits, so "ABC" becomes "00000ABC".
        /// </summary>
        private void txtStartEXTID_Leave(object sender, EventArgs e)
        {
            UInt32 startValue, endValue;
            if (txtStartEXTID.Text == "")
                txtStartEXTID.Text = "0";
            startValue = Convert.ToUInt32(txtStartEXTID.Text, 16);
            endValue = Convert.ToUInt32(txtEndEXTID.Text, 16);
            if (startValue > 536870911)
            {
                txtStartEXTID.Text = "1FFFFFFF";
                startValue = Convert.ToUInt32(txtStartEXTID.Text, 16);
            }
            if (startValue > endValue)
                txtEndEXTID.Text = "1FFFFFFF";

            txtStartEXTID.Text = txtStartEXTID.Text.PadLeft(8, '0');
        }
        private void txtEndEXTID_TextChanged(object sender, EventArgs e)
        {
            txtEndEXTID.Text = txtEndEXTID.Text.ToUpper();
            txtEndEXTID.SelectionStart = txtEndEXTID.Text.Length;
        }
        /// <summary>
        /// An end above 0x1FFFFFFF is clamped, and an end below the start resets the start to
        /// "00000000". For example, start "00001000" with end "800" (2048, below 4096) gives start
        /// "00000000" and end "00000800".
        /// </summary>
        private void txtEndEXTID_Leave(object sender, EventArgs e)
        {
            UInt32 startValue, endValue;
            if (txtEndEXTID.Text == "")
                txtEndEXTID.Text = "0";
            startValue = Convert.ToUInt32(txtStartEXTID.Text, 16);
            endValue = Convert.ToUInt32(txtEndEXTID.Text, 16);
            if (endValue > 536870911)
            {
                txtEndEXTID.Text = "1FFFFFFF";
                endValue = Convert.ToUInt32(txtEndEXTID.Text, 16);
            }
            if (startValue > endValue)
                txtStartEXTID.Text = "00000000";

            txtEndEXTID.Text = txtEndEXTID.Text.PadLeft(8, '0');
        }
        #endregion
        #region Clear_Delete_Add Button
        #region Clear Button
        /// <summary>
        /// Empties only the standard ID grid by binding a fresh table with the same five-column
        /// layout; the port's stored ranges in CAN1Param or CAN2Param are not touched here. The
        /// hidden columns and widths are set up as when a port is chosen, so Add still finds the
        /// decimal columns by name.
        /// </summary>
        private void btnClearSTDID_Click(object sender, EventArgs e)
        {
            dgvSTDCANID.Columns.Clear();
            dt_CANFilter_STDDGV = new DataTable();
            dt_CANFilter_STDDGV.Columns.Add("No", System.Type.GetType("System.UInt32"));
            dt_CANFilter_STDDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
            dt_CANFilter_STDDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
            dt_CANFilter_STDDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
            dt_CANFilter_STDDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));
            DataView dv_CANFilter_STDDGV = new DataView(dt_CANFilter_STDDGV);
            dv_CANFilter_STDDGV.Table.Columns["From CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dv_CANFilter_STDDGV.Table.Columns["To CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dgvSTDCANID.DataSource = dv_CANFilter_STDDGV.ToTable();
            #region Set DataGridView column
            DataGridViewColumn column = dgvSTDCANID.Columns[0];
            column.MinimumWidth = 65;
            column.FillWeight = 65;
            column.Width = 65;
            column = dgvSTDCANID.Columns[1];
            column.MinimumWidth = 145;
            column.FillWeight = 145;
            column.Width = 145;
            column = dgvSTDCANID.Columns[2];
            column.MinimumWidth = 145;
            column.FillWeight = 145;
            column.Width = 145;
            #endregion
        }
        /// <summary>
        /// Extended-ID counterpart of btnClearSTDID_Click, with the same layout and widths.
        /// </summary>
        private void btnClearEXTID_Click(object sender, EventArgs e)
        {
            dgvEXTCANID.Columns.Clear();
            dt_CANFilter_EXTDGV = new DataTable();
            dt_CANFilter_EXTDGV.Columns.Add("No", System.Type.GetType("System.UInt32"));
            dt_CANFilter_EXTDGV.Columns.Add("From CAN ID(hex)", System.Type.GetType("System.String"));
            dt_CANFilter_EXTDGV.Columns.Add("To CAN ID(hex)", System.Type.GetType("System.String"));
            dt_CANFilter_EXTDGV.Columns.Add("From CAN ID(dec)", System.Type.GetType("System.UInt32"));
            dt_CANFilter_EXTDGV.Columns.Add("To CAN ID(dec)", System.Type.GetType("System.UInt32"));
            DataView dv_CANFilter_EXTDGV = new DataView(dt_CANFilter_EXTDGV);
            dv_CANFilter_EXTDGV.Table.Columns["From CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dv_CANFilter_EXTDGV.Table.Columns["To CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dgvEXTCANID.DataSource = dv_CANFilter_EXTDGV.ToTable();
            #region Set DataGridView column
            DataGridViewColumn column = dgvEXTCANID.Columns[0];
            column.MinimumWidth = 65;
            column.FillWeight = 65;
            column.Width = 65;
            column = dgvEXTCANID.Columns[1];
            column.MinimumWidth = 145;
            column.FillWeight = 145;
            column.Width = 145;
            column = dgvEXTCANID.Columns[2];
            column.MinimumWidth = 145;
            column.FillWeight = 145;
            column.Width = 145;
            #endregion
        }
        #endregion
        #region Delete Button
        /// <summary>
        /// Removes the row under the grid's current cell. The grid shows an unsorted copy of
        /// dt_CANFilter_STDDGV, so the grid row index is also the table row index. After removal,
        /// No is renumbered from 0, the table is rebound, and the current cell moves to the row
        /// that took the deleted one's place or to the new last row: deleting index 2 of three rows
        /// selects index 1.
        /// </summary>
        private void btnDelSTDID_Click(object sender, EventArgs e)
        {
            if (dgvSTDCANID.Rows.Count <= 0)
                return;

            int selectedIndex = dgvSTDCANID.CurrentCell.RowIndex;
            if(selectedIndex < 0)
                return;

            dt_CANFilter_STDDGV.Rows.RemoveAt(selectedIndex);

            // Renumbering keeps No equal to each row's position, as Add also does after its sort.
            int i = 0;
            DataRow dr;
            for (i = 0; i < dt_CANFilter_STDDGV.Rows.Count; i++)
            {
                dr = dt_CANFilter_STDDGV.Rows[i];
                dr.BeginEdit();
                dr[0] = i;
                dr.EndEdit();
            }
            DataView dv_CANFilter_STDDGV = new DataView(dt_CANFilter_STDDGV);
            dv_CANFilter_STDDGV.Table.Columns["From CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dv_CANFilter_STDDGV.Table.Columns["To CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dgvSTDCANID.DataSource = dv_CANFilter_STDDGV.ToTable();
            
            if (dt_CANFilter_STDDGV.Rows.Count > 0)
            {
                if (selectedIndex < dt_CANFilter_STDDGV.Rows.Count)
                    dgvSTDCANID.CurrentCell = dgvSTDCANID.Rows[selectedIndex].Cells[0];
                else
                    dgvSTDCANID.CurrentCell = dgvSTDCANID.Rows[dt_CANFilter_STDDGV.Rows.Count - 1].Cells[0];
            }
        }
        /// <summary>
        /// Extended-ID counterpart of btnDelSTDID_Click, with the same index and reselection rules.
        /// </summary>
        private void btnDelEXTID_Click(object sender, EventArgs e)
        {
            if (dgvEXTCANID.Rows.Count <= 0)
                return;

            int selectedIndex = dgvEXTCANID.CurrentCell.RowIndex;
            if (selectedIndex < 0)
                return;

            dt_CANFilter_EXTDGV.Rows.RemoveAt(selectedIndex);

            int i = 0;
            DataRow dr;
            for (i = 0; i < dt_CANFilter_EXTDGV.Rows.Count; i++)
            {
                dr = dt_CANFilter_EXTDGV.Rows[i];
                dr.BeginEdit();
                dr[0] = i;
                dr.EndEdit();
            }
            DataView dv_CANFilter_EXTDGV = new DataView(dt_CANFilter_EXTDGV);
            dv_CANFilter_EXTDGV.Table.Columns["From CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dv_CANFilter_EXTDGV.Table.Columns["To CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
            dgvEXTCANID.DataSource = dv_CANFilter_EXTDGV.ToTable();
            
            if (dt_CANFilter_EXTDGV.Rows.Count > 0)
            {
                if (selectedIndex < dt_CANFilter_EXTDGV.Rows.Count)
                    dgvEXTCANID.CurrentCell = dgvEXTCANID.Rows[selectedIndex].Cells[0];
                else
                    dgvEXTCANID.CurrentCell = dgvEXTCANID.Rows[dt_CANFilter_EXTDGV.Rows.Count - 1].Cells[0];
            }
        }
        #endregion
        #region Add Button        
        /// <summary>
        /// Adds the range in the start and end boxes to the standard ID table unless the table
        /// already holds Global.CANFilterMaxNum_STD rows. The limit is checked before duplicates,
        /// so at the limit even an existing range only gets the message.
        /// </summary>
        private void btnAddSTDID_Click(object sender, EventArgs e)
        {
            if (dt_CANFilter_STDDGV.Rows.Count < Global.CANFilterMaxNum_STD)
            {
                String startValue, endValue;
                UInt32 start_dec, end_dec;
                int j = 0;
                startValue = txtStartSTDID.Text;
                endValue = txtEndSTDID.Text;
                // The decimal values are used for the duplicate test and the sort, while the hex
                // text is stored as it stands in the boxes after their Leave handlers have padded
                // it.
                start_dec = Convert.ToUInt32(txtStartSTDID.Text, 16);
                end_dec = Convert.ToUInt32(txtEndSTDID.Text, 16);

                // A range counts as present only if both its decimal start and end match a row. In
                // that case no row is added, and j points at that row so it is selected below.
                bool existStatus = false;
                for (int i = 0; i < dt_CANFilter_STDDGV.Rows.Count; i++)
                {
                    if (start_dec == Convert.ToUInt32(dt_CANFilter_STDDGV.Rows[i]["From CAN ID(dec)"].ToString())
                        && end_dec == Convert.ToUInt32(dt_CANFilter_STDDGV.Rows[i]["To CAN ID(dec)"].ToString()))
                    {
                        existStatus = true;
                        j = i;
                    }
                }
                if (!existStatus)
                {
                    // The new row takes No equal to the current count for now; the sort and
                    // renumbering below give it its real position.
                    dt_CANFilter_STDDGV.Rows.Add(new object[] 
                    { 
                        dt_CANFilter_STDDGV.Rows.Count,  
                        startValue,
                        endValue,
                        start_dec,
                        end_dec
                    });
                    // Sorting on the decimal columns orders rows by start and then by end, both
                    // ascending. ToTable replaces the field with the sorted copy, so Delete and
                    // Clear later see the table in this order. Adding 100-1FF to rows 000-0FF and
                    // 200-2FF places it at index 1.
                    dt_CANFilter_STDDGV.DefaultView.Sort = "From CAN ID(dec), To CAN ID(dec) ASC";
                    dt_CANFilter_STDDGV = dt_CANFilter_STDDGV.DefaultView.ToTable();

                    int i = 0;
                    DataRow dr;
                    // While renumbering, the new row is found again by its hex strings, which
                    // gives j its index after the sort.
                    for (i = 0; i < dt_CANFilter_STDDGV.Rows.Count; i++)
                    {
                        dr = dt_CANFilter_STDDGV.Rows[i];
                        dr.BeginEdit();
                        dr[0] = i;
                        dr.EndEdit();
                        if(dr[1].ToString() ==  startValue
                            && dr[2].ToString() == endValue)
                            j = i;
                    }

                    DataView dv_CANFilter_STDDGV = new DataView(dt_CANFilter_STDDGV);
                    dv_CANFilter_STDDGV.Table.Columns["From CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
                    dv_CANFilter_STDDGV.Table.Columns["To CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
                    dgvSTDCANID.DataSource = dv_CANFilter_STDDGV.ToTable();
                }
                // j is either the duplicate's row or the new row's sorted position, so the grid
                // highlights the range just entered.
                dgvSTDCANID.CurrentCell = dgvSTDCANID.Rows[j].Cells[0];
            }
            else
            {
                MessageBox.Show(String.Format("Maximum support {0} CAN standard IDs.", Global.CANFilterMaxNum_STD), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// Extended-ID counterpart of btnAddSTDID_Click: the same limit check against
        /// Global.CANFilterMaxNum_EXT, duplicate test on the decimal start and end, sort and
        /// renumbering.
        /// </summary>
        private void btnAddEXTID_Click(object sender, EventArgs e)
        {
            if (dt_CANFilter_EXTDGV.Rows.Count < Global.CANFilterMaxNum_EXT)
            {
                String startValue, endValue;
                UInt32 start_dec, end_dec;
                int j = 0;
                startValue = txtStartEXTID.Text;
                endValue = txtEndEXTID.Text;
                start_dec = Convert.ToUInt32(txtStartEXTID.Text, 16);
                end_dec = Convert.ToUInt32(txtEndEXTID.Text, 16);
                bool existStatus = false;
                for (int i = 0; i < dt_CANFilter_EXTDGV.Rows.Count; i++)
                {
                    if (start_dec == Convert.ToUInt32(dt_CANFilter_EXTDGV.Rows[i]["From CAN ID(dec)"].ToString())
                        && end_dec == Convert.ToUInt32(dt_CANFilter_EXTDGV.Rows[i]["To CAN ID(dec)"].ToString()))
                    {
                        existStatus = true;
                        j = i;
                    }
                }
                if (!existStatus)
                {
                    dt_CANFilter_EXTDGV.Rows.Add(new object[] 
                    { 
                        dt_CANFilter_EXTDGV.Rows.Count,  
                        startValue,
                        endValue,
                        start_dec,
                        end_dec
                    });
                    // Same ascending sort on decimal start and then end as for standard IDs, with
                    // the field replaced by the sorted copy.
                    dt_CANFilter_EXTDGV.DefaultView.Sort = "From CAN ID(dec), To CAN ID(dec) ASC";
                    dt_CANFilter_EXTDGV = dt_CANFilter_EXTDGV.DefaultView.ToTable();

                    int i = 0;
                    DataRow dr;
                    for (i = 0; i < dt_CANFilter_EXTDGV.Rows.Count; i++)
                    {
                        dr = dt_CANFilter_EXTDGV.Rows[i];
                        dr.BeginEdit();
                        dr[0] = i;
                        dr.EndEdit();
                        if (dr[1].ToString() == startValue
                            && dr[2].ToString() == endValue)
                            j = i;
                    }

                    DataView dv_CANFilter_EXTDGV = new DataView(dt_CANFilter_EXTDGV);
                    dv_CANFilter_EXTDGV.Table.Columns["From CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
                    dv_CANFilter_EXTDGV.Table.Columns["To CAN ID(dec)"].ColumnMapping = MappingType.Hidden;
                    dgvEXTCANID.DataSource = dv_CANFilter_EXTDGV.ToTable();
                }
                dgvEXTCANID.CurrentCell = dgvEXTCANID.Rows[j].Cells[0];
            }
            else
            {
                MessageBox.Show(String.Format("Maximum support {0} CAN extended IDs.", Global.CANFilterMaxNum_EXT), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
