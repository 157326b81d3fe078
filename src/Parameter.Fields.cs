/*
 * Holds the form's shared state and fills its parameter name columns. The constructor picks one
 * database table by COM.sfxl, fills dt, runs InitializeComponent and then sets up the grouped data
 * sets and rows. SwitchEN and SwitchZH set grid header text, with wenjian[1] appended to each
 * user-data column header. NameToEnglish fills the NameP arrays with English names and writes them
 * into column 0 of each group's table, the fixed rows of databaseDataSet7 and dataSet8, and the
 * combined table dt. NameToEC copies whatever the NameP arrays and NameP8 hold into the grouped
 * tables only, so it shows the names from the last time they were set.
 */
using System;

namespace 串口测试
{
    public partial class Parameter : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Each prompt field starts with Chinese text, the same text PromptZH writes back, and
        /// PromptEN replaces all of them with English, so the message language depends on which of
        /// the two ran last.
        /// </summary>
        private string wjydk = "文件已打开";
        private string dqsb = "读取失败";
        private string bfdqsb = "部分读取失败";
        private string dqcg = "读取成功";
        private string tishi = "提示";
        private string chenggong = "成功！";
        private string shibai = "失败！";
        private string dryhsj = "导入用户数据";
        private string drcg = "导入成功";
        private string drsb = "导入失败";
        private string drwc = "导入完成！";
        private string qbdrcg = "用户数据全部导入成功！";
        private string qbdrsb = "用户数据全部导入失败！";
        private string szjcqsb = "设置寄存器失败";
        private string dqjcqsb = "读取寄存器失败";
        private string sjwx = "数据无效";
        private string zdjcq = "此为只读存储器，不能写入";
        private string szzccfw = "设置值超出范围";
        private string szjcqcg = "设置寄存器成功";
        private string qxzck = "请选择串口";
        private string sbcs = "更新数据失败-->失败次数：";
        private string gxsjsb = "更新数据失败";
        private string sjgxz = "数据更新中";
        private string dqbjxx = "当前报警信息：";
        private string bjsb = "报警信息读取失败";
        private string bcdqz = "当前值已保存到用户的Excel文件！";
        private string ljwk = "若为空路径，请使用另存为。";
        private string yhsj = "用户数据";
        private string wazexcel = "无法创建Excel对象，可能您的电脑未安装Excel";
        private string bcwjsb = "保存文件时出错！";
        private string bcwjcg = "保存Excel文件成功！";
        /// <summary>
        /// A fresh empty DataSet, kept apart from the designer data sets the constructor passes to
        /// the InitTable methods.
        /// </summary>
        private System.Data.DataSet ds = new System.Data.DataSet();
        /// <summary>
        /// 创建本类对象
        /// </summary>
        modbus mb = new modbus();

        /// <summary>
        /// com口
        /// </summary>
        COM cm = new COM();

        /// <summary>
        /// 查找Datagridview单元格的值
        /// </summary>
        private object cellTempValue = null;
        /// <summary>
        /// 计时器计数
        /// </summary>
        private UInt32 timecount = 0;
        /// <summary>
        /// 通讯错误计数
        /// </summary>
        int ErrComTimes = 0;


        /// <summary>
        /// Each group gets 100 slots, more than its own name array needs; the name array sizes run
        /// from 11 (NameP4) to 58 (NameP7).
        /// </summary>
        Pdata[] ParaData = new Pdata[100];//参数设置
        Pdata[] ParaData1 = new Pdata[100];//位置增益
        Pdata[] ParaData2 = new Pdata[100];//速度和位置控制
        Pdata[] ParaData3 = new Pdata[100];//内部速度控制
        Pdata[] ParaData4 = new Pdata[100];//内部扭矩控制
        Pdata[] ParaData5 = new Pdata[100];//信号输入输出
        Pdata[] ParaData7 = new Pdata[100];//伺服监视
        Pdata[] ParaData8 = new Pdata[100];//报警
        /// <summary>
        /// Sized 200 so it can span the groups together; the name ranges in dt alone reach index
        /// 186.
        /// </summary>
        Pdata[] ParaDataAll = new Pdata[200];//全部参数
        Pdata[] ParaData81 = new Pdata[100];//报警3.1.5

