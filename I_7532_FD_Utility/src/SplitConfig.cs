/*
 * Runs the dialog that edits one splitting rule: a CAN FD frame (ID, frame type, data length, BRS)
 * plus an ordered list of up to eight CAN messages. It must be shown with a MainForm as Owner,
 * whose CANRule_TrigButton picks Add or Modify and, for Modify, whose CANRule_SelRowIndex picks
 * the dt_CANSplitRule row to load. The message list lives in dt_CANMsg, whose two hidden columns
 * hold each message's packed s1/s2 values. The grid is bound to a copy made by DataView.ToTable,
 * so every handler that changes dt_CANMsg rebinds the grid afterwards. Confirm checks the list,
 * writes the rule back to the owner's table as packed values and returns Yes; Cancel returns No.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;

namespace I_7532_FD_Utility
{
    public partial class SplitConfig : Form
    {
        /// <summary>
        /// Child dialog for one CAN message; a new instance is created each time Add or Modify is
        /// pressed, with this form as its Owner.
        /// </summary>
        private SplitCANConfig frmCANFrameConfig;
        /// <summary>
        /// Working list of CAN messages: No, ID(hex), DL, F_Type and Format are shown, and
        /// CANMsg_s1/CANMsg_s2 carry the packed message values that Confirm reads back. It is
        /// public, and after the child dialog returns Yes the grid is rebuilt from this table, so
        /// changes the dialog makes here show up.
        /// </summary>
        public DataTable dt_CANMsg;
        /// <summary>
        /// Set to 0 before Add and to 1 before Modify opens the child dialog, matching
        /// emTrigButton.
        /// </summary>
        public byte CANMsg_TrigButton;
        public string strFormLanguage;
        /// <summary>
        /// Grid row chosen for Modify; -1 until Modify is first used, and it is reused after the
        /// dialog to put the selection back on the same row.
        /// </summary>
        public int CANMsg_SelRowIndex = -1;

        /// <summary>
        /// Values of CANMsg_TrigButton: which button opened the CAN message dialog.
        /// </summary>
        public enum emTrigButton
        {
            Add = 0,
            Modify = 1,
        }

        public SplitConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Replaces the text of the listed controls with entries from Language.xml in the
        /// application path, looked up as DocumentElement, then an element named after the
        /// control's Name, then a child named after the language.
        /// </summary>
        private void ChangeLanguage(string strLanguage)
        {
            #region Change Language
            // Only these controls are translated; the group captions, the ID label and the window
            // title keep their designer or code-set text.
            System.Windows.Forms.Control[] aControl = { this.lblCANFD_FrameType, this.chkCANFD_BRS, 
                                           this.lblCANFD_DL, this.btnCANAdd, this.btnCANDelete, this.btnCANModify, 
                                           this.btnCANClear, this.btnConfirm, this.btnCancel};
            XmlDocument xmlDoc = new XmlDocument();
            string strXmlFile = App.app.Path + "Language.xml";
            xmlDoc.Load(strXmlFile);
            try
            {
                for (int idx = 0; idx < aControl.Length; idx++)
                {
                    // The indexers return null for a missing element, so the first control without
                    // an entry throws and the catch ends the loop, leaving that control and every
                    // one after it with its previous text.
                    aControl[idx].Text = xmlDoc.DocumentElement[aControl[idx].Name.ToString()][strLanguage].InnerText;
                }
            }
            catch (Exception)
            {
            }
            #endregion
        }

        /// <summary>
        /// Builds dt_CANMsg and the grid, then fills the CAN FD controls with defaults (Add) or
        /// from the selected rule row (Modify).
        /// </summary>
        private void SplitConfig_Load(object sender, EventArgs e)
        {
            // Clearing the columns first lets the grid regenerate them from the bound table, so
            // the width settings below apply to fresh columns.
            dgvCANMsg.Columns.Clear();
            dt_CANMsg = new DataTable();
            string[] strBuffer = new string[4];
            // Casting Owner to MainForm is a precondition: shown without a MainForm owner, this
            // line throws.
            strFormLanguage = ((MainForm)this.Owner).strFormLanguage;
            ChangeLanguage(strFormLanguage);
            dt_CANMsg.Columns.Add("No", typeof(UInt32));
            dt_CANMsg.Columns.Add("ID(hex)", typeof(String));
            dt_CANMsg.Columns.Add("DL", typeof(String));
            dt_CANMsg.Columns.Add("F_Type", typeof(String));
            dt_CANMsg.Columns.Add("Format", typeof(String));
            dt_CANMsg.Columns.Add("CANMsg_s1", typeof(UInt32));
            dt_CANMsg.Columns.Add("CANMsg_s2", typeof(UInt32));
            // Only 0 (Add) and 1 (Modify) are handled; any other value leaves the ID box, combo
            // boxes and message list at their designer state.
            switch (((MainForm)this.Owner).CANRule_TrigButton)
            {
                case 0:
                    this.Text = "Splitting Rule Configuration - Add";
                    // The ID text is set before the frame type because changing SelectedIndex
                    // raises cboCANFD_FrameType_SelectedIndexChanged, which parses this text as
                    // hex; "000" parses to 0 and is written back as "000" with MaxLength 3.
                    txtCANFD_ID.Text = "000";
                    cboCANFD_FrameType.SelectedIndex = 0;
                    chkCANFD_BRS.Checked = true;
                    // The DL items are listed in data-length-code order, so a combo index is used
                    // directly as the DLC; index 8 shows "8" and index 9 shows "12".
                    cboCANFD_DL.SelectedIndex = 8;
                break;
                case 1:
                    this.Text = "Splitting Rule Configuration - Modify";
                    // Rule rows store the message count in CANMsgNum and each message as a pair of
                    // columns C0Msg_s1/C0Msg_s2 through C7Msg_s1/C7Msg_s2.
                    int idx = ((MainForm)this.Owner).CANRule_SelRowIndex;
                    DataRow ruleRow = ((MainForm)this.Owner).dt_CANSplitRule.Rows[idx];
                    SplitRule_CANMsg[] aCANMsgList = new SplitRule_CANMsg[8];
                    string strVal_s1, strVal_s2;
                    UInt32 usVal_s1, usVal_s2;
                    // Convert.ToByte throws if the stored count is not a number in 0..255.
                    Byte CANMsgNum = Convert.ToByte(ruleRow["CANMsgNum"].ToString());
                    // All eight slots are filled so later code can index any slot; slots at or
                    // past CANMsgNum are built from (0, 0) instead of reading their columns.
                    for (Byte num = 0; num < 8; num++)
                    {
                        if (num < CANMsgNum)
                        {
                            strVal_s1 = ruleRow[string.Format("C{0}Msg_s1", num)].ToString();
                            strVal_s2 = ruleRow[string.Format("C{0}Msg_s2", num)].ToString();
                            usVal_s1 = Convert.ToUInt32(strVal_s1);
                            usVal_s2 = Convert.ToUInt32(strVal_s2);
                            aCANMsgList[num] = new SplitRule_CANMsg(usVal_s1, usVal_s2);
                        }
                        else
                        {
                            aCANMsgList[num] = new SplitRule_CANMsg(0, 0);
                        }
                    }
                    // The CAN FD frame is stored as its own pair in FDMsg_s1/FDMsg_s2 and unpacked
                    // the same way as the messages.
                    strVal_s1 = ruleRow["FDMsg_s1"].ToString();
                    strVal_s2 = ruleRow["FDMsg_s2"].ToString();
                    usVal_s1 = Convert.ToUInt32(strVal_s1);
                    usVal_s2 = Convert.ToUInt32(strVal_s2);
                    SplitRule_CANMsg stCANFD = new SplitRule_CANMsg(usVal_s1, usVal_s2);
                    // The ID is shown as uppercase hex without padding, e.g. id 0x12A gives "12A";
                    // padding to 3 or 8 digits happens when the frame type is set or the box loses
                    // focus.
                    txtCANFD_ID.Text = Convert.ToString(stCANFD.id, 16).ToUpper();
                    // Masking with 0x01 keeps the index inside the two-item frame type list; as
                    // with Add, this runs after the ID text is set because it fires the frame type
                    // handler.
                    cboCANFD_FrameType.SelectedIndex = stCANFD.xtd & 0x01;
                    // Masking with 0x0F keeps the DLC inside the 16 DL items, so a stored dlc of 9
                    // selects "12".
                    cboCANFD_DL.SelectedIndex = stCANFD.dlc & 0x0F;
                    if (stCANFD.brs == 0) chkCANFD_BRS.Checked = false; else chkCANFD_BRS.Checked = true;
                    // Only the first CANMsgNum slots become visible rows, numbered from 0 so No
                    // matches the row position.
                    for (int num = 0; num < CANMsgNum; num++)
                    {
                        strBuffer[0] = Convert.ToString(aCANMsgList[num].id, 16).ToUpper();
                        strBuffer[1] = Convert.ToString(aCANMsgList[num].size);
                        strBuffer[2] = (aCANMsgList[num].xtd == 0) ? "STD" : "EXT";
                        strBuffer[3] = (aCANMsgList[num].rtr == 0) ? "Data" : "RTR";
                        dt_CANMsg.Rows.Add(num, strBuffer[0], strBuffer[1], strBuffer[2], strBuffer[3],
                            aCANMsgList[num].GetMsgSplit_s1(), aCANMsgList[num].GetMsgSplit_s2());
                    }
                break;
            }
            // Marking the two packed columns as Hidden keeps them out of the bound grid, so it
            // shows columns 0-4 only, which are the ones sized below.
            DataView dataView = new DataView(dt_CANMsg);
            dataView.Table.Columns["CANMsg_s1"].ColumnMapping = System.Data.MappingType.Hidden;
            dataView.Table.Columns["CANMsg_s2"].ColumnMapping = System.Data.MappingType.Hidden;
            // The grid gets a copy, not dt_CANMsg itself, so later edits to dt_CANMsg only reach
            // the screen when the grid is rebound like this.
            dgvCANMsg.DataSource = dataView.ToTable();
            dgvCANMsg.Columns[0].MinimumWidth = 50;
            dgvCANMsg.Columns[0].FillWeight = 50;
            dgvCANMsg.Columns[0].Width = 50;
            dgvCANMsg.Columns[1].MinimumWidth = 110;
            dgvCANMsg.Columns[1].FillWeight = 110;
            dgvCANMsg.Columns[1].Width = 110;
            dgvCANMsg.Columns[2].MinimumWidth = 60;
            dgvCANMsg.Columns[2].FillWeight = 60;
            dgvCANMsg.Columns[2].Width = 60;
            dgvCANMsg.Columns[3].MinimumWidth = 90;
            dgvCANMsg.Columns[3].FillWeight = 90;
            dgvCANMsg.Columns[3].Width = 90;
            dgvCANMsg.Columns[4].MinimumWidth = 90;
            dgvCANMsg.Columns[4].FillWeight = 90;
            dgvCANMsg.Columns[4].Width = 90;
            // Sorting is turned off so grid row order always equals dt_CANMsg row order, which
            // Modify, Delete, Up and Down rely on when they use the grid's row index against the
            // table.
            for (int col = 0; col < dgvCANMsg.Columns.Count; col++)
            {
                dgvCANMsg.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCANMsg.Columns[col].Resizable = DataGridViewTriState.False;
                dgvCANMsg.Columns[col].ReadOnly = true;
            }
        }

        /// <summary>
        /// Reports No to the owner and closes without touching the owner's rule table.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.No;
            base.Dispose();
        }

        /// <summary>
        /// Builds and checks the CAN FD frame and message list, then adds (mode 0) or overwrites
        /// (mode 1) one row of the owner's dt_CANSplitRule.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            string strVal_s1, strVal_s2;
            UInt32 usVal_s1, usVal_s2;
            SplitRule_CANMsg[] aValidityCheckList = new SplitRule_CANMsg[8];
            SplitRule_CANMsg stValidityCheckCANFD = new SplitRule_CANMsg(0, 0);
            // Parses the ID box as hex; an empty box throws here.
            stValidityCheckCANFD.id = Convert.ToUInt32(txtCANFD_ID.Text, 16);
            stValidityCheckCANFD.rtr = 0;
            stValidityCheckCANFD.xtd = (byte)(cboCANFD_FrameType.SelectedIndex & 0x01);
            stValidityCheckCANFD.fdf = 1;
            if (chkCANFD_BRS.Checked == false) stValidityCheckCANFD.brs = 0; else stValidityCheckCANFD.brs = 1;
            // As in Load, the DL combo index is the DLC, masked to 4 bits.
            stValidityCheckCANFD.dlc = (byte)(this.cboCANFD_DL.SelectedIndex & 0x0F);
            // The byte size comes from Global.CANFD_DLC2DBN indexed by the DLC, and this size is
            // the limit used in the length check below.
            stValidityCheckCANFD.size = Global.CANFD_DLC2DBN[stValidityCheckCANFD.dlc & 15];
            // Packs the frame and rebuilds it from its own two packed values, so every field used
            // below is what the packed form holds, read the same way Load reads stored rules.
            stValidityCheckCANFD = new SplitRule_CANMsg(stValidityCheckCANFD.GetMsgSplit_s1(), stValidityCheckCANFD.GetMsgSplit_s2());
            // The count fits in a byte because Add refuses a ninth message, so it is at most 8.
            Byte CANMsgNum = (byte)this.dt_CANMsg.Rows.Count;
            for (int idx = 0; idx < 8; idx++)
            {
                if (idx < CANMsgNum)
                {
                    strVal_s1 = this.dt_CANMsg.Rows[idx]["CANMsg_s1"].ToString();
                    strVal_s2 = this.dt_CANMsg.Rows[idx]["CANMsg_s2"].ToString();
                    usVal_s1 = Convert.ToUInt32(strVal_s1);
                    usVal_s2 = Convert.ToUInt32(strVal_s2);
                    aValidityCheckList[idx] = new SplitRule_CANMsg(usVal_s1, usVal_s2);
                }
                else
                {
                    aValidityCheckList[idx] = new SplitRule_CANMsg(0, 0);
                }
            }
            // CANMsgNum is a byte, so this fires only for an empty list; a rule needs at least one
            // message.
            if (CANMsgNum <= 0)
            {
                MessageBox.Show(string.Format("Setting error, CANMsg number({0}) can not <= 0).", CANMsgNum), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            UInt16 len = 0;
            // All eight slots are summed, including the (0, 0) ones past CANMsgNum, built the same
            // way Load fills unused slots.
            for (int idx = 0; idx < 8; idx++)
            {
                len += aValidityCheckList[idx].size;
            }
            // Rejects a list that does not fit in the frame; for example, messages totalling 24
            // bytes against a CAN FD size of 20 show this message and nothing is saved.
            if (len > stValidityCheckCANFD.size)
            {
                MessageBox.Show(string.Format("Setting error, the sum of all CANMsg DL ({0}) must less or equal to CANFD DL ({1}).", len, stValidityCheckCANFD.size), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Readable attributes for the rule row's display columns 1-6: frame kind, ID format,
            // data or RTR, size, BRS and hex ID.
            string[] strAttr = new string[6];
            strAttr[0] = string.Format("{0}", (stValidityCheckCANFD.fdf == 0) ? "CAN" : "CANFD");
            strAttr[1] = string.Format("{0}", (stValidityCheckCANFD.xtd == 0) ? "STD" : "EXT");
            strAttr[2] = string.Format("{0}", (stValidityCheckCANFD.rtr == 0) ? "Data" : "RTR");
            strAttr[3] = string.Format("{0}", stValidityCheckCANFD.size);
            strAttr[4] = string.Format("{0}", stValidityCheckCANFD.brs);
            strAttr[5] = string.Format("{0}", Convert.ToString(stValidityCheckCANFD.id, 16).ToUpper());
            // The same owner field chosen in Load decides whether a new row is appended or the
            // selected one is overwritten.
            switch (((MainForm)this.Owner).CANRule_TrigButton)
            {
                // The new row's first column is the owner table's current row count, so rules
                // numbered 0..n-1 stay consecutive; the values follow the column order 0-25 used
                // by the Modify branch.
                case 0:
                    (((MainForm)this.Owner).dt_CANSplitRule).Rows.Add(((MainForm)this.Owner).dt_CANSplitRule.Rows.Count,
                        strAttr[0], strAttr[1], strAttr[2], strAttr[3], strAttr[4], strAttr[5], 
                        CANMsgNum, aValidityCheckList[0].GetMsgSplit_s1(), aValidityCheckList[0].GetMsgSplit_s2(), 
                        aValidityCheckList[1].GetMsgSplit_s1(), aValidityCheckList[1].GetMsgSplit_s2(), 
                        aValidityCheckList[2].GetMsgSplit_s1(), aValidityCheckList[2].GetMsgSplit_s2(), 
                        aValidityCheckList[3].GetMsgSplit_s1(), aValidityCheckList[3].GetMsgSplit_s2(), 
                        aValidityCheckList[4].GetMsgSplit_s1(), aValidityCheckList[4].GetMsgSplit_s2(), 
                        aValidityCheckList[5].GetMsgSplit_s1(), aValidityCheckList[5].GetMsgSplit_s2(), 
                        aValidityCheckList[6].GetMsgSplit_s1(), aValidityCheckList[6].GetMsgSplit_s2(),
                        aValidityCheckList[7].GetMsgSplit_s1(), aValidityCheckList[7].GetMsgSplit_s2(),
                        stValidityCheckCANFD.GetMsgSplit_s1(), stValidityCheckCANFD.GetMsgSplit_s2()); 
                break;
                // Modify writes columns 1-25 by position and leaves column 0, the rule's number,
                // unchanged.
                case 1:
                    int idx = ((MainForm)this.Owner).CANRule_SelRowIndex;
                    DataRow row = ((MainForm)this.Owner).dt_CANSplitRule.Rows[idx];
                    row.BeginEdit();
                    // Column layout: 1-6 attributes, 7 message count, 8-23 the eight message pairs
                    // (s1, s2), 24-25 the CAN FD pair.
                    row[1] = strAttr[0];
                    row[2] = strAttr[1];
                    row[3] = strAttr[2];
                    row[4] = strAttr[3];
                    row[5] = strAttr[4];
                    row[6] = strAttr[5];
                    row[7] = CANMsgNum;
                    row[8] = aValidityCheckList[0].GetMsgSplit_s1();
                    row[9] = aValidityCheckList[0].GetMsgSplit_s2();
                    row[10] = aValidityCheckList[1].GetMsgSplit_s1();
                    row[11] = aValidityCheckList[1].GetMsgSplit_s2();
                    row[12] = aValidityCheckList[2].GetMsgSplit_s1();
                    row[13] = aValidityCheckList[2].GetMsgSplit_s2();
                    row[14] = aValidityCheckList[3].GetMsgSplit_s1();
                    row[15] = aValidityCheckList[3].GetMsgSplit_s2();
                    row[16] = aValidityCheckList[4].GetMsgSplit_s1();
                    row[17] = aValidityCheckList[4].GetMsgSplit_s2();
                    row[18] = aValidityCheckList[5].GetMsgSplit_s1();
                    row[19] = aValidityCheckList[5].GetMsgSplit_s2();
                    row[20] = aValidityCheckList[6].GetMsgSplit_s1();
                    row[21] = aValidityCheckList[6].GetMsgSplit_s2();
                    row[22] = aValidityCheckList[7].GetMsgSplit_s1();
                    row[23] = aValidityCheckList[7].GetMsgSplit_s2();
                    row[24] = stValidityCheckCANFD.GetMsgSplit_s1();
                    row[25] = stValidityCheckCANFD.GetMsgSplit_s2();
                    row.EndEdit();
                break;
            }
            // Yes tells the owner the rule table was changed.
            this.DialogResult = System.Windows.Forms.DialogResult.Yes;
            base.Dispose();
        }

        /// <summary>
        /// Clamps the current ID to the range of the new frame type and sets the box's length and
        /// padding to match, e.g. "1ABCDEF0" switched to Standard becomes 0x1ABCDEF0 &amp; 0x7FF =
        /// 0x0F0, shown as "0F0".
        /// </summary>
        private void cboCANFD_FrameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UInt32 val;
            // The text is parsed as hex without a check, so empty text throws here.
            val = Convert.ToUInt32(txtCANFD_ID.Text, 16);
            if (cboCANFD_FrameType.SelectedIndex == 0)// Standard
            {
                val &= 0x7FF;
                txtCANFD_ID.MaxLength = 3;
                txtCANFD_ID.Text = Convert.ToString(val, 16).ToUpper().PadLeft(3, '0');
            }
            else// Extended
            {
                // 0x1FFFFFFF is the largest 29-bit extended ID; switching to Extended never loses
                // digits of a standard ID, so "7FF" becomes "000007FF".
                val &= 0x1FFFFFFF;
                txtCANFD_ID.MaxLength = 8;
                txtCANFD_ID.Text = Convert.ToString(val, 16).ToUpper().PadLeft(8, '0');
            }
        }

        /// <summary>
        /// Keeps the typed ID within the frame type's range and in uppercase after each change.
        /// </summary>
        private void txtCANFD_ID_TextChanged(object sender, EventArgs e)
        {
            // Empty text is skipped because parsing it would throw, which lets the user clear the
            // box while typing.
            if (txtCANFD_ID.Text != "")
            {
                UInt32 val;
                val = Convert.ToUInt32(txtCANFD_ID.Text, 16);
                if (cboCANFD_FrameType.SelectedIndex == 0)// Standard
                {
                    // Typing "800" in Standard gives 0x800 > 0x7FF, so the text is replaced by
                    // "7FF"; the replacement raises this handler again with an in-range value.
                    if (val > 0x7FF) txtCANFD_ID.Text = "7FF";
                }
                else// Extended
                {
                    if (val > 0x1FFFFFFF) txtCANFD_ID.Text = "1FFFFFFF";
                }
            }
            // KeyPress lets lowercase a-f through, so the uppercase form is applied here.
            txtCANFD_ID.Text = txtCANFD_ID.Text.ToUpper();
            // Reassigning Text moves the caret, so it is put back at the end to let typing
            // continue.
            txtCANFD_ID.SelectionStart = txtCANFD_ID.Text.Length;
        }

        /// <summary>
        /// Pads the ID to the full width of its frame type when focus leaves, e.g. "5" becomes
        /// "005" in Standard and "00000005" in Extended; empty text becomes all zeros.
        /// </summary>
        private void txtCANFD_ID_Leave(object sender, EventArgs e)
        {
            if (cboCANFD_FrameType.SelectedIndex == 0)// Standard
            {
                txtCANFD_ID.Text = txtCANFD_ID.Text.PadLeft(3, '0');
            }
            else// Extended
            {
                txtCANFD_ID.Text = txtCANFD_ID.Text.PadLeft(8, '0');
            }
        }

        /// <summary>
        /// Lets through only backspace (8), a-f, A-F and 0-9; every other key is dropped before
        /// it reaches the text.
        /// </summary>
        private void txtCANFD_ID_KeyPress(object sender, KeyPressEventArgs e)
        {
            Char nKeyChar = e.KeyChar;
            if ((nKeyChar != 8) && 
            (((nKeyChar < 97) || (nKeyChar > 102))
            && ((nKeyChar < 65) || (nKeyChar > 70))
            && ((nKeyChar < 48) || (nKeyChar > 57)))
            ) 
            { e.Handled = true; }
        }

        /// <summary>
        /// Opens the child dialog in Add mode while fewer than eight messages exist, then rebinds
        /// the grid and selects the last row.
        /// </summary>
        private void btnCANAdd_Click(object sender, EventArgs e)
        {
            // Eight is the number of message slots a rule row can store, matching the eight pairs
            // Confirm writes.
            if (((this.dgvCANMsg.Rows.Count < 8)))
            {
                this.CANMsg_TrigButton = 0;
                this.frmCANFrameConfig = new SplitCANConfig();
                this.frmCANFrameConfig.Owner = this;
                // ShowDialog blocks until the child closes; anything other than Yes leaves the
                // list and grid untouched.
                DialogResult result = this.frmCANFrameConfig.ShowDialog(this);
                if (result != System.Windows.Forms.DialogResult.Yes)
                    return;
                DataView dataView = new DataView(this.dt_CANMsg);
                dataView.Table.Columns["CANMsg_s1"].ColumnMapping = System.Data.MappingType.Hidden;
                dataView.Table.Columns["CANMsg_s2"].ColumnMapping = System.Data.MappingType.Hidden;
                dgvCANMsg.DataSource = dataView.ToTable();
                // Selects the last row, where an added message is expected to appear.
                dgvCANMsg.CurrentCell = dgvCANMsg.Rows[dgvCANMsg.Rows.Count - 1].Cells[0];
            }
            else
            {
                MessageBox.Show(string.Format("Maximum support 8 CAN Messages"), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Opens the child dialog in Modify mode for the selected row, then rebinds and reselects
        /// that same row.
        /// </summary>
        private void btnCANModify_Click(object sender, EventArgs e)
        {
            if (this.dgvCANMsg.Rows.Count > 0)
            {
                // The row index is stored in a public field before the dialog opens, next to
                // CANMsg_TrigButton, so code holding this form can see which message is being
                // edited.
                this.CANMsg_SelRowIndex = this.dgvCANMsg.CurrentCell.RowIndex;
                if (this.CANMsg_SelRowIndex >= 0)
                {
                    this.CANMsg_TrigButton = 1;
                    this.frmCANFrameConfig = new SplitCANConfig();
                    this.frmCANFrameConfig.Owner = this;
                    DialogResult result = this.frmCANFrameConfig.ShowDialog(this);
                    if (result != System.Windows.Forms.DialogResult.Yes)
                        return;
                    DataView dataView = new DataView(this.dt_CANMsg);
                    dataView.Table.Columns["CANMsg_s1"].ColumnMapping = System.Data.MappingType.Hidden;
                    dataView.Table.Columns["CANMsg_s2"].ColumnMapping = System.Data.MappingType.Hidden;
                    dgvCANMsg.DataSource = dataView.ToTable();
                    dgvCANMsg.CurrentCell = dgvCANMsg.Rows[CANMsg_SelRowIndex].Cells[0];
                }
            }
        }

        /// <summary>
        /// Removes the selected message, renumbers the rest, rebinds the grid and keeps a nearby
        /// row selected.
        /// </summary>
        private void btnCANDelete_Click(object sender, EventArgs e)
        {
            if (this.dgvCANMsg.Rows.Count > 0)
            {
                int idx = this.dgvCANMsg.CurrentCell.RowIndex;
                if (idx >= 0)
                {
                    // The grid row index is used directly on dt_CANMsg; this holds because the
                    // grid shows a copy in the same order with sorting disabled.
                    this.dt_CANMsg.Rows.RemoveAt(idx);
                    // Renumbers No as 0..n-1 so the column stays equal to each row's position
                    // after the gap is closed.
                    for (int num = 0; num < this.dt_CANMsg.Rows.Count; num++)
                    {
                        DataRow row = this.dt_CANMsg.Rows[num];
                        row.BeginEdit();
                        row[0] = num;
                        row.EndEdit();
                    }

                    DataView dataView = new DataView(this.dt_CANMsg);
                    dataView.Table.Columns["CANMsg_s1"].ColumnMapping = System.Data.MappingType.Hidden;
                    dataView.Table.Columns["CANMsg_s2"].ColumnMapping = System.Data.MappingType.Hidden;
                    dgvCANMsg.DataSource = dataView.ToTable();
                    // Keeps the selection at the same position, or on the new last row when the
                    // deleted one was last; deleting row 2 of 3 selects row 1, and an empty list
                    // leaves no selection.
                    if (dt_CANMsg.Rows.Count > 0)
                    {
                        if (idx < dt_CANMsg.Rows.Count)
                        {
                            dgvCANMsg.CurrentCell = dgvCANMsg.Rows[idx].Cells[0];
                        }else{
                            dgvCANMsg.CurrentCell = dgvCANMsg.Rows[dt_CANMsg.Rows.Count - 1].Cells[0];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces dt_CANMsg with an empty table of the same columns and rebuilds the grid with
        /// the same sizing as Load; the CAN FD controls are left as they are.
        /// </summary>
        private void btnCANClear_Click(object sender, EventArgs e)
        {
            dgvCANMsg.Columns.Clear();
            dt_CANMsg = new DataTable();
            dt_CANMsg.Columns.Add("No", typeof(UInt32));
            dt_CANMsg.Columns.Add("ID(hex)", typeof(String));
            dt_CANMsg.Columns.Add("DL", typeof(String));
            dt_CANMsg.Columns.Add("F_Type", typeof(String));
            dt_CANMsg.Columns.Add("Format", typeof(String));
            dt_CANMsg.Columns.Add("CANMsg_s1", typeof(UInt32));
            dt_CANMsg.Columns.Add("CANMsg_s2", typeof(UInt32));
            DataView dataView = new DataView(dt_CANMsg);
            dataView.Table.Columns["CANMsg_s1"].ColumnMapping = System.Data.MappingType.Hidden;
            dataView.Table.Columns["CANMsg_s2"].ColumnMapping = System.Data.MappingType.Hidden;
            dgvCANMsg.DataSource = dataView.ToTable();
            dgvCANMsg.Columns[0].MinimumWidth = 50;
            dgvCANMsg.Columns[0].FillWeight = 50;
            dgvCANMsg.Columns[0].Width = 50;
            dgvCANMsg.Columns[1].MinimumWidth = 110;
            dgvCANMsg.Columns[1].FillWeight = 110;
            dgvCANMsg.Columns[1].Width = 110;
            dgvCANMsg.Columns[2].MinimumWidth = 60;
            dgvCANMsg.Columns[2].FillWeight = 60;
            dgvCANMsg.Columns[2].Width = 60;
            dgvCANMsg.Columns[3].MinimumWidth = 90;
            dgvCANMsg.Columns[3].FillWeight = 90;
            dgvCANMsg.Columns[3].Width = 90;
            dgvCANMsg.Columns[4].MinimumWidth = 90;
            dgvCANMsg.Columns[4].FillWeight = 90;
            dgvCANMsg.Columns[4].Width = 90;
            for (int idx = 0; idx < dgvCANMsg.Columns.Count; idx++)
            {
                dgvCANMsg.Columns[idx].SortMode = DataGridViewColumnSortMode.NotSortable;
                dgvCANMsg.Columns[idx].Resizable = DataGridViewTriState.False;
                dgvCANMsg.Columns[idx].ReadOnly = true;
            }
        }

        /// <summary>
        /// Moves the selected message one place up by exchanging it with the row above, keeping No
        /// equal to position, and moves the selection with it.
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            if (dgvCANMsg.Rows.Count > 1)
            {
                int idx = this.dgvCANMsg.CurrentCell.RowIndex;
                // Row 0 has nothing above it, so nothing happens there.
                int idx_swap = idx - 1;
                if (idx > 0)
                {
                    DataRow curRow = dt_CANMsg.Rows[idx];
                    DataRow swapRow = dt_CANMsg.Rows[idx_swap];
                    curRow.BeginEdit();
                    swapRow.BeginEdit();
                    // The No values are exchanged first so that, once the rows trade places, each
                    // position keeps its own number; e.g. rows 2 and 3 keep No 2 and 3.
                    string curVal = curRow[0].ToString();
                    string swapVal = swapRow[0].ToString();
                    curRow[0] = swapVal;
                    swapRow[0] = curVal;
                    curRow.EndEdit();
                    swapRow.EndEdit();
                    // Both rows are copied into new rows before the originals are removed, and the
                    // copies are what get inserted.
                    DataRow mycopyRow = dt_CANMsg.NewRow();
                    DataRow myswpRow = dt_CANMsg.NewRow();
                    mycopyRow.ItemArray = curRow.ItemArray;
                    myswpRow.ItemArray = swapRow.ItemArray;
                    // The lower row is removed first, so removing the upper row after it does not
                    // shift any index used later.
                    dt_CANMsg.Rows.Remove(curRow);
                    dt_CANMsg.Rows.Remove(swapRow);
                    // The copy of the selected row goes to the upper position and the other copy
                    // below it; inserting at idx_swap before idx keeps both indices valid.
                    dt_CANMsg.Rows.InsertAt(mycopyRow, idx_swap);
                    dt_CANMsg.Rows.InsertAt(myswpRow, idx);
                    DataView dataView = new DataView(dt_CANMsg);
                    dataView.Table.Columns["CANMsg_s1"].ColumnMapping = System.Data.MappingType.Hidden;
                    dataView.Table.Columns["CANMsg_s2"].ColumnMapping = System.Data.MappingType.Hidden;
                    dgvCANMsg.DataSource = dataView.ToTable();
                    // The grid has been rebound, so the selection is set again on the moved row's
                    // new position.
                    dgvCANMsg.CurrentCell = dgvCANMsg.Rows[idx_swap].Cells[0];
                }
            }
        }

        /// <summary>
        /// Mirror of btnUp_Click: exchanges the selected message with the row below and moves the
        /// selection down with it.
        /// </summary>
        private void btnDown_Click(object sender, EventArgs e)
        {
            if (dgvCANMsg.Rows.Count > 1)
            {
                int idx = this.dgvCANMsg.CurrentCell.RowIndex;
                int idx_swap = idx + 1;
                // The last row has nothing below it, so nothing happens there.
                if (idx_swap < dgvCANMsg.Rows.Count)
                {
                    DataRow curRow = dt_CANMsg.Rows[idx];
                    DataRow swapRow = dt_CANMsg.Rows[idx_swap];
                    curRow.BeginEdit();
                    swapRow.BeginEdit();
                    string curVal = curRow[0].ToString();
                    string swapVal = swapRow[0].ToString();
                    curRow[0] = swapVal;
                    swapRow[0] = curVal;
                    curRow.EndEdit();
                    swapRow.EndEdit();
                    DataRow mycopyRow = dt_CANMsg.NewRow();
                    DataRow myswpRow = dt_CANMsg.NewRow();
                    mycopyRow.ItemArray = curRow.ItemArray;
                    myswpRow.ItemArray = swapRow.ItemArray;
                    dt_CANMsg.Rows.Remove(curRow);
                    dt_CANMsg.Rows.Remove(swapRow);
                    // The copy of the row that was below goes to the upper position first, then
                    // the selected row's copy below it, so the selected message ends at idx_swap.
                    dt_CANMsg.Rows.InsertAt(myswpRow, idx);
                    dt_CANMsg.Rows.InsertAt(mycopyRow, idx_swap);
                    DataView dataView = new DataView(dt_CANMsg);
                    dataView.Table.Columns["CANMsg_s1"].ColumnMapping = System.Data.MappingType.Hidden;
                    dataView.Table.Columns["CANMsg_s2"].ColumnMapping = System.Data.MappingType.Hidden;
                    dgvCANMsg.DataSource = dataView.ToTable();
                    dgvCANMsg.CurrentCell = dgvCANMsg.Rows[idx_swap].Cells[0];
                }
            }
        }
    }
}
