/*
 * Writes the two CAN channel configurations held by the form to an XML file the user picks. The
 * click handler asks for a path and forces a ".xml" suffix. It then builds an XmlDocument whose
 * root "Configuration" holds a fixed "Device_Name" element, followed by one "CAN1" and one "CAN2"
 * element. Each channel element is filled from a clone of CAN1Param or CAN2Param: the mode and
 * bit-timing values, the ID filter ranges, then the forward, map, merge and split rules. Repeated
 * items carry a "no" attribute so that a reader can pair elements by index, and the file is
 * written only after the whole tree is built.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace I_7532_FD_Utility
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Runs when the save button is clicked. Nothing is written unless the dialog returns OK
        /// and the chosen name is non-empty. Every count read below (filter numbers, rule numbers,
        /// message numbers) drives a loop, so the saved file has exactly as many repeated elements
        /// as those counts say.
        /// </summary>
        private void btnSaveConfigToFile_Click(object sender, EventArgs e)
        {
            // One catch covers the dialog, the tree building and Xdoc.Save. An index past the end
            // of a filter or rule array, a null member or a disk error all end in the same failure
            // message. Since Save runs only after the tree is complete, a failure while building
            // leaves no file written.
            try
            {
                SaveFileDialog SDlgFile = new SaveFileDialog();
                // The dialog opens in the folder given by App.app.Path, proposes "config" as the
                // name and offers only the XML filter.
                SDlgFile.InitialDirectory = App.app.Path;
                SDlgFile.FileName = "config";
                SDlgFile.Filter = "Configuration Files (*.xml)|*.xml";

                DialogResult res = SDlgFile.ShowDialog();

                if (res == DialogResult.OK)
                {
                    String strFileName = SDlgFile.FileName;

                    // An empty name skips saving and shows the "Illegal file name." warning
                    // instead.
                    if (strFileName != "")
                    {
                        // The suffix check is case-sensitive and needs more than four characters.
                        // "setup" becomes "setup.xml" and "setup.xml" stays as it is, while
                        // "setup.XML" becomes "setup.XML.xml". A bare ".xml" has length 4, so it
                        // falls to the else branch and becomes ".xml.xml".
                        if (strFileName.Length > 4)
                        {
                            if (strFileName.Substring(strFileName.Length - 4) != ".xml")
                                strFileName += ".xml";
                        }
                        else
                            strFileName += ".xml";

                        // The tree is built in memory first. Xe, Xe_temp and Xe_temp2 are reused
                        // as cursors for the current parent, child and grandchild element rather
                        // than holding fixed nodes.
                        XmlDocument Xdoc = new XmlDocument();
                        XmlElement Xe;
                        XmlElement Xe_temp;
                        XmlElement Xe_temp2;
  
                        // The root must be appended to the document before the channel loop. Each
                        // channel element is attached through Xdoc.DocumentElement rather than
                        // through Xe, because Xe gets reassigned to the channel.
                        Xe = Xdoc.CreateElement("Configuration");
                        Xdoc.AppendChild(Xe);
                        

                        // Device_Name is a literal, so every saved file carries the same device
                        // name text regardless of the channel settings.
                        Xe_temp = Xdoc.CreateElement("Device_Name");
                        Xe_temp.InnerText = "I-7532-FD";
                        Xe.AppendChild(Xe_temp);

                        CANParam CANx;
                        // Two passes, one per channel: pass 0 fills a "CAN1" element from
                        // CAN1Param and pass 1 fills a "CAN2" element from CAN2Param, so the file
                        // lists CAN1 before CAN2.
                        for (int ch = 0; ch < 2; ch++)
                        {
                            switch (ch)
                            {
                                case 0:
                                    Xe = Xdoc.CreateElement("CAN1");
                                    Xdoc.DocumentElement.AppendChild(Xe);
                                    // The rest of the pass reads only CANx, the object returned by
                                    // Clone(), and never touches CAN1Param or CAN2Param directly.
                                    CANx = (CANParam)CAN1Param.Clone();
                                    break;
                                case 1:
                                    Xe = Xdoc.CreateElement("CAN2");
                                    Xdoc.DocumentElement.AppendChild(Xe);
                                    CANx = (CANParam)CAN2Param.Clone();
                                    break;
                                default:
                                    Xe = Xdoc.CreateElement("CAN1");
                                    Xdoc.DocumentElement.AppendChild(Xe);
                                    CANx = (CANParam)CAN1Param.Clone();
                                    break;
                            }

                            
                            // op mode
                            Xe_temp = Xdoc.CreateElement("OPMode");
                            // Each scalar is written as the text that Convert.ToString gives for
                            // its value. A loader therefore has to parse these strings back into
                            // the property types of CANParam.
                            Xe_temp.InnerText = Convert.ToString(CANx.OPMode);
                            Xe.AppendChild(Xe_temp);

                            // iso mode
                            Xe_temp = Xdoc.CreateElement("ISOMode");
                            Xe_temp.InnerText = Convert.ToString(CANx.ISOMode);
                            Xe.AppendChild(Xe_temp);

                            // baudrate
                            Xe_temp = Xdoc.CreateElement("Baud_A");
                            // Baud_A and Baud_D hold Baud_ArbitP and Baud_DataP. BaudSP_A and
                            // BaudSP_D below hold the matching sampling points, giving one pair
                            // for the arbitration phase and one for the data phase.
                            Xe_temp.InnerText = Convert.ToString(CANx.Baud_ArbitP);
                            Xe.AppendChild(Xe_temp);

                            Xe_temp = Xdoc.CreateElement("Baud_D");
                            Xe_temp.InnerText = Convert.ToString(CANx.Baud_DataP);
                            Xe.AppendChild(Xe_temp);

                            // sampling point
                            Xe_temp = Xdoc.CreateElement("BaudSP_A");
                            Xe_temp.InnerText = Convert.ToString(CANx.Baud_Arbit_SP);
                            Xe.AppendChild(Xe_temp);

                            Xe_temp = Xdoc.CreateElement("BaudSP_D");
                            Xe_temp.InnerText = Convert.ToString(CANx.Baud_Data_SP);
                            Xe.AppendChild(Xe_temp);

                            // Filter
                            XmlElement Xe_Filter = Xdoc.CreateElement("CANFilter");
                            // The filter block writes both counts before any range, so a reader
                            // knows how many STDFID and EXTFID elements follow before it reaches
                            // them.
                            Xe.AppendChild(Xe_Filter);

                            Xe_temp = Xdoc.CreateElement("RejectRFS");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANFilter.RejectRFS);
                            Xe_Filter.AppendChild(Xe_temp);

                            Xe_temp = Xdoc.CreateElement("RejectRFE");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANFilter.RejectRFE);
                            Xe_Filter.AppendChild(Xe_temp);

                            Xe_temp = Xdoc.CreateElement("STDFIDNum");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANFilter.STDFIDNum);
                            Xe_Filter.AppendChild(Xe_temp);

                            Xe_temp = Xdoc.CreateElement("EXTFIDNum");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANFilter.EXTFIDNum);
                            Xe_Filter.AppendChild(Xe_temp);

                            // Only the first STDFIDNum entries of arrSTDFrame are written, each as
                            // an STDFID element numbered i with its From and To IDs. With
                            // STDFIDNum at 2, the block gets STDFID no="0" and no="1". A count
                            // larger than the array throws and lands in the catch.
                            for (int i = 0; i < CANx.CANFilter.STDFIDNum; i++)
                            {
                                Xe_temp = Xdoc.CreateElement("STDFID");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_Filter.AppendChild(Xe_temp);

                                Xe_temp2 = Xdoc.CreateElement("From");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANFilter.arrSTDFrame[i].CANID_Start);
                                Xe_temp.AppendChild(Xe_temp2);

                                Xe_temp2 = Xdoc.CreateElement("To");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANFilter.arrSTDFrame[i].CANID_End);
                                Xe_temp.AppendChild(Xe_temp2);
                            }

                            // The extended ranges follow the same pattern from arrEXTFrame with
                            // EXTFIDNum as the bound. They come after every STDFID element inside
                            // the same CANFilter node.
                            for (int i = 0; i < CANx.CANFilter.EXTFIDNum; i++)
                            {
                                Xe_temp = Xdoc.CreateElement("EXTFID");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_Filter.AppendChild(Xe_temp);

                                Xe_temp2 = Xdoc.CreateElement("From");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANFilter.arrEXTFrame[i].CANID_Start);
                                Xe_temp.AppendChild(Xe_temp2);

                                Xe_temp2 = Xdoc.CreateElement("To");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANFilter.arrEXTFrame[i].CANID_End);
                                Xe_temp.AppendChild(Xe_temp2);
                            }

                            // Rule
                            XmlElement Xe_Rule = Xdoc.CreateElement("CANRule_Forward");
                            // The forward rule is a single value taken from GetMsgForward(), with
                            // no count or list.
                            Xe.AppendChild(Xe_Rule);

                            Xe_temp = Xdoc.CreateElement("MsgForward");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANRule.Forward.GetMsgForward());
                            Xe_Rule.AppendChild(Xe_temp);

                            // Xe_Rule is reused, and each rule section (Map, Merge, Split) is a
                            // new sibling element under the channel, not nested in the previous
                            // section.
                            Xe_Rule = Xdoc.CreateElement("CANRule_Map");
                            Xe.AppendChild(Xe_Rule);

                            Xe_temp = Xdoc.CreateElement("ENMode");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANRule.Map_EnableMode);
                            Xe_Rule.AppendChild(Xe_temp);

                            Xe_temp = Xdoc.CreateElement("RuleNum");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANRule.Map_Number);
                            Xe_Rule.AppendChild(Xe_temp);

                            // Map rules are written in two runs: first all SrcCANMsg elements,
                            // then all DestCANMsg elements, both numbered 0 to Map_Number-1. The
                            // source and destination of rule i are therefore matched only by the
                            // shared "no" value, not by adjacency.
                            for (int i = 0; i < CANx.CANRule.Map_Number; i++)
                            {
                                Xe_temp= Xdoc.CreateElement("SrcCANMsg");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_Rule.AppendChild(Xe_temp);

                                Xe_temp2 = Xdoc.CreateElement("MsgMap_s1");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMap[i].CANMsg_Src.GetMsgMap_s1());
                                Xe_temp.AppendChild(Xe_temp2);

                                Xe_temp2 = Xdoc.CreateElement("MsgMap_s2");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMap[i].CANMsg_Src.GetMsgMap_s2());
                                Xe_temp.AppendChild(Xe_temp2);

                                Xe_temp2 = Xdoc.CreateElement("Data");
                                // Data stores the strdata member of the message as text, alongside
                                // the two values from GetMsgMap_s1 and GetMsgMap_s2.
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMap[i].CANMsg_Src.strdata);
                                Xe_temp.AppendChild(Xe_temp2);
                            }

                            for (int i = 0; i < CANx.CANRule.Map_Number; i++)
                            {
                                Xe_temp = Xdoc.CreateElement("DestCANMsg");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_Rule.AppendChild(Xe_temp);

                                Xe_temp2 = Xdoc.CreateElement("MsgMap_s1");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMap[i].CANMsg_Dest.GetMsgMap_s1());
                                Xe_temp.AppendChild(Xe_temp2);

                                Xe_temp2 = Xdoc.CreateElement("MsgMap_s2");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMap[i].CANMsg_Dest.GetMsgMap_s2());
                                Xe_temp.AppendChild(Xe_temp2);

                                Xe_temp2 = Xdoc.CreateElement("Data");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMap[i].CANMsg_Dest.strdata);
                                Xe_temp.AppendChild(Xe_temp2);
                            }

                            Xe_Rule = Xdoc.CreateElement("CANRule_Merge");
                            Xe.AppendChild(Xe_Rule);

                            Xe_temp = Xdoc.CreateElement("ENMode");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANRule.Merge_EnableMode);
                            Xe_Rule.AppendChild(Xe_temp);

                            Xe_temp = Xdoc.CreateElement("RuleNum");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANRule.Merge_Number);
                            Xe_Rule.AppendChild(Xe_temp);

                            // For each merge rule i, three siblings are appended in order, all
                            // carrying no=i. CANMsgNum holds the message count, CANMsg holds that
                            // many MsgMerge_s1/MsgMerge_s2 pairs, and CANFDMsg holds one pair
                            // taken from CANFDMsg_t.
                            for (int i = 0; i < CANx.CANRule.Merge_Number; i++)
                            {
                                Xe_temp = Xdoc.CreateElement("CANMsgNum");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_temp.InnerText = Convert.ToString(CANx.CANRule.arrMerge[i].CANMsgNum);
                                Xe_Rule.AppendChild(Xe_temp);

                                Xe_temp = Xdoc.CreateElement("CANMsg");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_Rule.AppendChild(Xe_temp);

                                // Inner pairs are numbered by j inside their CANMsg. With
                                // CANMsgNum at 3, the CANMsg element gets MsgMerge_s1 and
                                // MsgMerge_s2 for j = 0, 1 and 2: six children in all, interleaved
                                // s1 then s2.
                                for (int j = 0; j < CANx.CANRule.arrMerge[i].CANMsgNum; j++)
                                {
                                    Xe_temp2 = Xdoc.CreateElement("MsgMerge_s1");
                                    Xe_temp2.SetAttribute("no", j.ToString());
                                    Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMerge[i].CANMsg_t[j].GetMsgMerge_s1());
                                    Xe_temp.AppendChild(Xe_temp2);

                                    Xe_temp2 = Xdoc.CreateElement("MsgMerge_s2");
                                    Xe_temp2.SetAttribute("no", j.ToString());
                                    Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMerge[i].CANMsg_t[j].GetMsgMerge_s2());
                                    Xe_temp.AppendChild(Xe_temp2);
                                }

                                // The children of CANFDMsg get no "no" attribute because each rule
                                // writes exactly one such pair.
                                Xe_temp = Xdoc.CreateElement("CANFDMsg");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_Rule.AppendChild(Xe_temp);

                                Xe_temp2 = Xdoc.CreateElement("MsgMerge_s1");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMerge[i].CANFDMsg_t.GetMsgMerge_s1());
                                Xe_temp.AppendChild(Xe_temp2);

                                Xe_temp2 = Xdoc.CreateElement("MsgMerge_s2");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrMerge[i].CANFDMsg_t.GetMsgMerge_s2());
                                Xe_temp.AppendChild(Xe_temp2);
                            }

                            Xe_Rule = Xdoc.CreateElement("CANRule_Split");
                            Xe.AppendChild(Xe_Rule);

                            Xe_temp = Xdoc.CreateElement("ENMode");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANRule.Split_EnableMode);
                            Xe_Rule.AppendChild(Xe_temp);

                            Xe_temp = Xdoc.CreateElement("RuleNum");
                            Xe_temp.InnerText = Convert.ToString(CANx.CANRule.Split_Number);
                            Xe_Rule.AppendChild(Xe_temp);

                            // Split rules use the same layout as merge rules, with
                            // MsgSplit_s1/MsgSplit_s2 children. They are bounded by Split_Number
                            // and by each arrSplit[i].CANMsgNum.
                            for (int i = 0; i < CANx.CANRule.Split_Number; i++)
                            {
                                Xe_temp = Xdoc.CreateElement("CANMsgNum");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_temp.InnerText = Convert.ToString(CANx.CANRule.arrSplit[i].CANMsgNum);
                                Xe_Rule.AppendChild(Xe_temp);

                                Xe_temp = Xdoc.CreateElement("CANMsg");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_Rule.AppendChild(Xe_temp);

                                for (int j = 0; j < CANx.CANRule.arrSplit[i].CANMsgNum; j++)
                                {
                                    Xe_temp2 = Xdoc.CreateElement("MsgSplit_s1");
                                    Xe_temp2.SetAttribute("no", j.ToString());
                                    Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrSplit[i].CANMsg_t[j].GetMsgSplit_s1());
                                    Xe_temp.AppendChild(Xe_temp2);

                                    Xe_temp2 = Xdoc.CreateElement("MsgSplit_s2");
                                    Xe_temp2.SetAttribute("no", j.ToString());
                                    Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrSplit[i].CANMsg_t[j].GetMsgSplit_s2());
                                    Xe_temp.AppendChild(Xe_temp2);
                                }

                                // As with merge rules, the CANFDMsg element follows the CANMsg
                                // element of the same rule and shares its no=i value.
                                Xe_temp = Xdoc.CreateElement("CANFDMsg");
                                Xe_temp.SetAttribute("no", i.ToString());
                                Xe_Rule.AppendChild(Xe_temp);

                                Xe_temp2 = Xdoc.CreateElement("MsgSplit_s1");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrSplit[i].CANFDMsg_t.GetMsgSplit_s1());
                                Xe_temp.AppendChild(Xe_temp2);

                                Xe_temp2 = Xdoc.CreateElement("MsgSplit_s2");
                                Xe_temp2.InnerText = Convert.ToString(CANx.CANRule.arrSplit[i].CANFDMsg_t.GetMsgSplit_s2());
                                Xe_temp.AppendChild(Xe_temp2);
                            }
                        }

                        // Save writes to strFileName with the ".xml" suffix already applied. That
                        // path, not necessarily the one shown in the dialog, is the one created or
                        // replaced.
                        Xdoc.Save(strFileName);
                        // The success message reports the final path, including any suffix added
                        // above.
                        MessageBox.Show(String.Format("Save data into {0} successfully.", strFileName), "Info.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    }
                    else
                        MessageBox.Show("Illegal file name.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace, so the user
                // sees the full detail of whichever step failed.
                MessageBox.Show(String.Format("Fail to save data, {0}", ex.ToString()));
            }
        }
    }
}
