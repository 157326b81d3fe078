/*
 * Drives the Parameter window against the serial drive from DriveFixture. It covers loading groups
 * per series, reading and writing values over the port, refusing bad edits, polling the monitor
 * tabs and reapplying texts. Results are seen through the grids, the main window's status text and
 * message boxes. Writes are checked separately by reading registers over a second modbus
 * connection in Drive. Tests that restart the drive with other arguments restart it with "" in
 * finally, so later tests get the default drive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 串口测试.Tests
{
    public class ParameterTests : IClassFixture<DriveFixture>, IDisposable
    {
        /// <summary>
        /// Kept so tests can reach the drive's port and restart it.
        /// </summary>
        readonly DriveFixture drive;
        readonly Main main = new Main();

        public ParameterTests(DriveFixture drive)
        {
            this.drive = drive;
            main.Show();
            // These port settings are static and read by every Parameter window; they must be in
            // place before a tab reads from the drive. Dispose clears only ComName.
            Parameter.ComName = drive.Port;
            Parameter.baudrate = 9600;
            Parameter.dataBits = 8;
            Parameter.paritys = System.IO.Ports.Parity.Even;
            Parameter.stopbits = System.IO.Ports.StopBits.One;
        }

        public void Dispose()
        {
            main.Dispose();
            Parameter.ComName = null;
        }

        Parameter Open()
        {
            return Ui.Open<Parameter>(main, "Parameters");
        }

        /// <summary>
        /// Sets the tab and then invokes the click handler directly, because assigning SelectedTab
        /// does not raise Click.
        /// </summary>
        static void ClickTab(Parameter p, string tab)
        {
            var tabs = Ui.Get<TabControl>(p, "tbc_Parameter");
            tabs.SelectedTab = Ui.Get<TabPage>(p, tab);
            Ui.Call(p, "tbc_Parameter_Click", tabs, EventArgs.Empty);
        }

        [Theory]
        [InlineData("CZ")]
        [InlineData("AM")]
        public void LoadsAllGroupsOfTheSeriesWithEnglishNames(string series)
        {
            COM.sfxl = series;
            try
            {
                var p = Open();
                var p01 = Ui.Get<DataGridView>(p, "dgv_P01");
                // Both series are expected to give P01 20 rows, P05 44, P07 58 and 187 in all.
                // P1-00 sits at row 20 of the all grid because the P00 rows fill rows 0–19.
                Assert.Equal(20, p01.Rows.Count);
                Assert.Equal("Speed loop gain", p01.Rows[0].Cells[0].Value);
                Assert.Equal("P1-00", p01.Rows[0].Cells[1].Value);
                Assert.Equal(44, Ui.Get<DataGridView>(p, "dgv_P05").Rows.Count);
                Assert.Equal(58, Ui.Get<DataGridView>(p, "dgv_P07").Rows.Count);
                var all = Ui.Get<DataGridView>(p, "dataGridView1");
                Assert.Equal(187, all.Rows.Count);
                Assert.Equal("P1-00", all.Rows[20].Cells[1].Value);
            }
            finally { COM.sfxl = "CZ"; }
        }

        [Fact]
        public void GroupTabWithNoPortSaysSelectPort()
        {
            var p = Open();
            // Cleared only after opening, so the window loads normally and only the tab read meets
            // the missing port.
            Parameter.ComName = null;
            Assert.Equal(new[] { "Please select serial port" }, Ui.Messages(() => ClickTab(p, "tp_P00")));
        }

        static void Edit(Parameter p, string tab, string grid, int row, int col, string text)
        {
            Ui.Get<TabControl>(p, "tbc_Parameter").SelectedTab = Ui.Get<TabPage>(p, tab);
            Ui.Edit(Ui.Get<DataGridView>(p, grid), row, col, text);
            // Gives the write and the read-back time to finish before the results are checked.
            Ui.Pump(50);
        }

        /// <summary>
        /// With no write values, it reads count registers from start with function 3 and returns
        /// them. Otherwise it writes the values with function 16 and returns the written array. The
        /// connection is opened and closed within the call, and Assert.True fails the test if
        /// opening or the request fails.
        /// </summary>
        ushort[] Drive(ushort start, ushort count, params ushort[] write)
        {
            var mb = new modbus();
            var values = new ushort[count];
            Assert.True(mb.Open(drive.Port, 9600, 8, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.One));
            Assert.True(write.Length == 0 ? mb.SendFc3(1, 3, start, count, ref values) : mb.SendFc16(1, start, count, write));
            mb.Close();
            return write.Length == 0 ? values : write;
        }

        [Fact]
        public void GroupTabAndReadButtonShowDriveValuesColouringDifferences()
        {
            // Preloads registers 256 and 257 with 41 and 2000; the P1 read then shows 41 in row 0,
            // tying register 256 to P1-00.
            Drive(256, 2, 41, 2000);
            var p = Open();
            ClickTab(p, "tp_P01");
            var grid = Ui.Get<DataGridView>(p, "dgv_P01");
            Assert.Equal("P1 Read successfully", Ui.Status(main).Trim());
            Assert.Equal("41", grid.Rows[0].Cells[3].Value);
            // Only row 0 is expected in red and row 1 in black, so colour marks a difference in
            // the first row alone.
            Assert.Equal(Color.Red, grid.Rows[0].Cells[3].Style.ForeColor);
            Assert.Equal(Color.Black, grid.Rows[1].Cells[3].Style.ForeColor);
            Ui.Get<TabControl>(p, "tbc_Parameter").SelectedTab = Ui.Get<TabPage>(p, "tp_all");
            Ui.Pump(100);
            Ui.Call(p, "tbtn_export_Click", p, EventArgs.Empty);
            // The all-tab read covers exactly the groups listed in the status text; P6 and P7 are
            // absent.
            Assert.Equal("P0  P1  P2  P3  P4  P5  P8  Read successfully", Ui.Status(main).Trim());
            var all = Ui.Get<DataGridView>(p, "dataGridView1");
            Assert.Equal("41", all.Rows[20].Cells[3].Value);
            Assert.False(all.Columns[9].Visible);
            Assert.True(all.Columns[0].ReadOnly);
            var bar = Ui.Get<ScrollBar>(all, "verticalScrollBar");
            // The scroll bar must lie within 2 pixels of the grid's top, right and bottom edges;
            // on failure the message shows its actual bounds.
            Assert.True(bar.Visible && bar.Top <= 2 && bar.Right >= all.Width - 2 && bar.Bottom >= all.Height - 2, bar.Bounds.ToString());
            drive.Restart("--bad-crc");
            try
            {
                // After restarting with "--bad-crc", the same read must end with "Read failed".
                Ui.Call(p, "tbtn_export_Click", p, EventArgs.Empty);
                Assert.Equal("P0  P1  P2  P3  P4  P5  P8  Read failed", Ui.Status(main).Trim());
            }
            finally { drive.Restart(""); }
        }

        [Fact]
        public void WriteButtonSendsTheGroupsUserData()
        {
            var p = Open();
            ClickTab(p, "tp_P01");
            var grid = Ui.Get<DataGridView>(p, "dgv_P01");
            // Put straight into the user-data column; import must write 1234 to register 257 and
            // copy it into the current-value column.
            grid.Rows[1].Cells[4].Value = "1234";
            Assert.Equal(new[] { "Import User Data P01 Success!" }, Ui.Messages(() => Ui.Call(p, "tbtn_import_Click", p, EventArgs.Empty)));
            Assert.Equal(1234, Drive(257, 1)[0]);
            Assert.Equal("1234", grid.Rows[1].Cells[3].Value);
        }

        [Fact]
        public void WriteAllRunsOnTheWorkerWithTheProgressWindow()
        {
            var p = Open();
            // Register 0 is set to 9 first, so the final check sees the import's write rather than
            // an old value.
            Drive(0, 1, 9);
            ClickTab(p, "tp_all");
            bool progressShown = false;
            // Makes WinForms throw on any control access from another thread, so the worker must
            // not touch controls directly. The setting is global, hence the reset in finally.
            Control.CheckForIllegalCrossThreadCalls = true;
            List<string> msgs;
            try
            {
                msgs = Ui.Messages(() =>
                {
                    Ui.Call(p, "tbtn_import_Click", p, EventArgs.Empty);
                    progressShown = Application.OpenForms.OfType<ProcessForm>().Any();
                    // progressShown is taken right after the click, while the worker runs. The
                    // loop then pumps for at most 100 × 50 ms ≈ 5 s, until the progress window
                    // closes.
                    for (int i = 0; i < 100 && Application.OpenForms.OfType<ProcessForm>().Any(); i++) Ui.Pump(50);
                });
            }
            finally { Control.CheckForIllegalCrossThreadCalls = false; }
            Assert.True(progressShown);
            Assert.Equal(new[] { "User data is imported successfully!" }, msgs);
            Assert.Equal("Import complete!", Ui.Status(main));
            // P00 row 0's user value must have reached register 0.
            Assert.Equal(Convert.ToUInt16(Ui.Get<DataGridView>(p, "dgv_P00").Rows[0].Cells[4].Value), Drive(0, 1)[0]);
        }

        [Fact]
        public void EditCurrentValueIsWrittenAndReadBackOrRefused()
        {
            var p = Open();
            ClickTab(p, "tp_P01");
            var grid = Ui.Get<DataGridView>(p, "dgv_P01");
            Edit(p, "tp_P01", "dgv_P01", 0, 3, "55");
            Assert.Equal(55, Drive(256, 1)[0]);
            Assert.Equal("55", grid.Rows[0].Cells[3].Value);
            // 2001 is refused as out of range and "abc" as invalid; register 256 still reading 55
            // shows that neither was written.
            Edit(p, "tp_P01", "dgv_P01", 0, 3, "2001");
            Assert.EndsWith("Set value out of range", Ui.Status(main));
            Edit(p, "tp_P01", "dgv_P01", 0, 3, "abc");
            Assert.EndsWith("data is invalid", Ui.Status(main));
            Assert.Equal(55, Drive(256, 1)[0]);
            ClickTab(p, "tp_P02");
            // Row 16 of P02 is read-only, and register 512+16 must stay 0.
            Edit(p, "tp_P02", "dgv_P02", 16, 3, "1");
            Assert.EndsWith("This is a read-only memory and cannot be written", Ui.Status(main));
            Assert.Equal(0, Drive(512 + 16, 1)[0]);
            var all = Ui.Get<DataGridView>(p, "dataGridView1");
            object before = all.Rows[20].Cells[3].Value;
            // The all-parameters grid applies the same range check as the group grid.
            Edit(p, "tp_all", "dataGridView1", 20, 3, "2001");
            Assert.EndsWith("Set value out of range", Ui.Status(main));
            var p00 = Ui.Get<DataGridView>(p, "dgv_P00");
            object before00 = p00.Rows[3].Cells[3].Value;
            // With the drive restarted as null, writes fail. The failed edits must leave the cells
            // at their earlier values, not at the typed text.
            drive.Restart(null);
            try
            {
                Edit(p, "tp_P00", "dgv_P00", 3, 3, "7");
                Assert.Contains("Set register failed", Ui.Status(main));
                Assert.Equal(before00, p00.Rows[3].Cells[3].Value);
                Edit(p, "tp_all", "dataGridView1", 20, 3, "66");
                Assert.Contains("Set register failed", Ui.Status(main));
                Assert.Equal(before, all.Rows[20].Cells[3].Value);
            }
            finally { drive.Restart(""); }
        }

        [Fact]
        public void MonitorTabsPollAlarmCodeAndServoState()
        {
            // Restarts the drive with register presets; 77, 5 and 1 reappear below in P7 row 0,
            // the alarm label and P8 row 0.
            drive.Restart("--set 0x0716=5 --set 0x0800=1 --set 0x0700=77");
            try
            {
                var p = Open();
                ClickTab(p, "tp_P07");
                // 1.5 s of pumping lets the tab's periodic update run and rewrite the status.
                Ui.Pump(1500);
                Assert.StartsWith("P7-->data update......", Ui.Status(main));
                Assert.Equal("77", Ui.Get<DataGridView>(p, "dgv_P07").Rows[0].Cells[3].Value);
                Assert.Equal("current alarm information:5", Ui.Get<ToolStripLabel>(p, "toolStripLabel1").Text);
                Assert.Equal("ON", Ui.Get<ToolStripButton>(p, "toolStripButton3").Text);
                Ui.Call(p, "tbtn_import_Click", p, EventArgs.Empty);
                // The status is cleared after the import click, so the next check proves that
                // polling still writes it.
                main.disstatus("");
                Ui.Pump(1500);
                Assert.StartsWith("P7-->data update......", Ui.Status(main));
                ClickTab(p, "tp_P08");
                Ui.Pump(1500);
                Assert.StartsWith("P8-->data update......", Ui.Status(main));
                Assert.Equal("1", Ui.Get<DataGridView>(p, "dgv_P08").Rows[0].Cells[3].Value);
            }
            finally { drive.Restart(""); }
        }

        [Fact]
        public void LangReappliesTheTexts()
        {
            var p = Open();
            var tab = Ui.Get<TabPage>(p, "tp_P00");
            // Blanks both texts, so the assertions see only what lang() sets.
            tab.Text = p.Text = "";
            p.lang();
            Assert.Equal("Parameter Settings", p.Text);
            Assert.Equal("P00", tab.Text);
        }
    }
}
