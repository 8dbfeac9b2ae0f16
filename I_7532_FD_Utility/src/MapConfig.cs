/*
 * Edits one CAN mapping rule as a source frame and a destination frame, where every field has a
 * checkbox that decides whether it takes part in the rule. On load it reads the owner MainForm's
 * CANRule_TrigButton. A value of 0 fills in defaults. A value of 1 unpacks the selected row of
 * dt_CANMapRule through MapRule_CANMsg into the controls. On confirm the controls are packed back
 * into two MapRule_CANMsg objects, seven "source > destination" summary strings are built, and a
 * row is added to or rewritten in the owner's table. The form then sets DialogResult and disposes
 * itself. Between those steps, handlers keep ID text inside the standard or extended range, limit
 * keys to hex, and rebuild the data-length list when the CAN type changes; Owner must be a
 * MainForm throughout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace I_7532_FD_Utility
{
public class MapConfig : System.Windows.Forms.Form
{
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Source-side controls: each field has a value control (combo box or text box) plus a
    /// checkbox, and the checked state becomes one bit of the frame's enable mask on confirm.
    /// </summary>
    private GroupBox grpSrcCANFrame;
    private ComboBox cboSrcCANType;
    private Label lblSrcCANType;
    private CheckBox chkSrcCAN_DL;
    private CheckBox chkSrcCANType;
    private TextBox txtSrcCANID;
    private Label lblSrcCANID;
    private ComboBox cboSrcCAN_DL;
    private Label lblSrcCAN_DL;
    private Label lblSrcFrameType;
    private ComboBox cboSrcFrameType;
    private CheckBox chkSrcFrameType;
    private CheckBox chkSrcFrameFormat;
    private ComboBox cboSrcFrameFormat;
    private Label lblSrcFrameFormat;
    private CheckBox chkSrcCAN_BRS;
    private Label lblSrcCAN_BRS;
    private ComboBox cboSrcCAN_BRS;
    private CheckBox chkSrcCANID;
    private CheckBox chkSrcCANData;
    private TextBox txtSrcCANData;
    private Label lblSrcCANData;
    private Button btnCANMapCancel;
    private Button btnCANMapConfirm;
    /// <summary>
    /// Destination-side controls mirror the source set one for one and go through the same load,
    /// confirm and handler logic on their own copies.
    /// </summary>
    private GroupBox grpDestCANFrame;
    private TextBox txtDestCANID;
    private ComboBox cboDestCAN_BRS;
    private TextBox txtDestCANData;
    private CheckBox chkDestCANData;
    private Label lblDestCANType;
    private Label lblDestFrameType;
    private Label lblDestCAN_BRS;
    private ComboBox cboDestCANType;
    private CheckBox chkDestFrameType;
    private Label lblDestCANID;
    private ComboBox cboDestCAN_DL;
    private CheckBox chkDestCAN_BRS;
    private ComboBox cboDestFrameType;
    private CheckBox chkDestFrameFormat;
    private Label lblDestCANData;
    private CheckBox chkDestCANType;
    private Label lblDestFrameFormat;
    private CheckBox chkDestCAN_DL;
    private Label lblDestCAN_DL;
    private CheckBox chkDestCANID;
    private ComboBox cboDestFrameFormat;
    public MapConfig()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Sets the caption of each control in the array from Language.xml. The text is found under the
    /// root element, in a child element named after the control's Name, then in that element's
    /// child named by strLanguage. The ID and data labels are not in the array, so they always keep
    /// their designer text.
    /// </summary>
    private void ChangeLanguage(string strLanguage)
    {
        string sFileName = App.app.Path + "Language.xml";
        Control[] array = new Control[]{grpSrcCANFrame, grpDestCANFrame,
                                        lblSrcCANType, lblDestCANType, 
                                        lblSrcFrameType, lblDestFrameType,
                                        lblSrcFrameFormat, lblDestFrameFormat,
                                        lblSrcCAN_DL, lblDestCAN_DL,
                                        lblSrcCAN_BRS, lblDestCAN_BRS, 
                                        btnCANMapConfirm, btnCANMapCancel};
        System.Xml.XmlDocument XmlDoc = new System.Xml.XmlDocument();
        // Loading the file sits outside the try, so a missing or malformed Language.xml throws out
        // of Load; only lookups inside the loop are caught.
        XmlDoc.Load(sFileName);
        try
        {
            // The whole loop is inside one try, so the first control whose element or language
            // child is absent ends the loop, and every later control in the array keeps its
            // designer text; array order therefore decides which captions still get translated.
            for (int i = 0; i < array.Length; i++)
            {
                array[i].Text = XmlDoc.DocumentElement[array[i].Name.ToString()][strLanguage].InnerText;
            }
        }
        catch (Exception) { }
    }

    /// <summary>
    /// Runs once when the dialog opens, so Owner must already be set to the MainForm.
    /// CANRule_TrigButton picks the mode, and any value other than 0 or 1 leaves the designer
    /// defaults untouched.
    /// </summary>
    private void MapConfig_Load(object sender, System.EventArgs e)
    {
        // Captions are applied first; the window titles set below are fixed English strings and
        // are not taken from Language.xml.
        ChangeLanguage(((MainForm)this.Owner).strFormLanguage);
        switch (((MainForm)this.Owner).CANRule_TrigButton)
        {
            case 0: // Add
                this.Text = "Mapping Rule Configuration - Add";

                // Each SelectedIndex change raises that combo's handler. For example, CAN type 0
                // rebuilds the data-length list to nine entries and disables BRS, and frame type 0
                // trims the ID to three digits. Format 0 checks the data box. The checkbox
                // assignments further down run after these handlers and so decide the final state.
                this.cboSrcCANType.SelectedIndex = 0;
                this.cboSrcFrameType.SelectedIndex = 0;
                this.cboSrcFrameFormat.SelectedIndex = 0;
                // Index 1 is the entry "1", a one-byte data length.
                this.cboSrcCAN_DL.SelectedIndex = 1;
                this.cboSrcCAN_BRS.SelectedIndex = 0;
                // This replaces the "000" written by the frame-type handler with "0"; the Leave
                // handler pads it again once the user tabs out.
                this.txtSrcCANID.Text = "0";
                this.txtSrcCANData.Text = "00";

                this.chkSrcCANType.Checked = true;
                this.chkSrcFrameType.Checked = true;
                this.chkSrcFrameFormat.Checked = true;
                this.chkSrcCAN_DL.Checked = true;
                this.chkSrcCAN_BRS.Checked = false;
                this.chkSrcCANID.Checked = true;
                // Overrides the check that the DATA-format handler set above, so a new rule starts
                // with data matching off.
                this.chkSrcCANData.Checked = false;

                this.cboDestCANType.SelectedIndex = 0;
                this.cboDestFrameType.SelectedIndex = 0;
                this.cboDestFrameFormat.SelectedIndex = 0;
                this.cboDestCAN_DL.SelectedIndex = 1;
                this.cboDestCAN_BRS.SelectedIndex = 0;
                this.txtDestCANID.Text = "0";
                this.txtDestCANData.Text = "00";

                this.chkDestCANType.Checked = true;
                this.chkDestFrameType.Checked = true;
                this.chkDestFrameFormat.Checked = true;
                this.chkDestCAN_DL.Checked = true;
                this.chkDestCAN_BRS.Checked = false;
                this.chkDestCANID.Checked = true;
                this.chkDestCANData.Checked = false;
                break;
            case 1: // Modify
                this.Text = "Mapping Rule Configuration - Modify";

                // Both frames are rebuilt from the row's stored columns: two packed words kept as
                // decimal strings, which is why Convert.ToUInt32 parses them in base 10, and the
                // data hex text. The fields read below come from the resulting objects.
                MapRule_CANMsg SrcMsg, DestMsg;
                int s = ((MainForm)this.Owner).CANRule_SelRowIndex;

                SrcMsg = new MapRule_CANMsg(Convert.ToUInt32(((MainForm)this.Owner).dt_CANMapRule.Rows[s]["SrcMsg_s1"].ToString()),
                                            Convert.ToUInt32(((MainForm)this.Owner).dt_CANMapRule.Rows[s]["SrcMsg_s2"].ToString()),
                                            ((MainForm)this.Owner).dt_CANMapRule.Rows[s]["SrcStrData"].ToString());
                DestMsg = new MapRule_CANMsg(Convert.ToUInt32(((MainForm)this.Owner).dt_CANMapRule.Rows[s]["DestMsg_s1"].ToString()),
                                             Convert.ToUInt32(((MainForm)this.Owner).dt_CANMapRule.Rows[s]["DestMsg_s2"].ToString()),
                                             ((MainForm)this.Owner).dt_CANMapRule.Rows[s]["DestStrData"].ToString());

                // Each single-bit field is used directly as the combo index (0 or 1). The CAN type
                // is set first because its handler rebuilds the data-length list and resets BRS;
                // the dlc and brs lines that follow then overwrite those resets.
                this.cboSrcCANType.SelectedIndex = (SrcMsg.fdf & 1);
                this.cboSrcFrameType.SelectedIndex = (SrcMsg.xtd & 1);
                this.cboSrcFrameFormat.SelectedIndex = (SrcMsg.rtr & 1);
                // dlc is taken as an index into the length list, so code 9 selects "12" in the CAN
                // FD list. When fdf is 0 that list holds only nine entries, so the stored dlc must
                // be 8 or less.
                this.cboSrcCAN_DL.SelectedIndex = (SrcMsg.dlc & 0xf);
                this.cboSrcCAN_BRS.SelectedIndex = (SrcMsg.brs & 1);

                // Standard IDs are shown as three upper-case hex digits and extended IDs as eight,
                // for example standard 0x1A shows as "01A" and extended 0x1A as "0000001A".
                if (SrcMsg.xtd == 0)
                    this.txtSrcCANID.Text = Convert.ToString(SrcMsg.id, 16).ToUpper().PadLeft(3, '0');
                else
                    this.txtSrcCANID.Text = Convert.ToString(SrcMsg.id, 16).ToUpper().PadLeft(8, '0');

                this.txtSrcCANData.Text = SrcMsg.strdata;
                // The enable mask maps bit 0 to ID, 1 to frame format, 2 to frame type, 3 to data
                // length, 4 to BRS, 5 to CAN type and 6 to data. For example 0x2F sets bits 0–3
                // and 5, so ID, format, frame type, length and CAN type are checked while BRS and
                // data are cleared. Every checkbox is set explicitly either way, which overrides
                // whatever the combo handlers checked a moment earlier.
                for (int i = 0; i < 7; i++)
                {
                    if (((SrcMsg.enable >> i) & 1) == 1)
                    {
                        switch (i)
                        {
                            case 0:
                                this.chkSrcCANID.Checked = true;
                                break;
                            case 1:
                                this.chkSrcFrameFormat.Checked = true;
                                break;
                            case 2:
                                this.chkSrcFrameType.Checked = true;
                                break;
                            case 3:
                                this.chkSrcCAN_DL.Checked = true;
                                break;
                            case 4:
                                this.chkSrcCAN_BRS.Checked = true;
                                break;
                            case 5:
                                this.chkSrcCANType.Checked = true;
                                break;
                            case 6:
                                this.chkSrcCANData.Checked = true;
                                break;
                        }
                    }
                    else
                    {
                        switch (i)
                        {
                            case 0:
                                this.chkSrcCANID.Checked = false;
                                break;
                            case 1:
                                this.chkSrcFrameFormat.Checked = false;
                                break;
                            case 2:
                                this.chkSrcFrameType.Checked = false;
                                break;
                            case 3:
                                this.chkSrcCAN_DL.Checked = false;
                                break;
                            case 4:
                                this.chkSrcCAN_BRS.Checked = false;
                                break;
                            case 5:
                                this.chkSrcCANType.Checked = false;
                                break;
                            case 6:
                                this.chkSrcCANData.Checked = false;
                                break;
                        }
                    }
                }


                // Destination side goes through the same order for the same reasons: CAN type
                // before length and BRS, then ID text, then the enable loop last.
                this.cboDestCANType.SelectedIndex = (DestMsg.fdf & 1);
                this.cboDestFrameType.SelectedIndex = (DestMsg.xtd & 1);
                this.cboDestFrameFormat.SelectedIndex = (DestMsg.rtr & 1);
                this.cboDestCAN_DL.SelectedIndex = (DestMsg.dlc & 0xf);
                this.cboDestCAN_BRS.SelectedIndex = (DestMsg.brs & 1);

                if (DestMsg.xtd == 0)
                    this.txtDestCANID.Text = Convert.ToString(DestMsg.id, 16).ToUpper().PadLeft(3, '0');
                else
                    this.txtDestCANID.Text = Convert.ToString(DestMsg.id, 16).ToUpper().PadLeft(8, '0');
                this.txtDestCANData.Text = DestMsg.strdata;

                // Same bit-to-checkbox map as the source loop; the two must stay in step with the
                // confirm handler's packing loops.
                for (int i = 0; i < 7; i++)
                {
                    if (((DestMsg.enable >> i) & 1) == 1)
                    {
                        switch (i)
                        {
                            case 0:
                                this.chkDestCANID.Checked = true;
                                break;
                            case 1:
                                this.chkDestFrameFormat.Checked = true;
                                break;
                            case 2:
                                this.chkDestFrameType.Checked = true;
                                break;
                            case 3:
                                this.chkDestCAN_DL.Checked = true;
                                break;
                            case 4:
                                this.chkDestCAN_BRS.Checked = true;
                                break;
                            case 5:
                                this.chkDestCANType.Checked = true;
                                break;
                            case 6:
                                this.chkDestCANData.Checked = true;
                                break;
                        }
                    }
                    else
                    {
                        switch (i)
                        {
                            case 0:
                                this.chkDestCANID.Checked = false;
                                break;
                            case 1:
                                this.chkDestFrameFormat.Checked = false;
                                break;
                            case 2:
                                this.chkDestFrameType.Checked = false;
                                break;
                            case 3:
                                this.chkDestCAN_DL.Checked = false;
                                break;
                            case 4:
                                this.chkDestCAN_BRS.Checked = false;
                                break;
                            case 5:
                                this.chkDestCANType.Checked = false;
                                break;
                            case 6:
                                this.chkDestCANData.Checked = false;
                                break;
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// No is the result the owner sees for a cancelled edit; the rule table is not touched.
    /// </summary>
    private void btnCANMapCancel_Click(object sender, System.EventArgs e)
    {
        this.DialogResult = DialogResult.No;
        this.Dispose();
    }

    /// <summary>
    /// Packs both sides from the controls, formats the summary, then writes the owner's table. Any
    /// conversion error happens before the table write, so a throw leaves the table unchanged.
    /// </summary>
    private void btnCANMapConfirm_Click(object sender, System.EventArgs e)
    {
        /* Setup CAN Frame */
        MapRule_CANMsg SrcCANFrame = new MapRule_CANMsg(0, 0, "00");
        MapRule_CANMsg DestCANFrame = new MapRule_CANMsg(0, 0, "00");

        // Each combo index is stored as the field value, the reverse of Load. Masking keeps
        // single-bit fields at 0 or 1 and dlc at 0–15.
        SrcCANFrame.fdf = (byte)(this.cboSrcCANType.SelectedIndex & 1);
        SrcCANFrame.xtd = (byte)(this.cboSrcFrameType.SelectedIndex & 1);
        SrcCANFrame.rtr = (byte)(this.cboSrcFrameFormat.SelectedIndex & 1);
        // dlc holds the list index while size holds the displayed byte count. For example, index
        // 10 gives dlc 10 and size 16, and index 3 gives dlc 3 and size 3.
        SrcCANFrame.dlc = (byte)((this.cboSrcCAN_DL.SelectedIndex) & 0xf);
        SrcCANFrame.brs = (byte)(this.cboSrcCAN_BRS.SelectedIndex & 1);
        // The ID box is read as hex, so "7FF" becomes 2047; an empty box makes this conversion
        // throw, and nothing in this handler catches it.
        SrcCANFrame.id = Convert.ToUInt32(this.txtSrcCANID.Text, 16);
        SrcCANFrame.strdata = this.txtSrcCANData.Text;
        // With a drop-down list, Text is the selected item's text, parsed here as a decimal byte
        // count.
        SrcCANFrame.size = Convert.ToUInt16(this.cboSrcCAN_DL.Text);

        // Rebuilds the mask from zero using the same bit layout Load decodes. For example, with
        // only ID, format, frame type and length checked the mask is 1+2+4+8 = 0x0F.
        SrcCANFrame.enable = 0;
        for (int i = 0; i < 7; i++)
        {
            switch (i)
            {
                case 0:
                    if (this.chkSrcCANID.Checked)
                        SrcCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 1:
                    if (this.chkSrcFrameFormat.Checked)
                        SrcCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 2:
                    if (this.chkSrcFrameType.Checked)
                        SrcCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 3:
                    if (this.chkSrcCAN_DL.Checked)
                        SrcCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 4:
                    if (this.chkSrcCAN_BRS.Checked)
                        SrcCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 5:
                    if (this.chkSrcCANType.Checked)
                        SrcCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 6:
                    if (this.chkSrcCANData.Checked)
                        SrcCANFrame.enable |= (UInt16)(1 << i);
                    break;
            }
        }

        // Destination packing repeats the source steps field for field; the data-length index
        // versus byte-count split applies here too.
        DestCANFrame.fdf = (byte)(this.cboDestCANType.SelectedIndex & 1);
        DestCANFrame.xtd = (byte)(this.cboDestFrameType.SelectedIndex & 1);
        DestCANFrame.rtr = (byte)(this.cboDestFrameFormat.SelectedIndex & 1);
        DestCANFrame.dlc = (byte)((this.cboDestCAN_DL.SelectedIndex) & 0xf);
        DestCANFrame.brs = (byte)(this.cboDestCAN_BRS.SelectedIndex & 1);
        DestCANFrame.id = Convert.ToUInt32(this.txtDestCANID.Text, 16);
        DestCANFrame.strdata = this.txtDestCANData.Text;
        DestCANFrame.size = Convert.ToUInt16(this.cboDestCAN_DL.Text);

        // Same bit layout as the source mask; the summary builder below reads these bits by
        // position.
        DestCANFrame.enable = 0;
        for (int i = 0; i < 7; i++)
        {
            switch (i)
            {
                case 0:
                    if (this.chkDestCANID.Checked)
                        DestCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 1:
                    if (this.chkDestFrameFormat.Checked)
                        DestCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 2:
                    if (this.chkDestFrameType.Checked)
                        DestCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 3:
                    if (this.chkDestCAN_DL.Checked)
                        DestCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 4:
                    if (this.chkDestCAN_BRS.Checked)
                        DestCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 5:
                    if (this.chkDestCANType.Checked)
                        DestCANFrame.enable |= (UInt16)(1 << i);
                    break;
                case 6:
                    if (this.chkDestCANData.Checked)
                        DestCANFrame.enable |= (UInt16)(1 << i);
                    break;
            }
        }

        // Each frame is rebuilt from its own packed words. The summary below therefore shows the
        // fields as they come back from the words that are stored, the same path Load takes when
        // the rule is reopened.
        SrcCANFrame = new MapRule_CANMsg(SrcCANFrame.GetMsgMap_s1(), SrcCANFrame.GetMsgMap_s2(), SrcCANFrame.strdata);
        DestCANFrame = new MapRule_CANMsg(DestCANFrame.GetMsgMap_s1(), DestCANFrame.GetMsgMap_s2(), DestCANFrame.strdata);
        // Summary order differs from bit order. It is CAN type (bit 5), frame type (bit 2), format
        // (bit 1), byte count (bit 3), BRS (bit 4), ID (bit 0) and data (bit 6). A side whose bit
        // is clear shows "*", so a rule that matches any ID and sets ID 0x123 reads "* > 123".
        string[] str = new string[7];

        str[0] = String.Format("{0} > {1}", (((SrcCANFrame.enable >> 5) & 1) == 1) ? SrcCANFrame.fdf.ToString() : "*",
                                           (((DestCANFrame.enable >> 5) & 1) == 1) ? DestCANFrame.fdf.ToString() : "*");
        str[1] = String.Format("{0} > {1}", (((SrcCANFrame.enable >> 2) & 1) == 1) ? SrcCANFrame.xtd.ToString() : "*",
                                           (((DestCANFrame.enable >> 2) & 1) == 1) ? DestCANFrame.xtd.ToString() : "*");
        str[2] = String.Format("{0} > {1}", (((SrcCANFrame.enable >> 1) & 1) == 1) ? SrcCANFrame.rtr.ToString() : "*",
                                           (((DestCANFrame.enable >> 1) & 1) == 1) ? DestCANFrame.rtr.ToString() : "*");
        // This column shows size, the byte count, not dlc, so a CAN FD code 9 appears as "12".
        str[3] = String.Format("{0} > {1}", (((SrcCANFrame.enable >> 3) & 1) == 1) ? SrcCANFrame.size.ToString() : "*",
                                           (((DestCANFrame.enable >> 3) & 1) == 1) ? DestCANFrame.size.ToString() : "*");
        str[4] = String.Format("{0} > {1}", (((SrcCANFrame.enable >> 4) & 1) == 1) ? SrcCANFrame.brs.ToString() : "*",
                                           (((DestCANFrame.enable >> 4) & 1) == 1) ? DestCANFrame.brs.ToString() : "*");
        // IDs appear as upper-case hex without padding, so standard 0x01A shows as "1A" here even
        // though the text box shows "01A".
        str[5] = String.Format("{0} > {1}", ((SrcCANFrame.enable & 1) == 1) ? Convert.ToString(SrcCANFrame.id, 16).ToUpper() : "*",
                                           ((DestCANFrame.enable & 1) == 1) ? Convert.ToString(DestCANFrame.id, 16).ToUpper() : "*");
        str[6] = String.Format("{0} > {1}", (((SrcCANFrame.enable >> 6) & 1) == 1) ? SrcCANFrame.strdata : "*",
                                          (((DestCANFrame.enable >> 6) & 1) == 1) ? DestCANFrame.strdata : "*");

        // The row layout is column 0 as the rule number, columns 1–7 as the summaries, then source
        // data, source words 1 and 2, destination data, and destination words 1 and 2. Load reads
        // the last six by name and Modify writes them by position, so column order must match
        // those names.
        switch (((MainForm)this.Owner).CANRule_TrigButton)
        {
            // The new rule's number is the row count before the add, so with three rules present
            // it gets 3.
            case 0:// Add
                ((MainForm)this.Owner).dt_CANMapRule.Rows.Add(new object[]{
                                                      ((MainForm)this.Owner).dt_CANMapRule.Rows.Count,
                                                      str[0], str[1], str[2], str[3], str[4], str[5], str[6],
                                                      SrcCANFrame.strdata,
                                                      SrcCANFrame.GetMsgMap_s1(),
                                                      SrcCANFrame.GetMsgMap_s2(),
                                                      DestCANFrame.strdata,
                                                      DestCANFrame.GetMsgMap_s1(),
                                                      DestCANFrame.GetMsgMap_s2()
                                                  });
                break;
            // Column 0 keeps its rule number; columns 1–13 are replaced inside one
            // BeginEdit/EndEdit pair so the row changes as a single edit.
            case 1:// Modify
                int index = ((MainForm)this.Owner).CANRule_SelRowIndex;
                DataRow r = ((MainForm)this.Owner).dt_CANMapRule.Rows[index];
                r.BeginEdit();
                r[1] = str[0];
                r[2] = str[1];
                r[3] = str[2];
                r[4] = str[3];
                r[5] = str[4];
                r[6] = str[5];
                r[7] = str[6];
                r[8] = SrcCANFrame.strdata;
                r[9] = SrcCANFrame.GetMsgMap_s1();
                r[10] = SrcCANFrame.GetMsgMap_s2();
                r[11] = DestCANFrame.strdata;
                r[12] = DestCANFrame.GetMsgMap_s1();
                r[13] = DestCANFrame.GetMsgMap_s2();
                r.EndEdit();
                break;
        }
        // Yes tells the owner the table changed.
        this.DialogResult = DialogResult.Yes;
        this.Dispose();

    }

    /// <summary>
    /// This handler is also wired to the destination ID box. It lets hex digits and backspace
    /// through and drops every other key.
    /// </summary>
    private void txtSrcCANID_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Returning Handled true drops the key; only 0–9, a–f, A–F and backspace reach the box.
        // Case is fixed later by the ID TextChanged handlers.
        char keyUpper = e.KeyChar;

        if ((keyUpper == (char)Keys.Back) ||
            ((keyUpper <= 'f') && (keyUpper >= 'a')) ||
            ((keyUpper <= 'F') && (keyUpper >= 'A')) ||
            ((keyUpper <= '9') && (keyUpper >= '0')))
            e.Handled = false;
        else
            e.Handled = true;
    }

    /// <summary>
    /// Shared with the destination data box. Hex digits, dash and backspace pass through.
    /// </summary>
    private void txtSrcCANData_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Letters keep their typed case here; no handler in this form upper-cases the data text.
        char keyUpper = e.KeyChar;

        if ((keyUpper == (char)Keys.Back) ||
            ((keyUpper <= 'f') && (keyUpper >= 'a')) ||
            ((keyUpper <= 'F') && (keyUpper >= 'A')) ||
            ((keyUpper <= '9') && (keyUpper >= '0')))
            e.Handled = false;
        else if (keyUpper == '-')
            e.Handled = false;
        else
            e.Handled = true;
    }


    /// <summary>
    /// Rebuilds the source length list for the chosen CAN type. Classic CAN gets 0–8, with BRS
    /// forced to No, unchecked and disabled. CAN FD gets sixteen entries, so each list index equals
    /// the length code, and BRS is set to Yes, checked and enabled.
    /// </summary>
    private void cboSrcCANType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        if (this.cboSrcCANType.SelectedIndex == 0) // CAN
        {
            this.cboSrcCAN_DL.Items.Clear();
            this.cboSrcCAN_DL.Items.Add("0");
            this.cboSrcCAN_DL.Items.Add("1");
            this.cboSrcCAN_DL.Items.Add("2");
            this.cboSrcCAN_DL.Items.Add("3");
            this.cboSrcCAN_DL.Items.Add("4");
            this.cboSrcCAN_DL.Items.Add("5");
            this.cboSrcCAN_DL.Items.Add("6");
            this.cboSrcCAN_DL.Items.Add("7");
            this.cboSrcCAN_DL.Items.Add("8");
            this.cboSrcCAN_BRS.SelectedIndex = 0;
            this.chkSrcCAN_BRS.Checked = false;
            this.cboSrcCAN_BRS.Enabled = false;
            this.chkSrcCAN_BRS.Enabled = false;
        }
        else // CAN_FD
        {
            this.cboSrcCAN_DL.Items.Clear();
            this.cboSrcCAN_DL.Items.Add("0");
            this.cboSrcCAN_DL.Items.Add("1");
            this.cboSrcCAN_DL.Items.Add("2");
            this.cboSrcCAN_DL.Items.Add("3");
            this.cboSrcCAN_DL.Items.Add("4");
            this.cboSrcCAN_DL.Items.Add("5");
            this.cboSrcCAN_DL.Items.Add("6");
            this.cboSrcCAN_DL.Items.Add("7");
            this.cboSrcCAN_DL.Items.Add("8");
            this.cboSrcCAN_DL.Items.Add("12");
            this.cboSrcCAN_DL.Items.Add("16");
            this.cboSrcCAN_DL.Items.Add("20");
            this.cboSrcCAN_DL.Items.Add("24");
            this.cboSrcCAN_DL.Items.Add("32");
            this.cboSrcCAN_DL.Items.Add("48");
            this.cboSrcCAN_DL.Items.Add("64");

            this.cboSrcCAN_BRS.SelectedIndex = 1;
            this.chkSrcCAN_BRS.Checked = true;
            this.cboSrcCAN_BRS.Enabled = true;
            this.chkSrcCAN_BRS.Enabled = true;
        }

        // Clearing the items drops the selection, so the length resets to index 1 ("1") on every
        // CAN-type change.
        this.cboSrcCAN_DL.SelectedIndex = 1;
    }

    /// <summary>
    /// Destination twin of the CAN-type handler; the list contents and BRS states must match the
    /// source ones for dlc indices to read the same on both sides.
    /// </summary>
    private void cboDestCANType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        if (this.cboDestCANType.SelectedIndex == 0) // CAN
        {
            this.cboDestCAN_DL.Items.Clear();
            this.cboDestCAN_DL.Items.Add("0");
            this.cboDestCAN_DL.Items.Add("1");
            this.cboDestCAN_DL.Items.Add("2");
            this.cboDestCAN_DL.Items.Add("3");
            this.cboDestCAN_DL.Items.Add("4");
            this.cboDestCAN_DL.Items.Add("5");
            this.cboDestCAN_DL.Items.Add("6");
            this.cboDestCAN_DL.Items.Add("7");
            this.cboDestCAN_DL.Items.Add("8");//"0,1,2,3,4,5,6,7,8
            this.cboDestCAN_BRS.SelectedIndex = 0;
            this.chkDestCAN_BRS.Checked = false;
            this.cboDestCAN_BRS.Enabled = false;
            this.chkDestCAN_BRS.Enabled = false;
        }
        else // CAN_FD
        {
            this.cboDestCAN_DL.Items.Clear();
            this.cboDestCAN_DL.Items.Add("0");
            this.cboDestCAN_DL.Items.Add("1");
            this.cboDestCAN_DL.Items.Add("2");
            this.cboDestCAN_DL.Items.Add("3");
            this.cboDestCAN_DL.Items.Add("4");
            this.cboDestCAN_DL.Items.Add("5");
            this.cboDestCAN_DL.Items.Add("6");
            this.cboDestCAN_DL.Items.Add("7");
            this.cboDestCAN_DL.Items.Add("8");
            this.cboDestCAN_DL.Items.Add("12");
            this.cboDestCAN_DL.Items.Add("16");
            this.cboDestCAN_DL.Items.Add("20");
            this.cboDestCAN_DL.Items.Add("24");
            this.cboDestCAN_DL.Items.Add("32");
            this.cboDestCAN_DL.Items.Add("48");
            this.cboDestCAN_DL.Items.Add("64");// 8,12,16,20,24,32,48,64
            this.cboDestCAN_BRS.SelectedIndex = 1;
            this.chkDestCAN_BRS.Checked = true;
            this.cboDestCAN_BRS.Enabled = true;
            this.chkDestCAN_BRS.Enabled = true;
        }

        this.cboDestCAN_DL.SelectedIndex = 1;
    }

    /// <summary>
    /// Re-fits the source ID to the new frame type by masking to 11 or 29 bits and setting
    /// MaxLength to 3 or 8. For example, extended "18DAF110" switched to standard becomes 0x110,
    /// shown as "110". Standard "7FF" switched to extended becomes "000007FF". The current text is
    /// parsed as hex first.
    /// </summary>
    private void cboSrcFrameType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        UInt32 id = Convert.ToUInt32(this.txtSrcCANID.Text, 16);
        if (this.cboSrcFrameType.SelectedIndex == 0) // Srandard:xxx
        {
            id &= 0x7FF;
            this.txtSrcCANID.MaxLength = 3;
            this.txtSrcCANID.Text = Convert.ToString(id, 16).ToUpper().PadLeft(3, '0');
        }
        else
        { // Extended:xxxxxxxx           
            id &= 0x1FFFFFFF;
            this.txtSrcCANID.MaxLength = 8;
            this.txtSrcCANID.Text = Convert.ToString(id, 16).ToUpper().PadLeft(8, '0');
        }
    }

    /// <summary>
    /// Destination twin of the frame-type handler, with the same masks and widths applied to the
    /// destination ID box.
    /// </summary>
    private void cboDestFrameType_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        UInt32 id = Convert.ToUInt32(this.txtDestCANID.Text, 16);
        if (this.cboDestFrameType.SelectedIndex == 0) // Srandard:xxx
        {
            id &= 0x7FF;
            this.txtDestCANID.MaxLength = 3;
            this.txtDestCANID.Text = Convert.ToString(id, 16).ToUpper().PadLeft(3, '0');
        }
        else
        { // Extended:xxxxxxxx           
            id &= 0x1FFFFFFF;
            this.txtDestCANID.MaxLength = 8;
            this.txtDestCANID.Text = Convert.ToString(id, 16).ToUpper().PadLeft(8, '0');
        }
    }

    /// <summary>
    /// Pads the source ID with leading zeros to the frame type's width on losing focus, so "1A"
    /// becomes "01A" and an empty box becomes "000". Longer text is left as is.
    /// </summary>
    private void txtSrcCANID_Leave(object sender, System.EventArgs e)
    {
        if (this.cboSrcFrameType.SelectedIndex == 0) // Srandard:xxx
        {
            this.txtSrcCANID.Text = this.txtSrcCANID.Text.PadLeft(3, '0');
        }
        else
        { // Extended:xxxxxxxx           
            this.txtSrcCANID.Text = this.txtSrcCANID.Text.PadLeft(8, '0');
        }
    }

    /// <summary>
    /// Caps the source ID at the frame type's maximum and upper-cases it. For example, typing "800"
    /// in standard mode becomes "7FF". Assigning Text re-enters this handler, and the re-entry ends
    /// because the value is by then in range and upper case. Moving the caret to the end lets
    /// typing continue after the last digit instead of where the text replacement left it.
    /// </summary>
    private void txtSrcCANID_TextChanged(System.Object sender, System.EventArgs e)
    {
        // Empty text skips the range check, since there is no number to parse while the box is
        // cleared.
        if (this.txtSrcCANID.Text != "")
        {
            UInt32 id = Convert.ToUInt32(this.txtSrcCANID.Text, 16);
            if (this.cboSrcFrameType.SelectedIndex == 0) // Srandard:xxx
            {
                if (id > 0x7FF)
                    this.txtSrcCANID.Text = "7FF";
            }
            else
            { // Extended:xxxxxxxx           
                if (id > 0x1FFFFFFF)
                    this.txtSrcCANID.Text = "1FFFFFFF";
            }
        }
        this.txtSrcCANID.Text = this.txtSrcCANID.Text.ToUpper();
        this.txtSrcCANID.SelectionStart = this.txtSrcCANID.Text.Length;
    }

    /// <summary>
    /// Destination twin of the source Leave handler, with the same padding widths.
    /// </summary>
    private void txtDestCANID_Leave(object sender, System.EventArgs e)
    {
        if (this.cboDestFrameType.SelectedIndex == 0) // Standard:xxx
        {
            this.txtDestCANID.Text = this.txtDestCANID.Text.PadLeft(3, '0');
        }
        else
        { // Extended:xxxxxxxx           
            this.txtDestCANID.Text = this.txtDestCANID.Text.PadLeft(8, '0');
        }
    }

    /// <summary>
    /// Destination twin of the source TextChanged handler, with the same caps of 7FF and 1FFFFFFF.
    /// </summary>
    private void txtDestCANID_TextChanged(System.Object sender, System.EventArgs e)
    {
        if (this.txtDestCANID.Text != "")
        {
            UInt32 id = Convert.ToUInt32(this.txtDestCANID.Text, 16);
            if (this.cboDestFrameType.SelectedIndex == 0) // Standard:xxx
            {
                if (id > 0x7FF)
                    this.txtDestCANID.Text = "7FF";
            }
            else
            { // Extended:xxxxxxxx           
                if (id > 0x1FFFFFFF)
                    this.txtDestCANID.Text = "1FFFFFFF";
            }
        }
        this.txtDestCANID.Text = this.txtDestCANID.Text.ToUpper();
        this.txtDestCANID.SelectionStart = this.txtDestCANID.Text.Length;
    }

    /// <summary>
    /// DATA format checks the data box and enables it. RTR unchecks and disables it, so the data
    /// bit (bit 6) is clear unless Load's enable loop, which runs later, sets it again.
    /// </summary>
    private void cboSrcFrameFormat_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        if (this.cboSrcFrameFormat.SelectedIndex == 0) // DATA
        {
            this.chkSrcCANData.Checked = true;
            this.txtSrcCANData.Enabled = true;
        }
        else
        {
            this.chkSrcCANData.Checked = false;
            this.txtSrcCANData.Enabled = false;
        }
    }

    /// <summary>
    /// Destination twin of the format handler; the same ordering with Load's checkbox loop applies.
    /// </summary>
    private void cboDestFrameFormat_SelectedIndexChanged(System.Object sender, System.EventArgs e)
    {
        if (this.cboDestFrameFormat.SelectedIndex == 0) // DATA
        {
            this.chkDestCANData.Checked = true;
            this.txtDestCANData.Enabled = true;
        }
        else
        {
            this.chkDestCANData.Checked = false;
            this.txtDestCANData.Enabled = false;
        }
    }
    #region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        // Both button handlers call Dispose(), which reaches this override with disposing true.
        if (disposing)
        {
            if (!(components == null))
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapConfig));
            this.grpSrcCANFrame = new System.Windows.Forms.GroupBox();
            this.txtSrcCANID = new System.Windows.Forms.TextBox();
            this.cboSrcCAN_BRS = new System.Windows.Forms.ComboBox();
            this.txtSrcCANData = new System.Windows.Forms.TextBox();
            this.chkSrcCANData = new System.Windows.Forms.CheckBox();
            this.lblSrcCANType = new System.Windows.Forms.Label();
            this.lblSrcFrameType = new System.Windows.Forms.Label();
            this.lblSrcCAN_BRS = new System.Windows.Forms.Label();
            this.cboSrcCANType = new System.Windows.Forms.ComboBox();
            this.chkSrcFrameType = new System.Windows.Forms.CheckBox();
            this.lblSrcCANID = new System.Windows.Forms.Label();
            this.cboSrcCAN_DL = new System.Windows.Forms.ComboBox();
            this.chkSrcCAN_BRS = new System.Windows.Forms.CheckBox();
            this.cboSrcFrameType = new System.Windows.Forms.ComboBox();
            this.chkSrcFrameFormat = new System.Windows.Forms.CheckBox();
            this.lblSrcCANData = new System.Windows.Forms.Label();
            this.chkSrcCANType = new System.Windows.Forms.CheckBox();
            this.lblSrcFrameFormat = new System.Windows.Forms.Label();
            this.chkSrcCAN_DL = new System.Windows.Forms.CheckBox();
            this.lblSrcCAN_DL = new System.Windows.Forms.Label();
            this.chkSrcCANID = new System.Windows.Forms.CheckBox();
            this.cboSrcFrameFormat = new System.Windows.Forms.ComboBox();
            this.btnCANMapCancel = new System.Windows.Forms.Button();
            this.btnCANMapConfirm = new System.Windows.Forms.Button();
            this.grpDestCANFrame = new System.Windows.Forms.GroupBox();
            this.txtDestCANID = new System.Windows.Forms.TextBox();
            this.cboDestCAN_BRS = new System.Windows.Forms.ComboBox();
            this.txtDestCANData = new System.Windows.Forms.TextBox();
            this.chkDestCANData = new System.Windows.Forms.CheckBox();
            this.lblDestCANType = new System.Windows.Forms.Label();
            this.lblDestFrameType = new System.Windows.Forms.Label();
            this.lblDestCAN_BRS = new System.Windows.Forms.Label();
            this.cboDestCANType = new System.Windows.Forms.ComboBox();
            this.chkDestFrameType = new System.Windows.Forms.CheckBox();
            this.lblDestCANID = new System.Windows.Forms.Label();
            this.cboDestCAN_DL = new System.Windows.Forms.ComboBox();
            this.chkDestCAN_BRS = new System.Windows.Forms.CheckBox();
            this.cboDestFrameType = new System.Windows.Forms.ComboBox();
            this.chkDestFrameFormat = new System.Windows.Forms.CheckBox();
            this.lblDestCANData = new System.Windows.Forms.Label();
            this.chkDestCANType = new System.Windows.Forms.CheckBox();
            this.lblDestFrameFormat = new System.Windows.Forms.Label();
            this.chkDestCAN_DL = new System.Windows.Forms.CheckBox();
            this.lblDestCAN_DL = new System.Windows.Forms.Label();
            this.chkDestCANID = new System.Windows.Forms.CheckBox();
            this.cboDestFrameFormat = new System.Windows.Forms.ComboBox();
            this.grpSrcCANFrame.SuspendLayout();
            this.grpDestCANFrame.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSrcCANFrame
            // 
            this.grpSrcCANFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.grpSrcCANFrame.Controls.Add(this.txtSrcCANID);
            this.grpSrcCANFrame.Controls.Add(this.cboSrcCAN_BRS);
            this.grpSrcCANFrame.Controls.Add(this.txtSrcCANData);
            this.grpSrcCANFrame.Controls.Add(this.chkSrcCANData);
            this.grpSrcCANFrame.Controls.Add(this.lblSrcCANType);
            this.grpSrcCANFrame.Controls.Add(this.lblSrcFrameType);
            this.grpSrcCANFrame.Controls.Add(this.lblSrcCAN_BRS);
            this.grpSrcCANFrame.Controls.Add(this.cboSrcCANType);
            this.grpSrcCANFrame.Controls.Add(this.chkSrcFrameType);
            this.grpSrcCANFrame.Controls.Add(this.lblSrcCANID);
            this.grpSrcCANFrame.Controls.Add(this.cboSrcCAN_DL);
            this.grpSrcCANFrame.Controls.Add(this.chkSrcCAN_BRS);
            this.grpSrcCANFrame.Controls.Add(this.cboSrcFrameType);
            this.grpSrcCANFrame.Controls.Add(this.chkSrcFrameFormat);
            this.grpSrcCANFrame.Controls.Add(this.lblSrcCANData);
            this.grpSrcCANFrame.Controls.Add(this.chkSrcCANType);
            this.grpSrcCANFrame.Controls.Add(this.lblSrcFrameFormat);
            this.grpSrcCANFrame.Controls.Add(this.chkSrcCAN_DL);
            this.grpSrcCANFrame.Controls.Add(this.lblSrcCAN_DL);
            this.grpSrcCANFrame.Controls.Add(this.chkSrcCANID);
            this.grpSrcCANFrame.Controls.Add(this.cboSrcFrameFormat);
            this.grpSrcCANFrame.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpSrcCANFrame.ForeColor = System.Drawing.Color.Blue;
            this.grpSrcCANFrame.Location = new System.Drawing.Point(8, 8);
            this.grpSrcCANFrame.Name = "grpSrcCANFrame";
            this.grpSrcCANFrame.Size = new System.Drawing.Size(632, 136);
            this.grpSrcCANFrame.TabIndex = 1;
            this.grpSrcCANFrame.TabStop = false;
            this.grpSrcCANFrame.Text = "Source";
            // 
            // txtSrcCANID
            // 
            this.txtSrcCANID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSrcCANID.Location = new System.Drawing.Point(96, 104);
            this.txtSrcCANID.MaxLength = 8;
            this.txtSrcCANID.Name = "txtSrcCANID";
            this.txtSrcCANID.Size = new System.Drawing.Size(96, 22);
            this.txtSrcCANID.TabIndex = 11;
            this.txtSrcCANID.Text = "0";
            this.txtSrcCANID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSrcCANID.TextChanged += new System.EventHandler(this.txtSrcCANID_TextChanged);
            this.txtSrcCANID.Leave += new System.EventHandler(this.txtSrcCANID_Leave);
            this.txtSrcCANID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSrcCANID_KeyPress);
            // 
            // cboSrcCAN_BRS
            // 
            this.cboSrcCAN_BRS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSrcCAN_BRS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSrcCAN_BRS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSrcCAN_BRS.FormattingEnabled = true;
            this.cboSrcCAN_BRS.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cboSrcCAN_BRS.Location = new System.Drawing.Point(552, 56);
            this.cboSrcCAN_BRS.Name = "cboSrcCAN_BRS";
            this.cboSrcCAN_BRS.Size = new System.Drawing.Size(48, 24);
            this.cboSrcCAN_BRS.TabIndex = 9;
            // 
            // txtSrcCANData
            // 
            this.txtSrcCANData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSrcCANData.Location = new System.Drawing.Point(232, 104);
            this.txtSrcCANData.MaxLength = 200;
            this.txtSrcCANData.Name = "txtSrcCANData";
            this.txtSrcCANData.Size = new System.Drawing.Size(384, 22);
            this.txtSrcCANData.TabIndex = 13;
            this.txtSrcCANData.Text = "00";
            this.txtSrcCANData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSrcCANData_KeyPress);
            // 
            // chkSrcCANData
            // 
            this.chkSrcCANData.AutoSize = true;
            this.chkSrcCANData.Location = new System.Drawing.Point(312, 89);
            this.chkSrcCANData.Name = "chkSrcCANData";
            this.chkSrcCANData.Size = new System.Drawing.Size(15, 14);
            this.chkSrcCANData.TabIndex = 14;
            this.chkSrcCANData.UseVisualStyleBackColor = true;
            // 
            // lblSrcCANType
            // 
            this.lblSrcCANType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcCANType.ForeColor = System.Drawing.Color.Black;
            this.lblSrcCANType.Location = new System.Drawing.Point(12, 32);
            this.lblSrcCANType.Name = "lblSrcCANType";
            this.lblSrcCANType.Size = new System.Drawing.Size(80, 16);
            this.lblSrcCANType.TabIndex = 1;
            this.lblSrcCANType.Text = "CAN Type";
            this.lblSrcCANType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSrcFrameType
            // 
            this.lblSrcFrameType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcFrameType.ForeColor = System.Drawing.Color.Black;
            this.lblSrcFrameType.Location = new System.Drawing.Point(8, 60);
            this.lblSrcFrameType.Name = "lblSrcFrameType";
            this.lblSrcFrameType.Size = new System.Drawing.Size(84, 16);
            this.lblSrcFrameType.TabIndex = 17;
            this.lblSrcFrameType.Text = "Frame Type";
            this.lblSrcFrameType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblSrcCAN_BRS
            // 
            this.lblSrcCAN_BRS.AutoSize = true;
            this.lblSrcCAN_BRS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcCAN_BRS.ForeColor = System.Drawing.Color.Black;
            this.lblSrcCAN_BRS.Location = new System.Drawing.Point(512, 60);
            this.lblSrcCAN_BRS.Name = "lblSrcCAN_BRS";
            this.lblSrcCAN_BRS.Size = new System.Drawing.Size(35, 16);
            this.lblSrcCAN_BRS.TabIndex = 23;
            this.lblSrcCAN_BRS.Text = "BRS";
            this.lblSrcCAN_BRS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSrcCANType
            // 
            this.cboSrcCANType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSrcCANType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSrcCANType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSrcCANType.FormattingEnabled = true;
            this.cboSrcCANType.Items.AddRange(new object[] {
            "CAN",
            "CAN FD"});
            this.cboSrcCANType.Location = new System.Drawing.Point(96, 28);
            this.cboSrcCANType.Name = "cboSrcCANType";
            this.cboSrcCANType.Size = new System.Drawing.Size(80, 24);
            this.cboSrcCANType.TabIndex = 1;
            this.cboSrcCANType.SelectedIndexChanged += new System.EventHandler(this.cboSrcCANType_SelectedIndexChanged);
            // 
            // chkSrcFrameType
            // 
            this.chkSrcFrameType.AutoSize = true;
            this.chkSrcFrameType.Location = new System.Drawing.Point(184, 61);
            this.chkSrcFrameType.Name = "chkSrcFrameType";
            this.chkSrcFrameType.Size = new System.Drawing.Size(15, 14);
            this.chkSrcFrameType.TabIndex = 4;
            this.chkSrcFrameType.UseVisualStyleBackColor = true;
            // 
            // lblSrcCANID
            // 
            this.lblSrcCANID.AutoSize = true;
            this.lblSrcCANID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcCANID.ForeColor = System.Drawing.Color.Black;
            this.lblSrcCANID.Location = new System.Drawing.Point(96, 88);
            this.lblSrcCANID.Name = "lblSrcCANID";
            this.lblSrcCANID.Size = new System.Drawing.Size(54, 16);
            this.lblSrcCANID.TabIndex = 1;
            this.lblSrcCANID.Text = "ID(Hex)";
            this.lblSrcCANID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboSrcCAN_DL
            // 
            this.cboSrcCAN_DL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSrcCAN_DL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSrcCAN_DL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSrcCAN_DL.FormattingEnabled = true;
            this.cboSrcCAN_DL.Items.AddRange(new object[] {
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
            this.cboSrcCAN_DL.Location = new System.Drawing.Point(432, 56);
            this.cboSrcCAN_DL.Name = "cboSrcCAN_DL";
            this.cboSrcCAN_DL.Size = new System.Drawing.Size(48, 24);
            this.cboSrcCAN_DL.TabIndex = 7;
            // 
            // chkSrcCAN_BRS
            // 
            this.chkSrcCAN_BRS.AutoSize = true;
            this.chkSrcCAN_BRS.Location = new System.Drawing.Point(600, 61);
            this.chkSrcCAN_BRS.Name = "chkSrcCAN_BRS";
            this.chkSrcCAN_BRS.Size = new System.Drawing.Size(15, 14);
            this.chkSrcCAN_BRS.TabIndex = 10;
            this.chkSrcCAN_BRS.UseVisualStyleBackColor = true;
            // 
            // cboSrcFrameType
            // 
            this.cboSrcFrameType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSrcFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSrcFrameType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSrcFrameType.FormattingEnabled = true;
            this.cboSrcFrameType.Items.AddRange(new object[] {
            "Srandard",
            "Extended"});
            this.cboSrcFrameType.Location = new System.Drawing.Point(96, 56);
            this.cboSrcFrameType.Name = "cboSrcFrameType";
            this.cboSrcFrameType.Size = new System.Drawing.Size(88, 24);
            this.cboSrcFrameType.TabIndex = 3;
            this.cboSrcFrameType.SelectedIndexChanged += new System.EventHandler(this.cboSrcFrameType_SelectedIndexChanged);
            // 
            // chkSrcFrameFormat
            // 
            this.chkSrcFrameFormat.AutoSize = true;
            this.chkSrcFrameFormat.Location = new System.Drawing.Point(344, 61);
            this.chkSrcFrameFormat.Name = "chkSrcFrameFormat";
            this.chkSrcFrameFormat.Size = new System.Drawing.Size(15, 14);
            this.chkSrcFrameFormat.TabIndex = 6;
            this.chkSrcFrameFormat.UseVisualStyleBackColor = true;
            // 
            // lblSrcCANData
            // 
            this.lblSrcCANData.AutoSize = true;
            this.lblSrcCANData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcCANData.ForeColor = System.Drawing.Color.Black;
            this.lblSrcCANData.Location = new System.Drawing.Point(232, 88);
            this.lblSrcCANData.Name = "lblSrcCANData";
            this.lblSrcCANData.Size = new System.Drawing.Size(70, 16);
            this.lblSrcCANData.TabIndex = 27;
            this.lblSrcCANData.Text = "Data(Hex)";
            this.lblSrcCANData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkSrcCANType
            // 
            this.chkSrcCANType.AutoSize = true;
            this.chkSrcCANType.Location = new System.Drawing.Point(176, 33);
            this.chkSrcCANType.Name = "chkSrcCANType";
            this.chkSrcCANType.Size = new System.Drawing.Size(15, 14);
            this.chkSrcCANType.TabIndex = 2;
            this.chkSrcCANType.UseVisualStyleBackColor = true;
            // 
            // lblSrcFrameFormat
            // 
            this.lblSrcFrameFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcFrameFormat.ForeColor = System.Drawing.Color.Black;
            this.lblSrcFrameFormat.Location = new System.Drawing.Point(208, 60);
            this.lblSrcFrameFormat.Name = "lblSrcFrameFormat";
            this.lblSrcFrameFormat.Size = new System.Drawing.Size(53, 16);
            this.lblSrcFrameFormat.TabIndex = 20;
            this.lblSrcFrameFormat.Text = "Format";
            this.lblSrcFrameFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkSrcCAN_DL
            // 
            this.chkSrcCAN_DL.AutoSize = true;
            this.chkSrcCAN_DL.Location = new System.Drawing.Point(480, 61);
            this.chkSrcCAN_DL.Name = "chkSrcCAN_DL";
            this.chkSrcCAN_DL.Size = new System.Drawing.Size(15, 14);
            this.chkSrcCAN_DL.TabIndex = 8;
            this.chkSrcCAN_DL.UseVisualStyleBackColor = true;
            // 
            // lblSrcCAN_DL
            // 
            this.lblSrcCAN_DL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSrcCAN_DL.ForeColor = System.Drawing.Color.Black;
            this.lblSrcCAN_DL.Location = new System.Drawing.Point(368, 60);
            this.lblSrcCAN_DL.Name = "lblSrcCAN_DL";
            this.lblSrcCAN_DL.Size = new System.Drawing.Size(61, 16);
            this.lblSrcCAN_DL.TabIndex = 0;
            this.lblSrcCAN_DL.Text = "DataLen\r\n";
            this.lblSrcCAN_DL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkSrcCANID
            // 
            this.chkSrcCANID.AutoSize = true;
            this.chkSrcCANID.Location = new System.Drawing.Point(160, 89);
            this.chkSrcCANID.Name = "chkSrcCANID";
            this.chkSrcCANID.Size = new System.Drawing.Size(15, 14);
            this.chkSrcCANID.TabIndex = 12;
            this.chkSrcCANID.UseVisualStyleBackColor = true;
            // 
            // cboSrcFrameFormat
            // 
            this.cboSrcFrameFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSrcFrameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSrcFrameFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboSrcFrameFormat.FormattingEnabled = true;
            this.cboSrcFrameFormat.Items.AddRange(new object[] {
            "DATA",
            "RTR"});
            this.cboSrcFrameFormat.Location = new System.Drawing.Point(264, 56);
            this.cboSrcFrameFormat.Name = "cboSrcFrameFormat";
            this.cboSrcFrameFormat.Size = new System.Drawing.Size(80, 24);
            this.cboSrcFrameFormat.TabIndex = 5;
            this.cboSrcFrameFormat.SelectedIndexChanged += new System.EventHandler(this.cboSrcFrameFormat_SelectedIndexChanged);
            // 
            // btnCANMapCancel
            // 
            this.btnCANMapCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCANMapCancel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCANMapCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCANMapCancel.Location = new System.Drawing.Point(360, 296);
            this.btnCANMapCancel.Name = "btnCANMapCancel";
            this.btnCANMapCancel.Size = new System.Drawing.Size(96, 31);
            this.btnCANMapCancel.TabIndex = 30;
            this.btnCANMapCancel.Text = "Cancel";
            this.btnCANMapCancel.UseVisualStyleBackColor = false;
            this.btnCANMapCancel.Click += new System.EventHandler(this.btnCANMapCancel_Click);
            // 
            // btnCANMapConfirm
            // 
            this.btnCANMapConfirm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnCANMapConfirm.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCANMapConfirm.ForeColor = System.Drawing.Color.Black;
            this.btnCANMapConfirm.Location = new System.Drawing.Point(192, 296);
            this.btnCANMapConfirm.Name = "btnCANMapConfirm";
            this.btnCANMapConfirm.Size = new System.Drawing.Size(96, 31);
            this.btnCANMapConfirm.TabIndex = 29;
            this.btnCANMapConfirm.Text = "Confirm";
            this.btnCANMapConfirm.UseVisualStyleBackColor = false;
            this.btnCANMapConfirm.Click += new System.EventHandler(this.btnCANMapConfirm_Click);
            // 
            // grpDestCANFrame
            // 
            this.grpDestCANFrame.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.grpDestCANFrame.Controls.Add(this.txtDestCANID);
            this.grpDestCANFrame.Controls.Add(this.cboDestCAN_BRS);
            this.grpDestCANFrame.Controls.Add(this.txtDestCANData);
            this.grpDestCANFrame.Controls.Add(this.chkDestCANData);
            this.grpDestCANFrame.Controls.Add(this.lblDestCANType);
            this.grpDestCANFrame.Controls.Add(this.lblDestFrameType);
            this.grpDestCANFrame.Controls.Add(this.lblDestCAN_BRS);
            this.grpDestCANFrame.Controls.Add(this.cboDestCANType);
            this.grpDestCANFrame.Controls.Add(this.chkDestFrameType);
            this.grpDestCANFrame.Controls.Add(this.lblDestCANID);
            this.grpDestCANFrame.Controls.Add(this.cboDestCAN_DL);
            this.grpDestCANFrame.Controls.Add(this.chkDestCAN_BRS);
            this.grpDestCANFrame.Controls.Add(this.cboDestFrameType);
            this.grpDestCANFrame.Controls.Add(this.chkDestFrameFormat);
            this.grpDestCANFrame.Controls.Add(this.lblDestCANData);
            this.grpDestCANFrame.Controls.Add(this.chkDestCANType);
            this.grpDestCANFrame.Controls.Add(this.lblDestFrameFormat);
            this.grpDestCANFrame.Controls.Add(this.chkDestCAN_DL);
            this.grpDestCANFrame.Controls.Add(this.lblDestCAN_DL);
            this.grpDestCANFrame.Controls.Add(this.chkDestCANID);
            this.grpDestCANFrame.Controls.Add(this.cboDestFrameFormat);
            this.grpDestCANFrame.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpDestCANFrame.ForeColor = System.Drawing.Color.Blue;
            this.grpDestCANFrame.Location = new System.Drawing.Point(8, 152);
            this.grpDestCANFrame.Name = "grpDestCANFrame";
            this.grpDestCANFrame.Size = new System.Drawing.Size(632, 136);
            this.grpDestCANFrame.TabIndex = 40;
            this.grpDestCANFrame.TabStop = false;
            this.grpDestCANFrame.Text = "Destination";
            // 
            // txtDestCANID
            // 
            this.txtDestCANID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestCANID.Location = new System.Drawing.Point(96, 104);
            this.txtDestCANID.MaxLength = 8;
            this.txtDestCANID.Name = "txtDestCANID";
            this.txtDestCANID.Size = new System.Drawing.Size(96, 22);
            this.txtDestCANID.TabIndex = 25;
            this.txtDestCANID.Text = "0";
            this.txtDestCANID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDestCANID.TextChanged += new System.EventHandler(this.txtDestCANID_TextChanged);
            this.txtDestCANID.Leave += new System.EventHandler(this.txtDestCANID_Leave);
            this.txtDestCANID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSrcCANID_KeyPress);
            // 
            // cboDestCAN_BRS
            // 
            this.cboDestCAN_BRS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDestCAN_BRS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDestCAN_BRS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDestCAN_BRS.FormattingEnabled = true;
            this.cboDestCAN_BRS.Items.AddRange(new object[] {
            "No",
            "Yes"});
            this.cboDestCAN_BRS.Location = new System.Drawing.Point(552, 56);
            this.cboDestCAN_BRS.Name = "cboDestCAN_BRS";
            this.cboDestCAN_BRS.Size = new System.Drawing.Size(48, 24);
            this.cboDestCAN_BRS.TabIndex = 23;
            // 
            // txtDestCANData
            // 
            this.txtDestCANData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDestCANData.Location = new System.Drawing.Point(232, 104);
            this.txtDestCANData.MaxLength = 200;
            this.txtDestCANData.Name = "txtDestCANData";
            this.txtDestCANData.Size = new System.Drawing.Size(384, 22);
            this.txtDestCANData.TabIndex = 27;
            this.txtDestCANData.Text = "00";
            this.txtDestCANData.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSrcCANData_KeyPress);
            // 
            // chkDestCANData
            // 
            this.chkDestCANData.AutoSize = true;
            this.chkDestCANData.Location = new System.Drawing.Point(312, 89);
            this.chkDestCANData.Name = "chkDestCANData";
            this.chkDestCANData.Size = new System.Drawing.Size(15, 14);
            this.chkDestCANData.TabIndex = 28;
            this.chkDestCANData.UseVisualStyleBackColor = true;
            // 
            // lblDestCANType
            // 
            this.lblDestCANType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestCANType.ForeColor = System.Drawing.Color.Black;
            this.lblDestCANType.Location = new System.Drawing.Point(8, 32);
            this.lblDestCANType.Name = "lblDestCANType";
            this.lblDestCANType.Size = new System.Drawing.Size(84, 16);
            this.lblDestCANType.TabIndex = 1;
            this.lblDestCANType.Text = "CAN Type";
            this.lblDestCANType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDestFrameType
            // 
            this.lblDestFrameType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestFrameType.ForeColor = System.Drawing.Color.Black;
            this.lblDestFrameType.Location = new System.Drawing.Point(8, 60);
            this.lblDestFrameType.Name = "lblDestFrameType";
            this.lblDestFrameType.Size = new System.Drawing.Size(84, 16);
            this.lblDestFrameType.TabIndex = 17;
            this.lblDestFrameType.Text = "Frame Type";
            this.lblDestFrameType.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDestCAN_BRS
            // 
            this.lblDestCAN_BRS.AutoSize = true;
            this.lblDestCAN_BRS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestCAN_BRS.ForeColor = System.Drawing.Color.Black;
            this.lblDestCAN_BRS.Location = new System.Drawing.Point(512, 60);
            this.lblDestCAN_BRS.Name = "lblDestCAN_BRS";
            this.lblDestCAN_BRS.Size = new System.Drawing.Size(35, 16);
            this.lblDestCAN_BRS.TabIndex = 23;
            this.lblDestCAN_BRS.Text = "BRS";
            this.lblDestCAN_BRS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDestCANType
            // 
            this.cboDestCANType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDestCANType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDestCANType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDestCANType.FormattingEnabled = true;
            this.cboDestCANType.Items.AddRange(new object[] {
            "CAN",
            "CAN FD"});
            this.cboDestCANType.Location = new System.Drawing.Point(96, 28);
            this.cboDestCANType.Name = "cboDestCANType";
            this.cboDestCANType.Size = new System.Drawing.Size(80, 24);
            this.cboDestCANType.TabIndex = 15;
            this.cboDestCANType.SelectedIndexChanged += new System.EventHandler(this.cboDestCANType_SelectedIndexChanged);
            // 
            // chkDestFrameType
            // 
            this.chkDestFrameType.AutoSize = true;
            this.chkDestFrameType.Location = new System.Drawing.Point(184, 61);
            this.chkDestFrameType.Name = "chkDestFrameType";
            this.chkDestFrameType.Size = new System.Drawing.Size(15, 14);
            this.chkDestFrameType.TabIndex = 18;
            this.chkDestFrameType.UseVisualStyleBackColor = true;
            // 
            // lblDestCANID
            // 
            this.lblDestCANID.AutoSize = true;
            this.lblDestCANID.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestCANID.ForeColor = System.Drawing.Color.Black;
            this.lblDestCANID.Location = new System.Drawing.Point(96, 88);
            this.lblDestCANID.Name = "lblDestCANID";
            this.lblDestCANID.Size = new System.Drawing.Size(54, 16);
            this.lblDestCANID.TabIndex = 1;
            this.lblDestCANID.Text = "ID(Hex)";
            this.lblDestCANID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboDestCAN_DL
            // 
            this.cboDestCAN_DL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDestCAN_DL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDestCAN_DL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDestCAN_DL.FormattingEnabled = true;
            this.cboDestCAN_DL.Items.AddRange(new object[] {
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
            this.cboDestCAN_DL.Location = new System.Drawing.Point(432, 56);
            this.cboDestCAN_DL.Name = "cboDestCAN_DL";
            this.cboDestCAN_DL.Size = new System.Drawing.Size(48, 24);
            this.cboDestCAN_DL.TabIndex = 21;
            // 
            // chkDestCAN_BRS
            // 
            this.chkDestCAN_BRS.AutoSize = true;
            this.chkDestCAN_BRS.Location = new System.Drawing.Point(600, 61);
            this.chkDestCAN_BRS.Name = "chkDestCAN_BRS";
            this.chkDestCAN_BRS.Size = new System.Drawing.Size(15, 14);
            this.chkDestCAN_BRS.TabIndex = 24;
            this.chkDestCAN_BRS.UseVisualStyleBackColor = true;
            // 
            // cboDestFrameType
            // 
            this.cboDestFrameType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDestFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDestFrameType.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDestFrameType.FormattingEnabled = true;
            this.cboDestFrameType.Items.AddRange(new object[] {
            "Srandard",
            "Extended"});
            this.cboDestFrameType.Location = new System.Drawing.Point(96, 56);
            this.cboDestFrameType.Name = "cboDestFrameType";
            this.cboDestFrameType.Size = new System.Drawing.Size(88, 24);
            this.cboDestFrameType.TabIndex = 17;
            this.cboDestFrameType.SelectedIndexChanged += new System.EventHandler(this.cboDestFrameType_SelectedIndexChanged);
            // 
            // chkDestFrameFormat
            // 
            this.chkDestFrameFormat.AutoSize = true;
            this.chkDestFrameFormat.Location = new System.Drawing.Point(344, 61);
            this.chkDestFrameFormat.Name = "chkDestFrameFormat";
            this.chkDestFrameFormat.Size = new System.Drawing.Size(15, 14);
            this.chkDestFrameFormat.TabIndex = 20;
            this.chkDestFrameFormat.UseVisualStyleBackColor = true;
            // 
            // lblDestCANData
            // 
            this.lblDestCANData.AutoSize = true;
            this.lblDestCANData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestCANData.ForeColor = System.Drawing.Color.Black;
            this.lblDestCANData.Location = new System.Drawing.Point(232, 88);
            this.lblDestCANData.Name = "lblDestCANData";
            this.lblDestCANData.Size = new System.Drawing.Size(70, 16);
            this.lblDestCANData.TabIndex = 27;
            this.lblDestCANData.Text = "Data(Hex)";
            this.lblDestCANData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDestCANType
            // 
            this.chkDestCANType.AutoSize = true;
            this.chkDestCANType.Location = new System.Drawing.Point(176, 33);
            this.chkDestCANType.Name = "chkDestCANType";
            this.chkDestCANType.Size = new System.Drawing.Size(15, 14);
            this.chkDestCANType.TabIndex = 16;
            this.chkDestCANType.UseVisualStyleBackColor = true;
            // 
            // lblDestFrameFormat
            // 
            this.lblDestFrameFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestFrameFormat.ForeColor = System.Drawing.Color.Black;
            this.lblDestFrameFormat.Location = new System.Drawing.Point(208, 60);
            this.lblDestFrameFormat.Name = "lblDestFrameFormat";
            this.lblDestFrameFormat.Size = new System.Drawing.Size(53, 16);
            this.lblDestFrameFormat.TabIndex = 20;
            this.lblDestFrameFormat.Text = "Format";
            this.lblDestFrameFormat.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDestCAN_DL
            // 
            this.chkDestCAN_DL.AutoSize = true;
            this.chkDestCAN_DL.Location = new System.Drawing.Point(480, 61);
            this.chkDestCAN_DL.Name = "chkDestCAN_DL";
            this.chkDestCAN_DL.Size = new System.Drawing.Size(15, 14);
            this.chkDestCAN_DL.TabIndex = 22;
            this.chkDestCAN_DL.UseVisualStyleBackColor = true;
            // 
            // lblDestCAN_DL
            // 
            this.lblDestCAN_DL.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDestCAN_DL.ForeColor = System.Drawing.Color.Black;
            this.lblDestCAN_DL.Location = new System.Drawing.Point(368, 60);
            this.lblDestCAN_DL.Name = "lblDestCAN_DL";
            this.lblDestCAN_DL.Size = new System.Drawing.Size(61, 16);
            this.lblDestCAN_DL.TabIndex = 0;
            this.lblDestCAN_DL.Text = "DataLen\r\n";
            this.lblDestCAN_DL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkDestCANID
            // 
            this.chkDestCANID.AutoSize = true;
            this.chkDestCANID.Location = new System.Drawing.Point(160, 89);
            this.chkDestCANID.Name = "chkDestCANID";
            this.chkDestCANID.Size = new System.Drawing.Size(15, 14);
            this.chkDestCANID.TabIndex = 26;
            this.chkDestCANID.UseVisualStyleBackColor = true;
            // 
            // cboDestFrameFormat
            // 
            this.cboDestFrameFormat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDestFrameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDestFrameFormat.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboDestFrameFormat.FormattingEnabled = true;
            this.cboDestFrameFormat.Items.AddRange(new object[] {
            "DATA",
            "RTR"});
            this.cboDestFrameFormat.Location = new System.Drawing.Point(264, 56);
            this.cboDestFrameFormat.Name = "cboDestFrameFormat";
            this.cboDestFrameFormat.Size = new System.Drawing.Size(80, 24);
            this.cboDestFrameFormat.TabIndex = 19;
            this.cboDestFrameFormat.SelectedIndexChanged += new System.EventHandler(this.cboDestFrameFormat_SelectedIndexChanged);
            // 
            // MapConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(645, 338);
            this.Controls.Add(this.grpDestCANFrame);
            this.Controls.Add(this.btnCANMapCancel);
            this.Controls.Add(this.btnCANMapConfirm);
            this.Controls.Add(this.grpSrcCANFrame);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MapConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Mapping Rule Configuration";
            this.Load += new System.EventHandler(this.MapConfig_Load);
            this.grpSrcCANFrame.ResumeLayout(false);
            this.grpSrcCANFrame.PerformLayout();
            this.grpDestCANFrame.ResumeLayout(false);
            this.grpDestCANFrame.PerformLayout();
            this.ResumeLayout(false);

    }
    #endregion
}
}
