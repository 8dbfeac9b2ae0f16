/*
 * Writes a known configuration into a unit through the driver and reads a unit's stored
 * configuration back as text, so tests can compare the device's state before and after the program
 * acts. Preset gives each of the two ports distinct values. Snapshot reads the same groups port by
 * port: operating mode, baud rates, filters, forwarding, and map, merge and split rules, one text
 * line per group.
 */
using System;
using System.Text;
using Driver = I7532FD_Net.I7532FD;

namespace I7532FD.Tests
{
    /// <summary>
    /// A unit's own state, set and read through the driver as the device holds it.
    /// </summary>
    public static class Unit
    {
        /// <summary>
        /// Product ID passed to every open of the device here.
        /// </summary>
        public const ushort PID = 0x20E;

        /// <summary>
        /// Any nonzero driver return code stops the helper, with that code in the message.
        /// </summary>
        static void Check(int ret) { if (ret != 0) throw new InvalidOperationException("driver call failed: " + ret); }

        /// <summary>Gives both ports settings, filters and one map, merge and split rule each.</summary>
        public static void Preset(uint bid)
        {
            Ui.Device(PID, bid, h =>
            {
                // Most values are derived from the port number so the two ports can be told apart
                // in a snapshot. Port 1 gets mode 0, 250000, 1000000 and 7001; port 2 gets mode 1,
                // 500000, 2000000 and 7002.
                for (byte port = 1; port <= 2; port++)
                {
                    Check(Driver.CANFD_SetCANOPMode(h, port, (ushort)(port - 1), 1));
                    Check(Driver.CANFD_SetCANADBaudRate(h, port, 250000u * port, 1000000u * port, (ushort)(7000 + port), 7500));
                    Check(Driver.CANFD_SetCANGlobalFilter(h, port, 1, (byte)(port - 1)));
                    // Two standard-ID entries, and one extended-ID entry that is 0x10001 on port 1
                    // and 0x10002 on port 2.
                    Check(Driver.CANFD_SetCANSTDIDFilter(h, port, 2, new ushort[] { 0x100, 0x200 }, new ushort[] { 0x1FF, 0x2FF }));
                    Check(Driver.CANFD_SetCANEXTIDFilter(h, port, 1, new uint[] { 0x10000u + port }, new uint[] { 0x1FFFFFFF }));
                    Check(Driver.CANFD_SetCANForwardRule(h, port, 1, 0, 1, 1, 9, 0x55));

                    uint[] s1 = new uint[32], s2 = new uint[32];
                    // The second word packs values at bits 0, 6 and 16: 3 | 0x7F<<6 | 3<<16 gives
                    // 0x31FC3, and the rule at index 1 below gives 0x31E43. The first word is
                    // 0x124 on port 1 and 0x125 on port 2.
                    s1[0] = 0x123u + port; s2[0] = 3 | (0x7Fu << 6) | (3u << 16);
                    Check(Driver.CANFD_SetCANMapRule_Format(h, port, 0, s1, s2));
                    s1[0] = 0x40000456u; s2[0] = 3 | (0x79u << 6) | (3u << 16);
                    Check(Driver.CANFD_SetCANMapRule_Format(h, port, 1, s1, s2));
                    byte[] data = new byte[256];
                    data[0] = 0xAA; data[1] = 0xBB; data[2] = 0xCC;
                    // The same 256-byte buffer, with its first three bytes set, is written for
                    // both map indices.
                    Check(Driver.CANFD_SetCANMapRule_Data(h, port, 0, 0, data));
                    Check(Driver.CANFD_SetCANMapRule_Data(h, port, 1, 0, data));
                    Check(Driver.CANFD_SetCANMapRule_Mode(h, port, 1, 1));

                    byte[] num = new byte[32];
                    // num[0] = 2 goes with the two entries filled into c1 and c2 below.
                    num[0] = 2;
                    uint[] fd1 = new uint[32], fd2 = new uint[32], c1 = new uint[32], c2 = new uint[32];
                    // fd2[0] is 9 + 16 + 32 + 0xCC00 + 0xC0000 = 0xCCC39 for the merge rule.
                    fd1[0] = 0x300; fd2[0] = 9 | (1u << 4) | (1u << 5) | (0xCCu << 8) | (12u << 16);
                    c1[0] = 0x10; c2[0] = 4 | (4u << 16);
                    c1[1] = 0x11; c2[1] = 8 | (8u << 16);
                    Check(Driver.CANFD_SetCANMergeRule_CANNum(h, port, num));
                    Check(Driver.CANFD_SetCANMergeRule_CANFDFormat(h, port, fd1, fd2));
                    Check(Driver.CANFD_SetCANMergeRule_CANFormat(h, port, 0, c1, c2));
                    Check(Driver.CANFD_SetCANMergeRule_Mode(h, port, 1, 1));
                    // fd2 is overwritten only after the merge calls have used it. The split rule
                    // therefore gets 10 + 32 + 0x100000 = 0x10002A, while sharing fd1, num, c1 and
                    // c2 with the merge rule.
                    fd2[0] = 10 | (1u << 5) | (16u << 16);
                    Check(Driver.CANFD_SetCANSplitRule_CANNum(h, port, num));
                    Check(Driver.CANFD_SetCANSplitRule_CANFDFormat(h, port, fd1, fd2));
                    Check(Driver.CANFD_SetCANSplitRule_CANFormat(h, port, 0, c1, c2));
                    Check(Driver.CANFD_SetCANSplitRule_Mode(h, port, 0, 1));
                }
            });
        }

