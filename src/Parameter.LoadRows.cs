/*
 * Fills the Parameter form's parameter arrays from SQL Server Compact tables and mirrors them into
 * grid-bound data sets, then sets up the main grid, the display language and the save and open
 * toolbar actions. Each SetRowsN picks a table by COM.sfxl ("CZ" or "AM") and copies a fixed
 * number of rows into ParaDataN, reading columns by name. It then writes eight fields of each
 * entry back, by position, into the first table of a matching data set. SetRowsall goes the other
 * way: it rebuilds ParaDataAll and wenjian from dt, the table Parameter_Load binds to
 * dataGridView1, reading columns by position, so dt's column order must match both methods. ReadP
 * fills a caller's arrays one address at a time through mb.SendFc3. All of these share conn,
 * COM.sfxl and the form's arrays and data sets.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace 串口测试
{
    public partial class Parameter : Form
    {
        /// <summary>
        /// Loads 47 rows from tbl_P02 (for "CZ") or tbl_P021 (for "AM") into ParaData2, then copies
        /// eight fields per entry into databaseDataSet2's first table. If COM.sfxl is neither
        /// value, no query runs and the second loop copies whatever ParaData2 already holds. The
        /// table must have at least 47 rows, or Rows[j] throws IndexOutOfRangeException. An empty
        /// or non-numeric min, max, permission or data-type cell makes the parse throw
        /// FormatException, which leaves earlier entries updated and later ones as they were.
        /// </summary>
        private void SetRows2()
        {
            int i = 0;
            if (COM.sfxl.Equals("CZ"))
            {
                // Columns are read by name below, so the order of columns in the table does not
                // matter here, unlike in SetRowsall. Fill opens conn if it is closed and returns
                // it to its previous state afterwards.
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P02", conn);
                DataTable dt2 = new DataTable();
                adapter.Fill(dt2);


                // i and j advance together, so entry k always comes from row k: row 0 goes to
                // ParaData2[0] and row 46 to ParaData2[46]. Any rows past 46 are ignored.
                for (int j = 0; j < 47; j++)
                {
                    DataRow dr = dt2.Rows[j];
                    ParaData2[i].defaultvalue = dr["默认值"].ToString();
                    ParaData2[i].currentvalue = dr["当前值"].ToString();
                    ParaData2[i].filevalue = dr["文件数据"].ToString();
                    // The cell is parsed through ToString, so a DBNull cell becomes "" and
                    // int.Parse throws on it.
                    ParaData2[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData2[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData2[i].description = dr["参数说明"].ToString();
                    ParaData2[i].name = dr["名称"].ToString();
                    ParaData2[i].address = dr["地址"].ToString();
                    // Permission and data type are kept only in the array; the copy loop below
                    // writes neither of them to the grid table.
                    ParaData2[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData2[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P021", conn);
                DataTable dt2 = new DataTable();
                adapter.Fill(dt2);


                for (int j = 0; j < 47; j++)
                {
                    DataRow dr = dt2.Rows[j];
                    ParaData2[i].defaultvalue = dr["默认值"].ToString();
                    ParaData2[i].currentvalue = dr["当前值"].ToString();
                    ParaData2[i].filevalue = dr["文件数据"].ToString();
                    ParaData2[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData2[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData2[i].description = dr["参数说明"].ToString();
                    ParaData2[i].name = dr["名称"].ToString();
                    ParaData2[i].address = dr["地址"].ToString();
                    ParaData2[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData2[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }
            // i is reset so the copy-out loop indexes the array from 0 again, and dataset row k
            // receives ParaData2[k]. The number of rows copied is set by databaseDataSet2's row
            // count, not by 47.
            i = 0;
            foreach (DataRow row in databaseDataSet2.Tables[0].Rows)
            {
                // Positions 0 to 7 take name, address, default, current, file value, min, max and
                // description, so the target table's columns must be in that order.
                row[0] = ParaData2[i].name;
                row[1] = ParaData2[i].address;
                row[2] = ParaData2[i].defaultvalue;
                row[3] = ParaData2[i].currentvalue;
                row[4] = ParaData2[i].filevalue;
                row[5] = ParaData2[i].minvalue;
                row[6] = ParaData2[i].maxvalue;
                row[7] = ParaData2[i].description;
                i++;
            }
        }

        /// <summary>
        /// Same pattern as SetRows2 for 13 rows: tbl_P03 for "CZ" or tbl_P031 for "AM" goes into
        /// ParaData3, which is then copied into databaseDataSet3. It has the same row-count and
        /// parse requirements.
        /// </summary>
        private void SetRows3()
        {
            int i = 0;
            if (COM.sfxl.Equals("CZ"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P03", conn);
                DataTable dt3 = new DataTable();
                adapter.Fill(dt3);


                // Fills ParaData3[0] through ParaData3[12] from rows 0 to 12.
                for (int j = 0; j < 13; j++)
                {
                    DataRow dr = dt3.Rows[j];
                    ParaData3[i].defaultvalue = dr["默认值"].ToString();
                    ParaData3[i].currentvalue = dr["当前值"].ToString();
                    ParaData3[i].filevalue = dr["文件数据"].ToString();
                    ParaData3[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData3[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData3[i].description = dr["参数说明"].ToString();
                    ParaData3[i].name = dr["名称"].ToString();
                    ParaData3[i].address = dr["地址"].ToString();
                    ParaData3[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData3[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P031", conn);
                DataTable dt3 = new DataTable();
                adapter.Fill(dt3);


                for (int j = 0; j < 13; j++)
                {
                    DataRow dr = dt3.Rows[j];
                    ParaData3[i].defaultvalue = dr["默认值"].ToString();
                    ParaData3[i].currentvalue = dr["当前值"].ToString();
                    ParaData3[i].filevalue = dr["文件数据"].ToString();
                    ParaData3[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData3[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData3[i].description = dr["参数说明"].ToString();
                    ParaData3[i].name = dr["名称"].ToString();
                    ParaData3[i].address = dr["地址"].ToString();
                    ParaData3[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData3[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }


            // The index restarts at 0, so dataset row k takes ParaData3[k].
            i = 0;
            foreach (DataRow row in databaseDataSet3.Tables[0].Rows)
            {
                row[0] = ParaData3[i].name;
                row[1] = ParaData3[i].address;
                row[2] = ParaData3[i].defaultvalue;
                row[3] = ParaData3[i].currentvalue;
                row[4] = ParaData3[i].filevalue;
                row[5] = ParaData3[i].minvalue;
                row[6] = ParaData3[i].maxvalue;
                row[7] = ParaData3[i].description;
                i++;
            }
        }

        /// <summary>
        /// Same pattern for 11 rows: tbl_P04 for "CZ" or tbl_P041 for "AM" goes into ParaData4,
        /// which is then copied into databaseDataSet4.
        /// </summary>
        private void SetRows4()
        {
            int i = 0;
            if (COM.sfxl.Equals("CZ"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P04", conn);
                DataTable dt4 = new DataTable();
                adapter.Fill(dt4);


                // Only the first 11 rows are read; the table must hold at least that many.
                for (int j = 0; j < 11; j++)
                {
                    DataRow dr = dt4.Rows[j];
                    ParaData4[i].defaultvalue = dr["默认值"].ToString();
                    ParaData4[i].currentvalue = dr["当前值"].ToString();
                    ParaData4[i].filevalue = dr["文件数据"].ToString();
                    ParaData4[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData4[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData4[i].description = dr["参数说明"].ToString();
                    ParaData4[i].name = dr["名称"].ToString();
                    ParaData4[i].address = dr["地址"].ToString();
                    ParaData4[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData4[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P041", conn);
                DataTable dt4 = new DataTable();
                adapter.Fill(dt4);


                for (int j = 0; j < 11; j++)
                {
                    DataRow dr = dt4.Rows[j];
                    ParaData4[i].defaultvalue = dr["默认值"].ToString();
                    ParaData4[i].currentvalue = dr["当前值"].ToString();
                    ParaData4[i].filevalue = dr["文件数据"].ToString();
                    ParaData4[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData4[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData4[i].description = dr["参数说明"].ToString();
                    ParaData4[i].name = dr["名称"].ToString();
                    ParaData4[i].address = dr["地址"].ToString();
                    ParaData4[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData4[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }

            i = 0;
            foreach (DataRow row in databaseDataSet4.Tables[0].Rows)
            {
                row[0] = ParaData4[i].name;
                row[1] = ParaData4[i].address;
                row[2] = ParaData4[i].defaultvalue;
                row[3] = ParaData4[i].currentvalue;
                row[4] = ParaData4[i].filevalue;
                row[5] = ParaData4[i].minvalue;
                row[6] = ParaData4[i].maxvalue;
                row[7] = ParaData4[i].description;
                i++;
            }
        }

        /// <summary>
        /// Same pattern for 44 rows: tbl_P05 for "CZ" or tbl_P051 for "AM" goes into ParaData5,
        /// which is then copied into databaseDataSet5.
        /// </summary>
        private void SetRows5()
        {
            int i = 0;
            if (COM.sfxl.Equals("CZ"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P05", conn);
                DataTable dt5 = new DataTable();
                adapter.Fill(dt5);


                // Fills ParaData5[0] through ParaData5[43].
                for (int j = 0; j < 44; j++)
                {
                    DataRow dr = dt5.Rows[j];
                    ParaData5[i].defaultvalue = dr["默认值"].ToString();
                    ParaData5[i].currentvalue = dr["当前值"].ToString();
                    ParaData5[i].filevalue = dr["文件数据"].ToString();
                    ParaData5[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData5[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData5[i].description = dr["参数说明"].ToString();
                    ParaData5[i].name = dr["名称"].ToString();
                    ParaData5[i].address = dr["地址"].ToString();
                    ParaData5[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData5[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P051", conn);
                DataTable dt5 = new DataTable();
                adapter.Fill(dt5);


                for (int j = 0; j < 44; j++)
                {
                    DataRow dr = dt5.Rows[j];
                    ParaData5[i].defaultvalue = dr["默认值"].ToString();
                    ParaData5[i].currentvalue = dr["当前值"].ToString();
                    ParaData5[i].filevalue = dr["文件数据"].ToString();
                    ParaData5[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData5[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData5[i].description = dr["参数说明"].ToString();
                    ParaData5[i].name = dr["名称"].ToString();
                    ParaData5[i].address = dr["地址"].ToString();
                    ParaData5[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData5[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }


            i = 0;
            foreach (DataRow row in databaseDataSet5.Tables[0].Rows)
            {
                row[0] = ParaData5[i].name;
                row[1] = ParaData5[i].address;
                row[2] = ParaData5[i].defaultvalue;
                row[3] = ParaData5[i].currentvalue;
                row[4] = ParaData5[i].filevalue;
                row[5] = ParaData5[i].minvalue;
                row[6] = ParaData5[i].maxvalue;
                row[7] = ParaData5[i].description;
                i++;
            }
        }

        /// <summary>
        /// Same pattern for 58 rows: tbl_P07 for "CZ" or tbl_P071 for "AM" goes into ParaData7.
        /// Unlike the earlier methods, the numbers do not line up: the array is written into
        /// databaseDataSet6.
        /// </summary>
        private void SetRows7()
        {
            int i = 0;
            if (COM.sfxl.Equals("CZ"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P07", conn);
                DataTable dt6 = new DataTable();
                adapter.Fill(dt6);


                // Fills ParaData7[0] through ParaData7[57]; the table needs at least 58 rows.
                for (int j = 0; j < 58; j++)
                {
                    DataRow dr = dt6.Rows[j];
                    ParaData7[i].defaultvalue = dr["默认值"].ToString();
                    ParaData7[i].currentvalue = dr["当前值"].ToString();
                    ParaData7[i].filevalue = dr["文件数据"].ToString();
                    ParaData7[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData7[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData7[i].description = dr["参数说明"].ToString();
                    ParaData7[i].name = dr["名称"].ToString();
                    ParaData7[i].address = dr["地址"].ToString();
                    ParaData7[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData7[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P071", conn);
                DataTable dt6 = new DataTable();
                adapter.Fill(dt6);


                for (int j = 0; j < 58; j++)
                {
                    DataRow dr = dt6.Rows[j];
                    ParaData7[i].defaultvalue = dr["默认值"].ToString();
                    ParaData7[i].currentvalue = dr["当前值"].ToString();
                    ParaData7[i].filevalue = dr["文件数据"].ToString();
                    ParaData7[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData7[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData7[i].description = dr["参数说明"].ToString();
                    ParaData7[i].name = dr["名称"].ToString();
                    ParaData7[i].address = dr["地址"].ToString();
                    ParaData7[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData7[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }


            i = 0;
            // databaseDataSet6, not a set numbered 7, is the target paired with ParaData7;
            // SetRows8 in turn writes to databaseDataSet7.
            foreach (DataRow row in databaseDataSet6.Tables[0].Rows)
            {
                row[0] = ParaData7[i].name;
                row[1] = ParaData7[i].address;
                row[2] = ParaData7[i].defaultvalue;
                row[3] = ParaData7[i].currentvalue;
                row[4] = ParaData7[i].filevalue;
                row[5] = ParaData7[i].minvalue;
                row[6] = ParaData7[i].maxvalue;
                row[7] = ParaData7[i].description;
                i++;
            }
        }

        /// <summary>
        /// Same pattern for 32 rows: tbl_P08 for "CZ" or tbl_P081 for "AM" goes into ParaData8,
        /// which is then copied into databaseDataSet7.
        /// </summary>
        private void SetRows8()
        {

            int i = 0;
            if (COM.sfxl.Equals("CZ"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P08", conn);
                DataTable dt7 = new DataTable();
                adapter.Fill(dt7);


                // Fills ParaData8[0] through ParaData8[31].
                for (int j = 0; j < 32; j++)
                {
                    DataRow dr = dt7.Rows[j];
                    ParaData8[i].defaultvalue = dr["默认值"].ToString();
                    ParaData8[i].currentvalue = dr["当前值"].ToString();
                    ParaData8[i].filevalue = dr["文件数据"].ToString();
                    ParaData8[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData8[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData8[i].description = dr["参数说明"].ToString();
                    ParaData8[i].name = dr["名称"].ToString();
                    ParaData8[i].address = dr["地址"].ToString();
                    ParaData8[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData8[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P081", conn);
                DataTable dt7 = new DataTable();
                adapter.Fill(dt7);


                for (int j = 0; j < 32; j++)
                {
                    DataRow dr = dt7.Rows[j];
                    ParaData8[i].defaultvalue = dr["默认值"].ToString();
                    ParaData8[i].currentvalue = dr["当前值"].ToString();
                    ParaData8[i].filevalue = dr["文件数据"].ToString();
                    ParaData8[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData8[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData8[i].description = dr["参数说明"].ToString();
                    ParaData8[i].name = dr["名称"].ToString();
                    ParaData8[i].address = dr["地址"].ToString();
                    ParaData8[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData8[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }

            i = 0;
            // databaseDataSet7 is the target paired with ParaData8.
            foreach (DataRow row in databaseDataSet7.Tables[0].Rows)
            {
                row[0] = ParaData8[i].name;
                row[1] = ParaData8[i].address;
                row[2] = ParaData8[i].defaultvalue;
                row[3] = ParaData8[i].currentvalue;
                row[4] = ParaData8[i].filevalue;
                row[5] = ParaData8[i].minvalue;
                row[6] = ParaData8[i].maxvalue;
                row[7] = ParaData8[i].description;
                i++;
            }

        }

        /// <summary>
        /// Reads the same tables and the same 32 rows as SetRows8, but into a separate array,
        /// ParaData81, which is then copied into dataSet8. After both methods run, the two arrays
        /// and data sets hold separate copies that start equal.
        /// </summary>
        private void SetRows81()
        {

            int i = 0;
            if (COM.sfxl.Equals("CZ"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P08", conn);
                DataTable dt8 = new DataTable();
                adapter.Fill(dt8);


                // Fills ParaData81[0] through ParaData81[31].
                for (int j = 0; j < 32; j++)
                {
                    DataRow dr = dt8.Rows[j];
                    ParaData81[i].defaultvalue = dr["默认值"].ToString();
                    ParaData81[i].currentvalue = dr["当前值"].ToString();
                    ParaData81[i].filevalue = dr["文件数据"].ToString();
                    ParaData81[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData81[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData81[i].description = dr["参数说明"].ToString();
                    ParaData81[i].name = dr["名称"].ToString();
                    ParaData81[i].address = dr["地址"].ToString();
                    ParaData81[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData81[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                SqlCeDataAdapter adapter = new SqlCeDataAdapter("select * from tbl_P081", conn);
                DataTable dt8 = new DataTable();
                adapter.Fill(dt8);


                for (int j = 0; j < 32; j++)
                {
                    DataRow dr = dt8.Rows[j];
                    ParaData81[i].defaultvalue = dr["默认值"].ToString();
                    ParaData81[i].currentvalue = dr["当前值"].ToString();
                    ParaData81[i].filevalue = dr["文件数据"].ToString();
                    ParaData81[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData81[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData81[i].description = dr["参数说明"].ToString();
                    ParaData81[i].name = dr["名称"].ToString();
                    ParaData81[i].address = dr["地址"].ToString();
                    ParaData81[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData81[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;

                }
            }

            i = 0;
            // dataSet8 is the target here, not one of the databaseDataSet fields.
            foreach (DataRow row in dataSet8.Tables[0].Rows)
            {
                row[0] = ParaData81[i].name;
                row[1] = ParaData81[i].address;
                row[2] = ParaData81[i].defaultvalue;
                row[3] = ParaData81[i].currentvalue;
                row[4] = ParaData81[i].filevalue;
                row[5] = ParaData81[i].minvalue;
                row[6] = ParaData81[i].maxvalue;
                row[7] = ParaData81[i].description;
                i++;
            }

        }

        /// <summary>
        /// Rebuilds ParaDataAll from every row of dt using column positions rather than names.
        /// Column 7 is skipped here; description is taken from column 8, operation from 9, data
        /// type from 10, and column 11 goes into wenjian. Reordering dt's columns breaks this
        /// mapping.
        /// </summary>
        private void SetRowsall()
        {
            int j = 0;
            // j counts the rows of dt, so ParaDataAll and wenjian must each have at least
            // dt.Rows.Count slots. Entry j of both arrays comes from the same row.
            foreach (DataRow dr in dt.Rows)
            {
                ParaDataAll[j].name = dr[0].ToString();
                ParaDataAll[j].address = dr[1].ToString();
                ParaDataAll[j].defaultvalue = dr[2].ToString();
                ParaDataAll[j].currentvalue = dr[3].ToString();
                ParaDataAll[j].filevalue = dr[4].ToString();
                // Columns 5 and 6 must hold integer text; a blank cell, for example one cleared in
                // the grid, throws FormatException and stops the rebuild part way.
                ParaDataAll[j].minvalue = int.Parse(dr[5].ToString());
                ParaDataAll[j].maxvalue = int.Parse(dr[6].ToString());
                ParaDataAll[j].description = dr[8].ToString();
                // Columns 9 and 10 are parsed as short, so values outside -32768 to 32767 throw
                // OverflowException.
                ParaDataAll[j].operation = short.Parse(dr[9].ToString());
                ParaDataAll[j].dispformat = short.Parse(dr[10].ToString());
                wenjian[j] = dr[11].ToString();
                j++;
            }
        }

        /// <summary>
        /// Binds dt to dataGridView1 and hides columns 9 to 11. It turns off sorting on columns 0
        /// and 2 to 8 and locks columns 0, 1, 2, 5 and 6. It then applies the chosen language to
        /// names, switches and prompts.
        /// </summary>
        private void Parameter_Load(object sender, EventArgs e)
        {
            // The grid's handle is made before binding: a grid that makes it later, when its tab is
            // first shown, binds again and loses the column settings below. Laid out while its tab
            // is hidden, it cannot place its scroll bars, so it is laid out again when shown.
            IntPtr handle = dataGridView1.Handle;
            dataGridView1.VisibleChanged += (s, ev) => dataGridView1.PerformLayout();
            // Binding generates the grid's columns from dt, so the column settings below must come
            // after this line.
            dataGridView1.DataSource = dt;
            // Columns 9, 10 and 11 are the ones SetRowsall reads into operation, dispformat and
            // wenjian. Hiding them removes them from view but keeps them in dt.
            dataGridView1.Columns[9].Visible = false;
            dataGridView1.Columns[10].Visible = false;
            dataGridView1.Columns[11].Visible = false;
            // Column 1 is left out of this list and stays sortable; columns 9 to 11 are hidden
            // anyway.
            dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
            dataGridView1.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;

            // With columns 0, 1, 2, 5 and 6 locked, the user can edit only columns 3, 4, 7 and 8.
            // SetRowsall reads 3, 4 and 8 as current value, file value and description, and skips
            // column 7.
            dataGridView1.Columns[0].ReadOnly = true;
            dataGridView1.Columns[1].ReadOnly = true;
            dataGridView1.Columns[2].ReadOnly = true;
            dataGridView1.Columns[5].ReadOnly = true;
            dataGridView1.Columns[6].ReadOnly = true;


            // This sets the font for dgv_P00's rows, not for dataGridView1.
            dgv_P00.RowsDefaultCellStyle.Font = new Font("宋体", 9);
            // With AutoSize off, the tool strip keeps its set size instead of resizing to fit its
            // items.
            toolStrip1.AutoSize = false;

            // BackgroundWorker.ReportProgress throws InvalidOperationException unless this flag is
            // true, so it is set before any work starts.
            backgroundWorker1.WorkerReportsProgress = true;


            // Any other value, including null, matches neither branch, and the controls keep their
            // current text.
            if (language == "en")
            {
                NameToEnglish();
                SwitchEN();
                PromptEN();
            }
            else if (language == "zh-CN")
            {
                NameToChina();
                SwitchZH();
                PromptZH();
            }
        }



        private void dataGridView1_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
        }


        private void tbtn_save_Click(object sender, EventArgs e)
        {
            // A new Save window is made on each click, with SaveExcelData attached to its
            // ChangeColor event, so the save runs only when that window raises the event.
            Save child = new Save();
            child.ChangeColor += this.SaveExcelData;
            // StartPosition is set before Show, which places the window.
            child.StartPosition = FormStartPosition.CenterScreen;
            // Show is modeless: it returns at once, this handler ends, and the Parameter form
            // stays usable while Save is open.
            child.Show();

        }

        private void tbtn_open_Click(object sender, EventArgs e)
        {
            // Passes the click's sender and event arguments to OpenExcelData unchanged.
            OpenExcelData(sender, e);
        }

        //读取保持寄存器
        private void ReadP(ushort start, ref ushort[] values, ref bool[] val)
        {
            // A one-element buffer reused for every address; after each call, values[i] takes
            // whatever value1[0] then holds.
            ushort[] value1 = new ushort[1];
            // values.Length sets how many addresses are read, and val must be at least as long or
            // IndexOutOfRangeException is thrown part way.
            for (int i = 0; i < values.Length; i++)
            {
                // Calls mb.SendFc3 once per address, with fixed first arguments 1 and 3 and a
                // count of 1. The returned bool goes into val[i], so each index can be checked on
                // its own. The address start + i is cast to ushort and wraps: start 65534 with i =
                // 3 gives 65537, which becomes 1.
                val[i] = mb.SendFc3(1, 3, (ushort)(start + i), 1, ref value1);
                values[i] = value1[0];
            }
        }
    }


}
