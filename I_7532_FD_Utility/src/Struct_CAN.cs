/*
 * Models the device's CAN and CAN FD settings as mutable classes. CANParam holds the bit rates and
 * owns one CANFilter and one CANRule, which hold fixed-size arrays of filter ranges and of map,
 * merge and split rules. Each rule message type unpacks two 32-bit words into fields in its
 * constructor and packs them back in its Get methods, so words can be edited field by field and
 * written out again. The packers mask every field to its bit width, so an out-of-range value is
 * truncated rather than rejected. Every Clone is MemberwiseClone, which copies only the top object
 * and leaves nested objects and arrays shared.
 */
using System;

namespace I_7532_FD_Utility
{
    /// <summary>
    /// -----------------------------------------
    /// CAN Param structure
    /// -----------------------------------------
    /// </summary>
    public class CANParam
    {
        public Byte         OPMode;
        public Byte         ISOMode;
        public UInt32       Baud_ArbitP;
        public UInt32       Baud_DataP;
        public UInt16       Baud_Arbit_SP;
        public UInt16       Baud_Data_SP;
        public CANFilter    CANFilter;
        public CANRule      CANRule;

        /// <summary>
        /// Defaults are both phases at 1000000 bit/s with sample-point values of 8750. The nested
        /// filter and rule objects start empty, so a new CANParam is complete without further
        /// calls.
        /// </summary>
        public CANParam()
        {
            OPMode = 1;
            ISOMode = 0;
            Baud_ArbitP = 1000000;
            Baud_DataP = 1000000;
            Baud_Arbit_SP = 8750;
            Baud_Data_SP = 8750;
            CANFilter = new CANFilter();
            CANRule = new CANRule();
        }

