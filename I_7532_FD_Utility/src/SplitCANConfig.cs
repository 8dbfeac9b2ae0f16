/*
 * Adds or edits one CAN frame rule in the owner SplitConfig's dt_CANMsg table. On load it reads
 * the owner's language, trigger button and selected row; in Modify mode it unpacks that row's two
 * stored words through SplitRule_CANMsg into the ID box and combo boxes. Confirm packs the
 * controls back into two words, rejects a frame matching another row, then appends or overwrites
 * the row and closes with Yes, while Cancel closes with No. The ID box handlers keep its text
 * uppercase hex, padded and within the chosen frame type's range. Every handler casts Owner to
 * SplitConfig, so the dialog must be shown with one as owner.
 */
namespace I_7532_FD_Utility
{
    using System;
    using System.Windows.Forms;
    using System.Data;
    using System.Xml;

    public partial class SplitCANConfig : Form
    {
        public SplitCANConfig()
        {
            InitializeComponent();
        }

        private void ChangeLanguage(string strLanguage)
        {
            // Each control's Name selects a child of the XML root, and strLanguage selects the
            // child of that whose text becomes the caption.
            string file = App.app.Path + "Language.xml";
            System.Windows.Forms.Control[] aChangeLanguageForms = {this.lblCAN_FrameType,
                                                                   this.lblCAN_FrameFormat,
                                                                   this.lblCAN_DL,
                                                                   this.btnConfirm,
                                                                   this.btnCancel};
            System.Xml.XmlDocument doc = new XmlDocument();
            // A null resolver stops external entities and DTDs from being fetched during Load.
            doc.XmlResolver = null;
            doc.Load(file);
            try
            {
                for (int index = 0; index < aChangeLanguageForms.Length; index++)
                {
                    // The load sits before the try, so only lookup failures are swallowed; a
                    // missing element ends the loop and leaves that control and later ones with
                    // their designer captions.
                    aChangeLanguageForms[index].Text = doc.DocumentElement[aChangeLanguageForms[index].Name.ToString()][strLanguage].InnerText;
                }
            }
            catch (Exception) { }
        }

        private void SplitCANConfig_Load(object sender, System.EventArgs e)
        {
            ChangeLanguage(((SplitConfig)this.Owner).strFormLanguage);

            switch (((SplitConfig)Owner).CANMsg_TrigButton)
            {
                case (byte)SplitConfig.emTrigButton.Add:
                    this.Text = "CAN Frame Configuration - Add";
                    this.txtCAN_ID.Text = "000";
                    // Setting the frame type fires cboCAN_FrameType_SelectedIndexChanged, which
                    // reformats the ID just written; index 8 selects a data length of 8.
                    this.cboCAN_FrameType.SelectedIndex = 0;
                    this.cboCAN_FrameFormat.SelectedIndex = 0;
                    this.cboCAN_DL.SelectedIndex = 8;
                    break;
                case (byte)SplitConfig.emTrigButton.Modify:
					this.Text = "CAN Frame Configuration - Modify";
					
					int index=((SplitConfig)Owner).CANMsg_SelRowIndex;
					    
		            // Both packed words are stored as decimal text, so they are parsed back with
		            // ToUInt32 before decoding.
		            string strs1= ((SplitConfig)Owner).dt_CANMsg.Rows[index]["CANMsg_s1"].ToString();
		            string strs2= ((SplitConfig)Owner).dt_CANMsg.Rows[index]["CANMsg_s2"].ToString();
		        
		            uint s1= System.Convert.ToUInt32(strs1);
		            uint s2= System.Convert.ToUInt32(strs2);
		            SplitRule_CANMsg temp=new SplitRule_CANMsg(s1,s2);
		          
                    this.txtCAN_ID.Text =System.Convert.ToString(temp.id,16);
                    // The ID is written first so the frame type handler fired here can mask and
                    // pad it, e.g. an extended id 0x1ABC becomes "00001ABC".
                    this.cboCAN_FrameType.SelectedIndex = temp.xtd & 0x01;
                	// Frame format always shows DATA; the combo is disabled in the designer.
                	this.cboCAN_FrameFormat.SelectedIndex=0;
                     this.cboCAN_DL.SelectedIndex = temp.dlc & 0x0f;
                    break;
                default:
                    break;
            }
        }

