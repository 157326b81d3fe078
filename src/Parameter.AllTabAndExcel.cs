/*
 * Backs the parameter form's all-parameters grid, dataGridView1. Its rows 0–186 split into seven
 * groups (0–19, 20–39, 40–86, 87–99, 100–110, 111–154, 155–186), which are mirrored in
 * dgv_P00–dgv_P05 and dataGridView2 and stored in per-group SQL CE tables chosen by COM.sfxl. An
 * edit first runs CellBeginEdit, which saves cellTempValue and preEditValue. CellEndEdit then
 * checks the new value, turns the row into a register address, sends it through mb, stores the
 * result in the 当前值 column through xrdqz and copies the cell into the group grid. xrwjsj copies
 * column 3 into column 4 and the 文件数据 column for every group and then recolors the grids with
 * cellcolor, while export writes the form field dt to an .xls sheet through NPOI and import stores
 * the chosen path and hands the sheet's addresses and values to opendata1. The database methods
 * open and close the shared conn themselves, so conn must be closed whenever they are called.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;   //xls文档
using NPOI.XSSF.UserModel;   //xlsx文档
using NPOI.SS.UserModel;   //用于公式和样式


namespace 串口测试
{
    public partial class Parameter : Form
    {
        /// <summary>
        /// Makes the file values current for each group i from 0 to 6: column 4 of every row in the
        /// group's dataset takes column 3, and that row's 文件数据 column in the table is set to column
        /// 3, matched on 地址 from column 1. Table names follow COM.sfxl: CZ gives tbl_P00 to tbl_P05
        /// plus tbl_P08, and AM gives the same names with 1 appended, such as tbl_P001 and
        /// tbl_P081.
        /// </summary>
        private void xrwjsj()   //当前值写入文件数据
        {
            // conn is opened before the try, so a failed Open skips the finally; once it is open,
            // it is closed even if a row update throws.
            conn.Open();
            try
            {
                // Index i here must match the table name built for i below: entries 0–5 pair with
                // tbl_P00–tbl_P05, and dataSet8 at index 6 pairs with tbl_P08.
                DataRowCollection[] drc = { databaseDataSet.Tables[0].Rows,databaseDataSet1.Tables[0].Rows,
                                  databaseDataSet2.Tables[0].Rows,databaseDataSet3.Tables[0].Rows
                                          ,databaseDataSet4.Tables[0].Rows,databaseDataSet5.Tables[0].Rows
                                          ,dataSet8.Tables[0].Rows} ;
                // Only entries 0 to 6 are used.
                string[] tableName = new string[10];

                for (int i = 0; i < 7; i++)
                {
                    if (COM.sfxl.Equals("CZ")) //匹配型号时候具备不同的操作方法
                    {
                        //将文档中数据转移到当前值中 
                        tableName[i] = "tbl_P0" + i.ToString();

                        // Group 6 jumps past numbers 6 and 7: i + 2 gives tbl_P08.
                        if (i == 6) tableName[i] = "tbl_P0" + (i + 2).ToString();
                    }
                    else
                    {
                        if (COM.sfxl.Equals("AM"))
                        {
                            //将文档中数据转移到当前值中


                            tableName[i] = "tbl_P0" + i.ToString() + "1";  //INSTALL表里面的
                            if (i == 6) tableName[i] = "tbl_P0" + (i + 2).ToString() + "1";


                        }


                    }


                    // Each row is updated in its own transaction and committed before the next
                    // row, so a failure part way through keeps the rows already changed.
                    foreach (DataRow dr in drc[i])
                    {
                        // The in-memory copy comes first and the update also reads column 3, so
                        // the dataset and the table end with the same value.
                        dr[4] = dr[3];   //转移数据
                        //下面是对所有参数比对后将正确的参数写入数据库中
                        string pcontent = dr[1].ToString();    //对应操作数据库的主键
                        string article = "文件数据";   //数据库名称
                        string articleValue = dr[3].ToString();  //数据库对应值
                        // The table name is concatenated while value and address go in as
                        // parameters; every row with that 地址 is updated.
                        string sqlStatement = "update " + tableName[i] + " set " + article + "=@value where 地址=@address";//拼装SQL
                        SqlCeCommand cmd = new SqlCeCommand(sqlStatement, conn); //用SQL与用对应数据库建立连接
                        cmd.Parameters.Clear();   //清除参数
                        cmd.Parameters.Add(new SqlCeParameter("@value", articleValue));  //添加对应参数名称数值
                        cmd.Parameters.Add(new SqlCeParameter("@address", pcontent));
                        SqlCeTransaction transaction = conn.BeginTransaction();     //开启对应数据链接事务
                        cmd.Transaction = transaction;
                        cmd.ExecuteNonQuery();            //开始执行命令
                        transaction.Commit();   //提交事务
                    }
                    // databaseDataSet7 gets the same column 3 to column 4 copy, but only in
                    // memory; no table update is issued for it.
                    if (i == 6)
                    {
                        foreach (DataRow dr in databaseDataSet7.Tables[0].Rows)
                        {
                            dr[4] = dr[3];   //转移数据
                        }
                    }

                }
            }
            finally
            {
                conn.Close();
            }
            //然后重新配色
            cellcolor(dgv_P00, ParaData, 0);
            cellcolor(dgv_P01, ParaData1, 0);
            cellcolor(dgv_P02, ParaData2, 0);
            cellcolor(dgv_P03, ParaData3, 0);
            cellcolor(dgv_P04, ParaData4, 0);
            cellcolor(dgv_P05, ParaData5, 0);
            cellcolor(dataGridView2, ParaData81, 0);
            // dataGridView1 is recolored only after importPAll, once each group grid has been
            // recolored from row 0.
            importPAll();
            cellcolor(dataGridView1, ParaDataAll, 0);
        }

        /// <summary>
        /// Saves an edited dataGridView1 value to the 当前值 column of its group's table. The row
        /// index is rebased into the group grid; for example, row 45 becomes row 5 of dgv_P02, with
        /// table tbl_P02 or tbl_P021. The 地址 key is read from column 1 of that group grid row, so
        /// each group grid must hold the same rows in the same order as dataGridView1.
        /// </summary>
        private void xrdqz(DataGridViewCell clickedCell) //写入当前值
        {
            DataGridView tbtp = dgv_P00;
            string tbletp = "";
            int j = clickedCell.RowIndex;

            // The bounds 20, 40, 87, 100, 111, 155 and 187 are the same group limits used in
            // CellEndEdit for the register address and for mirroring.
            if (j < 20)
            {
                tbtp = dgv_P00;
                if (COM.sfxl.Equals("CZ"))
                {
                    tbletp = "tbl_P00";
                }
                else
                {
                    if (COM.sfxl.Equals("AM"))
                    {
                        tbletp = "tbl_P001";
                    }
                }
            }
            else
            {
                if (j < 40)
                {
                    j -= 20;

                    tbtp = dgv_P01;

                    if (COM.sfxl.Equals("CZ"))
                    {
                        tbletp = "tbl_P01";
                    }
                    else
                    {
                        if (COM.sfxl.Equals("AM"))
                        {
                            tbletp = "tbl_P011";
                        }
                    }
                }
                else
                {
                    if (j < 87)
                    {
                        j -= 40;
                        tbtp = dgv_P02;

                        if (COM.sfxl.Equals("CZ"))
                        {
                            tbletp = "tbl_P02";
                        }
                        else
                        {
                            if (COM.sfxl.Equals("AM"))
                            {
                                tbletp = "tbl_P021";
                            }
                        }
                    }
                    else
                    {
                        if (j < 100)
                        {
                            j -= 87;
                            tbtp = dgv_P03;

                            if (COM.sfxl.Equals("CZ"))
                            {
                                tbletp = "tbl_P03";
                            }
                            else
                            {
                                if (COM.sfxl.Equals("AM"))
                                {
                                    tbletp = "tbl_P031";
                                }
                            }
                        }
                        else
                        {
                            if (j < 111)
                            {
                                j -= 100;
                                tbtp = dgv_P04;

                                if (COM.sfxl.Equals("CZ"))
                                {
                                    tbletp = "tbl_P04";
                                }
                                else
                                {
                                    if (COM.sfxl.Equals("AM"))
                                    {
                                        tbletp = "tbl_P041";
                                    }
                                }
                            }
                            else
                            {

                                if (j < 155)
                                {
                                    j -= 111;
                                    tbtp = dgv_P05;

                                    if (COM.sfxl.Equals("CZ"))
                                    {
                                        tbletp = "tbl_P05";
                                    }
                                    else
                                    {
                                        if (COM.sfxl.Equals("AM"))
                                        {
                                            tbletp = "tbl_P051";
                                        }
                                    }
                                }
                                else
                                    if (j < 187)
                                    {
                                        j -= 155;
                                        tbtp = dataGridView2;

                                        if (COM.sfxl.Equals("CZ"))
                                        {
                                            tbletp = "tbl_P08";
                                        }
                                        else
                                        {
                                            if (COM.sfxl.Equals("AM"))
                                            {
                                                tbletp = "tbl_P081";
                                            }
                                        }
                                    }


                            }
                        }
                    }
                }
            }


            //用sql
            conn.Open();
            try
            {
                // The key comes from the group grid and the value from the clicked cell, so the
                // stored value is whatever the cell holds after CellEndEdit, including a restored
                // preEditValue.
                string pcontent = tbtp.Rows[j].Cells[1].Value.ToString();    //对应操作数据库的主键
                string article = "当前值";   //数据库名称
                string articleValue = clickedCell.Value.ToString();  //数据库对应值
                // Only the table name is concatenated; the value and address are bound as
                // parameters.
                string sqlStatement = "update " + tbletp + " set " + article + "=@value where 地址=@address";//拼装SQL
                SqlCeCommand cmd = new SqlCeCommand(sqlStatement, conn); //用SQL与用对应数据库建立连接
                cmd.Parameters.Clear();   //清除参数
                cmd.Parameters.Add(new SqlCeParameter("@value", articleValue));  //添加对应参数名称数值
                cmd.Parameters.Add(new SqlCeParameter("@address", pcontent));
                SqlCeTransaction transaction = conn.BeginTransaction();     //开启对应数据链接事务
                cmd.Transaction = transaction;
                cmd.ExecuteNonQuery();            //开始执行命令
                transaction.Commit();            //提交事务
            }
            finally
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Handles the end of an edit in dataGridView1. For column 3 it parses and checks the new
        /// value, sends it, shows the read-back value, stores it with xrdqz and colors the cell.
        /// For every column it then copies the cell into the matching group grid, and for column 4
        /// it also recolors the grid and calls xryhsj. It relies on cellTempValue and preEditValue
        /// being set by dataGridView1_CellBeginEdit for the same cell.
        /// </summary>
        private void dataGridView1_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {

            // object.Equals compares the boxed values, so retyping the same value ends here
            // without touching the device, the database or the group grids.
            if (object.Equals(cellTempValue, dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
                return;  //如果编辑前后值一样则退出
            //编辑列名称
            int[] zw = new int[2];
            // Only v[0] is used, because a single register is written and read back.
            ushort[] v = new ushort[16];

            if (e.ColumnIndex == 3)
            {
                var clickedCell = dataGridView1.CurrentCell;
                // Rows 187 and above leave the method here, so neither the device, the database
                // nor the group grids change for them.
                if (clickedCell.RowIndex >= 187)         //范围参数，故只写  
                    return;

                //检查5:异常
                //检查3:越下限
                //检查2：越上限
                try
                {

                    // A dispformat from 128 to 255 gives 1 here, meaning the cell text is hex
                    // ("1A" parses to 26); otherwise it is parsed as a signed decimal. A parse
                    // failure jumps to the catch, which restores the old value.
                    if (ParaDataAll[clickedCell.RowIndex].dispformat / 128 == 1)  //判断是否为16进制显示
                    {
                        writeValue = int.Parse(clickedCell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        writeValue = int.Parse(clickedCell.Value.ToString(), System.Globalization.NumberStyles.Integer);
                    }
                    // A read-only row (operation 0) gets its preEditValue back and the method
                    // returns before xrdqz, so nothing is stored.
                    if (ParaDataAll[clickedCell.RowIndex].operation == 0)               //检查1 :只读无需操作
                    {
                        if (ParaDataAll[clickedCell.RowIndex].dispformat / 128 == 1)
                            clickedCell.Value = preEditValue.ToString("X");
                        else
                            clickedCell.Value = preEditValue;
                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + zdjcq);        //读写有误 
                        return;                                       //只读无需操作

                    }
                    //拼接修改值设置
                    if (writeValue < ParaDataAll[clickedCell.RowIndex].minvalue || writeValue > ParaDataAll[clickedCell.RowIndex].maxvalue)
                    {
                        // The range check is inclusive on both ends: with minvalue 0 and maxvalue
                        // 100, 100 passes and 101 is refused, showing the old value again.
                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + szzccfw); //设置值超出范围
                        if (ParaDataAll[clickedCell.RowIndex].dispformat / 128 == 1)
                            clickedCell.Value = preEditValue.ToString("X");
                        else
                            clickedCell.Value = preEditValue;
                        // writeValue is a field, so it is reset to the old value too; this return
                        // also skips xrdqz and the mirroring.
                        writeValue = preEditValue;
                        return;
                    }
                    // Turns the row index into a register address as group base plus offset in the
                    // group. Row 25 gives 256 + 5 = 261, row 90 gives 768 + 3 = 771 and row 160
                    // gives 2048 + 5 = 2053, while rows 0–19 keep their index as the address.
                    int regAddress = clickedCell.RowIndex;
                    if (regAddress < 20) { }
                    else
                    {
                        if (regAddress < 40)
                        { regAddress = 256 + regAddress - 20; }
                        else
                        {
                            if (regAddress < 87)
                            { regAddress = 512 + regAddress - 40; }
                            else
                            {
                                if (regAddress < 100)
                                { regAddress = 768 + regAddress - 87; }
                                else
                                {
                                    if (regAddress < 111)
                                    { regAddress = 1024 + regAddress - 100; }
                                    else
                                    {
                                        if (regAddress < 121)
                                        { regAddress = 1280 + regAddress - 111; }
                                        else
                                        {
                                            // Rows 121–154 hold byte pairs that share one
                                            // register, at (offset - offset % 2) / 2 + 1290. Rows
                                            // 121 and 122 give 1290 and rows 123 and 124 give
                                            // 1291, following rows 111–120 at 1280–1289.
                                            if (regAddress < 155)
                                            {
                                                regAddress = 1280 + (regAddress - 121 - (regAddress - 121) % 2) / 2 + 10;
                                            }
                                            else
                                                if (regAddress < 187)
                                                { regAddress = 2048 + regAddress - 155; }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The ushort cast keeps the low 16 bits, so a decimal -2 goes out as 0xFFFE.
                    v[0] = (ushort)writeValue;

                    //水平位移 垂直位移方式单参数读写调整
                    if (clickedCell.RowIndex >= 121 && clickedCell.RowIndex <= 154)
                    {
                        // In a pair, the odd row is the low byte and the even row after it is the
                        // high byte; the partner is read from its cell as hex. Shift binds before
                        // |, so row 121 = 0x12 and row 122 = 0x34 give 0x3412.
                        if (clickedCell.RowIndex % 2 == 1)
                        {
                            zw[0] = writeValue;
                            zw[1] = int.Parse(dataGridView1.Rows[clickedCell.RowIndex + 1].Cells[3].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                            v[0] = (ushort)(zw[0] | zw[1] << 8);
                        }
                        else
                        {
                            zw[0] = int.Parse(dataGridView1.Rows[clickedCell.RowIndex - 1].Cells[3].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                            zw[1] = writeValue;
                            v[0] = (ushort)(zw[0] | zw[1] << 8);
                        }
                    }


                    // The value is written and then read back at the same address, and the cell
                    // ends up showing the read-back value rather than the typed one. A false
                    // result from Open or SendFc16 puts the old value back, but a false read-back
                    // leaves the typed text in the cell.
                    if (mb.Open(ComName, baudrate, 8, Parity.Even, StopBits.One))
                    {
                        if (mb.SendFc16(1, (ushort)regAddress, 1, v))    //对选中单元格的设备写入选中单元格中的值
                        {

                            if (mb.SendFc3(1, 3, (ushort)regAddress, 1, ref v))   //读出写入后的返回值
                            {
                                writeValue = v[0];
                                //水平位移 垂直位移方式单参数读写调整
                                if (clickedCell.RowIndex >= 121 && clickedCell.RowIndex <= 154)
                                {
                                    // Pair rows show only their own byte of the read-back
                                    // register, as hex: 0x3412 shows 12 in the odd row and 34 in
                                    // the even row.
                                    if (clickedCell.RowIndex % 2 == 1)
                                    {
                                        clickedCell.Value = (writeValue & 0Xff).ToString("X");
                                    }
                                    else
                                    {
                                        clickedCell.Value = ((writeValue >> 8) & 0Xff).ToString("X");
                                    }
                                }
                                else
                                {

                                    // dispformat % 128 == 1 reads the register as signed 16-bit,
                                    // so 0xFFFE becomes -2; any other low part keeps it unsigned
                                    // as 65534.
                                    if (ParaDataAll[clickedCell.RowIndex].dispformat % 128 == 0)
                                        writeValue = v[0];  //将返回值赋值
                                    else
                                        if (ParaDataAll[clickedCell.RowIndex].dispformat % 128 == 1)
                                            writeValue = (short)v[0];
                                        else
                                            writeValue = v[0];
                                    if (ParaDataAll[clickedCell.RowIndex].dispformat / 128 == 1)
                                        clickedCell.Value = writeValue.ToString("X");
                                    else
                                        clickedCell.Value = writeValue;

                                }

                                Main mdi = (Main)MdiParent;
                                mdi.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);   //写入成功    
                            }
                            else
                            {
                                Main mdi = (Main)MdiParent;
                                mdi.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);      //读取中断     
                            }
                        }
                        else
                        {
                            // A refused write puts the old value back in the cell and reports
                            // szjcqsb with mb.modbusStatus.
                            if (ParaDataAll[clickedCell.RowIndex].dispformat / 128 == 1)
                                clickedCell.Value = preEditValue.ToString("X");
                            else
                                clickedCell.Value = preEditValue;
                            Main mdi = (Main)MdiParent;
                            mdi.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                        }
                    }
                    else
                    {
                        if (ParaDataAll[clickedCell.RowIndex].dispformat / 128 == 1)
                            clickedCell.Value = preEditValue.ToString("X");
                        else
                            clickedCell.Value = preEditValue;
                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);    //写入SHADOW失败退出  
                    }
                    // mb.Close runs only when nothing above threw; an exception goes straight to
                    // the catch.
                    mb.Close();
                }
                catch
                {
                    if (ParaDataAll[clickedCell.RowIndex].dispformat / 128 == 1)
                        clickedCell.Value = preEditValue.ToString("X");
                    else
                        clickedCell.Value = preEditValue;
                    Main mdi = (Main)MdiParent;
                    mdi.disstatus(ParaName + "-->" + sjwx);      //数据无法写入到设备 
                }
                // This also runs after the catch, so a failed parse or send stores the restored
                // old value; only the read-only and out-of-range returns skip it.
                xrdqz(clickedCell); //写入当前值
                //将设定值附上颜色区与默认值区分开
                string cz = dataGridView1.Rows[e.RowIndex].Cells[3].Value.ToString();

                // Column 3 turns red when it differs from the row's default and black when equal.
                // For hex rows the default is the second '.'-separated part of defaultvalue, so
                // that string must contain a '.'.
                if (ParaDataAll[e.RowIndex].dispformat / 128 == 1)
                {
                    string[] _defaultvalue = ParaDataAll[e.RowIndex].defaultvalue.Split('.');
                    if (cz != _defaultvalue[1])
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[3].Style.ForeColor
                              = System.Drawing.Color.Red;
                    }
                    else
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[3].Style.ForeColor
                        = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    if (cz != ParaDataAll[e.RowIndex].defaultvalue)
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[3].Style.ForeColor
                            = System.Drawing.Color.Red;
                    }
                    else
                    {
                        dataGridView1.Rows[e.RowIndex].Cells[3].Style.ForeColor
                          = System.Drawing.Color.Black;
                    }
                }
            }
            //其他页面中写入的功能响应
            object ztv = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // The cell of any edited column is copied into the same column of its group grid at
            // the rebased row; rows 187 and above match no group and are skipped.
            if (e.RowIndex < 20)
            {
                dgv_P00.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ztv;
            }
            else
            {
                if (e.RowIndex < 40)
                {
                    dgv_P01.Rows[e.RowIndex - 20].Cells[e.ColumnIndex].Value = ztv;
                }
                else
                {
                    if (e.RowIndex < 87)
                    {
                        dgv_P02.Rows[e.RowIndex - 40].Cells[e.ColumnIndex].Value = ztv;
                    }
                    else
                    {
                        if (e.RowIndex < 100)
                        {
                            dgv_P03.Rows[e.RowIndex - 87].Cells[e.ColumnIndex].Value = ztv;
                        }
                        else
                        {
                            if (e.RowIndex < 111)
                            {
                                dgv_P04.Rows[e.RowIndex - 100].Cells[e.ColumnIndex].Value = ztv;
                            }
                            else
                            {
                                if (e.RowIndex < 155)
                                {
                                    dgv_P05.Rows[e.RowIndex - 111].Cells[e.ColumnIndex].Value = ztv;
                                }
                                else
                                {
                                    if (e.RowIndex < 187)
                                    {
                                        dataGridView2.Rows[e.RowIndex - 155].Cells[e.ColumnIndex].Value = ztv;
                                    }
                                }
                            }

                        }

                    }
                }
            }

            // An edit in column 4 recolors every row of dataGridView1 from row 0, then passes the
            // current cell to xryhsj.
            if (e.ColumnIndex == 4)  //用于设置重新配色
            {
                cellcolor(dataGridView1, ParaDataAll, 0);  //数据表重新匹配颜色
                xryhsj(dataGridView1, dataGridView1.CurrentCell); //写入用户数据
            }
        }

        /// <summary>
        /// Runs before an edit. cellTempValue keeps the old value of any column for the unchanged
        /// check in CellEndEdit, and for column 3 below row 187, preEditValue keeps the old number
        /// to restore when an edit is refused.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            cellTempValue = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == 3)
            {
                var clickedCell = dataGridView1.CurrentCell;
                if (clickedCell.RowIndex >= 187)         //范围参数，故只写
                    return;

                try
                {
                    // If the current text cannot be parsed, there is no value to put back after a
                    // refused edit, so the edit is not started and a status message is shown.
                    if (ParaDataAll[clickedCell.RowIndex].dispformat / 128 == 1)  //判断是否为16进制显示
                    { preEditValue = int.Parse(clickedCell.Value.ToString(), System.Globalization.NumberStyles.HexNumber); }
                    else
                    { preEditValue = int.Parse(clickedCell.Value.ToString(), System.Globalization.NumberStyles.Integer); }
                }
                catch
                {
                    e.Cancel = true;
                    Main mdi = (Main)MdiParent;
                    mdi.disstatus(ParaName + "-->" + sjwx);      //数据无法写入到设备 
                    return;         //返回
                }
            }
        }
        

        /// <summary>
        /// Colors column 4 of each row red when its text differs from the row's default in pd and
        /// black when equal, using the same '.' rule for hex rows as CellEndEdit. The loop counts
        /// rows but indexes by j1, so with j1 = 0 it covers every row and needs pd[k] to describe
        /// row k.
        /// </summary>
        private void cellcolor(DataGridView dgv, Pdata[] pd, int j1)
        {
            foreach (DataGridViewRow dr in dgv.Rows)
            {
                //将设定值附上颜色区与默认值区分开
                string cz = dgv.Rows[j1].Cells[4].Value.ToString();

                if (pd[j1].dispformat / 128 == 1)
                {
                    string[] _defaultvalue = pd[j1].defaultvalue.Split('.');
                    if (cz != _defaultvalue[1])
                    {
                        dgv.Rows[j1].Cells[4].Style.ForeColor
                            = System.Drawing.Color.Red;
                    }
                    else
                    {
                        dgv.Rows[j1].Cells[4].Style.ForeColor
                          = System.Drawing.Color.Black;
                    }
                }
                else
                {
                    if (cz != pd[j1].defaultvalue)
                    {
                        dgv.Rows[j1].Cells[4].Style.ForeColor
                              = System.Drawing.Color.Red;
                    }
                    else
                    {
                        dgv.Rows[j1].Cells[4].Style.ForeColor
                              = System.Drawing.Color.Black;
                    }
                }
                j1++;
            }
        }

        private void Parameter_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// timer1 is restarted on activation only while the static Parameter.TimerEnabled is true;
        /// otherwise its state is left as it is.
        /// </summary>
        private void Parameter_Activated(object sender, EventArgs e)
        {
            if (Parameter.TimerEnabled)
            {
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// importPAll runs first, then the export; dy is passed on unchanged.
        /// </summary>
        private void SaveExcelData(bool dy)   //导出EXCEL
        {
            importPAll();
            NpoiSaveToExcel(dy);
        }

        private void OpenExcelData(object sender, EventArgs e)
        {
            OpenExcel(sender, e);
        }

        /// <summary>
        /// Builds an .xls workbook with one sheet named Sheet1. Row 0 takes the header text of the
        /// first nine columns of dataGridView1, and each following row takes the first columnCount
        /// - 3 columns of one dt row as text. When dy is false, column 4 is first set to column 3
        /// in dt itself, so the change stays after the export. The file is written only when the
        /// user confirms a name.
        /// </summary>
        private void NpoiSaveToExcel(bool dy)       //导出EXCEL
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            workbook.CreateSheet("Sheet1");
            HSSFSheet sheet = (HSSFSheet)workbook.GetSheet("Sheet1");


            DataTable dtSource = dt;

            int rowCount = dtSource.Rows.Count;
            if (dtSource == null) return;
            if (dy == false)              //转化当前值到默认值
            {
                foreach (DataRow dr in dtSource.Rows)
                {
                    dr[4] = dr[3];
                }
            }


            int columnCount = dtSource.Columns.Count;


            // Rows 0 to rowCount are created up front so that GetRow below never returns null: one
            // header row plus one row per data row.
            for (int j = 0; j < rowCount + 1; j++)
            {
                sheet.CreateRow(j);
            }


            HSSFRow headerRow = (HSSFRow)sheet.GetRow(0);


            HSSFCell[] headerCells = new HSSFCell[9];
            for (int i = 0; i < 9; i++)
            {
                headerCells[i] = (HSSFCell)headerRow.CreateCell(i);
                headerCells[i].SetCellValue(dataGridView1.Columns[i].HeaderText);
            }


            for (int i = 0; i < rowCount; i++)
            {
                HSSFRow dataRow = (HSSFRow)sheet.GetRow(i + 1);
                // The last three columns of dt are left out, so a 12-column table writes columns 0
                // to 8, matching the nine headers.
                for (int j = 0; j < columnCount - 3; j++)
                {
                    HSSFCell newCell = (HSSFCell)dataRow.CreateCell(j);
                    newCell.SetCellValue(dtSource.Rows[i][j].ToString());
                }
            }


            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Excel|*.xls";
            saveFileDialog.Title = "Excel file";


            if (saveFileDialog.ShowDialog() == DialogResult.OK && !string.Empty.Equals(saveFileDialog.FileName))
            {
                string saveFileName = saveFileDialog.FileName;
                // FileMode.Create replaces an existing file of that name.
                FileStream file = new FileStream(saveFileName, FileMode.Create);
                workbook.Write(file);
                file.Close();
                MessageBox.Show(bcwjcg, tishi, MessageBoxButtons.OK);
            }


        }

        /// <summary>
        /// Lets the user pick an .xls file, stores its path with savewjm, then reads it with
        /// NpoiReadExcel.
        /// </summary>
        private void OpenExcel(object sender, EventArgs e)    //打开EXCEL
        {


            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel(*.xls)|*.xls";
            // FilterIndex defaults to 1, so the check passes only when a file is chosen with OK.
            if ((ofd.FilterIndex == 1) && (ofd.ShowDialog() == DialogResult.OK))
            {
                wenjian[0] = ofd.FileName;  //提取完整路径名称
                wenjian[1] = ofd.SafeFileName; //提取带文件名称
                savewjm(sender, e);         //保存提取到数据库
                NpoiReadExcel(ofd.FileName);//利用NPOI读取EXCEL

            }



        }

        /// <summary>
        /// Stores wenjian[0], the full path, under 地址 P0-00 and wenjian[1], the file name, under
        /// P0-01 in the 文件名 column. CZ writes to tbl_all01 and AM to tbl_all02; for any other
        /// COM.sfxl nothing is written. conn is opened and closed for each of the two updates.
        /// </summary>
        private void savewjm(object sender, EventArgs e)     //更新文件名数据库
        {
            //添加文件名到数据库保存记录
            string[] str_dz = { "P0-00", "P0-01" };
            for (int i = 0; i < 2; i++)
            {
                string pcontent = str_dz[i];    //对应操作数据库的主键
                string article = "文件名";   //数据库名称
                string articleValue = wenjian[i];  //数据文件内容
                string sqlStatement;
                SqlCeCommand cmd;
                SqlCeTransaction transaction;
                if (COM.sfxl.Equals("CZ"))//匹配型号时候具备不同的操作方法
                {
                    sqlStatement = "update tbl_all01 set " + article + "=@value where 地址=@address";//拼装SQL
                    conn.Open();
                    cmd = new SqlCeCommand(sqlStatement, conn); //用SQL与用对应数据库建立连接
                    cmd.Parameters.Clear();   //清除参数
                    cmd.Parameters.Add(new SqlCeParameter("@value", articleValue));  //添加对应参数名称数值
                    cmd.Parameters.Add(new SqlCeParameter("@address", pcontent));
                    transaction = conn.BeginTransaction();     //开启对应数据链接事务
                    cmd.Transaction = transaction;
                    cmd.ExecuteNonQuery();            //开始执行命令
                    transaction.Commit();
                    conn.Close();
                }
                else
                {
                    if (COM.sfxl.Equals("AM"))//匹配型号时候具备不同的操作方法
                    {
                        sqlStatement = "update tbl_all02 set " + article + "=@value where 地址=@address";//拼装SQL
                        conn.Open();
                        cmd = new SqlCeCommand(sqlStatement, conn); //用SQL与用对应数据库建立连接
                        cmd.Parameters.Clear();   //清除参数
                        cmd.Parameters.Add(new SqlCeParameter("@value", articleValue));  //添加对应参数名称数值
                        cmd.Parameters.Add(new SqlCeParameter("@address", pcontent));
                        transaction = conn.BeginTransaction();     //开启对应数据链接事务
                        cmd.Transaction = transaction;
                        cmd.ExecuteNonQuery();            //开始执行命令
                        transaction.Commit();
                        conn.Close();
                    }

                }


            }
        }

        /// <summary>
        /// Reads the first sheet of an .xls or .xlsx file and passes the address and value cells of
        /// sheet rows 1 to 187 to opendata1, one entry per parameter row of dataGridView1.
        /// </summary>
        private void NpoiReadExcel(string strFileName)      //读取EXCEL并更新数据库
        {
            IWorkbook wk = null;
            FileStream fileStream = new FileStream(strFileName, FileMode.Open, FileAccess.Read);
            try
            {
                // The .xlsx test comes first because an .xlsx name also contains .xls.
                if (strFileName.IndexOf(".xlsx") > 0)
                {
                    wk = new XSSFWorkbook(fileStream);
                }
                else if (strFileName.IndexOf(".xls") > 0)
                {
                    wk = new HSSFWorkbook(fileStream);
                }


                ISheet sheet = wk.GetSheetAt(0);     // 获取sheet
                //先做数组，存放实际记录的数据
                string[] addresses = new string[187];
                string[] values = new string[187];


                for (int i = 0; i < 187; ++i)
                {
                    // Row 0 is the header, as NpoiSaveToExcel writes it, so sheet row i + 1 fills
                    // entry i. A missing row leaves both entries null, while a missing cell
                    // becomes "" through the string concatenation.
                    IRow row = sheet.GetRow(i + 1);
                    if (row != null)      // 如果行不为空
                    {
                        addresses[i] = row.GetCell(1) + "";    //地址列
                        // Cells 1 and 4 are read, the same positions as columns 1 and 4 of the
                        // exported dt.
                        values[i] = row.GetCell(4) + "";    //当前值列
                    }
                }
                opendata1(addresses, values);         //将数据写入到数据库，写入后所有行都判断颜色重新进行要
            }
            finally
            {
                // The stream is closed even if the workbook cannot be read or opendata1 throws.
                fileStream.Close();
            }
        }

    }
}
