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
    }
}
