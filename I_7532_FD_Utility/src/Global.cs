namespace I_7532_FD_Utility
{
    public class Global
    {
        public const ushort Product_ID = 0x20E;
        public const string Product_Name = "I-7532-FD";

        public const ushort CANRuleMaxNum_Map = 32;
        public const ushort CANRuleMaxNum_Merge = 32;
        public const ushort CANRuleMaxNum_Split = 32;
        public const ushort CANFilterMaxNum_STD = 128;
        public const ushort CANFilterMaxNum_EXT = 64;

        /// <summary>
        /// Maps a 4-bit CAN FD DLC code to its payload byte count; codes 0 to 8 are literal, 9
        /// gives 12 and 15 gives 64.
        /// </summary>
        public static byte[] CANFD_DLC2DBN = new byte[16] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 12, 16, 20, 24, 32, 48, 64 };
    }

    /// <summary>
    /// Stored in the map, merge and split enable modes; the pages test the Enable bit.
    /// </summary>
    public enum CANRuleEnableMode
    {
        Disable = 0,
        Enable = 1,
    }
}
