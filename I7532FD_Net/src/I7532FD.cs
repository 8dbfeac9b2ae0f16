/*
 * Declares managed entry points into the native I7532FD.dll through platform invoke, with no
 * managed logic of its own: each member is a static extern whose call goes straight to the native
 * export of the same name. CANFD_OpenDevice hands back a UInt16 device id through an out
 * parameter, and every later call except the version, scan and list calls takes that id first, so
 * that id is the only state a caller carries between calls. Most calls also name a CAN port as a
 * byte, return an Int32, and deliver results through out parameters or caller-supplied arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace I7532FD_Net
{
    /// <summary>
    /// Holds no instance state; every member is static, so callers use the type directly and never
    /// need an instance.
    /// </summary>
    public class I7532FD
    {
        /// <summary>
        /// No attribute here gives an EntryPoint, so each method name must match the exported
        /// function name exactly; a renamed method fails with EntryPointNotFoundException at its
        /// first call, not when the class loads, and a missing DLL likewise fails only at the first
        /// call.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern uint CANFD_GetDllVersion();

        //Open/Close Device
        [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_ScanDevice();
        /// <summary>
        /// Fills two caller-allocated arrays in place; only a pointer to each first element reaches
        /// the native code, so both arrays must already be long enough for whatever it writes, and
        /// this call returns a Byte rather than an Int32.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Byte CANFD_ListDevice([In] [Out] UInt16[] o_wPID, [In] [Out]UInt32[] o_dwBID);
        /// <summary>
        /// The two inputs have the same types as the elements of the two arrays CANFD_ListDevice
        /// fills, UInt16 and UInt32, and the id written to the out parameter is what every
        /// per-device call below takes.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_OpenDevice(out UInt16 o_wDevice_id, UInt16 i_wpid, UInt32 i_wbid);
        /// <summary>
        /// Nothing in this class records which ids are open or closed, so keeping an id valid
        /// across calls is left wholly to the caller.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_CloseDevice(UInt16 i_wDevice_id);

        //Get Device basic information
        [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_GetFwVer(UInt16 i_wDevice_id, out UInt16 o_wFwVer);
	    /// <summary>
	    /// Each out argument is marshaled as a pointer to the caller's variable, and afterwards it
	    /// holds whatever the native call wrote there.
	    /// </summary>
	    [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_GetINITPinStatus(UInt16 i_wDevice_id, out Byte o_bInitPinST);
	    [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_GetRSWValue(UInt16 i_wDevice_id, out UInt16 o_wRSWVal);

        //Get CAN custom setting
        [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_GetCANOPMode(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt16 o_wOPMode, out UInt16 o_wISOMode);
	    [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_GetCANStatus(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt32 o_dwCANStatus, out UInt32 o_dwErrCnt, out UInt32 o_dwBufStatus);
	    [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_GetCANADBaudRate(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt32 o_dwArbitrBR, out UInt32 o_dwDataBR, out UInt16 o_wArbitrBRSP, out UInt16 o_wDataBRSP);
        /// <summary>
        /// Reports two list sizes as out values; nothing in these signatures ties them to the
        /// arrays of the two id-filter getters below, which receive no count at all.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANGlobalFilter(UInt16 i_wDevice_id, Byte i_byCANPort, out Byte o_byRejectRFS, out Byte o_byRejectRFE, out UInt16 o_wSTDFIDListSize, out UInt16 o_wEXTFIDListSize);
        /// <summary>
        /// No count is passed, so both arrays must be allocated large enough for every entry the
        /// native side writes for this port, or its writes run past their end.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANSTDIDFilter(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out]UInt16[] o_wSTDFID1, [In] [Out] UInt16[] o_wSTDFID2);
        /// <summary>
        /// Same shape as the standard-id getter but with UInt32 elements, so its arrays cannot be
        /// shared with that call.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANEXTIDFilter(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out]UInt32[] o_dwEXTFID1, [In] [Out]UInt32[] o_dwEXTFID2);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANRxFramePerSec(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt16 o_wRxFPS);
        /// <summary>
        /// The six bytes come back in the same order that CANFD_SetCANForwardRule takes them as
        /// inputs, so a read value can be passed straight back.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANForwardRule(UInt16 i_wDevice_id, Byte i_byCANPort, out Byte o_byRxCANTo, out Byte o_byRxCANFDTo, out Byte o_byTxBRS, out Byte o_byTxBitStuff, out Byte o_byTxDLC, out Byte o_byTxFDStuffByte);

        //Get CAN Convert/Merge/Split rule setting
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANMapRule_Mode(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt16 o_wMode, out UInt16 o_wRuleNum);
        [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_GetCANMapRule_Format(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wSrcDest, [In] [Out] UInt32[] o_dwFormat1, [In] [Out] UInt32[] o_dwFormat2);
        /// <summary>
        /// The start rule number travels next to a byte array that carries no length, so the
        /// required array size is not fixed by this signature.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANMapRule_Data(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wSrcDest, UInt16 i_wStartRuleNum, [In] [Out] Byte[] o_byCANData);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANMergeRule_Mode(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt16 o_wMode, out UInt16 o_wRuleNum);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANMergeRule_CANNum(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out] Byte[] o_byCANNum);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANMergeRule_CANFDFormat(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out] UInt32[] o_dwFormat1, [In] [Out] UInt32[] o_dwFormat2);
        /// <summary>
        /// Unlike the CANFD format getter above it, this variant takes a start rule number, so the
        /// two format calls are not interchangeable.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANMergeRule_CANFormat(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wStartRuleNum, [In] [Out] UInt32[] o_dwFormat1, [In] [Out] UInt32[] o_dwFormat2);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANSplitRule_Mode(UInt16 i_wDevice_id, Byte i_byCANPort, out UInt16 o_wMode, out UInt16 o_wRuleNum);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANSplitRule_CANNum(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out] Byte[] o_byCANNum);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANSplitRule_CANFDFormat(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out] UInt32[] o_dwFormat1, [In] [Out] UInt32[] o_dwFormat2);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_GetCANSplitRule_CANFormat(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wStartRuleNum, [In] [Out] UInt32[] o_dwFormat1, [In] [Out] UInt32[] o_dwFormat2);

        //Set CAN custom setting
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetSN(UInt16 i_wDevice_id, UInt32 i_dwSN);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetLEDMode(UInt16 i_wDevice_id, Byte i_byLEDMode);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetLEDState(UInt16 i_wDevice_id, Byte i_byLEDState);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANReInitialize(UInt16 i_wDevice_id, Byte i_byCANPort);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANOPMode(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wOPMode, UInt16 i_wISOMode);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANADBaudRate(UInt16 i_wDevice_id, Byte i_byCANPort, UInt32 i_dwArbitrBR, UInt32 i_dwDataBR, UInt16 i_wArbitrBRSP, UInt16 i_wDataBRSP);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANGlobalFilter(UInt16 i_wDevice_id, Byte i_byCANPort, Byte i_byRejectRFS, Byte i_byRejectRFE);
        /// <summary>
        /// The list size is the only count the native side receives, so both arrays must hold at
        /// least that many elements; being blittable, they are pinned and passed directly, so any
        /// native write shows up in them.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANSTDIDFilter(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wSTDFIDListSize, [In] [Out] UInt16[] i_wSTDFID1, [In] [Out] UInt16[] i_wSTDFID2);
        /// <summary>
        /// Same contract as the standard-id setter, with UInt32 elements and its own list size.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANEXTIDFilter(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wEXTFIDListSize, [In] [Out] UInt32[] i_dwEXTFID1, [In] [Out] UInt32[] i_dwEXTFID2);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANForwardRule(UInt16 i_wDevice_id, Byte i_byCANPort, Byte i_byRxCANTo, Byte i_byRxCANFDTo, Byte i_byTxBRS, Byte i_byTxBitStuff, Byte i_byTxDLC, Byte i_byTxFDStuffByte);
       
        //Set CAN Convert/Merge/Split rule setting
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANMapRule_Mode(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wMode, UInt16 i_wRuleNum);
        /// <summary>
        /// Mirrors CANFD_GetCANMapRule_Format, taking the same selector and array types as inputs.
        /// </summary>
        [DllImport("I7532FD.dll")]
	    public static extern Int32 CANFD_SetCANMapRule_Format(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wSrcDest, [In] [Out] UInt32[] i_dwFormat1, [In] [Out] UInt32[] i_dwFormat2);
        /// <summary>
        /// Mirrors the map-data getter; the byte array must hold all the data the native side reads
        /// from the given start rule onward.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANMapRule_Data(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wSrcDest, UInt16 i_wStartRuleNum, [In] [Out] Byte[] i_byCANData);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANMergeRule_Mode(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wMode, UInt16 i_wRuleNum);
        /// <summary>
        /// Takes a byte array with no count, so its length must cover whatever the native side
        /// reads.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANMergeRule_CANNum(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out] Byte[] i_byCANNum);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANMergeRule_CANFDFormat(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out] UInt32[] i_dwFormat1, [In] [Out] UInt32[] i_dwFormat2);
        /// <summary>
        /// As with the getter, only the CAN-format variant takes a start rule number.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANMergeRule_CANFormat(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wStartRuleNum, [In] [Out] UInt32[] i_dwFormat1, [In] [Out] UInt32[] i_dwFormat2);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANSplitRule_Mode(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wMode, UInt16 i_wRuleNum);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANSplitRule_CANNum(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out] Byte[] i_byCANNum);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANSplitRule_CANFDFormat(UInt16 i_wDevice_id, Byte i_byCANPort, [In] [Out] UInt32[] i_dwFormat1, [In] [Out] UInt32[] i_dwFormat2);
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_SetCANSplitRule_CANFormat(UInt16 i_wDevice_id, Byte i_byCANPort, UInt16 i_wStartRuleNum, [In] [Out] UInt32[] i_dwFormat1, [In] [Out] UInt32[] i_dwFormat2);

        //Module reset
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_ResetModule(UInt16 i_wDevice_id);
        /// <summary>
        /// Takes only the device id, as CANFD_ResetModule does; neither reset call names a CAN
        /// port.
        /// </summary>
        [DllImport("I7532FD.dll")]
        public static extern Int32 CANFD_ResetModuleWDT(UInt16 i_wDevice_id);
    }
}