        /// <summary>
        /// |DataDirectory| is resolved by ADO.NET from the application's DataDirectory setting, so
        /// the .sdf file is found next to the data directory rather than by a fixed path. The
        /// connection is not opened here; the adapter's Fill opens and closes it when it finds it
        /// closed.
        /// </summary>
        System.Data.SqlServerCe.SqlCeConnection conn = new System.Data.SqlServerCe.SqlCeConnection("Data Source=|DataDirectory|\\Database.sdf");//创建数据库对象
        /// <summary>
        /// Only initialized here; nothing in these two files reads or changes it.
        /// </summary>
        string language = "en";//默认英语
        /// <summary>
        /// The array lengths are the row counts of each group: 20, 20, 47, 13, 11, 44 and 58.
        /// NameToEnglish's index ranges over dt rely on the first six, for example 40 to 86 is 47
        /// rows for NameP2.
        /// </summary>
        string[] NameP0 = new string[20];
        string[] NameP1 = new string[20];
        string[] NameP2 = new string[47];
        string[] NameP3 = new string[13];
        string[] NameP4 = new string[11];
        string[] NameP5 = new string[44];
        string[] NameP7 = new string[58];

        /// <summary>
        /// Single name shared by the input-point status rows 30 and 31 of dataSet8 in NameToEC;
        /// NameToEnglish swaps it to English.
        /// </summary>
        string NameP8 = "输入点状态";
    
        /// <summary>
        /// Only index 1 is read in this file, as the suffix of every user-data header. An element
        /// that was never assigned is null, and C# string concatenation treats null as empty, so
        /// the header then shows just its prefix.
        /// </summary>
        public string[] wenjian = new string[200];

