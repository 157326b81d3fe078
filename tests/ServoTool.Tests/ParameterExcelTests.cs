/*
 * Exercises the Parameter window's user-data column (grid column 4) and its round trips through
 * the database and Excel files. Each test opens the window for one series: CZ works on tbl_all01
 * and the unsuffixed group tables, and AM on tbl_all02 and the "1"-suffixed ones. It then drives
 * private handlers through Ui and checks the database with Db, the grids with Cell and written
 * workbooks with SheetRow. The constructor copies Database.sdf aside and Dispose copies it back,
 * so every test starts from the same stored data.
 */
using System;
using System.Collections.Generic;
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
    /// <summary>User data of the Parameter window: edited, opened from and saved to Excel files.</summary>
    public class ParameterExcelTests : IClassFixture<DriveFixture>, IDisposable
    {
        const string Cs = "Data Source=|DataDirectory|\\Database.sdf";
        /// <summary>
        /// The database beside the test binaries; it is copied into dir before each test and copied
        /// back over itself in Dispose.
        /// </summary>
        static readonly string db = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database.sdf");
        readonly Main main = new Main();
        /// <summary>
        /// A new GUID-named folder for each test instance holds the database backup and every
        /// workbook the test writes; Dispose deletes it with them.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "excel-" + Guid.NewGuid().ToString("N"));

        public ParameterExcelTests(DriveFixture drive)
        {
            Directory.CreateDirectory(dir);
            // The backup is taken before the window is shown, so it holds the data as it was
            // before this test.
            File.Copy(db, Path.Combine(dir, "Database.sdf"));
            main.Show();
            // Serial settings are static and shared by every Parameter window, so each test sets
            // them and Dispose clears ComName.
            Parameter.ComName = drive.Port;
            Parameter.baudrate = 9600;
        }

        public void Dispose()
        {
            main.Dispose();
            Parameter.ComName = null;
            // Open changes the series for the whole process; putting CZ back keeps tests that
            // never set it on the default.
            COM.sfxl = "CZ";
            // Overwrites the database this test changed with the backup taken in the constructor.
            File.Copy(Path.Combine(dir, "Database.sdf"), db, true);
            Directory.Delete(dir, true);
        }

        Parameter Open(string series)
        {
            // Set before the window opens, since the tests expect the opened window to load the
            // tables of this series.
            COM.sfxl = series;
            return Ui.Open<Parameter>(main, "Parameters");
        }

        static string Db(string sql, string address)
        {
            using (var c = new SqlCeConnection(Cs))
            {
                var a = new SqlCeDataAdapter(sql, c);
                var prm = a.SelectCommand.CreateParameter();
                prm.ParameterName = "@a";
                prm.Value = address;
                a.SelectCommand.Parameters.Add(prm);
                var t = new DataTable();
                a.Fill(t);
                return t.Rows[0][0].ToString();
            }
        }

        /// <summary>
        /// Returns the raw cell Value, which may not be a string; callers compare it with strings
        /// or call ToString.
        /// </summary>
        static object Cell(Parameter p, string grid, int row, int col)
        {
            return Ui.Get<DataGridView>(p, grid).Rows[row].Cells[col].Value;
        }

        /// <summary>A user-data file as the program writes it: header row, then address in column 1 and value in column 4.</summary>
        string UserFile(string name, int rows)
        {
            // A name ending in "x" gives an .xlsx workbook through XSSF, otherwise .xls through
            // HSSF; SheetRow uses the same rule when reading.
            IWorkbook wb = name.EndsWith("x") ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
            var sheet = wb.CreateSheet("Sheet1");
            sheet.CreateRow(0).CreateCell(0).SetCellValue("Name");
            var addresses = new DataTable();
            // For either series, addresses come from tbl_all01 in table order. Data row i+1 gets
            // address i and value i+100, so index 43 (P2-03 in the assertions) gets "143" and
            // index 186 gets "286".
            new SqlCeDataAdapter("select 地址 from tbl_all01", new SqlCeConnection(Cs)).Fill(addresses);
            for (int i = 0; i < rows; i++)
            {
                var r = sheet.CreateRow(i + 1);
                r.CreateCell(1).SetCellValue(addresses.Rows[i][0].ToString());
                r.CreateCell(4).SetCellValue((i + 100).ToString());
            }
            string path = Path.Combine(dir, name);
            using (var f = File.Create(path)) wb.Write(f);
            return path;
        }

        /// <summary>
        /// Reopens the workbook by extension and returns one row of its first sheet. Row 0 is the
        /// header, so sheet row 44 holds address index 43.
        /// </summary>
        static IRow SheetRow(string path, int row)
        {
            using (var f = File.OpenRead(path))
                return (path.EndsWith("x") ? (IWorkbook)new XSSFWorkbook(f) : new HSSFWorkbook(f)).GetSheetAt(0).GetRow(row);
        }

        /// <summary>
        /// P2-03 is row 3 of the P02 grid under CZ and row 43 of the all-parameters grid under AM;
        /// either way the edit must reach 文件数据 in that series' P02 table.
        /// </summary>
        [Theory, InlineData("CZ", "", "tp_P02", "dgv_P02", 3), InlineData("AM", "1", "tp_all", "dataGridView1", 43)]
        public void UserDataEditIsSavedToFileColumn(string series, string sfx, string tab, string grid, int row)
        {
            var p = Open(series);
            Ui.Get<TabControl>(p, "tbc_Parameter").SelectedTab = Ui.Get<TabPage>(p, tab);
            // Goes through begin and end edit so the grid's own edit handlers store the value.
            Ui.Edit(Ui.Get<DataGridView>(p, grid), row, 4, "7");
            Assert.Equal("7", Db("select 文件数据 from tbl_P02" + sfx + " where 地址=@a", "P2-03"));
        }

        [Theory, InlineData("CZ", "", "u.xls"), InlineData("AM", "1", "u.xlsx")]
        public void OpenUserFileFillsFileColumnInDatabaseAndGrids(string series, string sfx, string name)
        {
            var p = Open(series);
            // 187 data rows cover every row of the all-parameters grid.
            string path = UserFile(name, 187);
            // NpoiReadExcel is invoked directly with the path, skipping the file dialog; exactly
            // one message box is expected.
            Assert.Equal(new[] { "File is open" }, Ui.Messages(() => Ui.Call(p, "NpoiReadExcel", path)));
            // 43+100 gives "143" for P2-03 and 186+100 gives "286" for P8-31, the last row; the
            // grids must show the same values at P02 row 3 and all-grid row 186.
            Assert.Equal("143", Db("select 文件数据 from tbl_P02" + sfx + " where 地址=@a", "P2-03"));
            Assert.Equal("286", Db("select 文件数据 from tbl_P08" + sfx + " where 地址=@a", "P8-31"));
            Assert.Equal("143", Cell(p, "dgv_P02", 3, 4));
            Assert.Equal("286", Cell(p, "dataGridView1", 186, 4));
        }

        [Fact]
        public void OpenShortUserFileFillsOnlyItsRows()
        {
            var p = Open("CZ");
            // With only three data rows, indices 0–2 get 100–102, so P0-02 reads "102` while
            // P0-03, beyond the file, keeps the "1" already stored.
            string path = UserFile("short.xls", 3);
            Assert.Equal(new[] { "File is open" }, Ui.Messages(() => Ui.Call(p, "NpoiReadExcel", path)));
            Assert.Equal("102", Db("select 文件数据 from tbl_P00 where 地址=@a", "P0-02"));
            Assert.Equal("1", Db("select 文件数据 from tbl_P00 where 地址=@a", "P0-03"));
        }

        /// <summary>
        /// choice picks the Save form's radio button by its order among that form's controls; the
        /// tests use 0 for user data and 1 for current values. Ui.FileDialog answers the file
        /// dialog with path, and Ui.Messages collects the message boxes.
        /// </summary>
        List<string> SaveAs(Parameter p, int choice, string path)
        {
            return Ui.Messages(() => Ui.FileDialog(() =>
            {
                Ui.Call(p, "tbtn_save_Click", p, EventArgs.Empty);
                // Single throws unless the save handler left exactly one Save form open.
                var save = Application.OpenForms.OfType<Save>().Single();
                save.Controls.OfType<RadioButton>().ElementAt(choice).Checked = true;
                save.AcceptButton.PerformClick();
            }, path));
        }

        [Fact]
        public void SaveDialogWritesUserDataOrCurrentValues()
        {
            var p = Open("CZ");
            // Written straight into the cell without the edit events; the user-data export is
            // still expected to carry it.
            Ui.Get<DataGridView>(p, "dgv_P02").Rows[3].Cells[4].Value = "55";
            string user = Path.Combine(dir, "user.xls"), current = Path.Combine(dir, "current.xls");
            Assert.Equal(new[] { "Save Excel file successfully!" }, SaveAs(p, 0, user));
            Assert.Equal(new[] { "Save Excel file successfully!" }, SaveAs(p, 1, current));
            // The user-data file takes column 4 from grid column 4, and the current-value file
            // takes column 4 from grid column 3.
            Assert.Equal("P2-03", SheetRow(user, 44).GetCell(1).StringCellValue);
            Assert.Equal("55", SheetRow(user, 44).GetCell(4).StringCellValue);
            Assert.Equal(Cell(p, "dgv_P02", 3, 3).ToString(), SheetRow(current, 44).GetCell(4).StringCellValue);
        }

        [Theory, InlineData("CZ", "", "b.xls"), InlineData("AM", "1", "b.xlsx")]
        public void SaveButtonWritesCurrentValuesToOpenedUserFile(string series, string sfx, string name)
        {
            var p = Open(series);
            string path = UserFile(name, 187);
            // Opening through the toolbar and file dialog records only the file name, without its
            // folder, on P0-01 of tbl_all01 (CZ) or tbl_all02 (AM).
            Ui.Messages(() => Ui.FileDialog(() => Ui.Call(p, "tbtn_open_Click", p, EventArgs.Empty), path));
            Assert.Equal(name, Db("select 文件名 from tbl_all0" + (sfx == "" ? "1" : "2") + " where 地址=@a", "P0-01"));
            // toolStripButton1 writes the current values into the recorded file and into 文件数据,
            // replacing the 100+i values that UserFile put there.
            Assert.Equal(new[] { "The current value has been saved to the user's Excel file!" }, Ui.Messages(() => Ui.Call(p, "toolStripButton1_Click", p, EventArgs.Empty)));
            string current = Cell(p, "dgv_P02", 3, 3).ToString();
            Assert.Equal(current, SheetRow(path, 44).GetCell(4).StringCellValue);
            Assert.Equal(current, Db("select 文件数据 from tbl_P02" + sfx + " where 地址=@a", "P2-03"));
        }

        [Fact]
        public void SaveButtonWithNoFileSavesMyfileOnDesktop()
        {
            // The test expects myfile.xls inside dir, so here the desktop folder is taken from
            // this variable; finally clears it again for later tests.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", dir);
            try
            {
                var p = Open("CZ");
                Assert.Equal(new[] { "The current value has been saved to the user's Excel file!" }, Ui.Messages(() => Ui.Call(p, "toolStripButton1_Click", p, EventArgs.Empty)));
                Assert.Equal("P2-03", SheetRow(Path.Combine(dir, "myfile.xls"), 44).GetCell(1).StringCellValue);
                // With no file opened, the full path of the new file is recorded on P0-00.
                Assert.Equal(Path.Combine(dir, "myfile.xls"), Db("select 文件名 from tbl_all01 where 地址=@a", "P0-00"));
            }
            finally { Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", null); }
        }

        [Fact]
        public void SaveButtonToMissingFolderShowsErrorAndSaveAsHint()
        {
            // Points the AM file record at a folder that does not exist; Dispose restores the
            // database afterwards.
            using (var c = new SqlCeConnection(Cs))
            {
                c.Open();
                var cmd = new SqlCeCommand("update tbl_all02 set 文件名=@v where 地址='P0-00'", c);
                cmd.Parameters.Add(new SqlCeParameter("@v", Path.Combine(dir, "gone", "b.xls")));
                cmd.ExecuteNonQuery();
            }
            var p = Open("AM");
            var m = Ui.Messages(() => Ui.Call(p, "toolStripButton1_Click", p, EventArgs.Empty));
            // Assert.Single both requires exactly one message and returns it for the suffix check.
            Assert.EndsWith("If it is an empty path, please use Save As.", Assert.Single(m));
        }
    }
}