        /// <summary>
        /// Shallow copy: the clone shares its CANFilter and CANRule with the source, so editing a
        /// nested field through either one changes both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class CANFilter
    {
        public byte RejectRFS;
        public byte RejectRFE;
        public ushort STDFIDNum;
        public ushort EXTFIDNum;
        public CANFilterListFrame[] arrSTDFrame;
        public CANFilterListFrame[] arrEXTFrame;

        public CANFilter()
        {
            RejectRFS = 0;
            RejectRFE = 0;
            STDFIDNum = 0;
            EXTFIDNum = 0;
            // Arrays are sized to the Global limits (128 standard, 64 extended) but every slot
            // starts null; the counts above start at zero.
            arrSTDFrame = new CANFilterListFrame[Global.CANFilterMaxNum_STD];
            arrEXTFrame = new CANFilterListFrame[Global.CANFilterMaxNum_EXT];
        }
        
        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class CANRule
    {
        public ushort Map_EnableMode;
        public ushort Map_Number;
        public ushort Merge_EnableMode;
        public ushort Merge_Number;
        public ushort Split_EnableMode;
        public ushort Split_Number;
        public CANRule_Forward Forward;
        public CANRule_Map[] arrMap;
        public CANRule_Merge[] arrMerge;
        public CANRule_Split[] arrSplit;

        /// <summary>
        /// All three rule arrays hold 32 slots that start null, and the enable modes start at 0,
        /// which matches CANRuleEnableMode.Disable.
        /// </summary>
        public CANRule()
        {
            Map_EnableMode = 0;
            Map_Number = 0;
            Merge_EnableMode = 0;
            Merge_Number = 0;
            Split_EnableMode = 0;
            Split_Number = 0;
            // Unpacking zero leaves every forward field at zero.
            Forward = new CANRule_Forward(0);
            arrMap = new CANRule_Map[Global.CANRuleMaxNum_Map];
            arrMerge = new CANRule_Merge[Global.CANRuleMaxNum_Merge];
            arrSplit = new CANRule_Split[Global.CANRuleMaxNum_Split];
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
    
    public class CANRule_Forward
    {
        public byte RxCANTo;
        public byte RxCANFDTo;
        public byte brs;
        public byte stuff;
        public byte dlc;
        public byte stuffbyte;
        public byte size;
        private UInt32 MsgForward;

        /// <summary>
        /// Word layout: bit 0 RxCANTo, bit 1 RxCANFDTo, bit 2 brs, bit 3 stuff, bits 4-7 dlc, bits
        /// 8-15 stuffbyte, bits 16-23 size; bits 24-31 are dropped. Example: 0x40AA95 gives RxCANTo
        /// 1, RxCANFDTo 0, brs 1, stuff 0, dlc 9, stuffbyte 0xAA, size 64.
        /// </summary>
        public CANRule_Forward(UInt32 Msg_t)
        {
            RxCANTo = (byte)((Msg_t & 0x0001));
            RxCANFDTo = (byte)((Msg_t & 0x0002) >> 1);
            brs = (byte)((Msg_t & 0x0004) >> 2);
            stuff = (byte)((Msg_t & 0x0008) >> 3);
            dlc = (byte)((Msg_t & 0x00F0) >> 4);
            stuffbyte = (byte)((Msg_t & 0x00FF00) >> 8);
            size = (byte)((Msg_t & 0xFF0000) >> 16);
        }

        /// <summary>
        /// Rebuilds the word from the current fields with the layout the constructor reads, so
        /// 0x40AA95 round-trips unchanged. Masking truncates edits, e.g. dlc set to 17 is written
        /// as 1. The private MsgForward field is overwritten on each call.
        /// </summary>
        public UInt32 GetMsgForward()
        {
            MsgForward = (uint)((RxCANTo & 0x01) | ((RxCANFDTo & 0x01) << 1) | ((brs & 0x01) << 2) | ((stuff & 0x01) << 3) |
                                ((dlc & 0x0F) << 4) | ((stuffbyte & 0x0FF) << 8) | ((size & 0x0FF) << 16));
            return MsgForward;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class MapRule_CANMsg
    {
        public UInt32 id;
        public byte rtr;
        public byte xtd;
        public byte dlc;
        public byte brs;
        public byte fdf;
        public UInt16 enable;
        public UInt16 size;
        public string strdata;
        public byte[] data;
        private UInt32 MsgMap_s1;
        private UInt32 MsgMap_s2;

        /// <summary>
        /// Word 1 holds the ID in bits 0-28, rtr in bit 29 and xtd in bit 30; bit 31 is dropped.
        /// Word 2 holds dlc in bits 0-3, brs in bit 4, fdf in bit 5, a 10-bit enable in bits 6-15
        /// and size in bits 16-31.
        /// </summary>
        public MapRule_CANMsg(UInt32 Msg_t1, UInt32 Msg_t2, string strHexData)
        {
            id = Msg_t1 & 0x1FFFFFFF;
            rtr = (byte)((Msg_t1 & 0x20000000) >> 29);
            xtd = (byte)((Msg_t1 & 0x40000000) >> 30);
            dlc = (byte)(Msg_t2 & 0x0000000F);
            brs = (byte)((Msg_t2 & 0x00000010) >> 4);
            fdf = (byte)((Msg_t2 & 0x00000020) >> 5);
            enable = (ushort)((Msg_t2 & 0x0000FFC0) >> 6);
            size = (ushort)((Msg_t2 & 0xFFFF0000) >> 16);
            // Size is clamped to 64, the largest CAN FD payload, so it can index the 64-byte data
            // array.
            if (size > 64)
            {
                size = 64;
            }
            strdata = strHexData;
            // The hex text is dash-separated and at most 64 tokens are used. The count comes from
            // the tokens, not from size.
            string[] s = strdata.Split('-');
            int len = (s.Length > 64) ? 64 : s.Length;
            data = new byte[64];
            for (int i = 0; i < len; i++)
            {
                // Each token is left-padded to two characters and only its first two are parsed.
                // For example "1-AB-CDE" gives 0x01, 0xAB, 0xCD. A non-hex token makes
                // Convert.ToByte throw FormatException. An empty string yields one 0x00 byte.
                data[i] = Convert.ToByte(s[i].PadLeft(2, '0').Substring(0, 2), 16);
            }
            // Rewrites the text in canonical uppercase form, so "1-ab" is stored as "01-AB". Bytes
            // past len stay zero.
            strdata = BitConverter.ToString(data, 0, len);
        }

        /// <summary>
        /// Unlike the string overload, this copies exactly size bytes (after the clamp to 64).
        /// ByteData must be at least that long or the copy throws IndexOutOfRangeException. With
        /// size 0 the text is empty.
        /// </summary>
        public MapRule_CANMsg(UInt32 Msg_t1, UInt32 Msg_t2, byte[] ByteData)
        {
            id = Msg_t1 & 0x1FFFFFFF;
            rtr = (byte)((Msg_t1 & 0x20000000) >> 29);
            xtd = (byte)((Msg_t1 & 0x40000000) >> 30);
            dlc = (byte)(Msg_t2 & 0x0000000F);
            brs = (byte)((Msg_t2 & 0x00000010) >> 4);
            fdf = (byte)((Msg_t2 & 0x00000020) >> 5);
            enable = (ushort)((Msg_t2 & 0x0000FFC0) >> 6);
            size = (ushort)((Msg_t2 & 0xFFFF0000) >> 16);
            if (size > 64)
            {
                size = 64;
            }
            data = new byte[64];
            for (int i = 0; i < size; i++)
            {
                data[i] = ByteData[i];
            }
            strdata = BitConverter.ToString(data, 0, size).ToUpper();
        }

        /// <summary>
        /// Packs ID, rtr and xtd back into word 1 using the layout the constructor reads.
        /// </summary>
        public UInt32 GetMsgMap_s1()
        {
            MsgMap_s1 = (uint)((id & 0x1FFFFFFF) | ((rtr & 0x01) << 29) | ((xtd & 0x01) << 30));
            return MsgMap_s1;
        }

        public UInt32 GetMsgMap_s2()
        {
            // Example: dlc 8, brs 0, fdf 0, enable 0, size 8 packs to 0x00080008. Enable is masked
            // to its 10 bits.
            MsgMap_s2 = (uint)((dlc & 0x0F) | ((brs & 0x01) << 4) | ((fdf & 0x01) << 5) | ((enable & 0x3FF) << 6) | ((size & 0xFFFF) << 16));
            return MsgMap_s2;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class CANRule_Map
    {
        public MapRule_CANMsg CANMsg_Src;
        public MapRule_CANMsg CANMsg_Dest;

        public CANRule_Map(MapRule_CANMsg SrcMsg, MapRule_CANMsg DestMsg)
        {
            // Clones are shallow: each copy shares its 64-byte data array with the message passed
            // in.
            CANMsg_Src = (MapRule_CANMsg)SrcMsg.Clone();
            CANMsg_Dest = (MapRule_CANMsg)DestMsg.Clone();
        }

        public object Clone()
        {

            return this.MemberwiseClone();
        }
    }
    
    public class MergeRule_CANMsg
    {
        public UInt32 id;
        public byte rtr;
        public byte xtd;
        public byte dlc;
        public byte brs;
        public byte fdf;
        public UInt16 size;
        private UInt32 MsgMerge_s1;
        private UInt32 MsgMerge_s2;

        /// <summary>
        /// Same word layout as MapRule_CANMsg, but bits 6-15 of word 2 are ignored here and packed
        /// back as zero.
        /// </summary>
        public MergeRule_CANMsg(UInt32 Msg_t1, UInt32 Msg_t2)
        {
            id = Msg_t1 & 0x1FFFFFFF;
            rtr = (byte)((Msg_t1 & 0x20000000) >> 29);
            xtd = (byte)((Msg_t1 & 0x40000000) >> 30);
            dlc = (byte)(Msg_t2 & 0x0000000F);
            brs = (byte)((Msg_t2 & 0x00000010) >> 4);
            fdf = (byte)((Msg_t2 & 0x00000020) >> 5);
            size = (ushort)((Msg_t2 & 0xFFFF0000) >> 16);
            if (size > 64)
            {
                size = 64;
            }
        }

        public UInt32 GetMsgMerge_s1()
        {
            MsgMerge_s1 = (uint)((id & 0x1FFFFFFF) | ((rtr & 0x01) << 29) | ((xtd & 0x01) << 30));
            return MsgMerge_s1;
        }

        public UInt32 GetMsgMerge_s2()
        {
            MsgMerge_s2 = (uint)((dlc & 0x0F) | ((brs & 0x01) << 4) | ((fdf & 0x01) << 5) | ((size & 0xFFFF) << 16));
            return MsgMerge_s2;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Same as MergeRule_CANMsg except that word 2 bits 8-15 carry stuff; bits 6-7 are ignored.
    /// </summary>
    public class MergeRule_CANFDMsg
    {
        public UInt32 id;
        public byte rtr;
        public byte xtd;
        public byte dlc;
        public byte brs;
        public byte fdf;
        public byte stuff;
        public UInt16 size;
        private UInt32 MsgMerge_s1;
        private UInt32 MsgMerge_s2;

        public MergeRule_CANFDMsg(UInt32 Msg_t1, UInt32 Msg_t2)
        {
            id = Msg_t1 & 0x1FFFFFFF;
            rtr = (byte)((Msg_t1 & 0x20000000) >> 29);
            xtd = (byte)((Msg_t1 & 0x40000000) >> 30);
            dlc = (byte)(Msg_t2 & 0x0000000F);
            brs = (byte)((Msg_t2 & 0x00000010) >> 4);
            fdf = (byte)((Msg_t2 & 0x00000020) >> 5);
            stuff = (byte)((Msg_t2 & 0x0000FF00) >> 8);
            size = (ushort)((Msg_t2 & 0xFFFF0000) >> 16);
            if (size > 64)
            {
                size = 64;
            }
        }

        public UInt32 GetMsgMerge_s1()
        {
            MsgMerge_s1 = (uint)((id & 0x1FFFFFFF) | ((rtr & 0x01) << 29) | ((xtd & 0x01) << 30));
            return MsgMerge_s1;
        }

        public UInt32 GetMsgMerge_s2()
        {
            // Example: dlc 15, fdf 1, stuff 0x55, size 64 packs to 0x0040552F.
            MsgMerge_s2 = (uint)((dlc & 0x0F) | ((brs & 0x01) << 4) | ((fdf & 0x01) << 5) | ((stuff & 0x0FF) << 8) | ((size & 0xFFFF) << 16));
            return MsgMerge_s2;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class CANRule_Merge
    {
        public MergeRule_CANMsg[] CANMsg_t;
        public MergeRule_CANFDMsg CANFDMsg_t;
        public byte CANMsgNum;

        /// <summary>
        /// With MsgNum 0 both message fields stay null. Otherwise both arguments must be non-null
        /// or Clone throws NullReferenceException.
        /// </summary>
        public CANRule_Merge(byte MsgNum, MergeRule_CANMsg[] CANMsg, MergeRule_CANFDMsg CANFDMsg)
        {
            CANMsgNum = MsgNum;
            if (CANMsgNum > 0)
            {
                // Array Clone makes a new array but keeps the same message objects, so later edits
                // to an element show through both.
                CANMsg_t = (MergeRule_CANMsg[])CANMsg.Clone();
                CANFDMsg_t = (MergeRule_CANFDMsg)CANFDMsg.Clone();
            }
        }

        public object Clone()
        {

            return this.MemberwiseClone();
        }
    }

    public class SplitRule_CANMsg
    {
        public UInt32 id;
        public byte rtr;
        public byte xtd;
        public byte dlc;
        public byte brs;
        public byte fdf;
        public UInt16 size;
        private UInt32 MsgSplit_s1;
        private UInt32 MsgSplit_s2;

        /// <summary>
        /// Same word layout as the merge CAN message: no enable field, and word 2 bits 6-15 are
        /// packed back as zero.
        /// </summary>
        public SplitRule_CANMsg(UInt32 Msg_t1, UInt32 Msg_t2)
        {
            id = Msg_t1 & 0x1FFFFFFF;
            rtr = (byte)((Msg_t1 & 0x20000000) >> 29);
            xtd = (byte)((Msg_t1 & 0x40000000) >> 30);
            dlc = (byte)(Msg_t2 & 0x0000000F);
            brs = (byte)((Msg_t2 & 0x00000010) >> 4);
            fdf = (byte)((Msg_t2 & 0x00000020) >> 5);
            size = (ushort)((Msg_t2 & 0xFFFF0000) >> 16);
            if (size > 64)
            {
                size = 64;
            }
        }

        public UInt32 GetMsgSplit_s1()
        {
            MsgSplit_s1 = (uint)((id & 0x1FFFFFFF) | ((rtr & 0x01) << 29) | ((xtd & 0x01) << 30));
            return MsgSplit_s1;
        }

        public UInt32 GetMsgSplit_s2()
        {
            MsgSplit_s2 = (uint)((dlc & 0x0F) | ((brs & 0x01) << 4) | ((fdf & 0x01) << 5) | ((size & 0xFFFF) << 16));
            return MsgSplit_s2;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }

    public class CANRule_Split
    {
        public SplitRule_CANMsg[] CANMsg_t;
        public SplitRule_CANMsg CANFDMsg_t;
        public byte CANMsgNum;

        /// <summary>
        /// Mirrors CANRule_Merge: with MsgNum 0 both fields stay null, and the array copy shares
        /// its element objects. The CAN FD message uses the same SplitRule_CANMsg type.
        /// </summary>
        public CANRule_Split(byte MsgNum, SplitRule_CANMsg[] CANMsg, SplitRule_CANMsg CANFDMsg)
        {
            CANMsgNum = MsgNum;
            if (CANMsgNum > 0)
            {
                CANMsg_t = (SplitRule_CANMsg[])CANMsg.Clone();
                CANFDMsg_t = (SplitRule_CANMsg)CANFDMsg.Clone();
            }
        }

        public object Clone()
        {

            return this.MemberwiseClone();
        }
    }

    public class CANFilterListFrame
    {
        public string str_canid_start;
        public string str_canid_end;
        public UInt32 CANID_Start;
        public UInt32 CANID_End;

        /// <summary>
        /// Each range is kept both as text and as numbers, and the constructor sets both forms to
        /// zero.
        /// </summary>
        public CANFilterListFrame()
        {
            str_canid_start = "0";
            str_canid_end = "0";
            CANID_Start = 0;
            CANID_End = 0;
        }

        public object Clone()
        {

            return this.MemberwiseClone();
        }
    }
}