        System.Data.SqlServerCe.SqlCeDataAdapter sda = new System.Data.SqlServerCe.SqlCeDataAdapter();
        System.Data.DataTable dt = new System.Data.DataTable();
        /// <summary>
        /// Eight flags, all false at start; nothing in these two files sets them.
        /// </summary>
        bool[] intpstu = new bool[8];
        /// <summary>
        /// These four texts start empty and are not touched in these two files.
        /// </summary>
        string drt = "";//导入成功
        string drf = "";//导入失败
        string writT = "";
        string writF = "";
        int preEditValue = 0;       // 修改前数值
        int writeValue = 0;         // 修改后数值
        /// <summary>
        /// Counter starting at zero; it is not read or written in these two files.
        /// </summary>
        int ColorCount = 0;
        /// <summary>
        /// 构造函数
        /// </summary>
        public Parameter()
        {
            // The model code in COM.sfxl picks which combined table is loaded into dt: "CZ" reads
            // tbl_all01 and "AM" reads tbl_all02. For any other value the adapter stays the empty
            // one from the field initializer and dt keeps no rows.
            if (COM.sfxl.Equals("CZ"))
            {
                // Fill runs before InitializeComponent, so dt already holds its rows when the
                // designer setup and the later table setup calls run.
                sda = new System.Data.SqlServerCe.SqlCeDataAdapter("select * from tbl_all01", conn);
                sda.Fill(dt);
            }
            else if(COM.sfxl.Equals("AM"))
            {
                sda = new System.Data.SqlServerCe.SqlCeDataAdapter("select * from tbl_all02", conn);
                sda.Fill(dt);   
            }
            // Every use of the designer members, such as databaseDataSet and the dgv grids, comes
            // after this call.
            InitializeComponent();
            // The second argument of each InitTable call is that group's row count and matches its
            // name array length, except the call for databaseDataSet5, which gets 28 while NameP5
            // has 44 entries.
            InitTable(databaseDataSet, 20);
            InitTable1(databaseDataSet1, 20);
            InitTable2(databaseDataSet2, 47);
            InitTable3(databaseDataSet3, 13);
            InitTable4(databaseDataSet4, 11);
            InitTable5(databaseDataSet5, 28);//20141013
            InitTable7(databaseDataSet6, 58);
            // The same InitTable8 setup is applied to two different data sets, databaseDataSet7
            // and dataSet8; both are later indexed up to row 31, which matches the 32 rows asked
            // for here.
            InitTable8(databaseDataSet7, 32);          
            InitTable8(dataSet8, 32);
            // The SetRows calls follow all the InitTable calls in one fixed order, ending with the
            // combined SetRowsall.
            SetRows();
            SetRows1();
            SetRows2();
            SetRows3();
            SetRows4();
            SetRows5();
            SetRows7();
            SetRows8();
            SetRows81();
            SetRowsall();

        }
        /// <summary>
        /// 英语显示
        /// </summary>
        private void SwitchEN()
        {
            // The English user-data header ends with two spaces before the file suffix, while the
            // Chinese one in SwitchZH has one in dataGridView1 and none in the dgv grids.
            this.dataGridView1.Columns[4].HeaderText = "User data  " + wenjian[1];
            this.dataGridView1.Columns[0].HeaderText = "Name";
            this.dataGridView1.Columns[1].HeaderText = "Address";
            this.dataGridView1.Columns[2].HeaderText = "Default";
            this.dataGridView1.Columns[3].HeaderText = "The current value";
            this.dataGridView1.Columns[5].HeaderText = "Minimum value";
            this.dataGridView1.Columns[6].HeaderText = "Maximum value";
            this.dataGridView1.Columns[7].HeaderText = "Unit";
            this.dataGridView1.Columns[8].HeaderText = "Parameter description";
            // Only column 4, the user-data column, is relabelled in the group grids and
            // dataGridView2; their other headers are not set here.
            this.dgv_P00.Columns[4].HeaderText = "User data  " + wenjian[1];//用户数据
            this.dgv_P01.Columns[4].HeaderText = "User data  " + wenjian[1];
            this.dgv_P02.Columns[4].HeaderText = "User data  " + wenjian[1];
            this.dgv_P03.Columns[4].HeaderText = "User data  " + wenjian[1];
            this.dgv_P04.Columns[4].HeaderText = "User data  " + wenjian[1];
            this.dgv_P05.Columns[4].HeaderText = "User data  " + wenjian[1];
            this.dgv_P07.Columns[4].HeaderText = "User data  " + wenjian[1];
            this.dgv_P08.Columns[4].HeaderText = "User data  " + wenjian[1];
            this.dataGridView2.Columns[4].HeaderText = "User data  " + wenjian[1];
            
        }
        /// <summary>
        /// 表格中列名称选择中文
        /// </summary>
        private void SwitchZH()
        {
            // Mirrors SwitchEN column for column; the two are meant to be called as alternatives,
            // each fully overwriting the headers the other set.
            this.dataGridView1.Columns[4].HeaderText = "用户数据 " + wenjian[1];
            this.dataGridView1.Columns[0].HeaderText = "名称";
            this.dataGridView1.Columns[1].HeaderText = "地址";
            this.dataGridView1.Columns[2].HeaderText = "默认值";
            this.dataGridView1.Columns[3].HeaderText = "当前值";
            this.dataGridView1.Columns[5].HeaderText = "最小值";
            this.dataGridView1.Columns[6].HeaderText = "最大值";
            this.dataGridView1.Columns[7].HeaderText = "单位";
            this.dataGridView1.Columns[8].HeaderText = "参数说明";
            this.dgv_P00.Columns[4].HeaderText = "用户数据" + wenjian[1];//用户数据
            this.dgv_P01.Columns[4].HeaderText = "用户数据" + wenjian[1];
            this.dgv_P02.Columns[4].HeaderText = "用户数据" + wenjian[1];
            this.dgv_P03.Columns[4].HeaderText = "用户数据" + wenjian[1];
            this.dgv_P04.Columns[4].HeaderText = "用户数据" + wenjian[1];
            this.dgv_P05.Columns[4].HeaderText = "用户数据" + wenjian[1];
            this.dgv_P07.Columns[4].HeaderText = "用户数据" + wenjian[1];
            this.dgv_P08.Columns[4].HeaderText = "用户数据" + wenjian[1];
            this.dataGridView2.Columns[4].HeaderText = "用户数据" + wenjian[1];
        }

