/*
 * Tests the P1 windows that Main opens, against the drive script. The constructor shows Main and
 * points COM's statics at the fixture port, which Main hands to each window it opens. Dispose
 * closes Main and clears the port name. Row indexes in these tests line up with register numbers:
 * row 4 of XT is 0x0E00 + 4, and row 3 of P6 is 0x0600 + 3.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace 串口测试.Tests
{
    public class P1Tests : IClassFixture<DriveFixture>, IDisposable
    {
        readonly DriveFixture drive;
        readonly Main main = new Main();

        public P1Tests(DriveFixture drive)
        {
            this.drive = drive;
            main.Show();
            COM.portName = drive.Port;
            COM.baudRate = 9600;
        }

        public void Dispose()
        {
            main.Dispose();
            // Cleared so later tests start with no port chosen.
            COM.portName = null;
        }

        static DataGridView Grid(P1 p)
        {
            return Ui.Get<DataGridView>(p, "dataGridView1");
        }

        [Theory]
        [InlineData("P6", 32, "Data Collection Method", "P6-01")]
        [InlineData("XT", 29, "Drive Model Index", "PE-01")]
        [InlineData("DJ", 21, "Motor pole number", "PF-01")]
        public void LoadsItsTableWithEnglishNames(string item, int rows, string name, string address)
        {
            var grid = Grid(Ui.Open<P1>(main, item));
            // Row counts are the 32, 29 and 21 that Main passes for each item.
            Assert.Equal(rows, grid.Rows.Count);
            Assert.Equal(name, grid.Rows[1].Cells[0].Value);
            Assert.Equal(address, grid.Rows[1].Cells[1].Value);
            Assert.True(grid.Columns[0].ReadOnly);
            Assert.Equal(item != "P6", grid.Columns[3].ReadOnly);
            Assert.Equal(item == "P6", grid.Columns[2].Visible);
        }

        [Fact]
        public void ActivatingReadsTheBlockAndTheTimerKeepsItCurrent()
        {
            // The script starts with register 0x0E04 at 7, which is XT's row 4, since Main passes
            // 0x0E00 for XT.
            drive.Restart("--set 0x0E04=7");
            // The finally block restarts the script with defaults, so later tests sharing the
            // fixture do not see register 0x0E04 at 7.
            try
            {
                var grid = Grid(Ui.Open<P1>(main, "XT"));
                Assert.Equal("7", grid.Rows[4].Cells[3].Value);
                // Overwriting the cell and waiting 500 ms checks that the value is read again from
                // the drive and 7 comes back.
                grid.Rows[4].Cells[3].Value = "0";
                Ui.Pump(500);
                Assert.Equal("7", grid.Rows[4].Cells[3].Value);
                Assert.StartsWith("XT-->data update......", Ui.Status(main));
            }
            finally { drive.Restart(""); }
        }

        static void Edit(P1 p, int row, string text)
        {
            Ui.Edit(Grid(p), row, 3, text);
        }

        static ushort Read(P1 p, ushort address)
        {
            var values = new ushort[1];
            // Reads straight from the drive through the window's own modbus, so the test sees the
            // register and not the grid.
            Assert.True(Ui.Get<modbus>(p, "mb").SendFc3(1, 3, address, 1, ref values));
            return values[0];
        }

        [Fact]
        public void P6EditIsWrittenAndReadBackOrRefused()
        {
            var p = Ui.Open<P1>(main, "P6");
            var grid = Grid(p);
            Edit(p, 3, "250");
            Assert.StartsWith("P6-->Set register success", Ui.Status(main));
            Assert.Equal(250, Read(p, 0x0603));
            Assert.Equal("250", grid.Rows[3].Cells[3].Value);
            // 1001 is refused as out of range; the status and the unchanged cell show that nothing
            // was written.
            Edit(p, 3, "1001");
            Assert.Equal("P6-->Set value out of range", Ui.Status(main));
            Assert.Equal("250", grid.Rows[3].Cells[3].Value);
            Edit(p, 3, "abc");
            Assert.Equal("P6-->data is invalid", Ui.Status(main));
            Assert.Equal("250", grid.Rows[3].Cells[3].Value);
            // Row 24, register 0x0618, is expected to refuse writes and keep 0.
            Edit(p, 24, "1");
            Assert.Equal("P6-->This is a read-only memory and cannot be written", Ui.Status(main));
            Assert.Equal("0", grid.Rows[24].Cells[3].Value);
            // Reading both registers back confirms that the refused edits never reached the drive.
            Assert.Equal(250, Read(p, 0x0603));
            Assert.Equal(0, Read(p, 0x0618));
        }

        [Fact]
        public void LangReappliesTheTexts()
        {
            var grid = Grid(Ui.Open<P1>(main, "DJ"));
            // Blanking a header and a name first shows that lang itself puts the texts back.
            grid.Columns[3].HeaderText = "";
            grid.Rows[0].Cells[0].Value = "";
            ((P1)grid.FindForm()).lang();
            Assert.Equal("The current value", grid.Columns[3].HeaderText);
            Assert.Equal("Motor model index value", grid.Rows[0].Cells[0].Value);
        }
    }
}
