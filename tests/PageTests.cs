/*
 * Drives MainForm's settings tabs and the dialogs they open: CAN ports on tab 1, ID filters on tab
 * 2, mapping on 3, merging on 4 and splitting on 5. It then writes to the unit through the Basic
 * page and checks the text lines Unit.Snapshot returns. Dialog steps are queued with ui.Then
 * before the click that opens the dialog, and nested dialogs, such as a merge rule's CAN messages,
 * take the following queued steps in the order they open. Without a preset, a unit reads with 500
 * kbit/s arbitration, 2000 kbit/s data, an 80.00 data sample point and a CAN FD controller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using I_7532_FD_Utility;
using Xunit;
using Driver = I7532FD_Net.I7532FD;

namespace I7532FD.Tests
{
    /// <summary>The settings pages and their dialogs, each ending at the unit through Config device.</summary>
    public class PageTests
    {
        /// <summary>
        /// Reads one cell as text, looked up by a column name such as ID(hex).
        /// </summary>
        static string Cell(DataTable t, int row, string column) { return t.Rows[row][column].ToString(); }

        /// <summary>
        /// Config device sits on the Basic page, tab 0, so each test returns there to write the
        /// unit and expects the success message.
        /// </summary>
        static void ConfigDevice(Ui ui)
        {
            ui.Tab(0);
            ui.Click("btnConfigDevice");
            Assert.Equal("Config. device OK", Ui.LastOf(ui.Messages));
        }

        [Fact]
        public void CanPageShowsThePortsAndConfirmStoresThemInDeviceUnits()
        {
            Ui.Run("20E:B1", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Tab(1);
                // An unpreset unit shows its arbitration rate in kbit/s with three decimals and
                // its sample points with two.
                Assert.Equal("500.000", ui.Text("txtP1Arbitration"));
                Assert.Equal("80.00", ui.Text("txtP2DataPhaseSP"));
                Assert.Equal("CAN FD", ui.Text("cboCAN1Controller"));

                // Raise calls the text box's key handler directly; a letter such as k is swallowed
                // and a digit passes.
                KeyPressEventArgs letter = new KeyPressEventArgs('k'), digit = new KeyPressEventArgs('5');
                Ui.Raise(ui.Get<TextBox>("txtP1Arbitration"), "OnKeyPress", letter);
                Ui.Raise(ui.Get<TextBox>("txtP1Arbitration"), "OnKeyPress", digit);
                Assert.True(letter.Handled);
                Assert.False(digit.Handled);

                // Controller index 0 stores OPMode 0, 125 kbit/s stores 125000, and 87.5 percent
                // stores 8750.
                ui.Pick("cboCAN2Controller", 0);
                ui.Set("txtP2Arbitration", "125");
                ui.Set("txtP2ArbitrationSP", "87.5");
                ui.Click("btnCANConfirm");
                Assert.Equal("Set CAN basic settings successfully.", Ui.LastOf(ui.Messages));
                Assert.Equal(new object[] { (byte)0, 125000u, (ushort)8750 }, new object[] { ui.Main.CAN2Param.OPMode, ui.Main.CAN2Param.Baud_ArbitP, ui.Main.CAN2Param.Baud_Arbit_SP });

                ConfigDevice(ui);
                // The baud line lists the second port's arbitration rate, data rate, arbitration
                // sample point and data sample point: 125000, the unchanged 2000000, 8750 and
                // 8000.
                Assert.Contains("op 0 1\nbaud 125000 2000000 8750 8000\n", Unit.Snapshot(0xB1));
            });
        }

        [Fact]
        public void CanPageRefusesABitRateOutOfRange()
        {
            Ui.Run("20E:B2", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Tab(1);
                // 50 kbit/s is refused for the data phase, so the stored data rate stays at
                // 2000000.
                ui.Set("txtP1DataPhase", "50");
                ui.Click("btnCANConfirm");
                Assert.Equal("CAN1 arbitration or data phase parameter error.", Ui.LastOf(ui.Messages));
                Assert.Equal(2000000u, ui.Main.CAN1Param.Baud_DataP);
            });
        }

        [Fact]
        public void ForwardingRuleShowsEachPortsRuleAndStoresItOnConfirm()
        {
            Ui.Run("20E:C1", ui =>
            {
                // The preset gives port 1 a forwarding rule, which the dialog shows as target
                // index 1, DLC text 12 and stuff byte 55.
                Unit.Preset(0xC1);
                ui.Click("btnGetDeviceConfig");
                ui.Tab(1);
                ui.Then(f =>
                {
                    Assert.Equal(1, Ui.Get<ComboBox>(f, "cboRxCANTo1").SelectedIndex);
                    Assert.Equal("12", Ui.Get<ComboBox>(f, "cboRxCAN1_DLC").Text);
                    Assert.Equal("55", Ui.Get<TextBox>(f, "txtRxCAN1_StuffByte").Text);
                    // The dialog then edits port 2's rule: targets 0 and 1, DLC index 15, stuff
                    // byte AA and no bit-rate switch.
                    Ui.Pick(f, "cboRxCANTo2", 0);
                    Ui.Pick(f, "cboRxCANFDTo2", 1);
                    Ui.Pick(f, "cboRxCAN2_DLC", 15);
                    Ui.Set(f, "txtRxCAN2_StuffByte", "AA");
                    Ui.Tick(f, "chkRxCAN2_BRS", false);
                    Ui.Click(f, "btnCANForwardConfirm");
                });
                ui.Click("btnForwardSetting");
                Assert.Equal("Set advanced forwarding rules successfully.", Ui.LastOf(ui.Messages));
                CANRule_Forward rule = ui.Main.CAN2Param.CANRule.Forward;
                // DLC code 15 gives a 64-byte size, the CAN FD maximum, and AA is stored as 0xAA.
                Assert.Equal(new object[] { 0, 1, 0, 15, 0xAA, 64 }, new object[] { (int)rule.RxCANTo, (int)rule.RxCANFDTo, (int)rule.brs, (int)rule.dlc, (int)rule.stuffbyte, (int)rule.size });

                ConfigDevice(ui);
                // On the unit's forward line, AA appears as 170.
                Assert.Contains("forward 0 1 0 1 15 170\n", Unit.Snapshot(0xC1));
            });
        }

        [Fact]
        public void FilterPageAddsDeletesAndClearsRangesPerPort()
        {
            Ui.Run("20E:D1", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Tab(2);
                // Port index 1 is the second port, and the confirm below stores its settings in
                // CAN2Param.
                ui.Pick("cboCANFilterPort", 1);
                // The ranges are added out of order, and the table lists them by start ID: 010,
                // 100, 300.
                foreach (string[] range in new[] { new[] { "300", "3FF" }, new[] { "010", "020" }, new[] { "100", "1FF" } })
                {
                    ui.Set("txtStartSTDID", range[0]);
                    ui.Set("txtEndSTDID", range[1]);
                    ui.Click("btnAddSTDID");
                }
                DataTable std = (DataTable)ui.Get<DataGridView>("dgvSTDCANID").DataSource;
                Assert.Equal(new object[] { "010", "100", "300" }, new object[] { Cell(std, 0, "From CAN ID(hex)"), Cell(std, 1, "From CAN ID(hex)"), Cell(std, 2, "From CAN ID(hex)") });
                // Delete, without clicking the grid, takes the range just added.
                ui.Click("btnDelSTDID");
                // After the delete, 010 and 300 remain, which is why arrSTDFrame[1] starts at
                // 0x300 below. Tab 1 of the ID list holds the extended ranges.
                ui.Get<TabControl>("tabctlCANIDlist").SelectedIndex = 1;
                ui.Set("txtStartEXTID", "00001000");
                ui.Set("txtEndEXTID", "00002000");
                ui.Click("btnAddEXTID");
                // The ticked chkRejectEXT is stored as RejectRFE 1.
                Ui.Tick(ui.Main, "chkRejectEXT", true);
                ui.Click("btnCANFilterConfirm");
                Assert.Equal("Set CAN2 filter settings successfully.", Ui.LastOf(ui.Messages));
                CANFilter filter = ui.Main.CAN2Param.CANFilter;
                Assert.Equal(new object[] { 2, 1, 1, 0x300u, 0x1000u }, new object[] { (int)filter.STDFIDNum, (int)filter.EXTFIDNum, (int)filter.RejectRFE, filter.arrSTDFrame[1].CANID_Start, filter.arrEXTFrame[0].CANID_Start });

                // Each port has its own range table, so port 0 shows none.
                ui.Pick("cboCANFilterPort", 0);
                Assert.Empty(((DataTable)ui.Get<DataGridView>("dgvSTDCANID").DataSource).Rows);
                ConfigDevice(ui);
                // The ids line gives the range starts in decimal: 010 hex is 16 and 300 hex is
                // 768.
                Assert.Contains("filter 0 1 2 1\nids 16,768,0", Unit.Snapshot(0xD1));

                ui.Tab(2);
                ui.Pick("cboCANFilterPort", 1);
                ui.Get<TabControl>("tabctlCANIDlist").SelectedIndex = 0;
                // Clear empties the selected port's standard table.
                ui.Click("btnClearSTDID");
                Assert.Empty(((DataTable)ui.Get<DataGridView>("dgvSTDCANID").DataSource).Rows);
            });
        }

        [Fact]
        public void FilterRangeIsCorrectedOnLeaveAndAListedRangeIsNotAddedAgain()
        {
            Ui.Run("20E:D2", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Tab(2);
                TextBox start = ui.Get<TextBox>("txtStartSTDID"), end = ui.Get<TextBox>("txtEndSTDID");
                // Drops reports whether the box discards a comma keystroke.
                Assert.True(Ui.Drops(ui.Main, "txtStartSTDID", ','));
                // When the box is left, a start above 7FF is clamped to 7FF.
                ui.Set("txtStartSTDID", "800");
                Ui.Raise(start, "OnLeave", EventArgs.Empty);
                Assert.Equal("7FF", start.Text);
                // Leaving a start of 5 that lies above an end of 4 moves the end up to 7FF and
                // pads the start to 005. Leaving an end of 3 that lies below the start of 5 moves
                // the start down to 000.
                ui.Set("txtStartSTDID", "5");
                ui.Set("txtEndSTDID", "4");
                Ui.Raise(start, "OnLeave", EventArgs.Empty);
                Assert.Equal(new[] { "005", "7FF" }, new[] { start.Text, end.Text });
                ui.Set("txtEndSTDID", "3");
                Ui.Raise(end, "OnLeave", EventArgs.Empty);
                Assert.Equal(new[] { "000", "003" }, new[] { start.Text, end.Text });
                // An emptied box counts as 0 when it is left.
                ui.Set("txtEndSTDID", "");
                Ui.Raise(end, "OnLeave", EventArgs.Empty);
                Assert.Equal(new[] { "000", "000" }, new[] { start.Text, end.Text });
                ui.Set("txtEndSTDID", "3");

                // Adding the same range twice leaves a single row.
                ui.Click("btnAddSTDID");
                ui.Click("btnAddSTDID");
                Assert.Single(((DataTable)ui.Get<DataGridView>("dgvSTDCANID").DataSource).Rows);
            });
        }

        /// <summary>
        /// Fills MapConfig's source and destination IDs and whether the source ID must match, then
        /// confirms.
        /// </summary>
        static void MapRule(Ui ui, string src, string dest, bool matchSrcId)
        {
            ui.Then(f =>
            {
                Ui.Set(f, "txtSrcCANID", src);
                Ui.Set(f, "txtDestCANID", dest);
                Ui.Tick(f, "chkSrcCANID", matchSrcId);
                Ui.Click(f, "btnCANMapConfirm");
            });
        }

        [Fact]
        public void MapPageEditsTheRulesOfEachPortThroughMapConfig()
        {
            Ui.Run("20E:E1", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Tab(3);
                // Adds rules 5 > 6 and 7 > 8 to port 0; the ID(hex) cell shows the source and
                // destination joined by >.
                MapRule(ui, "5", "6", true);
                ui.Click("btnCANAdd_Map");
                MapRule(ui, "7", "8", true);
                ui.Click("btnCANAdd_Map");
                // Modify opens MapConfig on the selected row, with the source ID padded to 005 and
                // the ID and data boxes dropping commas. Only the destination changes, to 9.
                Ui.Select(ui.Main, "dgvCANRule_Map", 0);
                ui.Then(f =>
                {
                    Assert.Equal("005", Ui.Get<TextBox>(f, "txtSrcCANID").Text);
                    Assert.True(Ui.Drops(f, "txtSrcCANID", ',') && Ui.Drops(f, "txtSrcCANData", ','));
                    Ui.Set(f, "txtDestCANID", "9");
                    Ui.Click(f, "btnCANMapConfirm");
                });
                ui.Click("btnCANModify_Map");
                DataTable rules = ui.Main.dt_CANMapRule;
                Assert.Equal(new[] { "5 > 9", "7 > 8" }, new[] { Cell(rules, 0, "ID(hex)"), Cell(rules, 1, "ID(hex)") });

                // Down swaps the first rule with the second and renumbers the No column, so 7 > 8
                // becomes 0 and 5 > 9 becomes 1.
                Ui.Select(ui.Main, "dgvCANRule_Map", 0);
                ui.Click("btnDown_Map");
                rules = ui.Main.dt_CANMapRule;
                Assert.Equal(new[] { "0", "7 > 8", "1", "5 > 9" }, new[] { Cell(rules, 0, "No"), Cell(rules, 0, "ID(hex)"), Cell(rules, 1, "No"), Cell(rules, 1, "ID(hex)") });
                // Up right after Down, without clicking the grid, moves the same rule back.
                ui.Click("btnUp_Map");
                Assert.Equal("5 > 9", Cell(ui.Main.dt_CANMapRule, 0, "ID(hex)"));
                // Deleting 7 > 8 leaves one rule, which is enabled and stored for CAN1 with
                // Map_Number 1, source 5 and destination 9.
                Ui.Select(ui.Main, "dgvCANRule_Map", 1);
                ui.Click("btnCANDelete_Map");
                Ui.Tick(ui.Main, "chkCANEnable_Map", true);
                ui.Click("btnCANConfirm_Map");
                Assert.Equal("Set CAN1 mapping rules successfully.", Ui.LastOf(ui.Messages));
                Assert.Equal(new object[] { 1, 1, 5u, 9u }, new object[] { (int)ui.Main.CAN1Param.CANRule.Map_EnableMode, (int)ui.Main.CAN1Param.CANRule.Map_Number,
                    ui.Main.CAN1Param.CANRule.arrMap[0].CANMsg_Src.id, ui.Main.CAN1Param.CANRule.arrMap[0].CANMsg_Dest.id });

                // Switching to port 1 shows its own empty table with mapping off; switching back
                // rebuilds port 0's stored rule.
                ui.Pick("cboCANPort_Map", 1);
                Assert.Empty(ui.Main.dt_CANMapRule.Rows);
                Assert.False(ui.Get<CheckBox>("chkCANEnable_Map").Checked);
                ui.Pick("cboCANPort_Map", 0);
                Assert.Equal("5 > 9", Cell(ui.Main.dt_CANMapRule, 0, "ID(hex)"));

                ConfigDevice(ui);
                // The map line starts with the enable mode, the rule count and the first rule's
                // source ID, 5.
                Assert.Contains("map 1 1 5,0,", Unit.Snapshot(0xE1));
                ui.Tab(3);
                // Clear empties the table shown for the current port.
                ui.Click("btnCANClear_Map");
                Assert.Empty(ui.Main.dt_CANMapRule.Rows);
            });
        }

        [Fact]
        public void MapTableShowsTheFieldsMapConfigMarksToMatch()
        {
            Ui.Run("20E:E2", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Tab(3);
                // With the source ID left unmatched, the ID cell shows * for the source, and the
                // type and format cells show 0 > 0.
                MapRule(ui, "5", "6", false);
                ui.Click("btnCANAdd_Map");
                foreach (int pass in new[] { 0, 1 })
                {
                    DataTable rules = ui.Main.dt_CANMapRule;
                    Assert.Equal(new[] { "0 > 0", "0 > 0", "0 > 0", "* > 6" },
                        new[] { Cell(rules, 0, "C_Type"), Cell(rules, 0, "F_Type"), Cell(rules, 0, "Format"), Cell(rules, 0, "ID(hex)") });
                    // The second pass shows the rule as the page builds it from the port's settings.
                    ui.Click("btnCANConfirm_Map");
                    // Switching ports away and back rebuilds the table from the stored rule, which
                    // must read the same.
                    ui.Pick("cboCANPort_Map", 1);
                    ui.Pick("cboCANPort_Map", 0);
                }
            });
        }

        [Fact]
        public void RuleAddIsRefusedAtThirtyTwoRules()
        {
            Ui.Run("20E:E3", ui =>
            {
                // Ui.Device calls the driver directly on unit 0xE3 before the read, with 32 as the
                // last argument, after which the page shows 32 rules.
                Ui.Device(Unit.PID, 0xE3, h => Driver.CANFD_SetCANMapRule_Mode(h, 1, 0, 32));
                ui.Click("btnGetDeviceConfig");
                ui.Tab(3);
                Assert.Equal(32, ui.Get<DataGridView>("dgvCANRule_Map").Rows.Count);
                ui.Click("btnCANAdd_Map");
                Assert.Equal("Maximum support 32 CAN mapping rules", Ui.LastOf(ui.Messages));
            });
        }

        /// <summary>
        /// Answers one dialog built of txtCAN_ID, cboCAN_DL and btnConfirm. It checks that the ID
        /// box drops commas, sets the hex ID, picks the data-length index, which equals the byte
        /// count 0 to 8, and confirms.
        /// </summary>
        static void CanMessage(Ui ui, string id, int dl)
        {
            ui.Then(f =>
            {
                Assert.True(Ui.Drops(f, "txtCAN_ID", ','));
                Ui.Set(f, "txtCAN_ID", id);
                Ui.Pick(f, "cboCAN_DL", dl);
                Ui.Click(f, "btnConfirm");
            });
        }

        [Fact]
        public void MergePageEditsRulesThroughMergeConfigAndItsCanMessages()
        {
            Ui.Run("20E:F1", ui =>
            {
                // The preset gives port 0 a rule with CAN FD ID 300, listed first.
                Unit.Preset(0xF1);
                ui.Click("btnGetDeviceConfig");
                ui.Tab(4);
                // The merge dialog is set to ID 100 with DL index 9, a 12-byte frame. Two Add
                // clicks and a Modify of row 0 open three CAN message dialogs, which the next
                // three queued steps answer.
                ui.Then(f =>
                {
                    Assert.True(Ui.Drops(f, "txtCANFD_ID", ','));
                    Ui.Set(f, "txtCANFD_ID", "100");
                    Ui.Pick(f, "cboCANFD_DL", 9);
                    Ui.Click(f, "btnCANAdd");
                    Ui.Click(f, "btnCANAdd");
                    Ui.Select(f, "dgvCANMsg", 0);
                    Ui.Click(f, "btnCANModify");
                    Ui.Click(f, "btnConfirm");
                });
                CanMessage(ui, "10", 4);
                CanMessage(ui, "11", 8);
                ui.Then(f =>
                {
                    // The Modify dialog shows the first message, 10, padded to 010. Cutting its
                    // length to 2 makes the total 2 + 8 = 10 bytes, which fits within 12.
                    Assert.Equal("010", Ui.Get<TextBox>(f, "txtCAN_ID").Text);
                    Ui.Pick(f, "cboCAN_DL", 2);
                    Ui.Click(f, "btnConfirm");
                });
                ui.Click("btnCANAdd_Merge");
                DataTable rules = ui.Main.dt_CANMergeRule;
                // The new rule is row 1, with DL 12 and two messages.
                Assert.Equal(new[] { "300", "100", "12", "2" }, new[] { Cell(rules, 0, "ID(hex)"), Cell(rules, 1, "ID(hex)"), Cell(rules, 1, "DL"), Cell(rules, 1, "CANMsgNum") });
                ui.Then(f =>
                {
                    Ui.Set(f, "txtCANFD_ID", "200");
                    Ui.Click(f, "btnCANAdd");
                    Ui.Click(f, "btnConfirm");
                });
                CanMessage(ui, "12", 8);
                ui.Click("btnCANAdd_Merge");
                // Up twice moves the 200 rule from row 2 to the top, and the following Delete,
                // with no new selection, removes that rule.
                Ui.Select(ui.Main, "dgvCANRule_Merge", 2);
                ui.Click("btnUp_Merge");
                ui.Click("btnUp_Merge");
                Assert.Equal(new[] { "200", "300", "100" }, new[] { Cell(rules, 0, "ID(hex)"), Cell(rules, 1, "ID(hex)"), Cell(rules, 2, "ID(hex)") });
                ui.Click("btnCANDelete_Merge");
                // Down, Up, Down on row 0 leaves 100 above 300, renumbered 0 and 1, since the
                // selection follows the moved rule.
                Ui.Select(ui.Main, "dgvCANRule_Merge", 0);
                ui.Click("btnDown_Merge");
                ui.Click("btnUp_Merge");
                ui.Click("btnDown_Merge");
                Assert.Equal(new[] { "0", "100", "1", "300" }, new[] { Cell(ui.Main.dt_CANMergeRule, 0, "No"), Cell(ui.Main.dt_CANMergeRule, 0, "ID(hex)"), Cell(ui.Main.dt_CANMergeRule, 1, "No"), Cell(ui.Main.dt_CANMergeRule, 1, "ID(hex)") });

                // Modify on row 0 reopens the rule with its two messages and changes the CAN FD ID
                // to 101.
                Ui.Select(ui.Main, "dgvCANRule_Merge", 0);
                ui.Then(f =>
                {
                    Assert.Equal(2, Ui.Get<DataGridView>(f, "dgvCANMsg").Rows.Count);
                    Ui.Set(f, "txtCANFD_ID", "101");
                    Ui.Click(f, "btnConfirm");
                });
                ui.Click("btnCANModify_Merge");
                Ui.Tick(ui.Main, "chkCANEnable_Merge", true);
                ui.Click("btnCANConfirm_Merge");
                Assert.Equal("Set CAN1 merging rules successfully.", Ui.LastOf(ui.Messages));
                // Confirm stores both rules for CAN1. The first has ID 0x101 and two messages: the
                // first of size 2, the second with ID 0x11.
                CANRule_Merge rule = ui.Main.CAN1Param.CANRule.arrMerge[0];
                Assert.Equal(new object[] { 2, 0x101u, 2, 2, 0x11u }, new object[] { (int)ui.Main.CAN1Param.CANRule.Merge_Number, rule.CANFDMsg_t.id, (int)rule.CANMsgNum, (int)rule.CANMsg_t[0].size, rule.CANMsg_t[1].id });

                ConfigDevice(ui);
                Assert.Contains("merge 1 2 2,2,0,", Unit.Snapshot(0xF1));
                ui.Tab(4);
                Ui.Select(ui.Main, "dgvCANRule_Merge", 0);
                // Deleting row 0 leaves the preset 300 rule.
                ui.Click("btnCANDelete_Merge");
                Assert.Equal("300", Cell(ui.Main.dt_CANMergeRule, 0, "ID(hex)"));
            });
        }

        [Fact]
        public void MergeRefusesMessagesLongerThanTheCanFdFrameAndADuplicateMessage()
        {
            Ui.Run("20E:F2", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Tab(4);
                ui.Then(f =>
                {
                    // DL index 8 makes an 8-byte CAN FD frame. Three Add clicks open three message
                    // dialogs, yet only two messages are kept.
                    Ui.Pick(f, "cboCANFD_DL", 8);
                    Ui.Click(f, "btnCANAdd");
                    Ui.Click(f, "btnCANAdd");
                    Ui.Click(f, "btnCANAdd");
                    Assert.Equal(2, Ui.Get<DataGridView>(f, "dgvCANMsg").Rows.Count);
                    // An empty stuff byte is refused. With FF the merge is refused again because 8
                    // + 8 = 16 bytes exceed 8, and Cancel closes the dialog.
                    Ui.Set(f, "txtCANFD_StuffByte", "");
                    Ui.Click(f, "btnConfirm");
                    Ui.Set(f, "txtCANFD_StuffByte", "FF");
                    Ui.Click(f, "btnConfirm");
                    Ui.Click(f, "btnCancel");
                });
                CanMessage(ui, "10", 8);
                CanMessage(ui, "11", 8);
                ui.Then(f =>
                {
                    // The third message dialog repeats ID 11 with the default length 8, so Confirm
                    // reports a duplicate and Cancel closes it.
                    Ui.Set(f, "txtCAN_ID", "11");
                    Ui.Click(f, "btnConfirm");
                    Ui.Click(f, "btnCancel");
                });
                ui.Click("btnCANAdd_Merge");
                // Each of the three refusals is logged, and no rule reaches the table.
                Assert.Equal(new[] { "Setting error, duplicate CAN frame setting.",
                                     "Setting error, stuff byte must be a hex value from 00 to FF.",
                                     "Setting error, the sum of all CANMsg DL (16) must less or equal to CANFD DL (8)." }, ui.Messages.GetRange(ui.Messages.Count - 3, 3));
                Assert.Empty(ui.Main.dt_CANMergeRule.Rows);
            });
        }

        [Fact]
        public void SplitPageEditsRulesThroughSplitConfigAndItsCanMessages()
        {
            Ui.Run("20E:F3", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                ui.Tab(5);
                // Port index 1 stores into CAN2Param.
                ui.Pick("cboCANPort_Split", 1);
                // DL index 10 gives a 16-byte CAN FD frame, filled by two 8-byte messages, 20 and
                // 21.
                ui.Then(f =>
                {
                    Assert.True(Ui.Drops(f, "txtCANFD_ID", ','));
                    Ui.Set(f, "txtCANFD_ID", "200");
                    Ui.Pick(f, "cboCANFD_DL", 10);
                    Ui.Click(f, "btnCANAdd");
                    Ui.Click(f, "btnCANAdd");
                    Ui.Click(f, "btnConfirm");
                });
                CanMessage(ui, "20", 8);
                CanMessage(ui, "21", 8);
                ui.Click("btnCANAdd_Split");
                ui.Then(f =>
                {
                    Ui.Set(f, "txtCANFD_ID", "300");
                    Ui.Click(f, "btnCANAdd");
                    Ui.Click(f, "btnConfirm");
                });
                // The second rule, 300, carries one 1-byte message.
                CanMessage(ui, "30", 1);
                ui.Click("btnCANAdd_Split");
                // Up, Down, Up on row 1 ends with 300 on top and the 200 rule below it, with DL 16
                // and two messages.
                Ui.Select(ui.Main, "dgvCANRule_Split", 1);
                ui.Click("btnUp_Split");
                ui.Click("btnDown_Split");
                ui.Click("btnUp_Split");
                DataTable rules = ui.Main.dt_CANSplitRule;
                Assert.Equal(new[] { "300", "200", "16", "2" }, new[] { Cell(rules, 0, "ID(hex)"), Cell(rules, 1, "ID(hex)"), Cell(rules, 1, "DL"), Cell(rules, 1, "CANMsgNum") });
                Ui.Select(ui.Main, "dgvCANRule_Split", 0);
                // Deleting row 0 leaves only the 200 rule, stored for CAN2 with size 16 and second
                // message 0x21.
                ui.Click("btnCANDelete_Split");
                ui.Click("btnCANConfirm_Split");
                Assert.Equal("Set CAN2 splitting rules successfully.", Ui.LastOf(ui.Messages));
                CANRule_Split rule = ui.Main.CAN2Param.CANRule.arrSplit[0];
                Assert.Equal(new object[] { 1, 0x200u, 16, 0x21u }, new object[] { (int)ui.Main.CAN2Param.CANRule.Split_Number, rule.CANFDMsg_t.id, (int)rule.CANFDMsg_t.size, rule.CANMsg_t[1].id });

                ConfigDevice(ui);
                // Cuts the snapshot 14 characters past the start of its last split line, the
                // length of split 0 1 2,0, and checks that the cut ends with that text.
                Assert.EndsWith("split 0 1 2,0,", Unit.Snapshot(0xF3).Substring(0, Unit.Snapshot(0xF3).LastIndexOf("split") + 14));
            });
        }
    }
}
