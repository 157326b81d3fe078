/*
 * Defines the data sets the grids bind to and their table adapters. Each data set builds its
 * single table from plain named columns, and each group data set names its table after one
 * parameter group. Only tbl_cyTableAdapter loads anything: its Fill reads every row of tbl_cy from
 * Database.sdf in the data directory, while the other adapters carry just the ClearBeforeFill
 * flag.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;

namespace 串口测试
{
    /// <summary>
    /// The typed data sets the grids bind to: each holds its one table as Tables[0], with the
    /// columns the grid binds, no key and no required column. Group tables keep 参数说明 at index 7,
    /// where the loaders write the description.
    /// </summary>
    public class TypedDataSet : DataSet
    {
        protected TypedDataSet(DataTable table, params string[] columns)
        {
            // Columns added by name alone get type string, so any value put into them is kept as
            // text.
            foreach (string c in columns) table.Columns.Add(c);
            Tables.Add(table);
        }
    }

    public class GroupDataSet : TypedDataSet
    {
        protected GroupDataSet(string table) : base(new DataTable(table), "名称", "地址", "默认值", "当前值", "文件数据", "最小值", "最大值", "参数说明", "单位") { }
    }

    public class DatabaseDataSet : GroupDataSet { public DatabaseDataSet() : base("tbl_P00") { } }
    public class DatabaseDataSet1 : GroupDataSet { public DatabaseDataSet1() : base("tbl_P01") { } }
    public class DatabaseDataSet2 : GroupDataSet { public DatabaseDataSet2() : base("tbl_P02") { } }
    public class DatabaseDataSet3 : GroupDataSet { public DatabaseDataSet3() : base("tbl_P03") { } }
    public class DatabaseDataSet4 : GroupDataSet { public DatabaseDataSet4() : base("tbl_P04") { } }
    public class DatabaseDataSet5 : GroupDataSet { public DatabaseDataSet5() : base("tbl_P05") { } }
    /// <summary>
    /// Class and table numbers part from here: DatabaseDataSet6 holds tbl_P07, and DatabaseDataSet7
    /// and DataSet8 both hold tbl_P08.
    /// </summary>
    public class DatabaseDataSet6 : GroupDataSet { public DatabaseDataSet6() : base("tbl_P07") { } }
    public class DatabaseDataSet7 : GroupDataSet { public DatabaseDataSet7() : base("tbl_P08") { } }
    public class DataSet8 : GroupDataSet { public DataSet8() : base("tbl_P08") { } }
    /// <summary>
    /// Has no 文件数据 or 单位 column, so its 参数说明 sits at index 6, not 7.
    /// </summary>
    public class DataSet6 : TypedDataSet { public DataSet6() : base(new DataTable("tbl_P06"), "名称", "地址", "默认值", "当前值", "最小值", "最大值", "参数说明") { } }

    public class DataSet1 : TypedDataSet
    {
        public DataSet1() : base(new tbl_cyDataTable(), "地址", "数据0", "数据1", "数据2", "数据3", "数据4", "数据5", "数据6", "数据7") { }
        /// <summary>
        /// Typed view of the single table; the cast holds because the constructor put a
        /// tbl_cyDataTable at Tables[0].
        /// </summary>
        public tbl_cyDataTable tbl_cy { get { return (tbl_cyDataTable)Tables[0]; } }
        public class tbl_cyDataTable : DataTable { public tbl_cyDataTable() : base("tbl_cy") { } }
    }

    /// <summary>
    /// Holds only the flag, so an adapter below with no Fill of its own has nothing to load with.
    /// </summary>
    public class TableAdapter : Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}

namespace 串口测试.DatabaseDataSetTableAdapters { public class tbl_P00TableAdapter : TableAdapter { } }
namespace 串口测试.DatabaseDataSet1TableAdapters { public class tbl_P01TableAdapter : TableAdapter { } }
namespace 串口测试.DatabaseDataSet2TableAdapters { public class tbl_P02TableAdapter : TableAdapter { } }
namespace 串口测试.DatabaseDataSet3TableAdapters { public class tbl_P03TableAdapter : TableAdapter { } }
namespace 串口测试.DatabaseDataSet4TableAdapters { public class tbl_P04TableAdapter : TableAdapter { } }
namespace 串口测试.DatabaseDataSet5TableAdapters { public class tbl_P05TableAdapter : TableAdapter { } }
namespace 串口测试.DatabaseDataSet6TableAdapters { public class tbl_P07TableAdapter : TableAdapter { } }
namespace 串口测试.DataSet8TableAdapters { public class tbl_P08TableAdapter : TableAdapter { } }
namespace 串口测试.DataSet6TableAdapters { public class tbl_P06TableAdapter : TableAdapter { } }

namespace 串口测试.DataSet1TableAdapters
{
    public class tbl_cyTableAdapter : TableAdapter
    {
        /// <summary>
        /// The adapter opens and closes the connection itself. Because the table has no key, rows
        /// are appended, so without ClearBeforeFill a second call doubles them. Columns of tbl_cy
        /// that the table lacks are added by the adapter's default schema handling. Returns the
        /// number of rows added.
        /// </summary>
        public int Fill(DataSet1.tbl_cyDataTable dataTable)
        {
            if (ClearBeforeFill) dataTable.Clear();
            return new SqlCeDataAdapter("select * from tbl_cy", new SqlCeConnection("Data Source=|DataDirectory|\\Database.sdf")).Fill(dataTable);
        }
    }
}
