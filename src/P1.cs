/*
 * Shows one block of device parameters in a grid and keeps it in step with the device over a
 * serial Modbus link. The constructor loads the rows for one parameter group from a local SQL
 * Server Compact database into dt, and Load renames the rows and copies them into the ParaData
 * array. Activation opens the port and reads the whole register block into ParaData and column 3
 * of dt, and an optional timer repeats that read. Deactivation stops the timer and closes the
 * port. An edit to column 3 is checked against ParaData and written to the device, then read back.
 * Status text goes to the Main MDI parent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace 串口测试
{
    /// <summary>
    /// Each handler here casts MdiParent to Main, so the form must be shown as an MDI child of a
    /// Main form, or the status calls fail.
    /// </summary>
    public class P1 : Form
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private DataSet6 dataSet61;
        private 串口测试.DataSet6TableAdapters.tbl_P06TableAdapter tbl_P06TableAdapter;
        /// <summary>
        /// The seven grid columns are indexes 0 to 6: name, address, default, current, minimum,
        /// maximum and description, bound by DataPropertyName. With AutoGenerateColumns off, the
        /// table's operation and format columns never appear in the grid.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn;

        public int FormFlag;
        /// <summary>
        /// Selects the database table in the constructor and the row-name set in langCE: "XT",
        /// "DJ", or anything else for the P6 group.
        /// </summary>
        private string ParaName;
        private string ComName;
        private int baudrate;
        /// <summary>
        /// Row k of dt and entry k of ParaData stand for register StartAddress + k; ReadLength is
        /// how many registers each block read asks for.
        /// </summary>
        private ushort StartAddress;
        private ushort ReadLength;
        /// <summary>
        /// When false, timer1 is never enabled, so values are read only once per activation.
        /// </summary>
        private bool needupdata;
        private System.ComponentModel.IContainer components = null;

       

        /// <summary>
        /// Counts successful timer reads since the form was created and is shown in the status text
        /// as a progress number.
        /// </summary>
        uint timecount = 0;
        /// <summary>
        /// Consecutive failed timer reads. It is reset only by a successful read in timer1_Tick;
        /// once it reaches 10 that handler stops sending reads.
        /// </summary>
        int ErrComTimes = 0;
        /// <summary>
        /// Disposes the designer's component container, which owns timer1 and bindingSource1.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: it builds the grid, its columns and the binding to dataSet61, and wires
        /// the grid edit events, the timer tick and the Activated, Deactivate and Load events. The
        /// constructor later replaces the grid's data source with dt.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(P1));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.名称DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.地址DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.默认值DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.当前值DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.最小值DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.最大值DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.参数说明DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet61 = new DataSet6();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tbl_P06TableAdapter = new 串口测试.DataSet6TableAdapters.tbl_P06TableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet61)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn,
            this.地址DataGridViewTextBoxColumn,
            this.默认值DataGridViewTextBoxColumn,
            this.当前值DataGridViewTextBoxColumn,
            this.最小值DataGridViewTextBoxColumn,
            this.最大值DataGridViewTextBoxColumn,
            this.参数说明DataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.bindingSource1;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // 名称DataGridViewTextBoxColumn
            // 
            this.名称DataGridViewTextBoxColumn.DataPropertyName = "名称";
            resources.ApplyResources(this.名称DataGridViewTextBoxColumn, "名称DataGridViewTextBoxColumn");
            this.名称DataGridViewTextBoxColumn.Name = "名称DataGridViewTextBoxColumn";
            // 
            // 地址DataGridViewTextBoxColumn
            // 
            this.地址DataGridViewTextBoxColumn.DataPropertyName = "地址";
            resources.ApplyResources(this.地址DataGridViewTextBoxColumn, "地址DataGridViewTextBoxColumn");
            this.地址DataGridViewTextBoxColumn.Name = "地址DataGridViewTextBoxColumn";
            // 
            // 默认值DataGridViewTextBoxColumn
            // 
            this.默认值DataGridViewTextBoxColumn.DataPropertyName = "默认值";
            resources.ApplyResources(this.默认值DataGridViewTextBoxColumn, "默认值DataGridViewTextBoxColumn");
            this.默认值DataGridViewTextBoxColumn.Name = "默认值DataGridViewTextBoxColumn";
            // 
            // 当前值DataGridViewTextBoxColumn
            // 
            this.当前值DataGridViewTextBoxColumn.DataPropertyName = "当前值";
            resources.ApplyResources(this.当前值DataGridViewTextBoxColumn, "当前值DataGridViewTextBoxColumn");
            this.当前值DataGridViewTextBoxColumn.Name = "当前值DataGridViewTextBoxColumn";
            // 
            // 最小值DataGridViewTextBoxColumn
            // 
            this.最小值DataGridViewTextBoxColumn.DataPropertyName = "最小值";
            resources.ApplyResources(this.最小值DataGridViewTextBoxColumn, "最小值DataGridViewTextBoxColumn");
            this.最小值DataGridViewTextBoxColumn.Name = "最小值DataGridViewTextBoxColumn";
            // 
            // 最大值DataGridViewTextBoxColumn
            // 
            this.最大值DataGridViewTextBoxColumn.DataPropertyName = "最大值";
            resources.ApplyResources(this.最大值DataGridViewTextBoxColumn, "最大值DataGridViewTextBoxColumn");
            this.最大值DataGridViewTextBoxColumn.Name = "最大值DataGridViewTextBoxColumn";
            // 
            // 参数说明DataGridViewTextBoxColumn
            // 
            this.参数说明DataGridViewTextBoxColumn.DataPropertyName = "参数说明";
            resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn, "参数说明DataGridViewTextBoxColumn");
            this.参数说明DataGridViewTextBoxColumn.Name = "参数说明DataGridViewTextBoxColumn";
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "tbl_P06";
            this.bindingSource1.DataSource = this.dataSet61;
            // 
            // dataSet61
            // 
            this.dataSet61.DataSetName = "DataSet6";
            this.dataSet61.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tbl_P06TableAdapter
            // 
            this.tbl_P06TableAdapter.ClearBeforeFill = true;
            // 
            // P1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "P1";
            this.Activated += new System.EventHandler(this.P1_Activated);
            this.Deactivate += new System.EventHandler(this.P1_Deactivate);
            this.Load += new System.EventHandler(this.P1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet61)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fixed at 100 entries and indexed by table row and register offset, so the table's row
        /// count and ReadLength must both stay at or below 100.
        /// </summary>
        Pdata[] ParaData = new Pdata[100];
        /// <summary>
        /// In-memory copy of one table row, with the numeric columns parsed to int so that range
        /// checks and display formatting need no re-parsing.
        /// </summary>
        public struct Pdata
        {

            public int defaultvalue;

            public int currentvalue;

            public int minvalue;

            public int maxvalue;

            /// <summary>
            /// Zero marks the parameter as read-only: CellEndEdit then restores the old value and
            /// sends no write.
            /// </summary>
            public int operation;

            /// <summary>
            /// Parsed as hex. Values from 128 to 255 select the "n." plus hex display. The
            /// remainder mod 128 picks the conversion: 1 means signed 16-bit and anything else
            /// means unsigned. For example, 0x81 gives "n." display with a signed value, and 0x01
            /// gives a signed decimal.
            /// </summary>
            public int dispformat;

            public string description;

            public string address;

            public string name;

        }
        /// <summary>
        /// A single link object is shared by Activated, Deactivate, the timer and the edit handler.
        /// It is opened on activation and closed on deactivation.
        /// </summary>
        modbus mb = new modbus();

        System.Data.SqlServerCe.SqlCeDataAdapter sda = new System.Data.SqlServerCe.SqlCeDataAdapter();
        /// <summary>
        /// Holds the rows of the selected parameter table. The grid shows it, langCE renames its
        /// rows, and the reads write column 3.
        /// </summary>
        DataTable dt = new DataTable();
        /// <summary>
        /// Points at Database.sdf in the application's data directory. The adapter's Fill opens and
        /// closes this connection itself.
        /// </summary>
        System.Data.SqlServerCe.SqlCeConnection conn = new System.Data.SqlServerCe.SqlCeConnection(
    @"Data Source=|DataDirectory|\Database.sdf");
        /// <summary>
        /// Status message texts that are joined into the MDI parent's status line. langCE
        /// overwrites them with the chosen language.
        /// </summary>
        string ckczxx = "serial operation information";
        string zdjcq = "此为只读存储器，不能写入";
        string szzccfw = "设置值超出范围";
        string szjcqcg = "设置寄存器成功";
        string dqjcqsb = "读取寄存器失败";
        string szjcqsb = "设置寄存器失败";
        string sjwx = "数据无效";
        string sbcs = "更新数据失败-->失败次数：";
        string gxsjsb = "更新数据失败";
        string sjgxz = "数据更新中";

        /// <summary>
        /// Description texts for particular rows of the P6 and DJ tables. langCE writes them into
        /// column 6 of fixed rows.
        /// </summary>
        string p601 = "0：不进行数据采集 1：连续数据采集 2：单次数据采集";
        string p602 = "0：数据采集暂停 1：数据采集开始";
        string p609 = "1：Speed 2：Torque 4：正在计算";
        string pf06 = "0：正转时加计数   1：正转时减计数";

        /// <summary>
        /// Row-name sets sized to the row counts of the P6, XT and DJ tables. langCE copies them
        /// into dt by row position.
        /// </summary>
        string[] NameP6 = new string[32];
        string[] NamePE = new string[29];
        string[] NamePF = new string[21];
        /// <summary>
        /// Sets the status texts and then renames the rows of dt for the current ParaName. It reads
        /// dt, so it must run after the constructor has filled the table. P1_Load and lang call it.
        /// </summary>
        void langCE()
        {

            string s = 串口测试.Properties.Settings.Default.DefaultLanguage;

            //语言初始化
            s = "en";
            // Because s was just set to "en", this branch is the one taken whatever the saved
            // setting holds.
            if (s == "en")
            {
                ckczxx = "serial operation information";
                zdjcq = "This is a read-only memory and cannot be written";
                szzccfw = "Set value out of range";
                szjcqcg = "Set register success";
                dqjcqsb = "Read register failed";
                szjcqsb = "Set register failed";
                sjwx = "data is invalid";
                sbcs = "Update data failed --> Failures:";
                gxsjsb = "Update data failed";
                sjgxz = "data update";


            }
            else if (s == "zh-CN")
            {
                ckczxx = "串口操作信息";
                zdjcq = "此为只读存储器，不能写入";
                szzccfw = "设置值超出范围";
                szjcqcg = "设置寄存器成功";
                dqjcqsb = "读取寄存器失败";
                szjcqsb = "设置寄存器失败";
                sjwx = "数据无效";
                sbcs = "更新数据失败-->失败次数：";
                gxsjsb = "更新数据失败";
                sjgxz = "数据更新中";
            }
            // Only these three groups get names. A table for any other ParaName keeps its database
            // names.
            if (ParaName == "P6")
            {
                if (s == "en")
                {
                    NameP6[0] = "Reserved";
                    NameP6[1] = "Data Collection Method";
                    NameP6[2] = "Data Acquisition Startup";
                    NameP6[3] = "sampling interval";
                    NameP6[4] = "Sampling ID 01";
                    NameP6[5] = "Sampling ID 23";
                    NameP6[6] = "Sampling ID 45";
                    NameP6[7] = "Sampling ID 67";
                    NameP6[8] = "JOG direction";
                    NameP6[9] = "External AD Offset";

                    NameP6[10] = "idKp";
                    NameP6[11] = "idKi";
                    NameP6[12] = "id given value";


                    NameP6[13] = "idKd";
                    NameP6[14] = "id coupling coefficient";
                    NameP6[15] = "iq coupling coefficient";
                    NameP6[16] = "iqKp";
                    NameP6[17] = "iqKi";
                    NameP6[18] = "iq given value";
                    NameP6[19] = "iqKd";
                    NameP6[20] = "Speed \u200B\u200BInput Offset";
                    NameP6[21] = "Torque input offset";
                    NameP6[22] = "Ia offset";
                    NameP6[23] = "Ib offset";
                    NameP6[24] = "current password level";
                    NameP6[25] = "Password 0";
                    NameP6[26] = "Password 1";
                    NameP6[27] = "Password 2";
                    NameP6[28] = "Password 3";
                    NameP6[29] = "Password Settings";
                    NameP6[30] = "Restore factory value";
                    NameP6[31] = "Reserved";


                    // Rows are renamed in order, so dt must have no more than 32 rows here, or
                    // NameP6[i] goes past the end of the array.
                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr[0] = NameP6[i];
                        i++;
                    }

                    p601 = "0: does not perform data acquisition  1: continuous data acquisition  2: single data acquisition";
                    p602 = "0: data acquisition pause 1: data acquisition start";
                    p609 = "1: Speed 2: Torque 4: Calculating";
                    // Rows 1, 2 and 9 are addressed by position, so the P6 table must keep its
                    // database order and have at least 10 rows.
                    dt.Rows[1][6] = p601;
                    dt.Rows[2][6] = p602;
                    dt.Rows[9][6] = p609;
                    
                }
                else if (s == "zh-CN")
                {
                    NameP6[0] = "保留";
                    NameP6[1] = "数据采集方式";
                    NameP6[2] = "数据采集启动";
                    NameP6[3] = "采样间隔";
                    NameP6[4] = "采样标识01";
                    NameP6[5] = "采样标识23";
                    NameP6[6] = "采样标识45";
                    NameP6[7] = "采样标识67";
                    NameP6[8] = "JOG方向";
                    NameP6[9] = "外部AD偏移";

                    NameP6[10] = "idKp";
                    NameP6[11] = "idKi";
                    NameP6[12] = "id给定值";


                    NameP6[13] = "idKd";
                    NameP6[14] = "id耦合系数";
                    NameP6[15] = "iq耦合系数";
                    NameP6[16] = "iqKp";
                    NameP6[17] = "iqKi";
                    NameP6[18] = "iq给定值";
                    NameP6[19] = "iqKd";
                    NameP6[20] = "速度输入偏移";
                    NameP6[21] = "转矩输入偏移";
                    NameP6[22] = "Ia偏移";
                    NameP6[23] = "Ib偏移";
                    NameP6[24] = "当前密码级别";
                    NameP6[25] = "密码0";
                    NameP6[26] = "密码1";
                    NameP6[27] = "密码2";
                    NameP6[28] = "密码3";
                    NameP6[29] = "密码设置";
                    NameP6[30] = "恢复出厂值";
                    NameP6[31] = "保留";


                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr[0] = NameP6[i];
                        i++;
                    }
                    p601 = "0：不进行数据采集 1：连续数据采集 2：单次数据采集";
                    p602 = "0：数据采集暂停 1：数据采集开始";
                    p609 = "1：Speed 2：Torque 4：正在计算";
                    dt.Rows[1][6] = p601;
                    dt.Rows[2][6] = p602;
                    dt.Rows[9][6] = p609;
                   
                }


            }
            else if (ParaName == "DJ")
            {
                // Same row-by-row renaming for the DJ table, which must have no more than 21 rows.
                if (s == "en")
                {
                    NamePF[0] = "Motor model index value";
                    NamePF[1] = "Motor pole number";
                    NamePF[2] = "Motor rated speed";
                    NamePF[3] = "Maximum motor speed";
                    NamePF[4] = "number of encoder lines";
                    NamePF[5] = "maximum torque (current)";
                    NamePF[6] = "Encoder Direction";
                    NamePF[7] = "maximum torque (current)";
                    NamePF[8] = "Encoder Correction Angle";
                    NamePF[9] = "rated torque (0.01Nm)";
                    NamePF[10] = "Spd Kp";
                    NamePF[11] = "Spd Ki";
                    NamePF[12] = "Pos Kp";
                    NamePF[13] = "Pos Kff";
                    NamePF[14] = "Id Kp";
                    NamePF[15] = "Id Ki";
                    NamePF[16] = "Id Kd";
                    NamePF[17] = "Iq Kp";
                    NamePF[18] = "Iq Ki";
                    NamePF[19] = "Iq Kd";
                    NamePF[20] = "Rotor inertia (10-6th power)";

                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr[0] = NamePF[i];
                        i++;
                    }

                    pf06 = "0: increase count when forward rotation 1: count down when forward rotation";
                    // Row 6 receives the counting-direction text, so the DJ table needs at least
                    // seven rows in database order.
                    dt.Rows[6][6] = pf06;
                }
                else if (s == "zh-CN")
                {
                    NamePF[0] = "电机型号索引值";
                    NamePF[1] = "电机极数";
                    NamePF[2] = "电机额定转速";
                    NamePF[3] = "电机最大转速";
                    NamePF[4] = "编码器线数";
                    NamePF[5] = "最大转矩（电流）";
                    NamePF[6] = "编码器方向";
                    NamePF[7] = "最大转矩（电流）";
                    NamePF[8] = "编码器校正角";
                    NamePF[9] = "额定转矩（0.01Nm）";
                    NamePF[10] = "Spd  Kp";
                    NamePF[11] = "Spd  Ki";
                    NamePF[12] = "Pos  Kp";
                    NamePF[13] = "Pos  Kff";
                    NamePF[14] = "Id  Kp";
                    NamePF[15] = "Id  Ki";
                    NamePF[16] = "Id  Kd";
                    NamePF[17] = "Iq  Kp";
                    NamePF[18] = "Iq  Ki";
                    NamePF[19] = "Iq  Kd";
                    NamePF[20] = "转子惯量（10-6次方）";
                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr[0] = NamePF[i];
                        i++;
                    }

                    pf06 = "0：正转时加计数   1：正转时减计数";
                    dt.Rows[6][6] = pf06;
                }


            }
            else if (ParaName == "XT")
            {
                // XT names cover 29 rows. No description rows are changed for this group.
                if (s == "en")
                {
                    NamePE[0] = "Driver Series Index";
                    NamePE[1] = "Drive Model Index";
                    NamePE[2] = "Production Date: Year";
                    NamePE[3] = "Production Date: Month";
                    NamePE[4] = "Software Version";
                    NamePE[5] = "Hardware version";
                    NamePE[6] = "Highest compatible hardware version";
                    NamePE[7] = "Minimum compatible hardware version";
                    NamePE[8] = "CPU type";
                    NamePE[9] = "P0 array length";
                    NamePE[10] = "P1 array length";
                    NamePE[11] = "P2 array length";
                    NamePE[12] = "P3 array length";
                    NamePE[13] = "P4 array length";
                    NamePE[14] = "P5 array length";
                    NamePE[15] = "P6 array length";
                    NamePE[16] = "P7 array length";
                    NamePE[17] = "P8 array length";
                    NamePE[18] = "P9 array length";
                    NamePE[19] = "PA array length";
                    NamePE[20] = "PB array length";
                    NamePE[21] = "PC array length";
                    NamePE[22] = "PD array length";
                    NamePE[23] = "PE array length";
                    NamePE[24] = "PF array length";
                    NamePE[25] = "Number of input terminals";
                    NamePE[26] = "number of input signals";
                    NamePE[27] = "Number of output terminals";
                    NamePE[28] = "number of output signals";

                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr[0] = NamePE[i];
                        i++;
                    }
                }
                else if (s == "zh-CN")
                {
                    NamePE[0] = "驱动器系列索引";
                    NamePE[1] = "驱动器型号索引";
                    NamePE[2] = "生产日期：  年";
                    NamePE[3] = "生产日期：  月";
                    NamePE[4] = "软件版本";
                    NamePE[5] = "硬件版本";
                    NamePE[6] = "最高兼容硬件版本";
                    NamePE[7] = "最低兼容硬件版本";
                    NamePE[8] = "CPU类型";
                    NamePE[9] = "P0数组长度";
                    NamePE[10] = "P1数组长度";
                    NamePE[11] = "P2数组长度";
                    NamePE[12] = "P3数组长度";
                    NamePE[13] = "P4数组长度";
                    NamePE[14] = "P5数组长度";
                    NamePE[15] = "P6数组长度";
                    NamePE[16] = "P7数组长度";
                    NamePE[17] = "P8数组长度";
                    NamePE[18] = "P9数组长度";
                    NamePE[19] = "PA数组长度";
                    NamePE[20] = "PB数组长度";
                    NamePE[21] = "PC数组长度";
                    NamePE[22] = "PD数组长度";
                    NamePE[23] = "PE数组长度";
                    NamePE[24] = "PF数组长度";
                    NamePE[25] = "输入端子数";
                    NamePE[26] = "输入信号数";
                    NamePE[27] = "输出端子数";
                    NamePE[28] = "输出信号数";

                    int i = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr[0] = NamePE[i];
                        i++;
                    }
                }
            }
        }
        /// <summary>
        /// The constructor picks the table by ParaName: tbl_P0E for "XT", tbl_P0F for "DJ", and
        /// tbl_P06 for anything else. The grid is bound to dt directly, which replaces the designer
        /// binding to bindingSource1. StartAddress and ReadLength give the register block that this
        /// table mirrors row by row.
        /// </summary>
        public P1(
            int pFormFlag,
            string pParaName,
            string pComName,
            int pbaudrate,
            ushort pStartAddress,
            ushort pReadLength,
            bool pneedupdata
            )
        {
            FormFlag = pFormFlag;
            ParaName = pParaName;
            ComName = pComName;
            baudrate = pbaudrate;
            StartAddress = pStartAddress;
            ReadLength = pReadLength;
            needupdata = pneedupdata;
            InitializeComponent();
            if (pParaName == "XT")
            {
                sda = new System.Data.SqlServerCe.SqlCeDataAdapter("select * from tbl_P0E", conn);
                sda.Fill(dt);
                dataGridView1.DataSource = dt;
                // For XT and DJ the current-value column is read-only as well, so no cell in these
                // groups can be edited. Default, minimum and maximum are hidden.
                dataGridView1.Columns[3].ReadOnly = true;
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[6].ReadOnly = true;
                dataGridView1.Columns[5].Visible = false;
                dataGridView1.Columns[2].Visible = false;
                dataGridView1.Columns[4].Visible = false;

                dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            else if (pParaName == "DJ")
            {
                sda = new System.Data.SqlServerCe.SqlCeDataAdapter("select * from tbl_P0F", conn);
                sda.Fill(dt);
                dataGridView1.DataSource = dt;
                dataGridView1.Columns[3].ReadOnly = true;
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[6].ReadOnly = true;
                dataGridView1.Columns[5].Visible = false;
                dataGridView1.Columns[2].Visible = false;
                dataGridView1.Columns[4].Visible = false;

                dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;

            }
            else
            {
                sda = new System.Data.SqlServerCe.SqlCeDataAdapter("select * from tbl_P06", conn);
                sda.Fill(dt);
                dataGridView1.DataSource = dt;
                // Only the current-value column is editable, and only with F2, because the grid's
                // EditMode is EditOnF2. Every other column stays read-only, and sorting is turned
                // off so that row positions keep matching register offsets.
                dataGridView1.Columns[3].ReadOnly = false;
                dataGridView1.Columns[0].ReadOnly = true;
                dataGridView1.Columns[1].ReadOnly = true;
                dataGridView1.Columns[2].ReadOnly = true;
                dataGridView1.Columns[4].ReadOnly = true;
                dataGridView1.Columns[5].ReadOnly = true;
                dataGridView1.Columns[6].ReadOnly = true;

                dataGridView1.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;

            }

        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void initdata()
        {
            // Copies each row of dt into ParaData at the same index. It assumes at least nine
            // columns: name, address, default, current, min and max, description, operation, and
            // format. A cell that is not an integer makes int.Parse throw, and Load does not catch
            // that.
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
             
                ParaData[i].name = dr[0].ToString();
                ParaData[i].address = dr[1].ToString();
                ParaData[i].defaultvalue = int.Parse(dr[2].ToString(), NumberStyles.Integer);
                ParaData[i].currentvalue = int.Parse(dr[3].ToString(), NumberStyles.Integer);
                ParaData[i].minvalue = int.Parse(dr[4].ToString(), NumberStyles.Integer);
                ParaData[i].maxvalue = int.Parse(dr[5].ToString(), NumberStyles.Integer);
                ParaData[i].description = dr[6].ToString();
                ParaData[i].operation = int.Parse(dr[7].ToString(), NumberStyles.Integer);
                // The format column is read as hex, so "81" becomes 129 and turns on the "n."
                // display with signed conversion.
                ParaData[i].dispformat = int.Parse(dr[8].ToString(), NumberStyles.HexNumber);
                i++;
            }
        }

        /// <summary>
        /// Appends ReadLength new empty rows to the first table of dataSet.
        /// </summary>
        private void InitTable(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < ReadLength; i++)
            {
                DataRow dr = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(dr);
            }
        }

        private void FillTableText()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            string filenamepath = System.Windows.Forms.Application.StartupPath;
            ofd.InitialDirectory = filenamepath;
            ofd.Filter = "数据文件(*.DAT)|*.DAT|All file( *.* )| *.*";
            ofd.FilterIndex = 1;
            ofd.RestoreDirectory = true;
            ofd.FileName = filenamepath + "\\" + ParaName + ".dat";
            Stream stream; StreamReader reader;
            try
            {
                stream = ofd.OpenFile();
                reader = new StreamReader(stream);
            }
            catch
            {
                return;
            }
            reader.Close();
            stream.Close();
        }

        /// <summary>
        /// Reads ReadLength comma-separated lines into ParaData and then writes them to the rows of
        /// the first table. Each line gives name, address, default, current, min, max, description,
        /// operation and a hex format, in that order. The reader must supply that many lines, each
        /// with at least nine fields.
        /// </summary>
        private void SetRows(DataSet dataSet, StreamReader reader)
        {

            int iTableRowNum = 0;
            int iLineNum = 0;
            while (iLineNum < ReadLength)
            {
                string tableLine = reader.ReadLine();
                char[] separator = { ',' };
                string[] valueArray = tableLine.Split(separator);
                ParaData[iTableRowNum].defaultvalue = int.Parse(valueArray[2], NumberStyles.Integer);
                ParaData[iTableRowNum].currentvalue = int.Parse(valueArray[3], NumberStyles.Integer);
                ParaData[iTableRowNum].minvalue = int.Parse(valueArray[4], NumberStyles.Integer);
                ParaData[iTableRowNum].maxvalue = int.Parse(valueArray[5], NumberStyles.Integer);
                ParaData[iTableRowNum].operation = int.Parse(valueArray[7], NumberStyles.Integer);
                ParaData[iTableRowNum].dispformat = int.Parse(valueArray[8], NumberStyles.HexNumber);

                ParaData[iTableRowNum].description = valueArray[6];
                ParaData[iTableRowNum].name = valueArray[0];
                ParaData[iTableRowNum].address = valueArray[1];
                iTableRowNum++;
                iLineNum++;
            }

            iTableRowNum = 0;
            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                dr[0] = ParaData[iTableRowNum].name;
                dr[1] = ParaData[iTableRowNum].address;

                //判断是否为按位取反格式显示
                if ((ParaData[iTableRowNum].dispformat / 128) == 1)
                {
                    dr[2] = "n." + ParaData[iTableRowNum].defaultvalue.ToString();
                    dr[3] = "n." + ParaData[iTableRowNum].currentvalue;
                }
                else
                {
                    dr[2] = ParaData[iTableRowNum].defaultvalue.ToString();
                    dr[3] = ParaData[iTableRowNum].currentvalue;
                }
                dr[4] = ParaData[iTableRowNum].minvalue;
                dr[5] = ParaData[iTableRowNum].maxvalue;
                dr[6] = ParaData[iTableRowNum].description;
                iTableRowNum++;
            }
        }

        /// <summary>
        /// Runs each time the form gains focus. It starts the poll timer if needed, opens the port
        /// at 8 data bits, even parity and one stop bit, and reads the full block once. The status
        /// line reports the link status whether the open succeeded or not.
        /// </summary>
        private void P1_Activated(object sender, EventArgs e)
        {
            ushort[] PData = new ushort[ReadLength];
            // The timer is started before the port is opened, so when the open fails, ticks still
            // run and count failed reads.
            if (needupdata)
                timer1.Enabled = true;
            if (mb.Open(ComName, baudrate, 8, System.IO.Ports.Parity.Even, System.IO.Ports.StopBits.One))
            {

                // One read of ReadLength registers from StartAddress fills PData. If it fails,
                // ParaData and the grid keep their previous values.
                if (mb.SendFc3(1, 3, StartAddress, ReadLength, ref PData))
                {
                    int i = 0;
                    while (i < ReadLength)
                    {
                        // Raw registers are unsigned 16-bit values. For example, 0xFFF6 gives -10
                        // with format 1 (after the cast to short) and 65526 with any other format.
                        if ((ParaData[i].dispformat % 128) == 0)
                            ParaData[i].currentvalue = PData[i];
                        else if ((ParaData[i].dispformat % 128) == 1)
                            ParaData[i].currentvalue = (short)PData[i];
                        else
                            ParaData[i].currentvalue = PData[i];
                        i++;
                    }


                    // Row k of dt is assumed to be register StartAddress + k and entry k of
                    // ParaData. The table must therefore keep its database order, and it must have
                    // no more rows than ReadLength.
                    int k = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        if ((ParaData[k].dispformat / 128) == 1)//按位取反格式显示
                        {
                            dr[3] = "n." + ParaData[k].currentvalue.ToString("X");
                        }
                        else
                        {
                            dr[3] = ParaData[k].currentvalue.ToString();
                        }

                        k++;
                    }
                }
            }
            else
            {
            }

            // The status is updated even when the open failed, so the user sees the link's
            // message.
            Main MainForm = (Main)MdiParent;
            MainForm.disstatus(ParaName + "-->" + ckczxx + "-->" + mb.modbusStatus);
        }

        /// <summary>
        /// Stops polling and closes the port when another window takes focus, so the port is held
        /// only while this form is active. Reactivation reopens it.
        /// </summary>
        private void P1_Deactivate(object sender, EventArgs e)
        {
            Main MainForm;
            if (needupdata)
                timer1.Enabled = false;
            if (mb.Close())
            {
            }
            else
            {
            }
            MainForm = (Main)MdiParent;
            MainForm.disstatus(ParaName + "-->" + ckczxx + "-->" + mb.modbusStatus);
        }

        /// <summary>
        /// Handles the end of an edit in the current-value column. It parses the text, rejects the
        /// edit for read-only or out-of-range values, writes one register, then reads it back and
        /// shows the device's value. On every reject or failure the cell is set back to
        /// preEditValue from CellBeginEdit.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ushort[] WData = new ushort[10];
            Main MainForm;
            DataGridViewCell currentCell;
            if (e.ColumnIndex == 3)
            {
                currentCell = dataGridView1.CurrentCell;//当前格
                // Rows past the register block have no register to write.
                if (currentCell.RowIndex >= ReadLength)
                    return;
                try
                {
                    // In "n." display the text after the dot is parsed as hex. For example, "n.1A"
                    // gives 26. Text with no dot makes value[1] throw, which the catch turns into
                    // an invalid-data restore.
                    if ((ParaData[currentCell.RowIndex].dispformat / 128) == 1)//按位取反格式显示
                    {
                        string ss = currentCell.Value.ToString();
                        char[] separator = { '.' };
                        string[] value = ss.Split(separator);
                        writeValue = int.Parse(value[1], NumberStyles.HexNumber);
                    }
                    else
                    {
                        writeValue = int.Parse(currentCell.Value.ToString(), NumberStyles.Integer);
                    }

                    // Read-only parameters are restored and reported before the range check, so no
                    // write is attempted.
                    if (ParaData[currentCell.RowIndex].operation == 0)
                    {
                        if ((ParaData[currentCell.RowIndex].dispformat / 128) == 1)//按位取反格式显示
                            currentCell.Value = "n." + preEditValue.ToString("X");
                        else
                            currentCell.Value = preEditValue;
                        MainForm = (Main)MdiParent;
                        MainForm.disstatus(ParaName + "-->" + zdjcq);
                        return;
                    }

                    // The bounds are inclusive. An out-of-range entry is replaced by the pre-edit
                    // value, and nothing is sent.
                    if ((writeValue < ParaData[currentCell.RowIndex].minvalue) || (writeValue > ParaData[currentCell.RowIndex].maxvalue))
                    {
                        MainForm = (Main)MdiParent;
                        MainForm.disstatus(ParaName + "-->" + szzccfw);
                        currentCell.Value = (ParaData[currentCell.RowIndex].dispformat / 128) == 1 ? "n." + preEditValue.ToString("X") : preEditValue.ToString();
                        return;
                    }

                    // The cast keeps the low 16 bits, so after the range check a negative signed
                    // value such as -10 is sent as 0xFFF6.
                    WData[0] = (ushort)writeValue;
                    // The register address is the block start plus the row index. For example,
                    // with StartAddress 0x0600, row 9 is written at 0x0609.
                    if (mb.SendFc16(1, (ushort)(StartAddress + currentCell.RowIndex), 1, WData))
                    {
                        // Reading the register back shows what the device actually stored, which
                        // can differ from what was sent. If the read-back fails, the cell keeps
                        // the typed text and only the status reports the failure.
                        if (mb.SendFc3(1, 3, (ushort)(StartAddress + currentCell.RowIndex), 1, ref WData))
                        {
                            writeValue = WData[0];
                            // The read-back goes through the same signed and unsigned conversion
                            // as the block read, so the cell matches the polled display.
                            if ((ParaData[currentCell.RowIndex].dispformat % 128) == 0)
                                writeValue = WData[0];
                            else if ((ParaData[currentCell.RowIndex].dispformat % 128) == 1)
                                writeValue = (short)WData[0];
                            else
                                writeValue = WData[0];

                            if ((ParaData[currentCell.RowIndex].dispformat / 128) == 1)//按位取反格式显示
                                currentCell.Value = "n." + writeValue.ToString("X");
                            else
                                currentCell.Value = writeValue;

                            MainForm = (Main)MdiParent;
                            MainForm.disstatus(ParaName + "-->" + szjcqcg + "-->" + mb.modbusStatus);
                        }
                        else
                        {
                            MainForm = (Main)MdiParent;
                            MainForm.disstatus(ParaName + "-->" + dqjcqsb + "-->" + mb.modbusStatus);
                        }
                    }
                    else
                    {
                        // When the write fails, the cell returns to its value from before the
                        // edit.
                        if ((ParaData[currentCell.RowIndex].dispformat / 128) == 1)//按位取反格式显示
                            currentCell.Value = "n." + preEditValue.ToString("X");
                        else
                            currentCell.Value = preEditValue;
                        MainForm = (Main)MdiParent;
                        MainForm.disstatus(ParaName + "-->" + szjcqsb + "-->" + mb.modbusStatus);
                    }
                }
                catch
                {
                    // Any exception in the steps above, most often from parsing, restores the old
                    // value and reports invalid data.
                    if ((ParaData[currentCell.RowIndex].dispformat / 128) == 1)//按位取反格式显示
                        currentCell.Value = "n." + preEditValue.ToString("X");
                    else
                        currentCell.Value = preEditValue;

                    MainForm = (Main)MdiParent;
                    MainForm.disstatus(ParaName + "-->" + sjwx);
                }
            }
        }
        /// <summary>
        /// Set by CellBeginEdit and used by CellEndEdit to restore the cell. It is shared, so it
        /// holds only the most recent edit's starting value.
        /// </summary>
        int preEditValue = 0;
        /// <summary>
        /// The parsed new value, and after a successful read-back the device's value. It is shared
        /// only between steps of one CellEndEdit call.
        /// </summary>
        int writeValue = 0;
        /// <summary>
        /// The cell value at the start of the edit is saved so that CellEndEdit can restore it on
        /// reject, on write failure or on bad input. It is kept as an int in the same hex or
        /// decimal form the cell uses. A cell whose text cannot be parsed is not edited, as there
        /// would be no value to restore.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewCell currentCell;
            if (e.ColumnIndex == 3)
            {
                currentCell = dataGridView1.CurrentCell;//当前格
                // Rows at or past ReadLength are left editable without a saved value, and
                // CellEndEdit ignores them.
                if (currentCell.RowIndex >= ReadLength)
                    return;
                try
                {
                    if ((ParaData[currentCell.RowIndex].dispformat / 128) == 1)//按位取反格式显示
                    {
                        string ss = currentCell.Value.ToString();
                        char[] separator = { '.' };
                        string[] value = ss.Split(separator);
                        preEditValue = int.Parse(value[1], NumberStyles.HexNumber);
                    }
                    else
                    {
                        preEditValue = int.Parse(currentCell.Value.ToString(), NumberStyles.Integer);
                    }
                }
                catch
                {
                    e.Cancel = true;
                    Main MainForm = (Main)MdiParent;
                    MainForm.disstatus(ParaName + "-->" + sjwx);
                }
            }
        }

        /// <summary>
        /// Poll step. While fewer than 10 reads in a row have failed, it reads the whole block and
        /// refreshes column 3 the same way Activated does. After 10 failures it only repeats the
        /// failure count in the status. No Interval is set here, so the Windows Forms default of
        /// 100 ms applies.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {


            ushort[] PData = new ushort[ReadLength];

            // ErrComTimes changes only inside the branch below. Once it reaches 10, reads stop
            // from here, and it is not reset on activation, so polling stays stopped for the life
            // of the form.
            if (ErrComTimes < 10)
            {
                if (mb.SendFc3(1, 3, StartAddress, ReadLength, ref PData))
                {
                    // A success resets the failure count, so only an unbroken run of 10 failures
                    // stops polling.
                    timecount++;
                    ErrComTimes = 0;
                    int i = 0;
                    while (i < ReadLength)
                    {
                        if ((ParaData[i].dispformat % 128) == 0)
                            ParaData[i].currentvalue = PData[i];
                        else if ((ParaData[i].dispformat % 128) == 1)
                            ParaData[i].currentvalue = (short)PData[i];
                        else
                            ParaData[i].currentvalue = PData[i];
                        i++;
                    }


                    int k = 0;
                    foreach (DataRow dr in dt.Rows)
                    {
                        if ((ParaData[k].dispformat / 128) == 1)//按位取反格式显示
                        {
                            dr[3] = "n." + ParaData[k].currentvalue.ToString("X");
                        }
                        else
                        {
                            dr[3] = ParaData[k].currentvalue.ToString();
                        }

                        k++;
                    }

                    Main MainForm = (Main)MdiParent;
                    MainForm.disstatus(ParaName + "-->" + sjgxz + "......" + timecount.ToString());
                }
                else
                {
                    // A failed read leaves ParaData and the grid as they were, and the next tick
                    // tries again.
                    ErrComTimes++;
                    Main MainForm = (Main)MdiParent;
                    MainForm.disstatus(ParaName + "-->" + gxsjsb + "-->" + mb.modbusStatus);
                }
            }
            else
            {
                Main MainForm = (Main)MdiParent;
                MainForm.disstatus(ParaName + "-->" + sbcs + ErrComTimes.ToString() + "--> " + mb.modbusStatus);
            }
        }

        /// <summary>
        /// langCE runs before initdata so that ParaData takes the localized names and descriptions
        /// already written into dt.
        /// </summary>
        private void P1_Load(object sender, EventArgs e)
        {
            langCE();
            initdata();
        }


        /// <summary>
        /// Re-applies the form's localized resources to every control and grid column, then reruns
        /// langCE to rename the rows of dt. ParaData is not rebuilt, so its names stay as they were
        /// at Load.
        /// </summary>
        public void lang()
        {
            //语言加载
            ComponentResourceManager resources = new ComponentResourceManager(typeof(P1));
            Loading(this, resources);
            langCE();
        }
        #region 加载DataGridView 配置
        /// <summary>
        /// 加载Datagridview配置
        /// </summary>
        /// <param name="control"></param>
        /// <param name="resources"></param>
        private void Loading(Control control, ComponentResourceManager resources)
        {
            // A grid gets its own resources applied, then each of its columns, because columns are
            // not in Controls and the recursion below would miss them.
            if (control is DataGridView)
            {
                resources.ApplyResources(control, control.Name);
                DataGridView dgv = (DataGridView)control;
                if (dgv.Columns.Count > 0)
                {
                    foreach (DataGridViewColumn item in dgv.Columns)
                    {
                        Loading(item, resources);
                    }
                }
            }
            // Walks child controls depth-first and applies resources to each by its Name before
            // going into its children.
            foreach (Control item in control.Controls)
            {
                resources.ApplyResources(item, item.Name);
                Loading(item, resources);
            }
        }
        /// <summary>
        /// Applies resources to one grid column by its Name. A null column is skipped.
        /// </summary>
        private static void Loading(DataGridViewColumn item, ComponentResourceManager resources)
        {
            if (item != null)
                resources.ApplyResources(item, item.Name);
        }
        #endregion
    }
}
