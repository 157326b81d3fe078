/*
 * Copies parameter values from column 4 of the parameter grids into arrays of 16-bit words and
 * writes each group with Modbus FC16 through the shared mb object, passing 1 as the first SendFc16
 * argument and opening and closing the port with the form's serial settings around each write. The
 * intp methods read the cells through Invoke and report only success or failure as a bool, while
 * the export methods read the cells directly and return an int. The export methods return 0 when
 * the port does not open or a step throws and 1 for a clean write; exportP0step, exportP01 and
 * exportP2 can also return 2, which they reach only after a block write fails. Those three record
 * each parameter they wrote in writT and each one that failed in writF, as space-separated labels.
 * The labels show that group n, row r is register n × 256 + r, so P2-20 sits at 532. Failures are
 * shown through disstatus on the MdiParent, which the code casts to Main.
 */
using System;
using System.Windows.Forms;
namespace 串口测试
{
    public partial class Parameter : Form
    {
        /// <summary>
        ///     对于任何参数的写入都是使用的modbus下的FC16指令									  
        /// </summary>
        private bool intp021()
        {
            // Blocks the calling thread for 10 ms before the grid read and the port open, so
            // back-to-back calls of these methods are spaced at least that far apart.
            System.Threading.Thread.Sleep(10);
            // Twenty-seven words, one for each of rows 20 through 46 of dgv_P02, in row order.
            // exportP2 reads the same rows the same way into sendtemp, so both methods write the
            // same registers starting at 532.
            UInt16[] send = new UInt16[27];
            // A parse or row-index error in the cells gives false, as a failed port transaction
            // does.
            try
            {
                // The cells are read on the UI thread, which owns the grids.
                Invoke((MethodInvoker)delegate
                {
                    // Rows 20 and 25 are hex text, so "1F" becomes 31. The other rows are decimal.
                    // A cell left empty here throws, and the method returns false.
                    send[0] = (UInt16)int.Parse(dgv_P02.Rows[20].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    // Convert.ToInt32 returns 0 for a null cell value, so an unset decimal cell
                    // sends 0, whereas the hex rows call ToString on the value and throw instead.
                    // In the default unchecked context the cast to UInt16 keeps the low 16 bits,
                    // so -1 is sent as 65535 and 70000 as 4464.
                    send[1] = (UInt16)Convert.ToInt32(dgv_P02.Rows[21].Cells[4].Value);
                    send[2] = (UInt16)Convert.ToInt32(dgv_P02.Rows[22].Cells[4].Value);
                    send[3] = (UInt16)Convert.ToInt32(dgv_P02.Rows[23].Cells[4].Value);
                    send[4] = (UInt16)Convert.ToInt32(dgv_P02.Rows[24].Cells[4].Value);
                    send[5] = (UInt16)int.Parse(dgv_P02.Rows[25].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    send[6] = (UInt16)Convert.ToInt32(dgv_P02.Rows[26].Cells[4].Value);
                    send[7] = (UInt16)Convert.ToInt32(dgv_P02.Rows[27].Cells[4].Value);
                    send[8] = (UInt16)Convert.ToInt32(dgv_P02.Rows[28].Cells[4].Value);
                    send[9] = (UInt16)Convert.ToInt32(dgv_P02.Rows[29].Cells[4].Value);
                    send[10] = (UInt16)Convert.ToInt32(dgv_P02.Rows[30].Cells[4].Value);
                    send[11] = (UInt16)Convert.ToInt32(dgv_P02.Rows[31].Cells[4].Value);
                    send[12] = (UInt16)Convert.ToInt32(dgv_P02.Rows[32].Cells[4].Value);
                    send[13] = (UInt16)Convert.ToInt32(dgv_P02.Rows[33].Cells[4].Value);
                    send[14] = (UInt16)Convert.ToInt32(dgv_P02.Rows[34].Cells[4].Value);
                    send[15] = (UInt16)Convert.ToInt32(dgv_P02.Rows[35].Cells[4].Value);
                    send[16] = (UInt16)Convert.ToInt32(dgv_P02.Rows[36].Cells[4].Value);
                    send[17] = (UInt16)Convert.ToInt32(dgv_P02.Rows[37].Cells[4].Value);
                    send[18] = (UInt16)Convert.ToInt32(dgv_P02.Rows[38].Cells[4].Value);
                    send[19] = (UInt16)Convert.ToInt32(dgv_P02.Rows[39].Cells[4].Value);
                    send[20] = (UInt16)Convert.ToInt32(dgv_P02.Rows[40].Cells[4].Value);
                    send[21] = (UInt16)Convert.ToInt32(dgv_P02.Rows[41].Cells[4].Value);
                    send[22] = (UInt16)Convert.ToInt32(dgv_P02.Rows[42].Cells[4].Value);
                    send[23] = (UInt16)Convert.ToInt32(dgv_P02.Rows[43].Cells[4].Value);
                    send[24] = (UInt16)Convert.ToInt32(dgv_P02.Rows[44].Cells[4].Value);
                    send[25] = (UInt16)Convert.ToInt32(dgv_P02.Rows[45].Cells[4].Value);
                    send[26] = (UInt16)Convert.ToInt32(dgv_P02.Rows[46].Cells[4].Value);
                });
                // Invoke returns only after the delegate has run, so send is complete before the
                // port opens. When Open fails, false is returned without a call to Close.
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    // One FC16 request writes all 27 words starting at register 532, so row 20
                    // lands at 532 and row 46 at 558. Nothing here retries single registers,
                    // unlike exportP2.
                    if (mb.SendFc16(1, 532, 27, send))
                    {
                        mb.Close();
                        return true;
                    }
                    mb.Close();
                    return false;
                }
                return false;
            }
            catch
            {
                // Close runs here whether or not Open had succeeded, since the exception may come
                // from the cell reads before the port was opened.
                mb.Close();
                return false;
            }
        }
        private bool intp03()
        {
            System.Threading.Thread.Sleep(10);
            // Thirteen words from rows 0–12 of dgv_P03, written in one request to registers 768
            // through 780.
            UInt16[] send = new UInt16[13];
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    // Every row of this group is decimal. A cell whose text is not an integer
                    // makes Convert throw inside Invoke, and the catch turns that into false.
                    send[0] = (UInt16)Convert.ToInt32(dgv_P03.Rows[0].Cells[4].Value);
                    send[1] = (UInt16)Convert.ToInt32(dgv_P03.Rows[1].Cells[4].Value);
                    send[2] = (UInt16)Convert.ToInt32(dgv_P03.Rows[2].Cells[4].Value);
                    send[3] = (UInt16)Convert.ToInt32(dgv_P03.Rows[3].Cells[4].Value);
                    send[4] = (UInt16)Convert.ToInt32(dgv_P03.Rows[4].Cells[4].Value);
                    send[5] = (UInt16)Convert.ToInt32(dgv_P03.Rows[5].Cells[4].Value);
                    send[6] = (UInt16)Convert.ToInt32(dgv_P03.Rows[6].Cells[4].Value);
                    send[7] = (UInt16)Convert.ToInt32(dgv_P03.Rows[7].Cells[4].Value);
                    send[8] = (UInt16)Convert.ToInt32(dgv_P03.Rows[8].Cells[4].Value);
                    send[9] = (UInt16)Convert.ToInt32(dgv_P03.Rows[9].Cells[4].Value);
                    send[10] = (UInt16)Convert.ToInt32(dgv_P03.Rows[10].Cells[4].Value);
                    send[11] = (UInt16)Convert.ToInt32(dgv_P03.Rows[11].Cells[4].Value);
                    send[12] = (UInt16)Convert.ToInt32(dgv_P03.Rows[12].Cells[4].Value);
                });
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if (mb.SendFc16(1, 768, 13, send))
                    {
                        mb.Close();
                        return true;
                    }
                    mb.Close();
                    return false;
                }
                return false;
            }
            catch
            {
                mb.Close();
                return false;
            }
        }
        private bool intp04()
        {
            System.Threading.Thread.Sleep(10);
            // Eleven words from rows 0–10 of dgv_P04, sent as one block to registers 1024 through
            // 1034.
            UInt16[] send = new UInt16[11];
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    send[0] = (UInt16)Convert.ToInt32(dgv_P04.Rows[0].Cells[4].Value);
                    send[1] = (UInt16)Convert.ToInt32(dgv_P04.Rows[1].Cells[4].Value);
                    send[2] = (UInt16)Convert.ToInt32(dgv_P04.Rows[2].Cells[4].Value);
                    send[3] = (UInt16)Convert.ToInt32(dgv_P04.Rows[3].Cells[4].Value);
                    send[4] = (UInt16)Convert.ToInt32(dgv_P04.Rows[4].Cells[4].Value);
                    send[5] = (UInt16)Convert.ToInt32(dgv_P04.Rows[5].Cells[4].Value);
                    send[6] = (UInt16)Convert.ToInt32(dgv_P04.Rows[6].Cells[4].Value);
                    send[7] = (UInt16)Convert.ToInt32(dgv_P04.Rows[7].Cells[4].Value);
                    send[8] = (UInt16)Convert.ToInt32(dgv_P04.Rows[8].Cells[4].Value);
                    send[9] = (UInt16)Convert.ToInt32(dgv_P04.Rows[9].Cells[4].Value);
                    send[10] = (UInt16)Convert.ToInt32(dgv_P04.Rows[10].Cells[4].Value);
                });
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if (mb.SendFc16(1, 1024, 11, send))
                    {
                        mb.Close();
                        return true;
                    }
                    mb.Close();
                    return false;
                }
                return false;
            }
            catch
            {
                mb.Close();
                return false;
            }
        }
        private bool intp05()
        {
            System.Threading.Thread.Sleep(10);
            // sendtemp holds 34 byte-sized values from rows 10–43. They are packed two per word
            // into send[10] through send[26], so send ends up with 10 + 17 = 27 words.
            UInt16[] sendtemp = new UInt16[34];
            UInt16[] send = new UInt16[27];
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    send[0] = (UInt16)Convert.ToInt32(dgv_P05.Rows[0].Cells[4].Value);
                    send[1] = (UInt16)Convert.ToInt32(dgv_P05.Rows[1].Cells[4].Value);
                    send[2] = (UInt16)Convert.ToInt32(dgv_P05.Rows[2].Cells[4].Value);
                    send[3] = (UInt16)Convert.ToInt32(dgv_P05.Rows[3].Cells[4].Value);
                    send[4] = (UInt16)Convert.ToInt32(dgv_P05.Rows[4].Cells[4].Value);
                    send[5] = (UInt16)Convert.ToInt32(dgv_P05.Rows[5].Cells[4].Value);
                    send[6] = (UInt16)Convert.ToInt32(dgv_P05.Rows[6].Cells[4].Value);
                    send[7] = (UInt16)Convert.ToInt32(dgv_P05.Rows[7].Cells[4].Value);
                    send[8] = (UInt16)Convert.ToInt32(dgv_P05.Rows[8].Cells[4].Value);
                    send[9] = (UInt16)Convert.ToInt32(dgv_P05.Rows[9].Cells[4].Value);
                    // These rows are hex text with no 0x prefix. NumberStyles.HexNumber rejects a
                    // prefix, so a prefixed cell throws and the method returns false.
                    for (int i = 0; i < 34; i++)
                        sendtemp[i] = (UInt16)int.Parse(dgv_P05.Rows[i + 10].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    // The even row gives the low byte and the odd row the high byte: rows 10 and
                    // 11 holding 12 and 34 give 0x12 | 0x34 << 8 = 0x3412 = 13330 in send[10]. A
                    // value above FF is not masked, so its bits overlap the neighbouring byte
                    // through the OR, and the cast drops any bits of the high value past 16.
                    for (int i = 0; i < 17; i++)
                        send[i + 10] = (UInt16)(sendtemp[i * 2] | sendtemp[i * 2 + 1] << 8);
                });
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    // The 27 words go to registers 1280 through 1306, so send[10], the first
                    // packed word, lands at 1290.
                    if (mb.SendFc16(1, 1280, 27, send))
                    {
                        mb.Close();
                        return true;
                    }
                    mb.Close();
                    return false;
                }
                return false;
            }
            catch
            {
                mb.Close();
                return false;
            }
        }

        private bool intp08()
        {
            System.Threading.Thread.Sleep(10);
            // Eighteen decimal words from rows 0–17 of dataGridView2, written in one request to
            // registers 2048 through 2065.
            UInt16[] send = new UInt16[18];
            try
            {
                Invoke((MethodInvoker)delegate
                {
                    send[0] = (UInt16)Convert.ToInt32(dataGridView2.Rows[0].Cells[4].Value);
                    send[1] = (UInt16)Convert.ToInt32(dataGridView2.Rows[1].Cells[4].Value);
                    send[2] = (UInt16)Convert.ToInt32(dataGridView2.Rows[2].Cells[4].Value);
                    send[3] = (UInt16)Convert.ToInt32(dataGridView2.Rows[3].Cells[4].Value);
                    send[4] = (UInt16)Convert.ToInt32(dataGridView2.Rows[4].Cells[4].Value);
                    send[5] = (UInt16)Convert.ToInt32(dataGridView2.Rows[5].Cells[4].Value);
                    send[6] = (UInt16)Convert.ToInt32(dataGridView2.Rows[6].Cells[4].Value);
                    send[7] = (UInt16)Convert.ToInt32(dataGridView2.Rows[7].Cells[4].Value);
                    send[8] = (UInt16)Convert.ToInt32(dataGridView2.Rows[8].Cells[4].Value);
                    send[9] = (UInt16)Convert.ToInt32(dataGridView2.Rows[9].Cells[4].Value);
                    send[10] = (UInt16)Convert.ToInt32(dataGridView2.Rows[10].Cells[4].Value);
                    send[11] = (UInt16)Convert.ToInt32(dataGridView2.Rows[11].Cells[4].Value);
                    send[12] = (UInt16)Convert.ToInt32(dataGridView2.Rows[12].Cells[4].Value);
                    send[13] = (UInt16)Convert.ToInt32(dataGridView2.Rows[13].Cells[4].Value);
                    send[14] = (UInt16)Convert.ToInt32(dataGridView2.Rows[14].Cells[4].Value);
                    send[15] = (UInt16)Convert.ToInt32(dataGridView2.Rows[15].Cells[4].Value);
                    send[16] = (UInt16)Convert.ToInt32(dataGridView2.Rows[16].Cells[4].Value);
                    send[17] = (UInt16)Convert.ToInt32(dataGridView2.Rows[17].Cells[4].Value);
                });
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if (mb.SendFc16(1, 2048, 18, send))
                    {
                        mb.Close();
                        return true;
                    }
                    mb.Close();
                    return false;
                }
                return false;
            }
            catch
            {
                mb.Close();
                return false;
            }
        }
        /// <summary>
        /// Writes rows 0–14 of dgv_P00 as 15 words at registers 0 to 14. It returns 1 on success,
        /// or 0 after showing a status on the parent form, and it has no per-register retry, unlike
        /// exportP0step.
        /// </summary>
        private int exportP00()
        {
            UInt16[] send = new UInt16[15];
            // The cells are read before the try and without Invoke. A non-numeric cell, or a null
            // one in hex rows 4 and 6, therefore throws out to the caller instead of returning 0.
            send[0] = (UInt16)Convert.ToInt32(dgv_P00.Rows[0].Cells[4].Value);
            send[1] = (UInt16)Convert.ToInt32(dgv_P00.Rows[1].Cells[4].Value);
            send[2] = (UInt16)Convert.ToInt32(dgv_P00.Rows[2].Cells[4].Value);
            send[3] = (UInt16)Convert.ToInt32(dgv_P00.Rows[3].Cells[4].Value);
            send[4] = (UInt16)int.Parse(dgv_P00.Rows[4].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
            send[5] = (UInt16)Convert.ToInt32(dgv_P00.Rows[5].Cells[4].Value);
            send[6] = (UInt16)int.Parse(dgv_P00.Rows[6].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
            send[7] = (UInt16)Convert.ToInt32(dgv_P00.Rows[7].Cells[4].Value);
            send[8] = (UInt16)Convert.ToInt32(dgv_P00.Rows[8].Cells[4].Value);
            send[9] = (UInt16)Convert.ToInt32(dgv_P00.Rows[9].Cells[4].Value);
            send[10] = (UInt16)Convert.ToInt32(dgv_P00.Rows[10].Cells[4].Value);
            send[11] = (UInt16)Convert.ToInt32(dgv_P00.Rows[11].Cells[4].Value);
            send[12] = (UInt16)Convert.ToInt32(dgv_P00.Rows[12].Cells[4].Value);
            send[13] = (UInt16)Convert.ToInt32(dgv_P00.Rows[13].Cells[4].Value);
            send[14] = (UInt16)Convert.ToInt32(dgv_P00.Rows[14].Cells[4].Value);

            Main f;
            try
            {
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if(mb.SendFc16(1, 0, 15, send))
                    {
                        mb.Close();
                        return 1;
                    }
                    // The status line names the group, the szjcqsb text and mb.modbusStatus as the
                    // failed call left it.
                    f = (Main)(this.MdiParent);
                    f.disstatus("P0-->" + szjcqsb + "-->" + mb.modbusStatus);
                    mb.Close();
                    return 0;
                }
                f = (Main)(this.MdiParent);
                f.disstatus("P0-->" + szjcqsb + "-->" + mb.modbusStatus);
                return 0;
            }
            catch
            {
                // Any exception from Open, SendFc16 or Close ends here, with the sjwx text on the
                // status line.
                f = (Main)(this.MdiParent);
                f.disstatus("P0-->" + sjwx);
                return 0;
            }
        }
        /// <summary>
        /// Makes the same 15-word write as exportP00, but a failed block write is followed by one
        /// FC16 request per register. The result is 1 for a block success, 2 after the retry loop,
        /// and 0 when the port does not open or something throws.
        /// </summary>
        private int exportP0step()
        {
            UInt16[] send = new UInt16[15];
            Main f;
            try
            {
                // Here the cell reads sit inside the try, so a bad cell is reported with sjwx and
                // the method returns 0.
                send[0] = (UInt16)Convert.ToInt32(dgv_P00.Rows[0].Cells[4].Value);
                send[1] = (UInt16)Convert.ToInt32(dgv_P00.Rows[1].Cells[4].Value);
                send[2] = (UInt16)Convert.ToInt32(dgv_P00.Rows[2].Cells[4].Value);
                send[3] = (UInt16)Convert.ToInt32(dgv_P00.Rows[3].Cells[4].Value);
                send[4] = (UInt16)int.Parse(dgv_P00.Rows[4].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                send[5] = (UInt16)Convert.ToInt32(dgv_P00.Rows[5].Cells[4].Value);
                send[6] = (UInt16)int.Parse(dgv_P00.Rows[6].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                send[7] = (UInt16)Convert.ToInt32(dgv_P00.Rows[7].Cells[4].Value);
                send[8] = (UInt16)Convert.ToInt32(dgv_P00.Rows[8].Cells[4].Value);
                send[9] = (UInt16)Convert.ToInt32(dgv_P00.Rows[9].Cells[4].Value);
                send[10] = (UInt16)Convert.ToInt32(dgv_P00.Rows[10].Cells[4].Value);
                send[11] = (UInt16)Convert.ToInt32(dgv_P00.Rows[11].Cells[4].Value);
                send[12] = (UInt16)Convert.ToInt32(dgv_P00.Rows[12].Cells[4].Value);
                send[13] = (UInt16)Convert.ToInt32(dgv_P00.Rows[13].Cells[4].Value);
                send[14] = (UInt16)Convert.ToInt32(dgv_P00.Rows[14].Cells[4].Value);
                // One single-word buffer is reused, and each loop pass overwrites its value before
                // the send.
                UInt16[] sendOne = new UInt16[1];
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if (mb.SendFc16(1, 0, 15, send))
                    {
                        mb.Close();
                        return 1;
                    }
                    // writT and writF are cleared only when the block write fails, so after a
                    // return of 1 they still hold whatever the previous call left.
                    writT = "";
                    writF = "";
                    // Each register is retried on its own, so one rejected value does not stop the
                    // rest. Register i receives send[i].
                    for (int i = 0; i < 15; i++)
                    {
                        sendOne[0] = send[i];
                        if (mb.SendFc16(1, (UInt16)i, 1, sendOne))
                        {
                            // Labels are zero-padded to two digits and each starts with a space,
                            // so registers 3 and 12 add P0-03 and P0-12.
                            if (i < 10)
                            {
                                writT += ' ';
                                writT += "P0-0";
                                writT += i.ToString();
                            }
                            else
                            {
                                writT += ' ';
                                writT += "P0-";
                                writT += i.ToString();
                            }
                        }
                        else
                        {
							if (i < 10)
							{
								writF += ' ';
								writF += "P0-0";
								writF += i.ToString();
							}
							else
							{
								writF += ' ';
								writF += "P0-";
								writF += i.ToString();
							}
						}
                    }
                    // Returns 2 even when every single-register write succeeded. In that case
                    // writF stays empty, which is the only sign that all retries went through.
                    mb.Close();
                    return 2;
                }
                // Only an Open failure reaches here, and with the port not open, Close is not
                // called.
                f = (Main)(this.MdiParent);
                f.disstatus("P0-->" + szjcqsb + "-->" + mb.modbusStatus);
                return 0;
            }
            catch
            {
                f = (Main)(this.MdiParent);
                f.disstatus("P0-->" + sjwx);
                mb.Close();
                return 0;
            }
        }
        /// <summary>
        /// Mirrors exportP0step for dgv_P01: 11 decimal rows written to registers 256 through 266,
        /// retried one at a time at 256 + i, with labels P1-00 to P1-10.
        /// </summary>
        private int exportP01()
        {
            UInt16[] send = new UInt16[11];
            Main f;
            try
            {
                send[0] = (UInt16)Convert.ToInt32(dgv_P01.Rows[0].Cells[4].Value);
                send[1] = (UInt16)Convert.ToInt32(dgv_P01.Rows[1].Cells[4].Value);
                send[2] = (UInt16)Convert.ToInt32(dgv_P01.Rows[2].Cells[4].Value);
                send[3] = (UInt16)Convert.ToInt32(dgv_P01.Rows[3].Cells[4].Value);
                send[4] = (UInt16)Convert.ToInt32(dgv_P01.Rows[4].Cells[4].Value);
                send[5] = (UInt16)Convert.ToInt32(dgv_P01.Rows[5].Cells[4].Value);
                send[6] = (UInt16)Convert.ToInt32(dgv_P01.Rows[6].Cells[4].Value);
                send[7] = (UInt16)Convert.ToInt32(dgv_P01.Rows[7].Cells[4].Value);
                send[8] = (UInt16)Convert.ToInt32(dgv_P01.Rows[8].Cells[4].Value);
                send[9] = (UInt16)Convert.ToInt32(dgv_P01.Rows[9].Cells[4].Value);
                send[10] = (UInt16)Convert.ToInt32(dgv_P01.Rows[10].Cells[4].Value);
                UInt16[] sendOne = new UInt16[1];
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if (mb.SendFc16(1, 256, 11, send))
                    {
                        mb.Close();
                        return 1;
                    }
                    writT = "";
                    writF = "";
                    for (int i = 0; i < 11; i++)
                    {
                        sendOne[0] = send[i];
                        if (mb.SendFc16(1, (UInt16)(256 + i), 1, sendOne))
                        {
                            // Only i = 10 takes the unpadded branch in this group, which gives
                            // P1-10.
                            if (i < 10)
                            {
                                writT += ' ';
                                writT += "P1-0";
                                writT += i.ToString();
                            }
                            else
                            {
                                writT += ' ';
                                writT += "P1-";
                                writT += i.ToString();
                            }
                        }
                        else
                        {
                            if (i < 10)
                            {
                                writF += ' ';
                                writF += "P1-0";
                                writF += i.ToString();
                            }
                            else
                            {
                                writF += ' ';
                                writF += "P1-";
                                writF += i.ToString();
                            }
                        }
                    }
                    mb.Close();
                    return 2;
                }
                f = (Main)(this.MdiParent);
                f.disstatus("P1-->" + szjcqsb + "-->" + mb.modbusStatus);
                return 0;
            }
            catch
            {
                f = (Main)(this.MdiParent);
                f.disstatus("P1-->" + sjwx);
                mb.Close();
                return 0;
            }
        }


        /// <summary>
        /// Writes group P2 as two blocks: rows 0–16 to registers 512 through 528, and rows 20–46 to
        /// 532 through 558. Each block is retried register by register when its block write fails.
        /// </summary>
        private int exportP2()
        {
            UInt16[] send = new UInt16[17];
            Main f;
            try
            {
                send[0] = (UInt16)Convert.ToInt32(dgv_P02.Rows[0].Cells[4].Value);
                send[1] = (UInt16)Convert.ToInt32(dgv_P02.Rows[1].Cells[4].Value);
                send[2] = (UInt16)Convert.ToInt32(dgv_P02.Rows[2].Cells[4].Value);
                send[3] = (UInt16)Convert.ToInt32(dgv_P02.Rows[3].Cells[4].Value);
                send[4] = (UInt16)Convert.ToInt32(dgv_P02.Rows[4].Cells[4].Value);
                send[5] = (UInt16)Convert.ToInt32(dgv_P02.Rows[5].Cells[4].Value);
                send[6] = (UInt16)Convert.ToInt32(dgv_P02.Rows[6].Cells[4].Value);
                send[7] = (UInt16)Convert.ToInt32(dgv_P02.Rows[7].Cells[4].Value);
                send[8] = (UInt16)Convert.ToInt32(dgv_P02.Rows[8].Cells[4].Value);
                send[9] = (UInt16)Convert.ToInt32(dgv_P02.Rows[9].Cells[4].Value);
                send[10] = (UInt16)Convert.ToInt32(dgv_P02.Rows[10].Cells[4].Value);
                send[11] = (UInt16)Convert.ToInt32(dgv_P02.Rows[11].Cells[4].Value);
                send[12] = (UInt16)Convert.ToInt32(dgv_P02.Rows[12].Cells[4].Value);
                send[13] = (UInt16)Convert.ToInt32(dgv_P02.Rows[13].Cells[4].Value);
                send[14] = (UInt16)Convert.ToInt32(dgv_P02.Rows[14].Cells[4].Value);
                send[15] = (UInt16)Convert.ToInt32(dgv_P02.Rows[15].Cells[4].Value);
                send[16] = (UInt16)Convert.ToInt32(dgv_P02.Rows[16].Cells[4].Value);

                // Rows 20 and 25 are hex text, as in intp021, and these 27 words form the second
                // block.
                UInt16[] sendtemp = new UInt16[27];
                sendtemp[0] = (UInt16)int.Parse(dgv_P02.Rows[20].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                sendtemp[1] = (UInt16)Convert.ToInt32(dgv_P02.Rows[21].Cells[4].Value);
                sendtemp[2] = (UInt16)Convert.ToInt32(dgv_P02.Rows[22].Cells[4].Value);
                sendtemp[3] = (UInt16)Convert.ToInt32(dgv_P02.Rows[23].Cells[4].Value);
                sendtemp[4] = (UInt16)Convert.ToInt32(dgv_P02.Rows[24].Cells[4].Value);
                sendtemp[5] = (UInt16)int.Parse(dgv_P02.Rows[25].Cells[4].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                sendtemp[6] = (UInt16)Convert.ToInt32(dgv_P02.Rows[26].Cells[4].Value);
                sendtemp[7] = (UInt16)Convert.ToInt32(dgv_P02.Rows[27].Cells[4].Value);
                sendtemp[8] = (UInt16)Convert.ToInt32(dgv_P02.Rows[28].Cells[4].Value);
                sendtemp[9] = (UInt16)Convert.ToInt32(dgv_P02.Rows[29].Cells[4].Value);
                sendtemp[10] = (UInt16)Convert.ToInt32(dgv_P02.Rows[30].Cells[4].Value);
                sendtemp[11] = (UInt16)Convert.ToInt32(dgv_P02.Rows[31].Cells[4].Value);
                sendtemp[12] = (UInt16)Convert.ToInt32(dgv_P02.Rows[32].Cells[4].Value);
                sendtemp[13] = (UInt16)Convert.ToInt32(dgv_P02.Rows[33].Cells[4].Value);
                sendtemp[14] = (UInt16)Convert.ToInt32(dgv_P02.Rows[34].Cells[4].Value);
                sendtemp[15] = (UInt16)Convert.ToInt32(dgv_P02.Rows[35].Cells[4].Value);
                sendtemp[16] = (UInt16)Convert.ToInt32(dgv_P02.Rows[36].Cells[4].Value);
                sendtemp[17] = (UInt16)Convert.ToInt32(dgv_P02.Rows[37].Cells[4].Value);
                sendtemp[18] = (UInt16)Convert.ToInt32(dgv_P02.Rows[38].Cells[4].Value);
                sendtemp[19] = (UInt16)Convert.ToInt32(dgv_P02.Rows[39].Cells[4].Value);
                sendtemp[20] = (UInt16)Convert.ToInt32(dgv_P02.Rows[40].Cells[4].Value);
                sendtemp[21] = (UInt16)Convert.ToInt32(dgv_P02.Rows[41].Cells[4].Value);
                sendtemp[22] = (UInt16)Convert.ToInt32(dgv_P02.Rows[42].Cells[4].Value);
                sendtemp[23] = (UInt16)Convert.ToInt32(dgv_P02.Rows[43].Cells[4].Value);
                sendtemp[24] = (UInt16)Convert.ToInt32(dgv_P02.Rows[44].Cells[4].Value);
                sendtemp[25] = (UInt16)Convert.ToInt32(dgv_P02.Rows[45].Cells[4].Value);
                sendtemp[26] = (UInt16)Convert.ToInt32(dgv_P02.Rows[46].Cells[4].Value);

                UInt16[] sendOne = new UInt16[1];
                // Both logs are cleared before the port opens, so this method resets them on every
                // call, including one that returns 1.
                writT = "";
                writF = "";
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    // On success every label from P2-00 to P2-16 goes into writT, just as the
                    // retry path would add them one by one.
                    if (mb.SendFc16(1, 512, 17, send))
                    {
                        for (int i = 0; i < 17; i++)
                        {
                            if (i < 10)
                            {
                                writT += ' ';
                                writT += "P2-0";
                                writT += i.ToString();
                            }
                            else
                            {
                                writT += ' ';
                                writT += "P2-";
                                writT += i.ToString();
                            }
                        }
                    }
                    else
                    {
                        // Retry path for the first block: register 512 + i gets send[i], with the
                        // same two-digit labels as the other groups.
                        for (int i = 0; i < 17; i++)
                        {
                            sendOne[0] = send[i];
                            if (mb.SendFc16(1, (UInt16)(512 + i), 1, sendOne))
                            {
                                if (i < 10)
                                {
                                    writT += ' ';
                                    writT += "P2-0";
                                    writT += i.ToString();
                                }
                                else
                                {
                                    writT += ' ';
                                    writT += "P2-";
                                    writT += i.ToString();
                                }
                            }
                            else
                            {
                                if (i < 10)
                                {
                                    writF += ' ';
                                    writF += "P2-0";
                                    writF += i.ToString();
                                }
                                else
                                {
                                    writF += ' ';
                                    writF += "P2-";
                                    writF += i.ToString();
                                }
                            }
                        }
                    }

                    // The second block is sent on the same open port whatever happened to the
                    // first.
                    if (mb.SendFc16(1, 532, 27, sendtemp))
                    {
                        for (int i = 0; i < 27; i++)
                        {
                            writT += ' ';
                            writT += "P2-";
                            // These labels use i + 20 so they match the grid rows, giving P2-20 to
                            // P2-46. No padding is needed because every number is at least 20.
                            writT += (i + 20).ToString();
                        }
                        // 1 is returned only when the second block succeeded and writF is empty.
                        // That also covers a first block that failed but was fully recovered by
                        // its retries.
                        if (writF == "")
                        {
                            mb.Close();
                            return 1;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < 27; i++)
                        {
                            sendOne[0] = sendtemp[i];
                            if (mb.SendFc16(1, (UInt16)(532 + i), 1, sendOne))
                            {
                                writT += ' ';
                                writT += "P2-";
                                writT += (i + 20).ToString();
                            }
                            else
                            {
                                writF += ' ';
                                writF += "P2-";
                                writF += (i + 20).ToString();
                            }
                        }
                        // A failed second block always ends with 2, even if every single-register
                        // write went through.
                        mb.Close();
                        return 2;
                    }
                    // Reached when the second block succeeded but some first-block register
                    // failed. The method posts a status and still returns 2.
                    f = (Main)(this.MdiParent);
                    f.disstatus("P2-->" + szjcqsb + "-->" + mb.modbusStatus);
                    mb.Close();
                    return 2;
                }
                // Open failed, so nothing was written, writT and writF are both empty, and 0 is
                // returned.
                f = (Main)(this.MdiParent);
                f.disstatus("P2-->" + szjcqsb + "-->" + mb.modbusStatus);
                return 0;
            }
            catch
            {
                f = (Main)(this.MdiParent);
                f.disstatus("P2-->" + sjwx);
                mb.Close();
                return 0;
            }
        }
        /// <summary>
        /// Runs the first block of exportP2 alone: rows 0–16 of dgv_P02 go to registers 512 through
        /// 528 in one request. It returns 1 on success and 0 otherwise, with no retry and no change
        /// to writT or writF.
        /// </summary>
        private int exportP02()
        {
            UInt16[] send = new UInt16[17];
            // As in exportP00, these reads run before the try, so a non-numeric cell throws to the
            // caller.
            send[0] = (UInt16)Convert.ToInt32(dgv_P02.Rows[0].Cells[4].Value);
            send[1] = (UInt16)Convert.ToInt32(dgv_P02.Rows[1].Cells[4].Value);
            send[2] = (UInt16)Convert.ToInt32(dgv_P02.Rows[2].Cells[4].Value);
            send[3] = (UInt16)Convert.ToInt32(dgv_P02.Rows[3].Cells[4].Value);
            send[4] = (UInt16)Convert.ToInt32(dgv_P02.Rows[4].Cells[4].Value);
            send[5] = (UInt16)Convert.ToInt32(dgv_P02.Rows[5].Cells[4].Value);
            send[6] = (UInt16)Convert.ToInt32(dgv_P02.Rows[6].Cells[4].Value);
            send[7] = (UInt16)Convert.ToInt32(dgv_P02.Rows[7].Cells[4].Value);
            send[8] = (UInt16)Convert.ToInt32(dgv_P02.Rows[8].Cells[4].Value);
            send[9] = (UInt16)Convert.ToInt32(dgv_P02.Rows[9].Cells[4].Value);
            send[10] = (UInt16)Convert.ToInt32(dgv_P02.Rows[10].Cells[4].Value);
            send[11] = (UInt16)Convert.ToInt32(dgv_P02.Rows[11].Cells[4].Value);
            send[12] = (UInt16)Convert.ToInt32(dgv_P02.Rows[12].Cells[4].Value);
            send[13] = (UInt16)Convert.ToInt32(dgv_P02.Rows[13].Cells[4].Value);
            send[14] = (UInt16)Convert.ToInt32(dgv_P02.Rows[14].Cells[4].Value);
            send[15] = (UInt16)Convert.ToInt32(dgv_P02.Rows[15].Cells[4].Value);
            send[16] = (UInt16)Convert.ToInt32(dgv_P02.Rows[16].Cells[4].Value);
            Main f;
            try
            {
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if (mb.SendFc16(1, 512, 17, send))
                    {
                        mb.Close();
                        return 1;
                    }
                    f = (Main)(this.MdiParent);
                    f.disstatus("P2-->" + szjcqsb + "-->" + mb.modbusStatus);
                    mb.Close();
                    return 0;
                }
                f = (Main)(this.MdiParent);
                f.disstatus("P2-->" + szjcqsb + "-->" + mb.modbusStatus);
                return 0;
            }
            catch
            {
                f = (Main)(this.MdiParent);
                f.disstatus("P2-->" + sjwx);
                return 0;
            }
        }
    }
}