        private void btnConfirm_Click(object sender, System.EventArgs e)
        {
            SplitRule_CANMsg temp = new SplitRule_CANMsg(0x00, 0x00);
            temp.id = System.Convert.ToUInt32(this.txtCAN_ID.Text, 0x10);
            temp.xtd = (byte)(this.cboCAN_FrameType.SelectedIndex & 0x01);
            temp.rtr = (byte)(0);
            temp.dlc = (byte)(this.cboCAN_DL.SelectedIndex & 0x0f);
            temp.brs = (byte)(0);
            temp.fdf = (byte)(0);
            // Size follows the length directly, e.g. DataLen 8 gives dlc 8 and size 8.
            temp.size = (byte)(temp.dlc & 15);
            // Rebuilding from the packed words makes temp hold the values exactly as they will
            // read back from the row later.
            temp = new SplitRule_CANMsg(temp.GetMsgSplit_s1(), temp.GetMsgSplit_s2());

		    string strs1;
		    string strs2;
		    uint s1;
		    uint s2;
		    SplitRule_CANMsg config;
		    bool isExist=false;
		    // The loop ends at the first match because isExist is part of its condition.
		    for(int i=0;i<((SplitConfig)Owner).dt_CANMsg.Rows.Count&&(isExist==false);i++)
		    {
		        // In Modify mode the edited row is skipped, so saving it unchanged is not reported
		        // as a duplicate.
		        if(!(((SplitConfig)Owner).CANMsg_TrigButton==(byte)SplitConfig.emTrigButton.Modify && i==((SplitConfig)Owner).CANMsg_SelRowIndex))
		        {
		       	    //Define temporary variable
		            strs1= ((SplitConfig)Owner).dt_CANMsg.Rows[i]["CANMsg_s1"].ToString();
		            strs2= ((SplitConfig)Owner).dt_CANMsg.Rows[i]["CANMsg_s2"].ToString();
		        
		            s1= System.Convert.ToUInt32(strs1);
		            s2= System.Convert.ToUInt32(strs2);
		            config=new SplitRule_CANMsg(s1,s2);
		            
		            // Only id, rtr, xtd and dlc are compared: a standard ID 123 with length 8
		            // blocks another standard 123 of length 8, but not an extended one.
		            if(temp.id==config.id && temp.rtr==config.rtr && temp.xtd==config.xtd && temp.dlc==config.dlc)
		            {
		            	isExist=true;
		            }
		        }
		    }
		    
	        if(isExist)
	        {
	        	MessageBox.Show("Setting error, duplicate CAN frame setting.","Info.",MessageBoxButtons.OK,MessageBoxIcon.Stop);
	        	return;
	        }
	        
	        //new row value
            string[] values = {System.Convert.ToString(temp.id, 16).ToUpper(),
                               System.Convert.ToString(temp.size),
                               ((temp.xtd == 0x00) ? "STD" : "EXT"),
                               ((temp.rtr == 0x00) ? "Data" : "RTR")};
            // The display strings are the ID in uppercase unpadded hex, the size in decimal, STD
            // or EXT, and Data or RTR.
            switch (((SplitConfig)Owner).CANMsg_TrigButton)
            {
                // Column 0 receives the current row count, followed by the four display strings
                // and the two packed words.
                case (byte)SplitConfig.emTrigButton.Add:
                    ((SplitConfig)Owner).dt_CANMsg.Rows.Add(((SplitConfig)Owner).dt_CANMsg.Rows.Count,
                                                            values[0],
                                                            values[1],
                                                            values[2],
                                                            values[3],
                                                            temp.GetMsgSplit_s1(),
                                                            temp.GetMsgSplit_s2());
                    break;
                case (byte)SplitConfig.emTrigButton.Modify:

                   //Modify data
                    int RowIndex = ((SplitConfig)Owner).CANMsg_SelRowIndex;
                    DataRow newrow = ((SplitConfig)Owner).dt_CANMsg.Rows[RowIndex];
                    // The six assignments go into one edit, leaving column 0 as it was.
                    newrow.BeginEdit();
                    newrow[1] = values[0];
                    newrow[2] = values[1];
                    newrow[3] = values[2];
                    newrow[4] = values[3];
                    newrow[5] = temp.GetMsgSplit_s1();
                    newrow[6] = temp.GetMsgSplit_s2();
                    newrow.EndEdit();
                    break;
                default:
                    break;
            }
            // Yes or No tells the caller whether the table was changed.
            this.DialogResult = DialogResult.Yes;
            this.Dispose();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
       	    this.DialogResult = DialogResult.No;
            this.Dispose();
        }


