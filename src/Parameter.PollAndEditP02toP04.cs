/*
 * Reads and edits servo drive parameters over Modbus on a serial port for the Parameter form's
 * tabs. A click on the tab control reloads the selected tab's grid through its importPxx method.
 * On each tick, timer1 polls the drive: the P7 tab reads 23 registers from 1792, the P8 tab reads
 * 32 from 2048, and any other tab reads only the alarm register 1814 and the servo-on register
 * 2048, opening mb and closing it again. The P02, P03 and P04 grids write a changed column 3 value
 * to register 512, 768 or 1024 plus the row, read it back and reload the group, using
 * cellTempValue and preEditValue saved when the edit began. ErrComTimes counts failed exchanges
 * and stops polling at 10, and ColorCount makes the alarm label alternate colours.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace 串口测试
{
    public partial class Parameter : Form
    {
        /// <summary>
        /// Reloads the grid of whichever tab is selected when the tab control is clicked. A tab not
        /// listed here does nothing. The P07 and P08 tabs are loaded without touching timer1 or
        /// cellcolor, and their column 3 values are filled by timer1_Tick instead.
        /// </summary>
        private void tbc_Parameter_Click(object sender, EventArgs e)
        {
                    if (ComName == null)//2021.10.13
                    {
                        // Without a port name, only the message box is shown and no tab is loaded.
                        MessageBox.Show(qxzck);
                        return;
                    }           
             
            if (tbc_Parameter.SelectedTab == tp_P00)
            {
                // timer1 is switched off before the reload and on again after it. Enabling a
                // stopped Forms timer restarts its interval, and it also restarts polling that the
                // error limit had stopped; if ErrComTimes is still 10 or more, the next tick turns
                // it off again.
                timer1.Enabled = false;
                importP00();
                // cellcolor is called after the import, with the grid and parameter array of the
                // same group and 0 as the last argument, the same as on every other tab.
                cellcolor(dgv_P00, ParaData,0);
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P01)
            {
                timer1.Enabled = false;
                importP01();
                cellcolor(dgv_P01, ParaData1, 0);
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P02)
            {
                timer1.Enabled = false;
                importP02();
                cellcolor(dgv_P02, ParaData2,  0);
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P03)
            {
                timer1.Enabled = false;
                importP03();
                cellcolor(dgv_P03, ParaData3, 0);
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P04)
            {
                timer1.Enabled = false;
                importP04();
                cellcolor(dgv_P04, ParaData4, 0);
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P05)
            {
                timer1.Enabled = false;
                importP05();
                cellcolor(dgv_P05, ParaData5, 0);
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P07)
            {
                 importP07();
            }
            else if (tbc_Parameter.SelectedTab == tp_P08)
            {
                importP08();
            }
            else if (tbc_Parameter.SelectedTab == tp_P081)
            {
                timer1.Enabled = false;
                importP081();
                // The P081 group pairs dataGridView2 with ParaData81, and the all-parameters tab
                // pairs dataGridView1 with ParaDataAll.
                cellcolor(dataGridView2, ParaData81, 0);
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_all)
            {
                timer1.Enabled = false;
                importPAll();
                cellcolor(dataGridView1, ParaDataAll, 0);
                timer1.Enabled = true;
            }
        }
        #region 刷新状态数据
        /// <summary>
        /// Each tick chooses its registers by the selected tab. ErrComTimes gates every exchange:
        /// at 10 or more no port is opened and timer1 is disabled, so polling stays off until
        /// something enables the timer again, such as a click on the tab control.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)//定时器1，用于刷新状态数据
        {
            ushort[] receiveData;
            int i;//循环变量
            int rowcount;
            //读取参数
            if (tbc_Parameter.SelectedTab == tp_P07)
            {
                // The 23 registers starting at 1792 map one to one onto ParaData7, so
                // receiveData[i] is register 1792 + i. Index 22 is register 1814, the same alarm
                // register the other tabs read on its own.
                receiveData = new ushort[23];
                if (ErrComTimes < 10)
                {
                    // This branch opens the port with fixed settings of 8 data bits, even parity
                    // and one stop bit, not the dataBits, paritys and stopbits fields used by the
                    // branch for the other tabs.
                    if(mb.Open(ComName, baudrate, 8, Parity.Even, StopBits.One))
                    {
                        // A successful read clears ErrComTimes, so only consecutive failures count
                        // toward the limit of 10. timecount counts successful reads and is shown
                        // in the status line.
                        if (mb.SendFc3(1, 3, 1792, 23, ref receiveData))
                        {
                            timecount++;
                            ErrComTimes = 0;
                            //参数p7
                            for (i = 0; i < 23; i++)
                            {
                                // dispformat packs two things: the value modulo 128 picks the
                                // number kind (1 is signed, anything else unsigned), and a
                                // quotient of 1 means hex display. Example: raw 0xFFFF with
                                // dispformat 129 becomes short -1 and shows "FFFF"; with
                                // dispformat 1 it shows "-1"; with dispformat 2 it shows "65535".
                                if (ParaData7[i].dispformat % 128 == 0)//十六进制显示
                                {
                                    if (ParaData7[i].dispformat / 128 == 1)
                                    {
                                        ParaData7[i].currentvalue = (receiveData[i]).ToString("X");
                                    }
                                    else
                                    {
                                        ParaData7[i].currentvalue = receiveData[i].ToString();
                                    }
                                }
                                else if (ParaData7[i].dispformat % 128 == 1)//有符号数
                                {
                                    if(ParaData7[i].dispformat / 128 == 1) //显示十六进制 有符号数必须显示为带符号的十六进制显示出带负号的
                                    {
                                        ParaData7[i].currentvalue = ((short)receiveData[i]).ToString("X");
                                    }
                                    else////显示十进制带符号的
                                    {
                                        ParaData7[i].currentvalue = ((short)receiveData[i]).ToString();
                                    }
                                }
                                else//无符号数
                                {
                                    if (ParaData7[i].dispformat / 128 == 1) //显示十六进制
                                    {
                                        ParaData7[i].currentvalue = (receiveData[i]).ToString("X");
                                    }
                                    else//显示十进制
                                    {
                                        ParaData7[i].currentvalue = receiveData[i].ToString();
                                    }
                                }
                            }
                            rowcount = 0;
                            // Rows are matched to ParaData7 by position, so the table's row order
                            // has to follow the register order. Row n shows register 1792 + n in
                            // column 3.
                            foreach (DataRow row in databaseDataSet6.Tables[0].Rows)
                            {
                                row[3] = ParaData7[rowcount].currentvalue.ToString();
                                rowcount++;
                            }
                            // MdiParent is cast to Main for the status line, so this form has to
                            // be an MDI child of a Main form.
                            Main mdi = (Main)MdiParent;
                            mdi.disstatus("P7-->" + sjgxz + "......" + timecount.ToString());
                            //如果报警状态，则显示出来
                            disalarm(receiveData[22], e);
                        }
                        else
                        {
                            // A failed read adds one error and shows mb.modbusStatus; the port is
                            // still closed further down.
                            ErrComTimes++;
                            Main mdi = (Main)MdiParent;
                            mdi.disstatus("P7-->" + gxsjsb + "-->" + mb.modbusStatus);  
                        }
                    }
                    else
                    {
                        ErrComTimes++;
                        Main mdi = (Main)MdiParent;
                        mdi.disstatus("P7-->" + gxsjsb + "-->" + mb.modbusStatus);  
                    }
                    // Closed after the alarm handling, because disalarm reads the servo-on
                    // register through the port that is still open.
                    mb.Close();
                }
                else
                {
                    // The limit was reached on an earlier tick: nothing is sent, the status line
                    // shows the error count, and the timer stops.
                    Main mdi = (Main)MdiParent;
                    mdi.disstatus("P7-->"+ sbcs + ErrComTimes.ToString() + "-->" + mb.modbusStatus);
                    timer1.Enabled = false;
                }
            }
            else if (tbc_Parameter.SelectedTab == tp_P08)//2021.02.26
            {
                // The 32 registers from 2048 fill ParaData8. Its first entry, register 2048, also
                // drives the servo ON/OFF button in this branch.
                receiveData = new ushort[32];
                if (ErrComTimes < 10)
                {
                    if (mb.Open(ComName, baudrate, 8, Parity.Even, StopBits.One))
                    {
                        if (mb.SendFc3(1, 3, 2048, 32, ref receiveData))
                        {
                            timecount++;
                            ErrComTimes = 0;
                            //参数p8
                            for (i = 0; i < 32; i++)
                            {
                                if (ParaData8[i].dispformat % 128 == 0)//十六进制显示
                                {
                                    if (ParaData8[i].dispformat / 128 == 1)
                                    {
                                        ParaData8[i].currentvalue = (receiveData[i]).ToString("X");
                                    }
                                    else
                                    {
                                        ParaData8[i].currentvalue = receiveData[i].ToString();
                                    }
                                }
                                else if (ParaData8[i].dispformat % 128 == 1)//有符号数
                                {
                                    if (ParaData8[i].dispformat / 128 == 1) //显示十六进制 有符号数必须显示为带符号的十六进制显示出带负号的
                                    {
                                        ParaData8[i].currentvalue = ((short)receiveData[i]).ToString("X");
                                    }
                                    else////显示十进制带符号的
                                    {
                                        ParaData8[i].currentvalue = ((short)receiveData[i]).ToString();
                                    }
                                }
                                else//无符号数
                                {
                                    if (ParaData8[i].dispformat / 128 == 1) //显示十六进制
                                    {
                                        ParaData8[i].currentvalue = (receiveData[i]).ToString("X");
                                    }
                                    else//显示十进制
                                    {
                                        ParaData8[i].currentvalue = receiveData[i].ToString();
                                    }
                                }
                            }
                            rowcount = 0;
                            // databaseDataSet7 is paired with ParaData8 by row position, the same
                            // way the P7 table is paired with ParaData7.
                            foreach (DataRow row in databaseDataSet7.Tables[0].Rows)
                            {
                                row[3] = ParaData8[rowcount].currentvalue.ToString();
                                rowcount++;
                            }
                            Main mdi = (Main)MdiParent;
                            mdi.disstatus("P8-->" + sjgxz + "......" + timecount.ToString()); 
                            //显示伺服操作状态
                            if (receiveData[0] == 0)
                            {
                                // Register 2048 is read as the servo state: 0 shows OFF in red and
                                // any other value shows ON in green. The same test appears in
                                // disalarm and in the branch for the other tabs.
                                toolStripButton3.Text = "OFF";
                                toolStripButton3.ForeColor = Color.Red;
                            }
                            else
                            {
                                toolStripButton3.Text = "ON";
                                toolStripButton3.ForeColor = Color.LimeGreen;
                            }
                        }
                        else
                        {
                            ErrComTimes++;
                            Main mdi = (Main)MdiParent;
                            mdi.disstatus("P8-->" + gxsjsb + "-->" + mb.modbusStatus); 
                        }
                        //-------------------------------------------显示警报信息
                        ushort[] alarmCode=new ushort[1];
                        // The alarm register is read on the same open port whether or not the
                        // block read worked. A failure here only shows bjsb and does not add to
                        // ErrComTimes.
                        if (mb.SendFc3(1, 3, 1814, 1, ref alarmCode))
                        {                                
                            if (alarmCode[0] == 0)
                            {
                                // An alarm code of 0 clears the label.
                                toolStripLabel1.ForeColor = Color.White;
                                toolStripLabel1.Text = "";
                            }
                            else
                            {
                                // A nonzero code switches the label between red and green on
                                // successive ticks, because ColorCount goes up once per tick with
                                // an alarm. The text is the same both times: code 12, for example,
                                // shows dqbjxx followed by 12.
                                if (ColorCount % 2 == 0)
                                {
                                    toolStripLabel1.Text = dqbjxx + alarmCode[0].ToString();
                                    toolStripLabel1.ForeColor = Color.Red;
                                }
                                else
                                {
                                    toolStripLabel1.Text = dqbjxx + alarmCode[0].ToString();
                                    toolStripLabel1.ForeColor = Color.Green;
                                }
                                ColorCount++;             
                            }
                        }
                        else
                        {
                            toolStripLabel1.Text = bjsb;
                        }
                    }
                    else
                    {
                        ErrComTimes++;
                        Main mdi = (Main)MdiParent;
                        mdi.disstatus("P8-->" + gxsjsb + "-->" + mb.modbusStatus); 
                    }
                    // mb is closed on every path that reached Open, whether the open, the block
                    // read or the alarm read failed.
                    mb.Close();
                }
                else
                {
                    Main mdi = (Main)MdiParent;
                    mdi.disstatus("P8-->" + sbcs + ErrComTimes.ToString() + "-->" + mb.modbusStatus);
                    timer1.Enabled = false;
                }
            }
            else
            {
                //只读报警码
                if (ErrComTimes < 10)
                {
                    // On the other tabs, each tick makes two separate exchanges, each opening and
                    // closing the port with the dataBits, paritys and stopbits fields. A tick
                    // where both fail adds 2 to ErrComTimes, so five such ticks reach the limit. A
                    // success in this branch does not reset the counter.
                    receiveData = new ushort[1];
                    if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                    {                        
                        if (mb.SendFc3(1, 3, 1814, 1, ref receiveData))
                        {
                            if (receiveData[0] == 0)
                            {
                                toolStripLabel1.ForeColor = Color.White;
                                toolStripLabel1.Text = "";
                            }
                            else
                            {
                                if (ColorCount % 2 == 0)
                                {
                                    toolStripLabel1.Text = dqbjxx + receiveData[0].ToString();
                                    toolStripLabel1.ForeColor = Color.Red;
                                }
                                else
                                {
                                    toolStripLabel1.Text = dqbjxx + receiveData[0].ToString();
                                    toolStripLabel1.ForeColor = Color.Green;
                                }
                                ColorCount++;   
                            }
                        }
                        else
                        {
                            toolStripLabel1.Text = bjsb;
                            ErrComTimes++;
                        }
                    }
                    else
                    {
                        toolStripLabel1.Text = bjsb;
                        ErrComTimes++;
                    }                    
                    mb.Close();
                }
                else
                {
                    // At the limit, the alarm label shows bjsb and the timer stops; the servo
                    // section below then sees the same count and skips as well.
                    toolStripLabel1.Text = bjsb;
                    timer1.Enabled = false;
                }
                //只读伺服使能ON/OFF状态
                if (ErrComTimes < 10)
                {
                    // The servo read runs only if the alarm section left ErrComTimes below 10. If
                    // the alarm failure on this tick took the count from 9 to 10, this read is
                    // skipped within the same tick.
                    receiveData = new ushort[1];
                    if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                    {
                        if (mb.SendFc3(1, 3, 2048, 1, ref receiveData))
                        {
                            if (receiveData[0] == 0)
                            {
                                toolStripButton3.Text = "OFF";
                                toolStripButton3.ForeColor = Color.Red;
                            }
                            else
                            {
                                toolStripButton3.Text = "ON";
                                toolStripButton3.ForeColor = Color.LimeGreen;
                            }
                        }
                        else
                        {
                            ErrComTimes++;
                        }
                    }
                    else
                    {
                        ErrComTimes++;
                    }
                    mb.Close();
                }
                else
                {
                    // This disables the timer again, which makes no difference when the alarm
                    // section has already done so.
                    timer1.Enabled = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Called from timer1_Tick with the alarm code boxed as a ushort in sender. Any other
        /// sender type throws on the cast. It reads register 2048 without opening the port, so it
        /// must run while mb is already open.
        /// </summary>
        private void disalarm(object sender, EventArgs e)//给伺服有关状态栏显示警报码用
        {
            ushort[] alarmCode = new ushort[1];
            alarmCode[0] = (ushort)sender;
            // Code 0 clears the label. Any other code alternates red and green across calls
            // through ColorCount, the same field the tick's own alarm reads advance.
            if (alarmCode[0] == 0)
            {
                toolStripLabel1.ForeColor = Color.White;
                toolStripLabel1.Text = "";
            }
            else
            {
                if (ColorCount % 2 == 0)
                {
                    toolStripLabel1.Text = dqbjxx + alarmCode[0].ToString();
                    toolStripLabel1.ForeColor = Color.Red;
                }
                else
                {
                    toolStripLabel1.Text = dqbjxx + alarmCode[0].ToString();
                    toolStripLabel1.ForeColor = Color.Green;
                }
                ColorCount++;
            }
            //只读伺服使能ON/OFF状态
            ushort[] servoState = new ushort[1];
            // If this read fails, the button keeps its previous text and nothing is added to
            // ErrComTimes.
            if (mb.SendFc3(1, 3, 2048, 1, ref servoState))
            {
                if (servoState[0] == 0)
                {
                    toolStripButton3.Text = "OFF";
                    toolStripButton3.ForeColor = Color.Red;
                }
                else
                {
                    toolStripButton3.Text = "ON";
                    toolStripButton3.ForeColor = Color.LimeGreen;
                }
            }
        }
        #region
        /// <summary>
        /// Handles the end of an edit in the P02 grid. Column 3 holds the value, written to
        /// register 512 plus the row; column 4 only refreshes the formatting. The unchanged-value
        /// check comes first and applies to both columns, so a column 4 edit that left the value as
        /// it was skips cellcolor and xryhsj too.
        /// </summary>
        private void dgv_P02_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)//增益调整p2
        {
            // Compares the cell with the value saved at begin-edit using Object.Equals. Equal
            // values, including both null, mean no change and no traffic on the port.
            if (Object.Equals(cellTempValue, dgv_P02.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            {
                return;
            }
            // Only Data[0] is sent, and the same array is reused as the readback buffer.
            ushort[] Data = new ushort[36];
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell cell = dgv_P02.CurrentCell;
                // Rows 47 and up are left alone, with no write and no restore; CellBeginEdit
                // applies the same limit.
                if (cell.RowIndex >= 47)//2021.08.27
                    return;
                try
                {
                    // The text is parsed the way the row displays it. Hex rows use HexNumber, so
                    // "1F4" gives 500 and a minus sign or a 0x prefix fails. Decimal rows use
                    // Integer, which accepts a sign. A parse failure goes to the catch, which
                    // restores the pre-edit value.
                    if (ParaData2[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                    {
                        writeValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    else//显示十进制
                    {
                        writeValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.Integer);
                    }
                    // operation 0 marks the row as read-only: the typed value is discarded and the
                    // cell is reset before anything is sent.
                    if (ParaData2[cell.RowIndex].operation == 0)//只读参数不允许修改
                    {
                        if (ParaData2[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + zdjcq);

                        return;
                    }
                    // minvalue and maxvalue are inclusive bounds on the parsed int. Example: with
                    // bounds 0 to 1000, typing 1001 restores the old value and sends nothing.
                    if (writeValue < ParaData2[cell.RowIndex].minvalue
                         || writeValue > ParaData2[cell.RowIndex].maxvalue)
                    {
                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + szzccfw);
                        if (ParaData2[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        // writeValue is set back to the old value so the shared field does not
                        // keep the refused input.
                        writeValue = preEditValue;
                        return;
                    }
                    // The int is narrowed to 16 bits. In the default unchecked context, a decimal
                    // -1 becomes 0xFFFF, so a signed row is sent in two's complement.
                    Data[0] = (ushort)writeValue;//下发数据
                    //写操作
                    if (mb.Open(ComName, baudrate, 8, Parity.Even, StopBits.One))
                    {
                        // Writes one register at 512 + row with function 16; row 10, for example,
                        // goes to register 522.
                        if (mb.SendFc16(1, (ushort)(512 + cell.RowIndex), 1, Data))
                        {
                            //为保证数据正确性，重新读取进行显示  
                            if (mb.SendFc3(1, 3, (ushort)(512 + cell.RowIndex), 1, ref Data))
                            {
                                // The readback is reinterpreted by number kind: signed rows are
                                // cast through short, so 0xFFFF becomes -1, and the other kinds
                                // keep 0 to 65535. Hex rows are then shown with ToString("X").
                                writeValue = Data[0];
                                if (ParaData2[cell.RowIndex].dispformat % 128 == 0)//十六进制显示
                                {
                                    writeValue = Data[0];
                                }
                                else if (ParaData2[cell.RowIndex].dispformat % 128 == 1)//有符号数
                                {
                                    writeValue = (short)Data[0];
                                }
                                else if (ParaData2[cell.RowIndex].dispformat % 128 == 2)//无符号数
                                {
                                    writeValue = Data[0];
                                }
                                if (ParaData2[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                                {
                                    cell.Value = writeValue.ToString("X");
                                }
                                else
                                    cell.Value = writeValue;

                                Main mdi = (Main)MdiParent;
                                mdi.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);
                            }
                            else
                            {
                                // A readback failure does not undo the write; the cell keeps the
                                // typed text until the reload below.
                                Main mdi = (Main)MdiParent;
                                mdi.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);
                            }
                        }
                        else
                        {
                            // When the drive refuses the write, the old value is put back and the
                            // method returns without reloading the group. The port is closed here
                            // because the shared close further down is skipped.
                            if (ParaData2[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                                cell.Value = preEditValue.ToString("X");
                            else cell.Value = preEditValue;

                            Main mdi = (Main)MdiParent;
                            mdi.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                            mb.Close();
                            return;
                        }
                    }
                    else//修改回原始数据
                    {
                        // If the port does not open, the old value is restored and execution still
                        // falls through to the close and the reload.
                        if (ParaData2[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                    }
                    // The whole group is reloaded after every write the drive took so all rows
                    // match the device again. A refused write returns above with the pre-edit value.
                    mb.Close();
                    //重新读所有参数
                    importP02();
                }
                catch
                {
                    // Any exception inside the try ends up here, including one from the write, the
                    // readback or the importP02 reload. The cell gets the pre-edit value back in
                    // the row's display format.
                    if (ParaData2[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                        cell.Value = preEditValue.ToString("X");
                    else cell.Value = preEditValue;

                    Main mdi = (Main)MdiParent;
                    mdi.disstatus(ParaName + "-->" + sjwx);
                }
            }
            // Column 4 is the format column. After a change there, cellcolor recolours the P02
            // grid and xryhsj receives the grid and its current cell.
            if (e.ColumnIndex == 4)//格式切换，如果数据写入则重新读取   
            {
                cellcolor(dgv_P02, ParaData2, 0);
                xryhsj(dgv_P02, dgv_P02.CurrentCell);
            }
        }

        #endregion

        /// <summary>
        /// Records the cell's value before editing. cellTempValue is used to detect no change, and
        /// preEditValue is the number used to restore the cell. If the text doesn't parse,
        /// the edit is not started, as there is no value to put back after a refused edit.
        /// </summary>
        private void dgv_P02_CellBeginEdit_1(object sender, DataGridViewCellCancelEventArgs e)//增益调整p2
        {
            //用于判断本次单元格是否有变动
            cellTempValue = dgv_P02.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // preEditValue is captured only for column 3, parsed in the row's display format, so
            // the hex text "FF" gives 255.
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell cell = dgv_P02.CurrentCell;
                // Rows 47 and up are neither parsed nor blocked, matching the limit in
                // CellEndEdit.
                if (cell.RowIndex >= 47)//2021.08.27
                    return;
                try
                {
                    if (ParaData2[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                    {
                        preEditValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    else//显示十进制
                    {
                        preEditValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.Integer);
                    }
                }
                catch
                {
                    e.Cancel = true;
                    Main mdi = (Main)MdiParent;
                    mdi.disstatus(ParaName + "-->" + sjwx);
                }
            }
        }
        /// <summary>
        /// Does the same capture as the P02 handler, for the P03 grid. cellTempValue is saved for
        /// every column. For column 3 of rows below 13, preEditValue is parsed as hex or decimal
        /// according to ParaData3, and the edit is cancelled if the text does not parse.
        /// </summary>
        private void dgv_P03_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)//动点位置控制
        {
            //用于判断本次单元格是否有变动
            cellTempValue = dgv_P03.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == 3 )
            {
                DataGridViewCell cell = dgv_P03.CurrentCell;
                if (cell.RowIndex >= 13)
                    return;
                try
                {
                    if (ParaData3[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                    {
                        preEditValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    else//显示十进制
                    {
                        preEditValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.Integer);
                    }
                }
                catch
                {
                    e.Cancel = true;
                    Main mdi = (Main)MdiParent;
                    mdi.disstatus(ParaName + "-->" + sjwx);
                }
            }
        }
        /// <summary>
        /// Writes a changed column 3 value in the P03 grid to register 768 plus the row and then
        /// reloads the group with importP03. The steps match the P02 handler, with rows limited to
        /// those below 13.
        /// </summary>
        private void dgv_P03_CellEndEdit(object sender, DataGridViewCellEventArgs e)//动点位置控制
        {
            //判断数值是否有改变，没有改变则不用重新写入数据 避免非有必要的写操作
            //因为该回调函数存在重复执行的问题，虽然原因没有搞明白
            if (Object.Equals(cellTempValue, dgv_P03.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            {
                return;
            }

            // Only Data[0] is used: it carries the value out and the readback in.
            ushort[] Data = new ushort[11];

            if (e.ColumnIndex == 3 )
            {
                DataGridViewCell cell = dgv_P03.CurrentCell;
                // Rows 13 and up are ignored here, as they are in CellBeginEdit.
                if (cell.RowIndex >= 13)
                    return;
                try
                {
                    if (ParaData3[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                    {
                        writeValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    else//显示十进制
                    {
                        writeValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.Integer);
                    }

                    if (ParaData3[cell.RowIndex].operation == 0)//只读参数不允许修改
                    {
                        if (ParaData3[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + zdjcq);

                        return;
                    }

                    // Inclusive bounds from ParaData3. A value outside them restores the old
                    // value, resets writeValue and sends nothing.
                    if (writeValue < ParaData3[cell.RowIndex].minvalue
                         || writeValue > ParaData3[cell.RowIndex].maxvalue)
                    {
                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + szzccfw);
                        if (ParaData3[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        writeValue = preEditValue;
                        return;
                    }

                    Data[0] = (ushort)writeValue;//下发数据
                    //写操作
                    if (mb.Open(ComName, baudrate, 8, Parity.Even, StopBits.One))
                    {
                        // The register is 768 + row, so row 4 is written to register 772.
                        if (mb.SendFc16(1, (ushort)(768 + cell.RowIndex), 1, Data))
                        {
                            //为保证数据正确性，重新读取进行显示  
                            if (mb.SendFc3(1, 3, (ushort)(768 + cell.RowIndex), 1, ref Data))
                            {
                                writeValue = Data[0];
                                if (ParaData3[cell.RowIndex].dispformat % 128 == 0)//十六进制显示
                                {
                                    writeValue = Data[0];
                                }
                                else if (ParaData3[cell.RowIndex].dispformat % 128 == 1)//有符号数
                                {
                                    // For signed rows, a readback with the top bit set becomes a
                                    // negative int; 0x8000, for example, gives -32768.
                                    writeValue = (short)Data[0];
                                }
                                else if (ParaData3[cell.RowIndex].dispformat % 128 == 2)//无符号数
                                {
                                    writeValue = Data[0];
                                }
                                if (ParaData3[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                                {
                                    cell.Value = writeValue.ToString("X");
                                }
                                else
                                    cell.Value = writeValue;

                                Main mdi = (Main)MdiParent;
                                mdi.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);
                            }
                            else
                            {
                                Main mdi = (Main)MdiParent;
                                mdi.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);
                            }
                        }
                        else
                        {
                            // A refused write restores the old value, closes the port itself and
                            // returns before the reload.
                            if (ParaData3[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                                cell.Value = preEditValue.ToString("X");
                            else cell.Value = preEditValue;

                            Main mdi = (Main)MdiParent;
                            mdi.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                            mb.Close();
                            return;
                        }
                    }
                    else//修改回原始数据
                    {
                        if (ParaData3[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                    }
                    // Runs after a write the drive took or a failed open, so that importP03
                    // reloads with the port closed.
                    mb.Close();
                    //重新读所有参数
                    importP03();
                }
                catch
                {
                    // Reached on a parse failure or on any exception from the exchange or the
                    // reload; the old value is shown again.
                    if (ParaData3[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                        cell.Value = preEditValue.ToString("X");
                    else cell.Value = preEditValue;

                    Main mdi = (Main)MdiParent;
                    mdi.disstatus(ParaName + "-->" + sjwx);
                }
            }
            // Format column: recolours the P03 grid and passes the current cell to xryhsj.
            if (e.ColumnIndex == 4)//格式切换，如果数据写入则重新读取   
            {
                cellcolor(dgv_P03, ParaData3, 0);
                xryhsj(dgv_P03, dgv_P03.CurrentCell);
            }
        }
        /// <summary>
        /// Saves cellTempValue for every column of the P04 grid. For column 3 of rows below 11, it
        /// also saves preEditValue, parsed according to ParaData4's display format, and text that
        /// does not parse cancels the edit.
        /// </summary>
        private void dgv_P04_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)//专用输入输出控制(p4)
        {
            //用于判断本次单元格是否有变动
            cellTempValue = dgv_P04.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell cell = dgv_P04.CurrentCell;
                if (cell.RowIndex >= 11)
                    return;
                try
                {
                    if (ParaData4[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                    {
                        preEditValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    else//显示十进制
                    {
                        preEditValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.Integer);
                    }
                }
                catch
                {
                    e.Cancel = true;
                    Main mdi = (Main)MdiParent;
                    mdi.disstatus(ParaName + "-->" + sjwx);
                }
            }
        }
        /// <summary>
        /// Follows the same write, readback and reload flow as the P02 and P03 handlers, for the
        /// P04 grid: register 1024 plus the row, rows below 11, and a reload with importP04.
        /// </summary>
        private void dgv_P04_CellEndEdit(object sender, DataGridViewCellEventArgs e)//专用输入输出控制(p4)
        {
            //判断数值是否有改变，没有改变则不用重新写入数据 避免非有必要的写操作
            //因为该回调函数存在重复执行的问题，虽然原因没有搞明白
            if (Object.Equals(cellTempValue, dgv_P04.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            {
                return;
            }

            ushort[] Data = new ushort[11];

            if (e.ColumnIndex == 3 )
            {
                DataGridViewCell cell = dgv_P04.CurrentCell;
                // Rows 11 and up fall outside the group and are left untouched.
                if (cell.RowIndex >= 11)
                    return;
                try
                {
                    if (ParaData4[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                    {
                        writeValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    else//显示十进制
                    {
                        writeValue = int.Parse(cell.Value.ToString(), System.Globalization.NumberStyles.Integer);
                    }

                    // Read-only rows (operation 0) restore the old value and return before any
                    // port access, so mb is never opened for them.
                    if (ParaData4[cell.RowIndex].operation == 0)//只读参数不允许修改
                    {
                        if (ParaData4[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + zdjcq);

                        return;
                    }

                    // Example: with bounds -100 to 100, an input of 150 gives the out-of-range
                    // status and the old value back.
                    if (writeValue < ParaData4[cell.RowIndex].minvalue
                         || writeValue > ParaData4[cell.RowIndex].maxvalue)
                    {
                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + szzccfw);
                        if (ParaData4[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        writeValue = preEditValue;
                        return;
                    }

                    // Narrowing to ushort wraps negative values, so -100 is sent as 0xFF9C.
                    Data[0] = (ushort)writeValue;//下发数据
                    //写操作
                    if (mb.Open(ComName, baudrate, 8, Parity.Even, StopBits.One))
                    {
                        // Row 3 maps to register 1027.
                        if (mb.SendFc16(1, (ushort)(1024 + cell.RowIndex), 1, Data))
                        {
                            //为保证数据正确性，重新读取进行显示  
                            if (mb.SendFc3(1, 3, (ushort)(1024 + cell.RowIndex), 1, ref Data))
                            {
                                writeValue = Data[0];
                                // A number kind of 0 or 2 keeps the readback in the range 0 to
                                // 65535. Kind 1 casts through short first, so 0xFF9C reads back as
                                // -100.
                                if (ParaData4[cell.RowIndex].dispformat % 128 == 0)//十六进制显示
                                {
                                    writeValue = Data[0];
                                }
                                else if (ParaData4[cell.RowIndex].dispformat % 128 == 1)//有符号数
                                {
                                    writeValue = (short)Data[0];
                                }
                                else if (ParaData4[cell.RowIndex].dispformat % 128 == 2)//无符号数
                                {
                                    writeValue = Data[0];
                                }
                                if (ParaData4[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                                {
                                    cell.Value = writeValue.ToString("X");
                                }
                                else
                                    cell.Value = writeValue;

                                Main mdi = (Main)MdiParent;
                                mdi.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);
                            }
                            else
                            {
                                Main mdi = (Main)MdiParent;
                                mdi.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);
                            }
                        }
                        else
                        {
                            // Write refused: the old value goes back, the port is closed and there
                            // is no reload.
                            if (ParaData4[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                                cell.Value = preEditValue.ToString("X");
                            else cell.Value = preEditValue;

                            Main mdi = (Main)MdiParent;
                            mdi.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                            mb.Close();
                            return;
                        }
                    }
                    else//修改回原始数据
                    {
                        // The port failed to open: the old value goes back, and the close and the
                        // importP04 reload below still run.
                        if (ParaData4[cell.RowIndex].dispformat / 128 == 1)//显示十六进制
                            cell.Value = preEditValue.ToString("X");
                        else cell.Value = preEditValue;

                        Main mdi = (Main)MdiParent;
                        mdi.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                    }
                    // Reached after a readback success, a readback failure or a failed open. The
                    // port is closed before importP04 reloads the group.
                    mb.Close();
                    //重新读所有参数
                    importP04();
                }
                catch
                {
                    // The catch path restores the value in the row's display format; a hex row
                    // with an old value of 255, for example, shows "FF".
                    if (ParaData4[cell.RowIndex].dispformat / 128 == 1)//恢复原来数据，否则后续逻辑会出错
                        cell.Value = preEditValue.ToString("X");
                    else cell.Value = preEditValue;

                    Main mdi = (Main)MdiParent;
                    mdi.disstatus(ParaName + "-->" + sjwx);
                }
            }
            if (e.ColumnIndex == 4)//格式切换，如果数据写入则重新读取   
            {
                // Format column: recolours the P04 grid and hands the current cell to xryhsj.
                cellcolor(dgv_P04, ParaData4, 0);
                xryhsj(dgv_P04, dgv_P04.CurrentCell);     
            }
        }
    }
}
