/*
 * Lets the user change drive parameters in three grids and export a parameter table to an Excel
 * workbook. For the P05, P08 (dataGridView2) and P01 grids, a CellBeginEdit handler saves the
 * cell's old value in cellTempValue and its parsed number in preEditValue. The matching
 * CellEndEdit handler parses the new text and refuses read-only rows and out-of-range values.
 * Otherwise it writes one register over the mb link, reads it back, shows the read-back value and
 * reloads the grid. Begin-edit must run for the same cell before end-edit, because every restore
 * path writes back preEditValue, a field shared by all three grids. The toolbar handler picks a
 * file path, stores it in the local database if none was set, then calls xrwjsj and NSaveE to
 * write dt to that file.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.HSSF.UserModel;
using System.Data.SqlServerCe;
namespace 串口测试
{
    public partial class Parameter :Form
    {
        private void dgv_P05_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Captured for every column, so CellEndEdit can skip any cell whose value did not
            // change.
            cellTempValue = dgv_P05.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            // Only column 3 holds the value sent to the drive, and only rows 0 to 42 map to
            // registers. For any other row preEditValue keeps whatever an earlier edit left in it.
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell currentCell = dgv_P05.CurrentCell;
                if (currentCell.RowIndex >= 43) return;
                try
                {
                    // A dispformat from 128 to 255 (bit 7 set) means the value is shown in hex, so
                    // "1F" parses to 31; otherwise the text is read as a decimal integer.
                    if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                    {
                        // HexNumber takes bare hex digits with no 0x prefix and no sign, so "0x1F"
                        // fails here and the edit is cancelled.
                        preEditValue = int.Parse(currentCell.Value.ToString(), NumberStyles.HexNumber);
                    }
                    else
                    {
                        // NumberStyles.Integer allows surrounding spaces and a leading sign, so "
                        // -12 " parses to -12.
                        preEditValue = int.Parse(currentCell.Value.ToString(), NumberStyles.Integer);
                    }
                }
                catch
                {
                    // If the current text cannot be parsed, there is no value to put back after a
                    // refused edit, so the edit is not started and a status message is shown.
                    e.Cancel = true;
                    // The cast requires this form's MDI parent to be a Main, whose disstatus shows
                    // the message.
                    Main mf = (Main)this.MdiParent;
                    mf.disstatus(ParaName + "-->" + sjwx);
                }
            }
        }

        /// <summary>
        /// Writes a changed column-3 value to the drive at register 0x500 plus an offset taken from
        /// the row, and handles column-4 edits locally. Every refusal and failure puts preEditValue
        /// back in the cell, as hex or decimal according to dispformat.
        /// </summary>
        private void dgv_P05_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // txrw is the register offset for byte-pair rows, jsnr holds their low and high byte,
            // and only Data[0] of the buffer is read or written below.
            int txrw = 0;
            int[] jsnr = new int[2];
            UInt16[] Data = new UInt16[28];
            // An unchanged cell sends nothing and also skips the column-4 step at the end.
            if (object.Equals(cellTempValue, dgv_P05.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            {
                return;
            }
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell currentCell = dgv_P05.CurrentCell;
                if (currentCell.RowIndex >= 43) return;
                // Rows 0 to 9 each hold one whole register at 0x500 + row. Rows 10 to 42 hold
                // single bytes, two rows per register, and go to the else branch.
                if (currentCell.RowIndex <= 9)
                {
                    try
                    {
                        if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                        {
                            writeValue = int.Parse(currentCell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                        {
                            writeValue = int.Parse(currentCell.Value.ToString(), NumberStyles.Integer);
                        }
                        // operation 0 marks a parameter that may not be written. The typed text is
                        // replaced by the pre-edit value before any range check or serial traffic,
                        // and the status shows zdjcq.
                        if (ParaData5[currentCell.RowIndex].operation == 0)
                        {
                            if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            Main mf = (Main)this.MdiParent;
                            mf.disstatus(ParaName + "-->" + zdjcq);
                            return;
                        }
                        // The test uses the parsed number, so on a hex row "FFFF" is 65535 and is
                        // compared as such against minvalue and maxvalue. A refused value never
                        // opens the port.
                        if (writeValue < ParaData5[currentCell.RowIndex].minvalue ||
                           writeValue > ParaData5[currentCell.RowIndex].maxvalue)
                        {
                            Main mf = (Main)this.MdiParent;
                            mf.disstatus(ParaName + "-->" + szzccfw);
                            if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            // Resetting the shared writeValue keeps it equal to what the cell now
                            // shows.
                            writeValue = preEditValue;
                            return;
                        }
                        // The cast keeps the low 16 bits. In C#'s default unchecked context -2
                        // becomes 0xFFFE, and 70000 would become 4464 if the range let it through.
                        Data[0] = (UInt16)writeValue;
                        // Opens ComName at baudrate with 8 data bits, even parity and one stop
                        // bit. The same leading argument 1 is passed to both Send calls below.
                        if (mb.Open(ComName, baudrate, 8, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.One))
                        {
                            // The register address is 0x500 plus the row, so row 7 goes to 0x507.
                            // The read-back is only tried after the write reports success.
                            if (mb.SendFc16(1, (UInt16)(0x500 + currentCell.RowIndex), 1, Data))
                            {
                                // SendFc3 overwrites Data[0] with what the drive now holds, so the
                                // cell shows the stored value, which can differ from the typed
                                // one.
                                if (mb.SendFc3(1, 3, (UInt16)(0x500 + currentCell.RowIndex), 1, ref Data))
                                {
                                    writeValue = Data[0];
                                    // The low seven bits of dispformat choose how the 16-bit word
                                    // is read. With 1 it is signed, so 0xFFFE shows as -2; with 0
                                    // or any other value it stays unsigned and shows as 65534.
                                    if (ParaData5[currentCell.RowIndex].dispformat % 128 == 0)
                                        writeValue = Data[0];
                                    else
                                    {
                                        if (ParaData5[currentCell.RowIndex].dispformat % 128 == 1)
                                            writeValue = (Int16)Data[0];
                                        else
                                            writeValue = (Int32)Data[0];
                                    }
                                    if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                                        currentCell.Value = writeValue.ToString("X");
                                    else
                                        currentCell.Value = writeValue;
                                    Main mf = (Main)this.MdiParent;
                                    mf.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);
                                }
                                else
                                {
                                    // When the read-back fails after a good write, the cell keeps
                                    // the typed text, and the port is still closed and the table
                                    // reloaded below.
                                    Main mf = (Main)this.MdiParent;
                                    mf.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);
                                }
                            }
                            else
                            {
                                // A failed write restores the old value and returns after closing
                                // the port, so no reload happens on this path.
                                if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                                    currentCell.Value = preEditValue.ToString("X");
                                else
                                    currentCell.Value = preEditValue;
                                Main mf = (Main)this.MdiParent;
                                mf.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                                mb.Close();
                                return;
                            }
                        }
                        else
                        {
                            // If the port cannot be opened, the old value is restored and
                            // execution falls through to Close and the reload.
                            if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            Main mf = (Main)this.MdiParent;
                            mf.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                        }
                        // The port is closed and the whole P05 table is reloaded after every
                        // write the drive took, and after a failed open. A refused write returns
                        // above with the pre-edit value.
                        mb.Close();
                        importP05();
                    }
                    catch
                    {
                        // Reached by an unparsable entry and by any exception thrown from the
                        // serial calls or the reload inside the try. The cell gets the pre-edit
                        // value and the status shows sjwx.
                        if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                            currentCell.Value = preEditValue.ToString("X");
                        else
                            currentCell.Value = preEditValue;
                        Main mf = (Main)this.MdiParent;
                        mf.disstatus(ParaName + "-->" + sjwx);
                    }
                }
                else
                {
                    try
                    {
                        // Rows pair up from row 10: an even row is the low byte and the row after
                        // it the high byte of one register. Rows 10 and 11 both give txrw 10
                        // (register 0x50A), rows 12 and 13 give 11, and row 42 gives 26, reading
                        // row 43 as its high byte.
                        if (currentCell.RowIndex % 2 == 0)
                        {
                            txrw = ((currentCell.RowIndex + 10) / 2);
                            // Both cells are read as hex whatever dispformat says. An unparsable
                            // partner cell throws, and the catch below restores the edited cell.
                            jsnr[0] = int.Parse(currentCell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                            jsnr[1] = int.Parse(dgv_P05.Rows[currentCell.RowIndex + 1].Cells[3].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                            // Shift binds tighter than |, so low "34" and high "12" give 0x1234,
                            // which is 4660.
                            writeValue = (jsnr[0] | jsnr[1] << 8);
                        }
                        else
                        {
                            txrw = ((currentCell.RowIndex + 9) / 2);
                            jsnr[0] = int.Parse(dgv_P05.Rows[currentCell.RowIndex - 1].Cells[3].Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                            jsnr[1] = int.Parse(currentCell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                            writeValue = (jsnr[0] | jsnr[1] << 8);
                        }
                        // The assembled word is checked against the limits of the edited row, not
                        // those of the partner row.
                        if (writeValue < ParaData5[currentCell.RowIndex].minvalue ||
                            writeValue > ParaData5[currentCell.RowIndex].maxvalue)
                        {
                            Main mf = (Main)this.MdiParent;
                            mf.disstatus(ParaName + "-->" + szzccfw);
                            if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            writeValue = preEditValue;
                            return;
                        }
                        Data[0] = (UInt16)writeValue;
                        if (mb.Open(ComName, baudrate, 8, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.One))
                        {
                            // The whole word, including the unchanged partner byte, is written to
                            // 0x500 + txrw.
                            if (mb.SendFc16(1, (UInt16)(0x500 + txrw), 1, Data))
                            {
                                if (mb.SendFc3(1, 3, (UInt16)(0x500 + txrw), 1, ref Data))
                                {
                                    writeValue = Data[0];
                                    // Only the edited byte is refreshed from the read-back. With
                                    // 0x1234, an even row shows "34" and an odd row shows "12".
                                    if (currentCell.RowIndex % 2 == 0)
                                    {
                                        currentCell.Value = ((writeValue) & 0xff).ToString("X");
                                    }
                                    else
                                    {
                                        currentCell.Value = ((writeValue >> 8) & 0xff).ToString("X");
                                    }
                                    Main mf = (Main)this.MdiParent;
                                    mf.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);
                                }
                                else
                                {
                                    Main mf = (Main)this.MdiParent;
                                    mf.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);
                                }
                            }
                            else
                            {
                                if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                                    currentCell.Value = preEditValue.ToString("X");
                                else
                                    currentCell.Value = preEditValue;
                                Main mf = (Main)this.MdiParent;
                                mf.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                                mb.Close();
                                return;
                            }
                        }
                        else
                        {
                            if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            Main mf = (Main)this.MdiParent;
                            mf.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                        }
                        // As in the whole-register branch, the port is closed and importP05 runs
                        // after a good write or a failed open.
                        mb.Close();
                        importP05();
                    }
                    catch
                    {
                        if (ParaData5[currentCell.RowIndex].dispformat / 128 == 1)
                            currentCell.Value = preEditValue.ToString("X");
                        else
                            currentCell.Value = preEditValue;
                        Main mf = (Main)this.MdiParent;
                        mf.disstatus(ParaName + "-->" + sjwx);
                    }
                }
            }
            // Column 4 edits send nothing to the drive. cellcolor is called with the grid and its
            // parameter table, then xryhsj with the edited cell.
            if (e.ColumnIndex == 4)
            {
                cellcolor(dgv_P05, ParaData5, 0);
                xryhsj(dgv_P05, dgv_P05.CurrentCell);
            }
        }

        /// <summary>
        /// Same capture as the P05 begin-edit handler, for dataGridView2, which uses the ParaData81
        /// table and rows 0 to 31.
        /// </summary>
        private void dataGridView2_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
         {
            cellTempValue = dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell currentCell = dataGridView2.CurrentCell;
                if (currentCell.RowIndex >= 32) return;
                try
                {
                    if (ParaData81[currentCell.RowIndex].dispformat / 128 == 1)
                    {
                        preEditValue = int.Parse(currentCell.Value.ToString(), NumberStyles.HexNumber);
                    }
                    else
                    {
                        preEditValue = int.Parse(currentCell.Value.ToString(), NumberStyles.Integer);
                    }
                }
                catch
                {
                    e.Cancel = true;
                    Main mf = (Main)this.MdiParent;
                    mf.disstatus(ParaName + "-->" + sjwx);
                }
            }
        }
        /// <summary>
        /// Writes a changed column-3 value of dataGridView2 to register 0x800 + row, so row 31 goes
        /// to 0x81F. It follows the same order of checks, write, read-back and restores as the P05
        /// whole-register branch, and every row up to 31 is a whole register.
        /// </summary>
        private void dataGridView2_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            UInt16[] Data = new UInt16[32];
            if (object.Equals(cellTempValue, dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            {
                return;
            }
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell currentCell = dataGridView2.CurrentCell;
                // Rows 32 and beyond are left as typed, and nothing is sent for them.
                if (currentCell.RowIndex >= 32) return;
                 {
                    try
                    {
                         if (ParaData81[currentCell.RowIndex].dispformat / 128 == 1)
                        {
                            writeValue = int.Parse(currentCell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                        }
                        else
                        {
                            writeValue = int.Parse(currentCell.Value.ToString(), NumberStyles.Integer);
                        }
                        if (ParaData81[currentCell.RowIndex].operation == 0)
                        {
                             if (ParaData81[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            Main mf = (Main)this.MdiParent;
                            // The read-only and range messages here begin with "P8", while the
                            // serial and parse messages use ParaName.
                            mf.disstatus("P8-->" + zdjcq);
                            return;
                        }
                         if (writeValue < ParaData81[currentCell.RowIndex].minvalue ||
                           writeValue > ParaData81[currentCell.RowIndex].maxvalue)
                        {
                            Main mf = (Main)this.MdiParent;
                            mf.disstatus("P8-->" + szzccfw);
                            if (ParaData81[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            writeValue = preEditValue;
                            return;
                        }
                        Data[0] = (UInt16)writeValue;
                        if (mb.Open(ComName, baudrate, 8, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.One))
                        {
                             // Row 5, for example, is written to 0x805 and read back from the same
                             // address.
                             if (mb.SendFc16(1, (UInt16)(0x800 + currentCell.RowIndex), 1, Data))
                            {
                                if (mb.SendFc3(1, 3, (UInt16)(0x800 + currentCell.RowIndex), 1, ref Data))
                                {
                                    writeValue = Data[0];
                                    if (ParaData81[currentCell.RowIndex].dispformat % 128 == 0)
                                        writeValue = Data[0];
                                    else
                                    {
                                        if (ParaData81[currentCell.RowIndex].dispformat % 128 == 1)
                                            writeValue = (Int16)Data[0];
                                        else
                                            writeValue = (Int32)Data[0];
                                    }
                                    if (ParaData81[currentCell.RowIndex].dispformat / 128 == 1)
                                        currentCell.Value = writeValue.ToString("X");
                                    else
                                        currentCell.Value = writeValue;
                                    Main mf = (Main)this.MdiParent;
                                    mf.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);
                                }
                                else
                                {
                                    Main mf = (Main)this.MdiParent;
                                    mf.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);
                                }
                            }
                            else
                            {
                                if (ParaData81[currentCell.RowIndex].dispformat / 128 == 1)
                                    currentCell.Value = preEditValue.ToString("X");
                                else
                                    currentCell.Value = preEditValue;
                                Main mf = (Main)this.MdiParent;
                                mf.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                                mb.Close();
                                return;
                            }
                        }
                        else
                        {
                            if (ParaData81[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            Main mf = (Main)this.MdiParent;
                            mf.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                        }
                        mb.Close();
                        // The P08 grid is reloaded after every write the drive took, so the display
                        // follows the drive.
                        importP081();
                    }
                     catch
                    {
                        if (ParaData81[currentCell.RowIndex].dispformat / 128 == 1)
                            currentCell.Value = preEditValue.ToString("X");
                        else
                            currentCell.Value = preEditValue;
                        Main mf = (Main)this.MdiParent;
                        mf.disstatus(ParaName + "-->" + sjwx);
                    }
                }
            }
            if (e.ColumnIndex == 4)
            {
                 cellcolor(dataGridView2, ParaData81, 0);
                xryhsj(dataGridView2, dataGridView2.CurrentCell);
            }
        }
        /// <summary>
        /// Same capture for dgv_P01, limited to rows 0 to 10 of ParaData1.
        /// </summary>
        private void dgv_P01_CellBeginEdit_1(object sender, DataGridViewCellCancelEventArgs e)
        {
            cellTempValue = dgv_P01.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell currentCell = dgv_P01.CurrentCell;
                if (currentCell.RowIndex >= 11) return;
                try
                {
                    if (ParaData1[currentCell.RowIndex].dispformat / 128 == 1)
                    {
                        preEditValue = int.Parse(currentCell.Value.ToString(), NumberStyles.HexNumber);
                    }
                    else
                    {
                        preEditValue = int.Parse(currentCell.Value.ToString(), NumberStyles.Integer);
                    }
                }
                catch
                {
                    e.Cancel = true;
                    Main mf = (Main)this.MdiParent;
                    mf.disstatus(ParaName + "-->" + sjwx);
                }
            }
        }

        /// <summary>
        /// Writes a changed column-3 value of dgv_P01 to register 0x100 + row (row 10 goes to
        /// 0x10A) and reads it back. It uses the same refusals and restores as the other end-edit
        /// handlers, and after a good write or a failed open the port is closed and importP01 runs.
        /// </summary>
        private void dgv_P01_CellEndEdit_1(object sender, DataGridViewCellEventArgs e)
        {
            UInt16[] Data = new UInt16[16];
            if (object.Equals(cellTempValue, dgv_P01.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
            {
                return;
            }
            if (e.ColumnIndex == 3)
            {
                DataGridViewCell currentCell = dgv_P01.CurrentCell;
                if (currentCell.RowIndex >= 11) return;

                try
                {
                    if (ParaData1[currentCell.RowIndex].dispformat / 128 == 1)
                    {
                        writeValue = int.Parse(currentCell.Value.ToString(), System.Globalization.NumberStyles.HexNumber);
                    }
                    else
                    {
                        writeValue = int.Parse(currentCell.Value.ToString(), NumberStyles.Integer);
                    }
                    if (ParaData1[currentCell.RowIndex].operation == 0)
                    {
                        if (ParaData1[currentCell.RowIndex].dispformat / 128 == 1)
                            currentCell.Value = preEditValue.ToString("X");
                        else
                            currentCell.Value = preEditValue;
                        Main mf = (Main)this.MdiParent;
                        mf.disstatus(ParaName + "-->" + zdjcq);
                        return;
                    }
                    if (writeValue < ParaData1[currentCell.RowIndex].minvalue ||
                      writeValue > ParaData1[currentCell.RowIndex].maxvalue)
                    {
                        Main mf = (Main)this.MdiParent;
                        mf.disstatus(ParaName + "-->" + szzccfw);
                        if (ParaData1[currentCell.RowIndex].dispformat / 128 == 1)
                            currentCell.Value = preEditValue.ToString("X");
                        else
                            currentCell.Value = preEditValue;
                        writeValue = preEditValue;
                        return;
                    }
                    Data[0] = (UInt16)writeValue;
                    if (mb.Open(ComName, baudrate, 8, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.One))
                    {
                        if (mb.SendFc16(1, (UInt16)(0x100 + currentCell.RowIndex), 1, Data))
                        {
                            if (mb.SendFc3(1, 3, (UInt16)(0x100 + currentCell.RowIndex), 1, ref Data))
                            {
                                writeValue = Data[0];
                                // A 1 in the low seven bits shows the word as signed, so 0x8000
                                // reads as -32768.
                                if (ParaData1[currentCell.RowIndex].dispformat % 128 == 0)
                                    writeValue = Data[0];
                                else
                                {
                                    if (ParaData1[currentCell.RowIndex].dispformat % 128 == 1)
                                        writeValue = (Int16)Data[0];
                                    else
                                        writeValue = (Int32)Data[0];
                                }
                                if (ParaData1[currentCell.RowIndex].dispformat / 128 == 1)
                                    currentCell.Value=writeValue.ToString("X");
                                else
                                    currentCell.Value = writeValue;
                                Main mf = (Main)this.MdiParent;
                                mf.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);
                            }
                            else
                            {
                                Main mf = (Main)this.MdiParent;
                                mf.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);
                            }
                        }
                        else
                        {
                            if (ParaData1[currentCell.RowIndex].dispformat / 128 == 1)
                                currentCell.Value = preEditValue.ToString("X");
                            else
                                currentCell.Value = preEditValue;
                            Main mf = (Main)this.MdiParent;
                            mf.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                            // A failed write closes the port and returns here, skipping importP01.
                            mb.Close();
                            return;
                        }
                    }
                    else
                    {
                        if (ParaData1[currentCell.RowIndex].dispformat / 128 == 1)
                            currentCell.Value = preEditValue.ToString("X");
                        else
                            currentCell.Value = preEditValue;
                        Main mf = (Main)this.MdiParent;
                        mf.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                    }
                    mb.Close();
                    // The P01 grid is reloaded after every write the drive took.
                    importP01();
                }
                catch
                {
                    if (ParaData1[currentCell.RowIndex].dispformat / 128 == 1)
                        currentCell.Value = preEditValue.ToString("X");
                    else
                        currentCell.Value = preEditValue;
                    Main mf = (Main)this.MdiParent;
                    mf.disstatus(ParaName + "-->" + sjwx);
                }
            }
            if (e.ColumnIndex == 4)
            {
                cellcolor(dgv_P01, ParaData1, 0);
                xryhsj(dgv_P01, dgv_P01.CurrentCell);
            }
        }
        private void dataGridView1_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Exports the parameter table to an Excel file. Only the COM.sfxl values "CZ" and "AM" do
        /// anything. They differ in the database table that records the file (tbl_all01 or
        /// tbl_all02) and in the error text.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string wz;
            if (COM.sfxl.Equals("CZ"))
            {
                // wenjian[0] holds the full path and wenjian[1] the bare file name. An empty path
                // means none has been chosen, so one is set up on the desktop.
                wz = wenjian[0];
                if (wz == "")
                {
                    String myDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    // The default name ends in ".xls", so NSaveE will build an HSSF workbook for
                    // it.
                    wz = Path.Combine(myDirectory, "myfile.xls");
                    wenjian[0] = wz;
                    wenjian[1] = "myfile.xls";
                    // Index i pairs each address with wenjian[i]. The row whose 地址 is P0-00 gets
                    // the full path and P0-01 gets the file name, both in the 文件名 column.
                    string[] str_dz = { "P0-00", "P0-01" };
                    for (int i = 0; i < 2; i++)
                    {
                        string str_dzz = str_dz[i];
                        string article = "文件名";
                        string articleValue = wenjian[i];
                        // Only the column name is joined into the SQL text, and it is a fixed
                        // literal. The new value and the address go in as parameters.
                        string sql = "update tbl_all01 set " + article + "=@" + article + " where 地址=@地址";
                        // Each update opens conn, runs inside its own transaction and closes conn
                        // again. conn must therefore be closed when this handler starts, since
                        // opening an already open ADO.NET connection throws.
                        conn.Open();
                        SqlCeCommand Command = new SqlCeCommand(sql, conn);
                        Command.Parameters.Clear();
                        Command.Parameters.Add(new SqlCeParameter("@" + article, articleValue));
                        Command.Parameters.Add(new SqlCeParameter("@地址", str_dzz));
                        SqlCeTransaction tran1 = conn.BeginTransaction();
                        Command.Transaction = tran1;
                        Command.ExecuteNonQuery();
                        tran1.Commit();
                        conn.Close();

                    }
                    // The column 4 headers of all nine grids show yhsj followed by the new file
                    // name.
                    dgv_P00.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P01.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P02.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P03.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P04.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P05.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P07.Columns[4].HeaderText = yhsj + wenjian[1];
                    dgv_P08.Columns[4].HeaderText = yhsj + wenjian[1];
                    dataGridView1.Columns[4].HeaderText = yhsj + wenjian[1];
                }
                try
                {
                    
                    // xrwjsj runs before NSaveE. An exception from either one shows a message and
                    // ends the export.
                    xrwjsj();
                    NSaveE(wz);
                }

                catch (Exception ex)
                {

                    // The box has only an OK button, and the handler ends after it closes either
                    // way.
                    if (MessageBox.Show(ex.Message, tishi + ":", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                    {
                        return;
                    }

                }
            }
            else
            {
                // Any sfxl value other than "CZ" or "AM" leaves the handler without saving.
                if (COM.sfxl.Equals("AM"))
                {
                    wz = wenjian[0];
                    if (wz == "")
                    {
                        String myDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                        wz = Path.Combine(myDirectory, "myfile.xls");
                        wenjian[0] = wz;
                        wenjian[1] = "myfile.xls";
                        string[] str_dz = { "P0-00", "P0-01" };
                        for (int i = 0; i < 2; i++)
                        {
                            string str_dzz = str_dz[i];
                            string article = "文件名";
                            string articleValue = wenjian[i];
                            string sql = "update tbl_all02 set " + article + "=@" + article + " where 地址=@地址";
                            conn.Open();
                            SqlCeCommand Command = new SqlCeCommand(sql, conn);
                            Command.Parameters.Clear();
                            Command.Parameters.Add(new SqlCeParameter("@" + article, articleValue));
                            Command.Parameters.Add(new SqlCeParameter("@地址", str_dzz));
                            SqlCeTransaction tran1 = conn.BeginTransaction();
                            Command.Transaction = tran1;
                            Command.ExecuteNonQuery();
                            tran1.Commit();
                            conn.Close();

                        }
                        dgv_P00.Columns[4].HeaderText = yhsj + wenjian[1];
                        dgv_P01.Columns[4].HeaderText = yhsj + wenjian[1];
                        dgv_P02.Columns[4].HeaderText = yhsj + wenjian[1];
                        dgv_P03.Columns[4].HeaderText = yhsj + wenjian[1];
                        dgv_P04.Columns[4].HeaderText = yhsj + wenjian[1];
                        dgv_P05.Columns[4].HeaderText = yhsj + wenjian[1];
                        dgv_P07.Columns[4].HeaderText = yhsj + wenjian[1];
                        dgv_P08.Columns[4].HeaderText = yhsj + wenjian[1];
                        dataGridView1.Columns[4].HeaderText = yhsj + wenjian[1];
                    }
                    try
                    {
                        
                        xrwjsj();
                        NSaveE(wz);
                    }

                    catch (Exception ex)
                    {

                        // The AM error text also appends ljwk after a blank line.
                        if (MessageBox.Show(ex.Message + "\r\n\n" + ljwk, tishi + ":", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                        {
                            return;
                        }

                    }
                }

               
            }
           
            
        }

        /// <summary>
        /// Writes the dt table to an .xls workbook at saveName (.xlsx for an .xlsx name).
        /// </summary>
        private void NSaveE(string saveName)
        {
            // EndsWith with a string argument is case-sensitive, so "file.XLSX" gets an HSSF
            // (.xls) workbook.
            IWorkbook wk = saveName.EndsWith(".xlsx") ? (IWorkbook)new NPOI.XSSF.UserModel.XSSFWorkbook() : new HSSFWorkbook();
            wk.CreateSheet("Sheet1");
            ISheet sheet = wk.GetSheet("Sheet1");
            // The export always reflects dt rather than what a grid shows.
            DataTable data = dt;
            // data取的是一个DataTable 把它放到Excel里面
            if (data == null) return;

            // Reached only when dt is not null; a null dt writes no file and shows no message. An
            // empty table still produces a file holding just the header row.
            int rowCount = data.Rows.Count; //行数 
            int colCount = data.Columns.Count; //列数  

            // Row 0 is the header and rows 1 to rowCount hold the data, so all rows are created up
            // front and fetched with GetRow below.
            for (int i = 0; i < rowCount + 1; i++)
            {
                sheet.CreateRow(i);
            }
            IRow row = sheet.GetRow(0);
            ICell[] cells = new ICell[9];

            // The header text comes from the first nine columns of dataGridView1, whatever dt
            // holds, so dataGridView1 needs at least nine columns.
            for (int j = 0; j < 9; j++)
            {
                cells[j] = row.CreateCell(j);
                cells[j].SetCellValue(dataGridView1.Columns[j].HeaderText);
            }
            for (int i = 0; i < rowCount; i++)
            {
                // Data row i of dt goes to sheet row i + 1. Every value is written as text through
                // ToString, so numbers become strings in the sheet.
                row = sheet.GetRow(i + 1);
                // The last three columns of dt are left out. A 12-column table writes 9 columns,
                // matching the header. cells has 9 slots, so dt may have at most 12 columns.
                for (int j = 0; j < colCount - 3; j++)
                {
                    cells[j] = row.CreateCell(j);
                    cells[j].SetCellValue(data.Rows[i][j].ToString());
                }
            }
            // FileMode.Create replaces an existing file of the same name.
            FileStream file = new FileStream(saveName, FileMode.Create);
            wk.Write(file);
            file.Close();
            // The bcdqz message appears only after the workbook has been written and the stream
            // closed.
            MessageBox.Show(bcdqz, tishi, MessageBoxButtons.OK);
        }
       
      
    }
}
