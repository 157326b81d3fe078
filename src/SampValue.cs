/*
 * Displays and edits a table of sampled values that is loaded from a local SQL Server Compact
 * database, read from a serial device, or read from a comma-separated .czd file. Each row holds
 * eight addresses. The constructor fills the bound DataSet, and the Load handler parses every cell
 * into the long buffer SampValue1, which every other path then reads or refills. Four right-click
 * read modes fetch raw 16-bit words through ReadDataFromCom1, convert them into SampValue1 and
 * hand them to SaveData, which writes them into the grid and, when COM.sfxl is "CZ", into the
 * database. Other menu items copy the table into a new TX form on one to four channels, or load
 * and save .czd files, and the port is opened on each activation and closed on each deactivation.
 */
using System;
using System.IO.Ports;//增加串口支持
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlServerCe;

namespace 串口测试
{
    public partial class SampValue : Form
    {
        /// <summary>
        /// 下面是用来区分通道的，便于和绘图窗口区分
        /// </summary>
        private const int FX1Form = 1;
        /// <summary>
        /// FX1Form, FX1, FX1StartAdd and FX1MaxLength are passed unchanged as the first, second,
        /// fifth and sixth arguments of every TX constructor call below.
        /// </summary>
        private const string FX1 = "FX";
        private const UInt16 FX1MaxLength = 0;

        //起始地址
        private const UInt16 FX1StartAdd = 0;
        public int FormFlag;//区分频域窗口通道
        /// <summary>
        /// Copied from the constructor arguments and kept for the form's lifetime: ComName and
        /// baudrate reopen the port on every activation, ParaName prefixes every status message,
        /// and StartAddress and ReadLength drive every serial read.
        /// </summary>
        private string ParaName;
        private string ComName;
        private int baudrate;
        private UInt16 StartAddress;
        private UInt16 ReadLength;

        /// <summary>
        /// Opened in Activated and closed in Deactivate; openComm records whether the last open
        /// succeeded, and ReadDataFromCom1 refuses to read while it is false.
        /// </summary>
        modbus mb = new modbus();
        bool openComm = false;

        /// <summary>
        /// Shared by SaveData and the open-file handler, each of which opens and closes it within
        /// one call, so it must be closed again before the next Open.
        /// </summary>
        SqlCeConnection conn = new SqlCeConnection("Data Source=|DataDirectory|\\Database.sdf");

        /// <summary>
        /// Message and caption fragments joined into status lines and window titles; langCE
        /// overwrites them, so text built before a langCE call keeps the older wording.
        /// </summary>
        string dqcysj = "读取采样数据", di = "第", sjkcg = "数据块成功！", sjksb = "数据块失败！", ckczxx = "串口操作信息", ckwdk = "串口未打开！", cysjtxfx = "采样数据图形分析--采样数据", ybcwj = "已保存czd文件！";

        /// <summary>
        /// Overwrites the message fields above with one language's text; it is called from Load and
        /// at the end of lang.
        /// </summary>
        void langCE()
        {
            string lang = 串口测试.Properties.Settings.Default.DefaultLanguage;  //获取key为DefaultLanguage的值。 
            // The value read from the setting is replaced here, so the English branch runs
            // whatever DefaultLanguage holds.
            lang = "en";

            // A value matching neither branch leaves the current strings as they are.
            if (lang == "en")
            {
                dqcysj = "Read sampled data";
                // di is empty in English, so a status line reads like "-->Read sampled
                // data-->0data block success!" with the block number directly before the message.
                di = "";
                sjkcg = "data block success!";
                sjksb = "data block failed!";
                ckczxx = "serial operation information";
                ckwdk = "The serial port is not open!";
                cysjtxfx = "Sample data graph analysis - sample data";
                ybcwj = "saved czd file!";
            }
            else if (lang == "zh-CN")
            {
                dqcysj = "读取采样数据";
                di = "第";
                sjkcg = "数据块成功！";
                sjksb = "数据块失败！";
                ckczxx = "串口操作信息";
                ckwdk = "串口未打开！";
                cysjtxfx = "采样数据图形分析--采样数据";
                ybcwj = "已保存czd文件！";
            }
        }



