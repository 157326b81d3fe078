/*
 * Reads four parameter groups from a connected device into this form, with one method per group
 * and the same path in each. A method opens the link using the form's port settings and asks
 * SendFc3 for the group's values from its base address (0x0000, 0x0100, 0x0200 or 0x0300). If
 * SendFc3 returns false, it falls back to ReadP, which also fills a per-entry success array. Each
 * value is formatted by its entry's dispformat, written into the group's DataTable row, coloured
 * in the grid against its default, and stored by a one-row UPDATE in a table chosen by COM.sfxl.
 * Last, the group label goes to the main window's status bar and is appended to dqt or dqf, which
 * all four methods share, before the link is closed.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace 串口测试
{
    /// <summary>
    /// 参数窗口
    /// </summary>
    public partial class Parameter : Form
    {
        /// <summary>
        ///参数窗口获取参数方法
        /// </summary>
        private void importP00()
        {
            // Group P0 has 20 values, so this buffer, rst, the count passed to SendFc3 and the
            // formatting loop bound must all agree, and ParaData must hold at least 20 entries.
            ushort[] data = new ushort[20];

            // Per-entry read results, filled only by the ReadP fallback; they are consulted only
            // when flag is set, so on the direct path they stay unused.
            bool[] rst = new bool[20];

            // Set only when the fallback path runs; it switches the final status report from a
            // plain success to a per-row breakdown.
            bool flag = false;

            // If opening fails, nothing is read, formatted or stored: the outer else only reports
            // P0 as failed, and control still reaches the Close call at the end.
            if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
            {

                // A false return sends control to ReadP with the same base address, which refills
                // data and marks each entry in rst; the formatting below runs on data whichever
                // call filled it.
                if (!mb.SendFc3(1, 03, 0x00, 20, ref data))
                {
                    flag = true;
                    ReadP(0x0000, ref data, ref rst);
                }
                //参数条目显示赋值（以显示十进制还是十六进制为格式）
                for (int i = 0; i < 20; i++)
                {
                    // dispformat packs two choices. The remainder mod 128 picks the sign: 1 means
                    // treat the raw value as a signed short, and 0 or any other remainder means
                    // unsigned. The quotient picks the radix: exactly 1 means hex, anything else
                    // decimal. So 129 gives signed hex, 1 signed decimal, 128 unsigned hex and 256
                    // unsigned decimal.
                    if ((ParaData[i].dispformat % 128) == 0)
                    {
                        if ((ParaData[i].dispformat / 128) == 1)
                            ParaData[i].currentvalue = data[i].ToString("X");
                        else
                            ParaData[i].currentvalue = data[i].ToString();
                    }
                    else
                    {
                        // In the signed decimal case, raw 65535 becomes "-1". In hex a short still
                        // prints as 16-bit two's complement, so the same raw value shows "FFFF",
                        // just as the unsigned branch would.
                        if ((ParaData[i].dispformat % 128) == 1)
                        {
                            if ((ParaData[i].dispformat / 128) == 1)
                                ParaData[i].currentvalue = ((short)data[i]).ToString("X");
                            else
                                ParaData[i].currentvalue = ((short)data[i]).ToString();
                        }
                        else
                        {
                            // Remainders other than 0 and 1 get the same unsigned formatting as
                            // remainder 0.
                            if ((ParaData[i].dispformat / 128) == 1)
                                ParaData[i].currentvalue = data[i].ToString("X");
                            else
                                ParaData[i].currentvalue = data[i].ToString();
                        }
                    }
                }
                //参数显示赋值
                int k = 0;
                // Walks the DataTable rows in order, with k as a parallel index. Row k of the
                // table, row k of dgv_P00 and ParaData[k] must describe the same parameter, and
                // the table must not have more rows than ParaData or the grid has entries.
                foreach (DataRow dr in databaseDataSet.Tables[0].Rows)
                {
                    // Column 3 of the row holds the current value; it is overwritten with the new
                    // string before the grid cell is read back below.
                    dr[3] = ParaData[k].currentvalue;

                    // Column 1 of the grid row supplies the address that keys the UPDATE for this
                    // row.
                    string addstr = dgv_P00.Rows[k].Cells[1].Value.ToString();

                    // The value column's name comes from the grid column's binding. It is spliced
                    // into the SQL text because a column name cannot be passed as a parameter.
                    string columnName = dgv_P00.Columns[3].DataPropertyName;

                    // The value that is compared and stored is read from the grid cell, not from
                    // ParaData, so it is whatever the grid holds after dr[3] was set.
                    string cvalue = dgv_P00.Rows[k].Cells[3].Value.ToString();

                    // Hex entries are compared only with the part of defaultvalue after its first
                    // '.', so that text must contain a dot or str1[1] throws. Decimal entries are
                    // compared with the whole defaultvalue.
                    if ((ParaData[k].dispformat/128)==1)
                    {
                        string[] str1 = ParaData[k].defaultvalue.Split('.');

                        if (cvalue != str1[1])
                        {
                            // Red marks a value that differs from its default and black one that
                            // matches. The test is an exact string match, so "1F" and "001F" count
                            // as different.
                            dgv_P00.Rows[k].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgv_P00.Rows[k].Cells[3].Style.ForeColor = Color.Black;
                        }
                        //参数显示红色与黑色跳转
                    }
                    else
                    {
                        if (cvalue != ParaData[k].defaultvalue)
                        {
                            dgv_P00.Rows[k].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgv_P00.Rows[k].Cells[3].Style.ForeColor = Color.Black;
                        }
                        //参数显示红色与黑色跳转
                    }
                                      


                    // COM.sfxl picks the target table: "CZ" writes to tbl_P00, "AM" writes to
                    // tbl_P001, and any other value stores nothing for this row.
                    if (COM.sfxl.Equals("CZ"))
                    //数据库不为AB不转置，AB机型数据转置储存，原始数据库数据和导出数据一致
                    {
                        // Only the column name is formatted into the text; the value and the
                        // address are bound through @cvalue and @addstr.
                        string sqlString = string.Format(@"update tbl_P00 set {0}=@cvalue where 地址=@addstr", columnName);

                        // The connection is opened and closed around every row, so each row is
                        // written in its own short transaction.
                        conn.Open();
                        //初始化sql参数连接

                        SqlCeCommand cmd = new SqlCeCommand(sqlString, conn);

                        cmd.Parameters.Clear();

                        cmd.Parameters.Add(new SqlCeParameter(columnName, cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@cvalue", cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@addstr", addstr));
                    //初始化sql更改命令
                        SqlCeTransaction trans = conn.BeginTransaction();

                        // The command must be enlisted in the transaction begun on the same
                        // connection before it executes.
                        cmd.Transaction = trans;

                        cmd.ExecuteNonQuery();

                        // Each row is committed on its own, so rows stored before a failing one
                        // stay stored.
                        trans.Commit();

                        conn.Close();

                        k++;
                    }
                    else  if (COM.sfxl.Equals("AM"))
                    //数据库为AB机型转置储存数据
                    {
                        // Same single-row update as the CZ branch, aimed at tbl_P001.
                        string sqlString = string.Format(@"update tbl_P001 set {0}=@cvalue where 地址=@addstr", columnName);
                        conn.Open();

                        SqlCeCommand cmd = new SqlCeCommand(sqlString, conn);

                        cmd.Parameters.Clear();

                        cmd.Parameters.Add(new SqlCeParameter(columnName, cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@cvalue", cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@addstr", addstr));

                        SqlCeTransaction trans = conn.BeginTransaction();

                        cmd.Transaction = trans;

                        cmd.ExecuteNonQuery();

                        trans.Commit();

                        conn.Close();

                        k++;
                    }
                }

                // The form must be an MDI child of a Main window: the cast throws for any other
                // parent type, and with no parent the disstatus calls below throw.
                Main mainform = (Main)this.MdiParent;

                // Without the fallback, the whole block counts as read. With it, row names from
                // column 1 are sorted by rst into str1 (read) and str2 (not read).
                if(flag == true)
                {
                    int a = 0;
                    string str1 = "";
                    string str2 = "";
                    // This loop uses the same row order as the update loop, so rst[a] must line up
                    // with table row a.
                    foreach (DataRow dr in databaseDataSet.Tables[0].Rows)
                    {  
                        if(rst[a] == true)
                        {
                            str1 = str1 + dr[1].ToString() + " ";
                        }
                        else
                        {
                            str2 = str2 + dr[1].ToString() + " ";
                        }
                        a++;
                    }
                    // No unread rows is reported exactly like a direct read. For example, rst all
                    // true leaves str2 empty, so the status shows "P0" plus dqcg and " P0 " is
                    // appended to dqt.
                    if (str2 == "")
                    {
                        mainform.disstatus("P0" + dqcg);
                        dqt = dqt + " P0 ";
                    }
                    else
                    {
                        // If every row failed, the plain failure status is shown. A mix shows
                        // bfdqsb in the status bar plus a message box listing both name lists, and
                        // still counts the group as failed in dqf.
                        if(str1 == "")
                        {
                            mainform.disstatus("P0" + dqsb);
                            dqf = dqf + " P0 ";
                        }
                        else
                        {
                            mainform.disstatus("P0" + bfdqsb);
                            System.Windows.Forms.MessageBox.Show(dqcg + ":" + str1 + "\r\n" + dqsb + ":" + str2, tishi, MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk,
    MessageBoxDefaultButton.Button1);
                            dqf = dqf + " P0 ";
                        }                        
                    }
                  
                }
                else
                {
                    // On a direct read, the label goes into dqt, which collects successful group
                    // labels across the four import methods.
                    mainform.disstatus("P0" + dqcg);
                    dqt = dqt + " P0 ";
                }
               
            }
            else
            {
                // When the link could not be opened, only the status bar and dqf change; the
                // DataTable, grid and database keep their previous contents.
                Main mainform =  (Main)this.MdiParent;
                mainform.disstatus("P0" + dqsb);

                dqf = dqf + " P0 ";
            }
            // Reached on both outer branches, but an exception thrown earlier in the method skips
            // it.
            mb.Close();
        }

        /// <summary>
        /// Same sequence as importP00 for group P1: 20 values from base 0x0100, described by
        /// ParaData1, shown in dgv_P01 and stored in tbl_P01 or tbl_P011.
        /// </summary>
        private void importP01()
        {
            // Buffer size, loop bound and the SendFc3 count are all 20 for this group.
            ushort[] data = new ushort[20];
            bool[] rst = new bool[20];
            bool flag = false;
            if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
            {
                // ReadP gets the same base address as SendFc3, so both paths fill data in the same
                // index order.
                if (!mb.SendFc3(1, 03, 0x0100, 20, ref data))
                {
                    flag = true;
                    ReadP(0x0100, ref data, ref rst);
                }
                //参数条目显示赋值（以显示十进制还是十六进制为格式）
                for (int i = 0; i < 20; i++)
                {
                    // Same dispformat decoding as in importP00. For example, raw 0x8000 with
                    // dispformat 129 gives "8000", and with dispformat 1 gives "-32768".
                    if ((ParaData1[i].dispformat % 128) == 0)
                    {
                        if ((ParaData1[i].dispformat / 128) == 1)
                            ParaData1[i].currentvalue = data[i].ToString("X");
                        else
                            ParaData1[i].currentvalue = data[i].ToString();
                    }
                    else
                    {
                        if ((ParaData1[i].dispformat % 128) == 1)
                        {
                            if ((ParaData1[i].dispformat / 128) == 1)
                                ParaData1[i].currentvalue = ((short)data[i]).ToString("X");
                            else
                                ParaData1[i].currentvalue = ((short)data[i]).ToString();
                        }
                        else
                        {
                            if ((ParaData1[i].dispformat / 128) == 1)
                                ParaData1[i].currentvalue = data[i].ToString("X");
                            else
                                ParaData1[i].currentvalue = data[i].ToString();
                        }
                    }
                }
                //参数显示赋值
                int k = 0;
                // The first table of databaseDataSet1 sets the row count. Each row k must match
                // dgv_P01 row k and ParaData1[k].
                foreach (DataRow dr in databaseDataSet1.Tables[0].Rows)
                {
                    dr[3] = ParaData1[k].currentvalue;

                    string addstr = dgv_P01.Rows[k].Cells[1].Value.ToString();

                    string columnName = dgv_P01.Columns[3].DataPropertyName;

                    string cvalue = dgv_P01.Rows[k].Cells[3].Value.ToString();

                    // As in P0, a hex entry's defaultvalue must contain a dot, and only the part
                    // after it is compared.
                    if ((ParaData1[k].dispformat / 128) == 1)
                    {
                       
                        string[] str1 = ParaData1[k].defaultvalue.Split('.');

                        if (cvalue != str1[1])
                        {
                            dgv_P01.Rows[k].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgv_P01.Rows[k].Cells[3].Style.ForeColor = Color.Black;
                        }
                        //参数显示红色与黑色跳转
                    }
                    else
                    {
                        if (cvalue != ParaData1[k].defaultvalue)
                        {
                            dgv_P01.Rows[k].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgv_P01.Rows[k].Cells[3].Style.ForeColor = Color.Black;
                        }
                        //参数显示红色与黑色跳转
                    }


                    // "CZ" updates tbl_P01 and "AM" updates tbl_P011; any other value skips the
                    // write for this row.
                    if (COM.sfxl.Equals("CZ"))
                        //数据库不为AB不转置，AB机型数据转置储存，原始数据库数据和导出数据一致
                    {
                        string sqlString = string.Format(@"update tbl_P01 set {0}=@cvalue where 地址=@addstr", columnName);

                        // The connection is opened per row and closed after that row's commit.
                        conn.Open();
                        //初始化sql参数连接

                        SqlCeCommand cmd = new SqlCeCommand(sqlString, conn);

                        cmd.Parameters.Clear();

                        cmd.Parameters.Add(new SqlCeParameter(columnName, cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@cvalue", cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@addstr", addstr));
                        //初始化sql更改命令
                        SqlCeTransaction trans = conn.BeginTransaction();

                        cmd.Transaction = trans;

                        cmd.ExecuteNonQuery();

                        trans.Commit();

                        conn.Close();

                        k++;
                    }
                    else if (COM.sfxl.Equals("AM"))
                    //数据库为AB机型转置储存数据
                    {
                        string sqlString = string.Format(@"update tbl_P011 set {0}=@cvalue where 地址=@addstr", columnName);
                        conn.Open();

                        SqlCeCommand cmd = new SqlCeCommand(sqlString, conn);

                        cmd.Parameters.Clear();

                        cmd.Parameters.Add(new SqlCeParameter(columnName, cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@cvalue", cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@addstr", addstr));

                        SqlCeTransaction trans = conn.BeginTransaction();

                        cmd.Transaction = trans;

                        cmd.ExecuteNonQuery();

                        trans.Commit();

                        conn.Close();

                        k++;
                    }
                }

                Main mainform = (Main)this.MdiParent;


                // Status reporting has the same three outcomes as for P0, under the label "P1".
                if(flag == true)
                {

                    int a = 0;
                    string str1 = "";
                    string str2 = "";
                    foreach (DataRow dr in databaseDataSet1.Tables[0].Rows)
                    {

                        // A true rst entry files the row's column-1 name under the read list, and
                        // a false one under the unread list.
                        if (rst[a] == true)
                        {
                            str1 = str1 + dr[1].ToString() + " ";
                        }
                        else
                        {
                            str2 = str2 + dr[1].ToString() + " ";
                        }
                        a++;
                    }
                    if (str2 == "")
                    {
                        mainform.disstatus("P1" + dqcg);
                        dqt = dqt + " P1 ";
                    }
                    else
                    {
                        if (str1 == "")
                        {
                            mainform.disstatus("P1" + dqsb);
                            dqf = dqf + " P1 ";
                        }
                        else
                        {
                            mainform.disstatus("P1" + bfdqsb);
                            // For a mixed result, the box lists the rows read under dqcg and the
                            // rows not read under dqsb, titled tishi, and waits for OK before dqf
                            // is updated.
                            System.Windows.Forms.MessageBox.Show(dqcg + ":" + str1 + "\r\n" + dqsb + ":" + str2, tishi, MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk,
    MessageBoxDefaultButton.Button1);
                            dqf = dqf + " P1 ";
                        }
                    }

                }
                else
                {
                    mainform.disstatus("P1" + dqcg);
                    dqt = dqt + " P1 ";
                }

            }
            else
            {
                // Failure to open leaves the P1 data untouched and records the group in dqf.
                Main mainform = (Main)this.MdiParent;
                mainform.disstatus("P1" + dqsb);

                dqf = dqf + " P1 ";
            }

            // The link is closed after either outer branch.
            mb.Close();

        }

        /// <summary>
        /// Group P2 has 47 entries at base 0x0200, so data, rst, the loop bound and the SendFc3
        /// count all use 47, and ParaData2 must hold at least that many entries.
        /// </summary>
        private void importP02()
        {
            ushort[] data = new ushort[47];

            bool[] rst = new bool[47];

            bool flag = false;

            if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
            {

                // On a false return, ReadP from 0x0200 refills all 47 slots and marks each one in
                // rst.
                if (!mb.SendFc3(1, 03, 0x0200, 47, ref data))
                {
                    flag = true;
                    ReadP(0x0200, ref data, ref rst);
                }
                //参数条目显示赋值（以显示十进制还是十六进制为格式）
                for (int i = 0; i < 47; i++)
                {
                    // Same sign and radix decoding as in the other groups. For example, raw 300
                    // gives "300" with dispformat 0 and "12C" with dispformat 128.
                    if ((ParaData2[i].dispformat % 128) == 0)
                    {
                        if ((ParaData2[i].dispformat / 128) == 1)
                            ParaData2[i].currentvalue = data[i].ToString("X");
                        else
                            ParaData2[i].currentvalue = data[i].ToString();
                    }
                    else
                    {
                        if ((ParaData2[i].dispformat % 128) == 1)
                        {
                            if ((ParaData2[i].dispformat / 128) == 1)
                                ParaData2[i].currentvalue = ((short)data[i]).ToString("X");
                            else
                                ParaData2[i].currentvalue = ((short)data[i]).ToString();
                        }
                        else
                        {
                            if ((ParaData2[i].dispformat / 128) == 1)
                                ParaData2[i].currentvalue = data[i].ToString("X");
                            else
                                ParaData2[i].currentvalue = data[i].ToString();
                        }
                    }
                }
                //参数显示赋值
                int k = 0;
                // Rows of databaseDataSet2's first table are matched by position to dgv_P02 rows
                // and ParaData2 entries.
                foreach (DataRow dr in databaseDataSet2.Tables[0].Rows)
                {
                    dr[3] = ParaData2[k].currentvalue;


                    string addstr = dgv_P02.Rows[k].Cells[1].Value.ToString();

                    string columnName = dgv_P02.Columns[3].DataPropertyName;

                    string cvalue = dgv_P02.Rows[k].Cells[3].Value.ToString();

                    // For hex entries, defaultvalue must contain a dot; the segment after the
                    // first one is the expected string.
                    if ((ParaData2[k].dispformat / 128) == 1)
                    {
                        string[] str1 = ParaData2[k].defaultvalue.Split('.');

                        if (cvalue != str1[1])
                        {
                            dgv_P02.Rows[k].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgv_P02.Rows[k].Cells[3].Style.ForeColor = Color.Black;
                        }
                        //参数显示红色与黑色跳转
                    }
                    else
                    {
                        if (cvalue != ParaData2[k].defaultvalue)
                        {
                            dgv_P02.Rows[k].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgv_P02.Rows[k].Cells[3].Style.ForeColor = Color.Black;
                        }
                        //参数显示红色与黑色跳转
                    }


                    // "CZ" targets tbl_P02 and "AM" targets tbl_P021; any other value skips the
                    // database write.
                    if (COM.sfxl.Equals("CZ"))
                    //数据库不为AB不转置，AB机型数据转置储存，原始数据库数据和导出数据一致
                    {
                        // The column name from the grid binding goes into the text, and the value
                        // and address are bound as parameters.
                        string sqlString = string.Format(@"update tbl_P02 set {0}=@cvalue where 地址=@addstr", columnName);

                        conn.Open();
                        //初始化sql参数连接

                        SqlCeCommand cmd = new SqlCeCommand(sqlString, conn);

                        cmd.Parameters.Clear();

                        cmd.Parameters.Add(new SqlCeParameter(columnName, cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@cvalue", cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@addstr", addstr));
                        //初始化sql更改命令
                        SqlCeTransaction trans = conn.BeginTransaction();

                        cmd.Transaction = trans;

                        cmd.ExecuteNonQuery();

                        // Each row's update is committed before the connection closes, so earlier
                        // rows persist if a later one throws.
                        trans.Commit();

                        conn.Close();
                    }
                    else if (COM.sfxl.Equals("AM"))
                    //数据库为AB机型转置储存数据
                    {
                        string sqlString = string.Format(@"update tbl_P021 set {0}=@cvalue where 地址=@addstr", columnName);
                        conn.Open();

                        SqlCeCommand cmd = new SqlCeCommand(sqlString, conn);

                        cmd.Parameters.Clear();

                        cmd.Parameters.Add(new SqlCeParameter(columnName, cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@cvalue", cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@addstr", addstr));

                        SqlCeTransaction trans = conn.BeginTransaction();

                        cmd.Transaction = trans;

                        cmd.ExecuteNonQuery();

                        trans.Commit();

                        conn.Close();
                    }


                    // Incremented once per row whatever COM.sfxl holds, so the grid and ParaData2
                    // indexes stay in step with the DataTable row.
                    k++;
                }

                Main mainform = (Main)this.MdiParent;

                // flag is true only when the ReadP fallback ran; then the outcome depends on how
                // rst splits the rows.
                if(flag == true)
                {
                    int a = 0;
                    string str1 = "";
                    string str2 = "";
                    foreach (DataRow dr in databaseDataSet2.Tables[0].Rows)
                    {
                        if (rst[a] == true)
                        {
                            str1 = str1 + dr[1].ToString() + " ";
                        }
                        else
                        {
                            str2 = str2 + dr[1].ToString() + " ";
                        }
                        a++;
                    }
                    // With 47 rows, if only rst[5] is false, str2 holds one name and str1 holds
                    // 46, so the mixed branch runs and " P2 " lands in dqf.
                    if (str2 == "")
                    {
                        mainform.disstatus("P2" + dqcg);
                        dqt = dqt + " P2 ";
                    }
                    else
                    {
                        if (str1 == "")
                        {
                            mainform.disstatus("P2" + dqsb);
                            dqf = dqf + " P2 ";
                        }
                        else
                        {
                            mainform.disstatus("P2" + bfdqsb);
                            System.Windows.Forms.MessageBox.Show(dqcg + ":" + str1 + "\r\n" + dqsb + ":" + str2, tishi, MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk,
    MessageBoxDefaultButton.Button1);
                            dqf = dqf + " P2 ";
                        }
                    }

                }
                else
                {
                    mainform.disstatus("P2" + dqcg);
                    dqt = dqt + " P2 ";
                }

            }
            else
            {
                // Opening failed, so P2 is recorded as failed without touching the grid or tables.
                Main mainform = (Main)this.MdiParent;
                mainform.disstatus("P2" + dqsb);
                dqf = dqf + " P2 ";
            }
             // The link is closed on both outer branches.
             mb.Close();
        }


        /// <summary>
        /// Group P3: 13 entries at base 0x0300, described by ParaData3, shown in dgv_P03 and stored
        /// in tbl_P03 or tbl_P031.
        /// </summary>
        private void importP03()
        {
            ushort[] data = new ushort[13];
            bool[] rst = new bool[13];
            bool flag = false;
            if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
            {
                // ReadP gets the same base 0x0300 on a false return, and fills data and rst for
                // all 13 entries.
                if (!mb.SendFc3(1, 03, 0x0300, 13, ref data))
                {
                    flag = true;
                    ReadP(0x0300, ref data, ref rst);
                }
                //参数条目显示赋值（以显示十进制还是十六进制为格式）
                for (int i = 0; i < 13; i++)
                {
                    // Decoding as in the other groups: remainder 1 selects signed, and quotient 1
                    // selects hex.
                    if ((ParaData3[i].dispformat % 128) == 0)
                    {
                        if ((ParaData3[i].dispformat / 128) == 1)
                            ParaData3[i].currentvalue = data[i].ToString("X");
                        else
                            ParaData3[i].currentvalue = data[i].ToString();
                    }
                    else
                    {
                        if ((ParaData3[i].dispformat % 128) == 1)
                        {
                            if ((ParaData3[i].dispformat / 128) == 1)
                                ParaData3[i].currentvalue = ((short)data[i]).ToString("X");
                            else
                                ParaData3[i].currentvalue = ((short)data[i]).ToString();
                        }
                        else
                        {
                            if ((ParaData3[i].dispformat / 128) == 1)
                                ParaData3[i].currentvalue = data[i].ToString("X");
                            else
                                ParaData3[i].currentvalue = data[i].ToString();
                        }
                    }
                }
                //参数显示赋值
                int k = 0;
                // Table rows of databaseDataSet3, dgv_P03 rows and ParaData3 entries are matched
                // by the shared index k.
                foreach (DataRow dr in databaseDataSet3.Tables[0].Rows)
                {
                    dr[3] = ParaData3[k].currentvalue;

                    string addstr = dgv_P03.Rows[k].Cells[1].Value.ToString();

                    string columnName = dgv_P03.Columns[3].DataPropertyName;

                    string cvalue = dgv_P03.Rows[k].Cells[3].Value.ToString();

                    // A hex entry is compared with the part of defaultvalue after its first dot,
                    // and a decimal entry with the whole string.
                    if ((ParaData3[k].dispformat / 128) == 1)
                    {
                        string[] str1 = ParaData3[k].defaultvalue.Split('.');

                        if (cvalue != str1[1])
                        {
                            dgv_P03.Rows[k].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgv_P03.Rows[k].Cells[3].Style.ForeColor = Color.Black;
                        }
                        //参数显示红色与黑色跳转
                    }
                    else
                    {
                        if (cvalue != ParaData3[k].defaultvalue)
                        {
                            dgv_P03.Rows[k].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dgv_P03.Rows[k].Cells[3].Style.ForeColor = Color.Black;
                        }
                        //参数显示红色与黑色跳转
                    }


                    // "CZ" writes to tbl_P03 and "AM" writes to tbl_P031; other values leave the
                    // database unchanged for this row.
                    if (COM.sfxl.Equals("CZ"))
                    //数据库不为AB不转置，AB机型数据转置储存，原始数据库数据和导出数据一致
                    {
                        string sqlString = string.Format(@"update tbl_P03 set {0}=@cvalue where 地址=@addstr", columnName);

                        conn.Open();
                        //初始化sql参数连接

                        SqlCeCommand cmd = new SqlCeCommand(sqlString, conn);

                        cmd.Parameters.Clear();

                        cmd.Parameters.Add(new SqlCeParameter(columnName, cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@cvalue", cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@addstr", addstr));
                        //初始化sql更改命令
                        SqlCeTransaction trans = conn.BeginTransaction();

                        cmd.Transaction = trans;

                        cmd.ExecuteNonQuery();

                        trans.Commit();

                        conn.Close();
                    }
                    else if (COM.sfxl.Equals("AM"))
                    //数据库为AB机型转置储存数据
                    {
                        string sqlString = string.Format(@"update tbl_P031 set {0}=@cvalue where 地址=@addstr", columnName);
                        // Same open, bind, transaction and commit sequence as the CZ branch,
                        // against tbl_P031.
                        conn.Open();

                        SqlCeCommand cmd = new SqlCeCommand(sqlString, conn);

                        cmd.Parameters.Clear();

                        cmd.Parameters.Add(new SqlCeParameter(columnName, cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@cvalue", cvalue));
                        cmd.Parameters.Add(new SqlCeParameter("@addstr", addstr));

                        SqlCeTransaction trans = conn.BeginTransaction();

                        cmd.Transaction = trans;

                        cmd.ExecuteNonQuery();

                        trans.Commit();

                        conn.Close();
                    }



                    // Advanced once per row after both branches, keeping k aligned with the row
                    // being visited.
                    k++;


                }

                Main mainform = (Main)this.MdiParent;



                // The per-row breakdown below runs only after the fallback; a direct read goes
                // straight to the success report.
                if(flag == true)
                {
                    int a = 0;
                    string str1 = "";
                    string str2 = "";
                    foreach (DataRow dr in databaseDataSet3.Tables[0].Rows)
                    {

                        if (rst[a] == true)
                        {
                            str1 = str1 + dr[1].ToString() + " ";
                        }
                        else
                        {
                            str2 = str2 + dr[1].ToString() + " ";
                        }
                        a++;
                    }
                    // An empty str2 means every row was read, which is reported like a direct read
                    // and appended to dqt.
                    if (str2 == "")
                    {
                        mainform.disstatus("P3" + dqcg);
                        dqt = dqt + " P3 ";
                    }
                    else
                    {
                        if (str1 == "")
                        {
                            mainform.disstatus("P3" + dqsb);
                            dqf = dqf + " P3 ";
                        }
                        else
                        {
                            mainform.disstatus("P3" + bfdqsb);
                            System.Windows.Forms.MessageBox.Show(dqcg + ":" + str1 + "\r\n" + dqsb + ":" + str2, tishi, MessageBoxButtons.OK,
    MessageBoxIcon.Asterisk,
    MessageBoxDefaultButton.Button1);
                            dqf = dqf + " P3 ";
                        }
                    }

                }
                else
                {
                    mainform.disstatus("P3" + dqcg);
                    dqt = dqt + " P3 ";
                }

            }
            else
            {
                // Opening failed; the status bar shows the P3 failure and dqf records it.
                Main mainform = (Main)this.MdiParent;


                mainform.disstatus("P3" + dqsb);

                dqf = dqf + " P3 ";
            }
            // Closed after either outer branch; an exception earlier in the method skips this
            // call.
            mb.Close();
        }
    }
}
