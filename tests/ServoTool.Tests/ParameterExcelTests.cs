using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace 串口测试.Tests
{
    public class ParameterExcelTests : IClassFixture<DriveFixture>, IDisposable
    {
        readonly Main main = new Main();
        readonly string dir = Path.Combine(Path.GetTempPath(), "excel-" + Guid.NewGuid().ToString("N"));

        public ParameterExcelTests(DriveFixture drive)
        {
            Directory.CreateDirectory(dir);
            main.Show();
            Parameter.ComName = drive.Port;
            Parameter.baudrate = 9600;
        }

        public void Dispose()
        {
            main.Dispose();
            Parameter.ComName = null;
            COM.sfxl = "CZ";
            Directory.Delete(dir, true);
        }

        Parameter Open(string series)
        {
            COM.sfxl = series;
            return Ui.Open<Parameter>(main, "Parameters");
        }

        static string Db(string sql)
        {
            var t = new DataTable();
            new SqlCeDataAdapter(sql, new SqlCeConnection("Data Source=|DataDirectory|\\Database.sdf")).Fill(t);
            return string.Join(",", t.Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        static void Edit(Parameter p, string tab, string grid, int row, string text)
        {
            Ui.Get<TabControl>(p, "tbc_Parameter").SelectedTab = Ui.Get<TabPage>(p, tab);
            var g = Ui.Get<DataGridView>(p, grid);
            g.CurrentCell = g.Rows[row].Cells[4];
            g.BeginEdit(true);
            g.EditingControl.Text = text;
            g.EndEdit();
            Ui.Pump(50);
        }

        [Theory, InlineData("CZ", ""), InlineData("AM", "1")]
        public void Explore7(string series, string sfx)
        {
            var p = Open(series);
            string[] tabs = { "tp_P00", "tp_P01", "tp_P02", "tp_P03", "tp_P04", "tp_P05", "tp_P081" };
            string[] grids = { "dgv_P00", "dgv_P01", "dgv_P02", "dgv_P03", "dgv_P04", "dgv_P05", "dataGridView2" };
            string[] tbl = { "P00", "P01", "P02", "P03", "P04", "P05", "P08" };
            for (int i = 0; i < 7; i++)
            {
                Edit(p, tabs[i], grids[i], 2, "4" + i);
                Console.WriteLine(series + " " + tbl[i] + ": " + Db("select 文件数据 from tbl_" + tbl[i] + sfx + " where 地址='P" + tbl[i][2] + "-02'") + " status=" + Ui.Status(main));
            }
        }

        string UserFile(Parameter p, string name)
        {
            string path = Path.Combine(dir, name);
            IWorkbook wb = name.EndsWith("x") ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var sheet = wb.CreateSheet("Sheet1");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Name");
            var all = Ui.Get<DataGridView>(p, "dataGridView1");
            for (int i = 0; i < 187; i++)
            {
                var r = sheet.CreateRow(i + 1);
                r.CreateCell(1).SetCellValue(all.Rows[i].Cells[1].Value.ToString());
                r.CreateCell(4).SetCellValue((i % 5).ToString());
            }
            using (var f = File.Create(path)) wb.Write(f);
            return path;
        }

        string Show(Parameter p, string sfx)
        {
            return "db P02-03=" + Db("select 文件数据 from tbl_P02" + sfx + " where 地址='P2-03'") + " P08-31=" + Db("select 文件数据 from tbl_P08" + sfx + " where 地址='P8-31'")
                + " names=" + Db("select 文件名 from tbl_all0" + (sfx == "" ? "1" : "2") + " where 地址 in ('P0-00','P0-01')")
                + " grid P02[3]=" + Ui.Get<DataGridView>(p, "dgv_P02").Rows[3].Cells[4].Value + " all[43]=" + Ui.Get<DataGridView>(p, "dataGridView1").Rows[43].Cells[4].Value
                + " hdr=" + Ui.Get<DataGridView>(p, "dgv_P02").Columns[4].HeaderText + " wenjian=" + Ui.Get<string[]>(p, "wenjian")[0] + "|" + Ui.Get<string[]>(p, "wenjian")[1];
        }

        [Theory, InlineData("CZ", "", "u.xls"), InlineData("AM", "1", "u.xlsx")]
        public void Explore9(string series, string sfx, string name)
        {
            var p = Open(series);
            string path = UserFile(p, name);
            var m = Ui.Messages(() => Ui.FileDialog(() => Ui.Call(p, "tbtn_open_Click", p, EventArgs.Empty), path));
            Console.WriteLine(series + " dialog " + name + ": msgs=" + string.Join(";", m) + " " + Show(p, sfx));
            m = Ui.Messages(() => Ui.Call(p, "NpoiReadExcel", path));
            Console.WriteLine(series + " direct " + name + ": msgs=" + string.Join(";", m) + " " + Show(p, sfx));
        }

        [Theory, InlineData("CZ", true), InlineData("AM", false)]
        public void Explore10(string series, bool user)
        {
            var p = Open(series);
            string path = Path.Combine(dir, "s.xls");
            var m = Ui.Messages(() => Ui.FileDialog(() =>
            {
                Ui.Call(p, "tbtn_save_Click", p, EventArgs.Empty);
                Ui.Pump(100);
                var save = Application.OpenForms.OfType<Save>().Single();
                save.Controls.OfType<RadioButton>().ElementAt(user ? 0 : 1).Checked = true;
                save.Controls.OfType<Button>().First().PerformClick();
            }, path));
            Console.WriteLine(series + " save " + user + ": msgs=" + string.Join(";", m) + " exists=" + File.Exists(path));
            if (File.Exists(path))
                using (var f = File.OpenRead(path)) { var sh = new HSSFWorkbook(f).GetSheetAt(0); Console.WriteLine(sh.LastRowNum + " " + string.Join("|", sh.GetRow(0).Cells) + " / " + string.Join("|", sh.GetRow(44).Cells)); }
        }

        [Theory, InlineData("CZ", ""), InlineData("AM", "1")]
        public void Explore11(string series, string sfx)
        {
            var p = Open(series);
            Console.WriteLine(series + " wenjian before: [" + Ui.Get<string[]>(p, "wenjian")[0] + "]");
            var m = Ui.Messages(() => Ui.Call(p, "toolStripButton1_Click", p, EventArgs.Empty));
            Console.WriteLine(series + " btn1 nofile: msgs=" + string.Join(";", m) + " " + Show(p, sfx));
            string path = UserFile(p, "b.xls");
            Ui.Messages(() => Ui.FileDialog(() => Ui.Call(p, "tbtn_open_Click", p, EventArgs.Empty), path));
            var t = new System.Collections.Generic.List<string>();
            m = Ui.Messages(() => Ui.Call(p, "toolStripButton1_Click", p, EventArgs.Empty));
            Console.WriteLine(series + " btn1 file: msgs=" + string.Join(";", m) + " " + Show(p, sfx));
            using (var f = File.OpenRead(path)) { var sh = new HSSFWorkbook(f).GetSheetAt(0); Console.WriteLine(sh.LastRowNum + " " + string.Join("|", sh.GetRow(0).Cells) + " / " + string.Join("|", sh.GetRow(44).Cells)); }
        }

        [Fact]
        public void Explore11b()
        {
            string db = AppDomain.CurrentDomain.BaseDirectory + "Database.sdf";
            Console.WriteLine("desktop=" + Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", dir);
            Console.WriteLine("desktop=" + Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            new SqlCeCommandRunner();
            var p = Open("AM");
            Console.WriteLine("wenjian before: [" + Ui.Get<string[]>(p, "wenjian")[0] + "]");
            var m = Ui.Messages(() => Ui.Call(p, "toolStripButton1_Click", p, EventArgs.Empty));
            Console.WriteLine("btn1 nofile: msgs=" + string.Join(";", m) + " " + Show(p, "1") + " files=" + string.Join(",", Directory.GetFiles(Path.GetTempPath(), "*myfile*")) + string.Join(",", Directory.GetFiles(dir)));
            string x = UserFile(p, "c.xlsx");
            Ui.Messages(() => Ui.Call(p, "NpoiReadExcel", x));
            Ui.Get<string[]>(p, "wenjian")[0] = x;
            m = Ui.Messages(() => Ui.Call(p, "toolStripButton1_Click", p, EventArgs.Empty));
            Console.WriteLine("btn1 xlsx: msgs=" + string.Join(";", m));
            try { Ui.Messages(() => Ui.Call(p, "NpoiReadExcel", x)); } catch (Exception e) { Console.WriteLine("reopen: " + e.InnerException?.Message); }
            string shortf = Path.Combine(dir, "short.xls");
            var wb = new HSSFWorkbook(); var sh = wb.CreateSheet("Sheet1"); sh.CreateRow(0); var r = sh.CreateRow(1); r.CreateCell(1).SetCellValue("P0-00"); r.CreateCell(4).SetCellValue("3");
            using (var f = File.Create(shortf)) wb.Write(f);
            try { m = Ui.Messages(() => Ui.Call(p, "NpoiReadExcel", shortf)); Console.WriteLine("short: " + string.Join(";", m)); } catch (Exception e) { Console.WriteLine("short: " + e.InnerException); }
        }
        class SqlCeCommandRunner { }
    }
}