        //Select to toggle
        private void cboCAN_FrameType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            uint unID;
            // Switching to Standard keeps the low 11 bits, e.g. 1ABC becomes 2BC; switching to
            // Extended keeps 29 bits and pads to eight digits, e.g. "000002BC".
            unID = System.Convert.ToUInt32(txtCAN_ID.Text, 0x10);
            if ((this.cboCAN_FrameType.SelectedIndex == 0x00)) //Select to toggle
            {
                unID = unID & 0x07ff;
                this.txtCAN_ID.MaxLength = 3;
                txtCAN_ID.Text = System.Convert.ToString(unID, 0x10).ToUpper().PadLeft(3, '0');
            }
            else
            {
                unID = unID & 0x1fffffff;
                this.txtCAN_ID.MaxLength = 8;
                txtCAN_ID.Text = System.Convert.ToString(unID, 0x10).ToUpper().PadLeft(8, '0');
            }
        }

        //CAN message ID TextBox: lose focus after adjust characters
        private void txtCAN_ID_Leave(object sender, System.EventArgs e)
        {
            // Padding on leave gives "1F" as "01F" for Standard or "0000001F" for Extended.
            if ((this.cboCAN_FrameType.SelectedIndex == 0x00)) //字組對齊
            {
                this.txtCAN_ID.Text = txtCAN_ID.Text.PadLeft(3, '0');
            }
            else
            {
                this.txtCAN_ID.Text = txtCAN_ID.Text.PadLeft(8, '0');
            }
        }

        //CAN message ID TextBox: about length, transmit to uppercase character, and move cursor to adends
        private void txtCAN_ID_TextChanged(object sender, System.EventArgs e)
        {
            // An empty box is not parsed; a value above the type's limit is clamped, e.g. 800 in
            // Standard becomes 7FF.
            if (this.txtCAN_ID.Text != "")
            {
                uint unID = System.Convert.ToUInt32(txtCAN_ID.Text, 0x10);
                if (this.cboCAN_FrameType.SelectedIndex == 0x00)
                {
                    if (unID > 0x07ff)
                    {
                        this.txtCAN_ID.Text = "7FF";
                    }
                }
                else
                {
                    if (unID > 0x1fffffff)
                    {
                        this.txtCAN_ID.Text = "1FFFFFFF";
                    }
                }
            }
            // Assigning Text raises this handler again, and moving the caret to the end lets
            // typing continue after the last character.
            this.txtCAN_ID.Text = txtCAN_ID.Text.ToUpper();
            this.txtCAN_ID.SelectionStart = txtCAN_ID.Text.Length;
        }

        //CAN message ID TextBox: Trigger key event before keystroke, limited characters is [0~9][a~f][A~F] and [backspace]
        private void txtCAN_ID_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // Backspace passes through; any other key that is not a hex digit is dropped by
            // setting Handled.
            if ((c != 0x08))  //Characters is not [backspace]
           	{
	            if (!((c <= 'f' && c >= 'a') || (c <= 'F' && c >= 'A') || (c <= '9' && c >= '0')))
	            {
	                e.Handled = true;
	            }
	        }
        }        
        
    }
}