        /// <summary>
        /// Reapplies the form's localized resources for the current UI culture, then refreshes the
        /// message strings through langCE.
        /// </summary>
        public void lang()
        {
            string lang = 串口测试.Properties.Settings.Default.DefaultLanguage;  //获取key为DefaultLanguage的值。 注意： lang的值是英文标准的缩写，如'en'代表英文、'zh-HK'代表繁体 

            lang = "en";

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager
            (typeof(SampValue));
            // The walk starts at the form and follows only Controls, which hold just the grid, so
            // the context menu, a component rather than a child control, is reached only through
            // the explicit assignments below.
            Loading(this, resources);

            // "$this.Text" is the resource key for the form's own caption, which Loading never
            // applies because the form is neither a menu strip nor a grid.
            this.Text = resources.GetString("$this.Text");
            this.ddToolStripMenuItem.Text = resources.GetString("ddToolStripMenuItem.Text");
            this.ddToolStripMenuItem1.Text = resources.GetString("ddToolStripMenuItem1.Text");
            this.sampData1ToolStripMenuItem.Text = resources.GetString("sampData1ToolStripMenuItem.Text");
            this.sampData1ToolStripMenuItem1.Text = resources.GetString("sampData1ToolStripMenuItem1.Text");
            this.sampData1ToolStripMenuItem2.Text = resources.GetString("sampData1ToolStripMenuItem2.Text");
            this.sampData1ToolStripMenuItem3.Text = resources.GetString("sampData1ToolStripMenuItem3.Text");
            this.位无符号ToolStripMenuItem.Text = resources.GetString("位无符号ToolStripMenuItem.Text");
            this.位无符号ToolStripMenuItem1.Text = resources.GetString("位无符号ToolStripMenuItem1.Text");
            this.位有符号ToolStripMenuItem.Text = resources.GetString("位有符号ToolStripMenuItem.Text");
            this.位有符号ToolStripMenuItem1.Text = resources.GetString("位有符号ToolStripMenuItem1.Text");
            this.位有符号ToolStripMenuItem.Text = resources.GetString("位有符号ToolStripMenuItem.Text");
            this.保存数据文件ToolStripMenuItem.Text = resources.GetString("保存数据文件ToolStripMenuItem.Text");
            this.打开数据文件ToolStripMenuItem.Text = resources.GetString("打开数据文件ToolStripMenuItem.Text");

            langCE();
        }


        /// <summary>
        /// Applies the resource entries named after each component and recurses. A ContextMenuStrip
        /// gets its items handled, a DataGridView gets its columns, and each child control is
        /// applied by its parent's loop just before its own recursive call.
        /// </summary>
        private void Loading(Control control, ComponentResourceManager resources)
        {
            if (control is ContextMenuStrip)
            {
                resources.ApplyResources(control, control.Name);
                ContextMenuStrip Cms = (ContextMenuStrip)control;
                if (Cms.Items.Count > 0)
                {
                    foreach (ToolStripMenuItem add_Menu in Cms.Items)
                    {
                        // A menu item is not a Control, so overload resolution picks the static
                        // ToolStripMenuItem version here.
                        Loading(add_Menu, resources);
                    }
                }
            } 

            if (control is DataGridView)
            {
                resources.ApplyResources(control, control.Name);
                DataGridView Dgv = (DataGridView)control;
                if (Dgv.Columns.Count > 0)
                {
                    foreach (DataGridViewColumn column in Dgv.Columns)
                    {
                        // Columns are not controls either, so this resolves to the static
                        // DataGridViewColumn overload.
                        Loading(column, resources);
                    }
                }
            } 

            // The grid is applied once in this loop and once more in its own DataGridView branch,
            // with the same result both times.
            foreach (Control childControl in control.Controls)
            {
                resources.ApplyResources(childControl, childControl.Name);
                this.Loading(childControl, resources);
            }
        }



        /// <summary>
        /// A null column is skipped.
        /// </summary>
        private static void Loading(DataGridViewColumn item, ComponentResourceManager resources)
        {
            if (item != null)
                resources.ApplyResources(item, item.Name);
        }


        /// <summary>
        /// Applies resources to a menu item and then, depth first, to every entry of its drop-down,
        /// so submenus at any depth are covered.
        /// </summary>
        private static void Loading(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                if (item.DropDownItems.Count > 0)
                {
                    foreach (ToolStripItem add_Menu in item.DropDownItems)
                    {
                        Loading((ToolStripMenuItem)add_Menu, resources);
                    }
                }
            }
        }




