/*
 * Moves parameter values between the group grids, the combined table dt and the port.
 * tbtn_export_Click re-reads the selected group into its grid, or every group and then the
 * combined overview. tbtn_import_Click writes the selected group and re-reads it, or starts a
 * BackgroundWorker that writes every group in turn. importPAll copies from the group grids into
 * dt, so it must run after those grids are refreshed. timer1 is switched off for each read or
 * write and back on afterwards; for the background write it stays off until
 * backgroundWorker1_RunWorkerCompleted. Each intp method gathers one group's column 4 on the UI
 * thread, opens mb, sends and closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace 串口测试
{
    public partial class Parameter : Form
    {
        /// <summary>
        /// Rebuilds the combined table from the group grids. Row l of dt takes columns 3 and 4 from
        /// row m of the grid for l's range, and m restarts at 0 at each range's first row. The
        /// ranges are 0–19 dgv_P00, 20–39 dgv_P01, 40–86 dgv_P02, 87–99 dgv_P03, 100–110 dgv_P04,
        /// 111–154 dgv_P05 and 155–186 dataGridView2; for example l = 45 reads dgv_P02 row 5. dt
        /// rows and dataGridView1 rows must be in the same order, and each group grid needs at
        /// least as many rows as its range.
        /// </summary>
        private void importPAll()
        {
            // l counts dt rows from 0, and m is the row inside the current group. Both advance on
            // every row, even past 186, where nothing is copied.
            int l = 0, m = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // The first 20 rows come from dgv_P00, with defaults from ParaData at the same m.
                if (l >= 0 && l < 20)
                {
                    if(l == 0)
                    {
                        m = 0;
                    }

                    // A dispformat whose integer quotient by 128 is 1 (for example 130 / 128 = 1)
                    // marks a default written with a '.', and only the part after the first '.' is
                    // compared. The format flag is read from ParaDataAll at l, but the default
                    // from ParaData at m.
                    if (ParaDataAll[l].dispformat / 128 == 1)
                    {
                        dr[3] = dgv_P00.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P00.Rows[m].Cells[4].Value;

                        // The default needs at least one '.' so that index 1 exists; a default of
                        // "2.15" gives the compared text "15".
                        string[] defaultvalue = ParaData[m].defaultvalue.Split('.');

                        // Column 3 of the overview turns red when the grid's text differs from the
                        // default and black when it matches, so a value set back to its default
                        // loses an earlier red. The cell must not be null for ToString to run.
                        if (dgv_P00.Rows[m].Cells[3].Value.ToString() != defaultvalue[1])
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        // Other formats compare column 3's text with the whole default string, so
                        // "5" and "5.0" count as different.
                        dr[3] = dgv_P00.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P00.Rows[m].Cells[4].Value;

                        if (dgv_P00.Rows[m].Cells[3].Value.ToString() != ParaData[m].defaultvalue)
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }

                else if (l >= 20 && l < 40)
                {
                    // Same copy and compare against dgv_P01 and ParaData1; m restarts at 0 when l
                    // reaches 20.
                    if (l == 20)
                    {
                        m = 0;
                    }

                    if (ParaDataAll[l].dispformat / 128 == 1)
                    {
                        dr[3] = dgv_P01.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P01.Rows[m].Cells[4].Value;

                        string[] defaultvalue = ParaData1[m].defaultvalue.Split('.');

                        if (dgv_P01.Rows[m].Cells[3].Value.ToString() != defaultvalue[1])
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        dr[3] = dgv_P01.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P01.Rows[m].Cells[4].Value;

                        if (dgv_P01.Rows[m].Cells[3].Value.ToString() != ParaData1[m].defaultvalue)
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }

                else if (l >= 40 && l < 87)
                {
                    // dgv_P02 supplies 47 rows here (40 through 86), the largest range.
                    if (l == 40)
                    {
                        m = 0;
                    }

                    if (ParaDataAll[l].dispformat / 128 == 1)
                    {
                        dr[3] = dgv_P02.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P02.Rows[m].Cells[4].Value;

                        string[] defaultvalue = ParaData2[m].defaultvalue.Split('.');

                        if (dgv_P02.Rows[m].Cells[3].Value.ToString() != defaultvalue[1])
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        dr[3] = dgv_P02.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P02.Rows[m].Cells[4].Value;

                        if (dgv_P02.Rows[m].Cells[3].Value.ToString() != ParaData2[m].defaultvalue)
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }

                else if (l >= 87 && l < 100)
                {
                    // dgv_P03 covers 13 rows, 87 through 99; l = 90 reads its row 3.
                    if (l == 87)
                    {
                        m = 0;
                    }

                    if (ParaDataAll[l].dispformat / 128 == 1)
                    {
                        dr[3] = dgv_P03.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P03.Rows[m].Cells[4].Value;

                        string[] defaultvalue = ParaData3[m].defaultvalue.Split('.');

                        if (dgv_P03.Rows[m].Cells[3].Value.ToString() != defaultvalue[1])
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        dr[3] = dgv_P03.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P03.Rows[m].Cells[4].Value;

                        if (dgv_P03.Rows[m].Cells[3].Value.ToString() != ParaData3[m].defaultvalue)
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }

                else if (l >= 100 && l < 111)
                {
                    // dgv_P04 covers 11 rows, 100 through 110.
                    if (l == 100)
                    {
                        m = 0;
                    }

                    if (ParaDataAll[l].dispformat / 128 == 1)
                    {
                        dr[3] = dgv_P04.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P04.Rows[m].Cells[4].Value;

                        string[] defaultvalue = ParaData4[m].defaultvalue.Split('.');

                        if (dgv_P04.Rows[m].Cells[3].Value.ToString() != defaultvalue[1])
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        dr[3] = dgv_P04.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P04.Rows[m].Cells[4].Value;

                        if (dgv_P04.Rows[m].Cells[3].Value.ToString() != ParaData4[m].defaultvalue)
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }

                else if (l >= 111 && l < 155)
                {
                    // dgv_P05 covers 44 rows, 111 through 154.
                    if (l == 111)
                    {
                        m = 0;
                    }

                    if (ParaDataAll[l].dispformat / 128 == 1)
                    {
                        dr[3] = dgv_P05.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P05.Rows[m].Cells[4].Value;

                        string[] defaultvalue = ParaData5[m].defaultvalue.Split('.');

                        if (dgv_P05.Rows[m].Cells[3].Value.ToString() != defaultvalue[1])
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        dr[3] = dgv_P05.Rows[m].Cells[3].Value;
                        dr[4] = dgv_P05.Rows[m].Cells[4].Value;

                        if (dgv_P05.Rows[m].Cells[3].Value.ToString() != ParaData5[m].defaultvalue)
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }

                else if (l >= 155 && l < 187)
                {
                    // The last range reads dataGridView2 with defaults from ParaData81; dt rows
                    // from 187 on are left as they are.
                    if (l == 155)
                    {
                        m = 0;
                    }

                    if (ParaDataAll[l].dispformat / 128 == 1)
                    {
                        dr[3] = dataGridView2.Rows[m].Cells[3].Value;
                        dr[4] = dataGridView2.Rows[m].Cells[4].Value;

                        string[] defaultvalue = ParaData81[m].defaultvalue.Split('.');

                        if (dataGridView2.Rows[m].Cells[3].Value.ToString() != defaultvalue[1])
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        dr[3] = dataGridView2.Rows[m].Cells[3].Value;
                        dr[4] = dataGridView2.Rows[m].Cells[4].Value;

                        if (dataGridView2.Rows[m].Cells[3].Value.ToString() != ParaData81[m].defaultvalue)
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[l].Cells[3].Style.ForeColor = Color.Black;
                        }
                    }
                }
                // Both counters move on every pass, so within a range m equals l minus the range
                // start: l = 120 gives m = 9 in dgv_P05.
                l++;
                m++;
            }
        }
        /// <summary>
        /// Re-reads the group on the selected tab into its grid. The P07 and P08 tabs are read
        /// without switching timer1 off. The overview tab reads the six numbered groups and P081,
        /// rebuilds the overview, and reports in the status bar instead of a dialog.
        /// </summary>
        private void tbtn_export_Click(object sender, EventArgs e)
        {
            if (tbc_Parameter.SelectedTab == tp_P00)
            {
                timer1.Enabled = false;
                importP00();
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P01)
            {
                timer1.Enabled = false;
                importP01();
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P02)
            {
                timer1.Enabled = false;
                importP02();
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P03)
            {
                timer1.Enabled = false;
                importP03();
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P04)
            {
                timer1.Enabled = false;
                importP04();
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_P05)
            {
                timer1.Enabled = false;
                importP05();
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
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_all)
            {
                timer1.Enabled = false;
                // dqt and dqf are cleared so that the status text covers only this run.
                dqt = ""; dqf = "";
                importP00();
                importP01();
                importP02();
                importP03();
                importP04();
                importP05();
                importP081();
                // importPAll comes last because it copies from the group grids that the calls
                // above have just refreshed.
                importPAll();

                // The cast needs this form to be an MDI child of Main.
                Main main = (Main)this.MdiParent;
                // When dqt is empty, only the dqf part with dqsb is shown, and this also happens
                // when both are empty. When only dqf is empty, only dqt with dqcg is shown;
                // otherwise both are joined with a comma.
                if (dqt == "")
                {
                    main.disstatus(dqf + dqsb);
                }
                else if (dqf == "")
                {
                    main.disstatus(dqt + dqcg);
                }
                else
                {
                    main.disstatus(dqf + dqsb + ", " + dqt + dqcg);
                }
                
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the selected group. timer1 goes off first, and on each single-group tab it comes
        /// back on at the end of that branch. A result of 1 re-reads the grid and shows success,
        /// and 0 shows failure without a re-read. Any other value re-reads the grid and shows drcg
        /// with writT and drsb with writF.
        /// </summary>
        private void tbtn_import_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            if (tbc_Parameter.SelectedTab == tp_P00)
            {
                // The P00 writer is exportP0step; for c == 2, for example, the grid is re-read and
                // the two-line dialog is shown.
                int c = exportP0step();
                if (c == 1)
                {
                    importP00();
                    MessageBox.Show(dryhsj + "P00" + chenggong);
                }
                else if (c == 0)
                {
                    MessageBox.Show(dryhsj + "P00" + shibai);
                }
                else
                {
                    importP00();
                    MessageBox.Show(drcg + ": " + writT + "\r\n" + drsb + ": " + writF);
                }
                timer1.Enabled = true;
            }

            else if (tbc_Parameter.SelectedTab == tp_P01)
            {
                int c = exportP01();
                if (c == 1)
                {
                    importP01();
                    MessageBox.Show(dryhsj + "P01" + chenggong);
                }
                else if (c == 0)
                {
                    MessageBox.Show(dryhsj + "P01" + shibai);
                }
                else
                {
                    importP01();
                    MessageBox.Show(drcg + ": " + writT + "\r\n" + drsb + ": " + writF);
                }
                timer1.Enabled = true;
            }

            else if (tbc_Parameter.SelectedTab == tp_P02)
            {
                // P02 is written through exportP2, whose name differs from the exportPxx pattern
                // of the other groups.
                int c = exportP2();
                if (c == 1)
                {
                    importP02();
                    MessageBox.Show(dryhsj + "P02" + chenggong);
                }
                else if (c == 0)
                {
                    MessageBox.Show(dryhsj + "P02" + shibai);
                }
                else
                {
                    importP02();
                    MessageBox.Show(drcg + ": " + writT + "\r\n" + drsb + ": " + writF);
                }
                timer1.Enabled = true;
            }

            else if (tbc_Parameter.SelectedTab == tp_P03)
            {
                int c = exportP03();
                if (c == 1)
                {
                    importP03();
                    MessageBox.Show(dryhsj + "P03" + chenggong);
                }
                else if (c == 0)
                {
                    MessageBox.Show(dryhsj + "P03" + shibai);
                }
                else
                {
                    importP03();
                    MessageBox.Show(drcg + ": " + writT + "\r\n" + drsb + ": " + writF);
                }
                timer1.Enabled = true;
            }

            else if (tbc_Parameter.SelectedTab == tp_P04)
            {
                int c = exportP04();
                if (c == 1)
                {
                    importP04();
                    MessageBox.Show(dryhsj + "P04" + chenggong);
                }
                else if (c == 0)
                {
                    MessageBox.Show(dryhsj + "P04" + shibai);
                }
                else
                {
                    importP04();
                    MessageBox.Show(drcg + ": " + writT + "\r\n" + drsb + ": " + writF);
                }
                timer1.Enabled = true;
            }

            else if (tbc_Parameter.SelectedTab == tp_P05)
            {
                int c = exportP05();
                if (c == 1)
                {
                    importP05();
                    MessageBox.Show(dryhsj + "P05" + chenggong);
                }
                else if (c == 0)
                {
                    MessageBox.Show(dryhsj + "P05" + shibai);
                }
                else
                {
                    importP05();
                    MessageBox.Show(drcg + ": " + writT + "\r\n" + drsb + ": " + writF);
                }
                timer1.Enabled = true;
            }

            else if (tbc_Parameter.SelectedTab == tp_P081)
            {
                // The P081 tab is labelled P08 in its dialogs.
                int c = exportP081();
                if (c == 1)
                {
                    importP081();
                    MessageBox.Show(dryhsj + "P08" + chenggong);
                }
                else if (c == 0)
                {
                    MessageBox.Show(dryhsj + "P08" + shibai);
                }
                else
                {
                    importP081();
                    MessageBox.Show(drcg + ": " + writT + "\r\n" + drsb + ": " + writF);
                }
                timer1.Enabled = true;
            }
            else if (tbc_Parameter.SelectedTab == tp_all)
            {
                // timer1 stays off here. If a background write is already running, StartWriteAll
                // returns at once, and that run's RunWorkerCompleted turns the timer back on.
                StartWriteAll(0);
            }
            else
            {
                // P07 and P08 write nothing, and their poll goes on.
                timer1.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on a worker thread; the grids are only touched through Invoke. Each group is
        /// written in turn, and a failure is recorded in drf without stopping the others, so a
        /// single run can end partly successful. The numbers passed to ReportProgress only set the
        /// progress bar; the text goes to the status bar through ProgressChanged.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The cast gives the worker whose ReportProgress calls feed
            // backgroundWorker1_ProgressChanged.
            System.ComponentModel.BackgroundWorker bgWorker = sender as System.ComponentModel.BackgroundWorker;
            // drt and drf collect the names of the groups that passed and failed, for
            // RunWorkerCompleted to read; clearing them keeps an earlier run's names out.
            drt = "";drf = "";
            bgWorker.ReportProgress(5, dryhsj + " P0 ... ");
            if (intp00())
            {
                drt += "P0 ";
            }
            else
            {
                drf += "P0 ";
                bgWorker.ReportProgress(10, dryhsj + "P0" + shibai);
            }

            bgWorker.ReportProgress(10, dryhsj + " P1 ... ");
            if (intp01())
            {
                drt += "P1 ";
            }
            else
            {
                drf += "P1 ";
                bgWorker.ReportProgress(20, dryhsj + "P1" + shibai);
            }

            bgWorker.ReportProgress(20, dryhsj + " P2 ... ");
            // The single & runs intp021 even when intp02 fails, so both parts are always sent; P2
            // counts as passed only when both return true.
            if (intp02() & intp021())
            {
                drt += "P2 ";
            }
            else
            {
                drf += "P2 ";
                bgWorker.ReportProgress(30, dryhsj + "P2" + shibai);
            }

            bgWorker.ReportProgress(30, dryhsj + " P3 ... ");
            if (intp03())
            {
                drt += "P3 ";
            }
            else
            {
                drf += "P3 ";
                bgWorker.ReportProgress(40, dryhsj + "P3" + shibai);
            }

            bgWorker.ReportProgress(40, dryhsj + " P4 ... ");
            if (intp04())
            {
                drt += "P4 ";
            }
            else
            {
                drf += "P4 ";
                bgWorker.ReportProgress(50, dryhsj + "P4" + shibai);
            }

            bgWorker.ReportProgress(50, dryhsj + " P5 ... ");
            if (intp05())
            {
                drt += "P5 ";
            }
            else
            {
                drf += "P5 ";
                bgWorker.ReportProgress(60, dryhsj + "P5" + shibai);
            }
            
            // P8 is the only group that also reports its success, and it moves the bar from 60 to
            // 80.
            bgWorker.ReportProgress(60, dryhsj + " P8 ... ");
            if (intp08())
            {
                drt += "P8 ";
                bgWorker.ReportProgress(80, dryhsj + "P8" + chenggong);
            }
            else
            {
                drf += "P8 ";
                bgWorker.ReportProgress(80, dryhsj + "P8" + shibai);
            }

            // After every write, all groups are read back and the overview is rebuilt, so the
            // tables show the drive's actual state whether each write succeeded or not. This runs
            // on the UI thread, which owns the grids.
            Invoke((MethodInvoker)delegate
            {
                importP00();
                importP01();
                importP02();
                importP03();
                importP04();
                importP05();
                importP081();
                importPAll();
            });

            // The last report fills the bar and shows drwc in the status bar; the summary dialog
            // comes later from RunWorkerCompleted.
            bgWorker.ReportProgress(100, drwc);
        }
        /// <summary>
        /// flg is not used. While a full write runs, another click starts nothing. The worker is
        /// started before the progress form is shown, and the progress form receives the same
        /// worker so it can follow it.
        /// </summary>
        private void StartWriteAll(int flg)
        {
            if (backgroundWorker1.IsBusy) return;
            // RunWorkerAsync returns at once, and DoWork runs on another thread while this method
            // shows the progress form.
            backgroundWorker1.RunWorkerAsync();
            ProcessForm frm = new ProcessForm(backgroundWorker1);
            frm.Show(this);
        }
        /// <summary>
        /// Runs after DoWork ends. An exception that escaped DoWork shows its message. Otherwise,
        /// unless the run was cancelled, an empty drf means every group passed and an empty drt
        /// means every group failed. A mix lists both, e.g. "P0 P1 " with drcg and "P2 " with drsb.
        /// timer1 is turned back on in every case, including errors and cancellation.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            //如果是工作者线程的错误
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message);
            }
            //进行是否取消的操作
            else if (!e.Cancelled)
            {
                if (drf == "")
                {
                    MessageBox.Show(qbdrcg);
                }
                else if (drt == "")
                {
                    MessageBox.Show(qbdrsb);
                }
                else
                {
                    MessageBox.Show(drt + drcg + ", " + drf  + drsb + "!");
                }
            }
            timer1.Enabled = true;
        }
        /// <summary>
        /// Shows each report's text in the parent's status bar. Every ReportProgress call in DoWork
        /// passes a string, so UserState holds text here; the percentage is not used by this
        /// handler.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            Main main = (Main)this.MdiParent;
            main.disstatus(e.UserState.ToString());
        }
        /// <summary>
        /// Writes P00's 15 values. It waits 10 ms, then copies column 4 of dgv_P00 rows 0–14 into
        /// PNData on the UI thread. It opens mb with the form's port settings and calls SendFc16
        /// with 1, start 0, count 15 and the array, closing mb after the send whatever its result.
        /// It returns true only when both the open and the send succeed.
        /// </summary>
        private bool intp00()
        {
            // The pause runs on the worker thread, so it delays the next open without blocking the
            // UI.
            System.Threading.Thread.Sleep(10);

            ushort[] PNData = new ushort[15];

            // Any exception while the cells are read, or during open or send, is reported as
            // false, and the port is closed.
            try
            {
                // The cells are read on the UI thread, which owns the grids.
                Invoke((MethodInvoker)delegate
                {
                    // The ushort cast keeps only the low 16 bits, so 65536 is sent as 0 and -1 is
                    // sent as 65535. A bad cell makes the parse throw.
                    PNData[0] = (ushort)Convert.ToInt32(dgv_P00.Rows[0].Cells[4].Value);
                    PNData[1] = (ushort)Convert.ToInt32(dgv_P00.Rows[1].Cells[4].Value);
                    PNData[2] = (ushort)Convert.ToInt32(dgv_P00.Rows[2].Cells[4].Value);
                    PNData[3] = (ushort)Convert.ToInt32(dgv_P00.Rows[3].Cells[4].Value);
                    // Rows 4 and 6 are parsed as hexadecimal, so the text "1A" sends 26 and "FFFF"
                    // sends 65535. The other rows go through Convert.ToInt32, which reads text as
                    // decimal.
                    PNData[4] = (ushort)Int32.Parse((dgv_P00.Rows[4].Cells[4].Value).ToString(), System.Globalization.NumberStyles.HexNumber);
                    PNData[5] = (ushort)Convert.ToInt32(dgv_P00.Rows[5].Cells[4].Value);
                    PNData[6] = (ushort)Int32.Parse((dgv_P00.Rows[6].Cells[4].Value).ToString(), System.Globalization.NumberStyles.HexNumber);
                    PNData[7] = (ushort)Convert.ToInt32(dgv_P00.Rows[7].Cells[4].Value);
                    PNData[8] = (ushort)Convert.ToInt32(dgv_P00.Rows[8].Cells[4].Value);
                    PNData[9] = (ushort)Convert.ToInt32(dgv_P00.Rows[9].Cells[4].Value);
                    PNData[10] = (ushort)Convert.ToInt32(dgv_P00.Rows[10].Cells[4].Value);
                    PNData[11] = (ushort)Convert.ToInt32(dgv_P00.Rows[11].Cells[4].Value);
                    PNData[12] = (ushort)Convert.ToInt32(dgv_P00.Rows[12].Cells[4].Value);
                    PNData[13] = (ushort)Convert.ToInt32(dgv_P00.Rows[13].Cells[4].Value);
                    PNData[14] = (ushort)Convert.ToInt32(dgv_P00.Rows[14].Cells[4].Value);
                });
                // Invoke waits for the UI thread to run the delegate, so PNData is complete before
                // the port is opened.
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if (mb.SendFc16(1, 0, 15, PNData))
                    {
                        mb.Close();
                        return true;
                    }
                    else
                    {
                        mb.Close();
                        return false;
                    }
                }
                else
                {
                    // A failed Open returns false without a Close call on this path.
                    return false;
                }
            }
            catch
            {
                mb.Close();
                return false;
            }
        }
        /// <summary>
        /// Same sequence as intp00 for dgv_P01 rows 0–10, all read as decimal and sent with start
        /// 256 and count 11. The group starts so far are 256 apart: 0, 256 and 512.
        /// </summary>
        private bool intp01()
        {
            System.Threading.Thread.Sleep(10);

            // The 11 slots match both the rows read from dgv_P01 and the count passed to SendFc16.
            ushort[] PNData = new ushort[11];

            try
            {
                Invoke((MethodInvoker)delegate
                {
                    PNData[0] = (ushort)Convert.ToInt32(dgv_P01.Rows[0].Cells[4].Value);
                    PNData[1] = (ushort)Convert.ToInt32(dgv_P01.Rows[1].Cells[4].Value);
                    PNData[2] = (ushort)Convert.ToInt32(dgv_P01.Rows[2].Cells[4].Value);
                    PNData[3] = (ushort)Convert.ToInt32(dgv_P01.Rows[3].Cells[4].Value);
                    PNData[4] = (ushort)Convert.ToInt32(dgv_P01.Rows[4].Cells[4].Value);
                    PNData[5] = (ushort)Convert.ToInt32(dgv_P01.Rows[5].Cells[4].Value);
                    PNData[6] = (ushort)Convert.ToInt32(dgv_P01.Rows[6].Cells[4].Value);
                    PNData[7] = (ushort)Convert.ToInt32(dgv_P01.Rows[7].Cells[4].Value);
                    PNData[8] = (ushort)Convert.ToInt32(dgv_P01.Rows[8].Cells[4].Value);
                    PNData[9] = (ushort)Convert.ToInt32(dgv_P01.Rows[9].Cells[4].Value);
                    PNData[10] = (ushort)Convert.ToInt32(dgv_P01.Rows[10].Cells[4].Value);
                });
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    if (mb.SendFc16(1, 256, 11, PNData))
                    {
                        mb.Close();
                        return true;
                    }
                    else
                    {
                        mb.Close();
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                // Close runs on the exception path as well, since the throw can come after Open
                // has succeeded.
                mb.Close();
                return false;
            }
        }
        /// <summary>
        /// Writes column 4 of dgv_P02 rows 0–16 with start 512 and count 17. DoWork pairs it with
        /// intp021 and counts P2 as passed only when both succeed.
        /// </summary>
        private bool intp02()
        { 
            System.Threading.Thread.Sleep(10);

            // Only 17 of dgv_P02's rows are sent here, though importPAll maps 47 rows (40–86) to
            // this grid.
            ushort[] PNData = new ushort[17];

            try
            {
                Invoke((MethodInvoker)delegate
                {
                    PNData[0] = (ushort)Convert.ToInt32(dgv_P02.Rows[0].Cells[4].Value);
                    PNData[1] = (ushort)Convert.ToInt32(dgv_P02.Rows[1].Cells[4].Value);
                    PNData[2] = (ushort)Convert.ToInt32(dgv_P02.Rows[2].Cells[4].Value);
                    PNData[3] = (ushort)Convert.ToInt32(dgv_P02.Rows[3].Cells[4].Value);
                    PNData[4] = (ushort)Convert.ToInt32(dgv_P02.Rows[4].Cells[4].Value);
                    PNData[5] = (ushort)Convert.ToInt32(dgv_P02.Rows[5].Cells[4].Value);
                    PNData[6] = (ushort)Convert.ToInt32(dgv_P02.Rows[6].Cells[4].Value);
                    PNData[7] = (ushort)Convert.ToInt32(dgv_P02.Rows[7].Cells[4].Value);
                    PNData[8] = (ushort)Convert.ToInt32(dgv_P02.Rows[8].Cells[4].Value);
                    PNData[9] = (ushort)Convert.ToInt32(dgv_P02.Rows[9].Cells[4].Value);
                    PNData[10] = (ushort)Convert.ToInt32(dgv_P02.Rows[10].Cells[4].Value);
                    PNData[11] = (ushort)Convert.ToInt32(dgv_P02.Rows[11].Cells[4].Value);
                    PNData[12] = (ushort)Convert.ToInt32(dgv_P02.Rows[12].Cells[4].Value);
                    PNData[13] = (ushort)Convert.ToInt32(dgv_P02.Rows[13].Cells[4].Value);
                    PNData[14] = (ushort)Convert.ToInt32(dgv_P02.Rows[14].Cells[4].Value);
                    PNData[15] = (ushort)Convert.ToInt32(dgv_P02.Rows[15].Cells[4].Value);
                    PNData[16] = (ushort)Convert.ToInt32(dgv_P02.Rows[16].Cells[4].Value);
                });
                if (mb.Open(ComName, baudrate, dataBits, paritys, stopbits))
                {
                    // As in the other groups, SendFc16 gets the start, then a count equal to
                    // PNData's length, and mb is closed on both of its outcomes.
                    if (mb.SendFc16(1, 512, 17, PNData))
                    {
                        mb.Close();
                        return true;
                    }
                    else
                    {
                        mb.Close();
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                mb.Close();
                return false;
            }
        }
    }
}