        /// <summary>
        /// Writes the current names without changing them, so calling it right after NameToEnglish
        /// leaves English in place. It covers the six grouped tables and dataSet8 but not
        /// databaseDataSet6, databaseDataSet7 or dt, which keep what they had.
        /// </summary>
        private void NameToEC()
        {
            // Rows and array entries are paired by position, so each table must have no more rows
            // than its name array; one extra row would index past the end and throw
            // IndexOutOfRangeException.
            int i = 0;
            foreach (System.Data.DataRow r in databaseDataSet.Tables[0].Rows)
            {
                r[0] = NameP0[i];
                i++;
            }
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet1.Tables[0].Rows)
            {
                r[0] = NameP1[i];
                i++;
            }
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet2.Tables[0].Rows)
            {
                r[0] = NameP2[i];
                i++;
            }
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet3.Tables[0].Rows)
            {
                r[0] = NameP3[i];
                i++;
            }
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet4.Tables[0].Rows)
            {
                r[0] = NameP4[i];
                i++;
            }
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet5.Tables[0].Rows)
            {
                r[0] = NameP5[i];
                i++;
            }
            // Rows 28 to 31 of dataSet8 are set by index, so that table needs at least 32 rows,
            // which the InitTable8 call in the constructor asks for. Rows 28 and 29 take the last
            // NameP5 name and rows 30 and 31 take NameP8.
            dataSet8.Tables[0].Rows[28][0] = NameP5[43];
            dataSet8.Tables[0].Rows[29][0] = NameP5[43];
            dataSet8.Tables[0].Rows[30][0] = NameP8;
            dataSet8.Tables[0].Rows[31][0] = NameP8;
        }
        /// <summary>
        /// 将参数名称变为英文
        /// </summary>
        private void NameToEnglish()
        {
            // Each group's array is filled completely before its loop copies it into the matching
            // table, and the dt pass at the end reads all six arrays, so it must stay after them.
            NameP8 = "Input Point Status";
            NameP0[0] = "Main mode";
            NameP0[1] = "Submode 0";
            NameP0[2] = "Submode 1";
            NameP0[3] = "Modbus stack number";
            NameP0[4] = "Serial port parameter";
            NameP0[5] = "Turn around";
            NameP0[6] = "Shutdown method";
            NameP0[7] = "T-REF allocation";
            NameP0[8] = "V-REF allocation";
            NameP0[9] = "Initial monitoring status";
            NameP0[10] = "Rigid setting";
            NameP0[11] = "Motor selection";
            NameP0[12] = "Overload multiple selection";
            NameP0[13] = "Overload alarm time setting";
            NameP0[14] = "Busbar alarm limit";
            NameP0[15] = "Reserved";
            NameP0[16] = "Reserved";
            NameP0[17] = "Reserved";
            NameP0[18] = "Reserved";
            NameP0[19] = "Reserved";
            // i counts rows, not array entries, and is reset to zero before each table's loop so
            // each table starts again at name 0.
            int i = 0;
            foreach (System.Data.DataRow r in databaseDataSet.Tables[0].Rows)
            {
                r[0] = NameP0[i];
                i++;
            }

            NameP1[0] = "Speed loop gain";
            NameP1[1] = "Speed loop integral time parameter";
            NameP1[2] = "Position loop gain";
            NameP1[3] = "Moment of inertia ratio";
            NameP1[4] = "2nd speed loop gain";
            NameP1[5] = "2nd speed loop integral time parameter";
            NameP1[6] = "2nd position loop gain";
            NameP1[7] = "Offset";
            NameP1[8] = "Offset overlay";
            NameP1[9] = "Feedforward";
            NameP1[10] = "Feedforward filter time parameter";
            NameP1[11] = "Mode switch selection";
            NameP1[12] = "Mode switch (torque command)";
            NameP1[13] = "Mode switch (speed command)";
            NameP1[14] = "Mode switch (acceleration command)";
            NameP1[15] = "Mode switch (offset pulse)";
            NameP1[16] = "Reserved";
            NameP1[17] = "Reserved";
            NameP1[18] = "Reserved";
            NameP1[19] = "Reserved";
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet1.Tables[0].Rows)
            {
                r[0] = NameP1[i];
                i++;
            }

            NameP2[0] = "Command pulse form";
            NameP2[1] = "Position command filter selection";
            NameP2[2] = "Electronic gear ratio (molecular)";
            NameP2[3] = "Electronic gear ratio (denominator)";
            NameP2[4] = "Position command acceleration/deceleration time parameter (ms)";
            NameP2[5] = "Maximum number of rotations";
            NameP2[6] = "Command pulse frequency at rated speed (100Hz)";
            NameP2[7] = "Speed command pulse filter time (0.1ms)";
            NameP2[8] = "PG frequency";
            NameP2[9] = "PG frequency";
            NameP2[10] = "Command pulse input rate";
            NameP2[11] = "Internal pulse trigger";
            NameP2[12] = "Position loop speed given maximum";
            NameP2[13] = "Pulse positioning mark";
            NameP2[14] = "Internal pulse command";
            NameP2[15] = "Internal pulse command";
            NameP2[16] = "Reserved";
            NameP2[17] = "Dead zone compensation";
            NameP2[18] = "Dead zone compensation";
            NameP2[19] = "Dead zone compensation";
            NameP2[20] = "Zero regression mode";
            NameP2[21] = "Zero return speed 1";
            NameP2[22] = "Zero return speed 2";
            NameP2[23] = "Zero point return offset";
            NameP2[24] = "Zero-point regression offset pulse number";
            NameP2[25] = "Position command operation mode";
            NameP2[26] = "Segment 1 internal pulse command";
            NameP2[27] = "Segment 1 internal pulse command";
            NameP2[28] = "Segment 1 given speed";
            NameP2[29] = "Segment 1 adjustment time";
            NameP2[30] = "Segment 1 filter time";
            NameP2[31] = "Segment 2 internal pulse command";
            NameP2[32] = "Segment 2 internal pulse command";
            NameP2[33] = "Segment 2 given speed";
            NameP2[34] = "Segment 2 adjustment time";
            NameP2[35] = "Segment 2 filter time";
            NameP2[36] = "Segment 3 pulse number";
            NameP2[37] = "Segment 3 pulse number";
            NameP2[38] = "Segment 3 speed";
            NameP2[39] = "Segment 3 waiting time";
            NameP2[40] = "Segment 3 acceleration and deceleration time";
            NameP2[41] = "Segment 4 pulse number";
            NameP2[42] = "Segment 4 pulse number";
            NameP2[43] = "Segment 4 speed";
            NameP2[44] = "Segment 4 waiting time";
            NameP2[45] = "Segment 4 acceleration and deceleration time";
            NameP2[46] = "Position S type acceleration and deceleration time";
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet2.Tables[0].Rows)
            {
                r[0] = NameP2[i];
                i++;
            }

            NameP3[0] = "Speed command input gain";
            NameP3[1] = "Internal setting speed 1";
            NameP3[2] = "Internal command speed 2";
            NameP3[3] = "Internal command speed 3";
            NameP3[4] = "JOG fretting speed";
            NameP3[5] = "Soft start acceleration time";
            NameP3[6] = "Soft start deceleration time";
            NameP3[7] = "Speed command filter time parameter";
            NameP3[8] = "Speed feedback filter time parameter";
            NameP3[9] = "Maximum operating speed";
            NameP3[10] = "Dead zone voltage";
            NameP3[11] = "Speed s acceleration time";
            NameP3[12] = "Brake delay when enabled";
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet3.Tables[0].Rows)
            {
                r[0] = NameP3[i];
                i++;
            }
            NameP4[0] = "Torque command input gain";
            NameP4[1] = "Torque command filter time parameter";
            NameP4[2] = "Internal positive torque limit";
            NameP4[3] = "Internal anti-torque limit";
            NameP4[4] = "External positive torque limit";
            NameP4[5] = "External anti-torque limit";
            NameP4[6] = "Emergency stop torque";
            NameP4[7] = "Speed limit during torque control";
            NameP4[8] = "Torque type function switch";
            NameP4[9] = "Internal torque reference";
            NameP4[10] = "Torque dead zone";
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet4.Tables[0].Rows)
            {
                r[0] = NameP4[i];
                i++;
            }

            NameP5[0] = "Positioning completion signal width";
            NameP5[1] = "Zero clamp level";
            NameP5[2] = "Rotation detection level";
            NameP5[3] = "Same speed signal output width";
            NameP5[4] = "Proximity signal width";
            NameP5[5] = "Overflow level";
            NameP5[6] = "Servo OFF delay time";
            NameP5[7] = "Brake command output speed";
            NameP5[8] = "Brake command waiting time";
            NameP5[9] = "Reserved";
            NameP5[10] = "Input Signal Distribution Mode";
            NameP5[11] = "/SON";
            NameP5[12] = "P-CON";
            NameP5[13] = "P-OT";
            NameP5[14] = "N-OT";
            NameP5[15] = "/ALM-RST";
            NameP5[16] = "/P-CL";
            NameP5[17] = "/N-CL";
            NameP5[18] = "/SPD-D";
            NameP5[19] = "/SPD-A";
            NameP5[20] = "/SPD-B";
            NameP5[21] = "/C-SEL";
            NameP5[22] = "/ZCLAMP";
            NameP5[23] = "/INHIBIT";
            NameP5[24] = "/G-SEL";
            NameP5[25] = "/CLR";
            NameP5[26] = "/ORGP";
            NameP5[27] = "/CTRG";
            NameP5[28] = "/SHOM";
            NameP5[29] = "Reserved";
            NameP5[30] = "Reserved";
            NameP5[31] = "Reserved";
            NameP5[32] = "/COIN";
            NameP5[33] = "/VCMP";
            NameP5[34] = "/TGON";
            NameP5[35] = "/S-RDY";
            NameP5[36] = "/CLT";
            NameP5[37] = "/VLT";
            NameP5[38] = "/BK";
            NameP5[39] = "/WARM";
            NameP5[40] = "/NEAR";
            NameP5[41] = "/ALM";
            NameP5[42] = "/HOM";
            NameP5[43] = "Reserved";
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet5.Tables[0].Rows)
            {
                r[0] = NameP5[i];
                i++;
            }

            NameP7[0] = "motor speed";
            NameP7[1] = "Speed \u200B\u200BCommand";
            NameP7[2] = "Internal torque command";
            NameP7[3] = "rotation angle (physical angle)";
            NameP7[4] = "x rotation angle (electrical angle)";
            NameP7[5] = "Bus Voltage";
            NameP7[6] = "module temperature";
            NameP7[7] = "Input command pulse speed";
            NameP7[8] = "offset pulse value L";
            NameP7[9] = "offset pulse value H";
            NameP7[10] = "rotation angle (encoder value) L";
            NameP7[11] = "rotation angle (encoder value) H";
            NameP7[12] = "Input command pulse number L";
            NameP7[13] = "Input command pulse number H";
            NameP7[14] = "feedback pulse number L";
            NameP7[15] = "feedback pulse number H";
            NameP7[16] = "current position (cumulative value) L";
            NameP7[17] = "current position (cumulative value) H";
            NameP7[18] = "current current 0.1mA";
            NameP7[19] = "Analog Input (Speed)";
            NameP7[20] = "Analog Input (Torque)";
            NameP7[21] = "Reserved";
            NameP7[22] = "current alarm code";
            NameP7[23] = "current alarm code";
            NameP7[24] = "Alarm/Warning Code 1";
            NameP7[25] = "Reserved";
            NameP7[26] = "Reserved";
            NameP7[27] = "Reserved";
            NameP7[28] = "Reserved";
            NameP7[29] = "Reserved";
            NameP7[30] = "Reserved";
            NameP7[31] = "Reserved";
            NameP7[32] = "Reserved";
            NameP7[33] = "Reserved";
            NameP7[34] = "Reserved";
            NameP7[35] = "Reserved";
            NameP7[36] = "Reserved";
            NameP7[37] = "Reserved";
            NameP7[38] = "Reserved";
            NameP7[39] = "Reserved";
            NameP7[40] = "Alarm/Warning Code 2";
            NameP7[41] = "Alarm/Warning Code 3";
            NameP7[42] = "Alarm/Warning Code 4";
            NameP7[43] = "Alarm/Warning Code 5";
            NameP7[44] = "Alarm/Warning Code 6";
            NameP7[45] = "Alarm/Warning Code 7";
            NameP7[46] = "actual feed speed mm/min";
            NameP7[47] = "actual feed rate *10000 mm/min";
            NameP7[48] = "cumulative feed length um";
            NameP7[49] = "cumulative feed length *10000um";
            NameP7[50] = "machine actual position um";
            NameP7[51] = "The actual position of the machine *10000um";
            NameP7[52] = "machine movement stroke um";
            NameP7[53] = "Machine movement stroke *10000um";
            NameP7[54] = "Crop length um";
            NameP7[55] = "Crop length *10000um";
            NameP7[56] = "pulse wave / meter";
            NameP7[57] = "Pulse wave *10000/m";
            i = 0;
            foreach (System.Data.DataRow r in databaseDataSet6.Tables[0].Rows)
            {
                r[0] = NameP7[i];
                i++;
            }

            // Fixed texts are written directly instead of through NameP5 and NameP8, so these four
            // rows do not follow later changes to those names.
            databaseDataSet7.Tables[0].Rows[28][0] = "Reserved";
            databaseDataSet7.Tables[0].Rows[29][0] = "Reserved";
            databaseDataSet7.Tables[0].Rows[30][0] = "Input Point Status";
            databaseDataSet7.Tables[0].Rows[31][0] = "Input Point Status";
            // dataSet8 gets lowercase "reserved" in rows 28 and 29, while databaseDataSet7 gets
            // "Reserved"; NameToEC later replaces these two with NameP5[43].
            dataSet8.Tables[0].Rows[28][0] = "reserved";
            dataSet8.Tables[0].Rows[29][0] = "reserved";
            dataSet8.Tables[0].Rows[30][0] = "Input Point Status";
            dataSet8.Tables[0].Rows[31][0] = "Input Point Status";
            // dt holds all groups back to back, and i is the row position in that table. Rows 0 to
            // 154 take their names from the six arrays, and any later rows keep their database
            // names apart from the four set after the loop.
            i = 0;
            foreach (System.Data.DataRow r in dt.Rows)
            {
                // Each branch subtracts the group's first row to index its array; for example row
                // 45 falls in 40 to 86 and gets NameP2[5], "Maximum number of rotations", and row
                // 111 gets NameP5[0].
                if ((i >= 0) && (i < 20))
                {
                    r[0] = NameP0[i];
                }
                else if ((i >= 20) && (i < 40))
                {
                    r[0] = NameP1[i - 20];
                }
                else if ((i >= 40) && (i < 87))
                {
                    r[0] = NameP2[i - 40];
                }
                else if ((i >= 87) && (i < 100))
                {
                    r[0] = NameP3[i - 87];
                }
                else if ((i >= 100) && (i < 111))
                {
                    r[0] = NameP4[i - 100];
                }
                else if ((i >= 111) && (i < 155))
                {
                    r[0] = NameP5[i - 111];
                }
                i++;
            }
            // Indexing by position needs dt to hold at least 187 rows. When COM.sfxl matched
            // neither table, dt is empty and these lines throw IndexOutOfRangeException.
            dt.Rows[183][0] = "Reserved";
            dt.Rows[184][0] = "Reserved";
            dt.Rows[185][0] = "Input Point Status";
            dt.Rows[186][0] = "Input Point Status";

        }

    }
}