        //采样值缓冲区        
        long[,] SampValue1 = new long[512, 8];
        /// <summary>
        /// Raw words from the serial reads. The layout is [row, column] with row = (address - 4096)
        /// / 8. Contents persist between reads, so rows outside the latest read still hold earlier
        /// data, or zero before the first read, while SampValue1 above mirrors the table row by
        /// row.
        /// </summary>
        UInt16[,] ReadValue = new UInt16[512, 8];

        /// <summary>
        /// Scratch buffers for the 32-bit modes: SampValue2 takes the even-column word and
        /// SampValue3 the odd-column word of each pair, with 512 * 8 slots so 512 rows of eight
        /// combined values fit.
        /// </summary>
        int[] SampValue2 = new int[512 * 8];
        int[] SampValue3 = new int[512 * 8];


        /// <summary>
        /// pStartAddress and pReadLength are aligned down to 8 before use. The table is filled from
        /// the database before the form is shown, and the Load handler then parses every cell.
        /// Because of that, each data cell in tbl_cy must hold integer text or NULL, read as 0.
        /// </summary>
        public SampValue(int pFormFlag, string pParaName, string pComName,
            int pbaudrate, UInt16 pStartAddress, UInt16 pReadLength)
        {
            FormFlag = pFormFlag;

            ParaName = pParaName;
            ComName = pComName;
            baudrate = pbaudrate;
            //对齐处理
            StartAddress = (UInt16)(pStartAddress - pStartAddress % 8);
            // Example: a start of 4100 becomes 4096, a length of 13 becomes 8 and a length of 5
            // becomes 0, which the next line raises to 8, so at least one full row is always read.
            ReadLength = (UInt16)(pReadLength - pReadLength % 8);
            if (ReadLength == 0) ReadLength = 8;//对齐后如果为0，赋为8

            InitializeComponent();
            // Fill must follow InitializeComponent, which creates both the adapter and the
            // dataset; ClearBeforeFill is set there, so Fill replaces rows rather than appending.
            this.tbl_cyTableAdapter.Fill(this.dataSet1.tbl_cy);
        }


        //初始化DataSet的Table      
        private void InitTable(DataSet dataSet, int AddRowNum)
        {
            // Appends AddRowNum rows to the first table and writes the address text into each row
            // after Rows.Add; row i gets "0X" plus the hex of i * 8, so row 2 gets "0X10".
            for (int i = 0; i < AddRowNum; i++)
            {
                DataRow dataRow = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(dataRow);

                dataRow[0] = "0X" + (i * 8).ToString("X");
            }
        }

