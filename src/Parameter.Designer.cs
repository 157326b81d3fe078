namespace 串口测试
{
    public partial class Parameter
    {
		private void InitializeComponent()
		{
			this.components = new global::System.ComponentModel.Container();
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::串口测试.Parameter));
			this.timer1 = new global::System.Windows.Forms.Timer(this.components);
			this.toolStrip1 = new global::System.Windows.Forms.ToolStrip();
			this.tbtn_open = new global::System.Windows.Forms.ToolStripButton();
			this.toolStripButton1 = new global::System.Windows.Forms.ToolStripButton();
			this.tbtn_save = new global::System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new global::System.Windows.Forms.ToolStripSeparator();
			this.tbtn_import = new global::System.Windows.Forms.ToolStripButton();
			this.tbtn_export = new global::System.Windows.Forms.ToolStripButton();
			this.toolStripButton3 = new global::System.Windows.Forms.ToolStripButton();
			this.toolStripLabel1 = new global::System.Windows.Forms.ToolStripLabel();
			this.backgroundWorker1 = new global::System.ComponentModel.BackgroundWorker();
			this.backgroundWorker2 = new global::System.ComponentModel.BackgroundWorker();
			this.tblP08BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.databaseDataSet7 = new 串口测试.DatabaseDataSet7();
			this.tblP07BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.databaseDataSet6 = new 串口测试.DatabaseDataSet6();
			this.tblP05BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.databaseDataSet5 = new 串口测试.DatabaseDataSet5();
			this.tblP04BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.databaseDataSet4 = new 串口测试.DatabaseDataSet4();
			this.tblP03BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.databaseDataSet3 = new 串口测试.DatabaseDataSet3();
			this.tblP02BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.databaseDataSet2 = new 串口测试.DatabaseDataSet2();
			this.tblP01BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.databaseDataSet1 = new 串口测试.DatabaseDataSet1();
			this.tblP00BindingSource = new global::System.Windows.Forms.BindingSource(this.components);
			this.databaseDataSet = new 串口测试.DatabaseDataSet();
			this.tbl_P00TableAdapter = new 串口测试.DatabaseDataSetTableAdapters.tbl_P00TableAdapter();
			this.tbl_P01TableAdapter = new 串口测试.DatabaseDataSet1TableAdapters.tbl_P01TableAdapter();
			this.tbl_P02TableAdapter = new 串口测试.DatabaseDataSet2TableAdapters.tbl_P02TableAdapter();
			this.tbl_P03TableAdapter = new 串口测试.DatabaseDataSet3TableAdapters.tbl_P03TableAdapter();
			this.tbl_P04TableAdapter = new 串口测试.DatabaseDataSet4TableAdapters.tbl_P04TableAdapter();
			this.tbl_P05TableAdapter = new 串口测试.DatabaseDataSet5TableAdapters.tbl_P05TableAdapter();
			this.tbl_P07TableAdapter = new 串口测试.DatabaseDataSet6TableAdapters.tbl_P07TableAdapter();
			this.tp_all = new global::System.Windows.Forms.TabPage();
			this.dataGridView1 = new global::System.Windows.Forms.DataGridView();
			this.tp_P08 = new global::System.Windows.Forms.TabPage();
			this.dgv_P08 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn7 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tp_P07 = new global::System.Windows.Forms.TabPage();
			this.dgv_P07 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn6 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tp_P05 = new global::System.Windows.Forms.TabPage();
			this.dgv_P05 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn5 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tp_P04 = new global::System.Windows.Forms.TabPage();
			this.dgv_P04 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn4 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tp_P03 = new global::System.Windows.Forms.TabPage();
			this.dgv_P03 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn3 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tp_P02 = new global::System.Windows.Forms.TabPage();
			this.dgv_P02 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn2 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tp_P01 = new global::System.Windows.Forms.TabPage();
			this.dgv_P01 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn1 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tp_P00 = new global::System.Windows.Forms.TabPage();
			this.dgv_P00 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.tbc_Parameter = new global::System.Windows.Forms.TabControl();
			this.tp_P081 = new global::System.Windows.Forms.TabPage();
			this.dataGridView2 = new global::System.Windows.Forms.DataGridView();
			this.名称DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.地址DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.默认值DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.当前值DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.文件数据DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最小值DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.最大值DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.单位DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.参数说明DataGridViewTextBoxColumn8 = new global::System.Windows.Forms.DataGridViewTextBoxColumn();
			this.bindingSource1 = new global::System.Windows.Forms.BindingSource(this.components);
			this.dataSet8 = new 串口测试.DataSet8();
			this.tbl_P08TableAdapter = new 串口测试.DataSet8TableAdapters.tbl_P08TableAdapter();
			this.toolStrip1.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP08BindingSource)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet7)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP07BindingSource)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet6)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP05BindingSource)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet5)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP04BindingSource)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet4)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP03BindingSource)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet3)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP02BindingSource)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet2)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP01BindingSource)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP00BindingSource)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet)).BeginInit();
			this.tp_all.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.tp_P08.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P08)).BeginInit();
			this.tp_P07.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P07)).BeginInit();
			this.tp_P05.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P05)).BeginInit();
			this.tp_P04.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P04)).BeginInit();
			this.tp_P03.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P03)).BeginInit();
			this.tp_P02.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P02)).BeginInit();
			this.tp_P01.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P01)).BeginInit();
			this.tp_P00.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P00)).BeginInit();
			this.tbc_Parameter.SuspendLayout();
			this.tp_P081.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataSet8)).BeginInit();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Interval = 500;
			this.timer1.Tick += new global::System.EventHandler(this.timer1_Tick);
			// 
			// toolStrip1
			// 
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.BackColor = global::System.Drawing.Color.DarkGray;
			this.toolStrip1.ImageScalingSize = new global::System.Drawing.Size(45, 45);
			this.toolStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.tbtn_open,
            this.toolStripButton1,
            this.tbtn_save,
            this.toolStripSeparator1,
            this.tbtn_import,
            this.tbtn_export,
            this.toolStripButton3,
            this.toolStripLabel1});
			this.toolStrip1.Name = "toolStrip1";
			// 
			// tbtn_open
			// 
			resources.ApplyResources(this.tbtn_open, "tbtn_open");
			this.tbtn_open.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtn_open.Name = "tbtn_open";
			this.tbtn_open.Click += new global::System.EventHandler(this.tbtn_open_Click);
			// 
			// toolStripButton1
			// 
			resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
			this.toolStripButton1.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripButton1.Name = "toolStripButton1";
			this.toolStripButton1.Click += new global::System.EventHandler(this.toolStripButton1_Click);
			// 
			// tbtn_save
			// 
			resources.ApplyResources(this.tbtn_save, "tbtn_save");
			this.tbtn_save.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtn_save.Name = "tbtn_save";
			this.tbtn_save.Click += new global::System.EventHandler(this.tbtn_save_Click);
			// 
			// toolStripSeparator1
			// 
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			// 
			// tbtn_import
			// 
			resources.ApplyResources(this.tbtn_import, "tbtn_import");
			this.tbtn_import.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtn_import.Name = "tbtn_import";
			this.tbtn_import.Click += new global::System.EventHandler(this.tbtn_import_Click);
			// 
			// tbtn_export
			// 
			resources.ApplyResources(this.tbtn_export, "tbtn_export");
			this.tbtn_export.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tbtn_export.Name = "tbtn_export";
			this.tbtn_export.Click += new global::System.EventHandler(this.tbtn_export_Click);
			// 
			// toolStripButton3
			// 
			resources.ApplyResources(this.toolStripButton3, "toolStripButton3");
			this.toolStripButton3.BackColor = global::System.Drawing.Color.Silver;
			this.toolStripButton3.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripButton3.ForeColor = global::System.Drawing.Color.Red;
			this.toolStripButton3.Name = "toolStripButton3";
			// 
			// toolStripLabel1
			// 
			resources.ApplyResources(this.toolStripLabel1, "toolStripLabel1");
			this.toolStripLabel1.Margin = new global::System.Windows.Forms.Padding(200, 1, 0, 2);
			this.toolStripLabel1.Name = "toolStripLabel1";
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.WorkerSupportsCancellation = true;
			this.backgroundWorker1.DoWork += new global::System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.ProgressChanged += new global::System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
			this.backgroundWorker1.RunWorkerCompleted += new global::System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// backgroundWorker2
			// 
			this.backgroundWorker2.WorkerSupportsCancellation = true;
			// 
			// tblP08BindingSource
			// 
			this.tblP08BindingSource.DataMember = "tbl_P08";
			this.tblP08BindingSource.DataSource = this.databaseDataSet7;
			// 
			// databaseDataSet7
			// 
			this.databaseDataSet7.DataSetName = "DatabaseDataSet7";
			this.databaseDataSet7.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tblP07BindingSource
			// 
			this.tblP07BindingSource.DataMember = "tbl_P07";
			this.tblP07BindingSource.DataSource = this.databaseDataSet6;
			// 
			// databaseDataSet6
			// 
			this.databaseDataSet6.DataSetName = "DatabaseDataSet6";
			this.databaseDataSet6.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tblP05BindingSource
			// 
			this.tblP05BindingSource.DataMember = "tbl_P05";
			this.tblP05BindingSource.DataSource = this.databaseDataSet5;
			// 
			// databaseDataSet5
			// 
			this.databaseDataSet5.DataSetName = "DatabaseDataSet5";
			this.databaseDataSet5.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tblP04BindingSource
			// 
			this.tblP04BindingSource.DataMember = "tbl_P04";
			this.tblP04BindingSource.DataSource = this.databaseDataSet4;
			// 
			// databaseDataSet4
			// 
			this.databaseDataSet4.DataSetName = "DatabaseDataSet4";
			this.databaseDataSet4.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tblP03BindingSource
			// 
			this.tblP03BindingSource.DataMember = "tbl_P03";
			this.tblP03BindingSource.DataSource = this.databaseDataSet3;
			// 
			// databaseDataSet3
			// 
			this.databaseDataSet3.DataSetName = "DatabaseDataSet3";
			this.databaseDataSet3.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tblP02BindingSource
			// 
			this.tblP02BindingSource.DataMember = "tbl_P02";
			this.tblP02BindingSource.DataSource = this.databaseDataSet2;
			// 
			// databaseDataSet2
			// 
			this.databaseDataSet2.DataSetName = "DatabaseDataSet2";
			this.databaseDataSet2.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tblP01BindingSource
			// 
			this.tblP01BindingSource.DataMember = "tbl_P01";
			this.tblP01BindingSource.DataSource = this.databaseDataSet1;
			// 
			// databaseDataSet1
			// 
			this.databaseDataSet1.DataSetName = "DatabaseDataSet1";
			this.databaseDataSet1.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tblP00BindingSource
			// 
			this.tblP00BindingSource.DataMember = "tbl_P00";
			this.tblP00BindingSource.DataSource = this.databaseDataSet;
			// 
			// databaseDataSet
			// 
			this.databaseDataSet.DataSetName = "DatabaseDataSet";
			this.databaseDataSet.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tbl_P00TableAdapter
			// 
			this.tbl_P00TableAdapter.ClearBeforeFill = true;
			// 
			// tbl_P01TableAdapter
			// 
			this.tbl_P01TableAdapter.ClearBeforeFill = true;
			// 
			// tbl_P02TableAdapter
			// 
			this.tbl_P02TableAdapter.ClearBeforeFill = true;
			// 
			// tbl_P03TableAdapter
			// 
			this.tbl_P03TableAdapter.ClearBeforeFill = true;
			// 
			// tbl_P04TableAdapter
			// 
			this.tbl_P04TableAdapter.ClearBeforeFill = true;
			// 
			// tbl_P05TableAdapter
			// 
			this.tbl_P05TableAdapter.ClearBeforeFill = true;
			// 
			// tbl_P07TableAdapter
			// 
			this.tbl_P07TableAdapter.ClearBeforeFill = true;
			// 
			// tp_all
			// 
			resources.ApplyResources(this.tp_all, "tp_all");
			this.tp_all.Controls.Add(this.dataGridView1);
			this.tp_all.Name = "tp_all";
			this.tp_all.UseVisualStyleBackColor = true;
			// 
			// dataGridView1
			// 
			resources.ApplyResources(this.dataGridView1, "dataGridView1");
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView1.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.RowTemplate.Height = 23;
			this.dataGridView1.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
			this.dataGridView1.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit_1);
			this.dataGridView1.CellValidated += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValidated);
			this.dataGridView1.Paint += new global::System.Windows.Forms.PaintEventHandler(this.dataGridView1_Paint);
			// 
			// tp_P08
			// 
			resources.ApplyResources(this.tp_P08, "tp_P08");
			this.tp_P08.Controls.Add(this.dgv_P08);
			this.tp_P08.Name = "tp_P08";
			this.tp_P08.UseVisualStyleBackColor = true;
			// 
			// dgv_P08
			// 
			resources.ApplyResources(this.dgv_P08, "dgv_P08");
			this.dgv_P08.AllowUserToAddRows = false;
			this.dgv_P08.AutoGenerateColumns = false;
			this.dgv_P08.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_P08.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_P08.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn7,
            this.地址DataGridViewTextBoxColumn7,
            this.默认值DataGridViewTextBoxColumn7,
            this.当前值DataGridViewTextBoxColumn7,
            this.文件数据DataGridViewTextBoxColumn7,
            this.最小值DataGridViewTextBoxColumn7,
            this.最大值DataGridViewTextBoxColumn7,
            this.单位DataGridViewTextBoxColumn7,
            this.参数说明DataGridViewTextBoxColumn7});
			this.dgv_P08.DataSource = this.tblP08BindingSource;
			this.dgv_P08.Name = "dgv_P08";
			this.dgv_P08.RowTemplate.Height = 23;
			// 
			// 名称DataGridViewTextBoxColumn7
			// 
			this.名称DataGridViewTextBoxColumn7.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn7, "名称DataGridViewTextBoxColumn7");
			this.名称DataGridViewTextBoxColumn7.Name = "名称DataGridViewTextBoxColumn7";
			this.名称DataGridViewTextBoxColumn7.ReadOnly = true;
			this.名称DataGridViewTextBoxColumn7.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn7
			// 
			this.地址DataGridViewTextBoxColumn7.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn7, "地址DataGridViewTextBoxColumn7");
			this.地址DataGridViewTextBoxColumn7.Name = "地址DataGridViewTextBoxColumn7";
			this.地址DataGridViewTextBoxColumn7.ReadOnly = true;
			// 
			// 默认值DataGridViewTextBoxColumn7
			// 
			this.默认值DataGridViewTextBoxColumn7.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn7, "默认值DataGridViewTextBoxColumn7");
			this.默认值DataGridViewTextBoxColumn7.Name = "默认值DataGridViewTextBoxColumn7";
			this.默认值DataGridViewTextBoxColumn7.ReadOnly = true;
			this.默认值DataGridViewTextBoxColumn7.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn7
			// 
			this.当前值DataGridViewTextBoxColumn7.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn7, "当前值DataGridViewTextBoxColumn7");
			this.当前值DataGridViewTextBoxColumn7.Name = "当前值DataGridViewTextBoxColumn7";
			this.当前值DataGridViewTextBoxColumn7.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn7
			// 
			this.文件数据DataGridViewTextBoxColumn7.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn7, "文件数据DataGridViewTextBoxColumn7");
			this.文件数据DataGridViewTextBoxColumn7.Name = "文件数据DataGridViewTextBoxColumn7";
			this.文件数据DataGridViewTextBoxColumn7.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn7
			// 
			this.最小值DataGridViewTextBoxColumn7.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn7, "最小值DataGridViewTextBoxColumn7");
			this.最小值DataGridViewTextBoxColumn7.Name = "最小值DataGridViewTextBoxColumn7";
			this.最小值DataGridViewTextBoxColumn7.ReadOnly = true;
			this.最小值DataGridViewTextBoxColumn7.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn7
			// 
			this.最大值DataGridViewTextBoxColumn7.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn7, "最大值DataGridViewTextBoxColumn7");
			this.最大值DataGridViewTextBoxColumn7.Name = "最大值DataGridViewTextBoxColumn7";
			this.最大值DataGridViewTextBoxColumn7.ReadOnly = true;
			this.最大值DataGridViewTextBoxColumn7.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn7
			// 
			this.单位DataGridViewTextBoxColumn7.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn7, "单位DataGridViewTextBoxColumn7");
			this.单位DataGridViewTextBoxColumn7.Name = "单位DataGridViewTextBoxColumn7";
			this.单位DataGridViewTextBoxColumn7.ReadOnly = true;
			this.单位DataGridViewTextBoxColumn7.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn7
			// 
			this.参数说明DataGridViewTextBoxColumn7.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn7, "参数说明DataGridViewTextBoxColumn7");
			this.参数说明DataGridViewTextBoxColumn7.Name = "参数说明DataGridViewTextBoxColumn7";
			this.参数说明DataGridViewTextBoxColumn7.ReadOnly = true;
			this.参数说明DataGridViewTextBoxColumn7.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tp_P07
			// 
			resources.ApplyResources(this.tp_P07, "tp_P07");
			this.tp_P07.Controls.Add(this.dgv_P07);
			this.tp_P07.Name = "tp_P07";
			this.tp_P07.UseVisualStyleBackColor = true;
			// 
			// dgv_P07
			// 
			resources.ApplyResources(this.dgv_P07, "dgv_P07");
			this.dgv_P07.AllowUserToAddRows = false;
			this.dgv_P07.AutoGenerateColumns = false;
			this.dgv_P07.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_P07.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_P07.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn6,
            this.地址DataGridViewTextBoxColumn6,
            this.默认值DataGridViewTextBoxColumn6,
            this.当前值DataGridViewTextBoxColumn6,
            this.文件数据DataGridViewTextBoxColumn6,
            this.最小值DataGridViewTextBoxColumn6,
            this.最大值DataGridViewTextBoxColumn6,
            this.单位DataGridViewTextBoxColumn6,
            this.参数说明DataGridViewTextBoxColumn6});
			this.dgv_P07.DataSource = this.tblP07BindingSource;
			this.dgv_P07.Name = "dgv_P07";
			this.dgv_P07.RowTemplate.Height = 23;
			// 
			// 名称DataGridViewTextBoxColumn6
			// 
			this.名称DataGridViewTextBoxColumn6.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn6, "名称DataGridViewTextBoxColumn6");
			this.名称DataGridViewTextBoxColumn6.Name = "名称DataGridViewTextBoxColumn6";
			this.名称DataGridViewTextBoxColumn6.ReadOnly = true;
			this.名称DataGridViewTextBoxColumn6.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn6
			// 
			this.地址DataGridViewTextBoxColumn6.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn6, "地址DataGridViewTextBoxColumn6");
			this.地址DataGridViewTextBoxColumn6.Name = "地址DataGridViewTextBoxColumn6";
			this.地址DataGridViewTextBoxColumn6.ReadOnly = true;
			// 
			// 默认值DataGridViewTextBoxColumn6
			// 
			this.默认值DataGridViewTextBoxColumn6.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn6, "默认值DataGridViewTextBoxColumn6");
			this.默认值DataGridViewTextBoxColumn6.Name = "默认值DataGridViewTextBoxColumn6";
			this.默认值DataGridViewTextBoxColumn6.ReadOnly = true;
			this.默认值DataGridViewTextBoxColumn6.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn6
			// 
			this.当前值DataGridViewTextBoxColumn6.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn6, "当前值DataGridViewTextBoxColumn6");
			this.当前值DataGridViewTextBoxColumn6.Name = "当前值DataGridViewTextBoxColumn6";
			this.当前值DataGridViewTextBoxColumn6.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn6
			// 
			this.文件数据DataGridViewTextBoxColumn6.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn6, "文件数据DataGridViewTextBoxColumn6");
			this.文件数据DataGridViewTextBoxColumn6.Name = "文件数据DataGridViewTextBoxColumn6";
			this.文件数据DataGridViewTextBoxColumn6.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn6
			// 
			this.最小值DataGridViewTextBoxColumn6.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn6, "最小值DataGridViewTextBoxColumn6");
			this.最小值DataGridViewTextBoxColumn6.Name = "最小值DataGridViewTextBoxColumn6";
			this.最小值DataGridViewTextBoxColumn6.ReadOnly = true;
			this.最小值DataGridViewTextBoxColumn6.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn6
			// 
			this.最大值DataGridViewTextBoxColumn6.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn6, "最大值DataGridViewTextBoxColumn6");
			this.最大值DataGridViewTextBoxColumn6.Name = "最大值DataGridViewTextBoxColumn6";
			this.最大值DataGridViewTextBoxColumn6.ReadOnly = true;
			this.最大值DataGridViewTextBoxColumn6.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn6
			// 
			this.单位DataGridViewTextBoxColumn6.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn6, "单位DataGridViewTextBoxColumn6");
			this.单位DataGridViewTextBoxColumn6.Name = "单位DataGridViewTextBoxColumn6";
			this.单位DataGridViewTextBoxColumn6.ReadOnly = true;
			this.单位DataGridViewTextBoxColumn6.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn6
			// 
			this.参数说明DataGridViewTextBoxColumn6.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn6, "参数说明DataGridViewTextBoxColumn6");
			this.参数说明DataGridViewTextBoxColumn6.Name = "参数说明DataGridViewTextBoxColumn6";
			this.参数说明DataGridViewTextBoxColumn6.ReadOnly = true;
			this.参数说明DataGridViewTextBoxColumn6.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tp_P05
			// 
			resources.ApplyResources(this.tp_P05, "tp_P05");
			this.tp_P05.Controls.Add(this.dgv_P05);
			this.tp_P05.Name = "tp_P05";
			this.tp_P05.UseVisualStyleBackColor = true;
			// 
			// dgv_P05
			// 
			resources.ApplyResources(this.dgv_P05, "dgv_P05");
			this.dgv_P05.AllowUserToAddRows = false;
			this.dgv_P05.AutoGenerateColumns = false;
			this.dgv_P05.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_P05.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_P05.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn5,
            this.地址DataGridViewTextBoxColumn5,
            this.默认值DataGridViewTextBoxColumn5,
            this.当前值DataGridViewTextBoxColumn5,
            this.文件数据DataGridViewTextBoxColumn5,
            this.最小值DataGridViewTextBoxColumn5,
            this.最大值DataGridViewTextBoxColumn5,
            this.单位DataGridViewTextBoxColumn5,
            this.参数说明DataGridViewTextBoxColumn5});
			this.dgv_P05.DataSource = this.tblP05BindingSource;
			this.dgv_P05.Name = "dgv_P05";
			this.dgv_P05.RowTemplate.Height = 23;
			this.dgv_P05.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_P05_CellBeginEdit);
			this.dgv_P05.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_P05_CellEndEdit);
			// 
			// 名称DataGridViewTextBoxColumn5
			// 
			this.名称DataGridViewTextBoxColumn5.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn5, "名称DataGridViewTextBoxColumn5");
			this.名称DataGridViewTextBoxColumn5.Name = "名称DataGridViewTextBoxColumn5";
			this.名称DataGridViewTextBoxColumn5.ReadOnly = true;
			this.名称DataGridViewTextBoxColumn5.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn5
			// 
			this.地址DataGridViewTextBoxColumn5.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn5, "地址DataGridViewTextBoxColumn5");
			this.地址DataGridViewTextBoxColumn5.Name = "地址DataGridViewTextBoxColumn5";
			this.地址DataGridViewTextBoxColumn5.ReadOnly = true;
			// 
			// 默认值DataGridViewTextBoxColumn5
			// 
			this.默认值DataGridViewTextBoxColumn5.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn5, "默认值DataGridViewTextBoxColumn5");
			this.默认值DataGridViewTextBoxColumn5.Name = "默认值DataGridViewTextBoxColumn5";
			this.默认值DataGridViewTextBoxColumn5.ReadOnly = true;
			this.默认值DataGridViewTextBoxColumn5.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn5
			// 
			this.当前值DataGridViewTextBoxColumn5.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn5, "当前值DataGridViewTextBoxColumn5");
			this.当前值DataGridViewTextBoxColumn5.Name = "当前值DataGridViewTextBoxColumn5";
			this.当前值DataGridViewTextBoxColumn5.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn5
			// 
			this.文件数据DataGridViewTextBoxColumn5.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn5, "文件数据DataGridViewTextBoxColumn5");
			this.文件数据DataGridViewTextBoxColumn5.Name = "文件数据DataGridViewTextBoxColumn5";
			this.文件数据DataGridViewTextBoxColumn5.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn5
			// 
			this.最小值DataGridViewTextBoxColumn5.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn5, "最小值DataGridViewTextBoxColumn5");
			this.最小值DataGridViewTextBoxColumn5.Name = "最小值DataGridViewTextBoxColumn5";
			this.最小值DataGridViewTextBoxColumn5.ReadOnly = true;
			this.最小值DataGridViewTextBoxColumn5.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn5
			// 
			this.最大值DataGridViewTextBoxColumn5.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn5, "最大值DataGridViewTextBoxColumn5");
			this.最大值DataGridViewTextBoxColumn5.Name = "最大值DataGridViewTextBoxColumn5";
			this.最大值DataGridViewTextBoxColumn5.ReadOnly = true;
			this.最大值DataGridViewTextBoxColumn5.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn5
			// 
			this.单位DataGridViewTextBoxColumn5.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn5, "单位DataGridViewTextBoxColumn5");
			this.单位DataGridViewTextBoxColumn5.Name = "单位DataGridViewTextBoxColumn5";
			this.单位DataGridViewTextBoxColumn5.ReadOnly = true;
			this.单位DataGridViewTextBoxColumn5.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn5
			// 
			this.参数说明DataGridViewTextBoxColumn5.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn5, "参数说明DataGridViewTextBoxColumn5");
			this.参数说明DataGridViewTextBoxColumn5.Name = "参数说明DataGridViewTextBoxColumn5";
			this.参数说明DataGridViewTextBoxColumn5.ReadOnly = true;
			this.参数说明DataGridViewTextBoxColumn5.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tp_P04
			// 
			resources.ApplyResources(this.tp_P04, "tp_P04");
			this.tp_P04.Controls.Add(this.dgv_P04);
			this.tp_P04.Name = "tp_P04";
			this.tp_P04.UseVisualStyleBackColor = true;
			// 
			// dgv_P04
			// 
			resources.ApplyResources(this.dgv_P04, "dgv_P04");
			this.dgv_P04.AllowUserToAddRows = false;
			this.dgv_P04.AutoGenerateColumns = false;
			this.dgv_P04.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_P04.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_P04.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn4,
            this.地址DataGridViewTextBoxColumn4,
            this.默认值DataGridViewTextBoxColumn4,
            this.当前值DataGridViewTextBoxColumn4,
            this.文件数据DataGridViewTextBoxColumn4,
            this.最小值DataGridViewTextBoxColumn4,
            this.最大值DataGridViewTextBoxColumn4,
            this.单位DataGridViewTextBoxColumn4,
            this.参数说明DataGridViewTextBoxColumn4});
			this.dgv_P04.DataSource = this.tblP04BindingSource;
			this.dgv_P04.Name = "dgv_P04";
			this.dgv_P04.RowTemplate.Height = 23;
			this.dgv_P04.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_P04_CellBeginEdit);
			this.dgv_P04.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_P04_CellEndEdit);
			// 
			// 名称DataGridViewTextBoxColumn4
			// 
			this.名称DataGridViewTextBoxColumn4.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn4, "名称DataGridViewTextBoxColumn4");
			this.名称DataGridViewTextBoxColumn4.Name = "名称DataGridViewTextBoxColumn4";
			this.名称DataGridViewTextBoxColumn4.ReadOnly = true;
			this.名称DataGridViewTextBoxColumn4.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn4
			// 
			this.地址DataGridViewTextBoxColumn4.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn4, "地址DataGridViewTextBoxColumn4");
			this.地址DataGridViewTextBoxColumn4.Name = "地址DataGridViewTextBoxColumn4";
			this.地址DataGridViewTextBoxColumn4.ReadOnly = true;
			// 
			// 默认值DataGridViewTextBoxColumn4
			// 
			this.默认值DataGridViewTextBoxColumn4.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn4, "默认值DataGridViewTextBoxColumn4");
			this.默认值DataGridViewTextBoxColumn4.Name = "默认值DataGridViewTextBoxColumn4";
			this.默认值DataGridViewTextBoxColumn4.ReadOnly = true;
			this.默认值DataGridViewTextBoxColumn4.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn4
			// 
			this.当前值DataGridViewTextBoxColumn4.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn4, "当前值DataGridViewTextBoxColumn4");
			this.当前值DataGridViewTextBoxColumn4.Name = "当前值DataGridViewTextBoxColumn4";
			this.当前值DataGridViewTextBoxColumn4.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn4
			// 
			this.文件数据DataGridViewTextBoxColumn4.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn4, "文件数据DataGridViewTextBoxColumn4");
			this.文件数据DataGridViewTextBoxColumn4.Name = "文件数据DataGridViewTextBoxColumn4";
			this.文件数据DataGridViewTextBoxColumn4.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn4
			// 
			this.最小值DataGridViewTextBoxColumn4.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn4, "最小值DataGridViewTextBoxColumn4");
			this.最小值DataGridViewTextBoxColumn4.Name = "最小值DataGridViewTextBoxColumn4";
			this.最小值DataGridViewTextBoxColumn4.ReadOnly = true;
			this.最小值DataGridViewTextBoxColumn4.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn4
			// 
			this.最大值DataGridViewTextBoxColumn4.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn4, "最大值DataGridViewTextBoxColumn4");
			this.最大值DataGridViewTextBoxColumn4.Name = "最大值DataGridViewTextBoxColumn4";
			this.最大值DataGridViewTextBoxColumn4.ReadOnly = true;
			this.最大值DataGridViewTextBoxColumn4.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn4
			// 
			this.单位DataGridViewTextBoxColumn4.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn4, "单位DataGridViewTextBoxColumn4");
			this.单位DataGridViewTextBoxColumn4.Name = "单位DataGridViewTextBoxColumn4";
			this.单位DataGridViewTextBoxColumn4.ReadOnly = true;
			this.单位DataGridViewTextBoxColumn4.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn4
			// 
			this.参数说明DataGridViewTextBoxColumn4.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn4, "参数说明DataGridViewTextBoxColumn4");
			this.参数说明DataGridViewTextBoxColumn4.Name = "参数说明DataGridViewTextBoxColumn4";
			this.参数说明DataGridViewTextBoxColumn4.ReadOnly = true;
			this.参数说明DataGridViewTextBoxColumn4.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tp_P03
			// 
			resources.ApplyResources(this.tp_P03, "tp_P03");
			this.tp_P03.Controls.Add(this.dgv_P03);
			this.tp_P03.Name = "tp_P03";
			this.tp_P03.UseVisualStyleBackColor = true;
			// 
			// dgv_P03
			// 
			resources.ApplyResources(this.dgv_P03, "dgv_P03");
			this.dgv_P03.AllowUserToAddRows = false;
			this.dgv_P03.AutoGenerateColumns = false;
			this.dgv_P03.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_P03.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_P03.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn3,
            this.地址DataGridViewTextBoxColumn3,
            this.默认值DataGridViewTextBoxColumn3,
            this.当前值DataGridViewTextBoxColumn3,
            this.文件数据DataGridViewTextBoxColumn3,
            this.最小值DataGridViewTextBoxColumn3,
            this.最大值DataGridViewTextBoxColumn3,
            this.单位DataGridViewTextBoxColumn3,
            this.参数说明DataGridViewTextBoxColumn3});
			this.dgv_P03.DataSource = this.tblP03BindingSource;
			this.dgv_P03.Name = "dgv_P03";
			this.dgv_P03.RowTemplate.Height = 23;
			this.dgv_P03.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_P03_CellBeginEdit);
			this.dgv_P03.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_P03_CellEndEdit);
			// 
			// 名称DataGridViewTextBoxColumn3
			// 
			this.名称DataGridViewTextBoxColumn3.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn3, "名称DataGridViewTextBoxColumn3");
			this.名称DataGridViewTextBoxColumn3.Name = "名称DataGridViewTextBoxColumn3";
			this.名称DataGridViewTextBoxColumn3.ReadOnly = true;
			this.名称DataGridViewTextBoxColumn3.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn3
			// 
			this.地址DataGridViewTextBoxColumn3.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn3, "地址DataGridViewTextBoxColumn3");
			this.地址DataGridViewTextBoxColumn3.Name = "地址DataGridViewTextBoxColumn3";
			this.地址DataGridViewTextBoxColumn3.ReadOnly = true;
			// 
			// 默认值DataGridViewTextBoxColumn3
			// 
			this.默认值DataGridViewTextBoxColumn3.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn3, "默认值DataGridViewTextBoxColumn3");
			this.默认值DataGridViewTextBoxColumn3.Name = "默认值DataGridViewTextBoxColumn3";
			this.默认值DataGridViewTextBoxColumn3.ReadOnly = true;
			this.默认值DataGridViewTextBoxColumn3.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn3
			// 
			this.当前值DataGridViewTextBoxColumn3.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn3, "当前值DataGridViewTextBoxColumn3");
			this.当前值DataGridViewTextBoxColumn3.Name = "当前值DataGridViewTextBoxColumn3";
			this.当前值DataGridViewTextBoxColumn3.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn3
			// 
			this.文件数据DataGridViewTextBoxColumn3.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn3, "文件数据DataGridViewTextBoxColumn3");
			this.文件数据DataGridViewTextBoxColumn3.Name = "文件数据DataGridViewTextBoxColumn3";
			this.文件数据DataGridViewTextBoxColumn3.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn3
			// 
			this.最小值DataGridViewTextBoxColumn3.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn3, "最小值DataGridViewTextBoxColumn3");
			this.最小值DataGridViewTextBoxColumn3.Name = "最小值DataGridViewTextBoxColumn3";
			this.最小值DataGridViewTextBoxColumn3.ReadOnly = true;
			this.最小值DataGridViewTextBoxColumn3.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn3
			// 
			this.最大值DataGridViewTextBoxColumn3.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn3, "最大值DataGridViewTextBoxColumn3");
			this.最大值DataGridViewTextBoxColumn3.Name = "最大值DataGridViewTextBoxColumn3";
			this.最大值DataGridViewTextBoxColumn3.ReadOnly = true;
			this.最大值DataGridViewTextBoxColumn3.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn3
			// 
			this.单位DataGridViewTextBoxColumn3.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn3, "单位DataGridViewTextBoxColumn3");
			this.单位DataGridViewTextBoxColumn3.Name = "单位DataGridViewTextBoxColumn3";
			this.单位DataGridViewTextBoxColumn3.ReadOnly = true;
			this.单位DataGridViewTextBoxColumn3.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn3
			// 
			this.参数说明DataGridViewTextBoxColumn3.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn3, "参数说明DataGridViewTextBoxColumn3");
			this.参数说明DataGridViewTextBoxColumn3.Name = "参数说明DataGridViewTextBoxColumn3";
			this.参数说明DataGridViewTextBoxColumn3.ReadOnly = true;
			this.参数说明DataGridViewTextBoxColumn3.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tp_P02
			// 
			resources.ApplyResources(this.tp_P02, "tp_P02");
			this.tp_P02.Controls.Add(this.dgv_P02);
			this.tp_P02.Name = "tp_P02";
			this.tp_P02.UseVisualStyleBackColor = true;
			// 
			// dgv_P02
			// 
			resources.ApplyResources(this.dgv_P02, "dgv_P02");
			this.dgv_P02.AllowUserToAddRows = false;
			this.dgv_P02.AutoGenerateColumns = false;
			this.dgv_P02.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_P02.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_P02.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn2,
            this.地址DataGridViewTextBoxColumn2,
            this.默认值DataGridViewTextBoxColumn2,
            this.当前值DataGridViewTextBoxColumn2,
            this.文件数据DataGridViewTextBoxColumn2,
            this.最小值DataGridViewTextBoxColumn2,
            this.最大值DataGridViewTextBoxColumn2,
            this.单位DataGridViewTextBoxColumn2,
            this.参数说明DataGridViewTextBoxColumn2});
			this.dgv_P02.DataSource = this.tblP02BindingSource;
			this.dgv_P02.Name = "dgv_P02";
			this.dgv_P02.RowTemplate.Height = 23;
			this.dgv_P02.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_P02_CellBeginEdit_1);
			this.dgv_P02.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_P02_CellEndEdit_1);
			// 
			// 名称DataGridViewTextBoxColumn2
			// 
			this.名称DataGridViewTextBoxColumn2.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn2, "名称DataGridViewTextBoxColumn2");
			this.名称DataGridViewTextBoxColumn2.Name = "名称DataGridViewTextBoxColumn2";
			this.名称DataGridViewTextBoxColumn2.ReadOnly = true;
			this.名称DataGridViewTextBoxColumn2.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn2
			// 
			this.地址DataGridViewTextBoxColumn2.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn2, "地址DataGridViewTextBoxColumn2");
			this.地址DataGridViewTextBoxColumn2.Name = "地址DataGridViewTextBoxColumn2";
			this.地址DataGridViewTextBoxColumn2.ReadOnly = true;
			// 
			// 默认值DataGridViewTextBoxColumn2
			// 
			this.默认值DataGridViewTextBoxColumn2.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn2, "默认值DataGridViewTextBoxColumn2");
			this.默认值DataGridViewTextBoxColumn2.Name = "默认值DataGridViewTextBoxColumn2";
			this.默认值DataGridViewTextBoxColumn2.ReadOnly = true;
			this.默认值DataGridViewTextBoxColumn2.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn2
			// 
			this.当前值DataGridViewTextBoxColumn2.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn2, "当前值DataGridViewTextBoxColumn2");
			this.当前值DataGridViewTextBoxColumn2.Name = "当前值DataGridViewTextBoxColumn2";
			this.当前值DataGridViewTextBoxColumn2.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn2
			// 
			this.文件数据DataGridViewTextBoxColumn2.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn2, "文件数据DataGridViewTextBoxColumn2");
			this.文件数据DataGridViewTextBoxColumn2.Name = "文件数据DataGridViewTextBoxColumn2";
			this.文件数据DataGridViewTextBoxColumn2.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn2
			// 
			this.最小值DataGridViewTextBoxColumn2.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn2, "最小值DataGridViewTextBoxColumn2");
			this.最小值DataGridViewTextBoxColumn2.Name = "最小值DataGridViewTextBoxColumn2";
			this.最小值DataGridViewTextBoxColumn2.ReadOnly = true;
			this.最小值DataGridViewTextBoxColumn2.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn2
			// 
			this.最大值DataGridViewTextBoxColumn2.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn2, "最大值DataGridViewTextBoxColumn2");
			this.最大值DataGridViewTextBoxColumn2.Name = "最大值DataGridViewTextBoxColumn2";
			this.最大值DataGridViewTextBoxColumn2.ReadOnly = true;
			this.最大值DataGridViewTextBoxColumn2.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn2
			// 
			this.单位DataGridViewTextBoxColumn2.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn2, "单位DataGridViewTextBoxColumn2");
			this.单位DataGridViewTextBoxColumn2.Name = "单位DataGridViewTextBoxColumn2";
			this.单位DataGridViewTextBoxColumn2.ReadOnly = true;
			this.单位DataGridViewTextBoxColumn2.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn2
			// 
			this.参数说明DataGridViewTextBoxColumn2.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn2, "参数说明DataGridViewTextBoxColumn2");
			this.参数说明DataGridViewTextBoxColumn2.Name = "参数说明DataGridViewTextBoxColumn2";
			this.参数说明DataGridViewTextBoxColumn2.ReadOnly = true;
			this.参数说明DataGridViewTextBoxColumn2.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tp_P01
			// 
			resources.ApplyResources(this.tp_P01, "tp_P01");
			this.tp_P01.Controls.Add(this.dgv_P01);
			this.tp_P01.Name = "tp_P01";
			this.tp_P01.UseVisualStyleBackColor = true;
			// 
			// dgv_P01
			// 
			resources.ApplyResources(this.dgv_P01, "dgv_P01");
			this.dgv_P01.AllowUserToAddRows = false;
			this.dgv_P01.AutoGenerateColumns = false;
			this.dgv_P01.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_P01.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_P01.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn1,
            this.地址DataGridViewTextBoxColumn1,
            this.默认值DataGridViewTextBoxColumn1,
            this.当前值DataGridViewTextBoxColumn1,
            this.文件数据DataGridViewTextBoxColumn1,
            this.最小值DataGridViewTextBoxColumn1,
            this.最大值DataGridViewTextBoxColumn1,
            this.单位DataGridViewTextBoxColumn1,
            this.参数说明DataGridViewTextBoxColumn1});
			this.dgv_P01.DataSource = this.tblP01BindingSource;
			this.dgv_P01.Name = "dgv_P01";
			this.dgv_P01.RowTemplate.Height = 23;
			this.dgv_P01.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_P01_CellBeginEdit_1);
			this.dgv_P01.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_P01_CellEndEdit_1);
			// 
			// 名称DataGridViewTextBoxColumn1
			// 
			this.名称DataGridViewTextBoxColumn1.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn1, "名称DataGridViewTextBoxColumn1");
			this.名称DataGridViewTextBoxColumn1.Name = "名称DataGridViewTextBoxColumn1";
			this.名称DataGridViewTextBoxColumn1.ReadOnly = true;
			this.名称DataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn1
			// 
			this.地址DataGridViewTextBoxColumn1.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn1, "地址DataGridViewTextBoxColumn1");
			this.地址DataGridViewTextBoxColumn1.Name = "地址DataGridViewTextBoxColumn1";
			this.地址DataGridViewTextBoxColumn1.ReadOnly = true;
			// 
			// 默认值DataGridViewTextBoxColumn1
			// 
			this.默认值DataGridViewTextBoxColumn1.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn1, "默认值DataGridViewTextBoxColumn1");
			this.默认值DataGridViewTextBoxColumn1.Name = "默认值DataGridViewTextBoxColumn1";
			this.默认值DataGridViewTextBoxColumn1.ReadOnly = true;
			this.默认值DataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn1
			// 
			this.当前值DataGridViewTextBoxColumn1.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn1, "当前值DataGridViewTextBoxColumn1");
			this.当前值DataGridViewTextBoxColumn1.Name = "当前值DataGridViewTextBoxColumn1";
			this.当前值DataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn1
			// 
			this.文件数据DataGridViewTextBoxColumn1.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn1, "文件数据DataGridViewTextBoxColumn1");
			this.文件数据DataGridViewTextBoxColumn1.Name = "文件数据DataGridViewTextBoxColumn1";
			this.文件数据DataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn1
			// 
			this.最小值DataGridViewTextBoxColumn1.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn1, "最小值DataGridViewTextBoxColumn1");
			this.最小值DataGridViewTextBoxColumn1.Name = "最小值DataGridViewTextBoxColumn1";
			this.最小值DataGridViewTextBoxColumn1.ReadOnly = true;
			this.最小值DataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn1
			// 
			this.最大值DataGridViewTextBoxColumn1.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn1, "最大值DataGridViewTextBoxColumn1");
			this.最大值DataGridViewTextBoxColumn1.Name = "最大值DataGridViewTextBoxColumn1";
			this.最大值DataGridViewTextBoxColumn1.ReadOnly = true;
			this.最大值DataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn1
			// 
			this.单位DataGridViewTextBoxColumn1.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn1, "单位DataGridViewTextBoxColumn1");
			this.单位DataGridViewTextBoxColumn1.Name = "单位DataGridViewTextBoxColumn1";
			this.单位DataGridViewTextBoxColumn1.ReadOnly = true;
			this.单位DataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn1
			// 
			this.参数说明DataGridViewTextBoxColumn1.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn1, "参数说明DataGridViewTextBoxColumn1");
			this.参数说明DataGridViewTextBoxColumn1.Name = "参数说明DataGridViewTextBoxColumn1";
			this.参数说明DataGridViewTextBoxColumn1.ReadOnly = true;
			this.参数说明DataGridViewTextBoxColumn1.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tp_P00
			// 
			resources.ApplyResources(this.tp_P00, "tp_P00");
			this.tp_P00.Controls.Add(this.dgv_P00);
			this.tp_P00.Name = "tp_P00";
			this.tp_P00.UseVisualStyleBackColor = true;
			// 
			// dgv_P00
			// 
			resources.ApplyResources(this.dgv_P00, "dgv_P00");
			this.dgv_P00.AllowUserToAddRows = false;
			this.dgv_P00.AutoGenerateColumns = false;
			this.dgv_P00.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dgv_P00.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv_P00.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn,
            this.地址DataGridViewTextBoxColumn,
            this.默认值DataGridViewTextBoxColumn,
            this.当前值DataGridViewTextBoxColumn,
            this.文件数据DataGridViewTextBoxColumn,
            this.最小值DataGridViewTextBoxColumn,
            this.最大值DataGridViewTextBoxColumn,
            this.单位DataGridViewTextBoxColumn,
            this.参数说明DataGridViewTextBoxColumn});
			this.dgv_P00.DataSource = this.tblP00BindingSource;
			this.dgv_P00.Name = "dgv_P00";
			this.dgv_P00.RowTemplate.Height = 23;
			this.dgv_P00.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgv_P00_CellBeginEdit);
			this.dgv_P00.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_P00_CellEndEdit);
			// 
			// 名称DataGridViewTextBoxColumn
			// 
			this.名称DataGridViewTextBoxColumn.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn, "名称DataGridViewTextBoxColumn");
			this.名称DataGridViewTextBoxColumn.Name = "名称DataGridViewTextBoxColumn";
			this.名称DataGridViewTextBoxColumn.ReadOnly = true;
			this.名称DataGridViewTextBoxColumn.Resizable = global::System.Windows.Forms.DataGridViewTriState.True;
			this.名称DataGridViewTextBoxColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn
			// 
			this.地址DataGridViewTextBoxColumn.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn, "地址DataGridViewTextBoxColumn");
			this.地址DataGridViewTextBoxColumn.Name = "地址DataGridViewTextBoxColumn";
			this.地址DataGridViewTextBoxColumn.ReadOnly = true;
			// 
			// 默认值DataGridViewTextBoxColumn
			// 
			this.默认值DataGridViewTextBoxColumn.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn, "默认值DataGridViewTextBoxColumn");
			this.默认值DataGridViewTextBoxColumn.Name = "默认值DataGridViewTextBoxColumn";
			this.默认值DataGridViewTextBoxColumn.ReadOnly = true;
			this.默认值DataGridViewTextBoxColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn
			// 
			this.当前值DataGridViewTextBoxColumn.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn, "当前值DataGridViewTextBoxColumn");
			this.当前值DataGridViewTextBoxColumn.Name = "当前值DataGridViewTextBoxColumn";
			this.当前值DataGridViewTextBoxColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn
			// 
			this.文件数据DataGridViewTextBoxColumn.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn, "文件数据DataGridViewTextBoxColumn");
			this.文件数据DataGridViewTextBoxColumn.Name = "文件数据DataGridViewTextBoxColumn";
			this.文件数据DataGridViewTextBoxColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn
			// 
			this.最小值DataGridViewTextBoxColumn.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn, "最小值DataGridViewTextBoxColumn");
			this.最小值DataGridViewTextBoxColumn.Name = "最小值DataGridViewTextBoxColumn";
			this.最小值DataGridViewTextBoxColumn.ReadOnly = true;
			this.最小值DataGridViewTextBoxColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn
			// 
			this.最大值DataGridViewTextBoxColumn.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn, "最大值DataGridViewTextBoxColumn");
			this.最大值DataGridViewTextBoxColumn.Name = "最大值DataGridViewTextBoxColumn";
			this.最大值DataGridViewTextBoxColumn.ReadOnly = true;
			this.最大值DataGridViewTextBoxColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn
			// 
			this.单位DataGridViewTextBoxColumn.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn, "单位DataGridViewTextBoxColumn");
			this.单位DataGridViewTextBoxColumn.Name = "单位DataGridViewTextBoxColumn";
			this.单位DataGridViewTextBoxColumn.ReadOnly = true;
			this.单位DataGridViewTextBoxColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn
			// 
			this.参数说明DataGridViewTextBoxColumn.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn, "参数说明DataGridViewTextBoxColumn");
			this.参数说明DataGridViewTextBoxColumn.Name = "参数说明DataGridViewTextBoxColumn";
			this.参数说明DataGridViewTextBoxColumn.ReadOnly = true;
			this.参数说明DataGridViewTextBoxColumn.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// tbc_Parameter
			// 
			resources.ApplyResources(this.tbc_Parameter, "tbc_Parameter");
			this.tbc_Parameter.Controls.Add(this.tp_P00);
			this.tbc_Parameter.Controls.Add(this.tp_P01);
			this.tbc_Parameter.Controls.Add(this.tp_P02);
			this.tbc_Parameter.Controls.Add(this.tp_P03);
			this.tbc_Parameter.Controls.Add(this.tp_P04);
			this.tbc_Parameter.Controls.Add(this.tp_P05);
			this.tbc_Parameter.Controls.Add(this.tp_P081);
			this.tbc_Parameter.Controls.Add(this.tp_P07);
			this.tbc_Parameter.Controls.Add(this.tp_P08);
			this.tbc_Parameter.Controls.Add(this.tp_all);
			this.tbc_Parameter.Name = "tbc_Parameter";
			this.tbc_Parameter.SelectedIndex = 0;
			this.tbc_Parameter.Click += new global::System.EventHandler(this.tbc_Parameter_Click);
			// 
			// tp_P081
			// 
			resources.ApplyResources(this.tp_P081, "tp_P081");
			this.tp_P081.Controls.Add(this.dataGridView2);
			this.tp_P081.Name = "tp_P081";
			this.tp_P081.UseVisualStyleBackColor = true;
			// 
			// dataGridView2
			// 
			resources.ApplyResources(this.dataGridView2, "dataGridView2");
			this.dataGridView2.AllowUserToAddRows = false;
			this.dataGridView2.AutoGenerateColumns = false;
			this.dataGridView2.AutoSizeColumnsMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridView2.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView2.Columns.AddRange(new global::System.Windows.Forms.DataGridViewColumn[] {
            this.名称DataGridViewTextBoxColumn8,
            this.地址DataGridViewTextBoxColumn8,
            this.默认值DataGridViewTextBoxColumn8,
            this.当前值DataGridViewTextBoxColumn8,
            this.文件数据DataGridViewTextBoxColumn8,
            this.最小值DataGridViewTextBoxColumn8,
            this.最大值DataGridViewTextBoxColumn8,
            this.单位DataGridViewTextBoxColumn8,
            this.参数说明DataGridViewTextBoxColumn8});
			this.dataGridView2.DataSource = this.bindingSource1;
			this.dataGridView2.Name = "dataGridView2";
			this.dataGridView2.RowTemplate.Height = 23;
			this.dataGridView2.CellBeginEdit += new global::System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView2_CellBeginEdit);
			this.dataGridView2.CellEndEdit += new global::System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellEndEdit);
			// 
			// 名称DataGridViewTextBoxColumn8
			// 
			this.名称DataGridViewTextBoxColumn8.DataPropertyName = "名称";
			resources.ApplyResources(this.名称DataGridViewTextBoxColumn8, "名称DataGridViewTextBoxColumn8");
			this.名称DataGridViewTextBoxColumn8.Name = "名称DataGridViewTextBoxColumn8";
			this.名称DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 地址DataGridViewTextBoxColumn8
			// 
			this.地址DataGridViewTextBoxColumn8.DataPropertyName = "地址";
			resources.ApplyResources(this.地址DataGridViewTextBoxColumn8, "地址DataGridViewTextBoxColumn8");
			this.地址DataGridViewTextBoxColumn8.Name = "地址DataGridViewTextBoxColumn8";
			// 
			// 默认值DataGridViewTextBoxColumn8
			// 
			this.默认值DataGridViewTextBoxColumn8.DataPropertyName = "默认值";
			resources.ApplyResources(this.默认值DataGridViewTextBoxColumn8, "默认值DataGridViewTextBoxColumn8");
			this.默认值DataGridViewTextBoxColumn8.Name = "默认值DataGridViewTextBoxColumn8";
			this.默认值DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 当前值DataGridViewTextBoxColumn8
			// 
			this.当前值DataGridViewTextBoxColumn8.DataPropertyName = "当前值";
			resources.ApplyResources(this.当前值DataGridViewTextBoxColumn8, "当前值DataGridViewTextBoxColumn8");
			this.当前值DataGridViewTextBoxColumn8.Name = "当前值DataGridViewTextBoxColumn8";
			this.当前值DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 文件数据DataGridViewTextBoxColumn8
			// 
			this.文件数据DataGridViewTextBoxColumn8.DataPropertyName = "文件数据";
			resources.ApplyResources(this.文件数据DataGridViewTextBoxColumn8, "文件数据DataGridViewTextBoxColumn8");
			this.文件数据DataGridViewTextBoxColumn8.Name = "文件数据DataGridViewTextBoxColumn8";
			this.文件数据DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最小值DataGridViewTextBoxColumn8
			// 
			this.最小值DataGridViewTextBoxColumn8.DataPropertyName = "最小值";
			resources.ApplyResources(this.最小值DataGridViewTextBoxColumn8, "最小值DataGridViewTextBoxColumn8");
			this.最小值DataGridViewTextBoxColumn8.Name = "最小值DataGridViewTextBoxColumn8";
			this.最小值DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 最大值DataGridViewTextBoxColumn8
			// 
			this.最大值DataGridViewTextBoxColumn8.DataPropertyName = "最大值";
			resources.ApplyResources(this.最大值DataGridViewTextBoxColumn8, "最大值DataGridViewTextBoxColumn8");
			this.最大值DataGridViewTextBoxColumn8.Name = "最大值DataGridViewTextBoxColumn8";
			this.最大值DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 单位DataGridViewTextBoxColumn8
			// 
			this.单位DataGridViewTextBoxColumn8.DataPropertyName = "单位";
			resources.ApplyResources(this.单位DataGridViewTextBoxColumn8, "单位DataGridViewTextBoxColumn8");
			this.单位DataGridViewTextBoxColumn8.Name = "单位DataGridViewTextBoxColumn8";
			this.单位DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// 参数说明DataGridViewTextBoxColumn8
			// 
			this.参数说明DataGridViewTextBoxColumn8.DataPropertyName = "参数说明";
			resources.ApplyResources(this.参数说明DataGridViewTextBoxColumn8, "参数说明DataGridViewTextBoxColumn8");
			this.参数说明DataGridViewTextBoxColumn8.Name = "参数说明DataGridViewTextBoxColumn8";
			this.参数说明DataGridViewTextBoxColumn8.SortMode = global::System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataMember = "tbl_P08";
			this.bindingSource1.DataSource = this.dataSet8;
			// 
			// dataSet8
			// 
			this.dataSet8.DataSetName = "DataSet8";
			this.dataSet8.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tbl_P08TableAdapter
			// 
			this.tbl_P08TableAdapter.ClearBeforeFill = true;
			// 
			// Parameter
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tbc_Parameter);
			this.Controls.Add(this.toolStrip1);
			this.Name = "Parameter";
			this.Activated += new global::System.EventHandler(this.Parameter_Activated);
			this.Load += new global::System.EventHandler(this.Parameter_Load);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP08BindingSource)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet7)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP07BindingSource)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet6)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP05BindingSource)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet5)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP04BindingSource)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet4)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP03BindingSource)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet3)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP02BindingSource)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet2)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP01BindingSource)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.tblP00BindingSource)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.databaseDataSet)).EndInit();
			this.tp_all.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.tp_P08.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P08)).EndInit();
			this.tp_P07.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P07)).EndInit();
			this.tp_P05.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P05)).EndInit();
			this.tp_P04.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P04)).EndInit();
			this.tp_P03.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P03)).EndInit();
			this.tp_P02.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P02)).EndInit();
			this.tp_P01.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P01)).EndInit();
			this.tp_P00.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dgv_P00)).EndInit();
			this.tbc_Parameter.ResumeLayout(false);
			this.tp_P081.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((global::System.ComponentModel.ISupportInitialize)(this.dataSet8)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
