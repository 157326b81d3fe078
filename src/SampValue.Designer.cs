namespace 串口测试
{
    partial class SampValue
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SampValue));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.地址DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据0DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据6DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.数据7DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataSet1BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet1 = new 串口测试.DataSet1();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ddToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.位有符号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.位无符号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.位有符号ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.位无符号ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ddToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sampData1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sampData1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sampData1ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.sampData1ToolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.打开数据文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存数据文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbl_cyTableAdapter = new 串口测试.DataSet1TableAdapters.tbl_cyTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.地址DataGridViewTextBoxColumn,
            this.数据0DataGridViewTextBoxColumn,
            this.数据1DataGridViewTextBoxColumn,
            this.数据2DataGridViewTextBoxColumn,
            this.数据3DataGridViewTextBoxColumn,
            this.数据4DataGridViewTextBoxColumn,
            this.数据5DataGridViewTextBoxColumn,
            this.数据6DataGridViewTextBoxColumn,
            this.数据7DataGridViewTextBoxColumn});
            this.dataGridView1.DataSource = this.dataSet1BindingSource;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseUp);
            // 
            // 地址DataGridViewTextBoxColumn
            // 
            this.地址DataGridViewTextBoxColumn.DataPropertyName = "地址";
            resources.ApplyResources(this.地址DataGridViewTextBoxColumn, "地址DataGridViewTextBoxColumn");
            this.地址DataGridViewTextBoxColumn.Name = "地址DataGridViewTextBoxColumn";
            // 
            // 数据0DataGridViewTextBoxColumn
            // 
            this.数据0DataGridViewTextBoxColumn.DataPropertyName = "数据0";
            resources.ApplyResources(this.数据0DataGridViewTextBoxColumn, "数据0DataGridViewTextBoxColumn");
            this.数据0DataGridViewTextBoxColumn.Name = "数据0DataGridViewTextBoxColumn";
            this.数据0DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 数据1DataGridViewTextBoxColumn
            // 
            this.数据1DataGridViewTextBoxColumn.DataPropertyName = "数据1";
            resources.ApplyResources(this.数据1DataGridViewTextBoxColumn, "数据1DataGridViewTextBoxColumn");
            this.数据1DataGridViewTextBoxColumn.Name = "数据1DataGridViewTextBoxColumn";
            this.数据1DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 数据2DataGridViewTextBoxColumn
            // 
            this.数据2DataGridViewTextBoxColumn.DataPropertyName = "数据2";
            resources.ApplyResources(this.数据2DataGridViewTextBoxColumn, "数据2DataGridViewTextBoxColumn");
            this.数据2DataGridViewTextBoxColumn.Name = "数据2DataGridViewTextBoxColumn";
            this.数据2DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 数据3DataGridViewTextBoxColumn
            // 
            this.数据3DataGridViewTextBoxColumn.DataPropertyName = "数据3";
            resources.ApplyResources(this.数据3DataGridViewTextBoxColumn, "数据3DataGridViewTextBoxColumn");
            this.数据3DataGridViewTextBoxColumn.Name = "数据3DataGridViewTextBoxColumn";
            this.数据3DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 数据4DataGridViewTextBoxColumn
            // 
            this.数据4DataGridViewTextBoxColumn.DataPropertyName = "数据4";
            resources.ApplyResources(this.数据4DataGridViewTextBoxColumn, "数据4DataGridViewTextBoxColumn");
            this.数据4DataGridViewTextBoxColumn.Name = "数据4DataGridViewTextBoxColumn";
            this.数据4DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 数据5DataGridViewTextBoxColumn
            // 
            this.数据5DataGridViewTextBoxColumn.DataPropertyName = "数据5";
            resources.ApplyResources(this.数据5DataGridViewTextBoxColumn, "数据5DataGridViewTextBoxColumn");
            this.数据5DataGridViewTextBoxColumn.Name = "数据5DataGridViewTextBoxColumn";
            this.数据5DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 数据6DataGridViewTextBoxColumn
            // 
            this.数据6DataGridViewTextBoxColumn.DataPropertyName = "数据6";
            resources.ApplyResources(this.数据6DataGridViewTextBoxColumn, "数据6DataGridViewTextBoxColumn");
            this.数据6DataGridViewTextBoxColumn.Name = "数据6DataGridViewTextBoxColumn";
            this.数据6DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // 数据7DataGridViewTextBoxColumn
            // 
            this.数据7DataGridViewTextBoxColumn.DataPropertyName = "数据7";
            resources.ApplyResources(this.数据7DataGridViewTextBoxColumn, "数据7DataGridViewTextBoxColumn");
            this.数据7DataGridViewTextBoxColumn.Name = "数据7DataGridViewTextBoxColumn";
            this.数据7DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataSet1BindingSource
            // 
            this.dataSet1BindingSource.DataMember = "tbl_cy";
            this.dataSet1BindingSource.DataSource = this.dataSet1;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "DataSet1";
            this.dataSet1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ddToolStripMenuItem,
            this.ddToolStripMenuItem1,
            this.打开数据文件ToolStripMenuItem,
            this.保存数据文件ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // ddToolStripMenuItem
            // 
            resources.ApplyResources(this.ddToolStripMenuItem, "ddToolStripMenuItem");
            this.ddToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.位有符号ToolStripMenuItem,
            this.位无符号ToolStripMenuItem,
            this.位有符号ToolStripMenuItem1,
            this.位无符号ToolStripMenuItem1});
            this.ddToolStripMenuItem.Name = "ddToolStripMenuItem";
            // 
            // 位有符号ToolStripMenuItem
            // 
            resources.ApplyResources(this.位有符号ToolStripMenuItem, "位有符号ToolStripMenuItem");
            this.位有符号ToolStripMenuItem.Name = "位有符号ToolStripMenuItem";
            this.位有符号ToolStripMenuItem.Click += new System.EventHandler(this.位有符号ToolStripMenuItem_Click);
            // 
            // 位无符号ToolStripMenuItem
            // 
            resources.ApplyResources(this.位无符号ToolStripMenuItem, "位无符号ToolStripMenuItem");
            this.位无符号ToolStripMenuItem.Name = "位无符号ToolStripMenuItem";
            this.位无符号ToolStripMenuItem.Click += new System.EventHandler(this.位无符号ToolStripMenuItem_Click);
            // 
            // 位有符号ToolStripMenuItem1
            // 
            resources.ApplyResources(this.位有符号ToolStripMenuItem1, "位有符号ToolStripMenuItem1");
            this.位有符号ToolStripMenuItem1.Name = "位有符号ToolStripMenuItem1";
            this.位有符号ToolStripMenuItem1.Click += new System.EventHandler(this.位有符号ToolStripMenuItem1_Click);
            // 
            // 位无符号ToolStripMenuItem1
            // 
            resources.ApplyResources(this.位无符号ToolStripMenuItem1, "位无符号ToolStripMenuItem1");
            this.位无符号ToolStripMenuItem1.Name = "位无符号ToolStripMenuItem1";
            this.位无符号ToolStripMenuItem1.Click += new System.EventHandler(this.位无符号ToolStripMenuItem1_Click);
            // 
            // ddToolStripMenuItem1
            // 
            resources.ApplyResources(this.ddToolStripMenuItem1, "ddToolStripMenuItem1");
            this.ddToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sampData1ToolStripMenuItem,
            this.sampData1ToolStripMenuItem1,
            this.sampData1ToolStripMenuItem2,
            this.sampData1ToolStripMenuItem3});
            this.ddToolStripMenuItem1.Name = "ddToolStripMenuItem1";
            // 
            // sampData1ToolStripMenuItem
            // 
            resources.ApplyResources(this.sampData1ToolStripMenuItem, "sampData1ToolStripMenuItem");
            this.sampData1ToolStripMenuItem.Name = "sampData1ToolStripMenuItem";
            this.sampData1ToolStripMenuItem.Click += new System.EventHandler(this.sampData1ToolStripMenuItem_Click);
            // 
            // sampData1ToolStripMenuItem1
            // 
            resources.ApplyResources(this.sampData1ToolStripMenuItem1, "sampData1ToolStripMenuItem1");
            this.sampData1ToolStripMenuItem1.Name = "sampData1ToolStripMenuItem1";
            this.sampData1ToolStripMenuItem1.Click += new System.EventHandler(this.sampData1ToolStripMenuItem1_Click);
            // 
            // sampData1ToolStripMenuItem2
            // 
            resources.ApplyResources(this.sampData1ToolStripMenuItem2, "sampData1ToolStripMenuItem2");
            this.sampData1ToolStripMenuItem2.Name = "sampData1ToolStripMenuItem2";
            this.sampData1ToolStripMenuItem2.Click += new System.EventHandler(this.sampData1ToolStripMenuItem2_Click);
            // 
            // sampData1ToolStripMenuItem3
            // 
            resources.ApplyResources(this.sampData1ToolStripMenuItem3, "sampData1ToolStripMenuItem3");
            this.sampData1ToolStripMenuItem3.Name = "sampData1ToolStripMenuItem3";
            this.sampData1ToolStripMenuItem3.Click += new System.EventHandler(this.sampData1ToolStripMenuItem3_Click);
            // 
            // 打开数据文件ToolStripMenuItem
            // 
            resources.ApplyResources(this.打开数据文件ToolStripMenuItem, "打开数据文件ToolStripMenuItem");
            this.打开数据文件ToolStripMenuItem.Name = "打开数据文件ToolStripMenuItem";
            this.打开数据文件ToolStripMenuItem.Click += new System.EventHandler(this.打开数据文件ToolStripMenuItem_Click);
            // 
            // 保存数据文件ToolStripMenuItem
            // 
            resources.ApplyResources(this.保存数据文件ToolStripMenuItem, "保存数据文件ToolStripMenuItem");
            this.保存数据文件ToolStripMenuItem.Name = "保存数据文件ToolStripMenuItem";
            this.保存数据文件ToolStripMenuItem.Click += new System.EventHandler(this.保存数据文件ToolStripMenuItem_Click);
            // 
            // tbl_cyTableAdapter
            // 
            this.tbl_cyTableAdapter.ClearBeforeFill = true;
            // 
            // SampValue
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "SampValue";
            this.Activated += new System.EventHandler(this.SampValue_Activated);
            this.Deactivate += new System.EventHandler(this.SampValue_Deactivate);
            this.Load += new System.EventHandler(this.SampValue_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ddToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ddToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sampData1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sampData1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sampData1ToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem sampData1ToolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem 打开数据文件ToolStripMenuItem;
        private System.Windows.Forms.BindingSource dataSet1BindingSource;
        private DataSet1 dataSet1;
        private 串口测试.DataSet1TableAdapters.tbl_cyTableAdapter tbl_cyTableAdapter;
        private System.Windows.Forms.ToolStripMenuItem 保存数据文件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 位有符号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 位无符号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 位有符号ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 位无符号ToolStripMenuItem1;
        private System.Windows.Forms.DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据0DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据3DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据4DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据5DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据6DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn 数据7DataGridViewTextBoxColumn;
    }
}
