/*
 * Declares part of a Windows Forms parameter window. Serial-port settings are kept in public
 * static fields shared by the whole program. Parameter tables are held as typed datasets with
 * table adapters, exposed through BindingSource fields, and shown in DataGridViews that sit beside
 * tab page fields. A tool strip, two background workers and a timer are declared for work beside
 * the grids. Dispose frees the component container before the Form base class does its own
 * cleanup.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel;


namespace 串口测试
{
    public partial class Parameter : Form
    {
        /// <summary>
        /// Public and not static, so each open Parameter form has its own value, starting at 0,
        /// which other classes can read or set.
        /// </summary>
        public int FormFlag;
        /// <summary>
        /// 串口名称
        /// </summary>
        private string ParaName;
        /// <summary>
        /// 本窗口中串口名称缺省值
        /// </summary>
        public static string ComName;
        /// <summary>
        /// 波特率
        /// </summary>
        public static int baudrate;
        /// <summary>
        /// 停止位缺省
        /// </summary>
        public static StopBits stopbits;
        /// <summary>
        /// 奇偶校验位缺省
        /// </summary>
        public static Parity paritys;
        /// <summary>
        ///  数据位缺缺省
        /// </summary>
        public static int dataBits;

        /// <summary>
        /// Both flags are static: one value is shared by every Parameter instance and outlives a
        /// closed form. The initializer runs once per type, so opening the window again does not
        /// reset them to false.
        /// </summary>
        private static bool selectone = false;
        private static bool selecttwo = false;

        /// <summary>
        /// Per instance, so every new form starts with true, unlike the two static flags above.
        /// </summary>
        bool needupdata = true;

        /// <summary>
        /// Private and separate from the public FormFlag; both start at 0.
        /// </summary>
        int flag;
        

        /// <summary>
        /// Null until assigned. Concatenation treats null as empty, but calling a member on either
        /// field before assignment throws NullReferenceException.
        /// </summary>
        string dqt;
        string dqf;
        /// <summary>
        /// Each typed adapter's Fill loads rows into its table in the paired dataset, and Update
        /// writes changed rows back. DatabaseDataSet6 is paired with the tbl_P07 adapter, so the
        /// pairing follows the declared types, not the numeric suffixes.
        /// </summary>
        private DatabaseDataSet databaseDataSet;
        private DatabaseDataSetTableAdapters.tbl_P00TableAdapter tbl_P00TableAdapter;
        private DatabaseDataSet1 databaseDataSet1;
        private DatabaseDataSet1TableAdapters.tbl_P01TableAdapter tbl_P01TableAdapter;
        private DatabaseDataSet2 databaseDataSet2;
        private DatabaseDataSet2TableAdapters.tbl_P02TableAdapter tbl_P02TableAdapter;
        private DatabaseDataSet3 databaseDataSet3;
        private DatabaseDataSet3TableAdapters.tbl_P03TableAdapter tbl_P03TableAdapter;
        private DatabaseDataSet4 databaseDataSet4;
        private DatabaseDataSet4TableAdapters.tbl_P04TableAdapter tbl_P04TableAdapter;
        private DatabaseDataSet5 databaseDataSet5;
        private DatabaseDataSet5TableAdapters.tbl_P05TableAdapter tbl_P05TableAdapter;
        private DatabaseDataSet6 databaseDataSet6;
        private DatabaseDataSet6TableAdapters.tbl_P07TableAdapter tbl_P07TableAdapter;
        private DatabaseDataSet7 databaseDataSet7;
        /// <summary>
        /// tp_all and tp_P081 each pair with a generically named grid, dataGridView1 and
        /// dataGridView2, rather than a dgv_ field.
        /// </summary>
        private System.Windows.Forms.TabPage tp_all;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TabPage tp_P08;
        private System.Windows.Forms.DataGridView dgv_P08;
        private System.Windows.Forms.TabPage tp_P07;
        private System.Windows.Forms.DataGridView dgv_P07;
        private System.Windows.Forms.TabPage tp_P05;
        private System.Windows.Forms.DataGridView dgv_P05;
        private System.Windows.Forms.TabPage tp_P04;
        private System.Windows.Forms.DataGridView dgv_P04;
        private System.Windows.Forms.TabPage tp_P03;
        private System.Windows.Forms.DataGridView dgv_P03;
        private System.Windows.Forms.TabPage tp_P02;
        private System.Windows.Forms.DataGridView dgv_P02;
        /// <summary>
        /// Only tp_P01, tp_P00 and tbc_Parameter are public, so code outside the form can reach
        /// them, for example to set SelectedTab; the other tab pages and all grids are private.
        /// </summary>
        public System.Windows.Forms.TabPage tp_P01;
        private System.Windows.Forms.DataGridView dgv_P01;
        public System.Windows.Forms.TabPage tp_P00;
        private System.Windows.Forms.DataGridView dgv_P00;
        public System.Windows.Forms.TabControl tbc_Parameter;
        private System.Windows.Forms.TabPage tp_P081;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// tbl_P8TableAdapter and tbl_P08TableAdapter share one adapter type but are separate
        /// fields. A setting or connection applied to one is not seen through the other unless both
        /// refer to the same object.
        /// </summary>
        private DataSet8TableAdapters.tbl_P08TableAdapter tbl_P8TableAdapter;
        private DataSet8 dataSet8;
        private DataSet8TableAdapters.tbl_P08TableAdapter tbl_P08TableAdapter;
        /// <summary>
        /// Each suffix group, none and 1 to 8, repeats the same nine column names. The suffix only
        /// keeps field names unique: which grid a column belongs to is set where the column is
        /// added to a grid, not by the name.
        /// </summary>
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn7;
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn6;
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn5;
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn4;
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn2;
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn8;
        private DataGridViewTextBoxColumn 名称DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 地址DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 默认值DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 当前值DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 文件数据DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 最小值DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 最大值DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 单位DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn 参数说明DataGridViewTextBoxColumn;
        /// <summary>
        /// A cell edit stays pending in the BindingSource until EndEdit or a row change commits it.
        /// An adapter Update run before that will not send the pending value.
        /// </summary>
        private BindingSource tblP00BindingSource;
        private BindingSource tblP01BindingSource;
        private BindingSource tblP02BindingSource;
        private BindingSource tblP03BindingSource;
        private BindingSource tblP04BindingSource;
        private BindingSource tblP05BindingSource;
        private BindingSource tblP07BindingSource;
        private BindingSource tblP08BindingSource;
        /// <summary>
        /// The tool strip buttons raise Click on the UI thread, so handlers may touch the grids
        /// directly.
        /// </summary>
        private ToolStrip toolStrip1;
        private ToolStripButton tbtn_open;
        private ToolStripButton tbtn_save;
        private ToolStripButton tbtn_import;
        private ToolStripButton tbtn_export;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel1;
        /// <summary>
        /// DoWork runs on a thread pool thread, so controls may be touched only from
        /// ProgressChanged or RunWorkerCompleted. Those are raised on the UI thread when the worker
        /// is started from it. Calling RunWorkerAsync while a worker is busy throws
        /// InvalidOperationException.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private BackgroundWorker backgroundWorker2;
        /// <summary>
        /// This Windows Forms timer raises Tick on the UI thread, so a slow Tick handler freezes
        /// the window. It does not tick until it is enabled or started.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Their Click handlers run on the UI thread like the other buttons.
        /// </summary>
        private ToolStripButton toolStripButton3;
        private ToolStripButton toolStripButton1;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call; from the finalizer it is false,
            // and managed objects must not be touched then. The null check covers the case where
            // no component container was created.
            if (disposing && (components != null))
            {
                // Disposing the container disposes every component added to it.
                components.Dispose();
            }
            // Runs whatever disposing is, so the Form base class always releases its own resources
            // after the container.
            base.Dispose(disposing);
        }

    }
}
