/*
 * Drives MainForm's Basic page through the Ui helper against units described by the string given
 * to Ui.Run. Its comma-separated entries begin with a product code and a board ID; only 20E
 * entries are listed, with the ID shown in hex. Each test clicks buttons and checks the last
 * logged message, the form's CANParam objects, or Unit.Snapshot, the settings a unit holds.
 * Setting I7532FD_UNITS mid-test changes which units Refresh and Config device find. ui.Then hands
 * the next dialog that a click opens, such as a file chooser, to the given action.
 */
using System;
using System.IO;
using System.Windows.Forms;
using I_7532_FD_Utility;
using Xunit;

namespace I7532FD.Tests
{
    /// <summary>The Basic page: listing the units, device info, read, write, file.</summary>
    public class DeviceTests
    {
        /// <summary>
        /// Each call gives a fresh GUID-based name in the temp folder, so no two tests share a
        /// file.
        /// </summary>
        static string TempFile() { return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml"); }

        [Fact]
        public void StartListsEachUnitWithItsBoardIdInHex()
        {
            Ui.Run("20E:1A2B:66:12A4,20E:C0DE:65:1", ui =>
            {
                ComboBox list = ui.Get<ComboBox>("cboModuleName");
                // Each listed unit reads I-7532-FD followed by its board ID in brackets, in the
                // order given, and the first one is selected.
                Assert.Equal(new object[] { "I-7532-FD (1A2B)", "I-7532-FD (C0DE)" }, new object[] { list.Items[0], list.Items[1] });
                Assert.Equal(0, list.SelectedIndex);
                Assert.True(ui.Get<Button>("btnGetDeviceConfig").Enabled);
            });
        }

        [Fact]
        public void RefreshListsOnlyThisModelAndDisablesTheDeviceButtonsWithoutUnits()
        {
            // 20D is another model, so only the 20E unit is listed.
            Ui.Run("20D:41,20E:42", ui =>
            {
                ComboBox list = ui.Get<ComboBox>("cboModuleName");
                Assert.Equal(new object[] { "I-7532-FD (42)" }, new object[] { list.Items[0] });
                Assert.Single(list.Items);

                // With only the other model present, the list empties and both device buttons turn
                // off; listing a 20E unit again turns Get device config back on.
                Environment.SetEnvironmentVariable("I7532FD_UNITS", "20D:41");
                ui.Click("btnRefresh");
                Assert.Empty(list.Items);
                Assert.False(ui.Get<Button>("btnGetDeviceInfo").Enabled);
                Assert.False(ui.Get<Button>("btnGetDeviceConfig").Enabled);

                Environment.SetEnvironmentVariable("I7532FD_UNITS", "20E:43");
                ui.Click("btnRefresh");
                Assert.Equal("I-7532-FD (43)", list.Items[0]);
                Assert.True(ui.Get<Button>("btnGetDeviceConfig").Enabled);
            });
        }

        [Fact]
        public void DeviceInfoShowsTheListedUnitsFirmwareAndRotarySwitch()
        {
            // The other model comes first in the driver's list; its values must not show.
            Ui.Run("20D:51:50:FFFF,20E:52:66:12A4", ui =>
            {
                // The third and fourth fields of the 20E entry, 66 and 12A4, are expected to read
                // v1.02 and 1-2-A-4.
                ui.Click("btnGetDeviceInfo");
                Assert.Equal("v1.02", ui.Text("txtFWVer"));
                Assert.Equal("1-2-A-4", ui.Text("txtRSW"));
            });
        }

        [Fact]
        public void GetDeviceConfigReadsBothPortsAndEnablesSaveAndConfig()
        {
            Ui.Run("20E:61", ui =>
            {
                // Preset loads stored settings into unit 0x61, and the values asserted below come
                // from that preset.
                Unit.Preset(0x61);
                ui.Click("btnGetDeviceConfig");
                Assert.Equal("Get device config. OK", Ui.LastOf(ui.Messages));
                CANParam p1 = ui.Main.CAN1Param, p2 = ui.Main.CAN2Param;
                // Bit rates are stored in bit/s and sample points in hundredths of a percent: the
                // CAN page shows 250000 as 250.000 and 7001 as 70.01.
                Assert.Equal(new object[] { (byte)0, (byte)1, 250000u, 1000000u, (ushort)7001 }, new object[] { p1.OPMode, p1.ISOMode, p1.Baud_ArbitP, p1.Baud_DataP, p1.Baud_Arbit_SP });
                Assert.Equal(new object[] { (byte)1, 500000u, (ushort)7002 }, new object[] { p2.OPMode, p2.Baud_ArbitP, p2.Baud_Arbit_SP });
                // Filter start IDs are kept as hex text, with three digits for standard frames and
                // eight for extended frames.
                Assert.Equal("200", p2.CANFilter.arrSTDFrame[1].str_canid_start);
                Assert.Equal("00010002", p2.CANFilter.arrEXTFrame[0].str_canid_start);
                Assert.Equal(9, p1.CANRule.Forward.dlc);
                Assert.Equal("AA-BB-CC", p1.CANRule.arrMap[0].CANMsg_Src.strdata);
                Assert.Equal(0x11u, p2.CANRule.arrMerge[0].CANMsg_t[1].id);
                Assert.Equal(16, p2.CANRule.arrSplit[0].CANFDMsg_t.size);
                Assert.True(ui.Get<Button>("btnSaveConfigToFile").Enabled);
                Assert.True(ui.Get<Button>("btnConfigDevice").Enabled);

                ui.Tab(1);
                Assert.Equal("250.000", ui.Text("txtP1Arbitration"));
                Assert.Equal("70.01", ui.Text("txtP1ArbitrationSP"));
            });
        }

        [Fact]
        public void ConfigDeviceWritesBothPortsAsTheyWereRead()
        {
            Ui.Run("20E:71,20E:72", ui =>
            {
                // Reads unit 0x71, then selects the second listed unit, 0x72, and writes to it;
                // equal snapshots show that the write reproduced what was read.
                Unit.Preset(0x71);
                ui.Click("btnGetDeviceConfig");
                ui.Pick("cboModuleName", 1);
                ui.Click("btnConfigDevice");
                Assert.Equal("Config. device OK", Ui.LastOf(ui.Messages));
                Assert.Equal(Unit.Snapshot(0x71), Unit.Snapshot(0x72));
            });
        }

        [Fact]
        public void ConfigDeviceStopsWithTheErrorWhenTheUnitIsNoLongerListed()
        {
            Ui.Run("20E:81", ui =>
            {
                // The baud rate is changed after a read, and then the unit is dropped from the
                // list, so the write cannot open it.
                ui.Click("btnGetDeviceConfig");
                ui.Main.CAN1Param.Baud_ArbitP = 125000;
                Environment.SetEnvironmentVariable("I7532FD_UNITS", "20E:82");
                ui.Click("btnConfigDevice");
                Assert.Equal("CANFD_OpenDevice error. iRet=1", Ui.LastOf(ui.Messages));
                // With the unit listed again, its snapshot still shows 500000 rather than the
                // 125000 that failed to write.
                Environment.SetEnvironmentVariable("I7532FD_UNITS", "20E:81");
                Assert.Contains("baud 500000 ", Unit.Snapshot(0x81));
            });
        }

        [Fact]
        public void SaveThenLoadGivesTheSameConfiguration()
        {
            // The first run saves a unit's read settings. The second run, with no units, loads
            // that file and saves it again, and identical file text shows that the load and save
            // changed nothing.
            string first = TempFile(), second = TempFile();
            Ui.Run("20E:91", ui =>
            {
                Unit.Preset(0x91);
                ui.Click("btnGetDeviceConfig");
                ui.Then(f => Ui.ChooseFile(f, first));
                ui.Click("btnSaveConfigToFile");
                Assert.Equal(string.Format("Save data into {0} successfully.", first), Ui.LastOf(ui.Messages));
            });
            Ui.Run("", ui =>
            {
                ui.Then(f => Ui.ChooseFile(f, first));
                ui.Click("btnLoadConfigFromFile");
                Assert.Equal("Load config. from file OK", Ui.LastOf(ui.Messages));
                Assert.Equal(500000u, ui.Main.CAN2Param.Baud_ArbitP);
                // With no unit listed, loading a file does not enable Config device.
                Assert.False(ui.Get<Button>("btnConfigDevice").Enabled);
                ui.Then(f => Ui.ChooseFile(f, second));
                ui.Click("btnSaveConfigToFile");
            });
            Assert.Equal(File.ReadAllText(first), File.ReadAllText(second));
        }

        [Fact]
        public void LoadRefusesAFileOfAnotherDeviceAndDisablesSaveAndConfig()
        {
            string file = TempFile();
            // A file naming another device in Device_Name must be refused.
            File.WriteAllText(file, "<Configuration><Device_Name>I-7530</Device_Name></Configuration>");
            Ui.Run("20E:A1", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Then(f => Ui.ChooseFile(f, file));
                ui.Click("btnLoadConfigFromFile");
                // The refusal also turns off Save and Config, which the earlier read had turned
                // on.
                Assert.Equal("Invalid file format.", Ui.LastOf(ui.Messages));
                Assert.False(ui.Get<Button>("btnSaveConfigToFile").Enabled);
                Assert.False(ui.Get<Button>("btnConfigDevice").Enabled);
            });
        }
    }
}