        //采样数据窗口初始化mdf-->sdf
        //生成第一列，之后可直接读取/写入
        private void mdftosdf()
        {
            // Uses its own local connection, not the shared conn field.
            string connectionString =
            "Data Source=|DataDirectory|\\Database.sdf";

            SqlCeConnection conn = new SqlCeConnection(connectionString);
            conn.Open();
            int rownum = 512;
            string[] rowdata = new string[rownum];
            int i = 0;
            // Inserts 512 rows with addresses "0X0" through "0XFF8" (511 * 8 = 4088 = 0xFF8) and
            // NULL in all eight data columns, one command per row with no transaction.
            for (int j = 0; j < 512; j++)
            {
                rowdata[i] = "0X" + (j * 8).ToString("X");
                string sql = "INSERT INTO tbl_cy VALUES ( @addr,NULL,NULL,NULL,NULL,NULL,NULL,NULL,NULL) ";
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                command.Parameters.Add(new SqlCeParameter("@addr", rowdata[i]));
                command.ExecuteNonQuery();
                i++;
            }
            conn.Close();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView1_MouseUp(object sender, MouseEventArgs e)
        {
            // Compares the enum's name, so only the right button opens the menu; MousePosition
            // gives screen coordinates, which this Show overload takes.
            if (e.Button.ToString() == "Right")
            {
                contextMenuStrip1.Show(MousePosition.X, MousePosition.Y);
            }
        }



        /// <summary>
        /// Reads Readlength words starting at StartAddress in requests of 64, then sends one
        /// request for any remainder, copying eight words into each ReadValue row. Each request
        /// posts a status line through the MDI parent. A closed port or the first failed request
        /// returns false, leaving ReadValue partly updated. Example: start 4096 and length 136 fill
        /// rows 0–7 and 8–15, then a remainder of 8 at 4224 fills row 16.
        /// </summary>
        private bool ReadDataFromCom1(ushort StartAddress, ushort Readlength)
        {
            ushort[] receiveData = new ushort[ReadLength];

            ushort ReadNum = 0;
            int i; int j;
            if (openComm)
            {
                for (ReadNum = 0; ReadNum < Readlength / 64; ReadNum++)
                {
                    if (mb.SendFc3(1, 3, (ushort)(StartAddress + ReadNum * 64), 64, ref receiveData))
                    {
                        for (i = 0; i < 8; i++)
                        {
                            for (j = 0; j < 8; j++)
                            {
                                // Block ReadNum starts at row (StartAddress - 4096 + ReadNum * 64)
                                // / 8, so addresses are counted from 4096 and each 64-word block
                                // fills eight consecutive rows.
                                ReadValue[(StartAddress - 4096 + ReadNum * 64) / 8 + i, j] = receiveData[i * 8 + j];
                            }
                        }
                        ((Main)MdiParent).disstatus(ParaName + "-->" + dqcysj + "-->" + di + ReadNum.ToString("0") + sjkcg + mb.modbusStatus);
                    }
                    else
                    {
                        ((Main)MdiParent).disstatus(ParaName + "-->" + dqcysj + "-->" + di + ReadNum.ToString("0") + sjksb + mb.modbusStatus);
                        return false;
                    }
                }

                // After the loop ReadNum equals Readlength / 64, so the remainder request starts
                // right after the last full block. Readlength is a multiple of 8, so (Readlength %
                // 64) / 8 counts whole rows; 136 % 64 = 8 gives one row.
                ushort SurplusValue = (ushort)(Readlength % 64);
                if (SurplusValue != 0)
                {
                    if (mb.SendFc3(1, 3, (ushort)(StartAddress + ReadNum * 64), SurplusValue, ref receiveData))
                    {
                        for (i = 0; i < (Readlength % 64) / 8; i++)
                        {
                            for (j = 0; j < 8; j++)
                            {
                                ReadValue[(StartAddress - 4096 + ReadNum * 64) / 8 + i, j] =
                                    receiveData[i * 8 + j];
                            }
                        }
                        ((Main)MdiParent).disstatus(ParaName + "-->" + dqcysj + "-->" + di + ReadNum.ToString("0") + sjkcg + mb.modbusStatus);
                    }
                    else
                    {
                        ((Main)MdiParent).disstatus(ParaName + "-->" + dqcysj + "-->" + di + ReadNum.ToString("0") + sjksb + mb.modbusStatus);
                        return false;
                    }
                }
            }
            else
            {
                ((Main)MdiParent).disstatus(ParaName + "-->" + ckczxx + "-->" + ckwdk);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Casting each word to short reinterprets it as two's complement, so 0xFFFF becomes -1 and
        /// 0x7FFF stays 32767. Every table row is copied, not only the rows just read.
        /// </summary>
        private void 位有符号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool ReceiveOK = ReadDataFromCom1(StartAddress, ReadLength);
            // A failed read leaves SampValue1, the table and the database unchanged.
            if (!ReceiveOK) return;

            int i = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j++)
                {
                    SampValue1[i, j] = (short)ReadValue[i, j];
                }
                i++;
            }
            SaveData();

        }

        /// <summary>
        /// Words are widened without sign, so 0xFFFF becomes 65535.
        /// </summary>
        private void 位无符号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool ReceiveOK = ReadDataFromCom1(StartAddress, ReadLength);
            if (!ReceiveOK) return;

