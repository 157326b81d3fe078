/*
 * Covers the sampled-data window: reading sampled blocks from the drive into its grid and tbl_cy,
 * saving and reopening .czd text files, and plotting the data in TX scope windows. The scope's
 * curves, zoom, offset, hold and remove controls are checked through private Scope fields. Port
 * settings live in COM statics set for each test, and files go to a per-test temp folder that
 * Dispose deletes. Grid rows are compared with tbl_cy rows through Cells and Db: row 0 with
 * address "0X0" and row 48 with "0X180".
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace 串口测试.Tests
{
    public class SampValueTests : IClassFixture<DriveFixture>, IDisposable
    {
        readonly Main main = new Main();
        readonly string dir = Path.Combine(Path.GetTempPath(), "samp-" + Guid.NewGuid().ToString("N"));

        public SampValueTests(DriveFixture drive)
        {
            Directory.CreateDirectory(dir);
            main.Show();
            // Static port settings read by the window; Dispose clears the name and resets the baud
            // rate for other tests.
            COM.portName = drive.Port;
            COM.baudRate = 9600;
        }

        public void Dispose()
        {
            main.Dispose();
            COM.portName = null;
            COM.baudRate = 9600;
            Directory.Delete(dir, true);
        }

        SampValue Open()
        {
            return Ui.Open<SampValue>(main, "Sampled data");
        }

        /// <summary>
        /// Activates the window and lets pending messages run, so the menu item is clicked while
        /// this window is active.
        /// </summary>
        static void Click(Form f, string item)
        {
            f.Activate();
            Ui.Pump(50);
            Ui.Get<ToolStripMenuItem>(f, item).PerformClick();
        }

        /// <summary>
        /// Joins grid columns 1 and 2 as "a,b", the same shape that Db returns.
        /// </summary>
        static string Cells(SampValue s, int row)
        {
            var r = Ui.Get<DataGridView>(s, "dataGridView1").Rows[row];
            return r.Cells[1].Value + "," + r.Cells[2].Value;
        }

        static string Db(string addr)
        {
            var t = new DataTable();
            // Loads the whole table and lets DataTable.Select pick the row; addr is pasted into
            // the filter text, and [0] throws if no row matches.
            new SqlCeDataAdapter("select 地址, 数据0, 数据1 from tbl_cy", new SqlCeConnection("Data Source=|DataDirectory|\\Database.sdf")).Fill(t);
            return string.Join(",", t.Select("地址='" + addr + "'")[0].ItemArray.Skip(1));
        }

        /// <summary>
        /// Sets 数据0 of one address to NULL.
        /// </summary>
        static void Empty(string addr)
        {
            var c = new SqlCeConnection("Data Source=|DataDirectory|\\Database.sdf");
            var command = new SqlCeCommand("update tbl_cy set 数据0=NULL where 地址=@addr", c);
            command.Parameters.Add(new SqlCeParameter("@addr", addr));
            c.Open();
            command.ExecuteNonQuery();
            c.Close();
        }

        [Theory]
        [InlineData("位有符号ToolStripMenuItem", "0,123", "-10000,-9999")]
        [InlineData("位无符号ToolStripMenuItem", "0,123", "55536,55537")]
        [InlineData("位有符号ToolStripMenuItem1", "8060928,24117493", "-8060928,-24051957")]
        [InlineData("位无符号ToolStripMenuItem1", "8060928,24117493", "4286906368,4270915339")]
        public void ReadsSampledDataIntoGridAndDatabase(string item, string row0, string row48)
        {
            var s = Open();
            Click(s, item);
            Assert.Equal("SampValue-->Read sampled data-->63data block success!Read successful", Ui.Status(main));
            Assert.Equal(row0, Cells(s, 0));
            Assert.Equal(row48, Cells(s, 48));
            // The read must also store the rows in tbl_cy.
            Assert.Equal(row0, Db("0X0"));
            Assert.Equal(row48, Db("0X180"));
        }

        [Fact]
        public void ReadWithNoPortSaysThePortIsNotOpen()
        {
            // Cleared before opening, so the window already reports the missing port when it
            // loads.
            COM.portName = null;
            var s = Open();
            Assert.EndsWith("No serial port chosen", Ui.Status(main));
            string before = Cells(s, 48);
            Click(s, "位有符号ToolStripMenuItem");
            Assert.Equal("SampValue-->serial operation information-->The serial port is not open!", Ui.Status(main));
            // The failed read must leave row 48 as it was.
            Assert.Equal(before, Cells(s, 48));
        }

        [Fact]
        public void SavesAndOpensCzdFile()
        {
            var s = Open();
            Click(s, "位有符号ToolStripMenuItem");
            string czd = Path.Combine(dir, "a.czd");
            Assert.Equal(new[] { "saved czd file!" }, Ui.Messages(() => Ui.FileDialog(() => Click(s, "保存数据文件ToolStripMenuItem"), czd)));
            var lines = File.ReadAllLines(czd);
            Assert.Equal(512, lines.Length);
            Assert.Equal("-10000,-9999,-9997,-9993,-9988,-9981,-9973,-9963,", lines[48]);
            lines[48] = "7,-8";
            File.WriteAllLines(czd, lines);
            Ui.FileDialog(() => Click(s, "打开数据文件ToolStripMenuItem"), czd);
            Assert.Equal("7,-8", Cells(s, 48));
            Assert.Equal("0", Ui.Get<DataGridView>(s, "dataGridView1").Rows[48].Cells[3].Value);
            Assert.Equal("7,-8", Db("0X180"));
            // For a one-line file exactly one message is expected, and row 0 must still read
            // "0,123".
            File.WriteAllLines(czd, new[] { "5,6" });
            Assert.Single(Ui.Messages(() => Ui.FileDialog(() => Click(s, "打开数据文件ToolStripMenuItem"), czd)));
            Assert.Equal("0,123", Cells(s, 0));
        }

        static int[] Counters(TX tx)
        {
            // curve is a private array on the Scope. TakeWhile stops at the first null slot, so
            // only curves in use are counted, and each curve's counter field gives its point
            // count.
            var curves = Ui.Get<Array>(tx.Controls.OfType<Scope>().Single(), "curve").Cast<object>().TakeWhile(c => c != null);
            return curves.Select(c => (int)c.GetType().GetField("counter").GetValue(c)).ToArray();
        }

        [Fact]
        public void GraphsPlotOneToFourChannelsInScopeWindows()
        {
            // Clears 数据0 for "0X180" before opening; the one-channel graph must still count 4096
            // points.
            Empty("0X180");
            var s = Open();
            Click(s, "sampData1ToolStripMenuItem");
            Assert.Equal(new[] { 4096 }, Counters(main.MdiChildren.OfType<TX>().Last()));
            Click(s, "位无符号ToolStripMenuItem1");
            // 4096 points are split over n channels; with three, 4096 = 1366 + 1365 + 1365, with
            // the extra point on the first curve.
            int[][] samples = { new[] { 4096 }, new[] { 2048, 2048 }, new[] { 1366, 1365, 1365 }, new[] { 1024, 1024, 1024, 1024 } };
            for (int n = 0; n < 4; n++)
            {
                // The one-channel item has no suffix, and two to four channels use suffixes 1 to
                // 3.
                Click(s, "sampData1ToolStripMenuItem" + (n == 0 ? "" : n.ToString()));
                var tx = main.MdiChildren.OfType<TX>().Last();
                Assert.Equal("Sample data graph analysis - sample data" + (n + 1), tx.Text);
                Assert.Equal(samples[n], Counters(tx));
            }
            Click(s, "sampData1ToolStripMenuItem");
            string data = Path.Combine(dir, "d.czd");
            Ui.Messages(() => Ui.FileDialog(() => main.MdiChildren.OfType<TX>().Last().Controls.OfType<MenuStrip>().Single().Items[1].PerformClick(), data));
            Assert.StartsWith("4286906368,", File.ReadLines(data).ElementAt(16));
        }

        [Fact]
        public void ScopeWindowSavesPictureScopeDataAndSampledData()
        {
            var s = Open();
            Click(s, "位有符号ToolStripMenuItem");
            Click(s, "sampData1ToolStripMenuItem");
            var tx = main.MdiChildren.OfType<TX>().Last();
            // Lets the scope draw before its picture is saved.
            Ui.Pump(200);
            var menu = tx.Controls.OfType<MenuStrip>().Single().Items;
            string bmp = Path.Combine(dir, "p.bmp"), data = Path.Combine(dir, "d.czd"), samp = Path.Combine(dir, "s.czd");
            Assert.Equal(new[] { "Picture saved successfully!" }, Ui.Messages(() => Ui.FileDialog(() => menu[0].PerformClick(), bmp)));
            using (var b = new Bitmap(bmp))
                Assert.True(Enumerable.Range(0, b.Height).Select(y => b.GetPixel(b.Width / 2, y)).Distinct().Count() > 1);
            Assert.Equal(new[] { "Data file saved!" }, Ui.Messages(() => Ui.FileDialog(() => menu[1].PerformClick(), data)));
            Assert.Equal("0,123,245,368,491,613,736,858,", File.ReadLines(data).First());
            Assert.Equal(new[] { "saved czd file!" }, Ui.Messages(() => Ui.FileDialog(() => menu[2].PerformClick(), samp)));
            // The scope-data save and the sampled-data save must write identical files.
            Assert.Equal(File.ReadAllLines(data), File.ReadAllLines(samp));
        }

        [Fact]
        public void ScopeWindowControlsZoomMoveHoldAndRemoveCurves()
        {
            var s = Open();
            Click(s, "位有符号ToolStripMenuItem");
            Click(s, "sampData1ToolStripMenuItem1");
            var tx = main.MdiChildren.OfType<TX>().Last();
            var scope = tx.Controls.OfType<Scope>().Single();
            var controls = tx.Controls.OfType<FlowLayoutPanel>().Single().Controls;
            var numbers = controls.OfType<NumericUpDown>().ToArray();
            var channel = controls.OfType<ComboBox>().Single();
            // Selects the second curve, so the number boxes below apply to it.
            channel.SelectedIndex = 1;
            Ui.Pump(200);
            var image = Ui.Get<PictureBox>(scope, "pictureBox1").Image;
            // For point 10 of curve 1 the expected results are Y = raw × 0.01 − 100 and X = −180,
            // while curve 0 keeps its raw Y.
            numbers[0].Value = 0.01m; numbers[1].Value = -100; numbers[2].Value = 2; numbers[3].Value = -200;
            Ui.Pump(200);
            // The scope replaced its image and disposed the earlier one; reading Width of a
            // disposed GDI+ image throws ArgumentException.
            Assert.Throws<ArgumentException>(() => image.Width);
            var curves = Ui.Get<Array>(scope, "curve");
            PointF raw = Ui.Get<PointF[]>(curves.GetValue(1), "data_raw")[10], shown = Ui.Get<PointF[]>(curves.GetValue(1), "data_show")[10];
            Assert.Equal(-180, shown.X, 3);
            Assert.Equal(raw.Y * 0.01 - 100, shown.Y, 3);
            Assert.Equal(Ui.Get<PointF[]>(curves.GetValue(0), "data_raw")[10].Y, Ui.Get<PointF[]>(curves.GetValue(0), "data_show")[10].Y);
            channel.SelectedIndex = 0;
            // Switching back to curve 0 shows its own scale, still 1.
            Assert.Equal(1, numbers[0].Value);
            controls.OfType<CheckBox>().Single().Checked = true;
            Assert.True(Ui.Get<bool>(scope, "hold"));
            channel.SelectedIndex = 1;
            // With curve 1 selected, the single button must clear that curve's show flag.
            controls.OfType<Button>().Single().PerformClick();
            Assert.False(Ui.Get<bool>(curves.GetValue(1), "show"));
        }

        [Fact]
        public void LangReappliesTheTexts()
        {
            var s = Open();
            var item = Ui.Get<ToolStripMenuItem>(s, "位无符号ToolStripMenuItem1");
            var column = Ui.Get<DataGridView>(s, "dataGridView1").Columns[1];
            // Blanks the three texts, so the assertions see only what lang() sets.
            s.Text = item.Text = column.HeaderText = "";
            s.lang();
            Assert.Equal("Sampled data", s.Text);
            Assert.Equal("32-bit unsigned", item.Text);
            Assert.Equal("Data0", column.HeaderText);
        }
    }
}
