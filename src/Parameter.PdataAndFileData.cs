/*
 * Copies a batch of parameter values into the 文件数据 column of a local SQL Server Compact database,
 * then refreshes the parameter grids from it. opendata1 pairs each address with the value at the
 * same index and sends each index range to its own table. COM.sfxl chooses between two sets of
 * tables: the plain names for "CZ" and the names ending in "1" for "AM". Once every update has
 * run, the grids are reloaded, their column 4 headers are relabelled, cells are recoloured and a
 * message is shown.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;


namespace 串口测试
{
    public partial class Parameter : Form
    {
        private static int progressNum = 0;
        public static bool TimerEnabled = false;

        /// <summary>
        /// Holds one parameter's values, with the current and file values kept as strings.
        /// </summary>
        public struct Pdata
            {
                public string defaultvalue;                     //默认值
                public string currentvalue;                     //当前值
                public string filevalue;                        //文件值
                public int minvalue;                            //最小值
                public int maxvalue;                            //最大值
                public short operation;                         //读写权
                public short dispformat;                        //显示格式
                public string description;                      //参数说明
                public string address;
                public string name;
            }
        /// <summary>
        /// Same layout as Pdata, except that the current and file values are ints.
        /// </summary>
        public struct Pdata1
        {

            public string defaultvalue;                     //默认值
            public int currentvalue;                        //当前值
            public int filevalue;                           //文件值
            public int minvalue;                            //最小值
            public int maxvalue;                            //最大值
            public short operation;                         //读写权
            public short dispformat;                        //显示格式
            public string description;                      //参数说明
            public string address;
            public string name;
        }

        
        /// <summary>
        /// Writes Values[j] into the row whose 地址 equals Address[j], using one reused command for
        /// all 187 updates, and then reloads and redraws every grid.
        /// </summary>
        private void opendata1(string[] Address, string[] Values)
        {
            // |DataDirectory| is resolved by ADO.NET to the application's data directory, so
            // Database.sdf is found relative to it.
            using (SqlCeConnection connection = new SqlCeConnection("Data Source=|DataDirectory|\\Database.sdf"))
            {
                connection.Open();
                string zhi = null;
                int j = 0;
                string addr = null;
                using (SqlCeCommand cmd = connection.CreateCommand())
                {

                    // A value other than "CZ" or "AM" skips both loops, but the reload and redraw
                    // below still run. A null COM.sfxl throws here.
                    if (COM.sfxl.Equals("CZ"))
                    {

                        // Rows 0..186 of Address and Values are paired by index, so both arrays
                        // must hold at least 187 entries or the lookup throws before any later row
                        // is written.
                        for (j = 0; j < 187; j++)
                        {
                            zhi = Values[j];
                            // A null address becomes "", so the update targets only rows whose 地址
                            // is empty.
                            addr = Address[j] ?? "";


                            // The ranges are contiguous and do not overlap, so each j sets exactly
                            // one CommandText. For example, j = 45 falls in 40..86 and goes to
                            // tbl_P02, and j = 186 is the last index of 155..186 and goes to
                            // tbl_P08.
                            if (j >= 0 && j < 20)
                            {
                                cmd.CommandText = "update tbl_P00 set 文件数据=@zhi where 地址=@addr ";
                            }

                            if (j >= 20 && j < 40)
                            {
                                //操作中P01表数据
                                cmd.CommandText = "update tbl_P01 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 40 && j < 87)
                            {

                                //操作中P02表数据
                                cmd.CommandText = "update tbl_P02 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 87 && j < 100)
                            {
                                //操作中P03表数据
                                cmd.CommandText = "update tbl_P03 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 100 && j < 111)
                            {
                                //操作中P04表数据
                                cmd.CommandText = "update tbl_P04 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 111 && j < 155)
                            {

                                //操作中P05表数据
                                cmd.CommandText = "update tbl_P05 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 155 && j < 187)
                            {
                                //操作中P08表数据
                                cmd.CommandText = "update tbl_P08 set 文件数据=@zhi where 地址=@addr ";
                            }




                            // The command is reused, so clearing first stops a second @zhi and
                            // @addr from piling up on each pass.
                            cmd.Parameters.Clear();
                            // A null value is stored as "" rather than as a database null.
                            cmd.Parameters.Add(new SqlCeParameter("@zhi", zhi ?? ""));
                            cmd.Parameters.Add(new SqlCeParameter("@addr", addr));
                            // The affected-row count is ignored. An address with no matching row
                            // updates nothing and raises no error.
                            cmd.ExecuteNonQuery();


                        }

                    }
                    if (COM.sfxl.Equals("AM"))
                    {
                        // Uses the same index ranges and pairing as the "CZ" loop, only against
                        // the tables ending in "1".
                        for (j = 0; j < 187; j++)
                        {
                            zhi = Values[j];
                            addr = Address[j] ?? "";


                            // For example, j = 120 lies in 111..154 and writes to tbl_P051.
                            if (j >= 0 && j < 20)
                            {
                                cmd.CommandText = "update tbl_P001 set 文件数据=@zhi where 地址=@addr ";
                            }

                            if (j >= 20 && j < 40)
                            {
                                //操作中P01表数据
                                cmd.CommandText = "update tbl_P011 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 40 && j < 87)
                            {

                                //操作中P02表数据
                                cmd.CommandText = "update tbl_P021 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 87 && j < 100)
                            {
                                //操作中P03表数据
                                cmd.CommandText = "update tbl_P031 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 100 && j < 111)
                            {
                                //操作中P04表数据
                                cmd.CommandText = "update tbl_P041 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 111 && j < 155)
                            {

                                //操作中P05表数据
                                cmd.CommandText = "update tbl_P051 set 文件数据=@zhi where 地址=@addr ";
                            }
                            if (j >= 155 && j < 187)
                            {
                                //操作中P08表数据
                                cmd.CommandText = "update tbl_P081 set 文件数据=@zhi where 地址=@addr ";
                            }




                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SqlCeParameter("@zhi", zhi ?? ""));
                            cmd.Parameters.Add(new SqlCeParameter("@addr", addr));
                            cmd.ExecuteNonQuery();


                        }

                    }
                    // Reloading happens only after all updates, so the grids show the newly stored
                    // file values. An exception in any update leaves the method before this point.
                    SetRows();
                    SetRows1();
                    SetRows2();
                    SetRows3();
                    SetRows4();
                    SetRows5();
                    SetRows81();
                    importPAll();

                    NameToEC();

                    // Every grid's fifth column gets the same header, built from yhsj and
                    // wenjian[1], so wenjian must hold at least two entries.
                    dgv_P00.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P01.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P02.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P03.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P04.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P05.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P07.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P08.Columns[4].HeaderText = yhsj + wenjian[1];
                    dataGridView2.Columns[4].HeaderText = yhsj + wenjian[1];
                    dataGridView1.Columns[4].HeaderText = yhsj + wenjian[1];

                    // Each grid is paired with its own data array here. dgv_P07 is relabelled
                    // above but is not passed to cellcolor.
                    cellcolor(dgv_P00, ParaData, 0);
                    cellcolor(dgv_P01, ParaData1, 0);
                    cellcolor(dgv_P02, ParaData2, 0);
                    cellcolor(dgv_P03, ParaData3, 0);
                    cellcolor(dgv_P04, ParaData4, 0);
                    cellcolor(dgv_P05, ParaData5, 0);
                    cellcolor(dataGridView2, ParaData81, 0);
                    cellcolor(dataGridView1, ParaDataAll, 0);
                    // The message appears only when every update and refresh step has completed
                    // without throwing.
                    MessageBox.Show(wjydk);
                }
            }
        }


    }
}