            int i = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j++)
                {
                    SampValue1[i, j] = ReadValue[i, j];
                }
                i++;
            }
            SaveData();

        }

        /// <summary>
        /// Treats each pair of adjacent columns as one 32-bit value with the even column as the low
        /// word. The first pass splits every row into four pairs. The second pass packs eight
        /// combined values per row, so row 0 receives the pairs from rows 0 and 1 and row 1 those
        /// from rows 2 and 3.
        /// </summary>
        private void 位有符号ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            bool ReceiveOK = ReadDataFromCom1(StartAddress, ReadLength);
            if (!ReceiveOK) return;

            int i = 0; int k = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j += 2)
                {
                    SampValue2[i] = ReadValue[k, j];
                    SampValue3[i] = ReadValue[k, j + 1];

                    i++;
                }
                k++;
            }

            i = 0; k = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j += 1)
                {
                    // int | uint promotes both sides to long; both words are at most 0xFFFF, so
                    // the result is their concatenation, and the cast to Int32 turns the top bit
                    // into a sign: low 0xFFFF and high 0xFFFF give -1, low 0x0001 and high 0x0002
                    // give 131073.
                    SampValue1[k, j] = (Int32)(SampValue2[i] | ((UInt32)SampValue3[i] << 16));
                    i++;
                }
                k++;
            }

            SaveData();
        }

        private void 位无符号ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            bool ReceiveOK = ReadDataFromCom1(StartAddress, ReadLength);
            if (!ReceiveOK) return;

            int i = 0; int k = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j += 2)
                {
                    SampValue2[i] = ReadValue[k, j];
                    SampValue3[i] = ReadValue[k, j + 1];

                    i++;
                }
                k++;
            }

            i = 0; k = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j += 1)
                {
                    // << binds tighter than |, so the grouping matches the signed mode, but the
                    // cast to UInt32 keeps the full range: low 0xFFFF and high 0xFFFF give
                    // 4294967295.
                    SampValue1[k, j] = (UInt32)(SampValue2[i] | (UInt32)SampValue3[i] << 16);
                    i++;
                }
                k++;
            }

            SaveData();
        }

        /// <summary>
        /// Writes SampValue1 into the eight data columns of each table row by position. When
        /// COM.sfxl equals "CZ", it then writes the same text to the database row whose 地址 matches
        /// the row's first column. Each row commits in its own transaction, so an exception ends
        /// the loop with earlier rows already committed, and finally closes the shared connection
        /// either way.
        /// </summary>
        private void SaveData()//DataTable->sql(.sdf)
        {
            conn.Open();
            try
            {
                int rownum = 0;
                foreach (DataRow dr in dataSet1.Tables[0].Rows)
                {
                    string[] rowdata = new string[8];//保留每行的8列数据用于更新数据库

                    for (int j = 0; j < 8; j++)
                    {
                        // The number is stored as text and read back, so the database receives
                        // exactly what the grid shows, for example "-1" or "131073".
                        dr[j + 1] = SampValue1[rownum, j].ToString();
                        rowdata[j] = dr[j + 1].ToString();
                    }
                    rownum++;
                    string CMdName = dr[0].ToString();
                    string CMdName1 = "数据0";
                    string CMdName2 = "数据1";
                    string CMdName3 = "数据2";
                    string CMdName4 = "数据3";
                    string CMdName5 = "数据4";
                    string CMdName6 = "数据5";
                    string CMdName7 = "数据6";
                    string CMdName8 = "数据7";

                    if (COM.sfxl.Equals("CZ"))
                    {

                        // Only parameter values vary; the column names are fixed literals, and the
                        // address parameter picks the row.
                        string sql = "update tbl_cy set " + CMdName1 + "=@p0,"
                            + CMdName2 + "=@p1,"
                            + CMdName3 + "=@p2," 
                            + CMdName4 + "=@p3," 
                            + CMdName5 + "=@p4," 
                            + CMdName6 + "=@p5," 
                            + CMdName7 + "=@p6," 
                            + CMdName8 + "=@p7 where 地址=@addr";

                        SqlCeCommand command = new SqlCeCommand(sql, conn);
                        command.Parameters.Clear();
                        command.Parameters.Add(new SqlCeParameter("@p0", rowdata[0]));
                        command.Parameters.Add(new SqlCeParameter("@p1", rowdata[1]));
                        command.Parameters.Add(new SqlCeParameter("@p2", rowdata[2]));
                        command.Parameters.Add(new SqlCeParameter("@p3", rowdata[3]));
                        command.Parameters.Add(new SqlCeParameter("@p4", rowdata[4]));
                        command.Parameters.Add(new SqlCeParameter("@p5", rowdata[5]));
                        command.Parameters.Add(new SqlCeParameter("@p6", rowdata[6]));
                        command.Parameters.Add(new SqlCeParameter("@p7", rowdata[7]));
                        command.Parameters.Add(new SqlCeParameter("@addr", CMdName));
                        SqlCeTransaction transaction = conn.BeginTransaction();
                        command.Transaction = transaction;
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Opens the port with 8 data bits, even parity and one stop bit each time the form becomes
        /// active; the result sets openComm, and the status line shows mb.modbusStatus either way.
        /// </summary>
        private void SampValue_Activated(object sender, EventArgs e)
        {
            //打开通信口
            if (mb.Open(ComName, baudrate, 8, System.IO.Ports.Parity.Even, StopBits.One))
            {
                openComm = true;
            }
            else
            {
                openComm = false;
            }

            ((Main)MdiParent).disstatus(ParaName + "-->" + ckczxx + "-->" + mb.modbusStatus);
        }

        /// <summary>
        /// Closing on every deactivation pairs with the reopen in Activated, so serial reads work
        /// only while this form is active.
        /// </summary>
        private void SampValue_Deactivate(object sender, EventArgs e)
        {
            mb.Close();

            ((Main)MdiParent).disstatus(ParaName + "-->" + ckczxx + "-->" + mb.modbusStatus);
        }

        /// <summary>
        /// Opens a new TX form as an MDI child of the same parent, titled with suffix 1, and
        /// connects its ESaveData event to this form's .czd save handler. The table is parsed into
        /// SampValue1 again, so the values sent reflect current grid contents. All 4096 values then
        /// go to channel 0 in reverse order, from row 511 column 7 down to row 0 column 0.
        /// </summary>
        private void sampData1ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            TX scopeForm1 = new TX(FX1Form, FX1, COM.portName, COM.baudRate, FX1StartAdd, FX1MaxLength); //这种方法实例化窗口无需在Design中定义
            scopeForm1.MdiParent = this.MdiParent;
            scopeForm1.Text = cysjtxfx + "1";
            scopeForm1.ESaveData += 保存数据文件ToolStripMenuItem_Click;
            scopeForm1.Show();

            int i = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j++)
                {
                    // The sending loops below always walk 512 rows, so rows missing from the table
                    // are sent from whatever SampValue1 already holds.
                    SampValue1[i, j] = dr.IsNull(j + 1) ? 0 : long.Parse(dr[j + 1].ToString(), NumberStyles.Integer);
                }
                i++;
            }

            for (int i1 = 512 - 1; i1 >= 0; i1--)
            {
                for (int j = 8 - 1; j >= 0; j--)
                {
                    scopeForm1.AddScopeData(0, SampValue1[i1, j]);
                }
            }
        }

        /// <summary>
        /// Even columns go to channel 0 and odd columns to channel 1, so each row contributes four
        /// values to each channel, again from the last row backwards.
        /// </summary>
        private void sampData1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            TX scopeForm1 = new TX(FX1Form, FX1, COM.portName, COM.baudRate, FX1StartAdd, FX1MaxLength); //这种方法实例化窗口无需在Design中定义
            scopeForm1.MdiParent = this.MdiParent;
            scopeForm1.Text = cysjtxfx + "2";
            scopeForm1.ESaveData += 保存数据文件ToolStripMenuItem_Click;
            scopeForm1.Show();//显示窗口

            int i = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j++)
                {
                    SampValue1[i, j] = dr.IsNull(j + 1) ? 0 : long.Parse(dr[j + 1].ToString(), NumberStyles.Integer);
                }
                i++;
            }

            for (int i1 = 512 - 1; i1 >= 0; i1--)
            {
                for (int j = 8 - 1; j >= 0; j--)
                {
                    if (j % 2 == 0)
                        scopeForm1.AddScopeData(0, SampValue1[i1, j]);
                    else
                        scopeForm1.AddScopeData(1, SampValue1[i1, j]);
                }
            }
        }

        private void sampData1ToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            TX scopeForm1 = new TX(FX1Form, FX1, COM.portName, COM.baudRate, FX1StartAdd, FX1MaxLength); 
            scopeForm1.MdiParent = this.MdiParent;
            scopeForm1.Text = cysjtxfx + "3";
            scopeForm1.ESaveData += 保存数据文件ToolStripMenuItem_Click;
            scopeForm1.Show();//显示窗口

            int i = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j++)
                {
                    SampValue1[i, j] = dr.IsNull(j + 1) ? 0 : long.Parse(dr[j + 1].ToString(), NumberStyles.Integer);
                }
                i++;
            }

            // i1 is the flat index row * 8 + column, counted down from 4095 alongside i2 and j,
            // and i1 % 3 picks the channel: row 511 column 7 is 4095 and goes to channel 0, column
            // 6 is 4094 and goes to 2, column 5 is 4093 and goes to 1.
            for (int i1 = 512 * 8 - 1, i2 = 512 - 1; i2 >= 0; i2--)
            {
                for (int j = 8 - 1; j >= 0; j--)
                {
                    if (i1 % 3 == 0)
                        scopeForm1.AddScopeData(0, SampValue1[i2, j]);
                    else if (i1 % 3 == 1)
                        scopeForm1.AddScopeData(1, SampValue1[i2, j]);
                    else if (i1 % 3 == 2)
                        scopeForm1.AddScopeData(2, SampValue1[i2, j]);
                    i1--;
                }
            }
        }

        private void sampData1ToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            TX scopeForm1 = new TX(FX1Form, FX1, COM.portName, COM.baudRate, FX1StartAdd, FX1MaxLength); //这种方法实例化窗口无需在Design中定义
            scopeForm1.MdiParent = this.MdiParent;
            scopeForm1.Text = cysjtxfx + "4";
            scopeForm1.ESaveData += 保存数据文件ToolStripMenuItem_Click;
            scopeForm1.Show();//显示窗口

            int i = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j++)
                {
                    SampValue1[i, j] = dr.IsNull(j + 1) ? 0 : long.Parse(dr[j + 1].ToString(), NumberStyles.Integer);
                }
                i++;
            }

            for (int i1 = 512 - 1; i1 >= 0; i1--)
            {
                for (int j = 8 - 1; j >= 0; j--)
                {
                    // The column index modulo 4 selects the channel, so columns 0 and 4 go to
                    // channel 0, columns 1 and 5 to channel 1, and so on.
                    if (j % 4 == 0)
                        scopeForm1.AddScopeData(0, SampValue1[i1, j]);
                    else if (j % 4 == 1)
                        scopeForm1.AddScopeData(1, SampValue1[i1, j]);
                    else if (j % 4 == 2)
                        scopeForm1.AddScopeData(2, SampValue1[i1, j]);
                    else if (j % 4 == 3)
                        scopeForm1.AddScopeData(3, SampValue1[i1, j]);
                }
            }
        }

        /// <summary>
        /// Loads a .czd file into the table line by line, mirrors each value into SampValue1, and
        /// then writes every row to the database when COM.sfxl is "CZ".
        /// </summary>
        private void 打开数据文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //创建对话框
            OpenFileDialog dialog = new OpenFileDialog();
            //获取或设置一个路径，该路径为程序可执行文件的目录
            string strPath = Application.StartupPath.ToString();
            dialog.Filter = "File(*.czd)|*.czd";
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;

            DialogResult Result = dialog.ShowDialog();
            if (Result != DialogResult.OK)
            {
                return;
            }
            // Accepting pending edits first fixes the point that RejectChanges in the catch
            // returns to, so grid edits made before the load survive a failed load.
            dataSet1.Tables[0].AcceptChanges();
            try
            {
                Stream stream;
                stream = dialog.OpenFile();

                StreamReader sr = new StreamReader(stream);
                int i = 0;int cycle = 0;

                // Each table row consumes one line of the file. Missing fields become 0 and extra
                // fields are ignored. A file with fewer lines than the table makes ReadLine return
                // null, and Split then throws. The catch then puts the changed rows back, leaves
                // the database untouched and shows the error.
                using (sr)
                foreach (DataRow dr in dataSet1.Tables[0].Rows)
                {
                    string str = sr.ReadLine();
                    char[] charArray = { ',' };
                    // A line written by the save handler ends in a comma, so Split yields a ninth
                    // empty field that the eight-column loop never reaches; a field that is not
                    // integer text makes long.Parse throw into the catch.
                    string[] temparr = str.Split(charArray);

                    for (int j = 0, k = 0; j < 8; j++)
                    {
                        if (k >= temparr.Length)
                        {
                            dr[j + 1] = 0;
                            SampValue1[i, j] = long.Parse(dr[j + 1].ToString(), NumberStyles.Integer);

                        }
                        else
                        {
                            dr[j + 1] = temparr[k];
                            SampValue1[i, j] = long.Parse(dr[j + 1].ToString(), NumberStyles.Integer);
                            k++;
                        }

                    }
                    i++;
                }
                // From here on, RejectChanges has nothing to undo, so if a database update fails
                // the table keeps the file's values while the catch closes the connection and
                // shows the message.
                dataSet1.Tables[0].AcceptChanges();

                // Rows before a failed update stay committed, and later rows are not written.
                conn.Open();
                int rownum = 0;
                foreach (DataRow dr in dataSet1.Tables[0].Rows)
                {
                    string[] rowdata = new string[8];//保留每行的8列数据用于更新数据库

                    for (int j = 0; j < 8; j++)
                    {
                        rowdata[j] = dr[j + 1].ToString();
                    }
                    rownum++;
                    string CMdName = dr[0].ToString();
                    string CMdName1 = "数据0";
                    string CMdName2 = "数据1";
                    string CMdName3 = "数据2";
                    string CMdName4 = "数据3";
                    string CMdName5 = "数据4";
                    string CMdName6 = "数据5";
                    string CMdName7 = "数据6";
                    string CMdName8 = "数据7";

                    if (COM.sfxl.Equals("CZ"))
                    {
                        string sql = "update tbl_cy set " + CMdName1 + "=@p0,"
                            + CMdName2 + "=@p1,"
                            + CMdName3 + "=@p2,"
                            + CMdName4 + "=@p3,"
                            + CMdName5 + "=@p4,"
                            + CMdName6 + "=@p5,"
                            + CMdName7 + "=@p6,"
                            + CMdName8 + "=@p7 where 地址=@addr";

                        SqlCeCommand command = new SqlCeCommand(sql, conn);
                        command.Parameters.Clear();
                        command.Parameters.Add(new SqlCeParameter("@p0", rowdata[0]));
                        command.Parameters.Add(new SqlCeParameter("@p1", rowdata[1]));
                        command.Parameters.Add(new SqlCeParameter("@p2", rowdata[2]));
                        command.Parameters.Add(new SqlCeParameter("@p3", rowdata[3]));
                        command.Parameters.Add(new SqlCeParameter("@p4", rowdata[4]));
                        command.Parameters.Add(new SqlCeParameter("@p5", rowdata[5]));
                        command.Parameters.Add(new SqlCeParameter("@p6", rowdata[6]));
                        command.Parameters.Add(new SqlCeParameter("@p7", rowdata[7]));
                        command.Parameters.Add(new SqlCeParameter("@addr", CMdName));
                        SqlCeTransaction transaction = conn.BeginTransaction();
                        command.Transaction = transaction;
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
                conn.Close();
            }
            catch (Exception ex)
            {
                dataSet1.Tables[0].RejectChanges();
                conn.Close();
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Refreshes the message strings, then parses every cell into SampValue1. Rows map to
        /// SampValue1 by position, so a table with more than 512 rows would index past its end.
        /// </summary>
        private void SampValue_Load(object sender, EventArgs e)
        {
            langCE();

            int i = 0;
            foreach (DataRow dr in dataSet1.Tables[0].Rows)
            {
                for (int j = 0; j < 8; j++)
                {
                    SampValue1[i, j] = dr.IsNull(j + 1) ? 0 : long.Parse(dr[j + 1].ToString(), NumberStyles.Integer);
                }
                i++;
            }

        }


        /// <summary>
        /// Writes each table row as one line of its eight data cells, each followed by a comma, for
        /// example "1,2,3,4,5,6,7,8," and CRLF. The address column is not written, so the open
        /// handler matches lines to rows by order. A NULL cell is written as an empty field.
        /// </summary>
        private void 保存数据文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //创建保存文本的对话框
            var dlg = new SaveFileDialog();


            dlg.Filter = "czd file|*.czd";
            dlg.FilterIndex = 2;
            dlg.ShowHelp = true;
            dlg.Title = "Save czd";
            dlg.FileName = "";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                var path = dlg.FileName;
                string str = "";
                foreach (DataRow dr in dataSet1.Tables[0].Rows)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        str = str + dr[j + 1].ToString() + ",";
                    }
                    str = str + "\r\n";
                }
                // WriteAllText creates the file or overwrites an existing one at the chosen path.
                File.WriteAllText(path, str);

                MessageBox.Show(ybcwj);
            }


        }



    }
}
