/*
 * Edits one classic CAN message of a merging rule inside the owning MergeConfig's dt_CANMsg table.
 * On Load the owner's CANMsg_TrigButton picks either defaults or the selected row, whose CANMsg_s1
 * and CANMsg_s2 words MergeRule_CANMsg decodes into ID, frame type and data length. Confirm
 * encodes the fields back into those two words, refuses a frame already in the table, adds or
 * rewrites the row and closes with Yes. Four handlers guard the ID box: KeyPress drops non-hex
 * keys, TextChanged clamps and upper-cases, a frame-type change masks to 11 or 29 bits, and Leave
 * pads with zeros.
 */
namespace I_7532_FD_Utility
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Xml;

    /// <summary>
    /// Adds or modifies one classic CAN message of a merging rule. The Owner must be a
    /// MergeConfig: its CANMsg_TrigButton (0 Add, 1 Modify), CANMsg_SelRowIndex and dt_CANMsg are
    /// read and written here.
    /// </summary>
    public partial class MergeCANConfig : Form
    {
        public MergeCANConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the text of the frame-type, frame-format and data-length labels and both buttons
        /// from Language.xml in the application path. For each control it reads the element named
        /// after the control and, inside it, the element named by strLanguage. A missing element
        /// yields null, so InnerText throws and the catch ends the loop: that control and every
        /// later one in the array keep their current text.
        /// </summary>
        private void ChangeLanguage(string strLanguage)
        {
            string file = App.app.Path + "Language.xml";
            System.Windows.Forms.Control[] aChangeLanguageForms = {this.lblCAN_FrameType,
                                                                   this.lblCAN_FrameFormat,
                                                                   this.lblCAN_DL,
                                                                   this.btnConfirm,
                                                                   this.btnCancel};
            System.Xml.XmlDocument doc = new XmlDocument();
            // With no resolver, Load fetches no external DTD or entity that the language file
            // refers to.
            doc.XmlResolver = null;
            doc.Load(file);
            try
            {
                for (int index = 0; index < aChangeLanguageForms.Length; index++)
                {
                    aChangeLanguageForms[index].Text = doc.DocumentElement[aChangeLanguageForms[index].Name.ToString()][strLanguage].InnerText;
                }
            }
            catch (Exception) { }
        }

        private void MergeCANConfig_Load(object sender, System.EventArgs e)
        {
            // Owner must already be a MergeConfig here; the language comes from its
            // strFormLanguage.
            ChangeLanguage(((MergeConfig)this.Owner).strFormLanguage);

            switch (((MergeConfig)Owner).CANMsg_TrigButton)
            {
                // Add defaults are ID 000, Standard, DATA and data length index 8, which is 8
                // bytes. The ID is set before the frame type because selecting the type raises its
                // change handler, which parses the ID box and sets MaxLength to 3.
                case 0: // Add
                    this.Text = "CAN Frame Configuration - Add";
                    this.txtCAN_ID.Text = "000";
                    this.cboCAN_FrameType.SelectedIndex = 0;
                    this.cboCAN_FrameFormat.SelectedIndex = 0;
                    this.cboCAN_DL.SelectedIndex = 8;
                    break;
                // Modify decodes the selected row's two stored words, which the table holds as
                // text, back into a message.
                case 1: // Modify
                    this.Text = "CAN Frame Configuration - Modify";
                    int index = ((MergeConfig)Owner).CANMsg_SelRowIndex;
                    uint s1 = System.Convert.ToUInt32(((MergeConfig)Owner).dt_CANMsg.Rows[index]["CANMsg_s1"].ToString());
                    uint s2 = System.Convert.ToUInt32(((MergeConfig)Owner).dt_CANMsg.Rows[index]["CANMsg_s2"].ToString());
                    MergeRule_CANMsg temp = new MergeRule_CANMsg(s1, s2);
                    // The ID is written as unpadded lower-case hex. TextChanged upper-cases it,
                    // and the frame-type selection below pads and masks it, so an ID of 0x10 on a
                    // standard frame ends as 010.
                    this.txtCAN_ID.Text = System.Convert.ToString(temp.id, 16);
                    this.cboCAN_FrameType.SelectedIndex = temp.xtd & 0x01;
                    // Format is always DATA in this dialog; the combo is disabled and Confirm
                    // stores rtr as 0.
                    this.cboCAN_FrameFormat.SelectedIndex = 0;
                    // The data-length combo holds only 0 to 8, so the stored DLC must lie in that
                    // range for this index to be accepted.
                    this.cboCAN_DL.SelectedIndex = temp.dlc & 0x0f;
                    break;
                default:
                    break;
            }
        }

        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            MergeConfig owner = (MergeConfig)Owner;
            // Builds a classic data frame with rtr, brs and fdf at 0; the ID box is parsed as hex,
            // so it must hold at least one digit.
            MergeRule_CANMsg temp = new MergeRule_CANMsg(0x00, 0x00);
            temp.id = System.Convert.ToUInt32(this.txtCAN_ID.Text, 0x10);
            temp.xtd = (byte)(this.cboCAN_FrameType.SelectedIndex & 0x01);
            temp.rtr = (byte)(0);
            temp.dlc = (byte)(this.cboCAN_DL.SelectedIndex & 0x0f);
            temp.brs = (byte)(0);
            temp.fdf = (byte)(0);
            // MergeConfig adds up size against the CAN FD length; a classic frame's size is its DLC.
            temp.size = (byte)(temp.dlc & 15);
            // Rebuilding from its own s1 and s2 words leaves temp holding exactly what those words
            // decode to, the same way each table row is decoded for the duplicate check.
            temp = new MergeRule_CANMsg(temp.GetMsgMerge_s1(), temp.GetMsgMerge_s2());

            // The same frame (id, rtr, xtd, dlc) may appear only once; in Modify the edited row is
            // not compared with itself.
            for (int i = 0; i < owner.dt_CANMsg.Rows.Count; i++)
            {
                if (owner.CANMsg_TrigButton == 1 && i == owner.CANMsg_SelRowIndex)
                    continue;
                MergeRule_CANMsg config = new MergeRule_CANMsg(System.Convert.ToUInt32(owner.dt_CANMsg.Rows[i]["CANMsg_s1"].ToString()),
                                                               System.Convert.ToUInt32(owner.dt_CANMsg.Rows[i]["CANMsg_s2"].ToString()));
                // Frames count as equal on id, rtr, xtd and dlc; size is not compared.
                if (temp.id == config.id && temp.rtr == config.rtr && temp.xtd == config.xtd && temp.dlc == config.dlc)
                {
                    MessageBox.Show("Setting error, duplicate CAN frame setting.", "Info.", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    // Returning here leaves the table untouched and the dialog open, so the ID or
                    // length can still be changed.
                    return;
                }
            }

            // Same cells as MergeConfig's Load writes: No, ID(hex), DL, F_Type, Format, s1, s2.
            string[] values = {System.Convert.ToString(temp.id, 16).ToUpper(),
                               System.Convert.ToString(temp.size),
                               ((temp.xtd == 0x00) ? "STD" : "EXT"),
                               ((temp.rtr == 0x00) ? "Data" : "RTR")};
            switch (owner.CANMsg_TrigButton)
            {
                case 0: // Add
                    // A new row is numbered by the row count before it is added, so with rows 0
                    // and 1 present it becomes 2. The ID text is upper-case hex without padding,
                    // so 0x10 gives 10.
                    owner.dt_CANMsg.Rows.Add(owner.dt_CANMsg.Rows.Count, values[0], values[1], values[2], values[3],
                                             temp.GetMsgMerge_s1(), temp.GetMsgMerge_s2());
                    break;
                case 1: // Modify
                    // Modify keeps the No cell and rewrites cells 1 to 6 in place; BeginEdit and
                    // EndEdit hold the row's change events until all six are set.
                    DataRow newrow = owner.dt_CANMsg.Rows[owner.CANMsg_SelRowIndex];
                    newrow.BeginEdit();
                    newrow[1] = values[0];
                    newrow[2] = values[1];
                    newrow[3] = values[2];
                    newrow[4] = values[3];
                    newrow[5] = temp.GetMsgMerge_s1();
                    newrow[6] = temp.GetMsgMerge_s2();
                    newrow.EndEdit();
                    break;
                default:
                    break;
            }
            // Yes tells the caller that dt_CANMsg changed; Dispose then closes the form.
            this.DialogResult = DialogResult.Yes;
            this.Dispose();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // No reports that the table was left as it was.
            this.DialogResult = DialogResult.No;
            this.Dispose();
        }

        // Switching the frame type masks the ID to 11 or 29 bits.
        private void cboCAN_FrameType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Parses the box as hex. For Standard it keeps the low 11 bits, so 1ABC & 7FF = 2BC.
            // For Extended it keeps 29 bits and pads to 8 digits, so 7FF becomes 000007FF.
            uint unID = System.Convert.ToUInt32(txtCAN_ID.Text, 0x10);
            if (this.cboCAN_FrameType.SelectedIndex == 0x00)
            {
                // MaxLength only limits typing, not text set in code, which is why the value is
                // also masked and padded here.
                this.txtCAN_ID.MaxLength = 3;
                txtCAN_ID.Text = System.Convert.ToString(unID & 0x07ff, 0x10).ToUpper().PadLeft(3, '0');
            }
            else
            {
                this.txtCAN_ID.MaxLength = 8;
                txtCAN_ID.Text = System.Convert.ToString(unID & 0x1fffffff, 0x10).ToUpper().PadLeft(8, '0');
            }
        }

        private void txtCAN_ID_Leave(object sender, System.EventArgs e)
        {
            // Pads to 3 or 8 digits for the current frame type. An emptied box becomes 000 or
            // 00000000, which TextChanged then reads as 0.
            this.txtCAN_ID.Text = txtCAN_ID.Text.PadLeft((this.cboCAN_FrameType.SelectedIndex == 0x00) ? 3 : 8, '0');
        }

        // Clamps the ID to the largest value of the frame type and keeps it upper case.
        private void txtCAN_ID_TextChanged(object sender, System.EventArgs e)
        {
            // Empty text is skipped because parsing it would throw; the box is empty while the
            // user deletes every digit.
            if (this.txtCAN_ID.Text != "")
            {
                uint unID = System.Convert.ToUInt32(txtCAN_ID.Text, 0x10);
                // Typing 800 as a Standard ID gives 7FF. Each assignment to Text raises this
                // handler again, and the nested pass finds the value in range and already upper
                // case.
                if (this.cboCAN_FrameType.SelectedIndex == 0x00 && unID > 0x07ff)
                    this.txtCAN_ID.Text = "7FF";
                else if (unID > 0x1fffffff)
                    this.txtCAN_ID.Text = "1FFFFFFF";
            }
            this.txtCAN_ID.Text = txtCAN_ID.Text.ToUpper();
            // Setting Text moves the caret to the start, so it is put back at the end to let
            // typing continue.
            this.txtCAN_ID.SelectionStart = txtCAN_ID.Text.Length;
        }

        // Only hex digits and backspace get through.
        private void txtCAN_ID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Lower-case a to f also pass and are upper-cased by TextChanged; a comma, for one, is
            // dropped.
            if (c != 0x08 && !((c <= 'f' && c >= 'a') || (c <= 'F' && c >= 'A') || (c <= '9' && c >= '0')))
                e.Handled = true;
        }
    }
}
