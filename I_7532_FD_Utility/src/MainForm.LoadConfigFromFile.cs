/*
 * Loads a two-port CAN configuration from an XML file that the user picks, and fills the form's
 * CAN1Param and CAN2Param objects from it. The handler opens the XML with external resolution
 * turned off. It requires exactly one Configuration element whose Device_Name is "I-7532-FD". It
 * then walks CAN1 and CAN2 in turn, reading six optional sections per port: base settings, filter,
 * forward, map, merge and split. A section is applied only when exactly one matching node exists.
 * Success sets StartToConfigDevice to 1 and enables the buttons, while a wrong format or any
 * exception resets the flag to 0 and disables them.
 */
using System;

using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace I_7532_FD_Utility
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Click handler for the load button; all of its work happens inside this one method, and
        /// its results are the replaced CAN1Param/CAN2Param objects, the StartToConfigDevice flag
        /// and the enabled state of the configure and save buttons.
        /// </summary>
        private void btnLoadConfigFromFile_Click(object sender, EventArgs e)
        {
            // The dialog only chooses a path; nothing is read until the user confirms with OK.
            OpenFileDialog dlgOpenFile = new OpenFileDialog();
            // The dialog starts in the folder given by App.app.Path, so a config saved there is
            // offered first.
            dlgOpenFile.InitialDirectory = App.app.Path;
            // "config" is prefilled as the file name, and the filter below limits the listing to
            // .xml files.
            dlgOpenFile.FileName = "config";
            dlgOpenFile.Filter = "Configuration files (*.xml)|*.xml";

            // Cancel or closing the dialog leaves the existing parameters, the flag and the
            // buttons exactly as they were.
            if (dlgOpenFile.ShowDialog() == DialogResult.OK)
            {
                string szFilePath = dlgOpenFile.FileName;
                // If the chosen path does not exist, the method ends silently without touching any
                // state or showing a message.
                if (File.Exists(szFilePath))
                {
                    // Every failure inside this block lands in the single catch below. That
                    // includes malformed XML, a missing child element (SelectSingleNode returns
                    // null, so .InnerText throws), number text that cannot be parsed or that
                    // overflows its target type, and an array index past the end.
                    try
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        // With no resolver, DTDs and external entities referenced by the file are
                        // not fetched while loading.
                        xmldoc.XmlResolver = null;
                        // Load parses the whole file into memory and throws XmlException on
                        // malformed XML, which is reported through the catch.
                        xmldoc.Load(szFilePath);

                        // Both parameter objects are replaced before any section is read, so a
                        // section missing from the file leaves the CANParam defaults rather than
                        // earlier values. Because the replacement happens first, an exception part
                        // way through leaves these fields partly filled.
                        CAN1Param = new CANParam();
                        CAN2Param = new CANParam();

                        // The "//" form finds Configuration at any depth. Zero matches or two or
                        // more matches both go to the "Invalid file format" branch at the end.
                        XmlNodeList xmlNodeLs = xmldoc.SelectNodes("//Configuration");
                        if (xmlNodeLs.Count == 1)
                        {
                            // The relative path reads a direct child of Configuration; if
                            // Device_Name is absent the null result throws and the catch shows the
                            // exception text instead.
                            string device_name = xmlNodeLs[0].SelectSingleNode("Device_Name").InnerText;

                            // The comparison is exact and case-sensitive, so "i-7532-fd" or extra
                            // spaces also fail here and disable both buttons before returning.
                            if (device_name != "I-7532-FD")
                            {
                                StartToConfigDevice = 0;
                                btnConfigDevice.Enabled = false;
                                btnSaveConfigToFile.Enabled = false;
                                MessageBox.Show("Invalid file format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            // The initial value is overwritten on the first pass; j = 0 selects
                            // CAN1 and j = 1 selects CAN2, and the same index picks which
                            // parameter object each section writes into.
                            string szCANX = "CAN1";
                            for (int j = 0; j < 2; j++)
                            {
                                if (j == 0)
                                    szCANX = "CAN1";
                                else
                                    szCANX = "CAN2";

                                // For j = 0 this yields "//Configuration//CAN1", matching a CAN1
                                // element at any depth below any Configuration element.
                                string szRuleXPath = string.Format("//Configuration//{0}", szCANX);

                                // xmlNodeLs is reused for every section query, so each block below
                                // reads from the list produced just above it.
                                xmlNodeLs = xmldoc.SelectNodes(szRuleXPath);

                                // If the port element is missing or appears more than once, these
                                // base settings are skipped and the defaults from the fresh
                                // CANParam stay in place.
                                if (xmlNodeLs.Count == 1)
                                {
                                    // Each of the six values is read as the text of a direct child
                                    // of the port node; any absent child throws before any field
                                    // of this port's base settings is assigned.
                                    string szOPMode = xmlNodeLs[0].SelectSingleNode("OPMode").InnerText;                    // 運作模式 0:一般模式  1:CAN FD模式
                                    string szISOMode = xmlNodeLs[0].SelectSingleNode("ISOMode").InnerText;                  // CAN FD協定 0:Non-IOS  1:ISO
                                    string szBaud_A = xmlNodeLs[0].SelectSingleNode("Baud_A").InnerText;                    // Arbit Field(Nominal  Bit Rate)
                                    string szBaud_D = xmlNodeLs[0].SelectSingleNode("Baud_D").InnerText;                    // Data   Field(Data    Bit Rate)
                                    string szBaudSP_A = xmlNodeLs[0].SelectSingleNode("BaudSP_A").InnerText;                // Arbit Field(Nominal  Bit Rate)
                                    string szBaudSP_D = xmlNodeLs[0].SelectSingleNode("BaudSP_D").InnerText;                // Data   Field(Data    Bit Rate)

                                    if (j == 0)
                                    {
                                        // The Convert calls parse decimal text, so "1" for OPMode
                                        // becomes byte 1. A byte accepts 0–255, UInt16 accepts
                                        // 0–65535 and UInt32 accepts 0–4294967295; "256" for
                                        // OPMode or a negative number throws OverflowException,
                                        // and non-numeric text throws FormatException.
                                        CAN1Param.OPMode = Convert.ToByte(szOPMode);
                                        CAN1Param.ISOMode = Convert.ToByte(szISOMode);
                                        CAN1Param.Baud_ArbitP = Convert.ToUInt32(szBaud_A);
                                        CAN1Param.Baud_DataP = Convert.ToUInt32(szBaud_D);
                                        CAN1Param.Baud_Arbit_SP = Convert.ToUInt16(szBaudSP_A);
                                        CAN1Param.Baud_Data_SP = Convert.ToUInt16(szBaudSP_D);
                                    }
                                    else
                                    {
                                        // The CAN2 branch parses the same six values in the same
                                        // way as the CAN1 branch above; a change to one branch
                                        // must be repeated in the other.
                                        CAN2Param.OPMode = Convert.ToByte(szOPMode);
                                        CAN2Param.ISOMode = Convert.ToByte(szISOMode);
                                        CAN2Param.Baud_ArbitP = Convert.ToUInt32(szBaud_A);
                                        CAN2Param.Baud_DataP = Convert.ToUInt32(szBaud_D);
                                        CAN2Param.Baud_Arbit_SP = Convert.ToUInt16(szBaudSP_A);
                                        CAN2Param.Baud_Data_SP = Convert.ToUInt16(szBaudSP_D);
                                    }
                                }

                                // The filter section is looked up independently of the base
                                // settings, so it is still read even when the port node itself
                                // failed the single-match test above.
                                szRuleXPath = string.Format("//Configuration//{0}//CANFilter", szCANX);
                                xmlNodeLs = xmldoc.SelectNodes(szRuleXPath);
                                // Without exactly one CANFilter under this port, the filter arrays
                                // keep whatever the new CANParam created.
                                if (xmlNodeLs.Count == 1)
                                {
                                    string szRejectRFS = xmlNodeLs[0].SelectSingleNode("RejectRFS").InnerText;              // Reject standard remote frame
                                    string szRejectRFE = xmlNodeLs[0].SelectSingleNode("RejectRFE").InnerText;              // Reject extended remote frame
                                    string szSTDFIDNum = xmlNodeLs[0].SelectSingleNode("STDFIDNum").InnerText;              // Standard ID filter number
                                    string szEXTFIDNum = xmlNodeLs[0].SelectSingleNode("EXTFIDNum").InnerText;              // Extended ID filter number

                                    if (j == 0)
                                    {
                                        // RejectRFS and RejectRFE are parsed as bytes; the counts
                                        // below are UInt16 and decide how many ID ranges are read.
                                        CAN1Param.CANFilter.RejectRFS = Convert.ToByte(szRejectRFS);                            // 拒絕標準ID遠端訊息的傳送
                                        CAN1Param.CANFilter.RejectRFE = Convert.ToByte(szRejectRFE);                            // 拒絕擴充ID遠端訊息的傳送
                                        // STDFIDNum and EXTFIDNum bound the read loops below. A
                                        // count larger than the array lengths throws
                                        // IndexOutOfRangeException there, which ends the load
                                        // through the catch.
                                        CAN1Param.CANFilter.STDFIDNum = Convert.ToUInt16(szSTDFIDNum);
                                        CAN1Param.CANFilter.EXTFIDNum = Convert.ToUInt16(szEXTFIDNum);

                                        // Every slot up to the maximum is replaced with a fresh
                                        // frame first, so entries past the counts read from the
                                        // file are empty objects rather than null or leftovers.
                                        for (int i = 0; i < Global.CANFilterMaxNum_STD; i++)
                                            CAN1Param.CANFilter.arrSTDFrame[i] = new CANFilterListFrame();

                                        for (int i = 0; i < Global.CANFilterMaxNum_EXT; i++)
                                            CAN1Param.CANFilter.arrEXTFrame[i] = new CANFilterListFrame();

                                        // Entries are located by their no attribute, 0 up to
                                        // STDFIDNum − 1; the order of elements in the file does
                                        // not matter, but a gap in the numbering makes
                                        // SelectSingleNode return null and throw.
                                        for (int i = 0; i < CAN1Param.CANFilter.STDFIDNum; i++)
                                        {
                                            // szRuleXPath starts with "//", so this query is
                                            // evaluated from the document root rather than
                                            // relative to xmlNodeLs[0], and the first match in
                                            // document order is used. For i = 2 on CAN1 the path
                                            // is
                                            // "//Configuration//CAN1//CANFilter//STDFID[@no='2']//From".
                                            string szFrom = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//STDFID[@no='", i, "']//From")).InnerText;
                                            string szTo = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//STDFID[@no='", i, "']//To")).InnerText;
                                            // From and To hold decimal text and are stored
                                            // unmasked in CANID_Start/CANID_End; only the display
                                            // strings below are masked.
                                            uint uiFromV = Convert.ToUInt32(szFrom);
                                            uint uiToV = Convert.ToUInt32(szTo);
                                            CAN1Param.CANFilter.arrSTDFrame[i].CANID_Start = uiFromV;
                                            CAN1Param.CANFilter.arrSTDFrame[i].CANID_End   = uiToV;
                                            // The mask keeps the low 11 bits of a standard ID and
                                            // formats them as upper-case hex padded to 3 digits.
                                            // For example, 291 becomes "123" and 10 becomes "00A",
                                            // while 2048 has no bits under the mask and shows
                                            // "000".
                                            CAN1Param.CANFilter.arrSTDFrame[i].str_canid_start = Convert.ToString((uiFromV & 0x07FF), 16).ToUpper().PadLeft(3, '0');
                                            CAN1Param.CANFilter.arrSTDFrame[i].str_canid_end = Convert.ToString((uiToV & 0x07FF), 16).ToUpper().PadLeft(3, '0');
                                        }
                                        for (int i = 0; i < CAN1Param.CANFilter.EXTFIDNum; i++)
                                        {
                                            // Extended ranges use the same attribute-indexed
                                            // lookup, under EXTFID elements.
                                            string szFrom = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//EXTFID[@no='", i, "']//From")).InnerText;
                                            string szTo = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//EXTFID[@no='", i, "']//To")).InnerText;
                                            uint uiFromV = Convert.ToUInt32(szFrom);
                                            uint uiToV = Convert.ToUInt32(szTo);
                                            CAN1Param.CANFilter.arrEXTFrame[i].CANID_Start = uiFromV;
                                            CAN1Param.CANFilter.arrEXTFrame[i].CANID_End = uiToV;
                                            // The mask keeps the low 29 bits of an extended ID and
                                            // pads the hex text to 8 digits, so 4096 becomes
                                            // "00001000" and 0x20000005 shows as "00000005".
                                            CAN1Param.CANFilter.arrEXTFrame[i].str_canid_start = Convert.ToString((uiFromV & 0x1FFFFFFF), 16).ToUpper().PadLeft(8, '0');
                                            CAN1Param.CANFilter.arrEXTFrame[i].str_canid_end = Convert.ToString((uiToV & 0x1FFFFFFF), 16).ToUpper().PadLeft(8, '0');
                                        }
                                    }
                                    else
                                    {
                                        // The CAN2 filter branch mirrors the CAN1 branch above,
                                        // including the slot reset, the masks and the padding
                                        // widths.
                                        CAN2Param.CANFilter.RejectRFS = Convert.ToByte(szRejectRFS);                            // 拒絕標準ID遠端訊息的傳送
                                        CAN2Param.CANFilter.RejectRFE = Convert.ToByte(szRejectRFE);                            // 拒絕擴充ID遠端訊息的傳送
                                        CAN2Param.CANFilter.STDFIDNum = Convert.ToUInt16(szSTDFIDNum);
                                        CAN2Param.CANFilter.EXTFIDNum = Convert.ToUInt16(szEXTFIDNum);

                                        // As for CAN1, every slot of CAN2Param is replaced with a
                                        // fresh frame before the file's ranges are written into
                                        // the first STDFIDNum and EXTFIDNum positions.
                                        for (int i = 0; i < Global.CANFilterMaxNum_STD; i++)
                                            CAN2Param.CANFilter.arrSTDFrame[i] = new CANFilterListFrame();

                                        for (int i = 0; i < Global.CANFilterMaxNum_EXT; i++)
                                            CAN2Param.CANFilter.arrEXTFrame[i] = new CANFilterListFrame();

                                        for (int i = 0; i < CAN2Param.CANFilter.STDFIDNum; i++)
                                        {
                                            string szFrom = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//STDFID[@no='", i, "']//From")).InnerText;
                                            string szTo = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//STDFID[@no='", i, "']//To")).InnerText;
                                            uint uiFromV = Convert.ToUInt32(szFrom);
                                            uint uiToV = Convert.ToUInt32(szTo);
                                            CAN2Param.CANFilter.arrSTDFrame[i].CANID_Start = uiFromV;
                                            CAN2Param.CANFilter.arrSTDFrame[i].CANID_End = uiToV;
                                            // The same 11-bit mask and 3-digit padding as for CAN1
                                            // are applied to the display text of CAN2 standard
                                            // IDs.
                                            CAN2Param.CANFilter.arrSTDFrame[i].str_canid_start = Convert.ToString((uiFromV & 0x07FF), 16).ToUpper().PadLeft(3, '0');
                                            CAN2Param.CANFilter.arrSTDFrame[i].str_canid_end = Convert.ToString((uiToV & 0x07FF), 16).ToUpper().PadLeft(3, '0');
                                        }
                                        for (int i = 0; i < CAN2Param.CANFilter.EXTFIDNum; i++)
                                        {
                                            string szFrom = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//EXTFID[@no='", i, "']//From")).InnerText;
                                            string szTo = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//EXTFID[@no='", i, "']//To")).InnerText;
                                            uint uiFromV = Convert.ToUInt32(szFrom);
                                            uint uiToV = Convert.ToUInt32(szTo);
                                            CAN2Param.CANFilter.arrEXTFrame[i].CANID_Start = uiFromV;
                                            CAN2Param.CANFilter.arrEXTFrame[i].CANID_End = uiToV;
                                            // The same 29-bit mask and 8-digit padding as for CAN1
                                            // are applied to the display text of CAN2 extended
                                            // IDs.
                                            CAN2Param.CANFilter.arrEXTFrame[i].str_canid_start = Convert.ToString((uiFromV & 0x1FFFFFFF), 16).ToUpper().PadLeft(8, '0');
                                            CAN2Param.CANFilter.arrEXTFrame[i].str_canid_end = Convert.ToString((uiToV & 0x1FFFFFFF), 16).ToUpper().PadLeft(8, '0');
                                        }
                                    }
                                }

                                //Add for CAN Standard Model Rule(Forward)
                                szRuleXPath = string.Format("//Configuration//{0}//CANRule_Forward", szCANX);
                                // The forward rule holds a single value per port; when the section
                                // is absent, Forward keeps whatever CANParam set up.
                                xmlNodeLs = xmldoc.SelectNodes(szRuleXPath);
                                if (xmlNodeLs.Count == 1)
                                {
                                    // MsgForward is parsed as decimal UInt32 and handed unchanged
                                    // to the CANRule_Forward constructor.
                                    string szMsgForward = xmlNodeLs[0].SelectSingleNode("MsgForward").InnerText;

                                    if (j == 0)
                                        CAN1Param.CANRule.Forward = new CANRule_Forward(Convert.ToUInt32(szMsgForward));
                                    else
                                        CAN2Param.CANRule.Forward = new CANRule_Forward(Convert.ToUInt32(szMsgForward));
                                }

                                //Add for CAN Standard Model Rule(Map)
                                szRuleXPath = string.Format("//Configuration//{0}//CANRule_Map", szCANX);
                                // The map section gives an enable mode, a rule count and, per
                                // rule, one source message and one destination message.
                                xmlNodeLs = xmldoc.SelectNodes(szRuleXPath);
                                if (xmlNodeLs.Count == 1)
                                {
                                    // ENMode and RuleNum are direct children of CANRule_Map;
                                    // RuleNum becomes Map_Number and decides how many rules are
                                    // read.
                                    string szENMode = xmlNodeLs[0].SelectSingleNode("ENMode").InnerText;
                                    string szRuleNum = xmlNodeLs[0].SelectSingleNode("RuleNum").InnerText;

                                    if (j == 0)
                                    {
                                        CAN1Param.CANRule.Map_EnableMode = Convert.ToUInt16(szENMode);
                                        CAN1Param.CANRule.Map_Number = Convert.ToUInt16(szRuleNum);

                                        // Unlike the filter arrays, the arrMap slots are not reset
                                        // here, so slots at or past Map_Number keep what the new
                                        // CANParam gave them. A Map_Number beyond the array length
                                        // throws at the assignment and ends the load through the
                                        // catch.
                                        for (int i = 0; i < CAN1Param.CANRule.Map_Number; i++)
                                        {
                                            // Source and destination are paired by sharing the no
                                            // attribute value i. The two numeric parts are decimal
                                            // text, while Data is passed through as a string
                                            // without parsing.
                                            string szS1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//SrcCANMsg[@no='", i, "']//MsgMap_s1")).InnerText;
                                            string szS2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//SrcCANMsg[@no='", i, "']//MsgMap_s2")).InnerText;
                                            string szSData = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//SrcCANMsg[@no='", i, "']//Data")).InnerText;

                                            string szD1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//DestCANMsg[@no='", i, "']//MsgMap_s1")).InnerText;
                                            string szD2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//DestCANMsg[@no='", i, "']//MsgMap_s2")).InnerText;
                                            string szDData = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//DestCANMsg[@no='", i, "']//Data")).InnerText;

                                            // Only the two numeric parts are converted here; a bad
                                            // value fails before either message object is built,
                                            // so arrMap[i] is not written for that rule.
                                            uint uiS1 = Convert.ToUInt32(szS1);
                                            uint uiS2 = Convert.ToUInt32(szS2);
                                            MapRule_CANMsg src_canmsg = new MapRule_CANMsg(uiS1, uiS2, szSData);//數值為 16 進位表示
                                            uint uiD1 = Convert.ToUInt32(szD1);
                                            uint uiD2 = Convert.ToUInt32(szD2);
                                            MapRule_CANMsg dest_canmsg = new MapRule_CANMsg(uiD1, uiD2, szDData);//數值為 16 進位表示

                                            // The rule is stored at the same index as its no
                                            // attribute, so rule no='0' in the file becomes
                                            // arrMap[0].
                                            CAN1Param.CANRule.arrMap[i] = new CANRule_Map(src_canmsg, dest_canmsg);
                                        }
                                    }
                                    else
                                    {
                                        // The CAN2 map branch repeats the CAN1 logic against
                                        // CAN2Param.CANRule.
                                        CAN2Param.CANRule.Map_EnableMode = Convert.ToUInt16(szENMode);
                                        CAN2Param.CANRule.Map_Number = Convert.ToUInt16(szRuleNum);

                                        for (int i = 0; i < CAN2Param.CANRule.Map_Number; i++)
                                        {
                                            string szS1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//SrcCANMsg[@no='", i, "']//MsgMap_s1")).InnerText;
                                            string szS2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//SrcCANMsg[@no='", i, "']//MsgMap_s2")).InnerText;
                                            string szSData = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//SrcCANMsg[@no='", i, "']//Data")).InnerText;

                                            string szD1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//DestCANMsg[@no='", i, "']//MsgMap_s1")).InnerText;
                                            string szD2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//DestCANMsg[@no='", i, "']//MsgMap_s2")).InnerText;
                                            string szDData = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//DestCANMsg[@no='", i, "']//Data")).InnerText;

                                            uint uiS1 = Convert.ToUInt32(szS1);
                                            uint uiS2 = Convert.ToUInt32(szS2);
                                            MapRule_CANMsg src_canmsg = new MapRule_CANMsg(uiS1, uiS2, szSData);//數值為 16 進位表示
                                            uint uiD1 = Convert.ToUInt32(szD1);
                                            uint uiD2 = Convert.ToUInt32(szD2);
                                            MapRule_CANMsg dest_canmsg = new MapRule_CANMsg(uiD1, uiD2, szDData);//數值為 16 進位表示

                                            CAN2Param.CANRule.arrMap[i] = new CANRule_Map(src_canmsg, dest_canmsg);
                                        }
                                    }

                                }

                                //Add for CAN FD Model Rule(Merge)
                                szRuleXPath = string.Format("//Configuration//{0}//CANRule_Merge", szCANX);
                                // The merge section reads, for each rule, up to eight CAN messages
                                // plus one CAN FD message.
                                xmlNodeLs = xmldoc.SelectNodes(szRuleXPath);
                                if (xmlNodeLs.Count == 1)
                                {
                                    // ENMode becomes Merge_EnableMode and RuleNum becomes
                                    // Merge_Number, which is the number of rules read below.
                                    string szENMode = xmlNodeLs[0].SelectSingleNode("ENMode").InnerText;
                                    string szRuleNum = xmlNodeLs[0].SelectSingleNode("RuleNum").InnerText;

                                    if (j == 0)
                                    {
                                        CAN1Param.CANRule.Merge_EnableMode = Convert.ToUInt16(szENMode);
                                        CAN1Param.CANRule.Merge_Number = Convert.ToUInt16(szRuleNum);

                                        for (int i = 0; i < CAN1Param.CANRule.Merge_Number; i++)
                                        {
                                            // The message count for rule i is the text of the
                                            // CANMsgNum element with no='i' itself, not of a child
                                            // element.
                                            string szCANMsgNum = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsgNum[@no='", i, "']")).InnerText;
                                            // The array always holds eight entries regardless of
                                            // the count in the file.
                                            MergeRule_CANMsg[] canmsgs = new MergeRule_CANMsg[8];
                                            // Convert.ToByte accepts 0–255, but the loop below
                                            // stops at eight slots; a count of 10 reads slots 0–7
                                            // and still passes 10 to the constructor.
                                            byte CANMsg_Num = Convert.ToByte(szCANMsgNum);
                                            // Slots below the count are read from the file and the
                                            // rest become (0, 0). For example, with CANMsg_Num =
                                            // 3, slots 0–2 come from MsgMerge_s1/s2 with no='0' to
                                            // no='2', and slots 3–7 are zero pairs.
                                            for (byte j1 = 0; j1 < 8; j1++)
                                            {
                                                if (j1 < CANMsg_Num)
                                                {
                                                    // Two attribute filters select the values: the outer
                                                    // CANMsg no='i' picks the rule and the inner no='j1'
                                                    // picks the message within it.
                                                    string szS1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsg[@no='", i, "']//MsgMerge_s1[@no='", j1, "']")).InnerText;
                                                    string szS2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsg[@no='", i, "']//MsgMerge_s2[@no='", j1, "']")).InnerText;
                                                    uint uiS1 = Convert.ToUInt32(szS1);
                                                    uint uiS2 = Convert.ToUInt32(szS2);
                                                    canmsgs[j1] = new MergeRule_CANMsg(uiS1, uiS2);
                                                }
                                                else
                                                    canmsgs[j1] = new MergeRule_CANMsg(0, 0);
                                            }

                                            // Each merge rule has exactly one CAN FD message,
                                            // found by the rule index alone, with unindexed
                                            // MsgMerge_s1/s2 children.
                                            string szCANFDMsg1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANFDMsg[@no='", i, "']//MsgMerge_s1")).InnerText;
                                            string szCANFDMsg2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANFDMsg[@no='", i, "']//MsgMerge_s2")).InnerText;
                                            uint uiS11 = Convert.ToUInt32(szCANFDMsg1);
                                            uint uiS22 = Convert.ToUInt32(szCANFDMsg2);
                                            MergeRule_CANFDMsg canfdmsg = new MergeRule_CANFDMsg(uiS11, uiS22);

                                            // The stored rule carries the parsed count, all eight
                                            // slots including the zero placeholders, and the CAN
                                            // FD message.
                                            CAN1Param.CANRule.arrMerge[i] = new CANRule_Merge(CANMsg_Num, canmsgs, canfdmsg);
                                        }
                                    }
                                    else
                                    {
                                        // The CAN2 merge branch repeats the CAN1 logic against
                                        // CAN2Param.CANRule.
                                        CAN2Param.CANRule.Merge_EnableMode = Convert.ToUInt16(szENMode);
                                        CAN2Param.CANRule.Merge_Number = Convert.ToUInt16(szRuleNum);

                                        for (int i = 0; i < CAN2Param.CANRule.Merge_Number; i++)
                                        {
                                            string szCANMsgNum = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsgNum[@no='", i, "']")).InnerText;
                                            MergeRule_CANMsg[] canmsgs = new MergeRule_CANMsg[8];
                                            byte CANMsg_Num = Convert.ToByte(szCANMsgNum);
                                            for (byte j1 = 0; j1 < 8; j1++)
                                            {
                                                if (j1 < CANMsg_Num)
                                                {
                                                    string szS1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsg[@no='", i, "']//MsgMerge_s1[@no='", j1, "']")).InnerText;
                                                    string szS2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsg[@no='", i, "']//MsgMerge_s2[@no='", j1, "']")).InnerText;
                                                    uint uiS1 = Convert.ToUInt32(szS1);
                                                    uint uiS2 = Convert.ToUInt32(szS2);
                                                    canmsgs[j1] = new MergeRule_CANMsg(uiS1, uiS2);
                                                }
                                                else
                                                    canmsgs[j1] = new MergeRule_CANMsg(0, 0);
                                            }

                                            string szCANFDMsg1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANFDMsg[@no='", i, "']//MsgMerge_s1")).InnerText;
                                            string szCANFDMsg2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANFDMsg[@no='", i, "']//MsgMerge_s2")).InnerText;
                                            uint uiS11 = Convert.ToUInt32(szCANFDMsg1);
                                            uint uiS22 = Convert.ToUInt32(szCANFDMsg2);
                                            MergeRule_CANFDMsg canfdmsg = new MergeRule_CANFDMsg(uiS11, uiS22);

                                            CAN2Param.CANRule.arrMerge[i] = new CANRule_Merge(CANMsg_Num, canmsgs, canfdmsg);
                                        }
                                    }
                                }

                                //Add for CAN FD Model Rule(Split)
                                szRuleXPath = string.Format("//Configuration//{0}//CANRule_Split", szCANX);
                                // The split section uses the same layout as merge, but its element
                                // names use Split and its values go into the Split fields.
                                xmlNodeLs = xmldoc.SelectNodes(szRuleXPath);
                                if (xmlNodeLs.Count == 1)
                                {
                                    // ENMode becomes Split_EnableMode and RuleNum becomes
                                    // Split_Number, which drives the loop below.
                                    string szENMode = xmlNodeLs[0].SelectSingleNode("ENMode").InnerText;
                                    string szRuleNum = xmlNodeLs[0].SelectSingleNode("RuleNum").InnerText;

                                    if (j == 0)
                                    {
                                        CAN1Param.CANRule.Split_EnableMode = Convert.ToUInt16(szENMode);
                                        CAN1Param.CANRule.Split_Number = Convert.ToUInt16(szRuleNum);

                                        for (int i = 0; i < CAN1Param.CANRule.Split_Number; i++)
                                        {
                                            // As in merge, the count is the CANMsgNum element text
                                            // for rule i, and eight slots are always filled.
                                            string szCANMsgNum = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsgNum[@no='", i, "']")).InnerText;
                                            SplitRule_CANMsg[] canmsgs = new SplitRule_CANMsg[8];
                                            byte CANMsg_Num = Convert.ToByte(szCANMsgNum);
                                            // Slots below CANMsg_Num come from MsgSplit_s1/s2 with
                                            // matching no attributes; the remaining slots become
                                            // (0, 0) placeholders.
                                            for (byte j1 = 0; j1 < 8; j1++)
                                            {
                                                if (j1 < CANMsg_Num)
                                                {
                                                    string szS1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsg[@no='", i, "']//MsgSplit_s1[@no='", j1, "']")).InnerText;
                                                    string szS2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsg[@no='", i, "']//MsgSplit_s2[@no='", j1, "']")).InnerText;
                                                    uint uiS1 = Convert.ToUInt32(szS1);
                                                    uint uiS2 = Convert.ToUInt32(szS2);
                                                    canmsgs[j1] = new SplitRule_CANMsg(uiS1, uiS2);
                                                }
                                                else
                                                    canmsgs[j1] = new SplitRule_CANMsg(0, 0);
                                            }

                                            // The CAN FD message of a split rule is built with the
                                            // same SplitRule_CANMsg type as the CAN messages, not
                                            // with a separate CAN FD type as the merge rules use.
                                            string szCANFDMsg1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANFDMsg[@no='", i, "']//MsgSplit_s1")).InnerText;
                                            string szCANFDMsg2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANFDMsg[@no='", i, "']//MsgSplit_s2")).InnerText;
                                            uint uiS11 = Convert.ToUInt32(szCANFDMsg1);
                                            uint uiS22 = Convert.ToUInt32(szCANFDMsg2);
                                            SplitRule_CANMsg canfdmsg = new SplitRule_CANMsg(uiS11, uiS22);

                                            // The rule is stored at index i of arrSplit; a
                                            // Split_Number beyond the array length throws here and
                                            // ends the load through the catch.
                                            CAN1Param.CANRule.arrSplit[i] = new CANRule_Split(CANMsg_Num, canmsgs, canfdmsg);
                                        }
                                    }
                                    else
                                    {
                                        // The CAN2 split branch repeats the CAN1 logic against
                                        // CAN2Param.CANRule.
                                        CAN2Param.CANRule.Split_EnableMode = Convert.ToUInt16(szENMode);
                                        CAN2Param.CANRule.Split_Number = Convert.ToUInt16(szRuleNum);

                                        for (int i = 0; i < CAN2Param.CANRule.Split_Number; i++)
                                        {
                                            string szCANMsgNum = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsgNum[@no='", i, "']")).InnerText;
                                            SplitRule_CANMsg[] canmsgs = new SplitRule_CANMsg[8];
                                            byte CANMsg_Num = Convert.ToByte(szCANMsgNum);
                                            for (byte j1 = 0; j1 < 8; j1++)
                                            {
                                                if (j1 < CANMsg_Num)
                                                {
                                                    string szS1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsg[@no='", i, "']//MsgSplit_s1[@no='", j1, "']")).InnerText;
                                                    string szS2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANMsg[@no='", i, "']//MsgSplit_s2[@no='", j1, "']")).InnerText;
                                                    uint uiS1 = Convert.ToUInt32(szS1);
                                                    uint uiS2 = Convert.ToUInt32(szS2);
                                                    canmsgs[j1] = new SplitRule_CANMsg(uiS1, uiS2);
                                                }
                                                else
                                                    canmsgs[j1] = new SplitRule_CANMsg(0, 0);
                                            }

                                            string szCANFDMsg1 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANFDMsg[@no='", i, "']//MsgSplit_s1")).InnerText;
                                            string szCANFDMsg2 = xmlNodeLs[0].SelectSingleNode(string.Concat(szRuleXPath, "//CANFDMsg[@no='", i, "']//MsgSplit_s2")).InnerText;
                                            uint uiS11 = Convert.ToUInt32(szCANFDMsg1);
                                            uint uiS22 = Convert.ToUInt32(szCANFDMsg2);
                                            SplitRule_CANMsg canfdmsg = new SplitRule_CANMsg(uiS11, uiS22);

                                            CAN2Param.CANRule.arrSplit[i] = new CANRule_Split(CANMsg_Num, canmsgs, canfdmsg);
                                        }                                        
                                    }
                                }
                            }

                            // Reaching this point counts as success even if some port sections
                            // were absent, since each absent section was simply skipped.
                            StartToConfigDevice = 1;
                            // Configuring the device is enabled only when CANFD_COUNT is positive;
                            // saving is enabled whenever the file loaded.
                            if (CANFD_COUNT > 0)
                                btnConfigDevice.Enabled = true;
                            btnSaveConfigToFile.Enabled = true;
                            MessageBox.Show(string.Format("Load config. from file OK"), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            // This branch is taken when the document has zero or more than one
                            // Configuration element; the parameter objects have already been
                            // replaced with fresh defaults at this point.
                            StartToConfigDevice = 0;
                            btnConfigDevice.Enabled = false;
                            btnSaveConfigToFile.Enabled = false;
                            MessageBox.Show("Invalid file format.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                         }
                    }
                    catch (Exception ex)
                    {
                        // Any exception resets the flag and disables both buttons, and its message
                        // is shown as it is, without the node or value that caused it.
                        StartToConfigDevice = 0;
                        btnConfigDevice.Enabled = false;
                        btnSaveConfigToFile.Enabled = false;
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }
    }
}
