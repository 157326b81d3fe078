/*
 * Turns parameter grid values into arrays of 16-bit registers and hands them to mb through
 * mb.Open, mb.SendFc16 and mb.Close. It also handles edits to the P00 grid and saves edited file
 * values to a SQL Server Compact table. Each export method reads column 4 of fixed rows and tries
 * one block call at a fixed start address; all except exportP021 then fall back to one call per
 * register, recording labels in the shared fields writT and writF. Edits to dgv_P00 pass through
 * CellBeginEdit, which keeps the old value, and then CellEndEdit, which checks ParaData, sends and
 * reads back one register, or saves column 4 through xryhsj. Status text goes to the MDI parent
 * cast to Main.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Data.SqlServerCe;

namespace 串口测试
{
    public partial class Parameter : Form
    {
        /// <summary>
        /// Sends P2 rows 20 to 46 as one block of 27 registers starting at 532. It returns 1 when
        /// mb.SendFc16 returns true and 0 otherwise. There is no per-register fallback here, so a
        /// failed block leaves writT and writF as they were.
        /// </summary>
        int exportP021()
        {
            // Index k holds grid row 20 + k, so sendReg[0] is row 20 and sendReg[26] is row 46.
            // The count 27 passed to mb.SendFc16 must match this length.
            UInt16[] sendReg = new UInt16[27];

            try
            {
                // Rows 20 and 25 are read as hexadecimal text, so "1F" gives 31. The (UInt16) cast
                // keeps the low 16 bits in C#'s default unchecked context, so -1 becomes 65535 and
                // 70000 becomes 4464. A null cell throws on ToString, which lands in the catch.
                sendReg[0] = (UInt16)int.Parse(dgv_P02.Rows[20].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                // Convert.ToInt32 turns a null cell into 0 instead of throwing, while non-numeric
                // text throws and ends the export with 0.
                sendReg[1] = (UInt16)Convert.ToInt32(dgv_P02.Rows[21].Cells[4].Value);
                sendReg[2] = (UInt16)Convert.ToInt32(dgv_P02.Rows[22].Cells[4].Value);
                sendReg[3] = (UInt16)Convert.ToInt32(dgv_P02.Rows[23].Cells[4].Value);
                sendReg[4] = (UInt16)Convert.ToInt32(dgv_P02.Rows[24].Cells[4].Value);
                sendReg[5] = (UInt16)int.Parse(dgv_P02.Rows[25].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                sendReg[6] = (UInt16)Convert.ToInt32(dgv_P02.Rows[26].Cells[4].Value);
                sendReg[7] = (UInt16)Convert.ToInt32(dgv_P02.Rows[27].Cells[4].Value);
                sendReg[8] = (UInt16)Convert.ToInt32(dgv_P02.Rows[28].Cells[4].Value);
                sendReg[9] = (UInt16)Convert.ToInt32(dgv_P02.Rows[29].Cells[4].Value);
                sendReg[10] = (UInt16)Convert.ToInt32(dgv_P02.Rows[30].Cells[4].Value);
                sendReg[11] = (UInt16)Convert.ToInt32(dgv_P02.Rows[31].Cells[4].Value);
                sendReg[12] = (UInt16)Convert.ToInt32(dgv_P02.Rows[32].Cells[4].Value);
                sendReg[13] = (UInt16)Convert.ToInt32(dgv_P02.Rows[33].Cells[4].Value);
                sendReg[14] = (UInt16)Convert.ToInt32(dgv_P02.Rows[34].Cells[4].Value);
                sendReg[15] = (UInt16)Convert.ToInt32(dgv_P02.Rows[35].Cells[4].Value);
                sendReg[16] = (UInt16)Convert.ToInt32(dgv_P02.Rows[36].Cells[4].Value);
                sendReg[17] = (UInt16)Convert.ToInt32(dgv_P02.Rows[37].Cells[4].Value);
                sendReg[18] = (UInt16)Convert.ToInt32(dgv_P02.Rows[38].Cells[4].Value);
                sendReg[19] = (UInt16)Convert.ToInt32(dgv_P02.Rows[39].Cells[4].Value);
                sendReg[20] = (UInt16)Convert.ToInt32(dgv_P02.Rows[40].Cells[4].Value);
                sendReg[21] = (UInt16)Convert.ToInt32(dgv_P02.Rows[41].Cells[4].Value);
                sendReg[22] = (UInt16)Convert.ToInt32(dgv_P02.Rows[42].Cells[4].Value);
                sendReg[23] = (UInt16)Convert.ToInt32(dgv_P02.Rows[43].Cells[4].Value);
                sendReg[24] = (UInt16)Convert.ToInt32(dgv_P02.Rows[44].Cells[4].Value);
                sendReg[25] = (UInt16)Convert.ToInt32(dgv_P02.Rows[45].Cells[4].Value);
                sendReg[26] = (UInt16)Convert.ToInt32(dgv_P02.Rows[46].Cells[4].Value);
                // mb.Open receives the form's port, baud, data-bit, parity and stop-bit fields. If
                // it returns false, the status shows mb.modbusStatus and 0 is returned without
                // calling mb.Close.
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits) == true)
                {
                    // Passes unit 1, start 532 and count 27. On true, mb is closed and 1 reports a
                    // full block success.
                    if (mb.SendFc16(1, 532, 27, sendReg) == true) //驱动器地址设为0x01；写入寄存器地址; 写入寄存器数量 .
                    {
                        mb.Close();
                        return 1;
                    }
                    Main pForm = (Main)MdiParent;
                    pForm.disstatus("P2-->" + szjcqsb + "-->" + mb.modbusStatus);
                    mb.Close();
                    return 0;
                }
                else
                {
                    Main pForm = (Main)MdiParent;
                    pForm.disstatus("P2-->" + szjcqsb + "-->" + mb.modbusStatus);
                    return 0;
                }
            }
            catch
            {
                // Any exception from reading, parsing or the calls to mb lands here. The status
                // shows sjwx, and mb.Close is called even when Open was never reached.
                Main pForm = (Main)MdiParent;
                pForm.disstatus("P2-->" + sjwx);
                mb.Close();
                return 0;
            }
        }
        /// <summary>
        /// Sends P3 rows 0 to 12 as 13 registers at 768. It returns 1 if the block call succeeds, 2
        /// if the block fails and each register is then retried alone, and 0 if mb.Open fails or
        /// anything throws. A 2 says nothing about how many retries worked; only writT and writF
        /// hold that.
        /// </summary>
        int exportP03()
        {
            UInt16[] sendReg = new UInt16[13];

            try
            {
                sendReg[0] = (UInt16)Convert.ToInt32(dgv_P03.Rows[0].Cells[4].Value);
                sendReg[1] = (UInt16)Convert.ToInt32(dgv_P03.Rows[1].Cells[4].Value);
                sendReg[2] = (UInt16)Convert.ToInt32(dgv_P03.Rows[2].Cells[4].Value);
                sendReg[3] = (UInt16)Convert.ToInt32(dgv_P03.Rows[3].Cells[4].Value);
                sendReg[4] = (UInt16)Convert.ToInt32(dgv_P03.Rows[4].Cells[4].Value);
                sendReg[5] = (UInt16)Convert.ToInt32(dgv_P03.Rows[5].Cells[4].Value);
                sendReg[6] = (UInt16)Convert.ToInt32(dgv_P03.Rows[6].Cells[4].Value);
                sendReg[7] = (UInt16)Convert.ToInt32(dgv_P03.Rows[7].Cells[4].Value);
                sendReg[8] = (UInt16)Convert.ToInt32(dgv_P03.Rows[8].Cells[4].Value);
                sendReg[9] = (UInt16)Convert.ToInt32(dgv_P03.Rows[9].Cells[4].Value);
                sendReg[10] = (UInt16)Convert.ToInt32(dgv_P03.Rows[10].Cells[4].Value);
                sendReg[11] = (UInt16)Convert.ToInt32(dgv_P03.Rows[11].Cells[4].Value);
                sendReg[12] = (UInt16)Convert.ToInt32(dgv_P03.Rows[12].Cells[4].Value);
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits) == true)
                {
                    if (mb.SendFc16(1, 768, 13, sendReg) == true) //驱动器地址设为0x01；写入寄存器地址; 写入寄存器数量 .
                    {
                        mb.Close();
                        return 1;
                    }
                    // writT and writF are shared fields cleared at the start of each fallback, so
                    // only the labels from the latest fallback remain. Registers that went through
                    // go to writT and refused ones go to writF.
                    writT = "";
                    writF = "";
                    UInt16[] sendOne = new UInt16[1];
                    // Each register is retried at 768 + i with count 1 and a one-element array. A
                    // false result does not stop the loop, so every one of the 13 is tried.
                    for (int i = 0; i < 13; i++)
                    {
                        sendOne[0] = sendReg[i];
                        if (mb.SendFc16(1, (UInt16)(768 + i), 1, sendOne) == false)
                        {
                            // Labels are padded to two digits, so i = 3 gives " P3-03" and i = 12
                            // gives " P3-12". Each label starts with a space, so the strings build
                            // up as space-separated lists.
                            if (i < 10)
                            {
                                writF = writF + " P3-0" + i.ToString();
                            }
                            else
                            {
                                writF = writF + " P3-" + i.ToString();
                            }

                            continue;
                        }
                        if (i < 10)
                        {
                            writT = writT + " P3-0" + i.ToString();
                        }
                        else
                        {
                            writT = writT + " P3-" + i.ToString();
                        }
                    }
                    mb.Close();
                    // Returns 2 whatever the single-register outcomes were, and shows no status
                    // text on this path.
                    return 2;
                }
                else
                {
                    // A failed Open does not call mb.Close before returning 0.
                    Main pForm = (Main)MdiParent;
                    pForm.disstatus("P3-->" + szjcqsb + "-->" + mb.modbusStatus);
                    return 0;
                }
            }
            catch
            {
                Main pForm = (Main)MdiParent;
                pForm.disstatus("P3-->" + sjwx);
                mb.Close();
                return 0;
            }

        }
        /// <summary>
        /// Follows the same flow as exportP03 for the 11 P4 rows 0 to 10 at start 1024. It returns
        /// 1 for block success, 2 after per-register retries at 1024 + i, and 0 on a failed open or
        /// an exception.
        /// </summary>
        int exportP04()
        {
            UInt16[] sendReg = new UInt16[11];

            try
            {
                sendReg[0] = (UInt16)Convert.ToInt32(dgv_P04.Rows[0].Cells[4].Value);
                sendReg[1] = (UInt16)Convert.ToInt32(dgv_P04.Rows[1].Cells[4].Value);
                sendReg[2] = (UInt16)Convert.ToInt32(dgv_P04.Rows[2].Cells[4].Value);
                sendReg[3] = (UInt16)Convert.ToInt32(dgv_P04.Rows[3].Cells[4].Value);
                sendReg[4] = (UInt16)Convert.ToInt32(dgv_P04.Rows[4].Cells[4].Value);
                sendReg[5] = (UInt16)Convert.ToInt32(dgv_P04.Rows[5].Cells[4].Value);
                sendReg[6] = (UInt16)Convert.ToInt32(dgv_P04.Rows[6].Cells[4].Value);
                sendReg[7] = (UInt16)Convert.ToInt32(dgv_P04.Rows[7].Cells[4].Value);
                sendReg[8] = (UInt16)Convert.ToInt32(dgv_P04.Rows[8].Cells[4].Value);
                sendReg[9] = (UInt16)Convert.ToInt32(dgv_P04.Rows[9].Cells[4].Value);
                sendReg[10] = (UInt16)Convert.ToInt32(dgv_P04.Rows[10].Cells[4].Value);
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits) == true)
                {
                    if (mb.SendFc16(1, 1024, 11, sendReg) == true) //驱动器地址设为0x01；写入寄存器地址; 写入寄存器数量 .
                    {
                        mb.Close();
                        return 1;
                    }
                    writT = "";
                    writF = "";
                    UInt16[] sendOne = new UInt16[1];
                    // All 11 registers are retried one at a time. i = 10 is the only index that
                    // gets the unpadded label " P4-10".
                    for (int i = 0; i < 11; i++)
                    {
                        sendOne[0] = sendReg[i];
                        if (mb.SendFc16(1, (UInt16)(1024 + i), 1, sendOne) == false)
                        {
                            if (i < 10)
                            {
                                writF = writF + " P4-0" + i.ToString();
                            }
                            else
                            {
                                writF = writF + " P4-" + i.ToString();
                            }

                            continue;
                        }
                        if (i < 10)
                        {
                            writT = writT + " P4-0" + i.ToString();
                        }
                        else
                        {
                            writT = writT + " P4-" + i.ToString();
                        }
                    }
                    mb.Close();
                    return 2;
                }
                else
                {
                    Main pForm = (Main)MdiParent;
                    pForm.disstatus("P4-->" + szjcqsb + "-->" + mb.modbusStatus);
                    return 0;
                }
            }
            catch
            {
                Main pForm = (Main)MdiParent;
                pForm.disstatus("P4-->" + sjwx);
                mb.Close();
                return 0;
            }
        }
        /// <summary>
        /// Builds 27 registers for P5 at start 1280. The first 10 come from decimal rows 0 to 9,
        /// and the last 17 come from packing 34 hexadecimal rows, 10 to 43, two per register.
        /// Return codes and the fallback follow exportP03, but labels for packed registers come
        /// from the grid's column 1.
        /// </summary>
        int exportP05()
        {
            UInt16[] sendReg = new UInt16[27];
            // Holds the 34 parsed cells before packing. Its length must stay twice the 17 packed
            // registers.
            UInt16[] sendReg2 = new UInt16[34];

            try
            {
                sendReg[0] = (UInt16)Convert.ToInt32(dgv_P05.Rows[0].Cells[4].Value);
                sendReg[1] = (UInt16)Convert.ToInt32(dgv_P05.Rows[1].Cells[4].Value);
                sendReg[2] = (UInt16)Convert.ToInt32(dgv_P05.Rows[2].Cells[4].Value);
                sendReg[3] = (UInt16)Convert.ToInt32(dgv_P05.Rows[3].Cells[4].Value);
                sendReg[4] = (UInt16)Convert.ToInt32(dgv_P05.Rows[4].Cells[4].Value);
                sendReg[5] = (UInt16)Convert.ToInt32(dgv_P05.Rows[5].Cells[4].Value);
                sendReg[6] = (UInt16)Convert.ToInt32(dgv_P05.Rows[6].Cells[4].Value);
                sendReg[7] = (UInt16)Convert.ToInt32(dgv_P05.Rows[7].Cells[4].Value);
                sendReg[8] = (UInt16)Convert.ToInt32(dgv_P05.Rows[8].Cells[4].Value);
                sendReg[9] = (UInt16)Convert.ToInt32(dgv_P05.Rows[9].Cells[4].Value);

                // Grid row i + 10 goes to sendReg2[i], so rows 10 to 43 are parsed as hex text. A
                // null cell throws on ToString and ends the export with 0.
                for (int i = 0; i < 34; i++)
                    sendReg2[i] = (UInt16)int.Parse(dgv_P05.Rows[(i + 10)].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                // Even entries become the low byte and odd entries the high byte. For example,
                // rows 10 = "1A" and 11 = "2B" give 0x1A | 0x2B00 = 0x2B1A in sendReg[10]. The
                // shift is done in int and the cast keeps 16 bits, so bits of the odd value above
                // its low byte are dropped. Bits above 0xFF in the even value are ORed in as they
                // are.
                for (int i = 0; i < 17; i++)
                    sendReg[10 + i] = (UInt16)(sendReg2[2 * i] | (sendReg2[2 * i + 1] << 8));
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits) == true)
                {
                    if (mb.SendFc16(1, 1280, 27, sendReg) == true) //驱动器地址设为0x01；写入寄存器地址; 写入寄存器数量 .
                    {
                        mb.Close();
                        return 1;
                    }
                    writT = "";
                    writF = "";
                    UInt16[] sendOne = new UInt16[1];
                    // Registers 0 to 9 map one to one to rows. Register i from 10 up was packed
                    // from rows 2i - 10 and 2i - 9, so i = 10 names rows 10 and 11, and i = 26
                    // names rows 42 and 43.
                    for (int i = 0; i < 27; i++)
                    {
                        sendOne[0] = sendReg[i];
                        if (mb.SendFc16(1, (UInt16)(1280 + i), 1, sendOne) == false)
                        {
                            // A refused packed register records both source rows' column 1 text. A
                            // null there throws into the catch, which returns 0 even though the
                            // block had already been tried.
                            if (i < 10)
                            {
                                writF = writF + " P5-0" + i.ToString();
                            }
                            else
                            {
                                writF = writF + " " + dgv_P05.Rows[(i * 2 - 10)].Cells[1].Value.ToString();
                                writF = writF + " " + dgv_P05.Rows[(i * 2 - 9)].Cells[1].Value.ToString();
                            }

                            continue;
                        }
                        if (i < 10)
                        {
                            writT = writT + " P5-0" + i.ToString();
                        }
                        else
                        {
                            writT = writT + " " + dgv_P05.Rows[i * 2 - 10].Cells[1].Value.ToString();
                            writT = writT + " " + dgv_P05.Rows[i * 2 - 9].Cells[1].Value.ToString();
                        }
                    }
                    mb.Close();
                    return 2;
                }
                else
                {
                    Main pForm = (Main)MdiParent;
                    pForm.disstatus("P5-->" + szjcqsb + "-->" + mb.modbusStatus);
                    return 0;
                }
            }
            catch
            {
                Main pForm = (Main)MdiParent;
                pForm.disstatus("P5-->" + sjwx);
                mb.Close();
                return 0;
            }
        }
        /// <summary>
        /// Uses the same block-then-retry flow for 18 rows, 0 to 17, of dataGridView2 at start
        /// 2048. Labels run from P8-00 to P8-17, and it returns 1, 2 or 0 as exportP03 does.
        /// </summary>
        int exportP081()
        {
            UInt16[] sendReg = new UInt16[18];

            try
            {
                sendReg[0] = (UInt16)Convert.ToInt32(dataGridView2.Rows[0].Cells[4].Value);
                sendReg[1] = (UInt16)Convert.ToInt32(dataGridView2.Rows[1].Cells[4].Value);
                sendReg[2] = (UInt16)Convert.ToInt32(dataGridView2.Rows[2].Cells[4].Value);
                sendReg[3] = (UInt16)Convert.ToInt32(dataGridView2.Rows[3].Cells[4].Value);
                sendReg[4] = (UInt16)Convert.ToInt32(dataGridView2.Rows[4].Cells[4].Value);
                sendReg[5] = (UInt16)Convert.ToInt32(dataGridView2.Rows[5].Cells[4].Value);
                sendReg[6] = (UInt16)Convert.ToInt32(dataGridView2.Rows[6].Cells[4].Value);
                sendReg[7] = (UInt16)Convert.ToInt32(dataGridView2.Rows[7].Cells[4].Value);
                sendReg[8] = (UInt16)Convert.ToInt32(dataGridView2.Rows[8].Cells[4].Value);
                sendReg[9] = (UInt16)Convert.ToInt32(dataGridView2.Rows[9].Cells[4].Value);
                sendReg[10] = (UInt16)Convert.ToInt32(dataGridView2.Rows[10].Cells[4].Value);
                sendReg[11] = (UInt16)Convert.ToInt32(dataGridView2.Rows[11].Cells[4].Value);
                sendReg[12] = (UInt16)Convert.ToInt32(dataGridView2.Rows[12].Cells[4].Value);
                sendReg[13] = (UInt16)Convert.ToInt32(dataGridView2.Rows[13].Cells[4].Value);
                sendReg[14] = (UInt16)Convert.ToInt32(dataGridView2.Rows[14].Cells[4].Value);
                sendReg[15] = (UInt16)Convert.ToInt32(dataGridView2.Rows[15].Cells[4].Value);
                sendReg[16] = (UInt16)Convert.ToInt32(dataGridView2.Rows[16].Cells[4].Value);
                sendReg[17] = (UInt16)Convert.ToInt32(dataGridView2.Rows[17].Cells[4].Value);
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits) == true)
                {
                    if (mb.SendFc16(1, 2048, 18, sendReg) == true) //驱动器地址设为0x01；写入寄存器地址; 写入寄存器数量 .
                    {
                        mb.Close();
                        return 1;
                    }
                    writT = "";
                    writF = "";
                    UInt16[] sendOne = new UInt16[1];
                    for (int i = 0; i < 18; i++)
                    {
                        sendOne[0] = sendReg[i];
                        if (mb.SendFc16(1, (UInt16)(2048 + i), 1, sendOne) == false)
                        {
                            if (i < 10)
                            {
                                writF = writF + " P8-0" + i.ToString();
                            }
                            else
                            {
                                writF = writF + " P8-" + i.ToString();
                            }

                            continue;
                        }
                        if (i < 10)
                        {
                            writT = writT + " P8-0" + i.ToString();
                        }
                        else
                        {
                            writT = writT + " P8-" + i.ToString();
                        }
                    }
                    mb.Close();
                    return 2;
                }
                else
                {
                    Main pForm = (Main)MdiParent;
                    pForm.disstatus("P8-->" + szjcqsb + "-->" + mb.modbusStatus);
                    return 0;
                }
            }
            catch
            {
                Main pForm = (Main)MdiParent;
                pForm.disstatus("P8-->" + sjwx);
                mb.Close();
                return 0;
            }
        }
        /// <summary>
        /// Runs before any dgv_P00 edit and saves the old cell value in cellTempValue, which
        /// CellEndEdit compares against to skip unchanged edits. For column 3 it also parses the
        /// shown text into preEditValue. That is the integer CellEndEdit puts back when an edit is
        /// refused or fails.
        /// </summary>
        private void dgv_P00_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            cellTempValue = dgv_P00.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

            if (e.ColumnIndex == 3)
            {
                // The row comes from CurrentCell, not e.RowIndex. Rows 15 and above return early
                // and leave preEditValue at whatever an earlier edit set.
                DataGridViewCell c = dgv_P00.CurrentCell;
                if (c.RowIndex >= 15) return;
                try
                {
                    // dispformat / 128 == 1 holds for 128 to 255, the hex form that CellEndEdit
                    // also parses and shows with "X". Only here is the text cut at the first '.',
                    // so "1A.5" gives 0x1A = 26.
                    if (ParaData[c.RowIndex].dispformat / 128 == 1)
                    {
                        string strTmp1 = c.Value.ToString();
                        char[] c1 = { '.' };
                        string[] str1 = strTmp1.Split(c1);
                        preEditValue = int.Parse(str1[0], System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                        preEditValue = int.Parse(c.Value.ToString(), System.Globalization.NumberStyles.Integer);
                }
                catch
                {
                    // If the current text cannot be parsed, there is no value to put back after a
                    // refused edit, so the edit is not started.
                    e.Cancel = true;
                    Main pForm = (Main)MdiParent;
                    pForm.disstatus("P0-->" + sjwx);
                    return;
                }



            }
        }
        /// <summary>
        /// Handles the end of a dgv_P00 edit and does nothing when the value equals cellTempValue.
        /// Column 3 edits in rows below 15 are parsed, checked against ParaData, sent as one
        /// register whose address is the row index, then read back and shown. Column 4 edits are
        /// recolored and stored through xryhsj.
        /// </summary>
        private void dgv_P00_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Object.Equals compares the boxed values, so an int 5 and a string "5" count as
            // different and go on to the checks below.
            if (Object.Equals(cellTempValue, dgv_P00.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            { }
            else
            {
                // Only sendReg[0] is filled here. It serves both as the value sent and as the slot
                // the read-back is taken from.
                ushort[] sendReg = new ushort[14];


                if (e.ColumnIndex == 3)
                {
                    DataGridViewCell c = dgv_P00.CurrentCell;
                    if (c.RowIndex >= 15) return;
                    try
                    {
                        if (ParaData[c.RowIndex].dispformat / 128 == 1)
                        {
                            // Unlike CellBeginEdit, nothing is cut at '.', so "1A.5" throws into
                            // the catch and the old value comes back.
                            writeValue = int.Parse(c.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                            writeValue = int.Parse(c.Value.ToString(), System.Globalization.NumberStyles.Integer);
                        // Rows with operation 0 are refused before the range check and before any
                        // call to mb. The cell is reset from preEditValue in the same hex or
                        // decimal form it was shown in.
                        if (ParaData[c.RowIndex].operation == 0)//只读数据禁止写
                        {
                            if (ParaData[c.RowIndex].dispformat / 128 == 1)
                                c.Value = preEditValue.ToString("X");
                            else
                                c.Value = preEditValue;
                            Main pForm = (Main)MdiParent;
                            pForm.disstatus("P0-->" + zdjcq);
                            return;
                        }

                        // Both limits are inclusive: with minvalue 0 and maxvalue 100, 100 passes
                        // and 101 is refused. writeValue is reset to preEditValue only on this
                        // path.
                        if ((writeValue < ParaData[c.RowIndex].minvalue) || (writeValue > (ParaData[c.RowIndex].maxvalue)))//范围禁止写
                        {
                            Main pForm = (Main)MdiParent;
                            pForm.disstatus("P0-->" + szzccfw);
                            if (ParaData[c.RowIndex].dispformat / 128 == 1)
                                c.Value = preEditValue.ToString("X");
                            else
                                c.Value = preEditValue;
                            writeValue = preEditValue;
                            return;
                        }
                        // A value that passed the range check is cast to 16 bits, so an allowed -1
                        // goes out as 0xFFFF.
                        sendReg[0] = (UInt16)writeValue;

                        // This open uses fixed 8 data bits, even parity and one stop bit instead
                        // of the dataBits, paritys and stopbits fields the exports use. Only
                        // ComName and baudrate are shared.
                        if (mb.Open(ComName, baudrate, 8, Parity.Even, StopBits.One) == true)
                        {
                            // The register address is the grid row index, so row 5 goes to address
                            // 5, with unit 1 and count 1.
                            if (mb.SendFc16(1, (UInt16)c.RowIndex, 1, sendReg) == true)//驱动器地址设为0x01；写入寄存器地址; 写入寄存器数量 .
                            {
                                // After a true send, the same address is passed to mb.SendFc3 with
                                // 3 and count 1, and sendReg is taken back by ref. The cell then
                                // shows this read-back, not the typed text.
                                if (mb.SendFc3(1, 3, (UInt16)c.RowIndex, 1, ref sendReg) == true)//驱动器地址设为0x01；读入寄存器地址; 拟读入寄存器数量 .
                                {

                                    writeValue = sendReg[0];
                                    // dispformat % 128 picks the number form. Form 1 reads the 16
                                    // bits as signed, so 0xFFFF shows as -1. Form 0 and any other
                                    // value show 0 to 65535.
                                    if ((ParaData[c.RowIndex].dispformat % 128) == 0)//0号格式，以无符号数显示
                                        writeValue = sendReg[0];
                                    else if ((ParaData[c.RowIndex].dispformat % 128) == 1)//1号格式，以有符号数显示
                                        writeValue = (Int16)sendReg[0];
                                    else
                                        writeValue = sendReg[0];
                                    // Hex display uses ToString("X") on the int, so 255 shows as
                                    // "FF".
                                    if (ParaData[c.RowIndex].dispformat / 128 == 1)
                                        c.Value = writeValue.ToString("X");
                                    else
                                        c.Value = writeValue;
                                    // mb is closed before importP00 runs. The status then shows
                                    // szjcqcg with mb.modbusStatus.
                                    mb.Close();
                                    importP00();
                                    Main pForm = (Main)MdiParent;
                                    pForm.disstatus("P0-->" + szjcqcg + "-->" + mb.modbusStatus);
                                }
                                else
                                {
                                    // The send has already returned true on this path, so the cell
                                    // keeps the typed value and only the status reports dqjcqsb.
                                    mb.Close();
                                    Main pForm = (Main)MdiParent;
                                    pForm.disstatus("P0-->" + dqjcqsb + "-->" + mb.modbusStatus);
                                }
                            }
                            else
                            {
                                // A false send puts preEditValue back, shows szjcqsb, and then
                                // closes mb.
                                if (ParaData[c.RowIndex].dispformat / 128 == 1)
                                    c.Value = preEditValue.ToString("X");
                                else
                                    c.Value = preEditValue;
                                Main pForm = (Main)MdiParent;
                                pForm.disstatus("P0-->" + szjcqsb + "-->" + mb.modbusStatus);
                                mb.Close();
                            }

                        }
                        else
                        {
                            // A failed open also restores the cell, but mb.Close is not called.
                            if (ParaData[c.RowIndex].dispformat / 128 == 1)
                                c.Value = preEditValue.ToString("X");
                            else
                                c.Value = preEditValue;
                            Main pForm = (Main)MdiParent;
                            pForm.disstatus("P0-->" + szjcqsb + "-->" + mb.modbusStatus);
                        }
                    }
                    catch
                    {
                        // Parse errors and exceptions from ParaData or mb come here. The cell is
                        // restored from preEditValue and sjwx is shown.
                        if (ParaData[c.RowIndex].dispformat / 128 == 1)
                            c.Value = preEditValue.ToString("X");
                        else
                            c.Value = preEditValue;
                        Main pForm = (Main)MdiParent;
                        pForm.disstatus("P0-->" + sjwx);
                        return;
                    }
                }
                // Column 4 edits make no call to mb. The grid is recolored through cellcolor with
                // 0, and the new value is stored through xryhsj.
                if (e.ColumnIndex == 4)
                {
                    cellcolor(dgv_P00, ParaData, 0);
                    xryhsj(dgv_P00, dgv_P00.CurrentCell);
                }
            }
        }
        /// <summary>
        /// Stores a cell's text in the 文件数据 column of a table chosen by the grid and by COM.sfxl.
        /// The target is the row whose 地址 equals column 1 of the matching grid row. "CZ" picks
        /// tbl_Pxx and "AM" picks tbl_Pxx1; any other value leaves dbtable empty.
        /// </summary>
        private void xryhsj(DataGridView dgv, DataGridViewCell clickedCell)
        {
            DataGridView dataGridView = dgv;
            string dbtable = "";
            int rowIndex = clickedCell.RowIndex;
            if (dgv == dgv_P00)
            {
                if (COM.sfxl.Equals("CZ"))
                {
                    dbtable = "tbl_P00";
                }
                else if (COM.sfxl.Equals("AM"))
                {
                    dbtable = "tbl_P001";
                }
            }
            else if (dgv == dgv_P01)
            {
                if (COM.sfxl.Equals("CZ"))
                {
                    dbtable = "tbl_P01";
                }
                else if (COM.sfxl.Equals("AM"))
                {
                    dbtable = "tbl_P011";
                }
            }
            else if (dgv == dgv_P02)
            {
                if (COM.sfxl.Equals("CZ"))
                {
                    dbtable = "tbl_P02";
                }
                else if (COM.sfxl.Equals("AM"))
                {
                    dbtable = "tbl_P021";
                }
            }
            else if (dgv == dgv_P03)
            {
                if (COM.sfxl.Equals("CZ"))
                {
                    dbtable = "tbl_P03";
                }
                else if (COM.sfxl.Equals("AM"))
                {
                    dbtable = "tbl_P031";
                }
            }
            else if (dgv == dgv_P04)
            {
                if (COM.sfxl.Equals("CZ"))
                {
                    dbtable = "tbl_P04";
                }
                else if (COM.sfxl.Equals("AM"))
                {
                    dbtable = "tbl_P041";
                }
            }
            else if (dgv == dgv_P05)
            {
                if (COM.sfxl.Equals("CZ"))
                {
                    dbtable = "tbl_P05";
                }
                else if (COM.sfxl.Equals("AM"))
                {
                    dbtable = "tbl_P051";
                }
            }
            else if (dgv == dataGridView2)
            {
                if (COM.sfxl.Equals("CZ"))
                {
                    dbtable = "tbl_P08";
                }
                else if (COM.sfxl.Equals("AM"))
                {
                    dbtable = "tbl_P081";
                }
            }
            else if (dgv == dataGridView1)
            {
                // dataGridView1 stacks sections of 20, 20, 47, 13, 11, 44 and 32 rows for P00,
                // P01, P02, P03, P04, P05 and P08. Each branch subtracts the running total, so row
                // 95 is at least 87 and below 100 and becomes row 8 of dgv_P03. Rows 187 and above
                // match no branch, keep dataGridView1, and leave dbtable empty.
                if (rowIndex < 20)
                {
                    dataGridView = dgv_P00;
                    if (COM.sfxl.Equals("CZ"))
                    {
                        dbtable = "tbl_P00";
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        dbtable = "tbl_P001";
                    }
                }
                else if (rowIndex < 40)
                {
                    rowIndex -= 20;
                    dataGridView = dgv_P01;
                    if (COM.sfxl.Equals("CZ"))
                    {
                        dbtable = "tbl_P01";
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        dbtable = "tbl_P011";
                    }
                }
                else if (rowIndex < 40 + 47)
                {
                    rowIndex -= 40;
                    dataGridView = dgv_P02;
                    if (COM.sfxl.Equals("CZ"))
                    {
                        dbtable = "tbl_P02";
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        dbtable = "tbl_P021";
                    }
                }
                else if (rowIndex < 40 + 47 + 13)
                {
                    rowIndex -= 87;
                    dataGridView = dgv_P03;
                    if (COM.sfxl.Equals("CZ"))
                    {
                        dbtable = "tbl_P03";
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        dbtable = "tbl_P031";
                    }
                }
                else if (rowIndex < 40 + 47 + 13 + 11)
                {
                    rowIndex -= 100;
                    dataGridView = dgv_P04;
                    if (COM.sfxl.Equals("CZ"))
                    {
                        dbtable = "tbl_P04";
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        dbtable = "tbl_P041";
                    }
                }
                else if (rowIndex < 40 + 47 + 13 + 11 + 44)
                {
                    rowIndex -= 111;
                    dataGridView = dgv_P05;
                    if (COM.sfxl.Equals("CZ"))
                    {
                        dbtable = "tbl_P05";
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        dbtable = "tbl_P051";
                    }
                }
                else if (rowIndex < 40 + 47 + 13 + 11 + 44 + 32)
                {
                    rowIndex -= 155;
                    dataGridView = dataGridView2;
                    if (COM.sfxl.Equals("CZ"))
                    {
                        dbtable = "tbl_P08";
                    }
                    else if (COM.sfxl.Equals("AM"))
                    {
                        dbtable = "tbl_P081";
                    }
                }
            }

            // conn.Open sits outside the try, so the finally's Close only covers failures after
            // the connection opened. Exceptions are not caught here and pass to the caller.
            conn.Open();
            try
            {
                // The address comes from column 1 of the mapped row, but the value comes from
                // clickedCell itself, which for dataGridView1 is a cell of the stacked grid.
                string address = dataGridView.Rows[rowIndex].Cells[1].Value.ToString();
                string datavalue = "文件数据";
                string filevalue = clickedCell.Value.ToString();
                // The table and column names are joined into the SQL text, while the value and
                // address go in as @filevalue and @address parameters. Every row whose 地址 matches
                // is updated, and zero matches raises no error.
                String cmdText = "update " + dbtable + " set " + datavalue + "=@filevalue where 地址= @address";
                SqlCeCommand cmd = new SqlCeCommand(cmdText, conn);
                cmd.Parameters.Clear();
                cmd.Parameters.Add(new SqlCeParameter("@filevalue", filevalue));
                cmd.Parameters.Add(new SqlCeParameter("@address", address));
                // The update runs inside a transaction that is committed right after
                // ExecuteNonQuery returns.
                SqlCeTransaction myTransaction = conn.BeginTransaction();
                cmd.Transaction = myTransaction;
                cmd.ExecuteNonQuery();
                myTransaction.Commit();
            }
            finally
            {
                conn.Close();
            }

        }
    }
}