        /// <summary>Everything the program reads from a unit, as text.</summary>
        public static string Snapshot(uint bid)
        {
            StringBuilder sb = new StringBuilder();
            Ui.Device(PID, bid, h =>
            {
                for (byte port = 1; port <= 2; port++)
                {
                    // The out variables are reused across calls; each Get fills them again before
                    // they are formatted.
                    ushort a, b, c, d; uint e, f; byte g, i, j, k, l, m;
                    Check(Driver.CANFD_GetCANOPMode(h, port, out a, out b));
                    sb.AppendFormat("op {0} {1}\n", a, b);
                    Check(Driver.CANFD_GetCANADBaudRate(h, port, out e, out f, out c, out d));
                    sb.AppendFormat("baud {0} {1} {2} {3}\n", e, f, c, d);
                    Check(Driver.CANFD_GetCANGlobalFilter(h, port, out g, out i, out a, out b));
                    sb.AppendFormat("filter {0} {1} {2} {3}\n", g, i, a, b);
                    // Buffers are sized 128 for standard IDs, 64 for extended IDs, 32 for rule
                    // words and 256 for data. Join writes every element, zeros included, so the
                    // text covers the whole buffer.
                    ushort[] std1 = new ushort[128], std2 = new ushort[128];
                    uint[] ext1 = new uint[64], ext2 = new uint[64];
                    Check(Driver.CANFD_GetCANSTDIDFilter(h, port, std1, std2));
                    Check(Driver.CANFD_GetCANEXTIDFilter(h, port, ext1, ext2));
                    sb.AppendFormat("ids {0} {1} {2} {3}\n", Join(std1), Join(std2), Join(ext1), Join(ext2));
                    Check(Driver.CANFD_GetCANForwardRule(h, port, out g, out i, out j, out k, out l, out m));
                    sb.AppendFormat("forward {0} {1} {2} {3} {4} {5}\n", g, i, j, k, l, m);
                    // s1 to t2 are reused by the map, merge and split reads further down.
                    uint[] s1 = new uint[32], s2 = new uint[32], t1 = new uint[32], t2 = new uint[32];
                    byte[] src = new byte[256], dest = new byte[256], num = new byte[32];
                    Check(Driver.CANFD_GetCANMapRule_Mode(h, port, out a, out b));
                    Check(Driver.CANFD_GetCANMapRule_Format(h, port, 0, s1, s2));
                    Check(Driver.CANFD_GetCANMapRule_Format(h, port, 1, t1, t2));
                    // Data of map index 0 goes to src and data of index 1 to dest, matching
                    // Preset's two writes.
                    Check(Driver.CANFD_GetCANMapRule_Data(h, port, 0, 0, src));
                    Check(Driver.CANFD_GetCANMapRule_Data(h, port, 1, 0, dest));
                    sb.AppendFormat("map {0} {1} {2} {3} {4} {5} {6} {7}\n", a, b, Join(s1), Join(s2), Join(t1), Join(t2), Join(src), Join(dest));
                    Check(Driver.CANFD_GetCANMergeRule_Mode(h, port, out a, out b));
                    Check(Driver.CANFD_GetCANMergeRule_CANNum(h, port, num));
                    Check(Driver.CANFD_GetCANMergeRule_CANFDFormat(h, port, s1, s2));
                    Check(Driver.CANFD_GetCANMergeRule_CANFormat(h, port, 0, t1, t2));
                    sb.AppendFormat("merge {0} {1} {2} {3} {4} {5} {6}\n", a, b, Join(num), Join(s1), Join(s2), Join(t1), Join(t2));
                    Check(Driver.CANFD_GetCANSplitRule_Mode(h, port, out a, out b));
                    Check(Driver.CANFD_GetCANSplitRule_CANNum(h, port, num));
                    Check(Driver.CANFD_GetCANSplitRule_CANFDFormat(h, port, s1, s2));
                    Check(Driver.CANFD_GetCANSplitRule_CANFormat(h, port, 0, t1, t2));
                    sb.AppendFormat("split {0} {1} {2} {3} {4} {5} {6}\n", a, b, Join(num), Join(s1), Join(s2), Join(t1), Join(t2));
                }
            });
            return sb.ToString();
        }

        /// <summary>
        /// Comma-separates every element in array order.
        /// </summary>
        static string Join<T>(T[] values) { return string.Join(",", values); }
    }
}
