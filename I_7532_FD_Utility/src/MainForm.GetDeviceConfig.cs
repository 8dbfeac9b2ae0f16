/*
 * Reads the full CAN and CAN FD configuration of the selected device into memory. The handler
 * closes any open handle and reopens the device by its PID and BID. For each of the two channels
 * it then queries the operating mode, baud rates, global and ID filters, the forward rule and the
 * map, merge and split rule tables. Each channel is assembled in a fresh CANParam, and a clone of
 * it is stored in CAN1Param or CAN2Param. SelectedDeviceOpen tracks whether CANFD_DEVID holds an
 * open handle. Any failed call shows an error box and returns at once; only a full pass closes the
 * device, sets StartToConfigDevice to 1 and re-enables the buttons.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using I7532FD_Net;

namespace I_7532_FD_Utility {
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>

    public partial class MainForm : System.Windows.Forms.Form {
        /// <summary>
        /// 取得 Device 設定值
        /// </summary>
        private void btnGetDeviceConfig_Click(object sender, System.EventArgs e)
        {
            // iRet holds the status of each driver call; zero means success, and any other value
            // is shown in an error box before the handler returns.
            int iRet = 0;

            // A negative index means no device is selected; the handler then returns without
            // touching the device, the flags or the buttons.
            if (SelectedDevice < 0)
                return;

            // PID and BID come from parallel arrays indexed by the selection, and together they
            // identify the device passed to CANFD_OpenDevice.
            ushort _PID = CANFD_PID[SelectedDevice];
            uint _BID = CANFD_BID[SelectedDevice];

            // An earlier open handle is closed first, so CANFD_DEVID can be overwritten by the
            // open below without leaving the previous handle open.
            if (SelectedDeviceOpen == true)
            {
                I7532FD.CANFD_CloseDevice(CANFD_DEVID);
                SelectedDeviceOpen = false;
            }

            // -1 marks the in-memory configuration as not loaded; it becomes 1 only after both
            // channels are read, so every early return below leaves it at -1.
            StartToConfigDevice = -1;

            // Both buttons stay disabled until the read completes; an early return leaves them
            // disabled, so neither can act on a partly filled CAN1Param or CAN2Param.
            btnConfigDevice.Enabled = false;
            btnSaveConfigToFile.Enabled = false;

            // If the open fails, the device is not marked open; only the flags and buttons above
            // have changed.
            iRet = I7532FD.CANFD_OpenDevice(out CANFD_DEVID, _PID, _BID);
            if (iRet != 0)
            {
                MessageBox.Show(String.Format("CANFD_OpenDevice error. iRet={0}", iRet),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // From here on, any early return leaves the device open with this flag true; the next
            // click then closes it at the start of the handler.
            SelectedDeviceOpen = true;

            // Channels 0 and 1 are read in turn. If channel 1 fails after channel 0 succeeded,
            // CAN1Param already holds the new values while CAN2Param keeps its previous ones.
            for (int ch = 0; ch < 2; ch++)
            {

                #region init CANParam object
                // A new CANParam is created per channel, so no value from the previous channel
                // carries over into this one.
                CANParam _tmpParam = new CANParam();

                #endregion

                #region Init CAN OP mode
                // The driver takes the channel as a code: loop index 0 maps to 0x01 and 1 maps to
                // 0x02. The default branch is never reached because ch is only 0 or 1.
                byte CANCh = 0x00;
                switch (ch)
                {
                    case 0: CANCh = 0x01; break;
                    case 1: CANCh = 0x02; break;
                    default: CANCh = 0x01; break;
                }
                ushort opMode = 0x0000;
                ushort isoMode = 0x0000;
                iRet = I7532FD.CANFD_GetCANOPMode(CANFD_DEVID, CANCh, out opMode, out isoMode);
                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("CANFD_GetCANOPMode error. iRet={0}", iRet),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The driver returns 16-bit values but these fields take bytes, so the casts keep
                // only the low byte; for example, 0x0102 becomes 0x02.
                _tmpParam.OPMode = (byte)opMode;
                _tmpParam.ISOMode = (byte)isoMode;
                #endregion

                #region Init CAN ADBaudrate
                uint baud_arbitrationP = 0x00000000;
                uint baud_dataP = 0x00000000;
                ushort pArbitrationSP;
                ushort pDataSP;
                // The arbitration-phase and data-phase baud rates and their sample points come
                // from one call and are copied unchanged.
                iRet = I7532FD.CANFD_GetCANADBaudRate(CANFD_DEVID, CANCh, out baud_arbitrationP, out baud_dataP, out pArbitrationSP, out pDataSP);
                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("CANFD_GetCANADBaudRate error. iRet={0}", iRet),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                _tmpParam.Baud_ArbitP = baud_arbitrationP;
                _tmpParam.Baud_DataP = baud_dataP;
                _tmpParam.Baud_Arbit_SP = pArbitrationSP;
                _tmpParam.Baud_Data_SP = pDataSP;
                #endregion

                #region Init CANFD CAN-STD Filter
                byte pRejectRFS = 0x00;
                byte pRejectRFE = 0x00;
                ushort pSTDFIDNum = 0;
                ushort pEXTFIDNum = 0;
                // The global filter call returns the two reject settings and the number of
                // standard and extended ID ranges in use; those counts bound the copy loops below.
                iRet = I7532FD.CANFD_GetCANGlobalFilter(CANFD_DEVID, CANCh, out pRejectRFS, out pRejectRFE, out pSTDFIDNum, out pEXTFIDNum);
                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("GetCANGlobalFilter error. iRet={0}", iRet),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                _tmpParam.CANFilter.RejectRFS = pRejectRFS;
                _tmpParam.CANFilter.RejectRFE = pRejectRFE;
                _tmpParam.CANFilter.STDFIDNum = pSTDFIDNum;
                _tmpParam.CANFilter.EXTFIDNum = pEXTFIDNum;

                // The arrays are sized to the maximum filter count because the driver fills them
                // in place; only the first STDFIDNum entries are read back.
                ushort[] pCANStartID = new ushort[Global.CANFilterMaxNum_STD]; Array.Clear(pCANStartID, 0, pCANStartID.Length);
                ushort[] pCANEndID = new ushort[Global.CANFilterMaxNum_STD]; Array.Clear(pCANEndID, 0, pCANEndID.Length);
                // Start and end IDs arrive in parallel arrays, so entry i of each forms one range.
                iRet = I7532FD.CANFD_GetCANSTDIDFilter(CANFD_DEVID, CANCh, pCANStartID, pCANEndID);
                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("CANFD_GetCANSTDIDFilter error. iRet={0}", iRet),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Every slot gets an empty frame, so slots beyond STDFIDNum are non-null defaults.
                for (int i = 0; i < Global.CANFilterMaxNum_STD; ++i)
                    _tmpParam.CANFilter.arrSTDFrame[i] = new CANFilterListFrame();

                // The loop relies on STDFIDNum not exceeding Global.CANFilterMaxNum_STD. This
                // section has no try block, so a larger count would throw out of the handler.
                for (int i = 0; i < _tmpParam.CANFilter.STDFIDNum; i++)
                {
                    uint _start = pCANStartID[i];
                    uint _end = pCANEndID[i];
                    _tmpParam.CANFilter.arrSTDFrame[i].CANID_Start = _start;
                    _tmpParam.CANFilter.arrSTDFrame[i].CANID_End = _end;
                    // Display strings keep the 11-bit standard ID and pad it to three uppercase
                    // hex digits. For example, 0x5 gives "005", and 0x1FFF is masked to 0x7FF and
                    // gives "7FF".
                    _tmpParam.CANFilter.arrSTDFrame[i].str_canid_start = Convert.ToString((_start & 0x7FF), 16).ToUpper().PadLeft(3, '0');
                    _tmpParam.CANFilter.arrSTDFrame[i].str_canid_end = Convert.ToString((_end & 0x7FF), 16).ToUpper().PadLeft(3, '0');
                }
                #endregion

                #region Init CANFD CAN-EXT Filter
                uint[] pEXTID_Start = new uint[Global.CANFilterMaxNum_EXT]; Array.Clear(pEXTID_Start, 0, pEXTID_Start.Length);
                uint[] pEXTID_End = new uint[Global.CANFilterMaxNum_EXT]; Array.Clear(pEXTID_End, 0, pEXTID_End.Length);
                // This follows the same pattern as the standard filters, with 32-bit ID arrays
                // sized by Global.CANFilterMaxNum_EXT and ranges bounded by EXTFIDNum.
                iRet = I7532FD.CANFD_GetCANEXTIDFilter(CANFD_DEVID, CANCh, pEXTID_Start, pEXTID_End);

                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("CANFD_GetCANEXTIDFilter error. iRet={0}", iRet),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                for (int i = 0; i < Global.CANFilterMaxNum_EXT; ++i)
                    _tmpParam.CANFilter.arrEXTFrame[i] = new CANFilterListFrame();

                for (int i = 0; i < _tmpParam.CANFilter.EXTFIDNum; i++)
                {
                    uint _start = pEXTID_Start[i];
                    uint _end = pEXTID_End[i];
                    _tmpParam.CANFilter.arrEXTFrame[i].CANID_Start = _start;
                    _tmpParam.CANFilter.arrEXTFrame[i].CANID_End = _end;
                    // Extended IDs are masked to 29 bits and padded to eight hex digits. For
                    // example, 0x100 gives "00000100", and 0xF8FF1234 is masked to 0x18FF1234 and
                    // gives "18FF1234".
                    _tmpParam.CANFilter.arrEXTFrame[i].str_canid_start = Convert.ToString((_start & 0x1FFFFFFF), 16).ToUpper().PadLeft(8, '0');
                    _tmpParam.CANFilter.arrEXTFrame[i].str_canid_end = Convert.ToString((_end & 0x1FFFFFFF), 16).ToUpper().PadLeft(8, '0');
                }
                #endregion

                #region Init CANFD CAN-Forward
                // The temporary rule only receives the driver's results; the out parameters write
                // straight into its fields.
                CANRule_Forward tmpForward = new CANRule_Forward(0);
                iRet = I7532FD.CANFD_GetCANForwardRule(CANFD_DEVID, CANCh, out tmpForward.RxCANTo, out tmpForward.RxCANFDTo,
                    out tmpForward.brs, out tmpForward.stuff, out tmpForward.dlc, out tmpForward.stuffbyte);
                if (iRet != 0)
                {
                    MessageBox.Show(String.Format("CANFD_GetCANForwardRule error. iRet={0}", iRet),
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // The driver does not return size; it is looked up from dlc in
                // Global.CANFD_DLC2DBN, so dlc must be a valid index into that table.
                tmpForward.size = Global.CANFD_DLC2DBN[tmpForward.dlc];

                // The stored rule is rebuilt from the value GetMsgForward returns for the
                // temporary, not taken from the temporary itself.
                _tmpParam.CANRule.Forward = new CANRule_Forward(tmpForward.GetMsgForward());
                #endregion

                #region Init CANFD_Mapping
                // The try block turns any exception in the map section, such as an index past the
                // map arrays, into an error box and an early return.
                try
                {

                    ushort pMapMode = 0x0000;
                    ushort pMapSets = 0;
                    // pMapSets is the number of map rules in use and bounds the batched loop
                    // below.
                    iRet = I7532FD.CANFD_GetCANMapRule_Mode(CANFD_DEVID, CANCh, out pMapMode, out pMapSets);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANMapRule_Mode error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    _tmpParam.CANRule.Map_EnableMode = pMapMode;
                    _tmpParam.CANRule.Map_Number = pMapSets;

                    uint[] pSrcStdID = new uint[Global.CANRuleMaxNum_Map];
                    uint[] pSrcExtID = new uint[Global.CANRuleMaxNum_Map];
                    uint[] pDestStdID = new uint[Global.CANRuleMaxNum_Map];
                    uint[] pDestExtID = new uint[Global.CANRuleMaxNum_Map];
                    // The third argument selects the side: 0 reads the source ID lists and 1 the
                    // destination lists, each indexed by rule number.
                    iRet = I7532FD.CANFD_GetCANMapRule_Format(CANFD_DEVID, CANCh, 0, pSrcStdID, pSrcExtID);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANMapRule_Format src error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    iRet = I7532FD.CANFD_GetCANMapRule_Format(CANFD_DEVID, CANCh, 1, pDestStdID, pDestExtID);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANMapRule_Format dest error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Each data call returns 256 bytes holding four rules of 64 bytes each; the
                    // 64-byte buffers receive one rule's slice at a time.
                    byte[] _SrcData = new byte[256];
                    byte[] _DestData = new byte[256];
                    byte[] _SrcData_B64 = new byte[64];
                    byte[] _DestData_B64 = new byte[64];

                    // Rules are read four at a time from index i. With Map_Number 6, i=0 builds
                    // rules 0 to 3; i=4 builds rules 4 and 5, and the check i+2 >= 6 then ends the
                    // loop.
                    for (int i = 0; i < _tmpParam.CANRule.Map_Number; i += 4)
                    {
                        #region 每4個一組拿
                        // The same start index i is passed for source (0) and destination (1), so
                        // both buffers describe the same four rules.
                        iRet = I7532FD.CANFD_GetCANMapRule_Data(CANFD_DEVID, CANCh, 0, (ushort)i, _SrcData);
                        if (iRet != 0)
                        {
                            MessageBox.Show(String.Format("CANFD_GetCANMapRule_Data src error. idx={0}, iRet={1}", i, iRet),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        iRet = I7532FD.CANFD_GetCANMapRule_Data(CANFD_DEVID, CANCh, 1, (ushort)i, _DestData);
                        if (iRet != 0)
                        {
                            MessageBox.Show(String.Format("CANFD_GetCANMapRule_Data dest error. idx={0}, iRet={1}", i, iRet),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        #region 0
                        int idx = i;
                        // Slice 0 (bytes 0 to 63) belongs to rule i; the slices below start at
                        // bytes 64, 128 and 192 for rules i+1, i+2 and i+3.
                        Array.Copy(_SrcData, 0, _SrcData_B64, 0, 64);
                        Array.Copy(_DestData, 0, _DestData_B64, 0, 64);
                        MapRule_CANMsg _srcMsg = new MapRule_CANMsg(pSrcStdID[idx], pSrcExtID[idx], _SrcData_B64);
                        MapRule_CANMsg _destMsg = new MapRule_CANMsg(pDestStdID[idx], pDestExtID[idx], _DestData_B64);
                        _tmpParam.CANRule.arrMap[idx] = new CANRule_Map(_srcMsg, _destMsg);
                        // This break leaves the for loop once the last rule is built. It can fire
                        // only in the final group, so no rule is skipped.
                        if (i + 1 >= _tmpParam.CANRule.Map_Number)
                            break;
                        #endregion

                        #region 1
                        idx = i + 1;
                        Array.Copy(_SrcData, 64, _SrcData_B64, 0, 64);
                        Array.Copy(_DestData, 64, _DestData_B64, 0, 64);
                        _srcMsg = new MapRule_CANMsg(pSrcStdID[idx], pSrcExtID[idx], _SrcData_B64);
                        _destMsg = new MapRule_CANMsg(pDestStdID[idx], pDestExtID[idx], _DestData_B64);
                        _tmpParam.CANRule.arrMap[idx] = new CANRule_Map(_srcMsg, _destMsg);
                        if (i + 2 >= _tmpParam.CANRule.Map_Number)
                            break;
                        #endregion

                        #region 2
                        idx = i + 2;
                        Array.Copy(_SrcData, 128, _SrcData_B64, 0, 64);
                        Array.Copy(_DestData, 128, _DestData_B64, 0, 64);
                        _srcMsg = new MapRule_CANMsg(pSrcStdID[idx], pSrcExtID[idx], _SrcData_B64);
                        _destMsg = new MapRule_CANMsg(pDestStdID[idx], pDestExtID[idx], _DestData_B64);
                        _tmpParam.CANRule.arrMap[idx] = new CANRule_Map(_srcMsg, _destMsg);
                        if (i + 3 >= _tmpParam.CANRule.Map_Number)
                            break;
                        #endregion

                        #region 3
                        idx = i + 3;
                        Array.Copy(_SrcData, 192, _SrcData_B64, 0, 64);
                        Array.Copy(_DestData, 192, _DestData_B64, 0, 64);
                        _srcMsg = new MapRule_CANMsg(pSrcStdID[idx], pSrcExtID[idx], _SrcData_B64);
                        _destMsg = new MapRule_CANMsg(pDestStdID[idx], pDestExtID[idx], _DestData_B64);
                        // Rule i+3 needs no check, because the loop condition decides whether
                        // another group follows.
                        _tmpParam.CANRule.arrMap[idx] = new CANRule_Map(_srcMsg, _destMsg);
                        #endregion

                        #endregion
                    }

                }
                catch (Exception ex)
                {
                    // The exception text replaces a driver status code here, and the return
                    // abandons the channel as any other failure does.
                    MessageBox.Show(ex.Message,
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                #region Init CANFD_Merge
                // Merge uses the same batching as the map section, but each rule carries up to
                // eight CAN messages and one CAN FD message.
                try
                {

                    ushort pMergeMode = 0x0000;
                    ushort pMergeSets = 0;
                    iRet = I7532FD.CANFD_GetCANMergeRule_Mode(CANFD_DEVID, CANCh, out pMergeMode, out pMergeSets);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANMergeRule_Mode error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    _tmpParam.CANRule.Merge_EnableMode = pMergeMode;
                    _tmpParam.CANRule.Merge_Number = pMergeSets;

                    // pMergeNum holds, per merge rule, how many of its eight CAN message slots are
                    // in use.
                    byte[] pMergeNum = new byte[Global.CANRuleMaxNum_Merge]; Array.Clear(pMergeNum, 0, pMergeNum.Length);
                    iRet = I7532FD.CANFD_GetCANMergeRule_CANNum(CANFD_DEVID, CANCh, pMergeNum);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANMergeRule_CANNum error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    uint[] pSrcStdID = new uint[Global.CANRuleMaxNum_Merge];
                    uint[] pSrcExtID = new uint[Global.CANRuleMaxNum_Merge];

                    // These arrays hold one CAN FD ID pair per rule, which becomes that rule's
                    // _destMsg.
                    iRet = I7532FD.CANFD_GetCANMergeRule_CANFDFormat(CANFD_DEVID, CANCh, pSrcStdID, pSrcExtID);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANMergeRule_CANFDFormat error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // Each group call fills 32 ID pairs: eight slots for each of four rules, so
                    // rule i+k reads slots 8*k to 8*k+7.
                    uint[] pDestStdID = new uint[32];
                    uint[] pDestExtID = new uint[32];

                    // The eight-entry message array is refilled for every rule before it is passed
                    // to CANRule_Merge.
                    MergeRule_CANMsg[] _SrcMsg = new MergeRule_CANMsg[8];

                    for (int i = 0; i < _tmpParam.CANRule.Merge_Number; i += 4)
                    {
                        // 每4個一組拿
                        iRet = I7532FD.CANFD_GetCANMergeRule_CANFormat(CANFD_DEVID, CANCh, (ushort)i, pDestStdID, pDestExtID);
                        if (iRet != 0)
                        {
                            MessageBox.Show(String.Format("CANFD_GetCANMergeRule_CANFormat error. start idx={0}, iRet={1}", i, iRet),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        #region 4 for loop

                        #region 0
                        int idx = i;
                        byte start = 0;
                        // Slots at or above the rule's count are filled with (0, 0). For example,
                        // a count of 3 uses slots start+0 to start+2 and zeroes j = 3 to 7; a
                        // count above 8 still uses only eight slots.
                        for (byte j = 0; j < 8; j++)
                            if (j < pMergeNum[idx])
                            {
                                uint _s = pDestStdID[start + j];
                                uint _e = pDestExtID[start + j];
                                _SrcMsg[j] = new MergeRule_CANMsg(_s, _e);
                            }
                            else
                                _SrcMsg[j] = new MergeRule_CANMsg(0, 0);
                        MergeRule_CANFDMsg _destMsg = new MergeRule_CANFDMsg(pSrcStdID[idx], pSrcExtID[idx]);

                        _tmpParam.CANRule.arrMerge[idx] = new CANRule_Merge(pMergeNum[idx], _SrcMsg, _destMsg);
                        // This break ends the loop once rule Merge_Number-1 is built, as in the
                        // map section.
                        if (i + 1 >= _tmpParam.CANRule.Merge_Number)
                            break;
                        #endregion
                        #region 1
                        idx = i + 1;
                        // start 8 selects the second rule's eight slots within the 32-entry group.
                        start = 8;
                        for (byte j = 0; j < 8; j++)
                            if (j < pMergeNum[idx])
                            {
                                uint _s = pDestStdID[start + j];
                                uint _e = pDestExtID[start + j];
                                _SrcMsg[j] = new MergeRule_CANMsg(_s, _e);
                            }
                            else
                                _SrcMsg[j] = new MergeRule_CANMsg(0, 0);
                        _destMsg = new MergeRule_CANFDMsg(pSrcStdID[idx], pSrcExtID[idx]);

                        _tmpParam.CANRule.arrMerge[idx] = new CANRule_Merge(pMergeNum[idx], _SrcMsg, _destMsg);
                        if (i + 2 >= _tmpParam.CANRule.Merge_Number)
                            break;
                        #endregion
                        #region 2
                        idx = i + 2;
                        // start 16 selects the third rule's slots, 16 to 23.
                        start = 16;
                        for (byte j = 0; j < 8; j++)
                            if (j < pMergeNum[idx])
                            {
                                uint _s = pDestStdID[start + j];
                                uint _e = pDestExtID[start + j];
                                _SrcMsg[j] = new MergeRule_CANMsg(_s, _e);
                            }
                            else
                                _SrcMsg[j] = new MergeRule_CANMsg(0, 0);
                        _destMsg = new MergeRule_CANFDMsg(pSrcStdID[idx], pSrcExtID[idx]);

                        _tmpParam.CANRule.arrMerge[idx] = new CANRule_Merge(pMergeNum[idx], _SrcMsg, _destMsg);
                        if (i + 3 >= _tmpParam.CANRule.Merge_Number)
                            break;
                        #endregion
                        #region 3
                        idx = i + 3;
                        // start 24 selects the fourth rule's slots, 24 to 31, the last ones the
                        // group call fills.
                        start = 24;
                        for (byte j = 0; j < 8; j++)
                            if (j < pMergeNum[idx])
                            {
                                uint _s = pDestStdID[start + j];
                                uint _e = pDestExtID[start + j];
                                _SrcMsg[j] = new MergeRule_CANMsg(_s, _e);
                            }
                            else
                                _SrcMsg[j] = new MergeRule_CANMsg(0, 0);
                        _destMsg = new MergeRule_CANFDMsg(pSrcStdID[idx], pSrcExtID[idx]);

                        _tmpParam.CANRule.arrMerge[idx] = new CANRule_Merge(pMergeNum[idx], _SrcMsg, _destMsg);
                        #endregion

                        #endregion
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message,
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                #region Init CANFD_Split
                // Split rules use the same layout as merge rules: per-rule counts, one ID pair per
                // rule from the CANFDFormat call, and 32 ID pairs per group of four.
                try
                {

                    ushort pSplitMode = 0x0000;
                    ushort pSplitSets = 0;
                    iRet = I7532FD.CANFD_GetCANSplitRule_Mode(CANFD_DEVID, CANCh, out pSplitMode, out pSplitSets);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANSplitRule_Mode error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    _tmpParam.CANRule.Split_EnableMode = pSplitMode;
                    _tmpParam.CANRule.Split_Number = pSplitSets;

                    byte[] pSplitNum = new byte[Global.CANRuleMaxNum_Split]; Array.Clear(pSplitNum, 0, pSplitNum.Length);
                    // pSplitNum gives each split rule's count of used message slots, out of eight.
                    iRet = I7532FD.CANFD_GetCANSplitRule_CANNum(CANFD_DEVID, CANCh, pSplitNum);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANSplitRule_CANNum error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    uint[] pSrcStdID = new uint[Global.CANRuleMaxNum_Split];
                    uint[] pSrcExtID = new uint[Global.CANRuleMaxNum_Split];

                    iRet = I7532FD.CANFD_GetCANSplitRule_CANFDFormat(CANFD_DEVID, CANCh, pSrcStdID, pSrcExtID);
                    if (iRet != 0)
                    {
                        MessageBox.Show(String.Format("CANFD_GetCANSplitRule_CANFDFormat error. iRet={0}", iRet),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    uint[] pDestStdID = new uint[32];
                    uint[] pDestExtID = new uint[32];

                    SplitRule_CANMsg[] _SrcMsg = new SplitRule_CANMsg[8];

                    for (int i = 0; i < _tmpParam.CANRule.Split_Number; i += 4)
                    {

                        #region 每4個一組拿
                        // The start index i selects which four rules' 32 ID pairs this call
                        // returns.
                        iRet = I7532FD.CANFD_GetCANSplitRule_CANFormat(CANFD_DEVID, CANCh, (ushort)i, pDestStdID, pDestExtID);
                        if (iRet != 0)
                        {
                            MessageBox.Show(String.Format("CANFD_GetCANSplitRule_CANFormat error. start idx={0}, iRet={1}", i, iRet),
                                "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        #region 0
                        int idx = i;
                        byte start = 0;
                        for (byte j = 0; j < 8; j++)
                            if (j < pSplitNum[idx])
                            {
                                uint _s = pDestStdID[start + j];
                                uint _e = pDestExtID[start + j];
                                _SrcMsg[j] = new SplitRule_CANMsg(_s, _e);
                            }
                            else
                                _SrcMsg[j] = new SplitRule_CANMsg(0, 0);

                        // Unlike merge, the message built from pSrcStdID and pSrcExtID is a
                        // SplitRule_CANMsg, the same type as the eight slot messages.
                        SplitRule_CANMsg _destMsg = new SplitRule_CANMsg(pSrcStdID[idx], pSrcExtID[idx]);

                        _tmpParam.CANRule.arrSplit[idx] = new CANRule_Split(pSplitNum[idx], _SrcMsg, _destMsg);
                        if (i + 1 >= _tmpParam.CANRule.Split_Number)
                            break;
                        #endregion
                        #region 1
                        idx = i + 1;
                        start = 8;
                        for (byte j = 0; j < 8; j++)
                            if (j < pSplitNum[idx])
                            {
                                uint _s = pDestStdID[start + j];
                                uint _e = pDestExtID[start + j];
                                _SrcMsg[j] = new SplitRule_CANMsg(_s, _e);
                            }
                            else
                                _SrcMsg[j] = new SplitRule_CANMsg(0, 0);
                        _destMsg = new SplitRule_CANMsg(pSrcStdID[idx], pSrcExtID[idx]);

                        _tmpParam.CANRule.arrSplit[idx] = new CANRule_Split(pSplitNum[idx], _SrcMsg, _destMsg);
                        // The same early exit as above stops once rule Split_Number-1 is built.
                        if (i + 2 >= _tmpParam.CANRule.Split_Number)
                            break;
                        #endregion
                        #region 2
                        idx = i + 2;
                        start = 16;
                        for (byte j = 0; j < 8; j++)
                            if (j < pSplitNum[idx])
                            {
                                uint _s = pDestStdID[start + j];
                                uint _e = pDestExtID[start + j];
                                _SrcMsg[j] = new SplitRule_CANMsg(_s, _e);
                            }
                            else
                                _SrcMsg[j] = new SplitRule_CANMsg(0, 0);
                        _destMsg = new SplitRule_CANMsg(pSrcStdID[idx], pSrcExtID[idx]);

                        _tmpParam.CANRule.arrSplit[idx] = new CANRule_Split(pSplitNum[idx], _SrcMsg, _destMsg);
                        if (i + 3 >= _tmpParam.CANRule.Split_Number)
                            break;
                        #endregion
                        #region 3
                        idx = i + 3;
                        start = 24;
                        for (byte j = 0; j < 8; j++)
                            if (j < pSplitNum[idx])
                            {
                                uint _s = pDestStdID[start + j];
                                uint _e = pDestExtID[start + j];
                                _SrcMsg[j] = new SplitRule_CANMsg(_s, _e);
                            }
                            else
                                _SrcMsg[j] = new SplitRule_CANMsg(0, 0);
                        _destMsg = new SplitRule_CANMsg(pSrcStdID[idx], pSrcExtID[idx]);

                        _tmpParam.CANRule.arrSplit[idx] = new CANRule_Split(pSplitNum[idx], _SrcMsg, _destMsg);
                        #endregion
                        #endregion
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message,
                        "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion

                // Only a channel read without error reaches here. The form keeps the clone, and
                // _tmpParam is dropped with this iteration.
                switch (ch)
                {
                    case 0: CAN1Param = (CANParam)_tmpParam.Clone(); break;
                    case 1: CAN2Param = (CANParam)_tmpParam.Clone(); break;
                }
            }
            // This is reached only when both channels were read. The device is closed and the flag
            // cleared, so the next click does not close it again.
            I7532FD.CANFD_CloseDevice(CANFD_DEVID);
            SelectedDeviceOpen = false;
            // 1 marks the configuration as loaded for the rest of the form.
            StartToConfigDevice = 1;

            // Configuring requires CANFD_COUNT above zero, while saving to a file needs only the
            // loaded parameters.
            if (CANFD_COUNT > 0)
                btnConfigDevice.Enabled = true;
            btnSaveConfigToFile.Enabled = true;

            // The success box appears only after both channels are stored.
            MessageBox.Show(String.Format("Get device config. OK"),
                        "Info.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
