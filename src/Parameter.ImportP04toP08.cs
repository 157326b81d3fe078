/*
 * Reads blocks of device registers for parameter pages P4, P5, P7 and P8 over the serial link held
 * in mb. Each register is turned into display text on the page's ParaData entries, copied into
 * column 3 of the page's data set, and written to a SqlCe table chosen by COM.sfxl. P4, P5 and P8
 * also colour each grid cell by comparing it with the parameter's default. They then report the
 * page on the Main MDI parent and append its label to dqt or dqf. When the block read fails, P4,
 * P5 and P8 fall back to ReadP and build the report from its per-register bValid flags.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace 串口测试
{
    public partial class Parameter : Form
    {

       //P4页导入
 
        //导入P4页参数
        private void importP04()
        {
            // Index i is the register's offset from the start address 1024, so usValue[i] belongs
            // to ParaData4[i].
            ushort[] usValue = new ushort[11];//读值
            // Every entry starts false. Only ReadP sets entries, so the flags mean nothing unless
            // bBlockFailed is true.
            bool[] bValid = new bool[11];
            bool bBlockFailed = false;
            // Opens with the form's serial settings. mb.Close at the end of the method runs
            // whether or not this succeeds.
            if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
            {
                // When the block read returns true, usValue holds the whole page and bBlockFailed
                // stays false. When it returns false, ReadP retries from 1024 and marks each
                // register in bValid, and the status code below then looks at those flags.
                if (mb.SendFc3(1, 3, 1024, 11, ref usValue))
                {

                }
                else
                {
                    bBlockFailed = true;
                    ReadP(1024, ref usValue, ref bValid);
                }

                // The low seven bits of dispformat (dispformat % 128) choose signed or unsigned,
                // and dispformat / 128 == 1 (128..255) chooses hex. For a raw 0xFFFF, 0 gives
                // "65535", 1 gives "-1", and 128 or 129 gives "FFFF". Any other low value falls
                // through to the unsigned text, the same as 0.
                for (int i = 0; i < 11; i++)
                {
                    if (ParaData4[i].dispformat % 128 == 0)
                    {
                        if (ParaData4[i].dispformat / 128 == 1)
                        {
                            ParaData4[i].currentvalue = usValue[i].ToString("X");
                        }
                        else
                        {
                            ParaData4[i].currentvalue = usValue[i].ToString();
                        }
                    }
                    else if (ParaData4[i].dispformat % 128 == 1)
                    {
                        if (ParaData4[i].dispformat / 128 == 1)
                        {
                            // Casting to short only changes the decimal text. Hex of a short shows
                            // the same four digits as the ushort, so -1 prints as "FFFF".
                            ParaData4[i].currentvalue = ((short)usValue[i]).ToString("X");
                        }
                        else
                        {
                            ParaData4[i].currentvalue = ((short)usValue[i]).ToString();
                        }

                    }
                    else
                    {
                        if (ParaData4[i].dispformat / 128 == 1)
                        {
                            ParaData4[i].currentvalue = usValue[i].ToString("X");
                        }
                        else
                        {
                            ParaData4[i].currentvalue = usValue[i].ToString();
                        }

                    }
                }
                //更新到DATASET(数据库)
                int j = 0;
                // Row j is paired by position with ParaData4[j] and dgv_P04.Rows[j], so the array
                // and the grid must have at least as many entries as the data set has rows.
                foreach (DataRow dr in databaseDataSet4.Tables[0].Rows)
                {
                    dr[3] = ParaData4[j].currentvalue;
                    string dizhi = dgv_P04.Rows[j].Cells[1].Value.ToString();
                    string columnName = dgv_P04.Columns[3].DataPropertyName;
                    // The value that is compared and stored comes from grid column 3, not directly
                    // from currentvalue.
                    string ziduan = dgv_P04.Rows[j].Cells[3].Value.ToString();
                    //字段类型为float类型
                    if (ParaData4[j].dispformat / 128 == 1)
                    {
                        // With the hex flag set, defaultvalue must contain a '.', because only the
                        // text after the first dot is compared. For "x.y" the cell is compared
                        // with "y". Without a dot, index 1 does not exist.
                        string[] _defaultvalue = ParaData4[j].defaultvalue.Split('.');

                        if (ziduan != _defaultvalue[1])
                            dgv_P04.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                        else
                            dgv_P04.Rows[j].Cells[3].Style.ForeColor = Color.Black;

                    }
                    //字段类型为int等类型
                    else
                    {
                        // A cell that differs from its default is shown in red, and a matching
                        // cell is reset to black.
                        if (ziduan != ParaData4[j].defaultvalue)
                            dgv_P04.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                        else
                            dgv_P04.Rows[j].Cells[3].Style.ForeColor = Color.Black;
                    }
                    // "CZ" writes tbl_P04 and "AM" writes tbl_P041. Any other value skips the
                    // database write, but the data set row and the cell colour are still updated.
                    if (COM.sfxl.Equals("CZ"))
                    {
                        // The column name is joined into the SQL text from the grid column's
                        // DataPropertyName, while both values are bound as parameters. The row is
                        // matched by its 地址 column against grid cell 1.
                        string text = "update tbl_P04 set " + columnName + "=@ziduan where " + "地址" + "=@dizhi";
                        // Each row opens the connection, commits its own transaction and closes it
                        // again. Rows written before a failing row therefore stay committed.
                        conn.Open();
                        SqlCeCommand cmd = new SqlCeCommand(text, conn);
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlCeParameter("@ziduan", ziduan));
                        cmd.Parameters.Add(new SqlCeParameter("@dizhi", dizhi));
                        SqlCeTransaction tx = conn.BeginTransaction();
                        cmd.Transaction = tx;
                        cmd.ExecuteNonQuery();
                        tx.Commit();
                        conn.Close();
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        string text = "update tbl_P041 set " + columnName + "=@ziduan where " + "地址" + "=@dizhi";
                        conn.Open();
                        SqlCeCommand cmd = new SqlCeCommand(text, conn);
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlCeParameter("@ziduan", ziduan));
                        cmd.Parameters.Add(new SqlCeParameter("@dizhi", dizhi));
                        SqlCeTransaction tx = conn.BeginTransaction();
                        cmd.Transaction = tx;
                        cmd.ExecuteNonQuery();
                        tx.Commit();
                        conn.Close();
                    }
                    
                    j++;
                }

                //主界面状态显示
                Main parent = this.MdiParent as Main;
                // bBlockFailed is true only when the block read failed and ReadP ran, so only then
                // are the per-register flags looked at.
                if (bBlockFailed)
                {
                    // n advances once per data set row, so row n is judged by bValid[n].
                    int n = 0;
                    string validDataName = "";
                    string invalidDataName = "";
                     // With zero rows both name lists stay empty, and the branch below reports
                     // dqcg.
                     foreach (DataRow dr in databaseDataSet4.Tables[0].Rows)
                    {
                        // Rows whose bValid flag is set are listed under dqcg, and the rest
                        // under dqsb. bValid must have at least as many entries as the data set
                        // has rows.
                        if (bValid[n])
                        {
                            // Column 1 of the row supplies the name, with names separated by
                            // spaces.
                            validDataName = validDataName + dr[1].ToString() + " ";
                        }
                        else
                        {
                            invalidDataName = invalidDataName + dr[1].ToString() + " ";
                        }
                        n++;
                    }
                    // No unflagged rows reports dqcg, and no flagged rows reports dqsb. Both
                    // of these add P4 to dqt. A mix shows the two lists and adds P4 to dqf.
                    if (invalidDataName == "")
                    {
                        parent.disstatus("P4" + this.dqcg);
                        dqt += " P4 ";
                    }
                    else
                    {
                        if (validDataName == "")
                        {
                            parent.disstatus("P4" + this.dqsb);
                            dqf += " P4 ";
                        }
                        else
                        {
                            parent.disstatus("P4" + this.bfdqsb);
                            // The message shows the names that read under dqcg and those that did
                            // not under dqsb, on two lines, and waits for OK before P4 is added to
                            // dqf.
                            MessageBox.Show(this.dqcg + ":" + validDataName + "\r\n" + this.dqsb + ":" + invalidDataName, tishi,
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            dqf += " P4 ";
                        }
                    }
                }
                else
                {
                    // A full block read reports dqcg without checking any row.
                    parent.disstatus("P4" + this.dqcg);
                    dqt += " P4 ";

                }
            }//对应if(mb.Open）
            else//无串口时
            {
                // MdiParent must be a Main for disstatus to be called. Otherwise the as-cast
                // yields null.
                Main parent = this.MdiParent as Main;
                parent.disstatus("P4" + this.dqsb);
                dqf += " P4 ";
            }
            // Close runs after both the opened and the unopened path.
            mb.Close();
        }
       
 //P5页导入
 
        //导入P5页参数
        private void importP05()//1280
        {

            // 27 registers start at 1280. Registers 10..26 each fill two ParaData5 entries, as
            // traced below.
            ushort[] usValue = new ushort[27];//读值
            bool[] bValid = new bool[27];
            bool bBlockFailed = false;
            if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
            {
                if (mb.SendFc3(1, 3, 1280, 27, ref usValue))
                {

                }
                else
                {
                    bBlockFailed = true;
                    ReadP(1280, ref usValue, ref bValid);
                }

                for (int i = 0; i < 27; i++)
                {
                    // Registers 0..9 map one to one onto ParaData5[0..9] and use the dispformat
                    // rules.
                    if (i < 10)
                    {
                        if (ParaData5[i].dispformat % 128 == 0)
                        {
                            if (ParaData5[i].dispformat / 128 == 1)
                            {
                                ParaData5[i].currentvalue = usValue[i].ToString("X");
                            }
                            else
                            {
                                ParaData5[i].currentvalue = usValue[i].ToString();
                            }
                        }
                        else if (ParaData5[i].dispformat % 128 == 1)
                        {
                            if (ParaData5[i].dispformat / 128 == 1)
                            {
                                ParaData5[i].currentvalue = ((short)usValue[i]).ToString("X");
                            }
                            else
                            {
                                ParaData5[i].currentvalue = ((short)usValue[i]).ToString();
                            }

                        }
                        else
                        {
                            if (ParaData5[i].dispformat / 128 == 1)
                            {
                                ParaData5[i].currentvalue = usValue[i].ToString("X");
                            }
                            else
                            {
                                ParaData5[i].currentvalue = usValue[i].ToString();
                            }

                        }
                    }
                    else
                    {
                        // Each later register is split into its low byte and high byte, in hex and
                        // without padding, and dispformat is not consulted. For i = 10 and value
                        // 0x1205, ParaData5[10] = "5" and ParaData5[11] = "12". For i = 26 the
                        // targets are 42 and 43, so ParaData5 needs at least 44 entries.
                        ParaData5[i * 2 - 10].currentvalue = ((byte)usValue[i]).ToString("X");
                        ParaData5[i * 2 - 9].currentvalue = ((byte)(usValue[i] >> 8)).ToString("X");
                    }
                }
                //更新到DATASET(数据库)
                int j = 0;
                // Rows pair by position with ParaData5[j] and dgv_P05.Rows[j], so the first ten
                // rows are whole registers and the rest are byte halves.
                foreach (DataRow dr in databaseDataSet5.Tables[0].Rows)
                {
                    dr[3] = ParaData5[j].currentvalue;
                    string dizhi = dgv_P05.Rows[j].Cells[1].Value.ToString();
                    string columnName = dgv_P05.Columns[3].DataPropertyName;
                    string ziduan = dgv_P05.Rows[j].Cells[3].Value.ToString();
                    //字段类型为float类型
                    if (ParaData5[j].dispformat / 128 == 1)
                    {
                        // The same dot rule as P4 applies, so a hex-flagged default must contain a
                        // '.'.
                        string[] _defaultvalue = ParaData5[j].defaultvalue.Split('.');

                        if (ziduan != _defaultvalue[1])
                            dgv_P05.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                        else
                            dgv_P05.Rows[j].Cells[3].Style.ForeColor = Color.Black;

                    }
                    //字段类型为int等类型
                    else
                    {
                        if (ziduan != ParaData5[j].defaultvalue)
                            dgv_P05.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                        else
                            dgv_P05.Rows[j].Cells[3].Style.ForeColor = Color.Black;
                    }
                    // "CZ" selects tbl_P05 and "AM" selects tbl_P051. Other values write nothing.
                    if (COM.sfxl.Equals("CZ"))
                    {
                        // Each row is again its own open, transaction, commit and close. The
                        // column name comes from the grid and the values are parameters.
                        string text = "update tbl_P05 set " + columnName + "=@ziduan where " + "地址" + "=@dizhi";
                        conn.Open();
                        SqlCeCommand cmd = new SqlCeCommand(text, conn);
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlCeParameter("@ziduan", ziduan));
                        cmd.Parameters.Add(new SqlCeParameter("@dizhi", dizhi));
                        SqlCeTransaction tx = conn.BeginTransaction();
                        cmd.Transaction = tx;
                        cmd.ExecuteNonQuery();
                        tx.Commit();
                        conn.Close();
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        string text = "update tbl_P051 set " + columnName + "=@ziduan where " + "地址" + "=@dizhi";
                        conn.Open();
                        SqlCeCommand cmd = new SqlCeCommand(text, conn);
                        cmd.Parameters.Clear();
                        cmd.Parameters.Add(new SqlCeParameter("@ziduan", ziduan));
                        cmd.Parameters.Add(new SqlCeParameter("@dizhi", dizhi));
                        SqlCeTransaction tx = conn.BeginTransaction();
                        cmd.Transaction = tx;
                        cmd.ExecuteNonQuery();
                        tx.Commit();
                        conn.Close();
                    }
                    
                    j++;
                }

                //主界面状态显示
                Main parent = this.MdiParent as Main;
                if (bBlockFailed)
                {
                    // n is the register index and k counts the rows after the tenth, so that two
                    // byte rows share one register flag.
                    int n = 0;
                    int k = 0;
                    string validDataName = "";
                    string invalidDataName = "";
                    foreach (DataRow dr in databaseDataSet5.Tables[0].Rows)
                    {
                        
                        // The first ten rows each advance n by one.
                        if (n < 10)
                        {

                            if (bValid[n])
                            {
                                validDataName = validDataName + dr[1].ToString() + " ";
                            }
                            else
                            {
                                invalidDataName = invalidDataName + dr[1].ToString() + " ";
                            }
                            n++;
                        }
                        else
                        { 
                        // Trace: row 11 reads bValid[10] and k becomes 1. Row 12 reads bValid[10],
                        // k becomes 2 and n becomes 11. Both byte halves of a register are
                        // therefore listed together as valid or invalid.
                        if (bValid[n])
                            {
                                validDataName = validDataName + dr[1].ToString() + " ";
                            }
                            else
                            {
                                invalidDataName = invalidDataName + dr[1].ToString() + " ";
                            }
                        k++;
                        // With 44 rows, n ends at 27, which is one past the last index of the
                        // 27-entry bValid.
                        if (k % 2 == 0)
                        {n++;}
                        }
                    }
                    // The same three-way report as P4 is made under the P5 label.
                    if (invalidDataName == "")
                    {
                        parent.disstatus("P5" + this.dqcg);
                        dqt += " P5 ";
                    }
                    else
                    {
                        if (validDataName == "")
                        {
                            parent.disstatus("P5" + this.dqsb);
                            dqf += " P5 ";
                        }
                        else
                        {
                            parent.disstatus("P5" + this.bfdqsb);
                            // A partial read lists both sets of names before P5 is added to dqf.
                            MessageBox.Show(this.dqcg + ":" + validDataName + "\r\n" + this.dqsb + ":" + invalidDataName, tishi,
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            dqf += " P5 ";
                        }
                    }

                }
                else
                {
                    // A full block read reports dqcg for the whole page.
                    parent.disstatus("P5" + this.dqcg);
                    dqt += " P5 ";
                }
            }//对应if(mb.Open）
            else//无串口时
            {
                // With no open port, nothing is read or written and P5 counts as dqsb in dqf.
                Main parent = this.MdiParent as Main;
                parent.disstatus("P5" + this.dqsb);
                dqf += " P5 ";
            }
            // Close runs on both paths.
            mb.Close();
        }

 
 //P7页导入
        //导入P7页参数
        //无默认值写参数表
        private void importP07()//p7
        {
            // P7 keeps no bValid array because it never falls back to ReadP.
            ushort[] usValue = new ushort[23];
            // ErrComTimes is reset and timer1 enabled before the port is tried, so both happen
            // even when Open fails.
            ErrComTimes = 0;
            timer1.Enabled = true;
            if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
            {
                // Only a full block read from 1792 updates the page. On failure nothing is
                // converted, stored or reported, and dqt and dqf are left unchanged.
                if (mb.SendFc3(1, 3, 1792, 23, ref usValue))//1792
                {
                    // The conversion follows the same dispformat rules as P4.
                    for (int i = 0; i < 23; i++)
                    {   
                        if (ParaData7[i].dispformat % 128 == 0)
                        {
                            if (ParaData7[i].dispformat / 128 == 1)
                            {
                                ParaData7[i].currentvalue = usValue[i].ToString("X");
                            }
                            else
                            {
                                ParaData7[i].currentvalue = usValue[i].ToString();
                            }
                        }
                        else if (ParaData7[i].dispformat % 128 == 1)
                        {
                            if (ParaData7[i].dispformat / 128 == 1)
                            {
                                ParaData7[i].currentvalue = ((short)usValue[i]).ToString("X");
                            }
                            else
                            {
                                ParaData7[i].currentvalue = ((short)usValue[i]).ToString();
                            }

                        }
                        else
                        {
                            if (ParaData7[i].dispformat / 128 == 1)
                            {
                                ParaData7[i].currentvalue = usValue[i].ToString("X");
                            }
                            else
                            {
                                ParaData7[i].currentvalue = usValue[i].ToString();
                            }

                        }
                     }
                    //更新到DATASET(数据库)
                    int j = 0;
                    // P7 rows pair with ParaData7[j] and dgv_P07.Rows[j], and there is no default
                    // comparison, so cell colours are not touched.
                    foreach (DataRow dr in databaseDataSet6.Tables[0].Rows)
                    {
                        dr[3] = ParaData7[j].currentvalue;
                        string dizhi = dgv_P07.Rows[j].Cells[1].Value.ToString();
                        string columnName = dgv_P07.Columns[3].DataPropertyName;
                        string ziduan = dgv_P07.Rows[j].Cells[3].Value.ToString();
                        // "CZ" selects tbl_P07 and "AM" selects tbl_P071. Each row is committed
                        // separately.
                        if (COM.sfxl.Equals("CZ"))
                        {
                            string text = "update tbl_P07 set " + columnName + "=@ziduan where " + "地址" + "=@dizhi";
                            conn.Open();
                            SqlCeCommand cmd = new SqlCeCommand(text, conn);
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SqlCeParameter("@ziduan", ziduan));
                            cmd.Parameters.Add(new SqlCeParameter("@dizhi", dizhi));
                            SqlCeTransaction tx = conn.BeginTransaction();
                            cmd.Transaction = tx;
                            cmd.ExecuteNonQuery();
                            tx.Commit();
                            conn.Close();
                        }
                        else if (COM.sfxl.Equals("AM"))
                        {
                            string text = "update tbl_P071 set " + columnName + "=@ziduan where " + "地址" + "=@dizhi";
                            conn.Open();
                            SqlCeCommand cmd = new SqlCeCommand(text, conn);
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SqlCeParameter("@ziduan", ziduan));
                            cmd.Parameters.Add(new SqlCeParameter("@dizhi", dizhi));
                            SqlCeTransaction tx = conn.BeginTransaction();
                            cmd.Transaction = tx;
                            cmd.ExecuteNonQuery();
                            tx.Commit();
                            conn.Close();
                        }

                        j++;
                    }
                   }
            }//对应if(mb.Open）
            // Close runs even when Open failed, and no status is shown for P7 on any path.
            mb.Close();
        }

    
    //P8页导入 
        //导入P8页参数
        private void importP08()
        {
            // importP08 reads nothing itself. It only resets ErrComTimes and enables timer1, while
            // the register reading for P8 is done in importP081.
            ErrComTimes = 0;
            timer1.Enabled = true;
        }

        private void importP081()//p8
        {
            // 32 registers are read from 2048 into ParaData81[0..31].
            ushort[] usValue = new ushort[32];//读值
            bool[] bValid = new bool[32];
            bool bBlockFailed = false;
            // The port settings and the open, read and fallback order are the same as for P4.
            if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
            {
                // When this returns false, ReadP fills usValue and bValid per register and
                // bBlockFailed is set.
                if (mb.SendFc3(1, 3, 2048, 32, ref usValue))//2048
                {
                }
                else
                {
                    bBlockFailed = true;
                    ReadP(2048, ref usValue, ref bValid);

                }
                

                // The conversion follows the same dispformat rules, with signed text only when
                // dispformat % 128 is 1.
                for (int i = 0; i < 32; i++)
                {
                    if (ParaData81[i].dispformat % 128 == 0)
                    {
                        if (ParaData81[i].dispformat / 128 == 1)
                        {
                            ParaData81[i].currentvalue = usValue[i].ToString("X");
                        }
                        else
                        {
                            ParaData81[i].currentvalue = usValue[i].ToString(); 
                        }
                    }
                    else if (ParaData81[i].dispformat % 128 == 1)
                    {
                        if (ParaData81[i].dispformat / 128 == 1)
                        {
                            ParaData81[i].currentvalue = ((short)usValue[i]).ToString("X");
                        }
                        else
                        {
                            ParaData81[i].currentvalue = ((short)usValue[i]).ToString();
                        }

                    }
                    else
                    {
                        if (ParaData81[i].dispformat / 128 == 1)
                        {
                            ParaData81[i].currentvalue = usValue[i].ToString("X");
                        }
                        else
                        {
                            ParaData81[i].currentvalue = usValue[i].ToString(); 
                        }

                    }

                }
                //更新到DATASET(数据库)
                int j = 0;
                // Values go into dataSet8 and dataGridView2, paired by position with
                // ParaData81[j].
                foreach (DataRow dr in dataSet8.Tables[0].Rows)
                {
                    dr[3] = ParaData81[j].currentvalue;
                    string dizhi = dataGridView2.Rows[j].Cells[1].Value.ToString();
                    string columnName = dataGridView2.Columns[3].DataPropertyName;
                    string ziduan = dataGridView2.Rows[j].Cells[3].Value.ToString();
                    //字段类型为float类型
                        if (ParaData81[j].dispformat / 128 == 1)
                        {
                            // A hex-flagged default must contain a '.', and only the text after
                            // the first dot is compared.
                            string[] _defaultvalue = ParaData81[j].defaultvalue.Split('.');

                            if (ziduan != _defaultvalue[1])
                                dataGridView2.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                            else
                                dataGridView2.Rows[j].Cells[3].Style.ForeColor = Color.Black;

                        }
                        //字段类型为int等类型
                        else
                        {
                            if (ziduan != ParaData81[j].defaultvalue)
                                dataGridView2.Rows[j].Cells[3].Style.ForeColor = Color.Red;
                            else
                                dataGridView2.Rows[j].Cells[3].Style.ForeColor = Color.Black;
                        }
                        // "CZ" selects tbl_P08 and "AM" selects tbl_P081. Other values skip the
                        // write.
                        if (COM.sfxl.Equals("CZ"))
                        {
                            // Each row opens, commits and closes on its own, with the grid's
                            // DataPropertyName joined into the SQL.
                            string text = "update tbl_P08 set " + columnName + "=@ziduan where " + "地址" + "=@dizhi";
                            conn.Open();
                            SqlCeCommand cmd = new SqlCeCommand(text, conn);
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SqlCeParameter("@ziduan", ziduan));
                            cmd.Parameters.Add(new SqlCeParameter("@dizhi", dizhi));
                            SqlCeTransaction tx = conn.BeginTransaction();
                            cmd.Transaction = tx;
                            cmd.ExecuteNonQuery();
                            tx.Commit();
                            conn.Close();
                        }
                        else if (COM.sfxl.Equals("AM"))
                        {
                            string text = "update tbl_P081 set " + columnName + "=@ziduan where " + "地址" + "=@dizhi";
                            conn.Open();
                            SqlCeCommand cmd = new SqlCeCommand(text, conn);
                            cmd.Parameters.Clear();
                            cmd.Parameters.Add(new SqlCeParameter("@ziduan", ziduan));
                            cmd.Parameters.Add(new SqlCeParameter("@dizhi", dizhi));
                            SqlCeTransaction tx = conn.BeginTransaction();
                            cmd.Transaction = tx;
                            cmd.ExecuteNonQuery();
                            tx.Commit();
                            conn.Close();
                        }
               
                    j++;
                    }
                      //主界面状态显示
                Main parent = this.MdiParent as Main;
                if (bBlockFailed)
                {
                    int n = 0;
                    string validDataName = "";
                    string invalidDataName = "";
                    // The report walks databaseDataSet7, not dataSet8, and indexes bValid by its
                    // row position, so that data set must have no more than 32 rows.
                    foreach (DataRow dr in databaseDataSet7.Tables[0].Rows)
                    {
                        if (bValid[n])
                        {
                            validDataName = validDataName + dr[1].ToString() + " ";
                        }
                        else
                        {
                            invalidDataName = invalidDataName + dr[1].ToString() + " ";
                        }
                        n++;
                    }
                    // The same three-way outcome is reported under P8, and an empty data set
                    // counts as dqcg.
                    if (invalidDataName == "")
                    {
                        parent.disstatus("P8" + this.dqcg);
                        dqt += " P8 ";
                    }
                    else
                    {
                        if (validDataName == "")
                        {
                            parent.disstatus("P8" + this.dqsb);
                            dqf += " P8 ";
                        }
                        else
                        {
                            parent.disstatus("P8" + this.bfdqsb);
                            MessageBox.Show(this.dqcg + ":" + validDataName + "\r\n" + this.dqsb + ":" + invalidDataName, tishi,
                            MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                            dqf += " P8 ";
                        }
                    }
                }
                else
                {
                    // A successful block read reports dqcg for P8 without checking any flag.
                    parent.disstatus("P8" + this.dqcg);
                    dqt += " P8 ";

                }
            }//对应if(mb.Open）
            else//无串口时
            {
                // If the port cannot be opened, P8 is reported as dqsb and added to dqf with
                // nothing read.
                Main parent = this.MdiParent as Main;
                parent.disstatus("P8" + this.dqsb);
                dqf += " P8 ";
            }
            // Close runs on both the opened and the failed path.
            mb.Close();
            
        }

       }
  }
