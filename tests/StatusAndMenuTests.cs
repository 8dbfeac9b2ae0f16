/*
 * Drives the main window through Ui.Run to check three things: the Status page's repeated reading
 * of both ports, the language menu, and the About and Exit items. Each test starts a fresh
 * MainForm on its own thread and sets what the driver reports through environment variables. Any
 * dialog answer is queued with Then before the click that opens the dialog, because that click
 * does not return until the dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace I7532FD.Tests
{
    /// <summary>The Status page and the menu: language, About, Exit.</summary>
    public class StatusAndMenuTests
    {
        /// <summary>
        /// Reads all six cells of a grid row and returns five of them, leaving out column 1, so the
        /// expected rows do not depend on that column. Every cell must hold a value, since a null
        /// Value makes ToString throw.
        /// </summary>
        static string[] Row(DataGridView grid, int row)
        {
            string[] cells = new string[6];
            for (int i = 0; i < 6; i++) cells[i] = grid.Rows[row].Cells[i].Value.ToString();
            return new[] { cells[0], cells[2], cells[3], cells[4], cells[5] };
        }

        [Fact]
        public void StatusPagePollsBothPortsWhileShownAndLogsEachChange()
        {
            Ui.Run("20E:111", ui =>
            {
                ui.Click("btnGetDeviceConfig");
                // The status value is set after the device configuration is read and before the
                // Status tab is shown. Rows 0 and 1 below are one entry per port, numbered from 0.
                Environment.SetEnvironmentVariable("I7532FD_CANSTATUS", "20:0A05");
                ui.Tab(6);
                DataGridView log = ui.Get<DataGridView>("dgvCANStatus");
                Ui.WaitFor(() => log.Rows.Count >= 2);
                Assert.Equal(new[] { "0", "1", "Error passive", "5", "10" }, Row(log, 0));
                Assert.Equal(new[] { "1", "2", "No error", "0", "0" }, Row(log, 1));

                // Changing the reported status adds one row per port, and the numbering continues
                // at 2.
                Environment.SetEnvironmentVariable("I7532FD_CANSTATUS", "0:0,84:1");
                Ui.WaitFor(() => log.Rows.Count >= 4);
                Assert.Equal(new[] { "2", "1", "No error", "0", "0" }, Row(log, 2));
                Assert.Equal(new[] { "3", "2", "Bus off", "1", "0" }, Row(log, 3));

                ui.Click("btnCANStatusClear");
                Assert.Equal(0, log.Rows.Count);
                ui.Tab(0);
                Environment.SetEnvironmentVariable("I7532FD_CANSTATUS", "40:0");
                // A condition that never holds lets the window run its timers for the full 5
                // seconds. With tab 0 shown, the changed status must add no rows, so the log is
                // filled only while the Status page is shown.
                Ui.WaitFor(() => false);
                Assert.Equal(0, log.Rows.Count);
            });
        }

        static void Choose(Ui ui, string language)
        {
            // Selects a language the way a left-button release on the menu item does, by invoking
            // its OnMouseUp through reflection.
            Ui.Raise(ui.Get<ToolStripMenuItem>("tspLanguage_" + language), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        static string SavedLanguage()
        {
            XmlDocument doc = new XmlDocument();
            // Reads Language.xml beside the test binaries, the file the language choice is written
            // to, and returns the text of its Language_Init element.
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml"));
            return doc.DocumentElement["Language_Init"].InnerText;
        }

        [Fact]
        public void LanguageSwitchesTheWindowAndLaterDialogsAndIsUsedAtTheNextStart()
        {
            // The file's text is kept and written back in finally, because choosing a language
            // rewrites it and later program starts would otherwise see the last choice.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.xml"), saved = File.ReadAllText(file);
            try
            {
                Ui.Run("20E:121", ui =>
                {
                    Choose(ui, "TC");
                    Assert.Equal(new[] { "重新整理", "檔案", "過濾" }, new[] { ui.Text("btnRefresh"), ui.Get<ToolStripMenuItem>("tspFile").Text, ui.Text("tabPageFilter") });
                    Assert.Equal("TC", SavedLanguage());
                    ui.Click("btnGetDeviceConfig");
                    ui.Tab(3);
                    // The answer is queued before the Add click opens the map dialog; it checks a
                    // translated group box there and then cancels.
                    ui.Then(f =>
                    {
                        Assert.Equal("來源", Ui.Get<GroupBox>(f, "grpSrcCANFrame").Text);
                        Ui.Click(f, "btnCANMapCancel");
                    });
                    ui.Click("btnCANAdd_Map");
                });
                // A second Run builds a new MainForm, so its Traditional Chinese text can only
                // come from the language saved during the first run.
                Ui.Run("", ui =>
                {
                    Assert.Equal("重新整理", ui.Text("btnRefresh"));
                    Assert.Equal("TC", ui.Main.strFormLanguage);
                    Choose(ui, "SC");
                    Assert.Equal("刷新", ui.Text("btnRefresh"));
                    Choose(ui, "EN");
                    Assert.Equal("Refresh", ui.Text("btnRefresh"));
                    Assert.Equal("EN", SavedLanguage());
                });
            }
            finally
            {
                File.WriteAllText(file, saved);
            }
        }

        [Fact]
        public void AboutShowsProductAndVersionAndExitClosesTheProgram()
        {
            Ui.Run("", ui =>
            {
                Assert.Equal("I-7532-FD Utility v1.0.0.0", ui.Main.Text);
                // Queued before the About item is clicked; the dialog must show product and
                // version, and OK closes it.
                ui.Then(f =>
                {
                    Assert.Equal(new[] { "I-7532-FD Utility", "Version 1.0.0.0" }, new[] { Ui.Get<Label>(f, "lblProduct").Text, Ui.Get<Label>(f, "lblVersion").Text });
                    Ui.Click(f, "btnOK");
                });
                ui.Get<ToolStripMenuItem>("tspAbout").PerformClick();
                // No message box appeared while About was open.
                Assert.True(ui.Messages.Count == 0);
                // Exit must dispose the main form while still inside the test body.
                ui.Get<ToolStripMenuItem>("tspExit").PerformClick();
                Assert.True(ui.Main.IsDisposed);
            });
        }
    }
}
