/*
 * Fills the parameter grids of a form with Chinese row labels, reapplies localized resource
 * strings to the form's controls, pre-creates empty rows in the grid tables, and loads parameter
 * records from a SQL Server CE database into those rows. The row-creating InitTable methods have
 * to run before NameToChina, SetRows and SetRows1, because those methods only write into rows that
 * already exist and never add any. lang loads resources through the recursive Loading overloads,
 * then picks the naming, switch and prompt methods by language. SetRows and SetRows1 choose a
 * source table from COM.sfxl, fill the ParaData arrays, then copy them into the grid tables in row
 * order.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace 串口测试
{
    public partial class Parameter : Form
    {
        /// <summary>
        /// Writes the Chinese name into column 0 of each grid table. Each table gets its own label
        /// array, and a combined table dt gets the same labels again with offsets. The labels are
        /// positional, so row k of a table gets entry k of its array.
        /// </summary>
        private void NameToChina()
        {
            // NameP8 is used only at the end, for rows 185 and 186 of dt.
            NameP8 = "输入点状态";
            NameP0[0] = "主模式";
            NameP0[1] = "子模式0";
            NameP0[2] = "子模式1";
            NameP0[3] = "Modbus栈号";
            NameP0[4] = "串口参数";
            NameP0[5] = "旋转方向";
            NameP0[6] = "停机方法";
            NameP0[7] = "T-REF分配";
            NameP0[8] = "V-REF分配";
            NameP0[9] = "初始监视状态";
            NameP0[10] = "刚性设置";
            NameP0[11] = "电机选择";
            NameP0[12] = "过载倍数选择";
            NameP0[13] = "过载报警时间设定";
            NameP0[14] = "母线报警限值";
            NameP0[15] = "保留";
            NameP0[16] = "保留";
            NameP0[17] = "保留";
            NameP0[18] = "保留";
            NameP0[19] = "保留";

            // The shared counter is reset before each table's loop, so every table starts at label
            // 0. The table must not have more rows than the array has entries, or the indexing
            // throws.
            int i = 0;
            foreach (DataRow dr in databaseDataSet.Tables[0].Rows)
            {
                dr[0] = NameP0[i];
                i++;
            }

            NameP1[0] = "速度环增益";
            NameP1[1] = "速度环积分时间参数";
            NameP1[2] = "位置环增益";
            NameP1[3] = "转动惯量比";
            NameP1[4] = "第2速度环增益";
            NameP1[5] = "第2速度环积分时间参数";
            NameP1[6] = "第2位置环增益";
            NameP1[7] = "偏移";
            NameP1[8] = "偏移叠加范围";
            NameP1[9] = "前馈";
            NameP1[10] = "前馈滤波器时间参数";
            NameP1[11] = "模式开关选择";
            NameP1[12] = "模式开关（转矩指令）";
            NameP1[13] = "模式开关（速度指令）";
            NameP1[14] = "模式开关（加速度指令）";
            NameP1[15] = "模式开关（偏移脉冲）";
            NameP1[16] = "保留";
            NameP1[17] = "保留";
            NameP1[18] = "保留";
            NameP1[19] = "保留";
            i = 0;

            // Same row-by-row copy for the second table, using the 20 NameP1 labels.
            foreach (DataRow dr in databaseDataSet1.Tables[0].Rows)
            {
                dr[0] = NameP1[i];
                i++;
            }

            // Forty-seven labels, indices 0 to 46, which matches the 47 rows InitTable2 creates.
            NameP2[0] = "指令脉冲形态";
            NameP2[1] = "位置指令滤波器选择";
            NameP2[2] = "电子齿数比（分子）";
            NameP2[3] = "电子齿数比（分母）";
            NameP2[4] = "位置指令加减速时间参数（ms）";
            NameP2[5] = "旋转圈数上限";
            NameP2[6] = "额定速度时指令脉冲频率（100Hz）";
            NameP2[7] = "速度指令脉冲滤波时间（0.1ms）";
            NameP2[8] = "PG分频率数";
            NameP2[9] = "PG分频率数";
            NameP2[10] = "指令脉冲输入倍率";
            NameP2[11] = "内部脉冲触发";
            NameP2[12] = "位置环速度给定最大值";
            NameP2[13] = "脉冲定位标志";
            NameP2[14] = "内部脉冲指令";
            NameP2[15] = "内部脉冲指令";
            NameP2[16] = "保留";
            NameP2[17] = "死区补偿";
            NameP2[18] = "死区补偿";
            NameP2[19] = "死区补偿";
            NameP2[20] = "零点回归模式";
            NameP2[21] = "零点回归速度1";
            NameP2[22] = "零点回归速度2";
            NameP2[23] = "零点回归偏移转数";
            NameP2[24] = "零点回归偏移脉冲数";
            NameP2[25] = "位置指令运行模式";
            NameP2[26] = "段1内部脉冲指令";
            NameP2[27] = "段1内部脉冲指令";
            NameP2[28] = "段1给定速度";
            NameP2[29] = "段1调整时间";
            NameP2[30] = "段1滤波时间";
            NameP2[31] = "段2内部脉冲指令";
            NameP2[32] = "段2内部脉冲指令";
            NameP2[33] = "段2给定速度"; 
            NameP2[34] = "段2调整时间";
            NameP2[35] = "段2滤波时间";
            NameP2[36] = "段3脉冲数";
            NameP2[37] = "段3脉冲数";
            NameP2[38] = "段3速度";
            NameP2[39] = "段3等待时间";
            NameP2[40] = "段3加减速时间";
            NameP2[41] = "段4脉冲数";
            NameP2[42] = "段4脉冲数";
            NameP2[43] = "段4速度";
            NameP2[44] = "段4等待时间";
            NameP2[45] = "段4加减速时间";
            NameP2[46] = "位置S型加减速时间";
            i = 0;
            foreach (DataRow dr in databaseDataSet2.Tables[0].Rows)
            {
                dr[0] = NameP2[i];
                i++;
            }

            NameP3[0] = "速度指令输入增益";
            NameP3[1] = "内部设定速度1";
            NameP3[2] = "内部指令速度2";
            NameP3[3] = "内部指令速度3";
            NameP3[4] = "JOG微动速度";
            NameP3[5] = "软启动加速时间";
            NameP3[6] = "软启动减速时间";
            NameP3[7] = "速度指令滤波器时间参数";
            NameP3[8] = "速度反馈滤波器时间参数";
            NameP3[9] = "最大运行速度";
            NameP3[10] = "死区电压";
            NameP3[11] = "速度s加速度时间";
            NameP3[12] = "使能时刹车延时";
            i = 0;
            foreach (DataRow dr in databaseDataSet3.Tables[0].Rows)
            {
                dr[0] = NameP3[i];
                i++;
            }

            NameP4[0] = "转矩指令输入增益";
            NameP4[1] = "转矩指令滤波器时间参数";
            NameP4[2] = "内部正转矩限制";
            NameP4[3] = "内部反转矩限制";
            NameP4[4] = "外部正转矩限制";
            NameP4[5] = "外部反转矩限制";
            NameP4[6] = "紧急停止扭矩";
            NameP4[7] = "扭矩控制时的速度限制";
            NameP4[8] = "扭矩类功能开关";
            NameP4[9] = "内部转矩给定";
            NameP4[10] = "转矩死区";
            i = 0;
            foreach (DataRow dr in databaseDataSet4.Tables[0].Rows)
            {
                dr[0] = NameP4[i];
                i++;
            }

            NameP5[0] = "定位完成信号宽度";
            NameP5[1] = "零箝位电平";
            NameP5[2] = "旋转检测电平";
            NameP5[3] = "同速信号输出宽度";
            NameP5[4] = "接近信号宽度";
            NameP5[5] = "溢流电平";
            NameP5[6] = "伺服OFF延迟时间";
            NameP5[7] = "制动器指令输出速度";
            NameP5[8] = "制动器指令等待时间";
            NameP5[9] = "保留";
            // Entries 11 to 31 are the input-signal names and entries 32 to 43 are the
            // output-signal names. Together with entries 0 to 10 they make 44, which matches
            // InitTable5.
            NameP5[10] = "输入信号分配模式";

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
            NameP5[29] = "保留";
            NameP5[30] = "保留";
            NameP5[31] = "保留";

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
            NameP5[43] = "保留";
            i = 0;
            foreach (DataRow dr in databaseDataSet5.Tables[0].Rows)
            {
                dr[0] = NameP5[i];
                i++;
            }

            // NameP7 has 58 entries, which is the row count InitTable7 creates. It goes into
            // databaseDataSet6, so the array suffix and the DataSet suffix are not the same
            // number.
            NameP7[0] = "电机转速";
            NameP7[1] = "速度指令";
            NameP7[2] = "内部转矩指令";
            NameP7[3] = "旋转角（物理角度）";
            NameP7[4] = "x旋转角（电角度）";
            NameP7[5] = "母线电压";
            NameP7[6] = "模块温度";
            NameP7[7] = "输入指令脉冲速度";
            NameP7[8] = "偏移脉冲值L";
            NameP7[9] = "偏移脉冲值H";
            NameP7[10] = "旋转角（编码器值）L";
            NameP7[11] = "旋转角（编码器值）H";
            NameP7[12] = "输入指令脉冲数L";
            NameP7[13] = "输入指令脉冲数H";
            NameP7[14] = "反馈脉冲数L";
            NameP7[15] = "反馈脉冲数H";
            NameP7[16] = "当前位置（累计值）L";
            NameP7[17] = "当前位置（累计值）H";
            NameP7[18] = "当前电流0.1mA";
            NameP7[19] = "模拟量输入（速度）";
            NameP7[20] = "模拟量输入（转矩）";
            NameP7[21] = "保留";
            NameP7[22] = "当前报警代码";
            NameP7[23] = "当前报警代码";
            NameP7[24] = "报警/警告代码1";
            NameP7[25] = "保留";
            NameP7[26] = "保留";
            NameP7[27] = "保留";
            NameP7[28] = "保留";
            NameP7[29] = "保留";
            NameP7[30] = "保留";
            NameP7[31] = "保留";
            NameP7[32] = "保留";
            NameP7[33] = "保留";
            NameP7[34] = "保留";
            NameP7[35] = "保留";
            NameP7[36] = "保留";
            NameP7[37] = "保留";
            NameP7[38] = "保留";
            NameP7[39] = "保留";
            NameP7[40] = "报警/警告代码2";
            NameP7[41] = "报警/警告代码3";
            NameP7[42] = "报警/警告代码4";
            NameP7[43] = "报警/警告代码5";
            NameP7[44] = "报警/警告代码6";
            NameP7[45] = "报警/警告代码7";
            NameP7[46] = "实际进料速度 mm/min";
            NameP7[47] = "实际进料速度 *10000 mm/min";
            NameP7[48] = "累计进料长度 um";
            NameP7[49] = "累计进料长度 *10000um";
            NameP7[50] = "机台实际位置 um ";
            NameP7[51] = "机台实际位置 *10000um";
            NameP7[52] = "机台移动行程 um";
            NameP7[53] = "机台移动行程 *10000um";
            NameP7[54] = "裁剪长度 um";
            NameP7[55] = "裁剪长度 *10000um";
            NameP7[56] = "脉冲波/米";
            NameP7[57] = "脉冲波*10000/米";
            i = 0;
            foreach (DataRow dr in databaseDataSet6.Tables[0].Rows)
            {
                dr[0] = NameP7[i];
                i++;
            }

            // Only rows 28 to 31 of these two tables get labels here. Their other rows are left as
            // they are, so each table needs at least 32 rows, as InitTable8 creates.
            databaseDataSet7.Tables[0].Rows[28][0] = "保留";
            databaseDataSet7.Tables[0].Rows[29][0] = "保留";
            databaseDataSet7.Tables[0].Rows[30][0] = "输入点状态";
            databaseDataSet7.Tables[0].Rows[31][0] = "输入点状态";

            dataSet8.Tables[0].Rows[28][0] = "保留";
            dataSet8.Tables[0].Rows[29][0] = "保留";
            dataSet8.Tables[0].Rows[30][0] = "输入点状态";
            dataSet8.Tables[0].Rows[31][0] = "输入点状态";

            // The combined table holds the groups back to back: 0–19 NameP0, 20–39 NameP1, 40–86
            // NameP2, 87–99 NameP3, 100–110 NameP4, 111–154 NameP5. Each row takes the label at
            // its index minus the group's start. For example, row 95 falls in the 87–99 case and
            // gets NameP3[8].
            i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                switch (i)
                {
                    // The guards test i rather than the pattern variable n. Rows from 155 onward
                    // match no case and keep their existing column 0.
                    case int n when i >= 0 && i < 20:
                        dr[0] = NameP0[i];
                        break;
                    case int n when i >= 20 && i < 40:
                        dr[0] = NameP1[i-20];
                        break;
                    // The bounds 40 and 87 span exactly the 47 NameP2 entries, so each offset i -
                    // 40 stays within 0 to 46.
                    case int n when i >= 40 && i < 87:
                        dr[0] = NameP2[i - 40];
                        break;
                    case int n when i >= 87 && i < 100:
                        dr[0] = NameP3[i - 87];
                        break;
                    case int n when i >= 100 && i < 111:
                        dr[0] = NameP4[i -100];
                        break;
                    case int n when i >= 111 && i < 155:
                        dr[0] = NameP5[i - 111];
                        break;
                }
                i++;
            }
            // These fixed indices need dt to have at least 187 rows. They are written after the
            // loop, so they win over anything the loop did.
            dt.Rows[183][0] = "保留";
            dt.Rows[184][0] = "保留";
            dt.Rows[185][0] = NameP8;
            dt.Rows[186][0] = NameP8;
        }

        /// <summary>
        /// Rebuilds the form's visible text from the resource file, then swaps the table labels,
        /// switch texts and prompts for the chosen language. It can be called again to relocalize a
        /// form that is already showing.
        /// </summary>
        public void lang()
        {
            language = 串口测试.Properties.Settings.Default.DefaultLanguage;//读取语言
            // This assignment replaces the value just read from the settings, so the "en" branch
            // below is the one taken.
            language = "en";
            // ComponentResourceManager picks resources by the thread's current UI culture. The
            // language string is not passed to it, so it only affects which label methods run.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Parameter));
            // The recursion applies resources only to child controls, not to the form object
            // itself. That is why the form's Text and the toolbar items are set one by one below.
            this.Loading(this, resources);
            this.Text = resources.GetString("$this.Text");
            tbtn_export.ToolTipText = resources.GetString("tbtn_export.ToolTipText");
            tbtn_import.ToolTipText = resources.GetString("tbtn_import.ToolTipText");

            tbtn_open.Text = resources.GetString("tbtn_open.Text");
            tbtn_save.Text = resources.GetString("tbtn_save.Text");
            tbtn_save.ToolTipText = resources.GetString("tbtn_save.ToolTipText");
            toolStripButton1.ToolTipText = resources.GetString("toolStripButton1.ToolTipText");
            toolStripButton3.ToolTipText = resources.GetString("toolStripButton3.ToolTipText");
            // The label is cleared rather than loaded from resources, so it starts empty after
            // each language switch.
            toolStripLabel1.Text = "";
            // Any value other than "en" or "zh-CN" leaves the table labels, switches and prompts
            // unchanged. Only the resource-driven texts above are refreshed in that case.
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

        /// <summary>
        /// Walks the control tree depth first. Menus and grids get extra handling because their
        /// items and columns are components, not entries in Controls. Each child has its resources
        /// applied under its own Name before the walk goes down into it.
        /// </summary>
        private void Loading(Control control, ComponentResourceManager resources)
        {
            // The MenuStrip is applied under its own Name here. Its items are then handed to the
            // ToolStripMenuItem overload. That overload is chosen because a menu item is not a
            // Control.
            if (control is MenuStrip)
            {
                resources.ApplyResources(control, control.Name);
                MenuStrip m = (MenuStrip)control;
                if (m.Items.Count > 0)
                {
                    // The foreach casts every entry of Items to ToolStripMenuItem, so a MenuStrip
                    // reached here must hold only that item type at the top level.
                    foreach (ToolStripMenuItem item in m.Items)
                    {
                        Loading(item, resources);
                    }
                }
            }

            // DataGridView columns are not child controls, so their header text and other
            // resource-driven properties are applied here by column Name.
            if (control is DataGridView)
            {
                resources.ApplyResources(control, control.Name);
                DataGridView m = (DataGridView)control;
                if (m.Columns.Count > 0)
                {
                    foreach (DataGridViewColumn item in m.Columns)
                    {
                        Loading(item, resources);
                    }
                }
            }
            // Applying resources to the child before recursing means a nested menu strip or grid
            // has itself been localized before its own items or columns are.
            foreach (Control c in control.Controls)
            {
                resources.ApplyResources(c, c.Name);
                Loading(c, resources);
            }

        }
        /// <summary>
        /// Column handler. It does nothing for a null column and does not recurse, since a column
        /// has no children to localize.
        /// </summary>
        private static void Loading(DataGridViewColumn item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
            }
        }
        /// <summary>
        /// Applies resources to the menu item, then recurses into its drop-down items. This lets
        /// nested submenus of any depth be localized by name.
        /// </summary>
        private static void Loading(ToolStripMenuItem item, ComponentResourceManager resources)
        {
            if (item != null)
            {
                resources.ApplyResources(item, item.Name);
                if (item.DropDownItems.Count > 0)
                {
                    // As with the top-level items, each drop-down entry is cast to
                    // ToolStripMenuItem, so the drop-down lists must contain only that type.
                    foreach (ToolStripMenuItem dropItem in item.DropDownItems)
                    {
                        Loading(dropItem, resources);
                    }
                }

            }
        }

        /// <summary>
        /// Adds 20 empty rows to the first table of the DataSet. The loop count is fixed, and the
        /// AddRowNum argument does not change it. The rows must exist before NameToChina or SetRows
        /// write into them by position.
        /// </summary>
        private void InitTable(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 20; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Adds 20 empty rows, matching the 20 NameP1 labels and the 20 records SetRows1 reads.
        /// </summary>
        private void InitTable1(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 20; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Adds 47 empty rows, one per NameP2 label.
        /// </summary>
        private void InitTable2(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 47; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Adds 13 empty rows, one per NameP3 label.
        /// </summary>
        private void InitTable3(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 13; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Adds 11 empty rows, one per NameP4 label.
        /// </summary>
        private void InitTable4(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 11; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Adds 44 empty rows, one per NameP5 label.
        /// </summary>
        private void InitTable5(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 44; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Adds 58 empty rows, one per NameP7 label.
        /// </summary>
        private void InitTable7(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 58; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Adds 32 empty rows, so that indices 28 to 31, which NameToChina labels directly, exist.
        /// </summary>
        private void InitTable8(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 32; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Adds 127 empty rows to the first table of the given DataSet. As with the others, the
        /// count is fixed and does not depend on AddRowNum.
        /// </summary>
        private void InitTableall(DataSet dataSet, int AddRowNum)
        {
            for (int i = 0; i < 127; i++)
            {
                DataRow row = dataSet.Tables[0].NewRow();
                dataSet.Tables[0].Rows.Add(row);
            }
        }
        /// <summary>
        /// Loads the first 20 parameter records for the current device type into ParaData. It then
        /// copies name, address, the three values, the limits and the description into
        /// databaseDataSet's rows. The ParaData array has to be allocated elsewhere before this
        /// runs.
        /// </summary>
        private void SetRows()
        {
            int i = 0;
            // COM.sfxl picks the source table. "CZ" reads tbl_P00 by column position and "AM"
            // reads tbl_P001 by column name. Any other value loads nothing and leaves ParaData as
            // it was before the copy below.
            if (COM.sfxl.Equals("CZ"))
            {
                // The adapter opens and closes conn itself if it is closed. Fill builds the
                // DataTable's columns from the query result.
                SqlCeDataAdapter sda = new SqlCeDataAdapter("select * from tbl_P00", conn);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                // Reads exactly 20 rows, so the source table must have at least 20, or Rows[j]
                // throws.
                for (int j = 0; j < 20; j++)
                {
                    DataRow dr = dt.Rows[j];
                    ParaData[i].defaultvalue = dr[2].ToString();
                    ParaData[i].currentvalue = dr[3].ToString();
                    ParaData[i].filevalue = dr[4].ToString();
                    // int.Parse and short.Parse throw on empty or non-numeric cells. So the limit,
                    // permission and format columns must hold whole numbers in range. In this
                    // branch those are columns 5, 6, 9 and 10, and column 7 is skipped.
                    ParaData[i].minvalue = int.Parse(dr[5].ToString());
                    ParaData[i].maxvalue = int.Parse(dr[6].ToString());
                    ParaData[i].description = dr[8].ToString();
                    ParaData[i].name = dr[0].ToString();
                    ParaData[i].address = dr[1].ToString();
                    ParaData[i].operation = short.Parse(dr[9].ToString());
                    ParaData[i].dispformat = short.Parse(dr[10].ToString());
                    i++;
                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                // The "AM" table is read by its Chinese column names, so its columns may be in any
                // order, but those names must exist.
                SqlCeDataAdapter sda = new SqlCeDataAdapter("select * from tbl_P001", conn);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                for (int j = 0; j < 20; j++)
                {
                    DataRow dr = dt.Rows[j];
                    ParaData[i].defaultvalue = dr["默认值"].ToString();
                    ParaData[i].currentvalue = dr["当前值"].ToString();
                    ParaData[i].filevalue = dr["文件数据"].ToString();
                    ParaData[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData[i].description = dr["参数说明"].ToString();
                    ParaData[i].name = dr["名称"].ToString();
                    ParaData[i].address = dr["地址"].ToString();
                    ParaData[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;
                }
            }


            // Copies ParaData into the grid by position. The grid needs no more rows than ParaData
            // has entries. The operation and display-format fields stay only in ParaData and are
            // not shown.
            i = 0;
            foreach (DataRow row in databaseDataSet.Tables[0].Rows)
            {
                row[0] = ParaData[i].name;
                row[1] = ParaData[i].address;
                row[2] = ParaData[i].defaultvalue;
                row[3] = ParaData[i].currentvalue;
                row[4] = ParaData[i].filevalue;
                row[5] = ParaData[i].minvalue;
                row[6] = ParaData[i].maxvalue;
                // Column 7 of the grid holds the description, which the "CZ" source reads from
                // column 8.
                row[7] = ParaData[i].description;

                i++;

            }

        }

        /// <summary>
        /// Same load-then-copy flow as SetRows, for the second parameter group. It fills ParaData1
        /// and databaseDataSet1. Both device branches read the source by column name.
        /// </summary>
        private void SetRows1()
        {
            int i = 0;
            if (COM.sfxl.Equals("CZ"))
            {
                // "CZ" reads tbl_P01 and "AM" reads tbl_P011. Each must supply at least 20 rows
                // with whole-number limit, permission and format cells.
                SqlCeDataAdapter sda = new SqlCeDataAdapter("select * from tbl_P01", conn);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                for (int j = 0; j < 20; j++)
                {
                    DataRow dr = dt.Rows[j];
                    ParaData1[i].defaultvalue = dr["默认值"].ToString();
                    ParaData1[i].currentvalue = dr["当前值"].ToString();
                    ParaData1[i].filevalue = dr["文件数据"].ToString();
                    ParaData1[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData1[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData1[i].description = dr["参数说明"].ToString();
                    ParaData1[i].name = dr["名称"].ToString();
                    ParaData1[i].address = dr["地址"].ToString();
                    ParaData1[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData1[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;
                }
            }
            else if (COM.sfxl.Equals("AM"))
            {
                SqlCeDataAdapter sda = new SqlCeDataAdapter("select * from tbl_P011", conn);
                DataTable dt = new DataTable();
                sda.Fill(dt);
                for (int j = 0; j < 20; j++)
                {
                    DataRow dr = dt.Rows[j];
                    ParaData1[i].defaultvalue = dr["默认值"].ToString();
                    ParaData1[i].currentvalue = dr["当前值"].ToString();
                    ParaData1[i].filevalue = dr["文件数据"].ToString();
                    ParaData1[i].minvalue = int.Parse(dr["最小值"].ToString());
                    ParaData1[i].maxvalue = int.Parse(dr["最大值"].ToString());
                    ParaData1[i].description = dr["参数说明"].ToString();
                    ParaData1[i].name = dr["名称"].ToString();
                    ParaData1[i].address = dr["地址"].ToString();
                    ParaData1[i].operation = short.Parse(dr["权限"].ToString());
                    ParaData1[i].dispformat = short.Parse(dr["数据类型"].ToString());
                    i++;
                }
            }
            // Row k of databaseDataSet1 gets record k of ParaData1. With 20 rows from InitTable1,
            // this uses exactly the 20 records loaded above.
            i = 0;
            foreach (DataRow row in databaseDataSet1.Tables[0].Rows)
            {
                row[0] = ParaData1[i].name;
                row[1] = ParaData1[i].address;
                row[2] = ParaData1[i].defaultvalue;
                row[3] = ParaData1[i].currentvalue;
                row[4] = ParaData1[i].filevalue;
                row[5] = ParaData1[i].minvalue;
                row[6] = ParaData1[i].maxvalue;
                row[7] = ParaData1[i].description;

                i++;
            }
        }
    }
}
