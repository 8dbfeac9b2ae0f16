/*
 * Writes the stored settings of both CAN ports of the selected device to the hardware through the
 * I7532FD library, polls the error state of both ports on a timer into a grid, empties that grid,
 * switches the interface language and closes the form. The configure handler and the timer share
 * StartToConfigDevice as a gate and SelectedDevice as an index into CANFD_PID and CANFD_BID. They
 * also share CANFD_DEVID and SelectedDeviceOpen as the current device handle and whether it is
 * open. Configuring closes any open handle, opens a fresh one, sends every setting for port 1 then
 * port 2, and closes it again. The timer opens the device only when needed and keeps the handle
 * open from one tick to the next.
 */
using System;
using System.Windows.Forms;
using App;
using I7532FD_Net;

namespace I_7532_FD_Utility
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Port numbers cast to byte for CANFD_GetCANStatus; the values 1 and 2 match the CANPortNO
        /// values used when configuring.
        /// </summary>
        enum CANPORT
        {
            CAN1 = 1,
            CAN2 = 2,
        };

        /// <summary>
        /// Sends every setting of CAN1Param to port 1 and then CAN2Param to port 2 through one
        /// device handle. Each step follows the same pattern: it calls one library function and
        /// stops with an error box at the first nonzero return code. The handle is closed, and
        /// success is reported, only after both ports finish.
        /// </summary>
        private void btnConfigDevice_Click(object sender, EventArgs e)
        {
            // A value of zero or less blocks the click. Every failure return below leaves the
            // value at -1 set further down.
            if (StartToConfigDevice <= 0)
            {
                return;
            }
            else
            {
                //没有选中设备
                if (SelectedDevice < 0)
                {
                    return;
                }

                int iRet = 0;
                // SelectedDevice indexes the parallel arrays CANFD_PID and CANFD_BID, which give
                // the two identifiers CANFD_OpenDevice needs.
                ushort CANFDPID = CANFD_PID[SelectedDevice];
                uint CANFDBID = CANFD_BID[SelectedDevice];

                //已经打开设备
                if (SelectedDeviceOpen)
                {
                    // A handle left open by the status timer is closed first, so the open below
                    // always starts from a closed device and a new CANFD_DEVID.
                    I7532FD.CANFD_CloseDevice(CANFD_DEVID);   //关闭设备
                    SelectedDeviceOpen = false;
                }

                // Setting -1 before any device call makes the status timer skip its work from here
                // on. It also keeps the timer idle after any early return below, until the value
                // is set back to 1 at the end.
                StartToConfigDevice = -1;


                //打开设备
                iRet = I7532FD.CANFD_OpenDevice(out CANFD_DEVID, CANFDPID, CANFDBID);
                // A nonzero return means the open failed. SelectedDeviceOpen then stays false, and
                // nothing has been sent.
                if (iRet != 0)
                {
                    MessageBox.Show(string.Format("CANFD_OpenDevice error. iRet={0}", iRet)
                        , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                //标识设备已经打开
                SelectedDeviceOpen = true;

                // iTemp 0 selects CAN1 (port number 1) and iTemp 1 selects CAN2 (port number 2).
                // The default case cannot be reached with this loop bound.
                for (int iTemp = 0; iTemp < 2; iTemp++)
                {
                    byte CANPortNO = 1;
                    ushort OP_Mode = 0;
                    ushort ISO_Mode = 0;
                    uint Baud_ArbitP = 0;
                    uint Baud_DataP = 0;
                    ushort Baud_Arbit_SP = 0;
                    ushort Baud_Data_SP = 0;
                    byte RejectRFS = 0;
                    byte RejectRFE = 0;
                    CANParam CANPort;

                    switch (iTemp)
                    {
                        case 0:
                            {
                                CANPortNO = 1;
                                // Clone returns object, hence the cast back to CANParam before the
                                // fields are read.
                                CANPort = (CANParam)CAN1Param.Clone();
                                break;
                            }
                        case 1:
                            {
                                CANPortNO = 2;
                                CANPort = (CANParam)CAN2Param.Clone();
                                break;
                            }
                        default:
                            {
                                CANPortNO = 1;
                                CANPort = (CANParam)CAN1Param.Clone();
                                break;
                            }
                    }

                    //设置CAN通道工作参数
                    OP_Mode = CANPort.OPMode;
                    ISO_Mode = CANPort.ISOMode;
                    // Each port receives its settings in this order: operating mode, baud rates,
                    // global filter, standard ID filter, extended ID filter, forward rule, map
                    // rules, merge rules, split rules, then re-initialisation. A failure at any
                    // step returns at once and leaves the device open with SelectedDeviceOpen
                    // still true.
                    iRet = I7532FD.CANFD_SetCANOPMode(CANFD_DEVID, CANPortNO, OP_Mode, ISO_Mode);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANOPMode error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道波特率参数
                    Baud_ArbitP = CANPort.Baud_ArbitP;
                    Baud_DataP = CANPort.Baud_DataP;
                    Baud_Arbit_SP = CANPort.Baud_Arbit_SP;
                    Baud_Data_SP = CANPort.Baud_Data_SP;
                    iRet = I7532FD.CANFD_SetCANADBaudRate(CANFD_DEVID, CANPortNO, Baud_ArbitP, Baud_DataP, Baud_Arbit_SP, Baud_Data_SP);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANADBaudRate error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道逐帧过滤参数
                    RejectRFS = CANPort.CANFilter.RejectRFS;
                    RejectRFE = CANPort.CANFilter.RejectRFE;
                    iRet = I7532FD.CANFD_SetCANGlobalFilter(CANFD_DEVID, CANPortNO, RejectRFS, RejectRFE);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANGlobalFilter error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道标准帧过滤参数
                    ushort[] pSTDIDStart = new ushort[Global.CANFilterMaxNum_STD];
                    ushort[] pSTDIDEnd = new ushort[Global.CANFilterMaxNum_STD];
                    ushort STDIDNum = CANPort.CANFilter.STDFIDNum;
                    for (int i = 0; i < STDIDNum; i++)
                    {
                        // The ushort cast drops any bits above the low 16 of the stored range
                        // bounds.
                        pSTDIDStart[i] = (ushort)CANPort.CANFilter.arrSTDFrame[i].CANID_Start;
                        pSTDIDEnd[i] = (ushort)CANPort.CANFilter.arrSTDFrame[i].CANID_End;
                    }
                    iRet = I7532FD.CANFD_SetCANSTDIDFilter(CANFD_DEVID, CANPortNO, STDIDNum, pSTDIDStart, pSTDIDEnd);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANSTDIDFilter error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道扩展帧过滤参数
                    uint[] pEXTIDStart = new uint[Global.CANFilterMaxNum_EXT];
                    uint[] pEXTIDEnd = new uint[Global.CANFilterMaxNum_EXT];
                    ushort EXTIDNum = CANPort.CANFilter.EXTFIDNum;
                    for (int i = 0; i < EXTIDNum; i++)
                    {
                        pEXTIDStart[i] = CANPort.CANFilter.arrEXTFrame[i].CANID_Start;
                        pEXTIDEnd[i] = CANPort.CANFilter.arrEXTFrame[i].CANID_End;
                    }
                    iRet = I7532FD.CANFD_SetCANEXTIDFilter(CANFD_DEVID, CANPortNO, EXTIDNum, pEXTIDStart, pEXTIDEnd);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANEXTIDFilter error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道转发规则
                    iRet = I7532FD.CANFD_SetCANForwardRule(CANFD_DEVID, CANPortNO, 
                        CANPort.CANRule.Forward.RxCANTo, 
                        CANPort.CANRule.Forward.RxCANFDTo, 
                        CANPort.CANRule.Forward.brs,
                         CANPort.CANRule.Forward.stuff,
                        CANPort.CANRule.Forward.dlc, 
                        CANPort.CANRule.Forward.stuffbyte);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANForwardRule error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据映射规则模式
                    OP_Mode = 0;
                    ISO_Mode = 0;
                    iRet = I7532FD.CANFD_SetCANMapRule_Mode(CANFD_DEVID, CANPortNO, OP_Mode, ISO_Mode);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANMapRule_Mode error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据映射规则格式
                    uint[] pSrcMsg_s1 = new uint[Global.CANRuleMaxNum_Map];
                    uint[] pSrcMsg_s2 = new uint[Global.CANRuleMaxNum_Map];
                    uint[] pDestMsg_s1 = new uint[Global.CANRuleMaxNum_Map];
                    uint[] pDestMsg_s2 = new uint[Global.CANRuleMaxNum_Map];
                    for (int i = 0; i < CANPort.CANRule.Map_Number; i++)
                    {
                        pSrcMsg_s1[i] = CANPort.CANRule.arrMap[i].CANMsg_Src.GetMsgMap_s1();
                        pSrcMsg_s2[i] = CANPort.CANRule.arrMap[i].CANMsg_Src.GetMsgMap_s2();
                        pDestMsg_s1[i] = CANPort.CANRule.arrMap[i].CANMsg_Dest.GetMsgMap_s1();
                        pDestMsg_s2[i] = CANPort.CANRule.arrMap[i].CANMsg_Dest.GetMsgMap_s2();
                    }
                    iRet = I7532FD.CANFD_SetCANMapRule_Format(CANFD_DEVID, CANPortNO, 0, pSrcMsg_s1, pSrcMsg_s2);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANMapRule_Format src error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    iRet = I7532FD.CANFD_SetCANMapRule_Format(CANFD_DEVID, CANPortNO, 1, pDestMsg_s1, pDestMsg_s2);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANMapRule_Format dest error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据映射规则内容
                    for (int i = 0; i < CANPort.CANRule.Map_Number; i += 4)
                    {
                        // The rule data goes out four rules per call. Rule i+j takes bytes 64*j to
                        // 64*j+63 of a 256-byte buffer, and the call is given i, the first rule of
                        // the block. For example, with Map_Number 6 the call at i=0 carries rules
                        // 0 to 3. The call at i=4 carries rules 4 and 5 at offsets 0 and 64, and
                        // bytes 128 to 255 stay 0.
                        byte[] pSrc = new byte[256];
                        byte[] pDest = new byte[256];
                        for (int j = 0; j < 4; j++)
                        {
                            if ((i + j) >= CANPort.CANRule.Map_Number) break;

                            // Array.Copy throws ArgumentException if a rule's data array is
                            // shorter than 64 bytes.
                            Array.Copy(CANPort.CANRule.arrMap[i + j].CANMsg_Src.data, 0, pSrc, 64 * j, 64);
                            Array.Copy(CANPort.CANRule.arrMap[i + j].CANMsg_Dest.data, 0, pDest, 64 * j, 64);
                        }

                        iRet = I7532FD.CANFD_SetCANMapRule_Data(CANFD_DEVID, CANPortNO, 0, (ushort)i, pSrc);
                        if (iRet != 0)
                        {
                            MessageBox.Show(string.Format("CANFD_SetCANMapRule_Data src error. idx={0}, iRet={1}", i, iRet), "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        iRet = I7532FD.CANFD_SetCANMapRule_Data(CANFD_DEVID, CANPortNO, 1, (ushort)i, pDest);
                        if (iRet != 0)
                        {
                            MessageBox.Show(string.Format("CANFD_SetCANMapRule_Data dest error. idx={0}, iRet={1}", i, iRet), "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }


                    //设置CAN通道帧数据映射规则模式
                    OP_Mode = CANPort.CANRule.Map_EnableMode;
                    // The ISO_Mode argument of the mode call carries the number of map rules here,
                    // not an ISO setting.
                    ISO_Mode = CANPort.CANRule.Map_Number;
                    iRet = I7532FD.CANFD_SetCANMapRule_Mode(CANFD_DEVID, CANPortNO, OP_Mode, ISO_Mode);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANMapRule_Mode error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    //设置CAN通道帧数据合并规则模式
                    OP_Mode = 0;
                    ISO_Mode = 0;
                    iRet = I7532FD.CANFD_SetCANMergeRule_Mode(CANFD_DEVID, CANPortNO, OP_Mode, ISO_Mode);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANMergeRule_Mode error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据合并规则需要合并的CAN1 or CAN2帧个数
                    Byte[] pCANMsgNum = new Byte[Global.CANRuleMaxNum_Merge];
                    for (int i = 0; i < CANPort.CANRule.Merge_Number; i++)
                    {
                        pCANMsgNum[i] = CANPort.CANRule.arrMerge[i].CANMsgNum;
                    }
                    iRet = I7532FD.CANFD_SetCANMergeRule_CANNum(CANFD_DEVID, CANPortNO, pCANMsgNum);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANMergeRule_CANNum error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据合并规则CANFD帧格式
                    uint[] pCANFDMsg_s1 = new uint[Global.CANRuleMaxNum_Merge];
                    uint[] pCANFDMsg_s2 = new uint[Global.CANRuleMaxNum_Merge];
                    for (int i = 0; i < CANPort.CANRule.Merge_Number; i++)
                    {
                        pCANFDMsg_s1[i] = CANPort.CANRule.arrMerge[i].CANFDMsg_t.GetMsgMerge_s1();
                        pCANFDMsg_s2[i] = CANPort.CANRule.arrMerge[i].CANFDMsg_t.GetMsgMerge_s2();
                    }
                    iRet = I7532FD.CANFD_SetCANMergeRule_CANFDFormat(CANFD_DEVID, CANPortNO, pCANFDMsg_s1, pCANFDMsg_s2);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANMergeRule_CANFDFormat error. iRet={0}", iRet), "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据合并规则内容
                    for (int i = 0; i < CANPort.CANRule.Merge_Number; i += 4)
                    {
                        // Thirty-two words hold four rules of eight CAN message formats each, with
                        // rule i+j at words 8*j to 8*j+7. All eight formats of a rule are sent
                        // whatever its CANMsgNum is. For example, with Merge_Number 5 the call at
                        // i=0 fills all 32 words. The call at i=4 fills only words 0 to 7, and the
                        // rest stay 0.
                        uint[] pCANMsg_s1 = new uint[32];
                        uint[] pCANMsg_s2 = new uint[32];
                        for (int j = 0; j < 4; j++)
                        {
                            if ((i + j) >= CANPort.CANRule.Merge_Number) break;

                            uint[] pMsg_s1 = new uint[8];
                            uint[] pMsg_s2 = new uint[8];
                            for (int k = 0; k < 8; k++)
                            {
                                pMsg_s1[k] = CANPort.CANRule.arrMerge[i + j].CANMsg_t[k].GetMsgMerge_s1();
                                pMsg_s2[k] = CANPort.CANRule.arrMerge[i + j].CANMsg_t[k].GetMsgMerge_s2();
                            }
                            Array.Copy(pMsg_s1, 0, pCANMsg_s1, j * 8, 8);
                            Array.Copy(pMsg_s2, 0, pCANMsg_s2, j * 8, 8);
                        }

                        iRet = I7532FD.CANFD_SetCANMergeRule_CANFormat(CANFD_DEVID, CANPortNO, (ushort)i, pCANMsg_s1, pCANMsg_s2);
                        if (iRet != 0)
                        {
                            MessageBox.Show(string.Format("CANFD_SetCANMergeRule_CANFormat error. idx={0}, iRet={1}", i, iRet), "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    //设置CAN通道帧数据合并规则模式
                    OP_Mode = CANPort.CANRule.Merge_EnableMode;
                    // The real merge enable mode goes last, with the rule count carried in the
                    // ISO_Mode argument.
                    ISO_Mode = CANPort.CANRule.Merge_Number;
                    iRet = I7532FD.CANFD_SetCANMergeRule_Mode(CANFD_DEVID, CANPortNO, OP_Mode, ISO_Mode);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANMergeRule_Mode error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }


                    //设置CAN通道帧数据拆分规则模式
                    OP_Mode = 0;
                    ISO_Mode = 0;
                    iRet = I7532FD.CANFD_SetCANSplitRule_Mode(CANFD_DEVID, CANPortNO, OP_Mode, ISO_Mode);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANSplitRule_Mode error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据拆分规则需要拆分的CAN1 or CAN2帧个数
                    Byte[] pCANMsgNum_Split = new Byte[Global.CANRuleMaxNum_Split];
                    for (int i = 0; i < CANPort.CANRule.Split_Number; i++)
                    {
                        pCANMsgNum_Split[i] = CANPort.CANRule.arrSplit[i].CANMsgNum;
                    }
                    iRet = I7532FD.CANFD_SetCANSplitRule_CANNum(CANFD_DEVID, CANPortNO, pCANMsgNum_Split);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANSplitRule_CANNum error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据拆分规则CANFD帧格式
                    uint[] pCANFDMsg_s1_Split = new uint[Global.CANRuleMaxNum_Split];
                    uint[] pCANFDMsg_s2_Split = new uint[Global.CANRuleMaxNum_Split];
                    for (int i = 0; i < CANPort.CANRule.Split_Number; i++)
                    {
                        pCANFDMsg_s1_Split[i] = CANPort.CANRule.arrSplit[i].CANFDMsg_t.GetMsgSplit_s1();
                        pCANFDMsg_s2_Split[i] = CANPort.CANRule.arrSplit[i].CANFDMsg_t.GetMsgSplit_s2();
                    }
                    iRet = I7532FD.CANFD_SetCANSplitRule_CANFDFormat(CANFD_DEVID, CANPortNO, pCANFDMsg_s1_Split, pCANFDMsg_s2_Split);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANSplitRule_CANFDFormat error. iRet={0}", iRet), "Error",
                           MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //设置CAN通道帧数据拆分规则内容
                    for (int i = 0; i < CANPort.CANRule.Split_Number; i += 4)
                    {
                        // Same packing as the merge block: four rules per call, eight words for
                        // each rule, with the first rule index passed as i.
                        uint[] pCANMsg_s1 = new uint[32];
                        uint[] pCANMsg_s2 = new uint[32];
                        for (int j = 0; j < 4; j++)
                        {
                            if ((i + j) >= CANPort.CANRule.Split_Number) break;

                            uint[] pMsg_s1 = new uint[8];
                            uint[] pMsg_s2 = new uint[8];
                            for (int k = 0; k < 8; k++)
                            {
                                pMsg_s1[k] = CANPort.CANRule.arrSplit[i + j].CANMsg_t[k].GetMsgSplit_s1();
                                pMsg_s2[k] = CANPort.CANRule.arrSplit[i + j].CANMsg_t[k].GetMsgSplit_s2();
                            }
                            Array.Copy(pMsg_s1, 0, pCANMsg_s1, j * 8, 8);
                            Array.Copy(pMsg_s2, 0, pCANMsg_s2, j * 8, 8);
                        }

                        iRet = I7532FD.CANFD_SetCANSplitRule_CANFormat(CANFD_DEVID, CANPortNO, (ushort)i, pCANMsg_s1, pCANMsg_s2);
                        if (iRet != 0)
                        {
                            MessageBox.Show(string.Format("CANFD_SetCANSplitRule_CANFormat error. idx={0}, iRet={1}", i, iRet), "Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    //设置CAN通道帧数据拆分规则模式
                    OP_Mode = CANPort.CANRule.Split_EnableMode;
                    ISO_Mode = CANPort.CANRule.Split_Number;
                    iRet = I7532FD.CANFD_SetCANSplitRule_Mode(CANFD_DEVID, CANPortNO, OP_Mode, ISO_Mode);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANSplitRule_Mode error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    //CAN通道参数初始化
                    iRet = I7532FD.CANFD_SetCANReInitialize(CANFD_DEVID, CANPortNO);
                    if (iRet != 0)
                    {
                        MessageBox.Show(string.Format("CANFD_SetCANReInitialize error. iRet={0}", iRet), "Error",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                //关闭设备
                I7532FD.CANFD_CloseDevice(CANFD_DEVID);   //关闭设备
                SelectedDeviceOpen = false;

                // The value 1 enables the status timer and lets the next configure click through.
                StartToConfigDevice = 1;
                MessageBox.Show(string.Format("Config. device OK"), "Info.",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// On each tick, reads the error state of both ports and adds a grid row for any port whose
        /// state changed since the last row. It opens the device only when no handle is open.
        /// </summary>
        private void tmrCANStatus_Tick(object sender, EventArgs e)
        {
            if (StartToConfigDevice <= 0)
            {
                return;
            }
            else
            {
                //没有选中设备
                if (SelectedDevice < 0)
                {
                    return;
                }

                int iRet = 0;
                ushort CANFDPID = CANFD_PID[SelectedDevice];
                uint CANFDBID = CANFD_BID[SelectedDevice];
                // The timer is turned off while the tick runs. A message box shown during the tick
                // pumps messages, and without this the Tick event could run again inside itself.
                // It is turned back on only at the end of a normal run.
                tmrCANStatus.Enabled = false;
                try
                {
                    if (!SelectedDeviceOpen)
                    {
                        //打开设备
                        iRet = I7532FD.CANFD_OpenDevice(out CANFD_DEVID, CANFDPID, CANFDBID);
                        if (iRet != 0)
                        {
                            // On a failed open, the timer stays off and polling stops until other
                            // code turns it back on. The return code is shown in hex here, unlike
                            // the decimal codes in the configure handler.
                            MessageBox.Show(string.Format("Fail to connect with module. (CANFD_OpenDevice error. iRet=0x{0:X})", iRet)
                                , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tmrCANStatus.Enabled = false;

                            I7532FD.CANFD_CloseDevice(CANFD_DEVID);   //关闭设备
                            return;
                        }

                        //标识设备已经打开
                        SelectedDeviceOpen = true;
                    }

                    uint Error_Cnt;
                    uint TEC_REC;
                    uint ErrorFlag = 0;
                    Byte[] RealTimeCANSatus = new Byte[4];
                    string[] strTemp = new string[6];

                    //获取CAN通道的状态
                    iRet = I7532FD.CANFD_GetCANStatus(CANFD_DEVID, (byte)CANPORT.CAN1, out Error_Cnt, out TEC_REC, out ErrorFlag);
                    if (iRet == 0)
                    {
                        // Error_Cnt bits 5 to 7 give ErrST and bits 0 to 2 give LEC. The low byte
                        // of TEC_REC is TEC and bits 8 to 14 are REC. For example, Error_Cnt 0x85
                        // gives ErrST 4 and LEC 5, and TEC_REC 0x2A80 gives TEC 128 and REC 42.
                        RealTimeCANSatus[0] = (byte)((Error_Cnt >> 5) & 0x07);      //ErrST
                        RealTimeCANSatus[1] = (byte)(Error_Cnt & 0x07);             //LEC
                        RealTimeCANSatus[2] = (byte)(TEC_REC & 0xFF);               //TEC
                        RealTimeCANSatus[3] = (byte)((TEC_REC >> 8) & 0x7F);        //REC

                        // A row is added only when ErrST, TEC or REC differ from the last stored
                        // values for this port. A change in LEC alone adds no row, and LEC_P1 is
                        // updated only when a row is added.
                        if ((RealTimeCANSatus[0] != ErrST_P1) ||                        
                            (RealTimeCANSatus[2] != TEC_P1) ||
                            (RealTimeCANSatus[3] != REC_P1))
                        {                   
                            ErrST_P1 = RealTimeCANSatus[0];                           
                            LEC_P1 = RealTimeCANSatus[1];                          
                            TEC_P1 = RealTimeCANSatus[2];                           
                            REC_P1 = RealTimeCANSatus[3];

                            // The row number is the row count before the add. Rows are numbered
                            // from 0 when the grid starts empty, and numbering restarts after the
                            // grid is cleared.
                            strTemp[0] = string.Format("{0:D}", dgvCANStatus.Rows.Count);
                            strTemp[1] = string.Format("{0:MM/dd HH:mm:ss}", DateTime.Now);
                            // In the custom format "1" the digit is a literal, so this always
                            // yields the text 1 for the port column.
                            strTemp[2] = string.Format("{0:1}", 1);

                            // Bus off (bit 2) is checked first, then error passive (bit 0), then
                            // error warning (bit 1). For example, ErrST 3 shows "Error passive"
                            // even though the warning bit is also set.
                            if ((ErrST_P1 & 4) == 4)
                            {
                                strTemp[3] = "Bus off";
                            }
                            else if ((ErrST_P1 & 1) == 1)
                            {
                                strTemp[3] = "Error passive";
                            }
                            else if ((ErrST_P1 & 2) == 2)
                            {
                                strTemp[3] = "Error warning";
                            }
                            else
                            {
                                strTemp[3] = "No error";
                            }

                            strTemp[4] = string.Format("{0:D}", TEC_P1);
                            strTemp[5] = string.Format("{0:D}", REC_P1);

                            dgvCANStatus.Rows.Add(strTemp[0], strTemp[1], strTemp[2], strTemp[3], strTemp[4], strTemp[5]);
                            this.dgvCANStatus.Rows[this.dgvCANStatus.Rows.Count - 1].Cells[0].Selected = true;
                        }
                    }
                    else
                    {
                        // A failed read closes the device so the next tick opens it again.
                        if (SelectedDeviceOpen)
                            I7532FD.CANFD_CloseDevice(CANFD_DEVID);
                        SelectedDeviceOpen = false;
                    }


                    //获取CAN通道的状态
                    iRet = I7532FD.CANFD_GetCANStatus(CANFD_DEVID, (byte)CANPORT.CAN2, out Error_Cnt, out TEC_REC, out ErrorFlag);
                    // Port 2 is read with the same handle and compared against its own P2 fields,
                    // so each port's rows depend only on that port's earlier readings.
                    if (iRet == 0)
                    {
                        RealTimeCANSatus[0] = (byte)((Error_Cnt >> 5) & 0x07);      //ErrST
                        RealTimeCANSatus[1] = (byte)(Error_Cnt & 0x07);             //LEC
                        RealTimeCANSatus[2] = (byte)(TEC_REC & 0xFF);               //TEC
                        RealTimeCANSatus[3] = (byte)((TEC_REC >> 8) & 0x7F);        //REC

                        if ((RealTimeCANSatus[0] != ErrST_P2) ||                        
                            (RealTimeCANSatus[2] != TEC_P2) ||
                            (RealTimeCANSatus[3] != REC_P2))
                        {                   
                            ErrST_P2 = RealTimeCANSatus[0];                           
                            LEC_P2 = RealTimeCANSatus[1];                          
                            TEC_P2 = RealTimeCANSatus[2];                           
                            REC_P2 = RealTimeCANSatus[3];


                            strTemp[0] = string.Format("{0:D}", dgvCANStatus.Rows.Count);
                            strTemp[1] = string.Format("{0:MM/dd HH:mm:ss}", DateTime.Now);
                            // Port 2 writes its column as a plain string, where port 1 uses a
                            // format call.
                            strTemp[2] = "2";

                            if ((ErrST_P2 & 4) == 4)
                            {
                                strTemp[3] = "Bus off";
                            }
                            else if ((ErrST_P2 & 1) == 1)
                            {
                                strTemp[3] = "Error passive";
                            }
                            else if ((ErrST_P2 & 2) == 2)
                            {
                                strTemp[3] = "Error warning";
                            }
                            else
                            {
                                strTemp[3] = "No error";
                            }

                            strTemp[4] = string.Format("{0:D}", TEC_P2);
                            strTemp[5] = string.Format("{0:D}", REC_P2);

                            dgvCANStatus.Rows.Add(strTemp[0], strTemp[1], strTemp[2], strTemp[3], strTemp[4], strTemp[5]);
                            this.dgvCANStatus.Rows[this.dgvCANStatus.Rows.Count - 1].Cells[0].Selected = true;
                        }
                    }
                    else
                    {
                        if (SelectedDeviceOpen)
                            I7532FD.CANFD_CloseDevice(CANFD_DEVID);
                        SelectedDeviceOpen = false;
                    }

                    // The grid is limited to about 10000 rows. When it grows past that, the clear
                    // handler empties it and row numbering starts again at 0.
                    if (dgvCANStatus.Rows.Count > 10000)
                    {
                        btnCANStatusClear_Click(null, null);
                    }
                    // The timer is re-enabled here only, on the normal path. A failed open or an
                    // exception leaves it off.
                    tmrCANStatus.Enabled = true;
                }
                catch (Exception ex)
                {
                    // An exception shows its message, leaves the timer off and closes any open
                    // handle, so polling does not resume by itself.
                    MessageBox.Show(ex.Message, "Error",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tmrCANStatus.Enabled = false;
                    // After an exception the device is closed and polling stays off.
                    if (SelectedDeviceOpen)
                    {
                        I7532FD.CANFD_CloseDevice(CANFD_DEVID);
                        SelectedDeviceOpen = false;
                    }
                }
            }
        }


        /// <summary>
        /// Removes every row from the grid. The count is captured before the loop because
        /// Rows.Count shrinks with each removal, and index 0 is removed each time because the rows
        /// shift up.
        /// </summary>
        private void btnCANStatusClear_Click(object sender, EventArgs e)
        {
            int iCnt = dgvCANStatus.Rows.Count;
            for (int i = 0; i < iCnt; i++)
            {
                dgvCANStatus.Rows.RemoveAt(0);
            }
        }

        #region 选择语言
        /// <summary>
        /// 选择英文
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tspLanguage_EN_MouseUp(object sender, MouseEventArgs e)
        {
            // The language code is applied first by ChangeLanguage and then by LanguageInit, and
            // is stored in strFormLanguage only after both calls return. The TC and SC handlers
            // follow the same order.
            ChangeLanguage("EN");
            LanguageInit("EN");
            strFormLanguage = "EN";
        }

        /// <summary>
        /// 选择繁体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tspLanguage_TC_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeLanguage("TC");
            LanguageInit("TC");
            strFormLanguage = "TC";
        }

        /// <summary>
        /// 选择简体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tspLanguage_SC_MouseUp(object sender, MouseEventArgs e)
        {
            ChangeLanguage("SC");
            LanguageInit("SC");
            strFormLanguage = "SC";
        }
        #endregion

        /// <summary>
        /// 选择退出 关闭
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void tspExit_Click(object sender, EventArgs e)
        {
            // The form is closed by disposing it directly rather than by calling Close.
            this.Dispose();
        }
    }
}
